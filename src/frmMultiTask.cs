/*
 * Lists the products of a chosen category and company in a tickable grid and applies one task to
 * every ticked row: set a status, or scale the sale rate or MRP by a percentage. SHOW fills the
 * grid from V_ProMas. SAVE checks the ticks, the percentage and the user's save right, asks for
 * confirmation, and then sends one UPDATE per ticked product inside a single transaction. If any
 * step fails, the whole change is rolled back. Shortcut keys reach the same methods the buttons
 * use.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Multi Task: one change made to many products at once, beside Multi
    /// Editing's bulk changes of numbers, HSN/tax and ledgers. The products of a category and
    /// company are listed; the ticked ones get the chosen task: their status set (an Inactive
    /// product drops out of the lists that take active products only), or their sale rate or
    /// MRP raised or lowered by a percentage.
    /// </summary>
    public partial class frmMultiTask : Form, ICommon
    {
        public frmMultiTask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A key handled here returns true so it goes no further. Any other key falls through to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmMultiTask_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Each filter list puts "All" first, so index 0 means no filter. The grid is cleared so
        /// that ticks from an earlier listing cannot be saved.
        /// </summary>
        public void RefreshForm()
        {
            cbCategory.Items.Clear();
            cbCategory.Items.Add("All");
            foreach (DataRow r in MisData.Query(" Select Category from mCategory Where CompId=? Order By Category ", GeneralClass.CompID).Rows)
                cbCategory.Items.Add(r[0].ToString());
            cbCategory.SelectedIndex = 0;
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            foreach (DataRow r in MisData.Query(" Select CompanyMkt from mCompanyMkt Where CompId=? Order By CompanyMkt ", GeneralClass.CompID).Rows)
                cbCompany.Items.Add(r[0].ToString());
            cbCompany.SelectedIndex = 0;
            cbTask.SelectedIndex = 0;
            cbStatus.SelectedIndex = 1;
            txtValue.Text = "0";
            chbSelectAll.Checked = false;
            dgvList.Rows.Clear();
        }

        /// <summary>Lists the category's and company's products, none ticked.</summary>
        public void SHOW()
        {
            dgvList.Rows.Clear();
            // Each combo's text is passed twice because OleDb placeholders are positional. The
            // first copy feeds the "All" test and the second the column match; with Category "All"
            // the first test holds for every row.
            foreach (DataRow r in MisData.Query(" Select PrdCode, Product, PackSize, SaleRate, MRP, PrdStatus from V_ProMas Where CompId=? "
                + " and (?='All' or Category=?) and (?='All' or CompanyMkt=?) Order By Product ",
                GeneralClass.CompID, cbCategory.Text, cbCategory.Text, cbCompany.Text, cbCompany.Text).Rows)
                dgvList.Rows.Add(chbSelectAll.Checked, r["PrdCode"].ToString(), (r["Product"] + " " + r["PackSize"]).Trim(),
                    Convert.ToDecimal(r["SaleRate"]).ToString("0.00"), Convert.ToDecimal(r["MRP"]).ToString("0.00"), r["PrdStatus"].ToString());
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Affects only rows already listed; rows listed later pick up the box's state through
            // SHOW.
            foreach (DataGridViewRow r in dgvList.Rows) r.Cells["DcSelect"].Value = chbSelectAll.Checked;
        }

        private void cbTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the status task. SAVE reads index 1 as sale rate and any other index as
            // MRP.
            bool status = cbTask.SelectedIndex == 0;
            cbStatus.Visible = status;
            txtValue.Visible = !status;
            lblValue.Text = status ? "Status" : "Percent (+/-)";
        }

        /// <summary>Runs the chosen task on the ticked products, in one transaction.</summary>
        public void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                // A tick cell holding null converts to false, so an untouched row counts as
                // unticked.
                var ticked = dgvList.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["DcSelect"].Value)).ToList();
                if (ticked.Count == 0) throw new Exception("No Product Selected");
                decimal percent;
                // Only the percent tasks are checked. Zero, unparsable text, and -100 or below are
                // rejected, since the factor (100+p)/100 would be 1, zero or negative.
                if (cbTask.SelectedIndex > 0 && (!decimal.TryParse(txtValue.Text, out percent) || percent == 0 || percent <= -100)) throw new Exception("Enter Percentage");
                // Parsed again so percent is assigned on the status path too, where it is never
                // used.
                decimal.TryParse(txtValue.Text, out percent);
                if (MessageBox.Show("Are you sure to Update " + ticked.Count + " Products ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // A user other than ADMIN needs exactly one rights row for this form name; Single
                // throws on none or several, and the catch shows that as a message.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The transaction starts only after every check and the confirmation, so an
                // earlier failure leaves tr null and skips the rollback.
                tr = GeneralClass.con.BeginTransaction();
                foreach (DataGridViewRow r in ticked)
                {
                    object code = r.Cells["DcPrdCode"].Value;
                    // Each update scales the stored value in SQL and rounds it to 2 places. For
                    // example, sale rate 45.50 at +10 gives 45.50*110/100 = 50.05, and MRP 120 at
                    // -5 gives 114.00.
                    if (cbTask.SelectedIndex == 0)
                        MisData.Exec(tr, " Update mProduct Set PrdStatus=? Where PrdCode=? and CompId=? ", cbStatus.Text, code, GeneralClass.CompID);
                    else if (cbTask.SelectedIndex == 1)
                        MisData.Exec(tr, " Update mProduct Set SaleRate=Round(SaleRate*(100+?)/100, 2) Where PrdCode=? and CompId=? ", percent, code, GeneralClass.CompID);
                    else
                        MisData.Exec(tr, " Update mProduct Set MRP=Round(MRP*(100+?)/100, 2) Where PrdCode=? and CompId=? ", percent, code, GeneralClass.CompID);
                }
                tr.Commit();
                MessageBox.Show("Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Re-lists so the grid shows the new values.
                SHOW();
            }
            catch (Exception ex)
            {
                // Connection is null once the transaction has been committed or rolled back, so a
                // failure after Commit does not attempt a second rollback.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnProceed_Click(object sender, EventArgs e)
        {
            SAVE();
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void LIST()
        {
        }

        public void PRINT()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
