namespace DRATAVIO
{
    partial class frmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.BtnBillwiseAdj = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnBillToBill = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnUpdateVatCloseBal = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.pnlFormDetail = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPartyVatOpeningProcess = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.CmbPartyEntry = new System.Windows.Forms.ComboBox();
            this.BtnOpeningEntry = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnPartyBalance = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnProductBalance = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnProductOpening = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnBackup = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnUpdateAll = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.TxtPrefix = new System.Windows.Forms.TextBox();
            this.BtnUpdateTime = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnUpdate = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnUPdateByDefault = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.BtnCurrUpdate = new DratavioControlLibrary.Buttonz.ButtonzDB();
            this.pnlBsuReport = new System.Windows.Forms.Panel();
            this.LblGSTColumns = new System.Windows.Forms.Label();
            this.LblSupportColumns = new System.Windows.Forms.Label();
            this.pnlFormDetail.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnBillwiseAdj
            // 
            this.BtnBillwiseAdj.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnBillwiseAdj.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnBillwiseAdj.ButtonText = "Billwise Adj From Issue";
            this.BtnBillwiseAdj.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnBillwiseAdj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnBillwiseAdj.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnBillwiseAdj.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnBillwiseAdj.Location = new System.Drawing.Point(578, 41);
            this.BtnBillwiseAdj.Name = "BtnBillwiseAdj";
            this.BtnBillwiseAdj.Size = new System.Drawing.Size(242, 29);
            this.BtnBillwiseAdj.TabIndex = 297;
            // 
            // BtnBillToBill
            // 
            this.BtnBillToBill.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnBillToBill.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnBillToBill.ButtonText = "Bill To Bill";
            this.BtnBillToBill.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnBillToBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnBillToBill.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnBillToBill.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnBillToBill.Location = new System.Drawing.Point(578, 6);
            this.BtnBillToBill.Name = "BtnBillToBill";
            this.BtnBillToBill.Size = new System.Drawing.Size(242, 29);
            this.BtnBillToBill.TabIndex = 296;
            // 
            // BtnUpdateVatCloseBal
            // 
            this.BtnUpdateVatCloseBal.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnUpdateVatCloseBal.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnUpdateVatCloseBal.ButtonText = "Update Vat CloseBalance";
            this.BtnUpdateVatCloseBal.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnUpdateVatCloseBal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUpdateVatCloseBal.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnUpdateVatCloseBal.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnUpdateVatCloseBal.Location = new System.Drawing.Point(334, 6);
            this.BtnUpdateVatCloseBal.Name = "BtnUpdateVatCloseBal";
            this.BtnUpdateVatCloseBal.Size = new System.Drawing.Size(238, 29);
            this.BtnUpdateVatCloseBal.TabIndex = 223;
            // 
            // pnlFormDetail
            // 
            this.pnlFormDetail.BackColor = System.Drawing.Color.White;
            this.pnlFormDetail.Controls.Add(this.LblSupportColumns);
            this.pnlFormDetail.Controls.Add(this.LblGSTColumns);
            this.pnlFormDetail.Controls.Add(this.BtnBillwiseAdj);
            this.pnlFormDetail.Controls.Add(this.BtnBillToBill);
            this.pnlFormDetail.Controls.Add(this.groupBox1);
            this.pnlFormDetail.Controls.Add(this.BtnOpeningEntry);
            this.pnlFormDetail.Controls.Add(this.BtnUpdateVatCloseBal);
            this.pnlFormDetail.Controls.Add(this.BtnPartyBalance);
            this.pnlFormDetail.Controls.Add(this.BtnProductBalance);
            this.pnlFormDetail.Controls.Add(this.BtnProductOpening);
            this.pnlFormDetail.Controls.Add(this.BtnBackup);
            this.pnlFormDetail.Controls.Add(this.BtnUpdateAll);
            this.pnlFormDetail.Controls.Add(this.TxtPrefix);
            this.pnlFormDetail.Controls.Add(this.BtnUpdateTime);
            this.pnlFormDetail.Controls.Add(this.BtnSave);
            this.pnlFormDetail.Controls.Add(this.BtnUpdate);
            this.pnlFormDetail.Controls.Add(this.BtnUPdateByDefault);
            this.pnlFormDetail.Controls.Add(this.BtnCurrUpdate);
            this.pnlFormDetail.Controls.Add(this.pnlBsuReport);
            this.pnlFormDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlFormDetail.Name = "pnlFormDetail";
            this.pnlFormDetail.Size = new System.Drawing.Size(984, 562);
            this.pnlFormDetail.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPartyVatOpeningProcess);
            this.groupBox1.Controls.Add(this.CmbPartyEntry);
            this.groupBox1.Location = new System.Drawing.Point(334, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 46);
            this.groupBox1.TabIndex = 298;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Party Vat Opening";
            // 
            // btnPartyVatOpeningProcess
            // 
            this.btnPartyVatOpeningProcess.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.btnPartyVatOpeningProcess.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.btnPartyVatOpeningProcess.ButtonText = "Update Party Vat Opening";
            this.btnPartyVatOpeningProcess.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.btnPartyVatOpeningProcess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPartyVatOpeningProcess.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnPartyVatOpeningProcess.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.btnPartyVatOpeningProcess.Location = new System.Drawing.Point(6, 12);
            this.btnPartyVatOpeningProcess.Name = "btnPartyVatOpeningProcess";
            this.btnPartyVatOpeningProcess.Size = new System.Drawing.Size(224, 29);
            this.btnPartyVatOpeningProcess.TabIndex = 339;
            this.btnPartyVatOpeningProcess.Click += new System.EventHandler(this.BtnPartyVatOpeningProcess_Click);
            // 
            // CmbPartyEntry
            // 
            this.CmbPartyEntry.BackColor = System.Drawing.Color.White;
            this.CmbPartyEntry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbPartyEntry.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPartyEntry.FormattingEnabled = true;
            this.CmbPartyEntry.Items.AddRange(new object[] {
            "Purchase",
            "Sales",
            "Closing Stock"});
            this.CmbPartyEntry.Location = new System.Drawing.Point(2, 17);
            this.CmbPartyEntry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbPartyEntry.Name = "CmbPartyEntry";
            this.CmbPartyEntry.Size = new System.Drawing.Size(234, 23);
            this.CmbPartyEntry.TabIndex = 328;
            this.CmbPartyEntry.Visible = false;
            // 
            // BtnOpeningEntry
            // 
            this.BtnOpeningEntry.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnOpeningEntry.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnOpeningEntry.ButtonText = "Update Opening Entry B2B";
            this.BtnOpeningEntry.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnOpeningEntry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOpeningEntry.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnOpeningEntry.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnOpeningEntry.Location = new System.Drawing.Point(334, 123);
            this.BtnOpeningEntry.Name = "BtnOpeningEntry";
            this.BtnOpeningEntry.Size = new System.Drawing.Size(238, 29);
            this.BtnOpeningEntry.TabIndex = 337;
            // 
            // BtnPartyBalance
            // 
            this.BtnPartyBalance.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnPartyBalance.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnPartyBalance.ButtonText = "Update Party Closing Balance";
            this.BtnPartyBalance.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnPartyBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPartyBalance.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnPartyBalance.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnPartyBalance.Location = new System.Drawing.Point(334, 181);
            this.BtnPartyBalance.Name = "BtnPartyBalance";
            this.BtnPartyBalance.Size = new System.Drawing.Size(238, 29);
            this.BtnPartyBalance.TabIndex = 275;
            // 
            // BtnProductBalance
            // 
            this.BtnProductBalance.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnProductBalance.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnProductBalance.ButtonText = "Update Product Closing Balance";
            this.BtnProductBalance.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnProductBalance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnProductBalance.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnProductBalance.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnProductBalance.Location = new System.Drawing.Point(334, 218);
            this.BtnProductBalance.Name = "BtnProductBalance";
            this.BtnProductBalance.Size = new System.Drawing.Size(238, 29);
            this.BtnProductBalance.TabIndex = 274;
            // 
            // BtnProductOpening
            // 
            this.BtnProductOpening.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnProductOpening.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnProductOpening.ButtonText = "Update Product Opening";
            this.BtnProductOpening.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnProductOpening.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnProductOpening.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnProductOpening.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnProductOpening.Location = new System.Drawing.Point(334, 160);
            this.BtnProductOpening.Name = "BtnProductOpening";
            this.BtnProductOpening.Size = new System.Drawing.Size(238, 29);
            this.BtnProductOpening.TabIndex = 277;
            // 
            // BtnBackup
            // 
            this.BtnBackup.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnBackup.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnBackup.ButtonText = "Take Backup";
            this.BtnBackup.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnBackup.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnBackup.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnBackup.Location = new System.Drawing.Point(334, 450);
            this.BtnBackup.Name = "BtnBackup";
            this.BtnBackup.Size = new System.Drawing.Size(238, 29);
            this.BtnBackup.TabIndex = 273;
            this.BtnBackup.Click += new System.EventHandler(this.BtnBackup_Click);
            // 
            // BtnUpdateAll
            // 
            this.BtnUpdateAll.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnUpdateAll.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnUpdateAll.ButtonText = "Update All";
            this.BtnUpdateAll.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnUpdateAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUpdateAll.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnUpdateAll.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnUpdateAll.Location = new System.Drawing.Point(334, 420);
            this.BtnUpdateAll.Name = "BtnUpdateAll";
            this.BtnUpdateAll.Size = new System.Drawing.Size(238, 29);
            this.BtnUpdateAll.TabIndex = 254;
            this.BtnUpdateAll.Visible = false;
            // 
            // TxtPrefix
            // 
            this.TxtPrefix.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TxtPrefix.Font = new System.Drawing.Font("Ubuntu", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPrefix.Location = new System.Drawing.Point(167, 12);
            this.TxtPrefix.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TxtPrefix.Multiline = true;
            this.TxtPrefix.Name = "TxtPrefix";
            this.TxtPrefix.Size = new System.Drawing.Size(85, 23);
            this.TxtPrefix.TabIndex = 252;
            this.TxtPrefix.Visible = false;
            this.TxtPrefix.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPrefix_KeyDown);
            // 
            // BtnUpdateTime
            // 
            this.BtnUpdateTime.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnUpdateTime.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnUpdateTime.ButtonText = "Update Time";
            this.BtnUpdateTime.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnUpdateTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUpdateTime.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnUpdateTime.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnUpdateTime.Location = new System.Drawing.Point(6, 12);
            this.BtnUpdateTime.Name = "BtnUpdateTime";
            this.BtnUpdateTime.Size = new System.Drawing.Size(157, 29);
            this.BtnUpdateTime.TabIndex = 251;
            // 
            // BtnSave
            // 
            this.BtnSave.Location = new System.Drawing.Point(152, 117);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(100, 28);
            this.BtnSave.TabIndex = 249;
            this.BtnSave.Text = "Save";
            this.BtnSave.Visible = false;
            this.BtnSave.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnUpdate.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnUpdate.ButtonText = "Upd. Party Product Name";
            this.BtnUpdate.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUpdate.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnUpdate.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnUpdate.Location = new System.Drawing.Point(334, 342);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(238, 29);
            this.BtnUpdate.TabIndex = 269;
            this.BtnUpdate.Visible = false;
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // BtnUPdateByDefault
            // 
            this.BtnUPdateByDefault.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnUPdateByDefault.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnUPdateByDefault.ButtonText = "Upd. Party Default";
            this.BtnUPdateByDefault.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnUPdateByDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnUPdateByDefault.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnUPdateByDefault.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnUPdateByDefault.Location = new System.Drawing.Point(334, 313);
            this.BtnUPdateByDefault.Name = "BtnUPdateByDefault";
            this.BtnUPdateByDefault.Size = new System.Drawing.Size(238, 29);
            this.BtnUPdateByDefault.TabIndex = 268;
            this.BtnUPdateByDefault.Click += new System.EventHandler(this.BtnUPdateByDefault_Click);
            // 
            // BtnCurrUpdate
            // 
            this.BtnCurrUpdate.BeforeMouseOverTextColor = System.Drawing.Color.Black;
            this.BtnCurrUpdate.BeginColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(86)))), ((int)(((byte)(35)))));
            this.BtnCurrUpdate.ButtonText = "Update Currency Name";
            this.BtnCurrUpdate.ButtonType = DratavioControlLibrary.Buttonz.ButtonzDB.ButtonType.Standard;
            this.BtnCurrUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCurrUpdate.EndColor = System.Drawing.Color.WhiteSmoke;
            this.BtnCurrUpdate.ForegroundStyle = DratavioControlLibrary.Buttonz.ButtonzDB.ForeColorStyle.BeforeMouseOver;
            this.BtnCurrUpdate.Location = new System.Drawing.Point(334, 379);
            this.BtnCurrUpdate.Name = "BtnCurrUpdate";
            this.BtnCurrUpdate.Size = new System.Drawing.Size(238, 29);
            this.BtnCurrUpdate.TabIndex = 270;
            this.BtnCurrUpdate.Visible = false;
            this.BtnCurrUpdate.Click += new System.EventHandler(this.BtnCurrUpdate_Click);
            // 
            // pnlBsuReport
            // 
            this.pnlBsuReport.BackColor = System.Drawing.Color.Transparent;
            this.pnlBsuReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBsuReport.Location = new System.Drawing.Point(334, 244);
            this.pnlBsuReport.Name = "pnlBsuReport";
            this.pnlBsuReport.Size = new System.Drawing.Size(238, 29);
            this.pnlBsuReport.TabIndex = 253;
            // 
            // LblGSTColumns
            // 
            this.LblGSTColumns.AutoSize = true;
            this.LblGSTColumns.BackColor = System.Drawing.Color.White;
            this.LblGSTColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblGSTColumns.ForeColor = System.Drawing.Color.Red;
            this.LblGSTColumns.Location = new System.Drawing.Point(751, 10);
            this.LblGSTColumns.Name = "LblGSTColumns";
            this.LblGSTColumns.Size = new System.Drawing.Size(108, 20);
            this.LblGSTColumns.TabIndex = 1708;
            this.LblGSTColumns.Text = "GST Columns : 0";
            // 
            // LblSupportColumns
            // 
            this.LblSupportColumns.AutoSize = true;
            this.LblSupportColumns.BackColor = System.Drawing.Color.White;
            this.LblSupportColumns.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblSupportColumns.ForeColor = System.Drawing.Color.Red;
            this.LblSupportColumns.Location = new System.Drawing.Point(865, 10);
            this.LblSupportColumns.Name = "LblSupportColumns";
            this.LblSupportColumns.Size = new System.Drawing.Size(125, 20);
            this.LblSupportColumns.TabIndex = 1709;
            this.LblSupportColumns.Text = "SPT. Columns : 0";
            // 
            // frmSettings
            // 
            this.AcceptButton = this.BtnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.pnlFormDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings || Utilities";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSettings_KeyDown);
            this.pnlFormDetail.ResumeLayout(false);
            this.pnlFormDetail.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnlFormDetail;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnUpdateVatCloseBal;
        private System.Windows.Forms.TextBox TxtPrefix;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnUpdateTime;
        private System.Windows.Forms.Button BtnSave;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnCurrUpdate;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnUPdateByDefault;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnUpdate;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnUpdateAll;
        private System.Windows.Forms.Panel pnlBsuReport;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnBackup;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnProductOpening;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnPartyBalance;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnProductBalance;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnOpeningEntry;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox CmbPartyEntry;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnBillToBill;
        private DratavioControlLibrary.Buttonz.ButtonzDB BtnBillwiseAdj;
        private DratavioControlLibrary.Buttonz.ButtonzDB btnPartyVatOpeningProcess;
        private System.Windows.Forms.Label LblSupportColumns;
        private System.Windows.Forms.Label LblGSTColumns;
    }
}
