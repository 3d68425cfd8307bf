namespace DRATAVIO
{
    partial class frmPartyLedger
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.TextBox txtPlace;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.ComboBox cbSearch;
        private System.Windows.Forms.Label lblFromDrCr;
        private System.Windows.Forms.TextBox txtFromDrCr;
        private System.Windows.Forms.Label lblToDrCr;
        private System.Windows.Forms.TextBox txtToDrCr;
        private System.Windows.Forms.Label lblTranType;
        private System.Windows.Forms.ComboBox cbTranType;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.Label lblTotalDr;
        private System.Windows.Forms.TextBox txtTotalDr;
        private System.Windows.Forms.Label lblTotalCr;
        private System.Windows.Forms.TextBox txtTotalCr;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblRecvNo;
        private System.Windows.Forms.Label lblManualNo;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Label lblLedgAcGroup;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgTinNo;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.DataGridView dgvPartyDetails;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblParty = new System.Windows.Forms.Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblSearch = new System.Windows.Forms.Label();
            this.cbSearch = new System.Windows.Forms.ComboBox();
            this.lblFromDrCr = new System.Windows.Forms.Label();
            this.txtFromDrCr = new System.Windows.Forms.TextBox();
            this.lblToDrCr = new System.Windows.Forms.Label();
            this.txtToDrCr = new System.Windows.Forms.TextBox();
            this.lblTranType = new System.Windows.Forms.Label();
            this.cbTranType = new System.Windows.Forms.ComboBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblTotalDr = new System.Windows.Forms.Label();
            this.txtTotalDr = new System.Windows.Forms.TextBox();
            this.lblTotalCr = new System.Windows.Forms.Label();
            this.txtTotalCr = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblRecvNo = new System.Windows.Forms.Label();
            this.lblManualNo = new System.Windows.Forms.Label();
            this.lblNarration = new System.Windows.Forms.Label();
            this.lblLedgAcGroup = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgTinNo = new System.Windows.Forms.Label();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            this.pnlLedger.SuspendLayout();
            this.SuspendLayout();
            // 
            // first row: party, place, dates
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 15);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            this.txtParty.Location = new System.Drawing.Point(60, 12);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(300, 20);
            this.txtParty.TabIndex = 0;
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtParty.Leave += new System.EventHandler(this.cbParty_Leave);
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(370, 15);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "Place";
            this.txtPlace.Location = new System.Drawing.Point(410, 12);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.ReadOnly = true;
            this.txtPlace.Size = new System.Drawing.Size(150, 20);
            this.txtPlace.TabStop = false;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(570, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            this.dtpBillsFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsFrom.Location = new System.Drawing.Point(610, 12);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            this.dtpBillsFrom.Leave += new System.EventHandler(this.dtpBillsFrom_Leave);
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(720, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            this.dtpBillsTo.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsTo.Location = new System.Drawing.Point(745, 12);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.Enter += new System.EventHandler(this.dtpBillsTo_Enter);
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // second row: search filter (cbSearch index: 0 all entries, 1-13 the filters of fillGridPartyDetailNew)
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(12, 45);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Text = "Search";
            this.cbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSearch.Items.AddRange(new object[] {
            "All",
            "Debit Between",
            "Credit Between",
            "Debit From",
            "Debit Upto",
            "Credit From",
            "Credit Upto",
            "Debit Ascending",
            "Debit Descending",
            "Credit Ascending",
            "Credit Descending",
            "Debit Only",
            "Credit Only",
            "Transaction Type"});
            this.cbSearch.Location = new System.Drawing.Point(60, 42);
            this.cbSearch.Name = "cbSearch";
            this.cbSearch.Size = new System.Drawing.Size(150, 21);
            this.cbSearch.TabIndex = 3;
            this.lblFromDrCr.AutoSize = true;
            this.lblFromDrCr.Location = new System.Drawing.Point(220, 45);
            this.lblFromDrCr.Name = "lblFromDrCr";
            this.lblFromDrCr.Text = "Amount From";
            this.txtFromDrCr.Location = new System.Drawing.Point(300, 42);
            this.txtFromDrCr.Name = "txtFromDrCr";
            this.txtFromDrCr.Size = new System.Drawing.Size(90, 20);
            this.txtFromDrCr.TabIndex = 4;
            this.txtFromDrCr.Text = "0";
            this.lblToDrCr.AutoSize = true;
            this.lblToDrCr.Location = new System.Drawing.Point(400, 45);
            this.lblToDrCr.Name = "lblToDrCr";
            this.lblToDrCr.Text = "Amount To";
            this.txtToDrCr.Location = new System.Drawing.Point(470, 42);
            this.txtToDrCr.Name = "txtToDrCr";
            this.txtToDrCr.Size = new System.Drawing.Size(90, 20);
            this.txtToDrCr.TabIndex = 5;
            this.txtToDrCr.Text = "0";
            this.lblTranType.AutoSize = true;
            this.lblTranType.Location = new System.Drawing.Point(570, 45);
            this.lblTranType.Name = "lblTranType";
            this.lblTranType.Text = "Type";
            this.cbTranType.Location = new System.Drawing.Point(610, 42);
            this.cbTranType.Name = "cbTranType";
            this.cbTranType.Size = new System.Drawing.Size(150, 21);
            this.cbTranType.TabIndex = 6;
            // 
            // dgvDetail: columns read by index 0-10
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.ColumnCount = 11;
            this.dgvDetail.Columns[0].HeaderText = "Date";
            this.dgvDetail.Columns[0].Name = "Date";
            this.dgvDetail.Columns[1].HeaderText = "Tran No";
            this.dgvDetail.Columns[1].Name = "TranNo";
            this.dgvDetail.Columns[2].HeaderText = "Invoice No";
            this.dgvDetail.Columns[2].Name = "InvoiceNo";
            this.dgvDetail.Columns[3].HeaderText = "Type";
            this.dgvDetail.Columns[3].Name = "TranType";
            this.dgvDetail.Columns[4].HeaderText = "Debit";
            this.dgvDetail.Columns[4].Name = "Debit";
            this.dgvDetail.Columns[5].HeaderText = "Credit";
            this.dgvDetail.Columns[5].Name = "Credit";
            this.dgvDetail.Columns[6].HeaderText = "Ledger Code";
            this.dgvDetail.Columns[6].Name = "LdgCode";
            this.dgvDetail.Columns[6].Visible = false;
            this.dgvDetail.Columns[7].HeaderText = "Balance";
            this.dgvDetail.Columns[7].Name = "Balance";
            this.dgvDetail.Columns[8].HeaderText = "Narration";
            this.dgvDetail.Columns[8].Name = "Narration";
            this.dgvDetail.Columns[9].HeaderText = "Cheque No";
            this.dgvDetail.Columns[9].Name = "ChequeNo";
            this.dgvDetail.Columns[10].HeaderText = "Manual No";
            this.dgvDetail.Columns[10].Name = "ManualNo";
            this.dgvDetail.Location = new System.Drawing.Point(12, 72);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.Size = new System.Drawing.Size(960, 420);
            this.dgvDetail.TabIndex = 7;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.dgvDetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEnter);
            this.dgvDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDetail_KeyPress);
            // 
            // totals and the current line's details
            // 
            this.lblTotalDr.AutoSize = true;
            this.lblTotalDr.Location = new System.Drawing.Point(12, 503);
            this.lblTotalDr.Name = "lblTotalDr";
            this.lblTotalDr.Text = "Total Dr";
            this.txtTotalDr.Location = new System.Drawing.Point(70, 500);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.Size = new System.Drawing.Size(110, 20);
            this.lblTotalCr.AutoSize = true;
            this.lblTotalCr.Location = new System.Drawing.Point(190, 503);
            this.lblTotalCr.Name = "lblTotalCr";
            this.lblTotalCr.Text = "Total Cr";
            this.txtTotalCr.Location = new System.Drawing.Point(250, 500);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.Size = new System.Drawing.Size(110, 20);
            this.lblBalance.AutoSize = true;
            this.lblBalance.Location = new System.Drawing.Point(370, 503);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance";
            this.txtBalance.Location = new System.Drawing.Point(430, 500);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(130, 20);
            this.lblRecvNo.AutoSize = true;
            this.lblRecvNo.Location = new System.Drawing.Point(12, 530);
            this.lblRecvNo.Name = "lblRecvNo";
            this.lblRecvNo.Text = "";
            this.lblManualNo.AutoSize = true;
            this.lblManualNo.Location = new System.Drawing.Point(250, 530);
            this.lblManualNo.Name = "lblManualNo";
            this.lblManualNo.Text = "";
            this.lblNarration.AutoSize = true;
            this.lblNarration.Location = new System.Drawing.Point(12, 552);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Text = "";
            this.lblLedgAcGroup.AutoSize = true;
            this.lblLedgAcGroup.Location = new System.Drawing.Point(580, 503);
            this.lblLedgAcGroup.Name = "lblLedgAcGroup";
            this.lblLedgAcGroup.Text = "";
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.Location = new System.Drawing.Point(580, 525);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.Location = new System.Drawing.Point(580, 547);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            this.lblLedgTinNo.AutoSize = true;
            this.lblLedgTinNo.Location = new System.Drawing.Point(780, 547);
            this.lblLedgTinNo.Name = "lblLedgTinNo";
            this.lblLedgTinNo.Text = "";
            // 
            // pnlLedger: the party list shown under the party box while typing
            // 
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.dgvPartyDetails.Leave += new System.EventHandler(this.cbParty_Leave);
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Location = new System.Drawing.Point(60, 34);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Size = new System.Drawing.Size(700, 300);
            this.pnlLedger.Visible = false;
            // 
            // frmPartyLedger
            // 
            this.ClientSize = new System.Drawing.Size(984, 580);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblPlace);
            this.Controls.Add(this.txtPlace);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.cbSearch);
            this.Controls.Add(this.lblFromDrCr);
            this.Controls.Add(this.txtFromDrCr);
            this.Controls.Add(this.lblToDrCr);
            this.Controls.Add(this.txtToDrCr);
            this.Controls.Add(this.lblTranType);
            this.Controls.Add(this.cbTranType);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblTotalDr);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.lblTotalCr);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.lblBalance);
            this.Controls.Add(this.txtBalance);
            this.Controls.Add(this.lblRecvNo);
            this.Controls.Add(this.lblManualNo);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.lblLedgAcGroup);
            this.Controls.Add(this.lblLedgAddress);
            this.Controls.Add(this.lblLedgMobile);
            this.Controls.Add(this.lblLedgTinNo);
            this.KeyPreview = true;
            this.Name = "frmPartyLedger";
            this.Text = "Party Ledger";
            this.Load += new System.EventHandler(this.frmPartyLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            this.pnlLedger.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
