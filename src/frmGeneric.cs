namespace DRATAVIO
{
    /// <summary>
    /// The generics (Master › List › Generic) that the product master's generic box lists; a
    /// product keeps the generic's name, so a rename is carried to it.
    /// </summary>
    public partial class frmGeneric : frmMasterBase
    {
        public frmGeneric()
            : base("Generic", "mGeneric", "GenCode", "Generic", "GEN", 5, true)
        {
            InitializeComponent();
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "Generic", OldName, "Product Master");
        }

        protected override void CarryRename()
        {
            InsUpDeleCall(" Update mProduct Set Generic=? Where Generic=? ", txtName.Text.Trim(), OldName);
        }
    }
}
