/*
 * Lets the user choose a type ("POD" or "Vehicle"), then a G.R. No. or vehicle party in
 * cbVehicleNo, lists the matching document names from mVehicleDetail, and shows the chosen
 * document's JPG when Enter is pressed in cbDocuments. Load calls RefreshForm, which selects
 * "Vehicle" and so fires cbType_SelectedIndexChanged to fill cbVehicleNo. Leaving cbVehicleNo
 * fills dtAvlImgs and cbDocuments, and the Enter handler reads dtAvlImgs, so the steps must run in
 * that order. The data tables and SQL are fields shared by these handlers, and the ICommon actions
 * are reached through keyboard shortcuts.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
namespace DRATAVIO
{
    public partial class frmShowDocuments : Form, ICommon
    {
        public frmShowDocuments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared query text, overwritten by every lookup before it is run.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// LdgCode of the last vehicle party matched in the Leave handler.
        /// </summary>
        string ConCode=string.Empty;
        byte[][] arr = new byte[13][];
        string savedfilepath = (Application.StartupPath + "\\Img.jpg");

        /// <summary>
        /// dtVehicle and dtGrNos back the two lists of cbVehicleNo; dtAvlImgs holds the documents
        /// of the current selection.
        /// </summary>
        DataTable dtVehicle, dtAvlImgs, dtGrNos;

        /// <summary>
        /// Places the form at a fixed screen position, then resets it, which loads the vehicle
        /// list.
        /// </summary>
        private void frmShowDocuments_Load(object sender, EventArgs e)
        {
            this.Top = 3; this.Left = 65;
            RefreshForm();
        }

        #region Control Events
        /// <summary>
        /// Every case falls through to the base call, so a shortcut is not marked handled here and
        /// normal key processing still follows.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case System.Windows.Forms.Keys.F5:
                    RefreshForm();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S:
                    this.SAVE();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M:
                    this.MODIFY();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D:
                    this.DELETE();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X:
                    this.CLOSE();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L:
                    this.LIST();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H:
                    this.SHOW();
                    break;
                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P:
                    this.PRINT();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion Control Events

        #region User Defined Function
        /// <summary>
        /// Each value becomes a positional "?" parameter converted to a string, so values must be
        /// passed in the order the placeholders appear. Fill names its first table "Table"; the
        /// lookup by "table" finds it through the collection's case-insensitive fallback.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", Convert.ToString(value));
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dtSelection = new DataTable();
            dtSelection = ds.Tables["table"];
            return dtSelection;
        }
        /// <summary>
        /// Runs SQL1 on the shared connection as a command with no parameters and ignores the row
        /// count.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Binds only the Party names; dtVehicle is kept so the Leave handler can map a chosen name
        /// back to its LdgCode.
        /// </summary>
        private void fillVehicleNos()
        {
            SQL = "Select Party , LdgCode from mLedger Where TptType='Vehicle' order by Party ";
            dtVehicle = this.SelectionQuery(SQL);
            var l = dtVehicle.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbVehicleNo.DataSource = l;
        }

        /// <summary>
        /// G.R. numbers of the current financial year and company, newest first; FnYrCode and
        /// CompID are passed in the same order as the two placeholders. This replaces whatever list
        /// cbVehicleNo held before.
        /// </summary>
        private void fillGRNos()
        {
            SQL = " Select DocLrNo as GRNo, DocBookingNo from tptBookingDocket Where FnYrCode=? and CompId=? Order By DocLrNo Desc ";
            dtGrNos = SelectionQuery(SQL, GeneralClass.FnYrCode, GeneralClass.CompID);
            var l = dtGrNos.AsEnumerable().Select(r => r["GRNo"].ToString()).ToList();
            cbVehicleNo.DataSource = l;
        }
        /// <summary>
        /// Only direct children of pnlMain are cleared, and the displayed image is dropped.
        /// </summary>
        private void ClearControls()
        {
            foreach (Control ctl in pnlMain.Controls)
            {
                if (ctl is TextBox)
                {
                    var p = (TextBox)ctl;
                    p.Text = "";
                }
                if (ctl is ComboBox)
                {
                    var p = (ComboBox)ctl;
                    p.Text = "";
                }
            }
            pcbImage.Image = null; 
        }
        #endregion user defined function

       #region FUNCTION
        /// <summary>
        /// Index 1 is "Vehicle"; a change of index fires cbType_SelectedIndexChanged, which loads
        /// the vehicle list.
        /// </summary>
        public void RefreshForm()
        {
            ClearControls();
            cbType.SelectedIndex = 1;
       }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

       /// <summary>
       /// Renders the picture box as shown on screen, border and stretched image included, into a
       /// bitmap of its pixel size and draws it at the page origin as a single page.
       /// </summary>
       private void myPrintDocument2_PrintPage(object sender, PrintPageEventArgs e)
        {
            Bitmap bm = new Bitmap(pcbImage.Width, pcbImage.Height);
            pcbImage.DrawToBitmap(bm, new Rectangle(0, 0, pcbImage.Width, pcbImage.Height));
            e.Graphics.DrawImage(bm, 0, 0);
            bm.Dispose();
        }

        /// <summary>
        /// The ADMIN check compares after trimming and upper-casing, so " admin " also passes. For
        /// other users, Single throws unless exactly one permission row exists for this form's
        /// Name; that exception and the refusal are both caught and shown as a warning.
        /// </summary>
        public void PRINT()
        {
            try
            {
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (!Convert.ToBoolean(row["OpPrint"]))
                        throw new Exception("You Are Not Authorised To Use This Option");
                }

                // Printing starts only when the user confirms the dialog; the PrintPage handler
                // draws the page.
                PrintDocument printDocument2 = new PrintDocument();
                PrintDialog printDialog2 = new PrintDialog();
                printDocument2.PrintPage += new PrintPageEventHandler(myPrintDocument2_PrintPage);
                printDialog2.Document = printDocument2;
                if (printDialog2.ShowDialog() == DialogResult.OK)
                {
                    printDocument2.Print();
                }
            }
            #region Catch
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            #endregion
        }
        #endregion FUNCTION

       /// <summary>
       /// Runs when focus leaves cbVehicleNo, and how its text is resolved depends on the current
       /// cbType index.
       /// </summary>
       private void cbConsumerNo_Leave(object sender, EventArgs e)
        {
            // Index 0 of cbType is "POD": the combo then holds G.R. numbers from dtGrNos, so the
            // typed text is mapped to its DocBookingNo. A text that matches no loaded G.R. No.,
            // including an empty box, is refused with a warning.
            if (cbType.SelectedIndex == 0)
            {
                string rowGrNo = (from r in dtGrNos.AsEnumerable()
                                  where r["GRNo"].ToString() == cbVehicleNo.Text
                                  select r["DocBookingNo"].ToString()).FirstOrDefault();
                if (rowGrNo == null)
                {
                    MessageBox.Show("Invalid G.R. No.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The booking number is matched against LdgCode, with CompID and FnYrCode in
                // placeholder order; for example, a G.R. whose row has DocBookingNo "B17" fetches
                // rows with LdgCode "B17".
                SQL = "Select VehdDocName, VehdDocPath from mVehicleDetail Where LdgCode=? and CompID=? and FnYrCode=? ";
                dtAvlImgs = SelectionQuery(SQL, rowGrNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                if (dtAvlImgs.Rows.Count > 0)
                {
                    var fd = dtAvlImgs.AsEnumerable().Select(r => r["VehdDocName"].ToString()).ToList();
                    cbDocuments.DataSource = fd;
                }
                else
                {
                    // Clearing the list stops names from the previous selection from being
                    // offered; dtAvlImgs is then empty, so Enter loads nothing.
                    cbDocuments.DataSource = null;
                    MessageBox.Show("POD Not Uploaded for Selected G.R. No.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Index 1 is "Vehicle": the combo text is a Party name from dtVehicle, and its
                // LdgCode keys the document lookup. A text that matches no Party is refused with a warning.
                ConCode = (from p in dtVehicle.AsEnumerable()
                           where p["Party"].ToString() == cbVehicleNo.Text
                           select p["LdgCode"].ToString()).FirstOrDefault();
                if (ConCode == null)
                {
                    MessageBox.Show("Invalid Vehicle No.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The vehicle lookup uses LdgCode alone, with no company or year filter, in
                // VehdSrNo order.
                SQL = " Select VehdDocName, VehdDocPath from mVehicleDetail Where LdgCode=? Order by VehdSrNo ";
                dtAvlImgs = SelectionQuery(SQL, ConCode);
                if (dtAvlImgs.Rows.Count > 0)
                {
                    var fd = dtAvlImgs.AsEnumerable().Select(r => r["VehdDocName"].ToString()).ToList();
                    cbDocuments.DataSource = fd;
                }
                else
                {
                    cbDocuments.DataSource = null; ;
                    MessageBox.Show("No Documents Uploaded for Selected Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Enter clears the current image first, so a failed lookup leaves the box empty rather
        /// than showing the previous document.
        /// </summary>
        private void cbDocuments_KeyPress(object sender, KeyPressEventArgs e)
        {
            string fpath;
            if (e.KeyChar == (char)Keys.Enter)
            {
                pcbImage.Image = null;
                // Looks up the stored path for the chosen document name. dtAvlImgs must already be
                // filled by the Leave handler of cbVehicleNo; nothing is loaded when it is not, or
                // when the name has no row.
                if (dtAvlImgs == null)
                    return;
                fpath = (from p in dtAvlImgs.AsEnumerable()
                         where p["VehdDocName"].ToString() == cbDocuments.Text
                         select p["VehdDocPath"].ToString()).FirstOrDefault();
                if (fpath == null)
                    return;
                // The stored path is a name without extension under the Images folder; for
                // example, "V12_RC" opens StartupPath\Images\V12_RC.Jpg. Image.FromFile keeps the
                // file open while the image is in use.
                pcbImage.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "Images", fpath + ".Jpg"));
            }
        }

        /// <summary>
        /// With KeyPreview on, this runs before a control's own KeyPress, so Enter moves focus on,
        /// which fires cbVehicleNo's Leave lookup. Enter in cbDocuments still reaches that
        /// control's handler as well.
        /// </summary>
        private void frmShowDocuments_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        private void pcbImage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 ("POD") loads G.R. numbers and any other index loads vehicles; the Leave handler
        /// uses the same index test to decide which table the text came from, so the two must stay
        /// in step.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex == 0)
            {
                lblConsumerNo.Text = "G.R. No.";
                fillGRNos();
            }
            else
            {
                lblConsumerNo.Text = "Vehicle No.";
                fillVehicleNos();
            }
        }
    }
}
