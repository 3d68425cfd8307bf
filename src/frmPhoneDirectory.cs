using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The phone directory (Master › List › Phone Directory): the staff and contacts that the GR
    /// booking and the challan receipt pick in their phone directory boxes, with phone and mobile.
    /// </summary>
    public partial class frmPhoneDirectory : frmMasterBase
    {
        public frmPhoneDirectory()
            : base("Name", "mPhoneDirectory", "PhdCode", "PhdName", "PHD", 5, false)
        {
            InitializeComponent();
        }

        protected override string[] ExtraColumns { get { return new[] { "PhdPhone", "PhdMobile" }; } }

        protected override object[] ExtraValues() { return new object[] { txtPhone.Text.Trim(), txtMobile.Text.Trim() }; }

        protected override void ClearExtra()
        {
            txtPhone.Text = "";
            txtMobile.Text = "";
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            txtPhone.Text = row.Cells["PhdPhone"].Value.ToString();
            txtMobile.Text = row.Cells["PhdMobile"].Value.ToString();
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["PhdPhone"].HeaderText = lblPhone.Text;
            dgv1.Columns["PhdMobile"].HeaderText = lblMobile.Text;
        }

        protected override void ValidaInDelete()
        {
            Used("tptBookingDocket", "DocPHD", txtCode.Text, "G.R. Booking");
            Used("tptDocChallanReceive", "tSchrPhdCode", txtCode.Text, "Challan Receive");
            Used("tptDocChRecIssToThr", "tIthrPhdCode", txtCode.Text, "Issue To Third Party");
        }
    }
}
