/*
 * Lets the user choose a backup file and restore the current database from it. The Restore button
 * goes through SAVE. SAVE checks rights, requires an existing file and a Yes answer, closes other
 * screens, runs the restore, and then closes and reopens the shared connection. Loading the form
 * shows the database name and clears the path through RefreshForm.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Restore: puts the database back as a backup file left it (T-SQL RESTORE DATABASE
    /// … FROM DISK through the program's connection), then reopens the connection. The company,
    /// year and settings in memory are those of before, so the user is asked to sign in again.
    /// </summary>
    public partial class frmRestore : AdminFormBase
    {
        public frmRestore()
        {
            InitializeComponent();
        }

        private void frmRestore_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            lblDatabaseName.Text = GeneralClass.DataBaseName;
            txtPath.Text = "";
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Backup Files (*.bak)|*.bak|All Files (*.*)|*.*" })
                if (dlg.ShowDialog() == DialogResult.OK) txtPath.Text = dlg.FileName;
        }

        public override void SAVE()
        {
            try
            {
                CheckRights("OpSave");
                // An empty path and a path to a file that does not exist are both rejected before
                // any question is asked.
                if (txtPath.Text.Trim() == "" || !File.Exists(txtPath.Text.Trim())) throw new Exception("Please Select Backup File");
                DialogResult d = MessageBox.Show("All the data of " + GeneralClass.DataBaseName + " will be replaced by the backup.\n\nAre you sure to Restore ?", "Confirm Restore",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // The No button is the default, so pressing Enter at the prompt cancels with
                // nothing changed.
                if (d != DialogResult.Yes) return;
                CloseOtherScreens();
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Only the full file path is passed as a parameter. The database name goes
                    // into the command text inside brackets.
                    Execute(null, "RESTORE DATABASE [" + GeneralClass.DataBaseName + "] FROM DISK = ?", Path.GetFullPath(txtPath.Text.Trim()));
                    // The shared connection is closed and opened again only after the restore
                    // command returns without an exception.
                    GeneralClass.con.Close();
                    GeneralClass.con.Open();
                }
                finally { Cursor = Cursors.Default; }
                MessageBox.Show("Database Restored Successfully\n\nPlease Restart the Software", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // An exception from the file check or from the restore ends up here, so the
                // success message is skipped.
                MessageBox.Show("Restore Failed\n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnRestore_Click(object sender, EventArgs e) { SAVE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
