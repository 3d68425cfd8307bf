namespace DRATAVIO
{
    /// <summary>
    /// The categories (Master › List › Category) of the product master and of the goods on the
    /// transport GRs.
    /// </summary>
    public partial class frmCategory : frmMasterBase
    {
        public frmCategory()
            : base("Category", "mCategory", "CatCode", "Category", "CAT", 5, true)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "CatCode", txtCode.Text, "Product Master");
            Used("tptBookingDocket", "DocCatCode", txtCode.Text, "G.R. Booking");
        }
    }
}
