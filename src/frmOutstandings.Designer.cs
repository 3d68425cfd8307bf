namespace DRATAVIO
{
    partial class frmOutstandings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Total;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.ComboBox cbPlace;
        private System.Windows.Forms.Label lblUpto;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.CheckBox chbZeroChecking;
        private System.Windows.Forms.ComboBox cbDay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbBillByBill;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.CheckBox chbCumulativeTotal;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.CheckBox chbSelectAll;
        private System.Windows.Forms.CheckedListBox chlParty;
        private System.Data.DataTable dtOuts,dtLedgers,dtPurDueDates,dtSalDueDates, dtCreAdj, dtDebAdj;
        private System.Data.DataTable dtPartyCrditor,dtPartyDebtor,dtState, dtMRs;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblMR;
        private System.Windows.Forms.ComboBox cbMR;
        private string SQL = string.Empty;
        private string PartyCode = "";
        private string StateCode = "";
        private decimal total = 0;
        private int PartyCount = 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOutstandings));
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Total = new System.Windows.Forms.TextBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.cbPlace = new System.Windows.Forms.ComboBox();
            this.lblUpto = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.chbZeroChecking = new System.Windows.Forms.CheckBox();
            this.cbDay = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbBillByBill = new System.Windows.Forms.CheckBox();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.chbCumulativeTotal = new System.Windows.Forms.CheckBox();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.chlParty = new System.Windows.Forms.CheckedListBox();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.lblMR = new System.Windows.Forms.Label();
            this.cbMR = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.panelPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(746, 521);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 16);
            this.label2.TabIndex = 14;
            this.label2.Text = "Total Amount";
            // 
            // txt_Total
            // 
            this.txt_Total.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Total.Location = new System.Drawing.Point(866, 518);
            this.txt_Total.Name = "txt_Total";
            this.txt_Total.ReadOnly = true;
            this.txt_Total.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txt_Total.Size = new System.Drawing.Size(123, 22);
            this.txt_Total.TabIndex = 15;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(913, 19);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(67, 23);
            this.lblHeader.TabIndex = 13;
            this.lblHeader.Text = "Party";
            this.lblHeader.Visible = false;
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(697, 35);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(114, 22);
            this.dtpBillsTo.TabIndex = 10;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(3, 61);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(986, 451);
            this.dgvDetail.TabIndex = 12;
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            this.dgvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetail_KeyDown);
            // 
            // cbPlace
            // 
            this.cbPlace.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbPlace.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPlace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPlace.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPlace.FormattingEnabled = true;
            this.cbPlace.Location = new System.Drawing.Point(379, 5);
            this.cbPlace.Name = "cbPlace";
            this.cbPlace.Size = new System.Drawing.Size(262, 22);
            this.cbPlace.TabIndex = 3;
            this.cbPlace.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPlace_KeyPress);
            // 
            // lblUpto
            // 
            this.lblUpto.AutoSize = true;
            this.lblUpto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpto.Location = new System.Drawing.Point(650, 38);
            this.lblUpto.Name = "lblUpto";
            this.lblUpto.Size = new System.Drawing.Size(41, 16);
            this.lblUpto.TabIndex = 9;
            this.lblUpto.Text = "Upto";
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlace.Location = new System.Drawing.Point(325, 7);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(48, 16);
            this.lblPlace.TabIndex = 2;
            this.lblPlace.Text = "Place";
            // 
            // chbZeroChecking
            // 
            this.chbZeroChecking.AutoSize = true;
            this.chbZeroChecking.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbZeroChecking.Location = new System.Drawing.Point(817, 37);
            this.chbZeroChecking.Name = "chbZeroChecking";
            this.chbZeroChecking.Size = new System.Drawing.Size(168, 18);
            this.chbZeroChecking.TabIndex = 11;
            this.chbZeroChecking.Text = "With Zero \'0\' Balance";
            this.chbZeroChecking.UseVisualStyleBackColor = true;
            this.chbZeroChecking.CheckedChanged += new System.EventHandler(this.chbZeroChecking_CheckedChanged);
            this.chbZeroChecking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbZeroChecking_KeyPress);
            // 
            // cbDay
            // 
            this.cbDay.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbDay.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDay.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDay.FormattingEnabled = true;
            this.cbDay.Items.AddRange(new object[] {
            "All",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday",
            "Sunday"});
            this.cbDay.Location = new System.Drawing.Point(496, 34);
            this.cbDay.Name = "cbDay";
            this.cbDay.Size = new System.Drawing.Size(145, 22);
            this.cbDay.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(454, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Day";
            // 
            // chbBillByBill
            // 
            this.chbBillByBill.AutoSize = true;
            this.chbBillByBill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBillByBill.Location = new System.Drawing.Point(653, 7);
            this.chbBillByBill.Name = "chbBillByBill";
            this.chbBillByBill.Size = new System.Drawing.Size(143, 18);
            this.chbBillByBill.TabIndex = 4;
            this.chbBillByBill.Text = "Bill By Bill Details";
            this.chbBillByBill.UseVisualStyleBackColor = true;
            this.chbBillByBill.CheckedChanged += new System.EventHandler(this.chbBillByBill_CheckedChanged);
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(596, 12);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(82, 22);
            this.cbParty.TabIndex = 6;
            this.cbParty.Visible = false;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(6, 7);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(44, 16);
            this.lblState.TabIndex = 0;
            this.lblState.Text = "State";
            // 
            // cbState
            // 
            this.cbState.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbState.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbState.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(65, 5);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(235, 22);
            this.cbState.TabIndex = 1;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            this.cbState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbState_KeyDown);
            this.cbState.Leave += new System.EventHandler(this.cbState_Leave);
            // 
            // chbCumulativeTotal
            // 
            this.chbCumulativeTotal.AutoSize = true;
            this.chbCumulativeTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCumulativeTotal.Location = new System.Drawing.Point(817, 7);
            this.chbCumulativeTotal.Name = "chbCumulativeTotal";
            this.chbCumulativeTotal.Size = new System.Drawing.Size(170, 18);
            this.chbCumulativeTotal.TabIndex = 16;
            this.chbCumulativeTotal.Text = "Cumulative Total Req.";
            this.chbCumulativeTotal.UseVisualStyleBackColor = true;
            // 
            // lblAdvance
            // 
            this.lblAdvance.AutoSize = true;
            this.lblAdvance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblAdvance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvance.Location = new System.Drawing.Point(0, 521);
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Size = new System.Drawing.Size(99, 16);
            this.lblAdvance.TabIndex = 17;
            this.lblAdvance.Text = "Total Amount";
            // 
            // chbSelectAll
            // 
            this.chbSelectAll.AutoSize = true;
            this.chbSelectAll.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSelectAll.ForeColor = System.Drawing.Color.Black;
            this.chbSelectAll.Location = new System.Drawing.Point(9, 35);
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Size = new System.Drawing.Size(82, 20);
            this.chbSelectAll.TabIndex = 6;
            this.chbSelectAll.Text = "All Party";
            this.chbSelectAll.UseVisualStyleBackColor = true;
            this.chbSelectAll.CheckedChanged += new System.EventHandler(this.chbSelectAll_CheckedChanged);
            // 
            // chlParty
            // 
            this.chlParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chlParty.FormattingEnabled = true;
            this.chlParty.Location = new System.Drawing.Point(86, 35);
            this.chlParty.Name = "chlParty";
            this.chlParty.Size = new System.Drawing.Size(364, 22);
            this.chlParty.TabIndex = 7;
            this.chlParty.ThreeDCheckBoxes = true;
            this.chlParty.Enter += new System.EventHandler(this.chlParty_Enter);
            this.chlParty.Leave += new System.EventHandler(this.chlParty_Leave);
            // 
            // panelPrint
            // 
            this.panelPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            this.panelPrint.Controls.Add(this.label13);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.label11);
            this.panelPrint.Location = new System.Drawing.Point(327, 224);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(337, 95);
            this.panelPrint.TabIndex = 736;
            this.panelPrint.Visible = false;
            // 
            // btnClosePnlPrint
            // 
            this.btnClosePnlPrint.BackColor = System.Drawing.Color.Firebrick;
            this.btnClosePnlPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClosePnlPrint.Location = new System.Drawing.Point(298, -2);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Size = new System.Drawing.Size(38, 28);
            this.btnClosePnlPrint.TabIndex = 327;
            this.btnClosePnlPrint.Text = "X";
            this.btnClosePnlPrint.UseVisualStyleBackColor = false;
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(4, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(285, 16);
            this.label13.TabIndex = 326;
            this.label13.Text = "After Selection of Format Press Enter Key";
            // 
            // cbPrintFormat
            // 
            this.cbPrintFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPrintFormat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrintFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbPrintFormat.FormattingEnabled = true;
            this.cbPrintFormat.Items.AddRange(new object[] {
            "Preview",
            "Print",
            "Create Pdf",
            "Print (Style2)",
            "Email To Party"});
            this.cbPrintFormat.Location = new System.Drawing.Point(36, 37);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Size = new System.Drawing.Size(202, 22);
            this.cbPrintFormat.TabIndex = 325;
            this.cbPrintFormat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPrintFormat_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(33, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(188, 16);
            this.label11.TabIndex = 321;
            this.label11.Text = "Choose Your Print Format ?";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // lblMR
            // 
            this.lblMR.AutoSize = true;
            this.lblMR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMR.Location = new System.Drawing.Point(6, 64);
            this.lblMR.Name = "lblMR";
            this.lblMR.Size = new System.Drawing.Size(39, 16);
            this.lblMR.TabIndex = 737;
            this.lblMR.Text = "M.R.";
            // 
            // cbMR
            // 
            this.cbMR.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMR.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMR.FormattingEnabled = true;
            this.cbMR.Location = new System.Drawing.Point(65, 62);
            this.cbMR.Name = "cbMR";
            this.cbMR.Size = new System.Drawing.Size(347, 22);
            this.cbMR.TabIndex = 738;
            // 
            // frmOutstandings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 542);
            this.Controls.Add(this.lblMR);
            this.Controls.Add(this.cbMR);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.chlParty);
            this.Controls.Add(this.chbSelectAll);
            this.Controls.Add(this.lblAdvance);
            this.Controls.Add(this.chbCumulativeTotal);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.chbBillByBill);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDay);
            this.Controls.Add(this.chbZeroChecking);
            this.Controls.Add(this.lblPlace);
            this.Controls.Add(this.lblUpto);
            this.Controls.Add(this.cbPlace);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_Total);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dgvDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOutstandings";
            this.Text = "Outstandings";
            this.Load += new System.EventHandler(this.frmOutstandings_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmOutstandings_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
