using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptBookingDocket
    {
        /// <summary>
        /// For the G.R. delivery screen: the vehicle ledgers of the challan issued on this docket,
        /// held back until its POD (VehLedgerEffectAfterPODReqrd). The docket is opened here as
        /// MODIFY finds it; the action returned posts them through SaveVehLedgers in the caller's
        /// transaction, as ModifyVehLedgers does once the POD is in. Null when its freight is booked
        /// from purchase.
        /// </summary>
        internal Action<OleDbTransaction> VehLedgersAfterPod(string BKNo)
        {
            RefreshForm();
            fillBookedEntry(BKNo);
            if (chbFromPurcchaseNotEffectInLedger.Checked)
            {
                Dispose();
                return null;
            }
            CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).FirstOrDefault();
            FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
            return tr => { OlTrSave = tr; try { SaveVehLedgers(); } finally { Dispose(); } };
        }
    }
}
