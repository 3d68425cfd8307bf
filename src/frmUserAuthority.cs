/*
 * Edits per-user access rights stored through OleDb. Loading the form fills the user and company
 * lists, and each change of either pulls the stored rows through fillRights into the grid, the two
 * day boxes and the company checklist. The grid rows come from RightsList, which merges menu keys,
 * form classes found by reflection and voucher types. SAVE validates, asks for confirmation, then
 * deletes and re-inserts the rows of all three tables inside one transaction; DELETE removes rows
 * without a transaction. Combo and checklist positions index straight into dtUsers and
 * dtCompanies, so the tables and lists must be filled in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › User Rights: for a user other than ADMIN and a company, the rights per form
    /// (mUserAuthority: one row for every listed form, FormName the form's Name, a menu key of
    /// GeneralClass.makedt or a voucher type), the days back within which entries may be modified
    /// or deleted (mUserAuthority2), and the companies the user may open at login
    /// (mUserAuthority3). Saving replaces what was stored (delete + insert); the main window
    /// loads the rows of the signed-in user and company into dtUsrAuthAssigned/2.
    /// </summary>
    public partial class frmUserAuthority : AdminFormBase
    {
        /// <summary>The voucher entry screen checks its voucher type, not its name.</summary>
        private static readonly string[] VoucherTypes = { "Receipt", "Receipt (Other)", "Payment", "Contra", "Journal", "Journal (GST Inward)", "Journal (Tax Adjustment)", "Debit Note", "Credit Note" };

        /// <summary>
        /// Filled by RefreshForm in the same order as the combo and checklist items, so an item's
        /// index is its row index here.
        /// </summary>
        private DataTable dtUsers, dtCompanies;
        /// <summary>
        /// True while RefreshForm repopulates the lists, so the SelectedIndexChanged events it
        /// raises do not run fillRights against half-filled lists.
        /// </summary>
        private bool filling;

        public frmUserAuthority()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Places the window at a fixed spot, then fills the lists and the grid.
        /// </summary>
        private void frmUserAuthority_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// The rows the rights grid lists, with a caption each: the menu keys of makedt, every
        /// form of the program, then the voucher types.
        /// </summary>
        private static List<KeyValuePair<string, string>> RightsList()
        {
            // makedt adds its columns on each call, so it runs once a program run.
            if (GeneralClass.dtFormAndMenuStrpCL.Columns.Count == 0) GeneralClass.makedt();
            var list = new List<KeyValuePair<string, string>>();
            // Menu keys come first. A caption loses its & access-key marker, so "&Save" shows as
            // "Save".
            foreach (DataRow r in GeneralClass.dtFormAndMenuStrpCL.Rows)
                list.Add(new KeyValuePair<string, string>(r[0].ToString(), r[1].ToString().Replace("&", "")));
            // Reflection picks every non-abstract Form subclass in the DRATAVIO namespace whose
            // name begins with frm in any letter case, sorted by name without regard to case.
            var forms = typeof(AdminFormBase).Assembly.GetTypes()
                .Where(t => t.Namespace == "DRATAVIO" && t.IsSubclassOf(typeof(Form)) && !t.IsAbstract && t.Name.StartsWith("frm", StringComparison.OrdinalIgnoreCase))
                .Select(t => t.Name).OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
            // A form whose name is already a menu key is skipped, so it appears once. Otherwise
            // its caption is the name minus its first three characters, so frmUserDetails shows as
            // UserDetails.
            foreach (string name in forms)
                if (!list.Any(k => k.Key == name)) list.Add(new KeyValuePair<string, string>(name, name.Substring(3)));
            // Voucher types are appended without a duplicate check and captioned with a "Voucher:
            // " prefix.
            foreach (string v in VoucherTypes)
                list.Add(new KeyValuePair<string, string>(v, "Voucher: " + v));
            return list;
        }

        public override void RefreshForm()
        {
            filling = true;
            // ADMIN is left out in any letter case, so its rights are never edited on this screen.
            dtUsers = Query(" Select UserName, usrId from UserMaster Where upper(UserName)<>'ADMIN' Order by UserName ");
            cbUser.Items.Clear();
            foreach (DataRow r in dtUsers.Rows) cbUser.Items.Add(r["UserName"].ToString());
            dtCompanies = Query(" Select cShortName, CompId from Company Order by cSno ");
            cbCompany.Items.Clear();
            chlCompanies.Items.Clear();
            foreach (DataRow r in dtCompanies.Rows)
            {
                cbCompany.Items.Add(r["cShortName"].ToString());
                chlCompanies.Items.Add(r["cShortName"].ToString());
            }
            // On a DropDownList combo, setting Text selects the matching item. When the main
            // company's short name matches none, the next line picks the first company.
            cbCompany.Text = GeneralClass.ShortNameMainComp;
            if (cbCompany.SelectedIndex < 0 && cbCompany.Items.Count > 0) cbCompany.SelectedIndex = 0;
            // filling is cleared before the user is picked, so setting SelectedIndex to 0 fires
            // SelectedIndexChanged and loads the grid. With no users, the grid is filled directly
            // with an empty user code.
            filling = false;
            if (cbUser.Items.Count > 0) cbUser.SelectedIndex = 0;
            else fillRights();
        }

        /// <summary>
        /// Empty when nothing is selected; otherwise the selected index reads the matching dtUsers
        /// row.
        /// </summary>
        private string UserCode() => cbUser.SelectedIndex < 0 ? "" : dtUsers.Rows[cbUser.SelectedIndex]["usrId"].ToString();

        private string CompanyCode() => cbCompany.SelectedIndex < 0 ? "" : dtCompanies.Rows[cbCompany.SelectedIndex]["CompId"].ToString();

        /// <summary>Shows what is stored for the picked user and company; a form with no row shows unticked, 365 days.</summary>
        private void fillRights()
        {
            if (filling) return;
            // Stored rows are matched to grid rows by FormName, so a stored key that RightsList no
            // longer yields is not shown.
            DataTable stored = Query(" Select * from mUserAuthority Where UsrId=? and CompId=? ", UserCode(), CompanyCode());
            dgvRights.Rows.Clear();
            foreach (var f in RightsList())
            {
                DataRow s = stored.AsEnumerable().FirstOrDefault(r => r["FormName"].ToString() == f.Key);
                // A right counts as granted only when a row exists and its column is non-null and
                // true.
                bool Op(string c) => s != null && !(s[c] is DBNull) && Convert.ToBoolean(s[c]);
                // Values go in column order: hidden key, caption, the five ticks, then modify
                // days.
                dgvRights.Rows.Add(f.Key, f.Value, Op("OpSave"), Op("OpModify"), Op("OpDelete"), Op("OpPrint"), Op("OpShow"), s == null ? 365 : Convert.ToInt64(s["OpModifyDays"]));
            }
            DataTable days = Query(" Select ModifyUptoDays, DeleteUptoDays from mUserAuthority2 Where UsrId=? and CompId=? ", UserCode(), CompanyCode());
            // Without a mUserAuthority2 row, both day limits show 0.
            txtModifyUptoDays.Text = days.Rows.Count > 0 ? days.Rows[0][0].ToString() : "0";
            txtDeleteUptoDays.Text = days.Rows.Count > 0 ? days.Rows[0][1].ToString() : "0";
            // Allowed companies are stored per user only, so the checklist is the same whichever
            // company is picked. Item i is ticked when dtCompanies row i's CompId is among them.
            DataTable allowed = Query(" Select CompId from mUserAuthority3 Where UsrId=? ", UserCode());
            for (int i = 0; i < chlCompanies.Items.Count; i++)
                chlCompanies.SetItemChecked(i, allowed.AsEnumerable().Any(r => r[0].ToString() == dtCompanies.Rows[i]["CompId"].ToString()));
        }

        private void cbUser_SelectedIndexChanged(object sender, EventArgs e) { fillRights(); }

        private void cbCompany_SelectedIndexChanged(object sender, EventArgs e) { fillRights(); }

        /// <summary>Ticks or clears a whole column when its header is clicked.</summary>
        private void dgvRights_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only tick columns toggle; clicking the caption or days header does nothing.
            if (!(dgvRights.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)) return;
            // Commits a tick still being edited, so the check below sees it.
            dgvRights.EndEdit();
            // If every row is ticked, the column is cleared; otherwise all rows are ticked. For
            // example, 3 of 5 ticked becomes 5, and another click makes 0. An empty cell converts
            // to false.
            bool all = dgvRights.Rows.Cast<DataGridViewRow>().All(r => Convert.ToBoolean(r.Cells[e.ColumnIndex].Value));
            foreach (DataGridViewRow r in dgvRights.Rows) r.Cells[e.ColumnIndex].Value = !all;
        }

        private void Validations()
        {
            // Each failed check throws; SAVE and DELETE catch the exception and show its message.
            if (cbUser.SelectedIndex < 0) throw new Exception("Please Select User");
            if (cbCompany.SelectedIndex < 0) throw new Exception("Please Select Company");
            int n;
            if (!int.TryParse(txtModifyUptoDays.Text, out n) || !int.TryParse(txtDeleteUptoDays.Text, out n))
                throw new Exception("Please Enter Days in Numbers");
            // Each row's modify days must parse as a whole number, and the message names the row
            // by its caption.
            foreach (DataGridViewRow r in dgvRights.Rows)
                if (!long.TryParse(Convert.ToString(r.Cells["colModifyDays"].Value), out long d))
                    throw new Exception("Please Check Modify Days of " + r.Cells["colCaption"].Value);
        }

        /// <summary>Replaces the user's rights and day limits for the company, and the companies the user may open.</summary>
        public override void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                // Commits the cell being edited, so Validations and the inserts read the last
                // value typed.
                dgvRights.EndEdit();
                Validations();
                DialogResult d = MessageBox.Show("Are you sure to Save User Rights ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d != DialogResult.Yes) return;
                string usr = UserCode(), comp = CompanyCode();
                // All deletes and inserts share this transaction, so a failure midway rolls back
                // to the rights stored before.
                tr = GeneralClass.con.BeginTransaction();
                Execute(tr, " Delete from mUserAuthority Where UsrId=? and CompId=? ", usr, comp);
                foreach (DataGridViewRow r in dgvRights.Rows)
                    Execute(tr, " Insert into mUserAuthority (CompId, UsrId, FormName, OpSave, OpModify, OpDelete, OpPrint, OpShow, OpModifyDays) values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        comp, usr, r.Cells["colFormName"].Value.ToString(), Convert.ToBoolean(r.Cells["colSave"].Value), Convert.ToBoolean(r.Cells["colModify"].Value),
                        Convert.ToBoolean(r.Cells["colDelete"].Value), Convert.ToBoolean(r.Cells["colPrint"].Value), Convert.ToBoolean(r.Cells["colShow"].Value),
                        Convert.ToInt64(r.Cells["colModifyDays"].Value));
                Execute(tr, " Delete from mUserAuthority2 Where UsrId=? and CompId=? ", usr, comp);
                Execute(tr, " Insert into mUserAuthority2 (CompId, UsrId, ModifyUptoDays, DeleteUptoDays) values (?, ?, ?, ?) ", comp, usr, Convert.ToInt32(txtModifyUptoDays.Text), Convert.ToInt32(txtDeleteUptoDays.Text));
                // mUserAuthority3 is cleared for the user across every company and rebuilt from
                // the checklist. This save therefore sets all the companies the user may open, not
                // just the picked one.
                Execute(tr, " Delete from mUserAuthority3 Where UsrId=? ", usr);
                for (int i = 0; i < chlCompanies.Items.Count; i++)
                    if (chlCompanies.GetItemChecked(i))
                        Execute(tr, " Insert into mUserAuthority3 (UsrId, CompId) values (?, ?) ", usr, dtCompanies.Rows[i]["CompId"].ToString());
                tr.Commit();
                MessageBox.Show("User Rights Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // tr is null when the failure came before BeginTransaction; in that case there is
                // nothing to roll back.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Modify runs the same replace-all save.
        /// </summary>
        public override void MODIFY() { SAVE(); }

        /// <summary>Removes the user's rights and day limits for the company; the user keeps the other companies.</summary>
        public override void DELETE()
        {
            try
            {
                // Validations runs here too, so the day fields and grid must parse before a delete
                // goes ahead.
                Validations();
                DialogResult d = MessageBox.Show("Are you sure to Delete User Rights of " + cbUser.Text + " in " + cbCompany.Text + " ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d != DialogResult.Yes) return;
                // These three deletes run without a transaction, each one on its own.
                Execute(null, " Delete from mUserAuthority Where UsrId=? and CompId=? ", UserCode(), CompanyCode());
                Execute(null, " Delete from mUserAuthority2 Where UsrId=? and CompId=? ", UserCode(), CompanyCode());
                // Removes only the picked company from the user's allowed companies; the other
                // companies stay.
                Execute(null, " Delete from mUserAuthority3 Where UsrId=? and CompId=? ", UserCode(), CompanyCode());
                MessageBox.Show("User Rights Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The reload shows the defaults of a user with no stored rights.
                fillRights();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) { SAVE(); }

        private void btnDelete_Click(object sender, EventArgs e) { DELETE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
