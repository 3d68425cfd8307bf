namespace DRATAVIO
{
    /// <summary>
    /// The areas (Master › List › Area) that the ledger master's area box lists.
    /// </summary>
    public partial class frmArea : frmMasterBase
    {
        public frmArea()
            : base("Area", "mArea", "AreCode", "Area", "ARE", 5, false)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mLedger", "Area", txtCode.Text, "Ledger Master");
        }
    }
}
