namespace DRATAVIO
{
    partial class frmPurchaseRegister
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchaseRegister));
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.linkLblPurchase = new System.Windows.Forms.LinkLabel();
            this.linkLblGroups = new System.Windows.Forms.LinkLabel();
            this.linkLblSubGroups = new System.Windows.Forms.LinkLabel();
            this.linkLblLedger = new System.Windows.Forms.LinkLabel();
            this.linkLblMonth = new System.Windows.Forms.LinkLabel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtTotalDr = new System.Windows.Forms.TextBox();
            this.txtTotalCr = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(3, 111);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.Size = new System.Drawing.Size(834, 393);
            this.dgvDetail.TabIndex = 306;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // linkLblPurchase
            // 
            this.linkLblPurchase.AutoSize = true;
            this.linkLblPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblPurchase.Location = new System.Drawing.Point(621, 9);
            this.linkLblPurchase.Name = "linkLblPurchase";
            this.linkLblPurchase.Size = new System.Drawing.Size(68, 16);
            this.linkLblPurchase.TabIndex = 307;
            this.linkLblPurchase.TabStop = true;
            this.linkLblPurchase.Text = "Purchase";
            this.linkLblPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblPurchase_LinkClicked);
            // 
            // linkLblGroups
            // 
            this.linkLblGroups.AutoSize = true;
            this.linkLblGroups.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblGroups.Location = new System.Drawing.Point(621, 47);
            this.linkLblGroups.Name = "linkLblGroups";
            this.linkLblGroups.Size = new System.Drawing.Size(53, 16);
            this.linkLblGroups.TabIndex = 308;
            this.linkLblGroups.TabStop = true;
            this.linkLblGroups.Text = "Groups";
            this.linkLblGroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblGroups_LinkClicked);
            // 
            // linkLblSubGroups
            // 
            this.linkLblSubGroups.AutoSize = true;
            this.linkLblSubGroups.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblSubGroups.Location = new System.Drawing.Point(621, 66);
            this.linkLblSubGroups.Name = "linkLblSubGroups";
            this.linkLblSubGroups.Size = new System.Drawing.Size(78, 16);
            this.linkLblSubGroups.TabIndex = 309;
            this.linkLblSubGroups.TabStop = true;
            this.linkLblSubGroups.Text = "SubGroups";
            this.linkLblSubGroups.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblSubGroups_LinkClicked);
            // 
            // linkLblLedger
            // 
            this.linkLblLedger.AutoSize = true;
            this.linkLblLedger.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblLedger.Location = new System.Drawing.Point(621, 84);
            this.linkLblLedger.Name = "linkLblLedger";
            this.linkLblLedger.Size = new System.Drawing.Size(52, 16);
            this.linkLblLedger.TabIndex = 310;
            this.linkLblLedger.TabStop = true;
            this.linkLblLedger.Text = "Ledger";
            this.linkLblLedger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblLedger_LinkClicked);
            // 
            // linkLblMonth
            // 
            this.linkLblMonth.AutoSize = true;
            this.linkLblMonth.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLblMonth.Location = new System.Drawing.Point(621, 28);
            this.linkLblMonth.Name = "linkLblMonth";
            this.linkLblMonth.Size = new System.Drawing.Size(56, 16);
            this.linkLblMonth.TabIndex = 311;
            this.linkLblMonth.TabStop = true;
            this.linkLblMonth.Text = "Months";
            this.linkLblMonth.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblMonth_LinkClicked);
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Book Antiqua", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.SeaGreen;
            this.lblHeader.Location = new System.Drawing.Point(261, 83);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(197, 22);
            this.lblHeader.TabIndex = 326;
            this.lblHeader.Text = "(REVENUE ACCOUNT)";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Book Antiqua", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.MediumAquamarine;
            this.lblName.Location = new System.Drawing.Point(45, 6);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(71, 26);
            this.lblName.TabIndex = 327;
            this.lblName.Text = "Name";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Book Antiqua", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.lblAddress.Location = new System.Drawing.Point(47, 31);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(58, 18);
            this.lblAddress.TabIndex = 328;
            this.lblAddress.Text = "Address";
            // 
            // txtTotalDr
            // 
            this.txtTotalDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDr.Location = new System.Drawing.Point(153, 508);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalDr.Size = new System.Drawing.Size(138, 22);
            this.txtTotalDr.TabIndex = 344;
            // 
            // txtTotalCr
            // 
            this.txtTotalCr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalCr.Location = new System.Drawing.Point(297, 508);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalCr.Size = new System.Drawing.Size(139, 22);
            this.txtTotalCr.TabIndex = 345;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Font = new System.Drawing.Font("Book Antiqua", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress2.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.lblAddress2.Location = new System.Drawing.Point(47, 50);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(65, 18);
            this.lblAddress2.TabIndex = 346;
            this.lblAddress2.Text = "Address2";
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmPurchaseRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 532);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.linkLblMonth);
            this.Controls.Add(this.linkLblLedger);
            this.Controls.Add(this.linkLblSubGroups);
            this.Controls.Add(this.linkLblGroups);
            this.Controls.Add(this.linkLblPurchase);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPurchaseRegister";
            this.Text = "Purchase Register";
            this.Load += new System.EventHandler(this.frmPurchaseRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.LinkLabel linkLblPurchase;
        private System.Windows.Forms.LinkLabel linkLblGroups;
        private System.Windows.Forms.LinkLabel linkLblSubGroups;
        private System.Windows.Forms.LinkLabel linkLblLedger;
        private System.Windows.Forms.LinkLabel linkLblMonth;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtTotalDr;
        private System.Windows.Forms.TextBox txtTotalCr;
        private System.Windows.Forms.Label lblAddress2;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
