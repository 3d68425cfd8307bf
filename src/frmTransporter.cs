namespace DRATAVIO
{
    /// <summary>
    /// The transporters (Master › List › Transporter) of the ledger master and of the sale,
    /// purchase, order and return transport boxes.
    /// </summary>
    public partial class frmTransporter : frmMasterBase
    {
        public frmTransporter()
            : base("Transporter", "mTransporter", "TptCode", "Transporter", "TPT", 5, true)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mLedger", "TptCode", txtCode.Text, "Ledger Master");
            Used("tSale", "SalTptCode", txtCode.Text, "Sale");
            Used("tPurchase", "PurTptCode", txtCode.Text, "Purchase");
        }
    }
}
