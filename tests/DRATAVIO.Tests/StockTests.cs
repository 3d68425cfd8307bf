using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// Purchase return and stock issue/receive screens, each driven through its own code under
    /// Xvfb against the scratch database.
    /// </summary>
    public class StockTests
    {
        static T Open<T>() where T : Form, new()
        {
            Database.Ready();
            GeneralClass.CompID = "COID1001"; GeneralClass.FnYrCode = "FNY10001"; GeneralClass.CurrUser = "ADMIN";
            GeneralClass.FinYrSt = DateTime.Today.AddYears(-1); GeneralClass.FinyrEnd = DateTime.Today.AddYears(1);
            T f = null;
            Dialogs.Answer(() => { f = new T(); f.Show(); Application.DoEvents(); });
            return f;
        }

        static void Call(Form f, string method, params object[] args) =>
            Dialogs.Answer(() => f.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, args));

        /// <summary>Saving with no party picked gives each screen's own message.</summary>
        [Theory]
        [InlineData(typeof(frmStockReceive), "Party not selected")]
        [InlineData(typeof(frmStockIssue), "Select Party Properly")]
        [InlineData(typeof(frmPurReturnManual), "Please Select Party")]
        [InlineData(typeof(frmPurReturn), "Check Qty")]          // its quantity check comes first
        public void SaveWithoutPartyGivesTheScreensMessage(Type screen, string message)
        {
            var f = (Form)typeof(StockTests).GetMethod("Open", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).MakeGenericMethod(screen).Invoke(null, null);
            var opened = Dialogs.Shown.ToList();
            Call(f, "SAVE");
            Assert.True(opened.Count == 0, string.Join(" | ", opened));
            Assert.Contains(message, Dialogs.Shown);
            f.Close();
        }
    }
}
