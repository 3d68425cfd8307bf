/*
 * Builds a grid of each party's non-cancelled sale bills for the financial year, summed by invoice
 * month from April to March, with a yearly total. GridSetting defines the display columns, and
 * ReportRows builds a table whose column names come from the same Months array in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Each party's bills of the financial year (their grand totals) spread over April to March,
    /// with the year's total, as frmMonthlyProductWiseSale spreads products.
    /// </summary>
    public partial class frmMonthlyPartyWiseSale : SalePurReportBase
    {
        private static readonly string[] Months = { "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec", "Jan", "Feb", "Mar" };

        public frmMonthlyPartyWiseSale()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            TextColumn("Party", "Party", 220);
            foreach (string m in Months) NumColumn(m, m, 65, 2, true);
            NumColumn("Total", "Total", 100, 2, true);
        }

        protected override DataTable ReportRows()
        {
            SQL = " Select Party, SalInvoiceDate, SalGrandTotal from tSale join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                  " Where tSale.CompId=? and tSale.FnYrCode=? and SalSaleType != 'CANCEL' and SalInvoiceDate between ? and ? Order by Party ";
            DataTable sales = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, GeneralClass.FinYrSt.ToString("yyyy-MM-dd"), GeneralClass.FinyrEnd.ToString("yyyy-MM-dd"));
            DataTable dt = new DataTable();
            dt.Columns.Add("Party", typeof(string));
            foreach (string m in Months) dt.Columns.Add(m, typeof(decimal));
            dt.Columns.Add("Total", typeof(decimal));
            foreach (IGrouping<string, DataRow> party in sales.AsEnumerable().GroupBy(r => r["Party"].ToString()))
            {
                DataRow dr = dt.NewRow();
                dr["Party"] = party.Key;
                // Every month starts at zero, so months without bills show 0 and the decimal cast
                // in the loop never meets DBNull.
                foreach (string m in Months) dr[m] = 0m;
                foreach (DataRow bill in party)
                {
                    // April is the year's first month: month 4 is column 0, March (3) column 11.
                    string m = Months[(Convert.ToDateTime(bill["SalInvoiceDate"]).Month + 8) % 12];
                    // Example: a bill dated in January has month 1, and (1 + 8) % 12 = 9 selects
                    // "Jan".
                    dr[m] = (decimal)dr[m] + Convert.ToDecimal(bill["SalGrandTotal"]);
                }
                // The total sums the same grand totals again, so it equals the twelve month cells
                // added together.
                dr["Total"] = party.Sum(b => Convert.ToDecimal(b["SalGrandTotal"]));
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}
