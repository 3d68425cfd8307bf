using System;
using System.IO;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Backup, also opened when the main window closes before a backup was taken: backs
    /// the database up to the file the user picks (T-SQL BACKUP DATABASE … TO DISK through the
    /// program's connection), sets GeneralClass.BackupTaken, and when the close of the main
    /// window waits for it (MdiShouldClose), closes the main window again.
    /// </summary>
    public partial class frmBackup : AdminFormBase
    {
        public frmBackup()
        {
            InitializeComponent();
        }

        private void frmBackup_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>Proposes a file named after the database and the time in the user's documents.</summary>
        public override void RefreshForm()
        {
            lblDatabaseName.Text = GeneralClass.DataBaseName;
            txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                GeneralClass.DataBaseName + "_" + DateTime.Now.ToString("yyyyMMdd_HHmm") + ".bak");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Backup Files (*.bak)|*.bak|All Files (*.*)|*.*", FileName = Path.GetFileName(txtPath.Text) })
                if (dlg.ShowDialog() == DialogResult.OK) txtPath.Text = dlg.FileName;
        }

        public override void SAVE()
        {
            try
            {
                CheckRights("OpSave");
                if (txtPath.Text.Trim() == "") throw new Exception("Please Select Backup File");
                string dir = Path.GetDirectoryName(Path.GetFullPath(txtPath.Text.Trim()));
                if (!Directory.Exists(dir)) throw new Exception("Folder Not Found: " + dir);
                Cursor = Cursors.WaitCursor;
                try
                {
                    Execute(null, "BACKUP DATABASE [" + GeneralClass.DataBaseName + "] TO DISK = ?", Path.GetFullPath(txtPath.Text.Trim()));
                }
                finally { Cursor = Cursors.Default; }
                GeneralClass.BackupTaken = true;
                MessageBox.Show("Backup Taken Successfully\n\n" + txtPath.Text.Trim(), "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (GeneralClass.MdiShouldClose && MdiParent != null)
                {
                    Form main = MdiParent;
                    this.Close();
                    main.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Backup Failed\n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBackup_Click(object sender, EventArgs e) { SAVE(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
