/*
 * A window that finds product-ledger entries for a batch number and lists them in a read-only
 * grid. On load it positions itself and calls RefreshForm, which copies the configurable batch
 * heading into the label and the batch column header and empties the grid. Pressing Enter in the
 * batch box with non-blank text calls fillDetailsByBatchNo. That method builds a query filtered by
 * batch, company and transaction type, runs it through GeneralClass.SelectionQuery and writes one
 * grid row per result row. Of the ICommon commands, only CLOSE does anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public class frmSearchingByBatchInPurchase : Form, ICommon
    {
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInwardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcInvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatch;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFree;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        /// <summary>
        /// This column is hidden in the designer settings but stores each row's product code.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
        /// <summary>
        /// Holds the most recent query text; every search overwrites it.
        /// </summary>
        string SQL = string.Empty;
        private System.ComponentModel.IContainer components = null;
        public frmSearchingByBatchInPurchase()
        {
            InitializeComponent();
        }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchingByBatchInPurchase));
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInwardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcInvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBatch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcSr,
            this.DcInwardNo,
            this.DcInvoiceDate,
            this.DcType,
            this.DcProduct,
            this.DcBatch,
            this.DcQty,
            this.DcFree,
            this.DcRate,
            this.DcPrdCode});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.GridColor = System.Drawing.SystemColors.Control;
            this.dgvList.Location = new System.Drawing.Point(2, 44);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(979, 486);
            this.dgvList.TabIndex = 3;
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(279, 10);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(373, 20);
            this.txtBatchNo.TabIndex = 14;
            this.txtBatchNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBatchNo_KeyDown);
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatch.Location = new System.Drawing.Point(200, 10);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(73, 16);
            this.lblBatch.TabIndex = 13;
            this.lblBatch.Text = "Batch No.";
            // 
            // DcSr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcSr.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcSr.HeaderText = "Sr";
            this.DcSr.Name = "DcSr";
            this.DcSr.ReadOnly = true;
            this.DcSr.Width = 35;
            // 
            // DcInwardNo
            // 
            this.DcInwardNo.HeaderText = "Recv. No.";
            this.DcInwardNo.Name = "DcInwardNo";
            this.DcInwardNo.ReadOnly = true;
            // 
            // DcInvoiceDate
            // 
            this.DcInvoiceDate.HeaderText = "Date";
            this.DcInvoiceDate.Name = "DcInvoiceDate";
            this.DcInvoiceDate.ReadOnly = true;
            this.DcInvoiceDate.Width = 80;
            // 
            // DcType
            // 
            this.DcType.HeaderText = "Type";
            this.DcType.Name = "DcType";
            this.DcType.ReadOnly = true;
            this.DcType.Width = 81;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 300;
            // 
            // DcBatch
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcBatch.DefaultCellStyle = dataGridViewCellStyle7;
            this.DcBatch.HeaderText = "Batch No";
            this.DcBatch.Name = "DcBatch";
            this.DcBatch.ReadOnly = true;
            this.DcBatch.Width = 190;
            // 
            // DcQty
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.DcQty.HeaderText = "Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.ReadOnly = true;
            this.DcQty.Width = 70;
            // 
            // DcFree
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcFree.DefaultCellStyle = dataGridViewCellStyle9;
            this.DcFree.HeaderText = "Free";
            this.DcFree.Name = "DcFree";
            this.DcFree.ReadOnly = true;
            this.DcFree.Width = 70;
            // 
            // DcRate
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcRate.DefaultCellStyle = dataGridViewCellStyle10;
            this.DcRate.HeaderText = "Rate";
            this.DcRate.Name = "DcRate";
            this.DcRate.ReadOnly = true;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "PrdCode";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmSearchingByBatchInPurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 531);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.dgvList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSearchingByBatchInPurchase";
            this.Text = "SEARCHING IN PURCHASE";
            this.Load += new System.EventHandler(this.frmSearchingByBatchInPurchase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private void frmSearchingByBatchInPurchase_Load(object sender, EventArgs e)
        {
            // Places the window at a fixed screen position before the grid is reset.
            this.Top = 5;
            this.Left = 65;

            RefreshForm();
        }

        public void RefreshForm()
        {
            // The same heading is used for the label and for the column found by the name
            // "DcBatch", so the two always match.
            lblBatch.Text = GeneralClass.BatchHeading;
            dgvList.Columns["DcBatch"].HeaderText = GeneralClass.BatchHeading;
            dgvList.Rows.Clear();
        }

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
            Close();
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

        private void fillDetailsByBatchNo(string BatchNo)
        {
            // Doubling single quotes keeps the batch text inside the SQL string literal, for
            // example O'7 becomes O''7; a null argument becomes an empty string.
            string safeBatchNo = (BatchNo ?? string.Empty).Replace("'", "''");
            // For any company subtype other than "Electronics", only rows of type 'Purchase' are
            // listed.
            if (GeneralClass.CompSubType != "Electronics")
            {
                SQL = "" +
                        " Select PrdlTranNo, PrdlTranDate, Product +' - '+PackSize as Product, PrdlPrdCode as PrdCode, PrdlPurQty, PrdlSaleQty, PrdlTranType from tProductLedger " +
                        " Join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode " +
                        " Where PrdlBatchNo='" + safeBatchNo + "' and PrdlTranType='Purchase' and tProductLedger.CompId='" + GeneralClass.CompID + "' ";
            }
            else
            {
                // For Electronics companies the filter also includes the four replacement issue
                // and receive transaction types.
                SQL = "" +
                        " Select PrdlTranNo, PrdlTranDate, Product +' - '+PackSize as Product, PrdlPrdCode as PrdCode, PrdlPurQty, PrdlSaleQty, PrdlTranType from tProductLedger " +
                        " Join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode " +
                        " Where PrdlBatchNo='" + safeBatchNo + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' " +
                        " and PrdlTranType In ('Purchase','RepCust(Issue)','RepCust(Receive)','Replacement (Issue)','Replacement (Receive)') ";
            }

            DataTable dtb = new DataTable();
            dtb = GeneralClass.SelectionQuery(SQL);

            // Clearing first makes a new search replace the earlier results instead of adding to
            // them.
            dgvList.Rows.Clear();

            // Grid row i lines up with result row i, because the grid was just emptied and exactly
            // one row is added on each pass.
            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                dgvList.Rows.Add();
                dgvList.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
                dgvList.Rows[i].Cells["DcInwardNo"].Value = dtb.Rows[i]["PrdlTranNo"].ToString();
                // Dates are shown as day/month/year; for example, 5 March 2024 appears as
                // 05/03/2024.
                dgvList.Rows[i].Cells["DcInvoiceDate"].Value = Convert.ToDateTime(dtb.Rows[i]["PrdlTranDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["DcType"].Value = dtb.Rows[i]["PrdlTranType"].ToString();
                decimal Qty = new decimal();
                // Shows the purchase quantity when it is positive and otherwise the sale quantity.
                // For example, purchase 10 and sale 0 gives 10, and purchase 0 and sale 4 gives 4.
                if (Convert.ToDecimal(dtb.Rows[i]["PrdlPurQty"]) > 0)
                    Qty = Convert.ToDecimal(dtb.Rows[i]["PrdlPurQty"]);
                else
                    Qty = Convert.ToDecimal(dtb.Rows[i]["PrdlSaleQty"]);
                dgvList.Rows[i].Cells["DcProduct"].Value = dtb.Rows[i]["Product"].ToString();
                // The batch cell shows the text the user typed, unescaped and untrimmed, not a
                // value taken from the query.
                dgvList.Rows[i].Cells["DcBatch"].Value = BatchNo;
                dgvList.Rows[i].Cells["DcQty"].Value = Qty;
                // Free and Rate are always 0 because the query does not select those values.
                dgvList.Rows[i].Cells["DcFree"].Value = 0;
                dgvList.Rows[i].Cells["DcRate"].Value = 0;
                dgvList.Rows[i].Cells["DcPrdCode"].Value = dtb.Rows[i]["PrdCode"].ToString();
            }
        }

        private void txtBatchNo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter does not start a
            // search.
            if (e.KeyData == Keys.Return)
            {
                // Text that is empty or only whitespace is ignored, but non-blank text is passed
                // on untrimmed, including any leading or trailing spaces.
                if (txtBatchNo.Text.Trim() != "")
                {
                    fillDetailsByBatchNo(txtBatchNo.Text);
                }
            }
        }
    }
}
