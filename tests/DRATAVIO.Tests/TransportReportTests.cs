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
    /// The transport purchase, registers and reports, each driven through its own code under Xvfb
    /// against the scratch database (company type TPT, as the login sets it).
    /// </summary>
    public class TransportReportTests
    {
        static bool seeded;

        static void Seed()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = new DateTime(2026, 4, 1); GeneralClass.FinyrEnd = new DateTime(2027, 3, 31);
            GeneralClass.MainCompanyStateNo = 27; GeneralClass.TaxPattern = "GST"; GeneralClass.CompType = "TPT";
            GeneralClass.JointMastersReqrd = "False"; GeneralClass.RoundOffLedgerCode = "LDTROUND";
            if (seeded) return;
            foreach (string s in new[] {
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER951', 'Purchase', 'TP/', '', 4, 1, 'TP/0001', 'FNY10001')",
                "Insert into mSeries (CompId, SerCode, Type, Prefix, Suffix, Digit, [Starting], Preview, FnYrCode) values ('COID1001', 'SER952', 'Quote Sale', 'QT/', '', 3, 1, 'QT/001', 'FNY10001')",
                "Insert into mTax (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode) values ('COID1001', 'TXP05', 'Purchase', 'GST 5%', 5, 'LDTPAMT', 'LDTSGST', 'LDTCGST', 'LDTIAMT', 'LDTIGST')",
                "Insert into mUnit (CompId, UntCode, Unit) values ('COID1001', 'UNT951', 'KG')",
                "Insert into mCategory (CompId, CatCode, Category) values ('COID1001', 'CAT951', 'CARTONS')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('DST951', 'STT10001', 'PUNE')",
                "Insert into mDistrict (DstCode, SttCode, District) values ('DST952', 'STT10001', 'NAGPUR')",
                "Insert into mConsignee (CompId, ConCode, ConName, ConType) values ('COID1001', 'CON951', 'SENDER CO', 'Consignor')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDT951', 'TPT BROKER', 'STT10001', 'Broker', 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDT952', 'TPT PARTY', 'STT10001', 'Party', 'Bill By Bill')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDT953', 'MH12 AB 1234', 'STT10001', 'Vehicle', 'On Account')",
                "Insert into mLedger (CompID, LdgCode, Party, SttCode, TptType, BalanceType) values ('COID1001', 'LDT954', 'RECEIVER CO', 'STT10001', 'Consignee', 'On Account')" })
                GeneralClass.InsUpDeleCall(s);
            seeded = true;
        }

        static T Open<T>() where T : Form, new()
        {
            Seed();
            T f = null;
            Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        static void Call(Form f, string method, params object[] args) =>
            Answer(() => f.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args));

        static void Set(Form f, string field, object value) =>
            f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, value);

        static string One(string sql) => GeneralClass.SelectionQuery(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault();

        /// <summary>The rows a report viewer form shows in its grid.</summary>
        static DataRow[] ViewerRows(Form f)
        {
            var viewer = f.Controls.Find("crystalReportViewer1", true).Single();
            var rows = ((DataGridView)viewer.Controls["rows"]).DataSource as DataTable;
            return rows == null ? new DataRow[0] : rows.Rows.Cast<DataRow>().ToArray();
        }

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
                    if (!f.GetType().Name.Contains("MessageBox") || f.DialogResult != DialogResult.None) continue;
                    var fld = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Shown.Add(fld != null ? fld.GetValue(f) as string : f.Text);
                    f.DialogResult = f.Controls.OfType<Button>().Any(b => b.Text == "Yes" || b.DialogResult == DialogResult.Yes) ? DialogResult.Yes : DialogResult.OK;
                }
            };
            t.Start();
            try { a(); Application.DoEvents(); }
            finally { t.Stop(); t.Dispose(); }
        }

        /// <summary>Adds one G.R. line (freight 1000, advance 200) to the transport purchase and saves it.</summary>
        static frmTptPurchase SaveTptPurchase(string grNo)
        {
            var f = Open<frmTptPurchase>();
            C<TextBox>(f, "txtParty").Text = "TPT BROKER";
            C<TextBox>(f, "txtInvoiceNo").Text = "BRK-" + grNo;
            C<DateTimePicker>(f, "dtpReceive").Value = new DateTime(2026, 6, 10);
            C<DateTimePicker>(f, "dtpChallan").Value = new DateTime(2026, 6, 9);
            C<TextBox>(f, "txtGRNo").Text = grNo;
            C<DateTimePicker>(f, "dtpGRDate").Value = new DateTime(2026, 6, 9);
            C<ComboBox>(f, "cbParty").Text = "TPT PARTY";
            C<ComboBox>(f, "cbConsignor").Text = "SENDER CO";
            C<ComboBox>(f, "cbConsignee").Text = "RECEIVER CO";
            C<ComboBox>(f, "cbVehicle").Text = "MH12 AB 1234";
            C<ComboBox>(f, "cbCategory").Text = "CARTONS";
            C<ComboBox>(f, "cbUnit").Text = "KG";
            C<ComboBox>(f, "cbBillingOn").Text = "Weight";
            C<ComboBox>(f, "cbPayMode").Text = "To Pay";
            C<ComboBox>(f, "cbDeliveryMode").Text = "Door";
            C<TextBox>(f, "txtFromStation").Text = "PUNE"; Set(f, "FrmStnCode", "DST951");
            C<TextBox>(f, "txtToStation").Text = "NAGPUR"; Set(f, "ToStnCode", "DST952");
            C<TextBox>(f, "txtToStation2").Text = "NAGPUR"; Set(f, "ToStnCode2", "DST952");
            C<TextBox>(f, "txtNoOfCase").Text = "10";
            C<TextBox>(f, "txtChargedWeight").Text = "500";
            C<TextBox>(f, "txtRate").Text = "2";
            Call(f, "txtRate_KeyDown", f, new KeyEventArgs(Keys.Return));
            C<TextBox>(f, "txtAdvance").Text = "200";
            Call(f, "txtAdvance_KeyPress", f, new KeyPressEventArgs('\r'));
            Answer(() => ((ICommon)f).SAVE());
            return f;
        }

        [Fact]
        public void TransportPurchase_SavedListedModifiedPrintedDeleted()
        {
            var f = SaveTptPurchase("GR951");
            string no = One("Select ThrPurRecvNo from tptPurchase Where ThrPurInvoiceNo='BRK-GR951'");
            Assert.Equal("TP/0001", no);
            Assert.Equal("1050.00", One("Select ThrPurGrandTotal from tptPurchase Where ThrPurRecvNo='" + no + "'"));
            Assert.Equal("1000.00|200.00|LDT952", One("Select Concat(ThrFreight,'|',ThrAdvance,'|',ThrParty) from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
            Assert.Equal("1050.00", One("Select PLpTotal from tPartyLedger Where PLTranNo='" + no + "' and PLLdgCode='LDT951'"));

            Answer(() => ((ICommon)f).LIST());
            var list = C<DataGridView>(f, "dgvList");
            Assert.Equal(no, list.Rows[0].Cells[0].Value.ToString());
            list.CurrentCell = list.Rows[0].Cells[0];
            Call(f, "dgvList_CellDoubleClick", list, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("GR951", C<DataGridView>(f, "dgv1").Rows[0].Cells["DcGrNo"].Value);

            C<TextBox>(f, "txtRemarks").Text = "MODIFIED";
            Answer(() => ((ICommon)f).MODIFY());
            Assert.Equal("MODIFIED|LDT951", One("Select Concat(ThrPurRemarks,'|',ThrPurLdgCode) from tptPurchase Where ThrPurRecvNo='" + no + "'"));

            Call(f, "BillOpen", no);
            Answer(() => ((ICommon)f).PRINT());
            Assert.Equal("TptChallanRecv", GeneralClass.RepVoucName);
            Assert.Equal(no, GeneralClass.repvar);
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => x is RptVouchers);

            Answer(() => ((ICommon)f).DELETE());
            Assert.Null(One("Select ThrPurRecvNo from tptPurchase Where ThrPurRecvNo='" + no + "'"));
            Assert.Null(One("Select ThrPurRecvNo from tptPurchaseDetail Where ThrPurRecvNo='" + no + "'"));
            Assert.Null(One("Select PLTranNo from tPartyLedger Where PLTranNo='" + no + "'"));
            f.Close();
        }
    

        [Fact]
        public void Quotation_SavedAndPrinted()
        {
            var f = Open<frmTptQuotationSale>();
            C<TextBox>(f, "txtParty").Text = "TPT PARTY";
            Call(f, "txtParty_Leave", f, EventArgs.Empty);
            C<DateTimePicker>(f, "dtpQuote").Value = new DateTime(2026, 7, 1);
            C<TextBox>(f, "txtRefNo").Text = "ENQ-7";
            C<TextBox>(f, "txtFromStation").Text = "PUNE"; Set(f, "FromStnCode", "DST951");
            C<TextBox>(f, "txtToStation").Text = "NAGPUR"; Set(f, "ToStnCode", "DST952");
            C<ComboBox>(f, "cbBillingOn").SelectedIndex = 0;
            C<TextBox>(f, "txtRate").Text = "12.5";
            C<TextBox>(f, "txtTransistDay").Text = "3";
            Call(f, "txtRemarks2_KeyDown", f, new KeyEventArgs(Keys.Return));
            C<TextBox>(f, "txtTerms1").Text = "GST EXTRA";
            Answer(() => ((ICommon)f).SAVE());
            Assert.Equal("LDT952|ENQ-7|GST EXTRA", One("Select Concat(QtsLdgCode,'|',QtsQuoteRefNo,'|',QtsTerms1) from tptQuoteSale Where QtsQuoteNo='QT/001'"));
            Assert.Equal("DST951|DST952|12.50|3", One("Select Concat(QtsFrmStnCode,'|',QtsToStnCode,'|',QtsRate,'|',QtsTransitDays) from tptQuoteSaleDetail Where QtsQuoteNo='QT/001'"));

            GeneralClass.AskPrintDetailReqrd = "False";
            C<TextBox>(f, "txtQuoteNo").Text = "QT/001";
            Answer(() => ((ICommon)f).PRINT());
            Assert.Equal("TptQuote", GeneralClass.RepVoucName);
            Assert.Equal("QT/001", GeneralClass.repvar);
            var rows = ViewerRows(Application.OpenForms.OfType<RptTransport>().Last());
            Assert.Equal("GST EXTRA", Assert.Single(rows)["QtsTerms1"]);
            f.Close();
        }
    }
}
