/*
 * Holds the counters, float running totals and flags that the counter-sale form shares, and
 * implements the ICommon interface member. Because every field is static, all frmSaleCounter
 * instances share one copy.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using DRATAVIO;
using System.Data.Sql;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        #region Data
        /// <summary>
        /// Static, so a value left by one form instance is still there when the next instance
        /// opens.
        /// </summary>
        private static int rno = 0;
        private static int rownotax = 0;
        private static int rownoexc = 0;

        private static int RwNoLit = 0;

        private static float TaxT = 0;
        private static float TaxTo = 0;

        private static float excT = 0;
        private static float excTo = 0;


        private static bool PrdTxtChngCheck = false;
        private static bool AllLedgerSelect = false;

        private static string BillNoForOpen = "";
        #endregion

        #region ICommon Members

        public bool ExceptionLogger(Exception ex)
        {
            return true;
        }

        #endregion





    }
}
