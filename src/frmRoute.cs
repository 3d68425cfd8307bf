namespace DRATAVIO
{
    /// <summary>
    /// The sales routes (Master › List › Route) that the ledger master's route box lists.
    /// </summary>
    public partial class frmRoute : frmMasterBase
    {
        public frmRoute()
            : base("Route", "mRoute", "RutCode", "Route", "RUT", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mLedger", "Route", txtCode.Text, "Ledger Master");
        }
    }
}
