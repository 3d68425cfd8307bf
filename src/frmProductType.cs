namespace DRATAVIO
{
    /// <summary>
    /// The product types (Master › List › Product Type) of the product master and of the party wise
    /// type wise rates.
    /// </summary>
    public partial class frmProductType : frmMasterBase
    {
        public frmProductType()
            : base("Product Type", "mProductType", "PtyCode", "ProductType", "PTY", 5, true)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "PtyCode", txtCode.Text, "Product Master");
            Used("mPartyWiseTypeWiseRate", "PtwrPtyCode", txtCode.Text, "Party Wise Type Wise Rates");
        }
    }
}
