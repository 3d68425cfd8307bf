using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan
    {
        /// <summary>
        /// For the G.R. delivery screen: the vehicle ledgers a saved challan held back until a POD
        /// of its G.R.s (VehLedgerEffectAfterPODReqrd). The challan is opened here as MODIFY finds
        /// it, the advance's cash/bank as chosen at issue (kept in tptDocChallanCashBank); the
        /// action returned posts them through SaveVehLedgers in the caller's transaction, as MODIFY
        /// does once a POD is in. Null when its freight is booked from purchase.
        /// </summary>
        internal Action<OleDbTransaction> VehLedgersAfterPod(string ChNo)
        {
            fillChallan(ChNo);
            fillModifiedGrid(ChNo);
            if (chbFromPurcchaseNotEffectInLedger.Checked)
            {
                Dispose();
                return null;
            }
            DataTable dt = SelectWithParameters(" Select tSchVehCode, tSchBrokCode, tSchCashBank from tptDocChallan Left Join tptDocChallanCashBank on tptDocChallanCashBank.tSchChallanNo=tptDocChallan.tSchChallanNo and tptDocChallanCashBank.CompId=tptDocChallan.CompId and tptDocChallanCashBank.FnYrCode=tptDocChallan.FnYrCode Where tptDocChallan.tSchChallanNo=? and tptDocChallan.CompId=? ", ChNo, GeneralClass.CompID);
            Vcode = dt.Rows[0][0].ToString();
            BrokCode = dt.Rows[0][1].ToString();
            cbCashBank.Text = dtCashBank.AsEnumerable().Where(r => r["LdgCode"].ToString() == dt.Rows[0][2].ToString()).Select(d => d["Party"].ToString()).FirstOrDefault();
            CashBankCode = dt.Rows[0][2].ToString();
            FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
            return tr => { OlTrSave = tr; try { SaveVehLedgers(); } finally { Dispose(); } };
        }
    }
}
