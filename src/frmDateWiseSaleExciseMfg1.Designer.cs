namespace DRATAVIO
{
    partial class frmDateWiseSaleExciseMfg1
    {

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDateWiseSaleExciseMfg1));
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcParty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBoxQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTariffCarton = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLabelQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTariffLable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTotalAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExciseCarton = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcExciseLable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTotalExcise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxVatCst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcOtherFrgMiscRoff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTOTAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.Location = new System.Drawing.Point(545, 10);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(25, 16);
            this.lblBillsTo.TabIndex = 2;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.Location = new System.Drawing.Point(374, 10);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(40, 16);
            this.lblBillsFrom.TabIndex = 0;
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(578, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(109, 23);
            this.dtpBillsTo.TabIndex = 3;
            this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(427, 7);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(101, 23);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 10, 52, 0, 0);
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 51;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcSr,
            this.DcParty,
            this.DcTin,
            this.DcInvoice,
            this.DcInvoiceDate,
            this.DcBoxQty,
            this.DcTariffCarton,
            this.DcLabelQty,
            this.DcTariffLable,
            this.DcTotalAmt,
            this.DcExciseCarton,
            this.DcExciseLable,
            this.DcTotalExcise,
            this.DcTaxVatCst,
            this.DcOtherFrgMiscRoff,
            this.DcTOTAL,
            this.DcLdgCode});
            this.dgvDetail.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDetail.Location = new System.Drawing.Point(3, 39);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Size = new System.Drawing.Size(1056, 490);
            this.dgvDetail.TabIndex = 4;
            // 
            // DcSr
            // 
            this.DcSr.HeaderText = "SR.";
            this.DcSr.Name = "DcSr";
            this.DcSr.ReadOnly = true;
            this.DcSr.Width = 45;
            // 
            // DcParty
            // 
            this.DcParty.HeaderText = "PARTY";
            this.DcParty.Name = "DcParty";
            this.DcParty.ReadOnly = true;
            // 
            // DcTin
            // 
            this.DcTin.HeaderText = "TIN No.";
            this.DcTin.Name = "DcTin";
            this.DcTin.ReadOnly = true;
            // 
            // DcInvoice
            // 
            this.DcInvoice.HeaderText = "INVOICE NO.";
            this.DcInvoice.Name = "DcInvoice";
            this.DcInvoice.ReadOnly = true;
            // 
            // DcInvoiceDate
            // 
            this.DcInvoiceDate.HeaderText = "DATE";
            this.DcInvoiceDate.Name = "DcInvoiceDate";
            this.DcInvoiceDate.ReadOnly = true;
            // 
            // DcBoxQty
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcBoxQty.DefaultCellStyle = dataGridViewCellStyle4;
            this.DcBoxQty.HeaderText = "BOX QTY";
            this.DcBoxQty.Name = "DcBoxQty";
            this.DcBoxQty.ReadOnly = true;
            // 
            // DcTariffCarton
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTariffCarton.DefaultCellStyle = dataGridViewCellStyle5;
            this.DcTariffCarton.HeaderText = "Tariff 48192010";
            this.DcTariffCarton.Name = "DcTariffCarton";
            this.DcTariffCarton.ReadOnly = true;
            // 
            // DcLabelQty
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcLabelQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcLabelQty.HeaderText = "LABLE QTY";
            this.DcLabelQty.Name = "DcLabelQty";
            this.DcLabelQty.ReadOnly = true;
            // 
            // DcTariffLable
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTariffLable.DefaultCellStyle = dataGridViewCellStyle7;
            this.DcTariffLable.HeaderText = "TARIFF 48211020";
            this.DcTariffLable.Name = "DcTariffLable";
            this.DcTariffLable.ReadOnly = true;
            // 
            // DcTotalAmt
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTotalAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.DcTotalAmt.HeaderText = "TOTAL AMT.";
            this.DcTotalAmt.Name = "DcTotalAmt";
            this.DcTotalAmt.ReadOnly = true;
            // 
            // DcExciseCarton
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcExciseCarton.DefaultCellStyle = dataGridViewCellStyle9;
            this.DcExciseCarton.HeaderText = "EXCISE @ 12.5%";
            this.DcExciseCarton.Name = "DcExciseCarton";
            this.DcExciseCarton.ReadOnly = true;
            // 
            // DcExciseLable
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcExciseLable.DefaultCellStyle = dataGridViewCellStyle10;
            this.DcExciseLable.HeaderText = "EXCISE @ 12.5%";
            this.DcExciseLable.Name = "DcExciseLable";
            this.DcExciseLable.ReadOnly = true;
            // 
            // DcTotalExcise
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTotalExcise.DefaultCellStyle = dataGridViewCellStyle11;
            this.DcTotalExcise.HeaderText = "TOTAL EXCISE @ 12.5%";
            this.DcTotalExcise.Name = "DcTotalExcise";
            this.DcTotalExcise.ReadOnly = true;
            // 
            // DcTaxVatCst
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTaxVatCst.DefaultCellStyle = dataGridViewCellStyle12;
            this.DcTaxVatCst.HeaderText = "TAX";
            this.DcTaxVatCst.Name = "DcTaxVatCst";
            this.DcTaxVatCst.ReadOnly = true;
            // 
            // DcOtherFrgMiscRoff
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcOtherFrgMiscRoff.DefaultCellStyle = dataGridViewCellStyle13;
            this.DcOtherFrgMiscRoff.HeaderText = "OTHER";
            this.DcOtherFrgMiscRoff.Name = "DcOtherFrgMiscRoff";
            this.DcOtherFrgMiscRoff.ReadOnly = true;
            // 
            // DcTOTAL
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcTOTAL.DefaultCellStyle = dataGridViewCellStyle14;
            this.DcTOTAL.HeaderText = "TOTAL";
            this.DcTOTAL.Name = "DcTOTAL";
            this.DcTOTAL.ReadOnly = true;
            // 
            // DcLdgCode
            // 
            this.DcLdgCode.HeaderText = "LDG CODE";
            this.DcLdgCode.Name = "DcLdgCode";
            this.DcLdgCode.ReadOnly = true;
            // 
            // frmDateWiseSaleExciseMfg1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1063, 532);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDateWiseSaleExciseMfg1";
            this.Text = "DATE WISE SALE (EXCISE DETAILS - PRINTING MFG)";
            this.Load += new System.EventHandler(this.frmDateWiseSaleExciseMfg1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTin;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoice;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBoxQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTariffCarton;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcLabelQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTariffLable;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTotalAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExciseCarton;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcExciseLable;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTotalExcise;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTaxVatCst;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcOtherFrgMiscRoff;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTOTAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcLdgCode;
    }
}
