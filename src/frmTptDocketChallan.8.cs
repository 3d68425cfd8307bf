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
        /// For the G.R. delivery screen: the vehicle ledgers a saved challan held back until the POD
        /// of its first G.R. (VehLedgerEffectAfterPODReqrd). The challan is opened here as MODIFY
        /// finds it; the action returned posts them through SaveVehLedgers in the caller's
        /// transaction, as MODIFY does once that POD is in. Null when the G.R. is not the one the
        /// challan waits for or its freight is booked from purchase.
        /// </summary>
        internal Action<OleDbTransaction> VehLedgersAfterPod(string ChNo, string BookingNo)
        {
            fillChallan(ChNo);
            fillModifiedGrid(ChNo);
            if (chbFromPurcchaseNotEffectInLedger.Checked || dgv1.Rows[0].Cells["DcBookingNo"].Value.ToString() != BookingNo)
            {
                Dispose();
                return null;
            }
            DataTable dt = SelectWithParameters(" Select tSchVehCode, tSchBrokCode from tptDocChallan Where tSchChallanNo=? and CompId=? ", ChNo, GeneralClass.CompID);
            Vcode = dt.Rows[0][0].ToString();
            BrokCode = dt.Rows[0][1].ToString();
            CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault();
            FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
            return tr => { OlTrSave = tr; try { SaveVehLedgers(); } finally { Dispose(); } };
        }
    }
}
