using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Sales and purchases saved once for all the report screen tests: a local sale S1 (10 x 100
    /// at GST 18% to a registered party), a central cash sale S2 (4 x 50 at GST 5%) and a local
    /// purchase P1 (20 x 25 at GST 18%), each row as the sale and purchase screens leave it
    /// (every amount filled). Day1..Day2 holds them; Empty1..Empty2 holds none.
    /// The first product is a carton (tariff 48192010) and GST 18% is a form C tax.
    /// </summary>
    static class ReportData
    {
        public static readonly DateTime Day1 = new DateTime(2026, 5, 10), Day2 = new DateTime(2026, 5, 12);
        /// <summary>The day of S3, an export sale to an unregistered local party.</summary>
        public static readonly DateTime ExportDay = new DateTime(2026, 6, 15);
        public static readonly DateTime Empty1 = new DateTime(2026, 8, 1), Empty2 = new DateTime(2026, 8, 31);
        static int done = -1;

        public static void Ready()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            SettingClass.CtrlSetting();   // the settings a login loads
            GeneralClass.MultiSeries = "False"; GeneralClass.MultiSeriesPurchase = "False";
            GeneralClass.TaxPattern = "GST"; GeneralClass.CompType = "WHS"; GeneralClass.CompTaxType = "PROD";
            GeneralClass.CashSaleLedgerCode = "LDG40101"; GeneralClass.CardSaleLedgerCode = "LDG40102"; GeneralClass.PaytmSaleLedgerCode = "LDG40103";
            if (done == Database.Made) return;
            done = Database.Made;
            // the store the screens open on: listed first, before the seed's GODOWN
            Row("mStore", "StorCode", "STR10001", "Store", "CENTRAL STORE");
            Row("mState", "SttCode", "STT10002", "State", "Delhi", "CntCode", "CNT10001", "SttNo", 7);
            Row("mArea", "AreCode", "ARE10001", "Area", "NORTH");
            Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40001", "Party", "ACME TRADERS", "AcgCode", "ACG10002", "SttCode", "STT10001", "Tin", "TIN1", "GSTNo", "27AAAAA0000A1Z5", "Area", "NORTH", "CODQtrPer", 1);
            Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40002", "Party", "DELHI DEPOT", "SttCode", "STT10002", "Tin", "TIN2", "GSTNo", "07BBBBB0000B1Z5", "Area", "NORTH");
            Row("mLedger", "CompID", "COID1001", "LdgCode", "LDG40003", "Party", "WALK IN", "SttCode", "STT10001");
            foreach (var l in new[] { "LDG40101", "LDG40102", "LDG40103" })
            {
                Row("mLedger", "CompID", "COID1001", "LdgCode", l, "Party", "SALE " + l, "SttCode", "STT10001");
                // The opening each ledger gets when it is made (frmLedger), on the year's first day.
                Row("tPartyLedger", "CompId", "COID1001", "PLTranType", "Opening", "PLLdgCode", l, "PLTranDate", new DateTime(2026, 4, 1), "PLDebit", 50);
            }
            Row("mTax", "CompId", "COID1001", "TaxCode", "TAX10001", "TaxType", "GST", "TaxName", "GST 18%", "TaxPer", 18, "TaxPerSgst", 9, "TaxPerCgst", 9, "TaxPerIgst", 18, "Form", "C");
            Row("mTax", "CompId", "COID1001", "TaxCode", "TAX10002", "TaxType", "GST", "TaxName", "GST 5%", "TaxPer", 5, "TaxPerSgst", 2.5, "TaxPerCgst", 2.5, "TaxPerIgst", 5);
            Row("mTax", "CompId", "COID1001", "TaxCode", "TAX10003", "TaxType", "GST", "TaxName", "Export 0%", "TaxPer", 0);
            Row("mHsn", "CompId", "COID1001", "HsnCode", "HSN1000001", "HsnName", "6403", "HsnCommodity", "FOOTWEAR");
            Row("mUnit", "CompId", "COID1001", "UntCode", "UNT10001", "Unit", "PCS", "UntDescription", "PCS-PIECES");
            Row("mCategory", "CompId", "COID1001", "CatCode", "CAT10001", "Category", "SHOES");
            Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD10001", "Product", "RUNNER", "CatCode", "CAT10001", "TaxCode", "TAX10001", "UntCode", "UNT10001", "HsnCode", "HSN1000001", "QtyBox", 1, "SaleRate", 100, "PurcRate", 100, "TaxPer", 18, "Tarrif", "48192010", "ProductMode", "Q");
            Row("mProduct", "CompId", "COID1001", "PrdCode", "PRD10002", "Product", "SANDAL", "CatCode", "CAT10001", "TaxCode", "TAX10002", "UntCode", "UNT10001", "HsnCode", "HSN1000001", "QtyBox", 1, "SaleRate", 50, "PurcRate", 40, "TaxPer", 5);

            Sale("S1", 1, Day1, "Credit", "Local", "LDG40001", "PRD10001", 10, 100, "TAX10001", 180);
            Sale("S2", 2, Day2, "Cash", "Central", "LDG40002", "PRD10002", 4, 50, "TAX10002", 10);
            Sale("S3", 3, ExportDay, "Credit", "Local", "LDG40003", "PRD10002", 2, 50, "TAX10003", 0);
            Row("tPurchase", "CompId", "COID1001", "PurSno", 1, "PurInwardNo", "P1", "PurInwardDate", Day1.AddDays(1), "PurInvoiceNo", "B77", "PurInvoiceDate", Day1.AddDays(1),
                "PurLdgCode", "LDG40001", "PurTotalAmount", 500, "PurTax", 90, "PurGrandTotal", 590, "PurTaxType", "Local", "PurTaxCode", "TAX10001", "PurSeries", "Purchase", "PurTotalQty", 20, "PurCOD", 1);
            // P1 is paid in full ten days after it came in.
            Row("tParLedgBillAdjust", "CompId", "COID1001", "PlaTranType", "Payment", "PlaLdgCode", "LDG40001", "PlaTranNo", "PAY1", "PlaInvoiceNo", "B77",
                "PlaTranDate", Day1.AddDays(11), "PlaDebit", 590, "PlaInvoiceDate", Day1.AddDays(1));
            // Sale order SO1 for 10 of the first product: 6 made on job card JC1 and passed on, 4 pending.
            Row("tSaleOrder", "SoOrderNo", "SO1", "SoLdgCode", "LDG40001", "CompId", "COID1001", "SoOrderDate", Day1, "SoPONo", "PO-77");
            Row("tSaleOrderDetail", "SoOrderNo", "SO1", "SoPQty", 4, "SoPrdCode", "PRD10001", "CompId", "COID1001", "SoMfgPQty", 4, "SoQty", 10);
            Row("tPrnJobCardDetails", "JcPrdCode", "PRD10001", "SoOrderNo", "SO1", "JcNo", "JC1", "JcQuantity", 6, "CompId", "COID1001");
            Row("tPrnFinishTransfer", "FgtNo", "FGT1", "CompId", "COID1001", "FgtDate", Day1);
            Row("tPrnFinishTransferDetails", "FgtPrdCode", "PRD10001", "CompId", "COID1001", "FgtNo", "FGT1", "JcNo", "JC1", "FgtTransferQty", 6);
            Row("tPurchaseDetail", "CompId", "COID1001", "PurInwardNo", "P1", "PurSerial", 1, "PurPrdCode", "PRD10001", "PurBatch", "B1", "PurQty", 20, "PurRate", 25, "PurMRP", 150,
                "PurAmount", 500, "PurTaxCode", "TAX10001", "PurTaxAmt", 90, "PurAmtOnTax", 500);
            Row("tPurchaseDetailBLLPL", "CompId", "COID1001", "PurInwardNo", "P1", "PurInwardDate", Day1.AddDays(1), "TotalBL", 12.5, "TotalLPL", 10);
            Row("tTaxPur", "CompId", "COID1001", "PurTaxInwardNo", "P1", "PurTaxSerial", 0, "PurTaxCode", "TAX10001", "PurTaxAmount", 500, "PurTaxTax", 90);
            Row("tProductLedger", "CompId", "COID1001", "PrdlPrdCode", "PRD10001", "prdlTranNo", "P1", "PrdlTranDate", Day1.AddDays(1), "PrdlPurRate", 25, "PrdlPurQty", 20,
                "PrdlBatchNo", "B1", "PrdlMfg", "1900/01/01", "PrdlExp", "2028-03-31", "PrdlLdgCode", "LDG40001", "PrdlTranType", "Purchase");
        }

        static void Sale(string no, int sno, DateTime day, string pay, string taxType, string party, string prd, decimal qty, decimal rate, string tax, decimal taxAmt)
        {
            decimal amt = qty * rate;
            Row("tSale", "CompId", "COID1001", "SalSno", sno, "SalSaleType", "Invoice", "SalPayType", pay, "SalInvoiceNo", no, "SalInvoiceDate", day, "SalLdgCode", party,
                "SalTotalAmount", amt, "SalTax", taxAmt, "SalGrandTotal", amt + taxAmt, "SalTaxType", taxType, "SalTaxCode", tax, "SalSeries", "Sale", "SalTotalQty", qty);
            Row("tSaleDetail", "CompId", "COID1001", "SalSaleType", "Invoice", "SalInvoiceNo", no, "SalSerial", 1, "SalPrdCode", prd, "SalBatch", "B1", "SalQty", qty, "SalRate", rate,
                "SalMRP", rate * 1.5m, "SalAmount", amt, "SalTaxCode", tax, "SalTaxAmt", taxAmt, "AmtWoTax", amt, "SalEntryType", "Sale");
            Row("tTaxSale", "CompId", "COID1001", "SalTaxInvoiceNo", no, "SalTaxSerial", 0, "SalTaxCode", tax, "SalTaxAmount", amt, "SalTaxTax", taxAmt);
            Row("tProductLedger", "CompId", "COID1001", "PrdlPrdCode", prd, "prdlTranNo", no, "PrdlTranDate", day, "PrdlSaleQty", qty, "PrdlSaleRate", rate,
                "PrdlBatchNo", "B1", "PrdlMfg", "1900/01/01", "PrdlExp", "2028-03-31", "PrdlLdgCode", party, "PrdlTranType", "Sale");
        }

        static string Literal(object v) =>
            v is string t ? "'" + t.Replace("'", "''") + "'" : v is DateTime d ? "'" + d.ToString("yyyy-MM-dd") + "'" : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);

        /// <summary>
        /// Inserts a row with the named values; the other number columns get 0 and the other text
        /// columns '' and the other dates the row's first date (the screens' positional inserts fill every column).
        /// </summary>
        public static void Row(string table, params object[] nameValues)
        {
            var given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < nameValues.Length; i += 2) given[(string)nameValues[i]] = nameValues[i + 1];
            var cols = GeneralClass.SelectionQuery("Select column_name, data_type, column_default from information_schema.columns where table_schema=database() and table_name='" + table + "' order by ordinal_position");
            var names = new List<string>(); var values = new List<object>();
            object day = given.Values.FirstOrDefault(v => v is DateTime);
            foreach (DataRow c in cols.Rows)
            {
                string name = c[0].ToString(), type = c[1].ToString();
                if (given.TryGetValue(name, out object v)) { names.Add(name); values.Add(v); continue; }
                if (!(c[2] is DBNull) && c[2].ToString() != "NULL") continue;
                if (type.Contains("char") || type.Contains("text")) { names.Add(name); values.Add(""); }
                else if (type.Contains("date") && day != null) { names.Add(name); values.Add(day); }
                else if (type.Contains("int") || type.Contains("decimal") || type.Contains("double") || type.Contains("float")) { names.Add(name); values.Add(0); }
            }
            GeneralClass.InsUpDeleCall("Insert into " + table + " (" + string.Join(", ", names) + ") values (" + string.Join(", ", values.Select(Literal)) + ")");
        }
    }

    /// <summary>
    /// A report test runs under the regional setting the program is made for, which reads dates
    /// day first (the screens parse texts like "30/04/2026"); the setting is put back afterwards.
    /// </summary>
    public abstract class ReportTest : IDisposable
    {
        readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        protected ReportTest() { System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-IN"); }
        public void Dispose() { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
    }

    /// <summary>Drives a report screen: opens it under Xvfb, fills its controls, runs its handlers, reads its grid.</summary>
    static class Screen
    {
        public static T Open<T>() where T : Form, new()
        {
            ReportData.Ready();
            T f = null;
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        public static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        public static void Set(Form f, string name, object value)
        {
            var c = C(f, name);
            if (c is DateTimePicker d) d.Value = (DateTime)value;
            else if (c is CheckBox b) b.Checked = (bool)value;
            else if (c is ComboBox cb && value is int i) cb.SelectedIndex = i;
            else c.Text = value.ToString();
        }

        public static void Range(Form f, DateTime a, DateTime b, string from = "dtpBillsFrom", string to = "dtpBillsTo") { Set(f, from, a); Set(f, to, b); }

        /// <summary>Runs one of the form's own handlers or methods (private ones too), answering its dialogs.</summary>
        public static void Call(Form f, string method, params object[] args) => CallSaving(f, null, method, args);

        public static void CallSaving(Form f, string saveAs, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args), saveAs);

        public static void Enter(Form f, string handler) => Call(f, handler, null, new KeyPressEventArgs('\r'));

        public static DataGridView Grid(Form f, string name) => (DataGridView)C(f, name);

        public static object Cell(DataGridView g, int row, object col) => col is string s ? g.Rows[row].Cells[s].Value : g.Rows[row].Cells[(int)col].Value;

        public static decimal Dec(object v) => Convert.ToDecimal(v);

        /// <summary>The rows the last opened report viewer shows, and closes it.</summary>
        public static DataRow[] ViewerRows()
        {
            var f = Application.OpenForms.Cast<Form>().Last(x => x.Controls.Find("crystalReportViewer1", true).Any());
            var viewer = f.Controls.Find("crystalReportViewer1", true).Single();
            var rows = ((DataGridView)viewer.Controls["rows"]).DataSource as DataTable;
            f.Close();
            return rows == null ? new DataRow[0] : rows.Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>
        /// Runs a, which reads the program's shipped file name from its folder
        /// (Application.StartupPath). Under the test host that folder is the host's, not the
        /// build output where the file is shipped, so the file is put there for the run.
        /// </summary>
        public static void WithShipped(string name, Action a)
        {
            string there = Path.Combine(Application.StartupPath, name);
            bool copied = !File.Exists(there);
            if (copied) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), there);
            try { a(); }
            finally { if (copied) File.Delete(there); }
        }

        /// <summary>A fresh file name for an export.</summary>
        public static string OutFile(string name)
        {
            string p = Path.Combine(Path.GetTempPath(), "dratavio-" + Guid.NewGuid().ToString("N").Substring(0, 8) + "-" + name);
            return p;
        }
    }
}
