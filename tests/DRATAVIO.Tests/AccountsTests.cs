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
    /// Accounts screens, each driven through its own code under Xvfb against the scratch database.
    /// </summary>
    public class AccountsTests
    {
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            var f = new T();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        static Control C(Form f, string name) => f.Controls.Find(name, true).Single();

        static void Set(Form f, string name, object value)
        {
            var c = C(f, name);
            if (c is DateTimePicker d) d.Value = (DateTime)value;
            else if (c is CheckBox b) b.Checked = (bool)value;
            else if (c is ComboBox cb && value is int i) cb.SelectedIndex = i;
            else c.Text = value.ToString();
        }

        /// <summary>Runs one of the form's own methods or handlers (private ones too).</summary>
        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        [Fact]
        public void HsnCodeIsAdded()
        {
            var f = Open<frmHsnMaster>();
            Set(f, "txtHsnName", "8471"); Set(f, "txtCommodity", "COMPUTERS");
            Set(f, "txtSGSTper", "9"); Set(f, "txtCGSTper", "9"); Set(f, "txtIGSTper", "18");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save ?", "Saved" }, Dialogs.Shown);
            Assert.Equal("18", One("Select cast(HsnIGSTper as signed) from mHsn Where HsnName='8471'"));
            f.Close();
        }
        [Fact]
        public void DivisionIsAdded()
        {
            var f = Open<frmDivisionCompany>();
            Set(f, "txtDivision", "NORTH");
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure you want to Save DIVISION?", "Divion Saved" }, Dialogs.Shown.Take(2));
            Assert.Equal("1", One("Select count(*) from mDivision Where Division='NORTH'"));
            f.Close();
        }

        [Fact]
        public void LedgerAccountIsCreatedListedAndDeleted()
        {
            var f = Open<frmLedger>();
            GeneralClass.InsUpDeleCall("Insert into mAcGroup (CompId, AcgCode, GroupName, UnderGroup) values ('COID1001', 'ACG10001', 'SUNDRY DEBTORS', 'CURRENT ASSETS')");
            Call(f, "RefreshForm");
            Call(f, "fillAcGroup");
            Set(f, "cbUnderGrp", "SUNDRY DEBTORS");
            Set(f, "cbParty", "SHYAM TRADERS");
            Set(f, "txtOpenAmt", "500"); Set(f, "cbBalAmtType", "Dr");
            string code = C(f, "txtCode").Text;
            // Mono's ImageConverter turns an empty picture into the text "(none)", which the code's
            // byte[] cast refuses, so both pictures are given a logo as a user would upload one.
            ((PictureBox)C(f, "pcbLogo")).Image = new System.Drawing.Bitmap(4, 4);
            ((PictureBox)C(f, "pcbWaterMark")).Image = new System.Drawing.Bitmap(4, 4);
            Call(f, "SAVE");
            Assert.Equal(new[] { "Are you sure to Save LEDGER ?", "Saved" }, Dialogs.Shown);
            Assert.Equal("SHYAM TRADERS", One("Select Party from mLedger Where LdgCode='" + code + "'"));
            Assert.Equal("500.00", One("Select PlDebit from tPartyLedger Where PlLdgCode='" + code + "' and PlTranType='Opening'"));
            var g = (DataGridView)C(f, "dataGridView1");
            Assert.Contains(g.Rows.Cast<DataGridViewRow>(), r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, "SHYAM TRADERS")));

            f.GetType().GetField("StatusCheck", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
            C(f, "txtCode").Text = code;
            Call(f, "DELETE");
            Assert.Equal(new[] { "Are you sure to Delete ?", "Deleted" }, Dialogs.Shown);
            Assert.Equal("0", One("Select count(*) from mLedger Where LdgCode='" + code + "'"));
            f.Close();
        }

        [Fact]
        public void LedgerGstNumberIsCheckedOnLeaving()
        {
            var f = Open<frmLedger>();
            bool was = GeneralClass.GstNoValidationReqrd;
            GeneralClass.GstNoValidationReqrd = true;
            try
            {
                Set(f, "txtGSTNo", "07ABCDE1234");
                Call(f, "txtGSTNo_Leave", f, EventArgs.Empty);
                Assert.Equal(new[] { "Check No. of Digit In GST No." }, Dialogs.Shown);
                Set(f, "txtPan", ""); Set(f, "txtGSTNo", "07ABCDE1234F1Z5");
                Call(f, "txtGSTNo_Leave", f, EventArgs.Empty);
                Assert.Empty(Dialogs.Shown);
                Assert.Equal("ABCDE1234F", C(f, "txtPan").Text);
            }
            finally { GeneralClass.GstNoValidationReqrd = was; f.Close(); }
        }
    }
}
