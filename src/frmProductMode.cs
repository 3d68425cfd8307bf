/*
 * Builds the product mode master on frmMasterBase, supplying the division column, its list, checks
 * and grid query through overrides. When modes are kept as sub divisions, the division box is
 * shown and required. Deleting checks mProduct for the old name, and a rename is written into
 * mProduct rows.
 */
using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The product modes (Master › List › Product Mode) of the product master's mode box, which
    /// keeps the mode's name (a rename is carried to it). A manufacturer that keeps modes as sub
    /// divisions ("Sub Division") puts each under a division.
    /// </summary>
    public partial class frmProductMode : frmMasterBase
    {
        /// <summary>
        /// Read once per form; it drives the box's visibility, the save check and the grid's
        /// Division column.
        /// </summary>
        bool SubDivision = GeneralClass.ProductModeAsSubDivision;

        public frmProductMode()
            : base("Product Mode", "mProductMode", "PrdCode", "ProductMode", "PMD", 5, true)
        {
            InitializeComponent();
            lblDivision.Visible = cbDivision.Visible = SubDivision;
            // Relabelling needs both the setting and company type "MFG"; otherwise the division
            // box can show under product mode labels.
            if (SubDivision && GeneralClass.CompType == "MFG")
            {
                Title = "Sub Division";
                lblName.Text = "SUB DIVISION";
                lblForList.Text = "AVAILABLE SUB DIVISIONS";
                Text = "SUB DIVISION MASTER";
            }
        }

        protected override string[] ExtraColumns { get { return new[] { "DivCode" }; } }

        protected override object[] ExtraValues()
        {
            return new object[] { FindCode(" Select DivCode from mDivision Where Division=? ", cbDivision.Text) };
        }

        protected override void ClearExtra()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                FillCombo(cbDivision, " Select Division from mDivision Order By Division ");
            else
                FillCombo(cbDivision, " Select Division from mDivision Where CompId=? Order By Division ", GeneralClass.CompID);
            // No division starts selected, so CheckExtra rejects a save until one is picked when
            // sub divisions are on.
            cbDivision.SelectedIndex = -1;
        }

        /// <summary>
        /// A mode without a division yields DBNull from the left join, whose ToString is empty.
        /// </summary>
        protected override void ShowExtra(DataGridViewRow row) { cbDivision.Text = row.Cells["Division"].Value.ToString(); }

        protected override void CheckExtra()
        {
            if (SubDivision && cbDivision.Text.Trim() == "")
                throw new Exception("Please Select Division");
        }

        protected override System.Data.DataTable ListRows()
        {
            // The left join keeps modes that have no DivCode match.
            return ListQuery(" Select PrdCode, ProductMode, Division from mProductMode Left Join mDivision on mProductMode.DivCode=mDivision.DivCode ");
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            // Runs after the base fill, when the Division column exists.
            dgv1.Columns["Division"].Visible = SubDivision;
        }

        protected override void ValidaInDelete()
        {
            Used("mProduct", "ProductMode", OldName, "Product Master");
        }

        protected override void CarryRename()
        {
            InsUpDeleCall(" Update mProduct Set ProductMode=? Where ProductMode=? ", txtName.Text.Trim(), OldName);
        }
    }
}
