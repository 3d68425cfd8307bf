/*
 * Choosing a type loads either the dockets' G.R. numbers or the vehicle ledgers into one combo
 * box. The LdgCode property turns the combo's text back into the key that SAVE, MODIFY, DELETE and
 * LIST all share. SAVE, MODIFY and DELETE check the key through Key and the grid row through
 * Chosen before they touch the table or the Images folder, and they show any failure in a message
 * box. After each change LIST reloads the grid, and the Sr. and Stored As cells that MODIFY and
 * DELETE later read come only from those rows.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Registers a document image against a G.R. (its proof of delivery, "POD") or a vehicle
    /// (mVehicleDetail), in the form frmShowDocuments reads it: a POD under the G.R.'s booking
    /// number (DocBookingNo) with the company and year, a vehicle's document under its ledger
    /// code, numbered per key (VehdSrNo). The image is copied to the Images folder beside the
    /// program as VehdDocPath + ".Jpg", where frmShowDocuments opens it. The grid lists the
    /// documents of the chosen G.R. or vehicle; MODIFY renames (and with a new file replaces)
    /// the chosen one, DELETE removes it with its image.
    /// </summary>
    public partial class frmUploadDocuments : frmTptEntryBase
    {
        /// <summary>
        /// Each is reloaded by cbType_SelectedIndexChanged. LdgCode searches them to map the shown
        /// text (G.R. number or party) back to its key.
        /// </summary>
        private DataTable dtGrNos, dtVehicle;

        public frmUploadDocuments()
        {
            InitializeComponent();
        }

        private void frmUploadDocuments_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            // Going through -1 raises SelectedIndexChanged even when the type is already POD, so
            // the G.R. list and the grid are rebuilt on every refresh.
            cbType.SelectedIndex = -1;
            cbType.SelectedIndex = 0;
            ClearEntry();
        }

        private void ClearEntry()
        {
            txtDocName.Text = "";
            txtFilePath.Text = "";
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex == 0)
            {
                lblConsumerNo.Text = "G.R. No.";
                dtGrNos = SelectionQuery(" Select DocLrNo as GRNo, DocBookingNo from tptBookingDocket Where FnYrCode=? and CompId=? Order By DocLrNo Desc ", GeneralClass.FnYrCode, GeneralClass.CompID);
                cbVehicleNo.DataSource = dtGrNos.AsEnumerable().Select(r => r["GRNo"].ToString()).ToList();
            }
            else if (cbType.SelectedIndex == 1)
            {
                lblConsumerNo.Text = "Vehicle No.";
                dtVehicle = SelectionQuery(" Select Party, LdgCode from mLedger Where TptType='Vehicle' Order By Party ");
                cbVehicleNo.DataSource = dtVehicle.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            }
            // Binding the list selects its first item, so the selection and text are cleared here.
            // LdgCode then returns null until an entry is chosen or typed.
            cbVehicleNo.SelectedIndex = -1;
            cbVehicleNo.Text = "";
            dgvDocuments.Rows.Clear();
        }

        /// <summary>The key the documents are kept under: the G.R.'s booking number or the vehicle's ledger code.</summary>
        private string LdgCode
        {
            get
            {
                // The match is on the exact text. A G.R. number or party that is not in the loaded
                // table gives null, which Key turns into a message and LIST turns into an empty
                // grid.
                if (cbType.SelectedIndex == 0)
                    return dtGrNos.AsEnumerable().Where(r => r["GRNo"].ToString() == cbVehicleNo.Text).Select(r => r["DocBookingNo"].ToString()).FirstOrDefault();
                return dtVehicle.AsEnumerable().Where(r => r["Party"].ToString() == cbVehicleNo.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault();
            }
        }

        private void cbVehicleNo_Leave(object sender, EventArgs e)
        {
            // The grid follows the combo only when focus leaves it, so MODIFY and DELETE work on
            // the list shown for the last entry left.
            LIST();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All Files|*.*";
            if (dlg.ShowDialog() == DialogResult.OK) txtFilePath.Text = dlg.FileName;
        }

        /// <summary>
        /// Copying, replacing and deleting all build the path here, so the extension is ".Jpg"
        /// whatever format the chosen file had.
        /// </summary>
        private static string ImageFile(string docPath)
        {
            return Path.Combine(Application.StartupPath, "Images", docPath + ".Jpg");
        }

        private void CopyImage(string docPath)
        {
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Images"));
            // The copy overwrites an existing file, so MODIFY can replace an image under its old
            // name.
            File.Copy(txtFilePath.Text, ImageFile(docPath), true);
        }

        private string Key()
        {
            string code = LdgCode;
            // The message reaches the user through the catch block of SAVE, MODIFY or DELETE.
            if (code == null) throw new Exception(cbType.SelectedIndex == 0 ? "Select G.R. No. Properly" : "Select Vehicle Properly");
            return code;
        }

        public override void SAVE()
        {
            try
            {
                CheckRights("OpSave");
                string code = Key();
                if (txtDocName.Text.Trim() == "") throw new Exception("Enter Document Name");
                if (!File.Exists(txtFilePath.Text)) throw new Exception("Select Image File");
                // Numbering is per key and company, not per year, although FnYrCode is stored. If
                // the key's highest number is 3, the new document gets 4.
                int srNo = Convert.ToInt32(Dec(FindValue(" Select Max(VehdSrNo) from mVehicleDetail Where LdgCode=? and CompID=? ", code, GeneralClass.CompID))) + 1;
                // the stored name is made of the key and the number, so no two documents share a file
                string docPath = string.Concat((code + "_" + srNo).Select(ch => Path.GetInvalidFileNameChars().Contains(ch) ? '-' : ch));
                // All checks run before the copy, and the copy runs before the insert, so a bad
                // file stops the save before any row is written.
                CopyImage(docPath);
                // VehdDocPath holds the stored name without folder or extension, and ImageFile
                // adds both back.
                InsUpDeleCall(" Insert into mVehicleDetail (CompID, LdgCode, VehdDocName, VehdDocPath, VehdSrNo, FnYrCode) values (?, ?, ?, ?, ?, ?) ",
                              GeneralClass.CompID, code, txtDocName.Text.Trim(), docPath, srNo, GeneralClass.FnYrCode);
                MessageBox.Show("Document Uploaded Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearEntry();
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private DataGridViewRow Chosen()
        {
            // CurrentRow is the row under the grid's cursor, which may differ from the row
            // double-clicked into the name box.
            if (dgvDocuments.CurrentRow == null) throw new Exception("Select a Document in the List");
            return dgvDocuments.CurrentRow;
        }

        public override void MODIFY()
        {
            try
            {
                CheckRights("OpModify");
                string code = Key();
                DataGridViewRow r = Chosen();
                if (txtDocName.Text.Trim() == "") throw new Exception("Enter Document Name");
                // The image keeps its stored name, so the row's VehdDocPath stays valid. Leaving
                // the file path empty changes only the name.
                if (txtFilePath.Text.Trim() != "") CopyImage(r.Cells["DocPath"].Value.ToString());
                // The key comes from the combo and the number from the grid row, so both must
                // still refer to the same G.R. or vehicle.
                InsUpDeleCall(" Update mVehicleDetail set VehdDocName=? Where LdgCode=? and VehdSrNo=? and CompID=? ",
                              txtDocName.Text.Trim(), code, Convert.ToInt32(r.Cells["SrNo"].Value), GeneralClass.CompID);
                MessageBox.Show("Document Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ClearEntry();
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void DELETE()
        {
            try
            {
                CheckRights("OpDelete");
                string code = Key();
                DataGridViewRow r = Chosen();
                // Answering No returns without any change. LIST is not rerun and the fields keep
                // their text.
                if (MessageBox.Show("Are you sure to Delete Document ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                InsUpDeleCall(" Delete from mVehicleDetail Where LdgCode=? and VehdSrNo=? and CompID=? ", code, Convert.ToInt32(r.Cells["SrNo"].Value), GeneralClass.CompID);
                // The file is removed after the row, using the Stored As cell read from the grid
                // before LIST clears it.
                File.Delete(ImageFile(r.Cells["DocPath"].Value.ToString()));
                MessageBox.Show("Document Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>The documents of the chosen G.R. or vehicle.</summary>
        public override void LIST()
        {
            dgvDocuments.Rows.Clear();
            string code = LdgCode;
            // With no matching key the grid is left empty rather than reporting an error.
            if (code == null) return;
            foreach (DataRow r in SelectionQuery(" Select VehdSrNo, VehdDocName, VehdDocPath from mVehicleDetail Where LdgCode=? and CompID=? Order By VehdSrNo ", code, GeneralClass.CompID).Rows)
                dgvDocuments.Rows.Add(r["VehdSrNo"].ToString(), r["VehdDocName"].ToString(), r["VehdDocPath"].ToString());
        }

        private void dgvDocuments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name is copied back, for MODIFY to change. The file path stays as it was,
            // so a path left over from an earlier upload would replace this row's image.
            if (e.RowIndex >= 0) txtDocName.Text = dgvDocuments.Rows[e.RowIndex].Cells["DocName"].Value.ToString();
        }
    }
}
