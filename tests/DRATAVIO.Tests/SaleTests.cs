using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The sale invoice screen (frmSale) under Xvfb: its controls are filled as a user fills them
    /// and its own handlers and ICommon methods run against the scratch database.
    /// </summary>
    public class SaleTests
    {
        static frmSale Open()
        {
            SaleData.Ready();
            var f = new frmSale();
            Dialogs.Answer(() => { f.Show(); Application.DoEvents(); });
            return f;
        }

        [Fact]
        public void FormOpens()
        {
            SaleData.Ready();
            var f = new frmSale();
            Exception ex = null;
            Dialogs.Answer(() => { try { f.GetType().GetMethod("frmSale_Load", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty }); }
            catch (Exception e) { ex = e.InnerException; } });
            if (ex != null) throw new Exception(string.Join(" | ", Dialogs.Shown) + ex.ToString());
            f = Open();
            Assert.True(f.Visible, string.Join(" | ", Dialogs.Shown));
            f.Close();
        }
    
    }

    /// <summary>
    /// The company's settings as a login loads them (SettingClass.CtrlSetting, the mail and SMS
    /// fields holding the program's own encryption of an empty text), a party and two products
    /// with opening stock.
    /// </summary>
    static class SaleData
    {
        static bool done;

        public static void Ready()
        {
            SaleReportData.Ready();
            if (!done)
            {
                done = true;
                string empty = CryptorEngine.Encrypt("", true);
                GeneralClass.InsUpDeleCall("Update mCtrlOther set EmailIdSender='" + empty + "', EmailPassword='" + empty + "', EmailSmtpHost='" + empty + "', EmailSmtpPortNo='" + empty +
                    "', SmsMsgEnd='" + empty + "', SmsMsgStart='" + empty + "', SmsSenderID='" + empty + "', SmsUsrID='" + empty + "', SmsUsrPwd='" + empty + "', SmsWebsite='" + empty + "'");
            }
            SettingClass.CtrlSetting();
        }
    }
}
