/*
 * Lists every sale line billed between two chosen dates for the current company and financial
 * year, one grid row per line, and can export that grid to an Excel workbook. Enter on the last
 * date picker runs ProcessData, which reads the bill lines and a product-name table through
 * GeneralClass.SelectionQuery and fills the grid. The four checkboxes decide which price columns
 * are shown on each run. Typing in the grid does a running text search on the current column.
 * Double-clicking a row opens that invoice in frmSale through static fields on GeneralClass.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace DRATAVIO
{
    public class frmSaleBillWiseProductRemarks : Form, ICommon
    {
        private DataGridView dgvDetail;
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private Button btnExportToExcel;
        private CheckBox chbDiscPerRequired, chbMrpRequired, chbRateRequired, chbAmountRequired;
        /// <summary>
        /// Columns are looked up by these names as strings in Columns[...] and Cells[...], so
        /// renaming a column means changing those lookups too.
        /// </summary>
        private DataGridViewTextBoxColumn DcSr, DcInvoiceNo, DcInvoiceDate, DcParty, DcProduct, DcQty, DcDisc, DcMRP, DcRate, DcAmount, DcRemark1, DcRemark2, DcRemark3, DcRemark4, DcChallanNo, DcRemarks;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in Columns.AddRange fixes each column's index, and the export relies on index
        /// 2 being the invoice date. The Disc%, M.R.P., RATE, AMOUNT and REMARKS-3/4 columns start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaleBillWiseProductRemarks));
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcParty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcDisc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcMRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcChallanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.chbDiscPerRequired = new System.Windows.Forms.CheckBox();
            this.chbMrpRequired = new System.Windows.Forms.CheckBox();
            this.chbRateRequired = new System.Windows.Forms.CheckBox();
            this.chbAmountRequired = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcSr,
            this.DcInvoiceNo,
            this.DcInvoiceDate,
            this.DcParty,
            this.DcProduct,
            this.DcQty,
            this.DcDisc,
            this.DcMRP,
            this.DcRate,
            this.DcAmount,
            this.DcRemark1,
            this.DcRemark2,
            this.DcRemark3,
            this.DcRemark4,
            this.DcChallanNo,
            this.DcRemarks});
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvDetail.GridColor = System.Drawing.Color.Bisque;
            this.dgvDetail.Location = new System.Drawing.Point(1, 30);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.Size = new System.Drawing.Size(981, 528);
            this.dgvDetail.TabIndex = 8;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.dgvDetail.CurrentCellChanged += new System.EventHandler(this.dgvDetail_CurrentCellChanged);
            this.dgvDetail.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDetail_KeyPress);
            // 
            // DcSr
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcSr.DefaultCellStyle = dataGridViewCellStyle5;
            this.DcSr.Frozen = true;
            this.DcSr.HeaderText = "SR";
            this.DcSr.Name = "DcSr";
            this.DcSr.ReadOnly = true;
            this.DcSr.Width = 40;
            // 
            // DcInvoiceNo
            // 
            this.DcInvoiceNo.Frozen = true;
            this.DcInvoiceNo.HeaderText = "INVOICE NO.";
            this.DcInvoiceNo.Name = "DcInvoiceNo";
            this.DcInvoiceNo.ReadOnly = true;
            this.DcInvoiceNo.Width = 125;
            // 
            // DcInvoiceDate
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcInvoiceDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcInvoiceDate.HeaderText = "DATE";
            this.DcInvoiceDate.Name = "DcInvoiceDate";
            this.DcInvoiceDate.ReadOnly = true;
            this.DcInvoiceDate.Width = 80;
            // 
            // DcParty
            // 
            this.DcParty.HeaderText = "PARTY";
            this.DcParty.Name = "DcParty";
            this.DcParty.ReadOnly = true;
            this.DcParty.Width = 250;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "PRODUCT";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 200;
            // 
            // DcQty
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcQty.DefaultCellStyle = dataGridViewCellStyle7;
            this.DcQty.HeaderText = "QTY";
            this.DcQty.Name = "DcQty";
            this.DcQty.ReadOnly = true;
            this.DcQty.Width = 80;
            // 
            // DcDisc
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcDisc.DefaultCellStyle = dataGridViewCellStyle8;
            this.DcDisc.HeaderText = "Disc%";
            this.DcDisc.Name = "DcDisc";
            this.DcDisc.ReadOnly = true;
            this.DcDisc.Visible = false;
            // 
            // DcMRP
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcMRP.DefaultCellStyle = dataGridViewCellStyle9;
            this.DcMRP.HeaderText = "M.R.P.";
            this.DcMRP.Name = "DcMRP";
            this.DcMRP.ReadOnly = true;
            this.DcMRP.Visible = false;
            // 
            // DcRate
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcRate.DefaultCellStyle = dataGridViewCellStyle10;
            this.DcRate.HeaderText = "RATE";
            this.DcRate.Name = "DcRate";
            this.DcRate.ReadOnly = true;
            this.DcRate.Visible = false;
            // 
            // DcAmount
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcAmount.DefaultCellStyle = dataGridViewCellStyle11;
            this.DcAmount.HeaderText = "AMOUNT";
            this.DcAmount.Name = "DcAmount";
            this.DcAmount.ReadOnly = true;
            this.DcAmount.Visible = false;
            // 
            // DcRemark1
            // 
            this.DcRemark1.HeaderText = "REMARKS-1";
            this.DcRemark1.Name = "DcRemark1";
            this.DcRemark1.ReadOnly = true;
            this.DcRemark1.Width = 150;
            // 
            // DcRemark2
            // 
            this.DcRemark2.HeaderText = "REMARKS-2";
            this.DcRemark2.Name = "DcRemark2";
            this.DcRemark2.ReadOnly = true;
            this.DcRemark2.Width = 150;
            // 
            // DcRemark3
            // 
            this.DcRemark3.HeaderText = "REMARKS-3";
            this.DcRemark3.Name = "DcRemark3";
            this.DcRemark3.ReadOnly = true;
            this.DcRemark3.Visible = false;
            this.DcRemark3.Width = 150;
            // 
            // DcRemark4
            // 
            this.DcRemark4.HeaderText = "REMARKS-4";
            this.DcRemark4.Name = "DcRemark4";
            this.DcRemark4.ReadOnly = true;
            this.DcRemark4.Visible = false;
            this.DcRemark4.Width = 150;
            // 
            // DcChallanNo
            // 
            this.DcChallanNo.HeaderText = "CHALLAN  NO.";
            this.DcChallanNo.Name = "DcChallanNo";
            this.DcChallanNo.ReadOnly = true;
            this.DcChallanNo.Width = 150;
            // 
            // DcRemarks
            // 
            this.DcRemarks.HeaderText = "BILL REMARKS";
            this.DcRemarks.Name = "DcRemarks";
            this.DcRemarks.ReadOnly = true;
            this.DcRemarks.Width = 150;
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(600, 3);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 7;
            this.dtpBillsTo.Value = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
            this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(465, 3);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 5;
            this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(571, 7);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(24, 14);
            this.lblBillsTo.TabIndex = 6;
            this.lblBillsTo.Text = "TO";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(421, 7);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(42, 14);
            this.lblBillsFrom.TabIndex = 4;
            this.lblBillsFrom.Text = "FROM";
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.Silver;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(944, 2);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(38, 26);
            this.btnExportToExcel.TabIndex = 9;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // chbDiscPerRequired
            // 
            this.chbDiscPerRequired.AutoSize = true;
            this.chbDiscPerRequired.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDiscPerRequired.Location = new System.Drawing.Point(12, 5);
            this.chbDiscPerRequired.Name = "chbDiscPerRequired";
            this.chbDiscPerRequired.Size = new System.Drawing.Size(82, 20);
            this.chbDiscPerRequired.TabIndex = 0;
            this.chbDiscPerRequired.Text = "DISC.% ";
            this.chbDiscPerRequired.UseVisualStyleBackColor = true;
            this.chbDiscPerRequired.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbDiscPerRequired_KeyDown);
            // 
            // chbMrpRequired
            // 
            this.chbMrpRequired.AutoSize = true;
            this.chbMrpRequired.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMrpRequired.Location = new System.Drawing.Point(90, 5);
            this.chbMrpRequired.Name = "chbMrpRequired";
            this.chbMrpRequired.Size = new System.Drawing.Size(67, 20);
            this.chbMrpRequired.TabIndex = 1;
            this.chbMrpRequired.Text = "M.R.P.";
            this.chbMrpRequired.UseVisualStyleBackColor = true;
            this.chbMrpRequired.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbMrpRequired_KeyDown);
            // 
            // chbRateRequired
            // 
            this.chbRateRequired.AutoSize = true;
            this.chbRateRequired.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbRateRequired.Location = new System.Drawing.Point(163, 5);
            this.chbRateRequired.Name = "chbRateRequired";
            this.chbRateRequired.Size = new System.Drawing.Size(60, 20);
            this.chbRateRequired.TabIndex = 2;
            this.chbRateRequired.Text = "RATE";
            this.chbRateRequired.UseVisualStyleBackColor = true;
            this.chbRateRequired.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbRateRequired_KeyDown);
            // 
            // chbAmountRequired
            // 
            this.chbAmountRequired.AutoSize = true;
            this.chbAmountRequired.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAmountRequired.Location = new System.Drawing.Point(229, 5);
            this.chbAmountRequired.Name = "chbAmountRequired";
            this.chbAmountRequired.Size = new System.Drawing.Size(84, 20);
            this.chbAmountRequired.TabIndex = 3;
            this.chbAmountRequired.Text = "AMOUNT";
            this.chbAmountRequired.UseVisualStyleBackColor = true;
            this.chbAmountRequired.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chbAmountRequired_KeyDown);
            // 
            // frmSaleBillWiseProductRemarks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.chbAmountRequired);
            this.Controls.Add(this.chbRateRequired);
            this.Controls.Add(this.chbMrpRequired);
            this.Controls.Add(this.chbDiscPerRequired);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmSaleBillWiseProductRemarks";
            this.Text = "SALE BILL WISE PRODUCT REMARKS";
            this.Load += new System.EventHandler(this.frmSaleBillWiseProductRemarks_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the text of the most recent query; ProcessData overwrites it before each
        /// SelectionQuery call.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// Characters typed into the grid since the current cell last changed, used by the
        /// incremental search.
        /// </summary>
        private string searchvalue = "";

        public frmSaleBillWiseProductRemarks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RefreshForm runs first, then the date range replaces the designer's fixed dates. The
        /// start is the financial-year start, and the end is today, capped at the financial-year
        /// end. For example, a year ending 31/03 viewed in June ends at today's date, while one
        /// viewed after 31/03 ends at 31/03.
        /// </summary>
        private void frmSaleBillWiseProductRemarks_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBillsTo.Value = DateTime.Now; else dtpBillsTo.Value = GeneralClass.FinyrEnd;
        }

        /// <summary>
        /// Remark 3 and Remark 4 are only ever made visible here, never hidden again. The bundle
        /// setting is compared as the string "True".
        /// </summary>
        public void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            if (GeneralClass.BundleReqrd == "True")
            {
                dgvDetail.Columns["DcRemark1"].HeaderText = "IMEI NO.";
                dgvDetail.Columns["DcRemark2"].HeaderText = "SIM NO.";
            }
            if (GeneralClass.ProductRemarks3InSaleReqrd) dgvDetail.Columns["DcRemark3"].Visible = true;
            if (GeneralClass.ProductRemarks4InSaleReqrd) dgvDetail.Columns["DcRemark4"].Visible = true;
        }

        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST, SHOW and PRINT have empty bodies in this form; only CLOSE
        /// acts.
        /// </summary>
        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// Rows are cleared first and the grid allows no user-added rows, so grid row i always
        /// matches result row i in the loop below.
        /// </summary>
        private void ProcessData()
        {
            DataTable dtPrdCode = null;

            dgvDetail.Rows.Clear();
            // Column visibility mirrors the checkboxes on every run, so unticking a box hides its
            // column on the next run.
            if (chbDiscPerRequired.Checked) dgvDetail.Columns["DcDisc"].Visible = true; else dgvDetail.Columns["DcDisc"].Visible = false;
            if (chbMrpRequired.Checked) dgvDetail.Columns["DcMRP"].Visible = true; else dgvDetail.Columns["DcMRP"].Visible = false;
            if (chbRateRequired.Checked) dgvDetail.Columns["DcRate"].Visible = true; else dgvDetail.Columns["DcRate"].Visible = false;
            if (chbAmountRequired.Checked) dgvDetail.Columns["DcAmount"].Visible = true; else dgvDetail.Columns["DcAmount"].Visible = false;

            // The quantity is SalQty times QtyBox plus SalQty2; for example 3 and 12 plus 5 gives
            // 41. BETWEEN includes both end dates, and ordering by invoice number then SalSerial
            // keeps each bill's lines together in entry order.
            SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Party, SalPrdCode, (SalQty*QtyBox)+SalQty2 as SalQty,  SalDisc, SalMRP, SalRate, SalAmount,  SalRemark1, SalRemark2, SalRemark3, SalRemark4,  SalChallanNo, SalRemarks   from tSaleDetail Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo Join mLedger on tSale.SalLdgCode=mLedger.LdgCode  Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode  Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'   and tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By tSale.SalInvoiceNo, SalSerial ";
            DataSet dsSale = new DataSet();
            // Copy gives the DataSet a table of its own, since a DataTable can belong to only one
            // DataSet.
            dsSale.Tables.Add(GeneralClass.SelectionQuery(SQL).Copy());

            SQL = " Select PrdCode, Product, PackSize from mProduct ";
            dtPrdCode = GeneralClass.SelectionQuery(SQL);

            SQL = " Select BprdCode as PrdCode, BundleProduct as Product, BprdPackSize as PackSize from mBundleProduct ";
            DataTable dtbprdCode = GeneralClass.SelectionQuery(SQL);
            // Bundle product rows are appended after the mProduct rows so one table serves the
            // name lookup. Where a code appears in both tables, the mProduct row comes first.
            dtPrdCode.Merge(dtbprdCode);

            for (int i = 0; i < dsSale.Tables[0].Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                // Serial numbers start at 1 and follow the query order.
                dgvDetail.Rows[i].Cells["DcSr"].Value = (i + 1);
                dgvDetail.Rows[i].Cells["DcInvoiceNo"].Value = dsSale.Tables[0].Rows[i]["SalInvoiceNo"].ToString();
                // The dd/MM/yyyy text written here is the exact pattern the Excel export parses
                // back.
                dgvDetail.Rows[i].Cells["DcInvoiceDate"].Value = Convert.ToDateTime(dsSale.Tables[0].Rows[i]["SalInvoiceDate"]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[i].Cells["DcParty"].Value = dsSale.Tables[0].Rows[i]["Party"].ToString();

                // Column 3 of the result is SalPrdCode. Codes are compared as strings and First
                // takes the earliest matching row. The query's join on mProduct means each result
                // row's code exists in that table.
                dgvDetail.Rows[i].Cells["DcProduct"].Value = dtPrdCode.AsEnumerable().Where(r => r["PrdCode"].ToString() == dsSale.Tables[0].Rows[i][3].ToString()).Select(d => d["Product"].ToString()).First();

                // Each numeric value is rounded to two decimals before display, whether or not its
                // column is visible.
                dgvDetail.Rows[i].Cells["DcQty"].Value = Math.Round(Convert.ToDecimal(dsSale.Tables[0].Rows[i]["SalQty"]), 2);
                dgvDetail.Rows[i].Cells["DcDisc"].Value = Math.Round(Convert.ToDecimal(dsSale.Tables[0].Rows[i]["SalDisc"]), 2);
                dgvDetail.Rows[i].Cells["DcMRP"].Value = Math.Round(Convert.ToDecimal(dsSale.Tables[0].Rows[i]["SalMRP"]), 2);
                dgvDetail.Rows[i].Cells["DcRate"].Value = Math.Round(Convert.ToDecimal(dsSale.Tables[0].Rows[i]["SalRate"]), 2);
                dgvDetail.Rows[i].Cells["DcAmount"].Value = Math.Round(Convert.ToDecimal(dsSale.Tables[0].Rows[i]["SalAmount"]), 2);
                dgvDetail.Rows[i].Cells["DcRemark1"].Value = dsSale.Tables[0].Rows[i]["SalRemark1"].ToString();
                dgvDetail.Rows[i].Cells["DcRemark2"].Value = dsSale.Tables[0].Rows[i]["SalRemark2"].ToString();
                dgvDetail.Rows[i].Cells["DcRemark3"].Value = dsSale.Tables[0].Rows[i]["SalRemark3"].ToString();
                dgvDetail.Rows[i].Cells["DcRemark4"].Value = dsSale.Tables[0].Rows[i]["SalRemark4"].ToString();
                dgvDetail.Rows[i].Cells["DcChallanNo"].Value = dsSale.Tables[0].Rows[i]["SalChallanNo"].ToString();
                dgvDetail.Rows[i].Cells["DcRemarks"].Value = dsSale.Tables[0].Rows[i]["SalRemarks"].ToString();
            }
        }

        /// <summary>
        /// Enter steps focus from the start date to the end date. Enter on the end date loads the
        /// report.
        /// </summary>
        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) ProcessData();
        }

        private void dgvDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to another cell starts a new search instead of extending the old text.
            searchvalue = "";
        }

        /// <summary>
        /// Each keystroke extends the search text and selects the first row whose cell in the
        /// current column contains it, ignoring case, then scrolls that row to the top. Typing "a"
        /// then "b" searches for "ab". Any exception raised during the search is shown in a message
        /// box.
        /// </summary>
        private void dgvDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                searchvalue = searchvalue + e.KeyChar;

                foreach (DataGridViewRow row in dgvDetail.Rows)
                {
                    row.Selected = false;
                    if (row.Cells[dgvDetail.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgvDetail.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// The sheet is filled cell by cell: the header texts go in row 1 and grid row k goes in
        /// sheet row k+2. Every column is written, including hidden ones.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                Excel.Application excelApp = new Excel.Application();
                if (excelApp == null)
                {
                    MessageBox.Show("Excel is not properly installed!!");
                    return;
                }
                else
                {
                    Excel.Workbook xlWorkBook;
                    Excel.Worksheet[] xlWorkSheet = new Excel.Worksheet[6];
                    object misValue = System.Reflection.Missing.Value;

                    xlWorkBook = excelApp.Workbooks.Add(misValue);
                    xlWorkSheet[0] = (Excel.Worksheet)xlWorkBook.Worksheets.get_Item(1);
                    xlWorkSheet[0].Name = "BillWiseProducts";

                    // A new workbook's active cell is on row 1, so this bolds the header row.
                    Excel.Range line = excelApp.ActiveCell;
                    line.EntireRow.Font.Bold = true;

                    for (int k = 0; k < 1; k++)
                    {
                        for (int j = 0; j < dgvDetail.Columns.Count; j++)
                            xlWorkSheet[0].Cells[k + 1, j + 1] = dgvDetail.Columns[j].HeaderText.ToString();
                    }

                    for (int k = 0; k < dgvDetail.Rows.Count; k++)
                    {
                        for (int j = 0; j < dgvDetail.Columns.Count; j++)
                        {
                            // Index 2 is the date column by its position in Columns, which stays
                            // the same when the user drags columns to a new display order. Empty
                            // dates leave the sheet cell blank.
                            if (j == 2)
                            {
                                if (dgvDetail.Rows[k].Cells[j].Value != null && dgvDetail.Rows[k].Cells[j].Value.ToString().Trim() != "")
                                {
                                    // ParseExact throws if the text isn't in dd/MM/yyyy form. The
                                    // surrounding spaces keep the value as text in that form
                                    // rather than letting Excel turn it into a date.
                                    string val = DateTime.ParseExact(dgvDetail.Rows[k].Cells[j].Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("dd/MM/yyyy");
                                    xlWorkSheet[0].Cells[k + 2, j + 1] = " ";
                                    xlWorkSheet[0].Cells[k + 2, j + 1] = " " + val + " ";
                                }
                            }
                            else
                            {
                                xlWorkSheet[0].Cells[k + 2, j + 1] = dgvDetail.Rows[k].Cells[j].Value.ToString();
                            }
                        }
                    }

                    // The workbook format follows the extension the user picked in the dialog;
                    // xlWorkbookNormal for .xls and anything else.
                    xlWorkBook.SaveAs(saveFile.FileName, GeneralClass.ExcelFormat(saveFile.FileName), misValue, misValue, misValue, misValue,
                           Excel.XlSaveAsAccessMode.xlExclusive, misValue, misValue,
                           misValue, misValue, misValue);
                    // The workbook is already saved under the chosen name, then closed and Excel
                    // is quit. The COM objects are released so the Excel process can end.
                    xlWorkBook.Close(true, misValue, misValue);
                    excelApp.Quit();

                    for (int k = 0; k < 1; k++)
                    {
                        Marshal.ReleaseComObject(xlWorkSheet[k]);
                    }
                    Marshal.ReleaseComObject(xlWorkBook);
                    Marshal.ReleaseComObject(excelApp);

                    MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Enter walks focus across the checkboxes in order and then on to the start date.
        /// </summary>
        private void chbDiscPerRequired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbMrpRequired.Focus();
        }

        private void chbMrpRequired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbRateRequired.Focus();
        }

        private void chbRateRequired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbAmountRequired.Focus();
        }

        private void chbAmountRequired_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpBillsFrom.Focus();
        }

        /// <summary>
        /// The invoice number and mode are stored on GeneralClass before frmSale is created and
        /// shown. isfromDoubleclick is true only while that happens and is reset right after Show.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvDetail.CurrentRow == null) return;
            GeneralClass.BillChallanMode = "Invoice";
            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells["DcInvoiceNo"].Value.ToString();
            GeneralClass.isfromDoubleclick = true;
            frmSale fSale = new frmSale();
            fSale.MdiParent = this.MdiParent;
            fSale.Show();
            GeneralClass.isfromDoubleclick = false;
        }

    }
}
