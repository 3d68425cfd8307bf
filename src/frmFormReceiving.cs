/*
 * Keeps the register of statutory forms received from the department, one row in tFormsIssue per
 * form number. RefreshForm loads the purchase forms, resets the inputs and calls LIST. SAVE
 * expands the typed number or range with FormNos, rejects the batch if any number already exists
 * for that form, and inserts the rest in one transaction. LIST and DELETE touch only rows with
 * Available=1, so a form already issued stays out of the grid and cannot be deleted here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Forms Register › Receiving From Deptt: statutory forms (the purchase tax
    /// codes' forms of the tax master) received from the department, a number or a range of
    /// numbers at a time, kept in tFormsIssue as available (Available=1, not yet issued), which
    /// frmFormRegisters then issues against purchases; the stock is listed and an unissued form
    /// deleted.
    /// </summary>
    public partial class frmFormReceiving : AccountsFormBase
    {
        public frmFormReceiving()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            // Clearing the items also empties cbForms.Text, so the LIST call at the end shows the
            // stock of every form until one is chosen.
            cbForms.Items.Clear();
            foreach (DataRow r in GeneralClass.SelectionQuery(" Select Distinct Form from mTax Where TaxType='Purchase' and Form !='' Order by Form ").Rows)
                cbForms.Items.Add(r[0].ToString());
            // Clamps the default date into the financial year: after FinyrEnd the picker shows
            // FinyrEnd, otherwise today.
            dtpEntryDate.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            txtFormNoFrom.Text = "";
            txtFormNoTo.Text = "";
            LIST();
        }

        /// <summary>The form numbers From..To (kept as wide as From: 0098..0101), or From alone.</summary>
        private List<string> FormNos()
        {
            string from = txtFormNoFrom.Text.Trim(), to = txtFormNoTo.Text.Trim();
            if (from == "")
                throw new Exception("Enter Form No.");
            // An empty To, or one equal to From, gives just From, and From need not be numeric
            // then.
            if (to == "" || to == from)
                return new List<string> { from };
            long a, b;
            // Both ends must parse as whole numbers and ascend, and the range is capped at 1000
            // numbers (b - a at most 999).
            if (!long.TryParse(from, out a) || !long.TryParse(to, out b) || b < a || b - a >= 1000)
                throw new Exception("Check Form No. Range");
            var nos = new List<string>();
            for (long n = a; n <= b; n++)
                nos.Add(n.ToString().PadLeft(from.Length, '0'));
            return nos;
        }

        public override void SAVE()
        {
            try
            {
                if (MessageBox.Show("Are you sure to Save Forms ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave");
                if (cbForms.Text.Trim() == "")
                    throw new Exception("No Form Selected");
                List<string> nos = FormNos();
                // The existing numbers are read for this form and company across all years, so a
                // number may not be received twice in any year.
                DataTable dtHave = Select(" Select FormNo from tFormsIssue Where FormName=? and CompId=? ", cbForms.Text, GeneralClass.CompID);
                // Reports only the first clash in range order and saves nothing from the batch.
                string taken = nos.FirstOrDefault(n => dtHave.AsEnumerable().Any(r => r[0].ToString() == n));
                if (taken != null)
                    throw new Exception("Form No. " + taken + " Already Exists");
                // All the numbers are inserted in one transaction, so a failure part way leaves
                // none of the range behind.
                InTransaction(cmd =>
                {
                    // The insert is positional: the values follow tFormsIssue's column order, and
                    // the literal 1 is what makes LIST show the row.
                    foreach (string no in nos)
                        Run(cmd, " Insert Into tFormsIssue Values (?, ?, ?, ?, ?, '1900-01-01', '', '', 1, '') ", GeneralClass.CompID, GeneralClass.FnYrCode, cbForms.Text,
                            dtpEntryDate.Value.Date, no);
                });
                MessageBox.Show(nos.Count + " Forms Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtFormNoFrom.Text = "";
                txtFormNoTo.Text = "";
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The forms in hand (received, not issued) of the form chosen, or of all.</summary>
        public override void LIST()
        {
            dgvList.Rows.Clear();
            // cbForms.Text is passed twice; when it is empty the first test is true and every form
            // is listed.
            DataTable dt = Select(" Select FormName, FormNo, EntryDate from tFormsIssue Where Available=1 and CompId=? and (?='' or FormName=?) Order by FormName, FormNo ",
                GeneralClass.CompID, cbForms.Text, cbForms.Text);
            foreach (DataRow r in dt.Rows)
                dgvList.Rows.Add(r["FormName"], r["FormNo"], r["EntryDate"]);
            // The count comes from the same query as the grid, so it matches the rows shown.
            lblStock.Text = "Forms In Hand : " + dt.Rows.Count;
        }

        public override void SHOW()
        {
            LIST();
        }

        /// <summary>Deletes the form chosen in the list, while it is not issued.</summary>
        public override void DELETE()
        {
            try
            {
                if (dgvList.CurrentRow == null)
                    throw new Exception("Select Form From The List");
                string form = dgvList.CurrentRow.Cells[0].Value.ToString(), no = dgvList.CurrentRow.Cells[1].Value.ToString();
                if (MessageBox.Show("Are you sure to Delete Form No. " + no + " ?", "Confirm Record Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpDelete");
                // The Available=1 test limits the delete to a form still in hand, even if the grid
                // is out of date.
                InTransaction(cmd => Run(cmd, " Delete from tFormsIssue Where FormName=? and FormNo=? and Available=1 and CompId=? ", form, no, GeneralClass.CompID));
                MessageBox.Show("Form Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void cbForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            LIST();
        }

        private void txtFormNoFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') txtFormNoTo.Focus();
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Marking the key handled keeps the grid's own Delete handling from running
                // alongside DELETE.
                e.Handled = true;
                DELETE();
            }
        }
    }
}
