namespace DRATAVIO
{
    /// <summary>
    /// The manufacturing companies (Master › List › Company(Mfg)): the product master keeps the
    /// name (a rename is carried to it), the purchase "Mfg By" boxes the code.
    /// </summary>
    public partial class frmCompanyMfg : frmMasterBase
    {
        public frmCompanyMfg()
            : base("Company (Mfg)", "mCompanyMfg", "ComMfgCode", "CompanyMfg", "CMFG", 4, true)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "CompMfg", OldName, "Product Master");
            Used("tProductLedger", "PrdlMfgBy", txtCode.Text, "Purchase");
        }

        protected override void CarryRename()
        {
            InsUpDeleCall(" Update mProduct Set CompMfg=? Where CompMfg=? ", txtName.Text.Trim(), OldName);
        }
    }
}
