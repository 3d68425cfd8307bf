/*
 * Edits a state master on top of frmMasterBase, which drives saving, listing and deleting for
 * mState keyed by SttCode; this class adds only the state's country and its GST state number. Both
 * extra fields are saved as CntCode and SttNo, in the order ExtraColumns gives, with the country
 * name turned back into its code by a lookup.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The states (Master › List › State) under their country, with the GST state no. (SttNo)
    /// that the login and the ledger master's GSTIN read; the ledger lists a country's states.
    /// </summary>
    public partial class frmState : frmMasterBase
    {
        public frmState()
            : base("State", "mState", "SttCode", "State", "STT", 5, false)
        {
            InitializeComponent();
        }

        /// <summary>
        /// These names pair by position with the values ExtraValues returns, so the two arrays must
        /// keep the same order.
        /// </summary>
        protected override string[] ExtraColumns { get { return new[] { "CntCode", "SttNo" }; } }

        protected override object[] ExtraValues()
        {
            // The combo holds country names, so the name is looked up in mCountry to store its
            // CntCode. The state number goes through Num before the Int64 conversion, and a
            // cleared form stores 0.
            return new object[] { FindCode(" Select CntCode from mCountry Where Country=? ", cbCountry.Text), Convert.ToInt64(Num(txtStateNo.Text)) };
        }

        protected override void ClearExtra()
        {
            FillCombo(cbCountry, " Select Country from mCountry Order By Country ");
            // With exactly one country on file it is selected at once; otherwise the user must
            // pick, and CheckExtra rejects an empty choice.
            cbCountry.SelectedIndex = cbCountry.Items.Count == 1 ? 0 : -1;
            txtStateNo.Text = "0";
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            cbCountry.Text = row.Cells["Country"].Value.ToString();
            txtStateNo.Text = row.Cells["SttNo"].Value.ToString();
        }

        protected override void CheckExtra()
        {
            if (cbCountry.Text.Trim() == "")
                throw new Exception("Please Select Country");
        }

        protected override DataTable ListRows()
        {
            // The left join keeps states whose CntCode has no match in mCountry, showing an empty
            // Country.
            return ListQuery(" Select SttCode, State, Country, SttNo from mState Left Join mCountry on mState.CntCode=mCountry.CntCode ");
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            // The headers are copied from the label texts, so the grid and the form show the same
            // captions.
            dgv1.Columns["Country"].HeaderText = lblCountry.Text;
            dgv1.Columns["SttNo"].HeaderText = lblStateNo.Text;
        }

        protected override void ValidaInDelete()
        {
            // A state code can be referenced by districts, ledgers and the company's cState, so
            // each of these tables is checked before a delete.
            Used("mDistrict", "SttCode", txtCode.Text, "District Master");
            Used("mLedger", "SttCode", txtCode.Text, "Ledger Master");
            Used("Company", "cState", txtCode.Text, "Company Master");
        }
    }
}
