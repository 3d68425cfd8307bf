/*
 * Lists sales by representative in two layouts chosen by cbType. FilterList fills the M.R. choice,
 * GridSetting lays out the columns for the chosen layout, and ReportRows builds the matching query
 * together with its parameter values. OpenDocument opens the sale behind a double-clicked row.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The sales of a period booked to each medical representative (tSale.SalMRCode, a ledger of
    /// the field staff group), bill-wise or product-wise; a double-click opens the bill.
    /// </summary>
    public partial class frmMRwiseSale : SalePurReportBase
    {
        public frmMRwiseSale()
        {
            InitializeComponent();
        }

        /// <summary>The M.R.s, as frmAreaWiseSales lists them.</summary>
        protected override DataTable FilterList()
        {
            // Only this company's ledgers in the group 'Sundry Creditors (Field Staff)'.
            return SelectionQuery(" Select Party from V_ParMas Where CompId=? and GroupName='Sundry Creditors (Field Staff)' Order by Party", GeneralClass.CompID);
        }

        protected override void GridSetting()
        {
            TextColumn("MR", "M.R.", 160);
            TextColumn("SalInvoiceNo", "Bill No.", 90);
            DateColumn("SalInvoiceDate", "Bill Date");
            TextColumn("Party", "Party", 200);
            // Index 1 is PRODUCT WISE, the second type; the bill-wise layout shows one amount per
            // bill. The column names match the aliases ReportRows selects.
            if (cbType.SelectedIndex == 1)
            {
                TextColumn("Product", "Product", 200);
                TextColumn("PackSize", "Pack Size", 80);
                NumColumn("SalQty", "Quantity", 80, 3, true);
                NumColumn("SalRate", "Rate", 80, 2, false);
                NumColumn("SalAmount", "Amount", 100, 2, true);
            }
            else
            {
                NumColumn("SalGrandTotal", "Bill Amount", 120, 2, true);
            }
        }

        protected override DataTable ReportRows()
        {
            List<object> values = new List<object>();
            // This second join to mLedger, named MrLedger, gives the representative's name, while
            // mLedger stays the bill's party.
            string mr = " join mLedger as MrLedger on tSale.SalMRCode=MrLedger.LdgCode ";
            if (cbType.SelectedIndex == 1)
            {
                // In this layout values is passed to SaleLines and not filled here.
                SQL = " Select MrLedger.Party as MR, tSale.SalInvoiceNo as SalInvoiceNo, SalInvoiceDate, mLedger.Party as Party, Product, PackSize, SalQty, SalRate, SalAmount " + SaleLines(values, mr);
            }
            else
            {
                // The values follow the ? marks: company, year, then the From and To ends of the
                // period, both included by between. Cancelled bills are left out.
                values.AddRange(new object[] { GeneralClass.CompID, GeneralClass.FnYrCode, From, To });
                SQL = " Select MrLedger.Party as MR, SalInvoiceNo, SalInvoiceDate, mLedger.Party as Party, SalGrandTotal from tSale join mLedger on tSale.SalLdgCode=mLedger.LdgCode " + mr +
                      " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' and SalInvoiceDate between ? and ? ";
            }
            // The Filter conditions are appended after the where clause in the same order as the
            // values they add, so values stays in step with the ? marks.
            SQL += Filter("MrLedger.Party", cbFilter, values) + Filter("mLedger.Party", cbParty, values) + " Order by MR, SalInvoiceDate, SalInvoiceNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            // SalInvoiceNo is in both layouts, so a double-click opens the bill either way.
            OpenSale(row.Cells["SalInvoiceNo"].Value.ToString(), "Invoice");
        }
    }
}
