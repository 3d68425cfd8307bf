/*
 * Lets the signed-in user replace their own password. SAVE runs Validations, which throws at the
 * first failing check, then asks for confirmation and writes the new text both to UserMaster
 * (matched by GeneralClass.UserCode) and to GeneralClass.UserPass. A message thrown by the checks
 * or by the update is shown in one warning box. After a successful change, RefreshForm empties the
 * three boxes and puts the cursor back in the old-password box.
 */
using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Change Password: the signed-in user gives the old password (checked as the login
    /// checks it, ignoring case) and the new one twice; UserMaster and GeneralClass.UserPass then
    /// hold the new one, which the next login takes.
    /// </summary>
    public partial class frmChangePassword : AdminFormBase
    {
        public frmChangePassword()
        {
            InitializeComponent();
        }

        private void frmChangePassword_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            lblUserName.Text = GeneralClass.CurrUser;
            txtOldPassword.Text = "";
            txtNewPassword.Text = "";
            txtConfirmPassword.Text = "";
            txtOldPassword.Focus();
        }

        private void Validations()
        {
            // Case is ignored because both sides are upper-cased. A null UserPass counts as empty,
            // so in that case only an empty old password passes.
            if (txtOldPassword.Text.ToUpper().CompareTo((GeneralClass.UserPass ?? "").ToUpper()) != 0)
                throw new Exception("Invalid Old Password");
            // Only this blank test trims. The stored password is the untrimmed text, so leading or
            // trailing spaces become part of it.
            if (txtNewPassword.Text.Trim() == "")
                throw new Exception("Please Enter New Password");
            // Unlike the old-password check, this comparison is exact and case-sensitive.
            if (txtNewPassword.Text != txtConfirmPassword.Text)
                throw new Exception("New Password and Confirm Password do not Match");
        }

        public override void SAVE()
        {
            try
            {
                Validations();
                // Button2 (No) is the default, so pressing Enter on this dialog cancels the
                // change.
                DialogResult d = MessageBox.Show("Are you sure to Change Password ?", "Confirm Password Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (d == DialogResult.Yes)
                {
                    Execute(null, " Update UserMaster set UsrPassword=? where usrId=? ", txtNewPassword.Text, GeneralClass.UserCode);
                    // Updating the in-memory copy means a second change in the same session is
                    // checked against this new password.
                    GeneralClass.UserPass = txtNewPassword.Text;
                    MessageBox.Show("Password Changed", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e) { SAVE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
