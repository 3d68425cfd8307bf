using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Sale, purchase and stock report screens: each is opened under Xvfb, given a date range that
    /// holds the sales and purchases saved once by SaleReportData, and its grid is read.
    /// </summary>
    public class SaleReportTests
    {
        static readonly DateTime Day1 = new DateTime(2026, 5, 10), Day2 = new DateTime(2026, 5, 12);
        static readonly DateTime Empty1 = new DateTime(2026, 8, 1), Empty2 = new DateTime(2026, 8, 31);

        static T Open<T>() where T : Form, new()
        {
            SaleReportData.Ready();
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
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

        /// <summary>Runs one of the form's own handlers or methods (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, args));

        static DataGridView Grid(Form f, string name) => (DataGridView)f.Controls.Find(name, true).Single();

        static object Cell(DataGridView g, int row, int col) => g.Rows[row].Cells[col].Value;

        [Fact]
        public void TodaySaleTotalsBillsByPayType()
        {
            var f = Open<frmTodaySale>();
            Set(f, "dtpBillsFrom", Day1); Set(f, "dtpBillsTo", Day2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            var g = Grid(f, "dgvList");
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 1)));      // cash bills
            Assert.Equal(1L, Convert.ToInt64(Cell(g, 3, 2)));      // credit bills
            Assert.Equal(100m, Convert.ToDecimal(Cell(g, 5, 1)));  // cash amount
            Assert.Equal(224m, Convert.ToDecimal(Cell(g, 13, 2))); // credit grand total
            Set(f, "dtpBillsFrom", Empty1); Set(f, "dtpBillsTo", Empty2);
            Call(f, "dtpBillsTo_KeyDown", null, new KeyEventArgs(Keys.Return));
            Assert.Equal(0L, Convert.ToInt64(Cell(g, 3, 1)));
            Assert.Empty(Dialogs.Shown);
            f.Close();
        }
    }

    /// <summary>Rows saved once for all report tests, through the program's own SQL helper.</summary>
    static class SaleReportData
    {
        static bool done;

        public static void Ready()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            if (done) return;
            done = true;
            foreach (var s in new[]
            {
                "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalTotalAmount, SalTax, SalFreight, SalMisc, SalRoundOff, SalDiscAmt, SalGrandTotal, FnYrCode) values ('COID1001', 1, 'Invoice', 'Cash', 'S1', '2026-05-10', 'L001', 100, 12, 0, 0, 0, 0, 112, 'FNY10001')",
                "Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalTotalAmount, SalTax, SalFreight, SalMisc, SalRoundOff, SalDiscAmt, SalGrandTotal, FnYrCode) values ('COID1001', 2, 'Invoice', 'Credit', 'S2', '2026-05-12', 'L001', 200, 24, 0, 0, 0, 0, 224, 'FNY10001')",
            })
                GeneralClass.InsUpDeleCall(s);
        }
    }

    /// <summary>
    /// Answers the message boxes the screens show while a test drives them (Yes to a question, OK
    /// otherwise) and keeps their texts in Shown.
    /// </summary>
    static class Dialogs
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
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes" || b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            t.Start();
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
        }
    }
}
