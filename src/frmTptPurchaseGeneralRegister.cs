/*
 * Supplies the shared register form with a party filter and a general-purchase query. On load the
 * base form fills the filter list from FilterItems. SHOW then calls Report for the chosen dates
 * and party, and adds a totals row for the decimal and double columns.
 */
using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// The general purchases for own vehicles (frmTptPurchaseGeneral, tptPurchaseGen) of a date
    /// range, of one party or all, with their vehicle and totals.
    /// </summary>
    public partial class frmTptPurchaseGeneralRegister : frmTptRegisterBase
    {
        public frmTptPurchaseGeneralRegister()
        {
            InitializeComponent();
        }

        protected override string FilterCaption { get { return "Party"; } }

        protected override DataTable FilterItems()
        {
            // The inner join lists only parties with at least one purchase under this company,
            // from any financial year.
            return SelectionQuery(" Select Distinct Party from tptPurchaseGen Join mLedger on tptPurchaseGen.ThrgPurLdgCode=mLedger.LdgCode Where tptPurchaseGen.CompID=? Order By Party ", GeneralClass.CompID);
        }

        protected override DataTable Report()
        {
            // Left joins keep a purchase even when its party or vehicle ledger is missing, leaving
            // that name empty.
            SQL = " Select ThrgPurRecvNo as RecvNo, ThrgPurRecvDate as RecvDate, ThrgPurInvoiceNo as InvoiceNo, ThrgPurInvoiceDate as InvoiceDate, " +
                  " PurParty.Party, Veh.Party as Vehicle, ThrgPurTotalAmount as Amount, ThrgPurTax as Tax, ThrgPurCessTot as Cess, " +
                  " ThrgPurRoundOff as RoundOff, ThrgPurGrandTotal as GrandTotal " +
                  " from tptPurchaseGen Left Join mLedger as PurParty on tptPurchaseGen.ThrgPurLdgCode=PurParty.LdgCode " +
                  " Left Join mLedger as Veh on tptPurchaseGen.ThrgVehCode=Veh.LdgCode " +
                  " Where tptPurchaseGen.CompID=? and tptPurchaseGen.FnYrCode=? and ThrgPurRecvDate between ? and ? and (? is null or PurParty.Party=?) " +
                  " Order By ThrgPurRecvDate, ThrgPurSno ";
            // Filter is passed twice because each placeholder is positional. With "All", both
            // values are null, so the party test passes for every row.
            return SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo, Filter, Filter);
        }
    }
}
