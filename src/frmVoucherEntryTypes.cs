/*
 * Sets up the voucher entry types master screen on frmMasterBase, passing it this type's caption,
 * table, column names and settings, and adds a delete check. ValidaInDelete passes the code in
 * txtCode to Used once for each of eight voucher tables that hold an entry type column, with a
 * display name for each.
 */
namespace DRATAVIO
{
    /// <summary>
    /// The voucher entry types (Master › List › Voucher Entry Types) of the voucher screen's entry
    /// type box.
    /// </summary>
    public partial class frmVoucherEntryTypes : frmMasterBase
    {
        public frmVoucherEntryTypes()
            : base("Voucher Entry Type", "mVoucherEntryTypes", "VouEntTypCode", "VoucherEntryType", "VET", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            // Each call gives the voucher table, its entry type column, the code being checked and
            // the voucher label. A new voucher kind that stores an entry type needs its own call
            // here.
            Used("vReceipt", "RecVouEntType", txtCode.Text, "Receipt");
            Used("vReceiptOther", "RecOtVouEntType", txtCode.Text, "Receipt (Other)");
            Used("vPayment", "PayVouEntType", txtCode.Text, "Payment");
            Used("vContra", "ConVouEntType", txtCode.Text, "Contra");
            Used("vJournal", "JorVouEntType", txtCode.Text, "Journal");
            Used("vJournalGstInw", "JvInwVouEntType", txtCode.Text, "Journal (GST Inward)");
            Used("vDebitNote", "DnVouEntType", txtCode.Text, "Debit Note");
            Used("vCreditNote", "CnVouEntType", txtCode.Text, "Credit Note");
        }
    }
}
