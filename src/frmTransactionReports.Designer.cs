namespace DRATAVIO
{
    partial class frmTransactionReports
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblReportType = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.lblNoOfBills = new System.Windows.Forms.Label();
            this.txtNoOfBills = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Transaction";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "Sale",
            "Purchase",
            "Sale Return",
            "Purchase Return"});
            this.cbType.Location = new System.Drawing.Point(85, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(130, 21);
            this.cbType.TabIndex = 2;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(230, 15);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Location = new System.Drawing.Point(270, 12);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(230, 21);
            this.cbParty.TabIndex = 3;
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = true;
            this.lblReportType.Location = new System.Drawing.Point(515, 15);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Text = "Report";
            // 
            // cbReportType
            // 
            this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportType.Items.AddRange(new object[] {
            "Detail",
            "Summary",
            "Summary With Party Total"});
            this.cbReportType.Location = new System.Drawing.Point(560, 12);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(180, 21);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 45);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsFrom.Location = new System.Drawing.Point(85, 42);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpBillsFrom.TabIndex = 5;
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(230, 45);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsTo.Location = new System.Drawing.Point(270, 42);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 20);
            this.dtpBillsTo.TabIndex = 6;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvList.Location = new System.Drawing.Point(12, 75);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersVisible = false;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(960, 405);
            this.dgvList.TabIndex = 7;
            // 
            // lblNoOfBills
            // 
            this.lblNoOfBills.AutoSize = true;
            this.lblNoOfBills.Location = new System.Drawing.Point(12, 493);
            this.lblNoOfBills.Name = "lblNoOfBills";
            this.lblNoOfBills.Text = "No. Of Bills";
            // 
            // txtNoOfBills
            // 
            this.txtNoOfBills.Location = new System.Drawing.Point(90, 490);
            this.txtNoOfBills.Name = "txtNoOfBills";
            this.txtNoOfBills.ReadOnly = true;
            this.txtNoOfBills.Size = new System.Drawing.Size(70, 20);
            this.txtNoOfBills.TabIndex = 8;
            this.txtNoOfBills.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(300, 493);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(340, 490);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(110, 20);
            this.txtTotal.TabIndex = 9;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(490, 493);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax";
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(520, 490);
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = true;
            this.txtTax.Size = new System.Drawing.Size(110, 20);
            this.txtTax.TabIndex = 10;
            this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Location = new System.Drawing.Point(670, 493);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Location = new System.Drawing.Point(745, 490);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.Size = new System.Drawing.Size(120, 20);
            this.txtGrandTotal.TabIndex = 11;
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTransactionReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 522);
            this.MaximizeBox = false;
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblNoOfBills);
            this.Controls.Add(this.txtNoOfBills);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.txtGrandTotal);
            this.KeyPreview = true;
            this.Name = "frmTransactionReports";
            this.Text = "Transactions Report (All-In-One)";
            this.Load += new System.EventHandler(this.frmTransactionReports_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblReportType;
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Label lblNoOfBills;
        private System.Windows.Forms.TextBox txtNoOfBills;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtGrandTotal;
    }
}
