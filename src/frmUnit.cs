using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The units (Master › List › Unit) of the product master's unit boxes, the bundles and the
    /// GRs, each with its GST description (the UQC the GSTR-1 reads).
    /// </summary>
    public partial class frmUnit : frmMasterBase
    {
        public frmUnit()
            : base("Unit", "mUnit", "UntCode", "Unit", "UNT", 5, true)
        {
            InitializeComponent();
        }

        protected override string[] ExtraColumns { get { return new[] { "UntDescription" }; } }

        protected override object[] ExtraValues() { return new object[] { txtDescription.Text.Trim() }; }

        protected override void ClearExtra() { txtDescription.Text = ""; }

        protected override void ShowExtra(DataGridViewRow row) { txtDescription.Text = row.Cells["UntDescription"].Value.ToString(); }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["UntDescription"].HeaderText = lblDescription.Text;
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "UntCode", txtCode.Text, "Product Master");
            Used("mProduct", "UntCode2", txtCode.Text, "Product Master");
            Used("mBundleProduct", "BprdUntCode", txtCode.Text, "Bundle Products");
            Used("tptBookingDocket", "DocUntCode", txtCode.Text, "G.R. Booking");
        }
    }
}
