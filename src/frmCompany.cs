namespace DRATAVIO
{
    /// <summary>
    /// The marketing companies (Master › List › Company(Mkt); "Group" for a manufacturer that keeps
    /// product modes as sub divisions) of the product master's company box and of the divisions.
    /// A new row takes ComMktTypeMain's default 'FINISH', as the product master's inline add writes.
    /// </summary>
    public partial class frmCompany : frmMasterBase
    {
        public frmCompany()
            : base("Company", "mCompanyMkt", "ComMktCode", "CompanyMkt", "CMKT", 4, true)
        {
            InitializeComponent();
            if (GeneralClass.ProductModeAsSubDivision && GeneralClass.CompType == "MFG")
            {
                Title = "Group";
                lblName.Text = "GROUP";
                lblForList.Text = "AVAILABLE GROUPS";
                Text = "GROUP MASTER";
            }
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "CompMkt", txtCode.Text, "Product Master");
            Used("mDivision", "CompCode", txtCode.Text, "Division Master");
        }
    }
}
