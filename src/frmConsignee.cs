/*
 * Keeps the consignor/consignee master on top of frmMasterBase, which runs the list and the save,
 * clear and show cycle. These overrides supply eleven extra columns, their values and their screen
 * fields. Inserts skip the base and call the stored procedure directly, while updates and deletes
 * go through the base. Each of the three sets the shared refill flag only after its database step
 * returns, and deletion has its own usage checks against booking and challan tables.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The consignors and consignees of a transporter (Master › List › Consignee; "Consignor" for
    /// Logistics, whose consignees are ledger parties), which the booking's and the challan
    /// receipt's consignor boxes list (F2 there opens this form). A new one goes in through
    /// spConsignee, as the receipt's inline add does; after each change the receipt refills its
    /// consignor list (ClassForLocVar.ConsignorShouldBeFilled).
    /// </summary>
    public partial class frmConsignee : frmMasterBase
    {
        /// <summary>
        /// Read once when the form is built; the constructor uses it to relabel the screen as
        /// Consignor and to lock the type box.
        /// </summary>
        bool Logistics = GeneralClass.CompSubType == "Logistics";

        public frmConsignee()
            : base("Consignor / Consignee", "mConsignee", "ConCode", "ConName", "CON", 5, true)
        {
            InitializeComponent();
            if (Logistics)
            {
                Title = "Consignor";
                lblName.Text = "CONSIGNOR";
                lblForList.Text = "AVAILABLE CONSIGNORS";
                Text = "CONSIGNOR MASTER";
                // With the type box disabled, the type stays at whatever ClearExtra or ShowExtra
                // last set, so a new Logistics entry is saved with the first item's text.
                cbType.Enabled = false;
            }
        }

        protected override string[] ExtraColumns
        {
            get { return new[] { "ConType", "ConAdd1", "ConAdd2", "ConAdd3", "ConPlace", "ConPhone", "ConMobile", "ConContPerson", "ConConPerMob", "ConTinNo", "ConCstNo" }; }
        }

        /// <summary>
        /// Values come in the same order as ExtraColumns, one per column; the two mobile numbers
        /// pass through Num, the other text is trimmed, and the type is the combo's text.
        /// </summary>
        protected override object[] ExtraValues()
        {
            return new object[] { cbType.Text, txtAdd1.Text.Trim(), txtAdd2.Text.Trim(), txtAdd3.Text.Trim(), txtPlace.Text.Trim(), txtPhone.Text.Trim(), Num(txtMobile.Text),
                txtContPerson.Text.Trim(), Num(txtContMobile.Text), txtGstNo.Text.Trim(), txtCstNo.Text.Trim() };
        }

        protected override void ClearExtra()
        {
            cbType.SelectedIndex = 0;
            foreach (TextBox t in new[] { txtAdd1, txtAdd2, txtAdd3, txtPlace, txtPhone, txtContPerson, txtGstNo, txtCstNo }) t.Text = "";
            // The two mobile boxes reset to 0, not to empty like the other fields.
            txtMobile.Text = "0";
            txtContMobile.Text = "0";
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            // Only the exact text Consignee selects the second item; any other stored type,
            // including an empty one, shows as the first.
            cbType.SelectedIndex = row.Cells["ConType"].Value.ToString() == "Consignee" ? 1 : 0;
            txtAdd1.Text = row.Cells["ConAdd1"].Value.ToString();
            txtAdd2.Text = row.Cells["ConAdd2"].Value.ToString();
            txtAdd3.Text = row.Cells["ConAdd3"].Value.ToString();
            txtPlace.Text = row.Cells["ConPlace"].Value.ToString();
            txtPhone.Text = row.Cells["ConPhone"].Value.ToString();
            txtMobile.Text = row.Cells["ConMobile"].Value.ToString();
            txtContPerson.Text = row.Cells["ConContPerson"].Value.ToString();
            txtContMobile.Text = row.Cells["ConConPerMob"].Value.ToString();
            txtGstNo.Text = row.Cells["ConTinNo"].Value.ToString();
            txtCstNo.Text = row.Cells["ConCstNo"].Value.ToString();
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            // These columns are hidden, not removed, so ShowExtra can still read them from the
            // selected row.
            foreach (string c in new[] { "ConAdd2", "ConAdd3", "ConContPerson", "ConConPerMob", "ConCstNo" }) dgv1.Columns[c].Visible = false;
            // Headers are copied from the field labels, so renaming a label also renames its grid
            // column.
            dgv1.Columns["ConType"].HeaderText = lblType.Text;
            dgv1.Columns["ConAdd1"].HeaderText = lblAddress.Text;
            dgv1.Columns["ConPlace"].HeaderText = lblPlace.Text;
            dgv1.Columns["ConPhone"].HeaderText = lblPhone.Text;
            dgv1.Columns["ConMobile"].HeaderText = lblMobile.Text;
            dgv1.Columns["ConTinNo"].HeaderText = lblGstNo.Text;
        }

        /// <summary>spConsignee's 14 parameters in order: the receipt's own, then ConPlace and ConAdd3.</summary>
        protected override void InsertRow()
        {
            // OleDb binds stored-procedure parameters by position, not by the names given here, so
            // the AddWithValue calls must stay in the order the procedure declares them.
            OleDbCommand cmd = new OleDbCommand("spConsignee", GeneralClass.con);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@ConCode", txtCode.Text);
            cmd.Parameters.AddWithValue("@ConType", cbType.Text);
            cmd.Parameters.AddWithValue("@ConName", txtName.Text.Trim());
            cmd.Parameters.AddWithValue("@ConAdd1", txtAdd1.Text.Trim());
            cmd.Parameters.AddWithValue("@ConAdd2", txtAdd2.Text.Trim());
            cmd.Parameters.AddWithValue("@ConPhone", txtPhone.Text.Trim());
            cmd.Parameters.AddWithValue("@ConMobile", Num(txtMobile.Text));
            cmd.Parameters.AddWithValue("@ConContPerson", txtContPerson.Text.Trim());
            cmd.Parameters.AddWithValue("@ConConPerMob", Num(txtContMobile.Text));
            cmd.Parameters.AddWithValue("@ConTinNo", txtGstNo.Text.Trim());
            cmd.Parameters.AddWithValue("@ConCstNo", txtCstNo.Text.Trim());
            cmd.Parameters.AddWithValue("@ConPlace", txtPlace.Text.Trim());
            cmd.Parameters.AddWithValue("@ConAdd3", txtAdd3.Text.Trim());
            cmd.ExecuteNonQuery();
            // Set only after ExecuteNonQuery returns; if the call throws, the receipt's list is
            // not marked for refill.
            ClassForLocVar.ConsignorShouldBeFilled = true;
        }

        protected override void UpdateRow()
        {
            // The base runs first, so the flag is raised only when the base update completes
            // without an exception; DeleteRow below keeps the same order.
            base.UpdateRow();
            ClassForLocVar.ConsignorShouldBeFilled = true;
        }

        protected override void DeleteRow()
        {
            base.DeleteRow();
            ClassForLocVar.ConsignorShouldBeFilled = true;
        }

        protected override void ValidaInDelete()
        {
            // The code is looked for in four places: the G.R. booking docket, both the consignor
            // and consignee columns of the booking register, and the challan receive lines; the
            // last argument names the screen for each.
            Used("tptBookingDocket", "DocConsignor", txtCode.Text, "G.R. Booking");
            Used("tptBookingRegister", "Consignor", txtCode.Text, "Booking");
            Used("tptBookingRegister", "Consignee", txtCode.Text, "Booking");
            Used("tptDocChallanReceiveDetails", "DorConsignor", txtCode.Text, "Challan Receive");
        }
    }
}
