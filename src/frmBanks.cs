namespace DRATAVIO
{
    /// <summary>
    /// The bank names (Master › List › Bank List) that the ledger master's bank box lists.
    /// </summary>
    public partial class frmBanks : frmMasterBase
    {
        public frmBanks()
            : base("Bank", "mBanks", "BnkCode", "Bank", "BNK", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mLedger", "BnkCode", txtCode.Text, "Ledger Master");
        }
    }
}
