using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The districts under their state (Master › List › District; "Station" for a transporter,
    /// whose station boxes open it with F2 and pick from mDistrict joined to mState, so a state
    /// is required). The ledger master lists a state's districts and a district's places.
    /// </summary>
    public partial class frmDistt : frmMasterBase
    {
        public frmDistt()
            : base("District", "mDistrict", "DstCode", "District", "DST", 5, false)
        {
            InitializeComponent();
            if (GeneralClass.CompType == "TPT")
            {
                Title = "Station";
                lblName.Text = "STATION";
                lblForList.Text = "AVAILABLE STATIONS";
                Text = "STATION MASTER";
            }
        }

        protected override string[] ExtraColumns { get { return new[] { "SttCode" }; } }

        protected override object[] ExtraValues()
        {
            return new object[] { FindCode(" Select SttCode from mState Where State=? ", cbState.Text) };
        }

        protected override void ClearExtra()
        {
            FillCombo(cbState, " Select State from mState Order By State ");
            cbState.SelectedIndex = -1;
        }

        protected override void ShowExtra(DataGridViewRow row) { cbState.Text = row.Cells["State"].Value.ToString(); }

        protected override void CheckExtra()
        {
            if (cbState.Text.Trim() == "")
                throw new Exception("Please Select State");
        }

        protected override DataTable ListRows()
        {
            return ListQuery(" Select DstCode, District, State from mDistrict Left Join mState on mDistrict.SttCode=mState.SttCode ");
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["State"].HeaderText = lblState.Text;
        }

        protected override void ValidaInDelete()
        {
            Used("mPlace", "DstCode", txtCode.Text, "Place Master");
            Used("mLedger", "DstCode", txtCode.Text, "Ledger Master");
            Used("tptBookingDocket", "DocFromStn", txtCode.Text, "G.R. Booking");
            Used("tptBookingDocket", "DocToStn", txtCode.Text, "G.R. Booking");
            Used("tptPartyWiseRate", "DstCode", txtCode.Text, "Station Wise Rates");
        }
    }
}
