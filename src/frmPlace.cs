/*
 * Maintains places through the shared master form. Each place stores two extra columns, DstCode
 * and SttCode, which are looked up from the district chosen in cbDistrict when the values are
 * gathered. The list joins back to mDistrict to show the district's name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The places under their district (Master › List › Place), which the ledger master lists by
    /// district; the place keeps the district's state too.
    /// </summary>
    public partial class frmPlace : frmMasterBase
    {
        public frmPlace()
            : base("Place", "mPlace", "PlcCode", "Place", "PLC", 5, false)
        {
            InitializeComponent();
        }

        protected override string[] ExtraColumns { get { return new[] { "DstCode", "SttCode" }; } }

        protected override object[] ExtraValues()
        {
            // The two fields come back in the same order as ExtraColumns, DstCode then SttCode; if
            // the district name matches no row, two empty strings are saved instead.
            DataTable dt = SelectionQuery(" Select DstCode, SttCode from mDistrict Where District=? ", cbDistrict.Text);
            return dt.Rows.Count > 0 ? dt.Rows[0].ItemArray : new object[] { "", "" };
        }

        protected override void ClearExtra()
        {
            // The district list is reloaded on every clear, and no district is left selected
            // afterwards.
            FillCombo(cbDistrict, " Select District from mDistrict Order By District ");
            cbDistrict.SelectedIndex = -1;
        }

        protected override void ShowExtra(DataGridViewRow row) { cbDistrict.Text = row.Cells["District"].Value.ToString(); }

        protected override void CheckExtra()
        {
            if (cbDistrict.Text.Trim() == "")
                throw new Exception("Please Select District");
        }

        protected override DataTable ListRows()
        {
            // The Left Join keeps a place in the list even when its DstCode matches no district;
            // its District cell is then empty.
            return ListQuery(" Select PlcCode, Place, District from mPlace Left Join mDistrict on mPlace.DstCode=mDistrict.DstCode ");
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["District"].HeaderText = lblDistrict.Text;
        }

        protected override void ValidaInDelete()
        {
            // Checks whether this place code appears in mLedger's PlcCode column.
            Used("mLedger", "PlcCode", txtCode.Text, "Ledger Master");
        }
    }
}
