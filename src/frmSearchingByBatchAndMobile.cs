/*
 * Fills a report grid with the current company's non-cancelled sale lines that match either a
 * batch or serial number or a mobile number. The form overrides hooks of SalePurReportBase.
 * GridSetting declares the columns by field name, ReportRows builds the parameterised query, and
 * OpenDocument maps a chosen row back to its invoice. Pressing Enter in one box clears the other
 * before SHOW, so only one filter is in force at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The sales of a batch or serial number, or of a customer's mobile number (the cash
    /// customer's on the bill, or the party's), as frmSearchingByBatchInPurchase searches the
    /// purchases: Enter in either box fills the grid; a double-click opens the bill.
    /// </summary>
    public partial class frmSearchingByBatchAndMobile : SalePurReportBase
    {
        public frmSearchingByBatchAndMobile()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            // Field names must match the names selected in ReportRows. OpenDocument also reads
            // SalInvoiceNo by this name.
            TextColumn("SalInvoiceNo", "Bill No.", 90);
            DateColumn("SalInvoiceDate", "Bill Date");
            TextColumn("Party", "Party", 180);
            TextColumn("SalCashPName", "Customer", 140);
            TextColumn("SalCashMobile", "Mobile", 100);
            TextColumn("Product", "Product", 180);
            TextColumn("PackSize", "Pack Size", 80);
            TextColumn("SalBatch", "Batch No.", 90);
            NumColumn("SalQty", "Quantity", 80, 3, true);
            NumColumn("SalRate", "Rate", 80, 2, false);
            NumColumn("SalAmount", "Amount", 100, 2, true);
        }

        /// <summary>A batch (or a serial sold on the line) when one is given, else a mobile number, else nothing.</summary>
        protected override DataTable ReportRows()
        {
            // The "?" markers are positional, so values must be added in the order they appear in
            // SQL. CompID fills the first one.
            List<object> values = new List<object> { GeneralClass.CompID };
            SQL = " Select tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, Party, SalCashPName, SalCashMobile, Product, PackSize, SalBatch, SalQty, SalRate, SalAmount " +
                  " from tSale join tSaleDetail on tSale.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSale.CompId=tSaleDetail.CompId " +
                  " join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                  " Where tSale.CompId=? and tSale.SalSaleType != 'CANCEL' ";
            if (txtBatchNo.Text.Trim() != "")
            {
                // The same text is bound twice, once to the line's batch and once to any serial
                // stored for that invoice and product. So "AB12" finds a line whose SalBatch is
                // AB12, or one carrying serial AB12.
                SQL += " and (SalBatch=? or exists (Select SerialNo from tSaleDetailSerialOnRetail Where tSaleDetailSerialOnRetail.CompId=tSale.CompId " +
                       " and tSaleDetailSerialOnRetail.SalInvoiceNo=tSaleDetail.SalInvoiceNo and tSaleDetailSerialOnRetail.SalPrdCode=tSaleDetail.SalPrdCode and SerialNo=?)) ";
                values.Add(txtBatchNo.Text.Trim());
                values.Add(txtBatchNo.Text.Trim());
            }
            else if (txtMobile.Text.Trim() != "")
            {
                // This matches either the cash customer's number typed on the bill or the party
                // ledger's number.
                SQL += " and (SalCashMobile=? or mLedger.Mobile=?) ";
                values.Add(txtMobile.Text.Trim());
                values.Add(txtMobile.Text.Trim());
            }
            else
            {
                // With both boxes blank, no query runs and the grid gets an empty table.
                return new DataTable();
            }
            SQL += " Order by SalInvoiceDate, SalInvoiceNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // The cell is looked up by name, so a null value here would throw on ToString.
            OpenSale(row.Cells["SalInvoiceNo"].Value.ToString(), "Invoice");
        }

        private void txtBatchNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                txtMobile.Text = "";
                SHOW();
            }
        }

        private void txtMobile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Clearing the batch is required because ReportRows checks the batch first and
                // would otherwise ignore the mobile number.
                txtBatchNo.Text = "";
                SHOW();
            }
        }
    }
}
