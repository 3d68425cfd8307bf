/*
 * Keeps the UserMaster table of logins, from one form with a grid of every user. Loading calls
 * RefreshForm, which clears the fields, refills the grid and proposes the next code. A grid
 * double-click loads one user and its password and sets StatusCheck, so that SAVE refuses and
 * MODIFY and DELETE are allowed. Each action asks for confirmation, runs its checks, writes, and
 * then calls RefreshForm to go back to new-user mode. Validations, StoredName and every write key
 * on txtCode.Text, so that box always holds the code of the user being worked on.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Users: adds, lists, modifies and deletes the users of UserMaster (usrId, UserName,
    /// UsrPassword). The login finds a user by UserName, so names are unique. ADMIN, the user with
    /// every right, is kept: it can change its password but is neither renamed nor deleted.
    /// StatusCheck is false for a new user and true after a grid double-click.
    /// </summary>
    public partial class frmUserDetails : AdminFormBase
    {
        /// <summary>
        /// SAVE needs this false, while MODIFY and DELETE need it true. Only RefreshForm sets it
        /// back to false.
        /// </summary>
        private bool StatusCheck = false;

        public frmUserDetails()
        {
            InitializeComponent();
        }

        private void frmUserDetails_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>New-user mode; proposes the next code, "USR" and 5 digits (the first USR10001).</summary>
        public override void RefreshForm()
        {
            // The three text boxes are cleared here so that a password opened for one user is not
            // carried into the entry of a new user.
            StatusCheck = false;
            txtUserName.Text = "";
            txtPassword.Text = "";
            txtConfirmPassword.Text = "";
            fillGrid();
            try
            {
                // The LIKE pattern matches only codes of USR plus exactly five characters, so
                // codes of another length do not affect the maximum. With a fixed width, the
                // string maximum is also the numeric maximum. For example, a maximum of USR10042
                // gives "10042" and the new code USR10043. If the five characters are not digits,
                // Convert.ToInt32 throws, the message is shown, and txtCode keeps its earlier
                // text.
                string max = GeneralClass.FindCode(" Select right(max(usrId),5) from UserMaster Where usrId like 'USR_____' ", "UserMaster");
                txtCode.Text = "USR" + (max == "" ? 10001 : Convert.ToInt32(max) + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            txtUserName.Focus();
        }

        private void fillGrid()
        {
            // The double-click handler reads the code from cell 0 and the name from cell 1, so the
            // select order here must stay the same. The password is not loaded into the grid.
            dgv1.DataSource = Query(" Select usrId, UserName from UserMaster Order by UserName ");
            dgv1.Columns[0].HeaderText = "Code";
            dgv1.Columns[0].Width = 90;
            dgv1.Columns[1].HeaderText = "User Name";
            dgv1.Columns[1].Width = 250;
        }

        /// <summary>
        /// The test ignores case and spaces at either end, so " admin " counts as ADMIN.
        /// </summary>
        private static bool IsAdminName(string name) => name.ToUpper().Trim().CompareTo("ADMIN") == 0;

        /// <summary>
        /// Each check throws with a message that its caller shows. The first check that fails is
        /// the one reported.
        /// </summary>
        private void Validations()
        {
            if (txtUserName.Text.Trim() == "")
                throw new Exception("Please Enter User Name");
            if (txtPassword.Text.Trim() == "")
                throw new Exception("Please Enter Password");
            // Empty is tested on the trimmed password, but the two boxes are compared untrimmed. A
            // password of spaces only is therefore rejected.
            if (txtPassword.Text != txtConfirmPassword.Text)
                throw new Exception("Password and Confirm Password do not Match");
            // Leaving out the user's own code lets a modify keep the same name. In new-user mode
            // the proposed code is not in the table yet, so every existing user is checked.
            if (Query(" Select usrId from UserMaster Where UserName=? and usrId<>? ", txtUserName.Text.Trim(), txtCode.Text).Rows.Count > 0)
                throw new Exception("This User Name is already Exist !!! ");
            // The stored name is used because the text box may already have been edited. Renaming
            // ADMIN to "admin" still passes, since IsAdminName ignores case.
            if (StatusCheck && IsAdminName(StoredName()) && !IsAdminName(txtUserName.Text))
                throw new Exception("ADMIN User Can't be Renamed");
        }

        private string StoredName()
        {
            DataTable dt = Query(" Select UserName from UserMaster Where usrId=? ", txtCode.Text);
            // This returns "" when no row has the code, and "" never counts as ADMIN.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        public override void SAVE()
        {
            try
            {
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                DialogResult d = MessageBox.Show("Are you sure to Save ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (d == DialogResult.Yes)
                {
                    Validations();
                    // The insert lists no columns, so it relies on UserMaster's columns being in
                    // the order code, name, password.
                    Execute(null, " Insert into UserMaster values (?, ?, ?) ", txtCode.Text, txtUserName.Text.Trim(), txtPassword.Text);
                    MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Running in Save Mode");
                DialogResult d = MessageBox.Show("Are You Sure To Update ? ", "Confirm Record for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    Validations();
                    Execute(null, " Update UserMaster Set UserName=?, UsrPassword=? Where usrId=? ", txtUserName.Text.Trim(), txtPassword.Text, txtCode.Text);
                    // When the edited user is the one signed in, the session's name and password
                    // in GeneralClass are updated to match the saved row.
                    if (txtCode.Text == GeneralClass.UserCode)
                    {
                        GeneralClass.CurrUser = txtUserName.Text.Trim();
                        GeneralClass.UserPass = txtPassword.Text;
                    }
                    MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Removes the user with the rights, day limits and companies given to it.</summary>
        public override void DELETE()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Running in Save Mode");
                // The check reads the stored name, so editing the name box cannot get past it.
                if (IsAdminName(StoredName())) throw new Exception("ADMIN User Can't be Deleted");
                if (txtCode.Text == GeneralClass.UserCode) throw new Exception("Signed in User Can't be Deleted");
                DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    // The rows of the three authority tables go before the UserMaster row, each
                    // removed by its own Execute call.
                    foreach (string table in new[] { "mUserAuthority", "mUserAuthority2", "mUserAuthority3", "UserMaster" })
                        Execute(null, " Delete from " + table + " Where UsrId=? ", txtCode.Text);
                    MessageBox.Show("Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler uses CurrentRow rather than e.RowIndex. It does nothing when the grid
            // has no current row.
            if (dgv1.CurrentRow == null) return;
            StatusCheck = true;
            txtCode.Text = dgv1.CurrentRow.Cells[0].Value.ToString();
            txtUserName.Text = dgv1.CurrentRow.Cells[1].Value.ToString();
            DataTable dt = Query(" Select UsrPassword from UserMaster Where usrId=? ", txtCode.Text);
            // Both password boxes get the stored value, so Validations' match check passes unless
            // one of them is edited. The boxes get "" if the row is gone.
            txtPassword.Text = txtConfirmPassword.Text = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
