namespace DRATAVIO
{
    /// <summary>
    /// The countries (Master › List › Country) that the ledger master's country box lists and the
    /// states belong to.
    /// </summary>
    public partial class frmCountry : frmMasterBase
    {
        public frmCountry()
            : base("Country", "mCountry", "CntCode", "Country", "CNT", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mState", "CntCode", txtCode.Text, "State Master");
            Used("mLedger", "CntCode", txtCode.Text, "Ledger Master");
        }
    }
}
