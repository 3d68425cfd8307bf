/*
 * Tracks whether the screen holds a new bill or one opened from the saved list, and routes every
 * save, change, delete and print through that state. On load, the party names and ledger codes are
 * read once, and RefreshForm proposes the next bill number. Get G.R.s fills the grid with eligible
 * dockets, unticked. Each row's supplementary amount follows the percent box, and the grand total
 * is kept to the ticked rows only. LIST and Enter in the number box call fillBill, which loads a
 * saved bill and sets StatusCheck. That flag then lets MODIFY, DELETE and PRINT run and stops
 * SAVE. Writes go through InTransaction, with WriteBill and DeleteBill doing the table and ledger
 * work.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A supplementary bill (tptSupplementryInvoice and its details) to a party on G.R.s already
    /// billed (tptBookingDocket.DocInvoice): each ticked G.R. is billed the settings' "Supplementry
    /// GR Amount %" (TptSupplementryGrAmtPer) of its total, as the bill applies TptBillingGrAmtPer,
    /// and is marked (DocSuppleInvGen, DocSuppleInvNo) so it is billed once. The bill goes to the
    /// party's ledger and, for a "Bill By Bill" party, its open bills, as the transport bill posts
    /// them; the freight sales ledger of the settings is credited. PRINT shows it through
    /// RptSale's "TptSupplementryInvoice".
    /// </summary>
    public partial class frmTptSupplementryBill : frmTptEntryBase
    {
        /// <summary>
        /// Posting and unposting both pass this type with the bill number, so UnpostLedger finds
        /// exactly what PostLedger wrote for this bill.
        /// </summary>
        private const string AcTranType = "Supplementry Bill";
        /// <summary>
        /// False for a fresh bill, after RefreshForm; true only after fillBill loads a saved one.
        /// SAVE needs false, while MODIFY, DELETE and PRINT need true.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Holds both name and code; the combo shows only names, and PartyCode maps the chosen text
        /// back to a code through this table.
        /// </summary>
        private DataTable dtParty;

        public frmTptSupplementryBill()
        {
            InitializeComponent();
        }

        private void frmTptSupplementryBill_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            dtParty = SelectionQuery(" Select Party, LdgCode from mLedger Where TptType='Party' Order By Party ");
            cbParty.DataSource = dtParty.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            cbSppNo.DataSource = null;
            // DataSource is cleared first because LIST may have bound a list, and the proposed
            // number must be free text.
            cbSppNo.Text = NextNo("SB-", " Select SppInvoiceNo from tptSupplementryInvoice Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Clamps the date to the financial year end; if today is past it, FinyrEnd is used
            // instead.
            dtpSppDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            cbParty.SelectedIndex = -1;
            cbParty.Text = "";
            txtPer.Text = Dec(GeneralClass.TptSupplementryGrAmtPer).ToString("0.00");
            txtRemarks.Text = "";
            dgvGRs.Rows.Clear();
            MakeTotal();
        }

        private string PartyCode
        {
            // Exact text match; null when the typed name matches no party, which callers treat as
            // "no party". With duplicate names, the first row's code wins.
            get { return dtParty.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault(); }
        }

        /// <summary>The party's billed G.R.s not yet on a supplementary bill (or on this one).</summary>
        private void btnGetGRs_Click(object sender, EventArgs e)
        {
            if (PartyCode == null)
            {
                MessageBox.Show("Select Party Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only invoiced, uncancelled dockets. DocSuppleInvNo=? with the current number lets an
            // opened bill's own G.R.s come back when it is being modified.
            SQL = " Select DocBookingNo, DocLrNo, DocLrDate, DocGrandTotal from tptBookingDocket Where DocParty=? and DocInvoice=1 and DocCancel=0 " +
                  " and (DocSuppleInvGen=0 or DocSuppleInvNo=?) and CompId=? and FnYrCode=? Order By DocLrDate, DocLrNo ";
            // Clearing first keeps repeated clicks from duplicating rows. New rows arrive
            // unticked, so the total stays 0.00 until some are ticked.
            dgvGRs.Rows.Clear();
            foreach (DataRow r in SelectionQuery(SQL, PartyCode, cbSppNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgvGRs.Rows.Add(false, r["DocBookingNo"].ToString(), r["DocLrNo"].ToString(), Convert.ToDateTime(r["DocLrDate"]).ToString("dd/MM/yyyy"),
                                Dec(r["DocGrandTotal"]).ToString("0.00"), Amount(Dec(r["DocGrandTotal"])).ToString("0.00"));
            MakeTotal();
        }

        /// <summary>The % of a G.R.'s total billed again; for example 10% of 1500 gives 150.00.</summary>
        private decimal Amount(decimal grAmount)
        {
            // Rounded to two places, e.g. 1234.56 at 7.5% is 92.592, which becomes 92.59.
            return Math.Round(grAmount * Dec(txtPer.Text) / 100, 2);
        }

        private void txtPer_Leave(object sender, EventArgs e)
        {
            // Recomputes every row, ticked or not, so any hand-edited amount is overwritten when
            // the percent box loses focus.
            foreach (DataGridViewRow r in dgvGRs.Rows) r.Cells["Amount"].Value = Amount(Dec(r.Cells["GrAmount"].Value)).ToString("0.00");
            MakeTotal();
        }

        private void dgvGRs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes the total whenever a tick or an amount edit ends, so the grand total
            // follows the grid.
            MakeTotal();
        }

        private System.Collections.Generic.List<DataGridViewRow> Ticked
        {
            // An untouched checkbox cell holds null, which Convert.ToBoolean turns into false, so
            // such rows count as unticked.
            get { return dgvGRs.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Select"].Value)).ToList(); }
        }

        private void MakeTotal()
        {
            // Only ticked rows count; unticked rows keep their amounts but add nothing.
            txtGrandTotal.Text = Ticked.Sum(r => Dec(r.Cells["Amount"].Value)).ToString("0.00");
        }

        private void Validation()
        {
            if (PartyCode == null) throw new Exception("Select Party Properly");
            if (Ticked.Count == 0) throw new Exception("Select G.R.s to Bill");
            // The total is recomputed before it is tested, so the check sees the grid as it is now
            // rather than a stale box value.
            MakeTotal();
            if (Dec(txtGrandTotal.Text) <= 0) throw new Exception("Enter Supplementry Amount");
        }

        private void WriteBill()
        {
            string no = cbSppNo.Text.Trim();
            decimal total = Dec(txtGrandTotal.Text);
            InsUpDeleCall(" Insert into tptSupplementryInvoice (CompId, FnYrCode, SppInvoiceNo, SppInvoiceDate, SppLdgCode, SppPer, SppGrandTotal, SppRemarks) values (?, ?, ?, ?, ?, ?, ?, ?) ",
                          GeneralClass.CompID, GeneralClass.FnYrCode, no, dtpSppDate.Value.Date, PartyCode, Dec(txtPer.Text), total, txtRemarks.Text.Trim());
            // Serials start at 1 in grid order; fillBill reads details back ordered by SppSerial,
            // which restores the same order.
            int serial = 1;
            foreach (DataGridViewRow r in Ticked)
            {
                InsUpDeleCall(" Insert into tptSupplementryInvoiceDetails (CompId, FnYrCode, SppInvoiceNo, SppSerial, SppBookingNo, SppLrNo, SppGrAmount, SppAmount) values (?, ?, ?, ?, ?, ?, ?, ?) ",
                              GeneralClass.CompID, GeneralClass.FnYrCode, no, serial++, r.Cells["BookingNo"].Value.ToString(), r.Cells["LrNo"].Value.ToString(),
                              Dec(r.Cells["GrAmount"].Value), Dec(r.Cells["Amount"].Value));
                // Setting DocSuppleInvGen=1 keeps this G.R. out of other bills' Get G.R.s lists.
                // It stays available to this bill through the DocSuppleInvNo match.
                InsUpDeleCall(" Update tptBookingDocket set DocSuppleInvGen=1, DocSuppleInvNo=? Where DocBookingNo=? and CompId=? and FnYrCode=? ",
                              no, r.Cells["BookingNo"].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
            }
            // The party receives the total in the first amount position and the freight sales
            // ledger in the third. The second post is skipped when the setting is empty.
            PostLedger(AcTranType, PartyCode, no, dtpSppDate.Value, total, 0, 0);
            if (!String.IsNullOrEmpty(GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd))
                PostLedger(AcTranType, GeneralClass.TptBookingFreightSalesLdgCodeForBillNotReqrd, no, dtpSppDate.Value, 0, 0, total);
            PostBill(AcTranType, PartyCode, no, dtpSppDate.Value, total);
        }

        private void DeleteBill()
        {
            string no = cbSppNo.Text.Trim();
            // Releases every docket carrying this number, not just the ticked ones, before the
            // details, header and ledger entries are removed.
            InsUpDeleCall(" Update tptBookingDocket set DocSuppleInvGen=0, DocSuppleInvNo='' Where DocSuppleInvNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptSupplementryInvoiceDetails Where SppInvoiceNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptSupplementryInvoice Where SppInvoiceNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            UnpostLedger(AcTranType, no);
        }

        public override void SAVE()
        {
            try
            {
                // Refuses to save over an opened bill; changes to one go through MODIFY.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Supplementry Bill ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                // FindValue returning "" means the number is unused; any other value means it is
                // taken.
                if (FindValue(" Select SppInvoiceNo from tptSupplementryInvoice Where SppInvoiceNo=? and CompId=? and FnYrCode=? ", cbSppNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode) != "")
                    throw new Exception("Bill No. Already Exists");
                InTransaction(WriteBill);
                MessageBox.Show("Supplementry Bill Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // RefreshForm leaves a fresh screen with the next proposed number.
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
                if (!StatusCheck) throw new Exception("Open a Supplementry Bill First (List)");
                if (MessageBox.Show("Are you sure to Modify Supplementry Bill ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // The delete and rewrite go in one InTransaction call under the same number. G.R.s
                // unticked during the change are released by DeleteBill and not marked again by
                // WriteBill.
                InTransaction(() => { DeleteBill(); WriteBill(); });
                MessageBox.Show("Supplementry Bill Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open a Supplementry Bill First (List)");
                if (MessageBox.Show("Are you sure to Delete Supplementry Bill ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                // No Validation here; deleting only needs an opened bill and the rights.
                InTransaction(DeleteBill);
                MessageBox.Show("Supplementry Bill Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's supplementary bills in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            DataTable dt = SelectionQuery(" Select SppInvoiceNo from tptSupplementryInvoice Where CompId=? and FnYrCode=? Order By SppInvoiceDate, SppInvoiceNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbSppNo.DataSource = dt.AsEnumerable().Select(r => r["SppInvoiceNo"].ToString()).ToList();
            // The list opens only when the year has at least one bill.
            cbSppNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbSppNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter loads whatever number is typed or picked, even when it did not come from LIST.
            if (e.KeyChar == (char)Keys.Enter) fillBill(cbSppNo.Text);
        }

        private void fillBill(string no)
        {
            // G.R. dates are not stored in the details, so they come from the joined docket. Each
            // detail row repeats the header fields.
            DataTable dt = SelectionQuery(" Select SppInvoiceNo, SppInvoiceDate, Party, SppPer, SppRemarks, SppBookingNo, SppLrNo, SppGrAmount, SppAmount, DocLrDate from V_TptSuppleInvoiceRep " +
                                          " Left Join tptBookingDocket on tptBookingDocket.DocBookingNo=V_TptSuppleInvoiceRep.SppBookingNo and tptBookingDocket.CompId=V_TptSuppleInvoiceRep.CompId " +
                                          " Where SppInvoiceNo=? and V_TptSuppleInvoiceRep.CompId=? and V_TptSuppleInvoiceRep.FnYrCode=? Order By SppSerial ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Supplementry Bill Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Header values are taken from the first row, since every row repeats them.
            DataRow h = dt.Rows[0];
            cbSppNo.DataSource = null;
            cbSppNo.Text = h["SppInvoiceNo"].ToString();
            dtpSppDate.Value = Convert.ToDateTime(h["SppInvoiceDate"]);
            cbParty.Text = h["Party"].ToString();
            txtPer.Text = Dec(h["SppPer"]).ToString("0.00");
            txtRemarks.Text = h["SppRemarks"].ToString();
            dgvGRs.Rows.Clear();
            // Every loaded row is ticked, because all of them are on the saved bill.
            foreach (DataRow r in dt.Rows)
                dgvGRs.Rows.Add(true, r["SppBookingNo"].ToString(), r["SppLrNo"].ToString(), Convert.ToDateTime(r["DocLrDate"]).ToString("dd/MM/yyyy"),
                                Dec(r["SppGrAmount"]).ToString("0.00"), Dec(r["SppAmount"]).ToString("0.00"));
            MakeTotal();
            // Set only after a successful load; a "not found" returns earlier and leaves the mode
            // unchanged.
            StatusCheck = true;
        }

        public override void PRINT()
        {
            try
            {
                // Rights are checked before the open-bill check. The report reads its type and
                // bill number from these GeneralClass fields.
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("Open a Supplementry Bill First (List)");
                GeneralClass.RepSaleInvoiceType = "TptSupplementryInvoice";
                GeneralClass.repvar = cbSppNo.Text.Trim();
                OpenViewer(new RptSale());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
