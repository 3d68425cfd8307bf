/*
 * Holds static fields on the form class, so every instance of the form shares one copy, and values
 * stay set after a form closes.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmTptPurchaseGeneral : Form, ICommon
    {
        #region Constants

        /// <summary>
        /// These are public, so other classes can also read or reset them. Each starts as an empty
        /// string until something assigns it.
        /// </summary>
        public static string CodeParty = "";
        public static string PartyName = "";
        public static string VehCode = "";
        public static string CodePrd = "";
        public static string OtherCode = "";
        public static string CodeStore = "";
        public static string CodeTax = "";
        public static string AcTranType = "";
        /// <summary>
        /// These private fields start at zero and are reachable only from this class.
        /// </summary>
        private static decimal TaxT = 0;
        private static decimal TaxTo = 0;
        private static int rownotax = 0;

        #endregion
    }
}
