/*
 * frmMasterBase runs the list and save cycle. These overrides map three extra fields to their
 * columns, and the constructor relabels the screen when the company type is TPT.
 */
using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The doctors of the sale, proforma and hotel doctor boxes (Master › List › Doctor), or a
    /// transporter's brokers of the challans ("Broker"), with address, mobile and registration no.
    /// </summary>
    public partial class frmDoctor : frmMasterBase
    {
        public frmDoctor()
            : base("Doctor", "mDoctors", "DoctCode", "Doctor", "DOCT", 4, true)
        {
            InitializeComponent();
            if (GeneralClass.CompType == "TPT")
            {
                Title = "Broker";
                lblName.Text = "BROKER";
                lblForList.Text = "AVAILABLE BROKERS";
                Text = "BROKER MASTER";
            }
        }

        protected override string[] ExtraColumns { get { return new[] { "DoctAddress", "DoctMobile", "DoctRegNo" }; } }

        /// <summary>
        /// Values follow the order of ExtraColumns; the mobile passes through Num, and the other
        /// two are trimmed.
        /// </summary>
        protected override object[] ExtraValues() { return new object[] { txtAddress.Text.Trim(), Num(txtMobile.Text), txtRegNo.Text.Trim() }; }

        protected override void ClearExtra()
        {
            txtAddress.Text = "";
            // The mobile box resets to 0, not to empty like the other fields.
            txtMobile.Text = "0";
            txtRegNo.Text = "";
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            txtAddress.Text = row.Cells["DoctAddress"].Value.ToString();
            txtMobile.Text = row.Cells["DoctMobile"].Value.ToString();
            txtRegNo.Text = row.Cells["DoctRegNo"].Value.ToString();
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            // Grid headers are taken from the field labels, so renaming a label also renames its
            // column.
            dgv1.Columns["DoctAddress"].HeaderText = lblAddress.Text;
            dgv1.Columns["DoctMobile"].HeaderText = lblMobile.Text;
            dgv1.Columns["DoctRegNo"].HeaderText = lblRegNo.Text;
        }

        protected override void ValidaInDelete()
        {
            // The code is checked against both the sale doctor column and the challan broker
            // column, because the same master serves both roles.
            Used("tSale", "SalDoctCode", txtCode.Text, "Sale");
            Used("tptDocChallan", "tSchBrokCode", txtCode.Text, "Challan");
        }
    }
}
