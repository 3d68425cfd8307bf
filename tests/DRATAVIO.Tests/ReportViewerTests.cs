/*
 * Tests the report viewer forms against the scratch database. Each test inserts rows with raw SQL
 * or ReportData.Row, sets the GeneralClass values a caller would leave (report type, repvar, date
 * range), opens the form and reads the DataTable bound to the grid named "rows" inside
 * crystalReportViewer1. It then closes the form and checks those rows, often against a count from
 * the same view. Message boxes raised while the form loads are caught by Dialogs.Answer and
 * checked through Dialogs.Shown.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The report viewer forms under Xvfb: each picks its report from the GeneralClass values its
    /// callers set, and the viewer shows the rows the selection formula picks from the scratch
    /// database.
    /// </summary>
    public class ReportViewerTests
    {
        /// <summary>
        /// Unlike Screen.Open, this does not call ReportData.Ready. The form is built outside
        /// Dialogs.Answer, so only Show and the handlers it triggers run with dialogs answered.
        /// </summary>
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            T f = new T();
            // DoEvents lets the load handlers run, so the viewer's grid is bound before Rows reads
            // it.
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        /// <summary>The rows the form's viewer shows in its grid.</summary>
        static DataRow[] Rows(Form f)
        {
            var viewer = f.Controls.Find("crystalReportViewer1", true).Single();
            var rows = ((DataGridView)viewer.Controls["rows"]).DataSource as DataTable;
            // A null or non-table source gives an empty array, so a form that picked no report
            // fails Assert.NotEmpty instead of throwing.
            return rows == null ? new DataRow[0] : rows.Rows.Cast<DataRow>().ToArray();
        }

        static void Sql(string sql)
        {
            Database.Ready();
            GeneralClass.InsUpDeleCall(sql);
        }

        static int Count(string sql)
        {
            Database.Ready();
            // Reads the first cell of the first row, so the query must return one scalar such as
            // count(*).
            return Convert.ToInt32(GeneralClass.SelectionQuery(sql).Rows[0][0]);
        }

        /// <summary>A sale invoice as the sale screen leaves it: header, one product line, its party.</summary>
        static void SaleInvoice(string no, DateTime day)
        {
            Database.Ready();
            // Ledger codes as the program makes them (LDG and a number): frmLedger numbers the
            // next ledger from the highest code.
            string ldg = "LDG5" + no.Substring(no.IndexOf('-') + 1).PadLeft(4, '0');
            // The code comes from the text after the dash, padded to four digits: "RV-1" gives
            // "1", then "0001", then LDG50001. With no dash, IndexOf is -1 and Substring(0) takes
            // the whole number.
            Sql("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', '" + ldg + "', 'Party " + no + "')");
            // The date is written as yyyy-MM-dd, so the literal does not depend on the en-IN or
            // other thread culture.
            Sql("Insert into tSale (CompId, FnYrCode, SalSaleType, SalInvoiceNo, SalInvoiceDate, SalLdgCode) values ('COID1001', 'FNY10001', 'WholeSale', '" + no + "', '" + day.ToString("yyyy-MM-dd") + "', '" + ldg + "')");
            Sql("Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalSerial, SalPrdCode, SalQty) values ('COID1001', 'WholeSale', '" + no + "', 1, 'PRD1', 2)");
        }

        [Fact]
        public void RptSale_ShowsTheInvoiceInRepvar()
        {
            SaleInvoice("RV-1", new DateTime(2026, 4, 10));
            SaleInvoice("RV-2", new DateTime(2026, 4, 11));
            GeneralClass.RepSaleInvoiceType = "FG";
            GeneralClass.AskPrintDetailReqrd = "True";
            GeneralClass.CompTaxType = "BILL";
            // Both invoices share a date and product line, so only the repvar selection can keep
            // RV-1 and drop RV-2.
            GeneralClass.repvar = "RV-1";

            var f = Open<RptSale>();
            var rows = Rows(f);
            f.Close();

            Assert.Empty(Dialogs.Shown);
            Assert.NotEmpty(rows);
            // The expected count comes from V_SalRep itself, so a view join that yields several
            // rows per invoice still matches.
            Assert.Equal(Count("Select count(*) from V_SalRep Where SalInvoiceNo='RV-1'"), rows.Length);
            Assert.All(rows, r => Assert.Equal("RV-1", r["SalInvoiceNo"].ToString()));
        }

        [Fact]
        public void RptSale_ViewMissing_ShowsTheFormsWarning()
        {
            // With the view gone, the form's load cannot read V_TptCoverNote. The test expects no
            // rows and a shown message naming the view.
            Sql("Drop view if exists V_TptCoverNote");
            GeneralClass.RepSaleInvoiceType = "TptCoverNote";
            GeneralClass.repvar = "CVN-1";

            var f = Open<RptSale>();
            var rows = Rows(f);
            f.Close();

            Assert.Empty(rows);
            Assert.Contains(Dialogs.Shown, m => m.IndexOf("V_TptCoverNote", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        [Fact]
        public void RptMasters_UkAnn17C_ShowsOnlyPurchasesInTheDateRange()
        {
            Database.Ready();
            // The dates straddle the range. 31 March and 1 May fall outside; 1 April and 30 April
            // at 18:00 fall inside, which checks that the whole end day is kept although
            // VatEntryTo is midnight.
            foreach (var d in new[] { new DateTime(2026, 3, 31), new DateTime(2026, 4, 1), new DateTime(2026, 4, 30, 18, 0, 0), new DateTime(2026, 5, 1) })
            {
                // The inward number is built from MMdd, so 30 April gives UK-0430, the row
                // asserted below.
                Sql("Insert into tPurchase (CompId, FnYrCode, PurInwardNo, PurInwardDate) values ('COID1001', 'FNY10001', 'UK-" + d.ToString("MMdd") + "', '" + d.ToString("yyyy-MM-dd HH:mm:ss") + "')");
                Sql("Insert into tPurchaseDetail (CompId, PurInwardNo, PurSerial, PurQty) values ('COID1001', 'UK-" + d.ToString("MMdd") + "', 1, 2)");
            }
            GeneralClass.RepVoucName = "UkAnn17C";
            GeneralClass.VatEntryFrom = new DateTime(2026, 4, 1);
            GeneralClass.VatEntryTo = new DateTime(2026, 4, 30);

            var f = Open<RptMasters>();
            var rows = Rows(f);
            f.Close();

            Assert.Empty(Dialogs.Shown);
            // The half-open bound "< '2026-05-01'" counts all of 30 April, including the 18:00
            // purchase.
            Assert.Equal(Count("Select count(*) from V_UK_Ann17C Where PurInwardDate >= '2026-04-01' and PurInwardDate < '2026-05-01'"), rows.Length);
            Assert.Contains(rows, r => r["PurInwardNo"].ToString() == "UK-0430");
            Assert.All(rows, r => Assert.Equal(4, Convert.ToDateTime(r["PurInwardDate"]).Month));
        }

        [Fact]
        public void RptVouchers_Receipt_ShowsTheReceiptInRepvar()
        {
            Database.Ready();
            Sql("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', 'LDG80001', 'Receipt party')");
            // Both receipts share party, date and amount, so only RecNo can tell them apart.
            foreach (var no in new[] { "REC-1", "REC-2" })
            {
                Sql("Insert into vReceipt (RecNo, CompId, RecLdgCode, RecDate, RecSno, RecAmount) values ('" + no + "', 'COID1001', 'LDG80001', '2026-04-10', 1, 500)");
                Sql("Insert into vRecDetail (CompId, RecNo, RecSr, RecType, RecLdgCode, RecAmount) values ('COID1001', '" + no + "', 0, 'Cr', 'LDG80001', 500)");
            }
            GeneralClass.RepVoucName = "Receipt";
            GeneralClass.repvar = "REC-1";

            var f = Open<RptVouchers>();
            var rows = Rows(f);
            f.Close();

            Assert.Empty(Dialogs.Shown);
            Assert.NotEmpty(rows);
            Assert.All(rows, r => Assert.Equal("REC-1", r["RecNo"].ToString()));
        }

        [Fact]
        public void RptPurOrder_ShowsThePurchaseOrderInRepvar()
        {
            Database.Ready();
            Sql("Insert into mLedger (CompID, LdgCode, Party) values ('COID1001', 'LDG80002', 'Supplier')");
            foreach (var no in new[] { "PO-1", "PO-2" })
            {
                Sql("Insert into tPurOrder (CompId, PoLdgCode, PoOrderNo) values ('COID1001', 'LDG80002', '" + no + "')");
                Sql("Insert into tPurOrderDetail (CompId, PoOrderNo, PoSerial, PoPrdCode, PoQty) values ('COID1001', '" + no + "', 1, 'PRD1', 2)");
            }
            GeneralClass.RepVoucName = "PurOrder";
            // PO-2 is chosen rather than the first order, so a viewer that just shows the first
            // row would fail.
            GeneralClass.repvar = "PO-2";

            var f = Open<RptPurOrder>();
            var rows = Rows(f);
            f.Close();

            Assert.Empty(Dialogs.Shown);
            Assert.NotEmpty(rows);
            Assert.All(rows, r => Assert.Equal("PO-2", r["PoOrderNo"].ToString()));
        }

        /// <summary>
        /// Takes a form the caller has built, so RptPartyLedger or RptMasters can be used, and
        /// reports only whether any row showed.
        /// </summary>
        static bool Shows(Form f)
        {
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            bool any = Rows(f).Length > 0;
            f.Close();
            return any;
        }

        /// <summary>
        /// The prints whose callers leave their rows in a report table and set no formula: each
        /// shows those rows (the party ledger's viewer too), as the proforma's preview shows the
        /// chosen proforma from the view its layout reads.
        /// </summary>
        [Fact]
        public void ReportTablePrints_ShowTheRowsTheirCallersLeft()
        {
            Database.Ready();
            // Names of prints that showed nothing are collected, so one assertion lists every
            // failing print at once.
            var empty = new System.Collections.Generic.List<string>();
            foreach (var p in new[] { "CashBankLedger|rCashLedg", "DateWiseSaleTin|rDateWiseSale",
                "DateWisePurchaseTin|rDateWisePurchase", "DateWisePurchaseGST|rDateWisePurchase", "TptDeliveryRegister|rTptBookedList", "TptBookedListDocket|rTptBookedList",
                "TptBookedListDocketParty|rTptBookedList", "TptBookedListDocketBroker|rTptBookedList", "TptBookedListDocketVehicle|rTptBookedList",
                "TptPendingDelivery|rTptPendingDelivery", "TptPendingDeliveryDocket|rTptPendingDelivery", "PartyLedger|rParLedg" })
            {
                // Each entry is "RepVoucName|table": the value the form switches on and the report
                // table that gets a row.
                var n = p.Split('|');
                // Row fills the table's other columns with 0, '' or the row's date, so CompId
                // alone gives each print a row to show.
                ReportData.Row(n[1], "CompId", "COID1001");
                GeneralClass.RepVoucName = n[0];
                // PartyLedger is shown by its own viewer form; every other entry goes through
                // RptMasters.
                if (!Shows(n[0] == "PartyLedger" ? (Form)new RptPartyLedger() : new RptMasters())) empty.Add(n[0]);
            }
            // a proforma's preview when the print details are not asked for: a PROD company's picks the chosen proforma
            ReportData.Row("tSalePerf", "CompId", "COID1001", "SalpInvoiceNo", "PI-1");
            ReportData.Row("tSalePerfDetail", "CompId", "COID1001", "SalpInvoiceNo", "PI-1");
            // These values route RptSale to the proforma layout, with repvar naming the PI-1 rows
            // just inserted.
            GeneralClass.RepSaleInvoiceType = "P1"; GeneralClass.AskPrintDetailReqrd = "False"; GeneralClass.CompTaxType = "PROD"; GeneralClass.repvar = "PI-1";
            if (!Shows(new RptSale())) empty.Add("P1");
            Assert.Empty(empty);
        }
    }
}
