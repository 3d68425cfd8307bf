/*
 * Records a covering letter sent to a party with the bills or G.R.s ticked in a grid. Get List
 * fills the grid with the party's documents, unticked, and MakeTotal keeps the total equal to the
 * sum of the ticked amounts. SAVE writes a header row and one detail row per ticked document. LIST
 * and Enter load a saved letter and set StatusCheck, which switches the form from new-letter mode
 * (SAVE) to MODIFY, DELETE and PRINT mode. RefreshForm clears the form back to new-letter mode
 * after each action.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A numbered covering letter to a party (tptCoverNote) listing the transport bills
    /// (tptSale) or G.R.s (tptBookingDocket) sent with it (tptCoverNoteDetails): Get List shows
    /// the party's bills or G.R.s, the ticked ones are saved. PRINT shows it through RptSale's
    /// "TptCoverNote".
    /// </summary>
    public partial class frmTptCoverLetter : frmTptEntryBase
    {
        /// <summary>
        /// True only after fillLetter has loaded a saved letter; RefreshForm clears it. SAVE
        /// refuses to run when it is set, while MODIFY, DELETE and PRINT refuse to run when it is
        /// not.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Holds both name and code; the combo box shows only names, and PartyCode maps the typed
        /// or picked name back to its code.
        /// </summary>
        private DataTable dtParty;

        public frmTptCoverLetter()
        {
            InitializeComponent();
        }

        private void frmTptCoverLetter_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            dtParty = SelectionQuery(" Select Party, LdgCode from mLedger Where TptType IN ('Party','Consignee') Order By Party ");
            cbParty.DataSource = dtParty.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            cbCvnNo.DataSource = null;
            // The binding that LIST sets is removed before the next number from NextNo with the
            // "CL-" prefix is written into the text.
            cbCvnNo.Text = NextNo("CL-", " Select CvnInvoiceNo from tptCoverNote Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // The date is capped at the financial year end: today if that is earlier, otherwise
            // FinyrEnd.
            dtpCvnDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            cbParty.SelectedIndex = -1;
            // Clearing the text as well as the index makes PartyCode return null until a listed
            // name is chosen.
            cbParty.Text = "";
            cbDocType.SelectedIndex = 0;
            txtSubject.Text = "";
            txtRemarks.Text = "";
            dgvDocuments.Rows.Clear();
            MakeTotal();
        }

        private string PartyCode
        {
            // Exact match on the displayed name; returns null when the text matches no ledger, and
            // the first code when names repeat.
            get { return dtParty.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault(); }
        }

        /// <summary>The party's bills or G.R.s of the year, to tick the ones sent.</summary>
        private void btnGetList_Click(object sender, EventArgs e)
        {
            if (PartyCode == null)
            {
                MessageBox.Show("Select Party Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both queries return number, date and amount in the same order, so the grid fill
            // below can read the columns by position.
            if (cbDocType.Text == "Bill")
                SQL = " Select SalbInvoiceNo, SalbInvoiceDate, SalbGrandTotal from tptSale Where SalbLdgCode=? and CompId=? and FnYrCode=? Order By SalbInvoiceDate, SalbInvoiceNo ";
            else
                SQL = " Select DocLrNo, DocLrDate, DocGrandTotal from tptBookingDocket Where DocParty=? and CompId=? and FnYrCode=? Order By DocLrDate, DocLrNo ";
            dgvDocuments.Rows.Clear();
            // Dates are written as dd/MM/yyyy because WriteLetter parses them back with that exact
            // format.
            foreach (DataRow r in SelectionQuery(SQL, PartyCode, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgvDocuments.Rows.Add(false, r[0].ToString(), Convert.ToDateTime(r[1]).ToString("dd/MM/yyyy"), Dec(r[2]).ToString("0.00"));
            MakeTotal();
        }

        private void dgvDocuments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The total updates when the tick cell leaves edit mode, not at the moment the box is
            // clicked.
            MakeTotal();
        }

        private System.Collections.Generic.List<DataGridViewRow> Ticked
        {
            // A cell never ticked holds null, which Convert.ToBoolean turns into false, so it is
            // left out.
            get { return dgvDocuments.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Select"].Value)).ToList(); }
        }

        private void MakeTotal()
        {
            // For example, ticked amounts of 1200.00 and 350.50 give 1550.50.
            txtTotal.Text = Ticked.Sum(r => Dec(r.Cells["Amount"].Value)).ToString("0.00");
        }

        private void Validation()
        {
            if (PartyCode == null) throw new Exception("Select Party Properly");
            if (Ticked.Count == 0) throw new Exception("Select Bills / G.R.s to Send");
            // Recomputes the total so the header saves the current ticks, even if the last tick
            // has not yet left edit mode.
            MakeTotal();
        }

        private void WriteLetter()
        {
            InsUpDeleCall(" Insert into tptCoverNote (CompId, FnYrCode, CvnInvoiceNo, CvnDate, CvnLdgCode, CvnSubject, CvnRemarks, CvnTotalAmount) values (?, ?, ?, ?, ?, ?, ?, ?) ",
                          GeneralClass.CompID, GeneralClass.FnYrCode, cbCvnNo.Text.Trim(), dtpCvnDate.Value.Date, PartyCode, txtSubject.Text.Trim(), txtRemarks.Text.Trim(), Dec(txtTotal.Text));
            // Serials start at 1 in grid order; fillLetter reads the details back ordered by
            // CvnSerial, so that order is kept.
            int serial = 1;
            foreach (DataGridViewRow r in Ticked)
                InsUpDeleCall(" Insert into tptCoverNoteDetails (CompId, FnYrCode, CvnInvoiceNo, CvnSerial, CvnDocType, CvnDocNo, CvnDocDate, CvnAmount) values (?, ?, ?, ?, ?, ?, ?, ?) ",
                              GeneralClass.CompID, GeneralClass.FnYrCode, cbCvnNo.Text.Trim(), serial++, cbDocType.Text, r.Cells["DocNo"].Value.ToString(),
                              DateTime.ParseExact(r.Cells["DocDate"].Value.ToString(), "dd/MM/yyyy", null), Dec(r.Cells["Amount"].Value));
        }

        private void DeleteLetter()
        {
            // Removes the detail rows before the header, matching on number, company and year.
            InsUpDeleCall(" Delete from tptCoverNoteDetails Where CvnInvoiceNo=? and CompId=? and FnYrCode=? ", cbCvnNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptCoverNote Where CvnInvoiceNo=? and CompId=? and FnYrCode=? ", cbCvnNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            try
            {
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Covering Letter ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                // Refuses a number that is already present in tptCoverNote.
                if (FindValue(" Select CvnInvoiceNo from tptCoverNote Where CvnInvoiceNo=? ", cbCvnNo.Text.Trim()) != "")
                    throw new Exception("Letter No. Already Exists");
                // The header insert and all detail inserts run inside a single InTransaction call.
                InTransaction(WriteLetter);
                MessageBox.Show("Covering Letter Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Open a Covering Letter First (List)");
                if (MessageBox.Show("Are you sure to Modify Covering Letter ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // Modifies by deleting and rewriting the whole letter under the same number in one
                // InTransaction call, so the serials are renumbered from 1.
                InTransaction(() => { DeleteLetter(); WriteLetter(); });
                MessageBox.Show("Covering Letter Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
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
                if (!StatusCheck) throw new Exception("Open a Covering Letter First (List)");
                if (MessageBox.Show("Are you sure to Delete Covering Letter ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(DeleteLetter);
                MessageBox.Show("Covering Letter Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's letters in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            // Lists the year's letters ordered by date, then by number.
            DataTable dt = SelectionQuery(" Select CvnInvoiceNo from tptCoverNote Where CompId=? and FnYrCode=? Order By CvnDate, CvnInvoiceNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbCvnNo.DataSource = dt.AsEnumerable().Select(r => r["CvnInvoiceNo"].ToString()).ToList();
            // The list opens only when there is at least one letter.
            cbCvnNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbCvnNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) fillLetter(cbCvnNo.Text);
        }

        private void fillLetter(string no)
        {
            // The view returns one row per detail, with the header fields repeated, so the header
            // values are taken from the first row.
            DataTable dt = SelectionQuery(" Select CvnInvoiceNo, CvnDate, Party, CvnSubject, CvnRemarks, CvnDocType, CvnDocNo, CvnDocDate, CvnAmount from V_TptCoverNote " +
                                          " Where CvnInvoiceNo=? and CompId=? and FnYrCode=? Order By CvnSerial ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Covering Letter Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow h = dt.Rows[0];
            cbCvnNo.DataSource = null;
            cbCvnNo.Text = h["CvnInvoiceNo"].ToString();
            dtpCvnDate.Value = Convert.ToDateTime(h["CvnDate"]);
            cbParty.Text = h["Party"].ToString();
            cbDocType.Text = h["CvnDocType"].ToString();
            txtSubject.Text = h["CvnSubject"].ToString();
            txtRemarks.Text = h["CvnRemarks"].ToString();
            dgvDocuments.Rows.Clear();
            // Every loaded row is ticked, because the stored details are exactly the documents
            // ticked when the letter was saved.
            foreach (DataRow r in dt.Rows)
                dgvDocuments.Rows.Add(true, r["CvnDocNo"].ToString(), Convert.ToDateTime(r["CvnDocDate"]).ToString("dd/MM/yyyy"), Dec(r["CvnAmount"]).ToString("0.00"));
            MakeTotal();
            // The flag is set only after a successful load; on "not found" it keeps its earlier
            // value.
            StatusCheck = true;
        }

        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("Open a Covering Letter First (List)");
                // The report type and letter number are passed to RptSale through fields on
                // GeneralClass.
                GeneralClass.RepSaleInvoiceType = "TptCoverNote";
                GeneralClass.repvar = cbCvnNo.Text.Trim();
                OpenViewer(new RptSale());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
