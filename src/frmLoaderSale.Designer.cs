namespace DRATAVIO
{
    partial class frmLoaderSale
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
            this.lblInvoiceNo = new System.Windows.Forms.Label();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.lblDate = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.lblTaxName = new System.Windows.Forms.Label();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcNoOfDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcProdRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvoiceNo
            // 
            this.lblInvoiceNo.AutoSize = true;
            this.lblInvoiceNo.Location = new System.Drawing.Point(12, 15);
            this.lblInvoiceNo.Name = "lblInvoiceNo";
            this.lblInvoiceNo.Text = "Invoice No.";
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.Enabled = false;
            this.txtInvoiceNo.Location = new System.Drawing.Point(100, 12);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(150, 20);
            this.txtInvoiceNo.TabIndex = 0;
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(256, 12);
            this.txtSno.Name = "txtSno";
            this.txtSno.Size = new System.Drawing.Size(40, 20);
            this.txtSno.Visible = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(310, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date";
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(350, 12);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(110, 20);
            this.dtpInvoiceDate.TabIndex = 1;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(12, 45);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // txtParty
            // 
            this.txtParty.Location = new System.Drawing.Point(100, 42);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(360, 20);
            this.txtParty.TabIndex = 2;
            // 
            // lblTaxName
            // 
            this.lblTaxName.AutoSize = true;
            this.lblTaxName.Location = new System.Drawing.Point(480, 45);
            this.lblTaxName.Name = "lblTaxName";
            this.lblTaxName.Text = "Tax";
            // 
            // cbTax
            // 
            this.cbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTax.Location = new System.Drawing.Point(520, 42);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(160, 21);
            this.cbTax.TabIndex = 3;
            this.cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            // 
            // dgv1
            // 
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcQty,
            this.DcUnit,
            this.DcNoOfDays,
            this.DcRate,
            this.DcProdRemarks,
            this.DcAmount});
            this.dgv1.Location = new System.Drawing.Point(12, 75);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(860, 330);
            this.dgv1.TabIndex = 4;
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Machine / Work";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.Width = 250;
            // 
            // DcQty
            // 
            this.DcQty.HeaderText = "Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.Width = 80;
            // 
            // DcUnit
            // 
            this.DcUnit.HeaderText = "Unit";
            this.DcUnit.Name = "DcUnit";
            this.DcUnit.Width = 80;
            // 
            // DcNoOfDays
            // 
            this.DcNoOfDays.HeaderText = "Days";
            this.DcNoOfDays.Name = "DcNoOfDays";
            this.DcNoOfDays.Width = 70;
            // 
            // DcRate
            // 
            this.DcRate.HeaderText = "Rate";
            this.DcRate.Name = "DcRate";
            this.DcRate.Width = 90;
            // 
            // DcProdRemarks
            // 
            this.DcProdRemarks.HeaderText = "Remarks";
            this.DcProdRemarks.Name = "DcProdRemarks";
            this.DcProdRemarks.Width = 150;
            // 
            // DcAmount
            // 
            this.DcAmount.HeaderText = "Amount";
            this.DcAmount.Name = "DcAmount";
            this.DcAmount.ReadOnly = true;
            this.DcAmount.Width = 100;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(560, 418);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(660, 415);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.ReadOnly = true;
            this.txtTotalAmount.Size = new System.Drawing.Size(120, 20);
            this.txtTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(560, 444);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "Tax Amount";
            // 
            // txtTax
            // 
            this.txtTax.Location = new System.Drawing.Point(660, 441);
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = true;
            this.txtTax.Size = new System.Drawing.Size(120, 20);
            this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Location = new System.Drawing.Point(560, 470);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Location = new System.Drawing.Point(660, 467);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.Size = new System.Drawing.Size(120, 20);
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvList.Location = new System.Drawing.Point(12, 12);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(860, 475);
            this.dgvList.Visible = false;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // frmLoaderSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 500);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblInvoiceNo);
            this.Controls.Add(this.txtInvoiceNo);
            this.Controls.Add(this.txtSno);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblTaxName);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.lblTotalAmount);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.txtGrandTotal);
            this.KeyPreview = true;
            this.Name = "frmLoaderSale";
            this.Text = "Loader Machine Billing";
            this.Load += new System.EventHandler(this.frmLoaderSale_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblInvoiceNo;
        private System.Windows.Forms.TextBox txtInvoiceNo;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.Label lblTaxName;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcNoOfDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProdRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcAmount;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.TextBox txtTax;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.DataGridView dgvList;
    }
}
