using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Answers the dialogs a screen shows while a test drives it: a message box gets Yes to a
    /// question (Mono's Yes button has no DialogResult, so it is found by its text; No to the one
    /// named in No) and OK
    /// otherwise, and its text is kept in Shown; a Save As dialog gets the file name SaveAs (and
    /// Cancel when none is given).
    /// </summary>
    static class Dialogs
    {
        public static readonly List<string> Shown = new List<string>();

        /// <summary>A question with this text is answered No.</summary>
        public static string No;

        public static void Answer(Action a, string saveAs = null)
        {
            Shown.Clear();
            var t = new Timer { Interval = 50 };
            Exception failed = null;
            t.Tick += (s, e) =>
            {
                // A throw here would stop the timer for good and leave the box open: keep it for later.
                try { AnswerOpenDialogs(saveAs); }
                catch (Exception ex) { if (failed == null) failed = ex; }
            };
            t.Start();
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
            if (failed != null) throw new InvalidOperationException("answering a dialog failed", failed);
        }

        private static void AnswerOpenDialogs(string saveAs)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Where(x => x != null).Distinct().ToList())
            {
                if (f.DialogResult != DialogResult.None || !f.Visible) continue;
                var buttons = f.Controls.OfType<Button>().ToList();
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    var fld = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(fld != null ? fld.GetValue(f) as string : f.Text);
                    bool yes = buttons.Any(b => b.Text.Replace("&", "") == "Yes" || b.DialogResult == DialogResult.Yes);
                    f.DialogResult = !yes ? DialogResult.OK : Shown.Last() == No ? DialogResult.No : DialogResult.Yes;
                }
                else if (f.GetType().FullName.Contains("CommonDialog") && f.Text == "Save As")
                {
                    if (saveAs == null) { buttons.Single(b => b.Text == "Cancel").PerformClick(); continue; }
                    // The file name box is the editable one; the file type box is a drop-down list.
                    f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown && !(c.GetType().Name == "DirComboBox")).Text = saveAs;
                    buttons.Single(b => b.Text == "Save").PerformClick();
                }
            }
        }
    }
}
