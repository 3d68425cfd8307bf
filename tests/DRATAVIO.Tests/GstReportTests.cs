using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// GST, VAT and tax report screens: each is opened under Xvfb, given a date range that holds
    /// the sales and purchases saved once by GstReportData, and its grid or tables are read; a
    /// range with no bills gives an empty report.
    /// </summary>
    public class GstReportTests
    {
        static readonly DateTime Day1 = new DateTime(2026, 5, 10), Day2 = new DateTime(2026, 5, 12);
        static readonly DateTime Empty1 = new DateTime(2026, 8, 1), Empty2 = new DateTime(2026, 8, 31);

        static T Open<T>() where T : Form, new()
        {
            GstReportData.Ready();
            T f = null;
            GstDialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        static void Set(Form f, string name, object value)
        {
            var c = f.Controls.Find(name, true).Single();
            if (c is DateTimePicker d) d.Value = (DateTime)value;
            else if (c is CheckBox b) b.Checked = (bool)value;
            else if (c is ComboBox cb && value is int i) cb.SelectedIndex = i;
            else c.Text = value.ToString();
        }

        static void Range(Form f, DateTime a, DateTime b) { Set(f, "dtpBillsFrom", a); Set(f, "dtpBillsTo", b); }

        /// <summary>Runs one of the form's own handlers or methods (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            GstDialogs.Answer(() => f.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, args));

        static T Field<T>(Form f, string name) =>
            (T)f.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);

        static DataGridView Grid(Form f, string name) => (DataGridView)f.Controls.Find(name, true).Single();

        [Fact]
        public void TaxClubbingLocCenSumsOutwardLessInwardTaxAndPrints()
        {
            var f = Open<frmTaxClubbingLocCen>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var g = Grid(f, "dgv1");
            Assert.Equal(5, g.Rows.Count);
            Assert.Equal("GST 18%", g.Rows[1].Cells["DcTaxName"].Value);
            Assert.Equal(1000m, Convert.ToDecimal(g.Rows[1].Cells["DcTaxableAmt"].Value));
            Assert.Equal(90m, Convert.ToDecimal(g.Rows[1].Cells["DcSgstAmt"].Value));   // Local tax halved
            Assert.Equal(10m, Convert.ToDecimal(g.Rows[2].Cells["DcIgstAmt"].Value));   // Central tax
            Assert.Equal(90m, Convert.ToDecimal(g.Rows[4].Cells["DcTaxTotal"].Value));  // purchase
            Assert.Equal("100.00", f.Controls.Find("txtBalance", true).Single().Text);
            Assert.Equal("5", GeneralClass.FindCode("Select Count(*) from rTaxClubLC", "rTaxClubLC"));
            Call(f, "PRINT");
            Assert.Empty(GstDialogs.Shown);
            Range(f, Empty1, Empty2);
            Call(f, "SHOW");
            Assert.Equal(2, g.Rows.Count);                                              // the two group rows
            Assert.Equal("0.00", f.Controls.Find("txtBalance", true).Single().Text);
            f.Close();
        }

        [Fact]
        public void TaxClubbingListsEachGstTax()
        {
            var f = Open<frmTaxClubbing>();
            Range(f, Day1, Day2);
            Call(f, "SHOW");
            var names = Grid(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList();
            Assert.Contains("GST 18%", names);
            Assert.Contains("GST 5%", names);
            Assert.Empty(GstDialogs.Shown);
            f.Close();
        }
    }

    /// <summary>Sales and purchases saved once for all the tax report tests, through the program's own SQL helper.</summary>
    static class GstReportData
    {
        static bool done;

        public static void Ready()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.MultiSeries = "False"; GeneralClass.MultiSeriesPurchase = "False";
            GeneralClass.TaxPattern = "GST"; GeneralClass.CompType = "WHS";
            if (done) return;
            done = true;
            foreach (var s in new[]
            {
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAX101', 'GST', 'GST 18%', 18, 'L002', 'L003')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax) values ('COID1001', 'TAX102', 'GST', 'GST 5%', 5, 'L004', 'L005')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, Tin, GSTNo) values ('COID1001', 'LDG60001', 'ACME TRADERS', 'STT10001', 'TIN1', '27AAAAA0000A1Z5')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, Tin, GSTNo) values ('COID1001', 'LDG60009', 'WALK IN', 'STT10001', '', '')",
                "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalTotalAmount, SalTax, SalFreight, SalMisc, SalRoundOff, SalDiscAmt, SalGrandTotal, SalTaxType, SalCashPName, SalCashTinNo, SalTaxCode, FnYrCode) values ('COID1001', 1, 'Invoice', 'Credit', 'S1', '2026-05-10', 'LDG60001', 1000, 180, 0, 0, 0, 0, 1180, 'Local', '', '', 'TAX101', 'FNY10001')",
                "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalTotalAmount, SalTax, SalFreight, SalMisc, SalRoundOff, SalDiscAmt, SalGrandTotal, SalTaxType, SalCashPName, SalCashTinNo, SalTaxCode, FnYrCode) values ('COID1001', 2, 'Invoice', 'Cash', 'S2', '2026-05-12', 'LDG60009', 200, 10, 0, 0, 0, 0, 210, 'Central', '', '', 'TAX102', 'FNY10001')",
                "Insert into tTaxSale values ('COID1001', 'S1', 0, 'TAX101', 1000, 180, 'FNY10001', 0)",
                "Insert into tTaxSale values ('COID1001', 'S2', 0, 'TAX102', 200, 10, 'FNY10001', 0)",
                "Insert into tPurchase (CompId, PurSno, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurTotalAmount, PurTax, PurDiscAmt, PurOther, PurGrandTotal, PurTaxType, PurTaxCode, FnYrCode) values ('COID1001', 1, 'P1', '2026-05-11', 'B77', '2026-05-11', 'LDG60001', 500, 90, 0, 0, 590, 'Local', 'TAX101', 'FNY10001')",
                "Insert into tTaxPur values ('COID1001', 'P1', 0, 'TAX101', 500, 90, 'FNY10001', 0)",
            })
                GeneralClass.InsUpDeleCall(s);
        }
    }

    /// <summary>
    /// Answers the message boxes the screens show while a test drives them (Yes to a question, OK
    /// otherwise) and keeps their texts in Shown.
    /// </summary>
    static class GstDialogs
    {
        public static System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();

        public static void Answer(Action a)
        {
            Shown.Clear();
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Where(x => x != null).ToList())
                {
                    if (!f.GetType().Name.Contains("MessageBox") || f.DialogResult != DialogResult.None) continue;
                    var fld = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Shown.Add(fld != null ? fld.GetValue(f) as string : f.Text);
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            t.Start();
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
        }
    }
}
