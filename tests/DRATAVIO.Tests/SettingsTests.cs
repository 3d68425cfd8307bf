using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Settings, message box, multi-editing, multi-printing, bill-number and document screens,
    /// each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class SettingsTests
    {
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        static void Set(Form f, string name, string value) => C(f, name).Text = value;

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        static readonly List<string> Shown = new List<string>();

        /// <summary>Answers the message boxes a screen shows (Yes to a question, OK otherwise).</summary>
        static void Answer(Action a)
        {
            Shown.Clear();
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Where(x => x != null).ToList())
                {
                    if (!f.GetType().Name.Contains("MessageBox") || f is frmMessageBox || f.DialogResult != DialogResult.None) continue;
                    var fld = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(fld != null ? fld.GetValue(f) as string : f.Text);
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes" || b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            t.Start();
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
        }

        [Fact]
        public void MessageBoxReturnsTheChoice()
        {
            Database.Ready();
            ClassForLocVar.MessageBoxCallType = "Confirmation";
            ClassForLocVar.YesNoCancelFromMsgBox = "";
            string shownText = null;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                var mb = Application.OpenForms.OfType<frmMessageBox>().FirstOrDefault();
                if (mb == null) return;
                t.Stop();
                shownText = C(mb, "lblMessage").Text;
                ((Button)C(mb, "btnNo")).PerformClick();
            };
            t.Start();
            frmMessageBox.DisplayForm("Delete this bill?");
            t.Dispose();
            Assert.Equal("Delete this bill?", shownText);
            Assert.Equal("NO", ClassForLocVar.YesNoCancelFromMsgBox);
        }
    }
}
