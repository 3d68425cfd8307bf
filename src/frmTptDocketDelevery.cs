/*
 * Records the unloading report for one G.R. of the current company and year, together with the
 * docket's delivery fields, and later reopens, rewrites or removes it. A G.R. picked in the number
 * box is turned into its booking number through the pending list loaded by RefreshForm, and every
 * write is keyed on that number. The amount boxes are re-formatted when focus leaves them, and the
 * read-only net is recomputed each time. StatusCheck splits the form into two modes: a new report
 * can only be saved, while one opened from LIST can only be modified, deleted or printed. Each of
 * these actions confirms with the user, checks rights and then runs its writes inside
 * InTransaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A self-booked G.R.'s arrival, unloading and proof of delivery with its unloading report
    /// (U.R.): the report's additions (loading, unloading, detention, extra, other charges) and
    /// deductions (shortage, damage) go to tptBookingDocketDelvDet, and the docket gets its
    /// delivery (DocDelevery when the POD is received, DocDeleveryDoneBy, DocArrivalDate,
    /// DocUnloadingDate), which the G.R./L.R. register, the booked list and the bill read.
    /// Deleting the U.R. makes the G.R. pending again. PRINT shows the U.R. through
    /// RptVouchers' "UnloadingReport". Where the vehicle ledgers wait for the POD, the POD posts
    /// them.
    /// </summary>
    public partial class frmTptDocketDelevery : frmTptEntryBase
    {
        /// <summary>
        /// Written into the docket's arrival and unloading dates when a report is deleted, so the
        /// G.R. carries no delivery times.
        /// </summary>
        private static readonly DateTime Pending = new DateTime(1900, 1, 1);
        /// <summary>
        /// Set only at the end of fillUr and cleared by RefreshForm. SAVE refuses when it is true,
        /// MODIFY, DELETE and PRINT require it, and cbGRNo_Leave ignores leaves while it is set.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Null until a typed G.R. matches the pending list or a stored report is opened;
        /// Validation rejects null.
        /// </summary>
        private string BookingNo;
        /// <summary>
        /// The pending G.R.s from RefreshForm, kept so that the G.R. text chosen in cbGRNo can be
        /// mapped back to DocBookingNo.
        /// </summary>
        private DataTable dtGrNos;

        public frmTptDocketDelevery()
        {
            InitializeComponent();
        }

        private void frmTptDocketDelevery_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            BookingNo = null;
            cbUrNo.DataSource = null;
            // Drops any list LIST bound, then proposes the next number from NextNo, using the
            // prefix and the query over this company's and year's existing U.R. numbers.
            cbUrNo.Text = NextNo("UR-", " Select DocUrNo from tptBookingDocketDelvDet Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Today's date, held to the year end: a form opened after FinyrEnd gets FinyrEnd
            // itself.
            dtpUrDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            // the G.R.s booked here that have no U.R. yet
            dtGrNos = SelectionQuery(" Select DocLrNo, DocBookingNo from tptBookingDocket Where CompId=? and FnYrCode=? and DocCancel=0 and DocBookingNo Not In " +
                                     " (Select DocBookingNo from tptBookingDocketDelvDet Where CompId=?) Order By DocLrNo ", GeneralClass.CompID, GeneralClass.FnYrCode, GeneralClass.CompID);
            // The subquery filters on company only, so a G.R. with a U.R. in any year stays off
            // the list. The box shows the G.R. numbers alone, and the booking number is looked up
            // again on leave.
            cbGRNo.DataSource = dtGrNos.AsEnumerable().Select(r => r["DocLrNo"].ToString()).ToList();
            // Nothing is preselected, so BookingNo stays null until the user leaves the box with a
            // matching number.
            cbGRNo.SelectedIndex = -1;
            cbGRNo.Text = "";
            cbGRNo.Enabled = true;
            lblGrInfo.Text = "";
            // Both times start at the U.R. date, which passes the unloading-before-arrival check
            // until the user edits them.
            dtpArrival.Value = dtpUnloading.Value = dtpUrDate.Value;
            txtDeliveryBy.Text = "";
            chbPOD.Checked = true;
            // Resets all seven amount boxes; the MakeNet call below then shows 0.00.
            foreach (TextBox t in Amounts) t.Text = "0.00";
            MakeNet();
        }

        private TextBox[] Amounts
        {
            // A fresh array on each read, with the five additions followed by the two deductions;
            // RefreshForm uses it to reset the boxes.
            get { return new[] { txtLoadingAmt, txtUnloadAmt, txtDetenAmt, txtExtraAmt, txtOthCharges, txtDeducShort, txtDeducDamage }; }
        }

        private void MakeNet()
        {
            // Net is the five additions minus shortage and damage. For example, loading 100,
            // detention 50 and shortage 30 give 120.00. The net itself is never written to the
            // database.
            txtNet.Text = (Dec(txtLoadingAmt.Text) + Dec(txtUnloadAmt.Text) + Dec(txtDetenAmt.Text) + Dec(txtExtraAmt.Text) + Dec(txtOthCharges.Text)
                           - Dec(txtDeducShort.Text) - Dec(txtDeducDamage.Text)).ToString("0.00");
        }

        /// <summary>
        /// Shared by all seven amount boxes: the box's text is re-parsed through Dec and shown with
        /// two decimals, then the net is refreshed.
        /// </summary>
        private void Amount_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = Dec(((TextBox)sender).Text).ToString("0.00");
            MakeNet();
        }

        private void cbGRNo_Leave(object sender, EventArgs e)
        {
            // While a stored report is open, the G.R. box is disabled, and this keeps the
            // BookingNo set by fillUr from being overwritten.
            if (StatusCheck) return;
            // Needs an exact text match on DocLrNo. With no match the result is null, which clears
            // the info label and fails Validation; with duplicates the first row in DocLrNo order
            // wins.
            BookingNo = dtGrNos.AsEnumerable().Where(r => r["DocLrNo"].ToString() == cbGRNo.Text).Select(r => r["DocBookingNo"].ToString()).FirstOrDefault();
            ShowGr();
        }

        private void ShowGr()
        {
            lblGrInfo.Text = "";
            if (BookingNo == null) return;
            DataTable dt = SelectionQuery(" Select Party, FromStn, ToStn, DocGrandTotal from V_TptBookingDocket Where DocBookingNo=? and CompId=? ", BookingNo, GeneralClass.CompID);
            // With no row in the view, the label is left blank.
            if (dt.Rows.Count > 0)
                lblGrInfo.Text = dt.Rows[0]["Party"] + ", " + dt.Rows[0]["FromStn"] + " To " + dt.Rows[0]["ToStn"] + ", Amount : " + Dec(dt.Rows[0]["DocGrandTotal"]).ToString("0.00");
        }

        private void Validation()
        {
            if (BookingNo == null) throw new Exception("Select G.R. No. Properly");
            if (txtDeliveryBy.Text.Trim() == "") throw new Exception("Enter Delivery Done By");
            // Each check throws, and the caller's catch shows the message, so nothing is written.
            if (dtpUnloading.Value < dtpArrival.Value) throw new Exception("Unloading Before Arrival");
            MakeNet();
        }

        private void WriteDelivery()
        {
            // Stores only the date part of the U.R. date. The amounts are re-parsed from the box
            // texts rather than taken from the net.
            InsUpDeleCall(" Insert into tptBookingDocketDelvDet (DocBookingNo, CompId, FnYrCode, DocUrNo, DocUrDate, DocUrUnLoadAmt, DocUrDetenAmt, DocUrDeducAmtShort, DocUrDeducAmtDiamage, DocUrOthCharges, DocUrLoadingAmt, DocUrExtraAmt) " +
                          " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                          BookingNo, GeneralClass.CompID, GeneralClass.FnYrCode, cbUrNo.Text.Trim(), dtpUrDate.Value.Date, Dec(txtUnloadAmt.Text), Dec(txtDetenAmt.Text),
                          Dec(txtDeducShort.Text), Dec(txtDeducDamage.Text), Dec(txtOthCharges.Text), Dec(txtLoadingAmt.Text), Dec(txtExtraAmt.Text));
            // The arrival and unloading values keep their time of day. The POD checkbox becomes
            // DocDelevery, so an unchecked box saves the report but leaves the docket undelivered.
            InsUpDeleCall(" Update tptBookingDocket set DocDelevery=?, DocDeleveryDoneBy=?, DocArrivalDate=?, DocUnloadingDate=? Where DocBookingNo=? and CompId=? and FnYrCode=? ",
                          chbPOD.Checked, txtDeliveryBy.Text.Trim(), dtpArrival.Value, dtpUnloading.Value, BookingNo, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        /// <summary>
        /// With the vehicle ledgers held back until the POD (Settings › Transport, Vehicle Ledger
        /// Effect After POD), the challan carrying the G.R. posted none: the POD saved here posts
        /// them, unless they are posted already, through the screen that issued the challan (the
        /// docket screen for a "Full" one, issued on the docket, else the challan screen), filled
        /// before the save's transaction. Null when nothing waits.
        /// </summary>
        private Action VehLedgersAfterPod()
        {
            // The setting is compared as the string "True". Nothing is posted unless that setting
            // is on and the POD box is checked.
            if (GeneralClass.VehLedgerEffectAfterPODReqrd != "True" || !chbPOD.Checked) return null;
            // Finds an uncancelled 'General' challan carrying this booking that has no party
            // ledger row under its number for its vehicle or broker code. Only the first row is
            // used.
            DataTable dt = SelectionQuery(" Select tptDocChallan.tSchChallanNo, tSchBookingType from tptDocChallanDetails " +
                                          " Join tptDocChallan on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo and tptDocChallan.CompId=tptDocChallanDetails.CompId " +
                                          " Where tSchBookingNo=? and tSchEntType='General' and tSchCancel=0 and tptDocChallanDetails.CompId=? and tptDocChallanDetails.FnYrCode=? and Not Exists " +
                                          " (Select PLTranNo from tPartyLedger Where PLTranNo=tptDocChallan.tSchChallanNo and PLLdgCode In (tSchVehCode, tSchBrokCode) and tPartyLedger.CompId=tptDocChallan.CompId) ",
                                          BookingNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            if (dt.Rows.Count == 0) return null;
            string challan = dt.Rows[0][0].ToString();
            // Each screen's VehLedgersAfterPod gives back a posting action that takes the
            // transaction, or null. The docket screen is keyed by booking number and the challan
            // screen by challan number.
            Action<OleDbTransaction> post = dt.Rows[0][1].ToString() == "Full" ? new frmTptBookingDocket().VehLedgersAfterPod(BookingNo)
                                                                               : new frmTptDocketChallan().VehLedgersAfterPod(challan);
            if (post == null) return null;
            // OlTrSave is read when the action runs, which SAVE and MODIFY do inside
            // InTransaction, not when it is built here.
            return () => post(OlTrSave);
        }

        private void DeleteDelivery()
        {
            // Deletes by the number in the box, then resets the docket through BookingNo, which
            // fillUr set to the opened report's booking.
            InsUpDeleCall(" Delete from tptBookingDocketDelvDet Where DocUrNo=? and CompId=? and FnYrCode=? ", cbUrNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Update tptBookingDocket set DocDelevery=0, DocDeleveryDoneBy='', DocArrivalDate=?, DocUnloadingDate=? Where DocBookingNo=? and CompId=? and FnYrCode=? ",
                          Pending, Pending, BookingNo, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            try
            {
                // A stored report is open, so an insert here would repeat its U.R. number.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Unloading Report ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                // The ledger lookup and the posting screens' queries run before the transaction;
                // only the writes and the posting run inside it.
                Action post = VehLedgersAfterPod();
                InTransaction(() => { WriteDelivery(); if (post != null) post(); });
                MessageBox.Show("Unloading Report Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open an Unloading Report First (List)");
                if (MessageBox.Show("Are you sure to Modify Unloading Report ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                Action post = VehLedgersAfterPod();
                // Deleting and then rewriting keeps the same U.R. number and booking. The docket
                // is reset to pending and then set again from the form, and the ledger lookup
                // above ran against the data as it stood before the delete.
                InTransaction(() => { DeleteDelivery(); WriteDelivery(); if (post != null) post(); });
                MessageBox.Show("Unloading Report Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open an Unloading Report First (List)");
                if (MessageBox.Show("Are you sure to Delete Unloading Report ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                // Only the report row and the docket's delivery fields change; no vehicle ledger
                // posting is touched here.
                InTransaction(DeleteDelivery);
                MessageBox.Show("Unloading Report Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's unloading reports in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            DataTable dt = SelectionQuery(" Select DocUrNo from tptBookingDocketDelvDet Where CompId=? and FnYrCode=? Order By DocUrDate, DocUrNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbUrNo.DataSource = dt.AsEnumerable().Select(r => r["DocUrNo"].ToString()).ToList();
            // The list is dropped open only when the year has reports.
            cbUrNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbUrNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Opens whatever text is in the box, whether picked from the list or typed.
            if (e.KeyChar == (char)Keys.Enter) fillUr(cbUrNo.Text);
        }

        private void fillUr(string no)
        {
            DataTable dt = SelectionQuery(" Select * from V_TptDocUnloadingRep Where DocUrNo=? and CompId=? and FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            // When the report is not found, the form keeps its current contents and mode.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Unloading Report Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow r = dt.Rows[0];
            // Unbinds the list so the box can hold the stored number as plain text.
            cbUrNo.DataSource = null;
            cbUrNo.Text = r["DocUrNo"].ToString();
            dtpUrDate.Value = Convert.ToDateTime(r["DocUrDate"]);
            BookingNo = r["DocBookingNo"].ToString();
            // The G.R. is shown as plain text and locked, because a G.R. that has a U.R. is not in
            // the pending list and cannot be changed here.
            cbGRNo.DataSource = null;
            cbGRNo.Text = r["DocLrNo"].ToString();
            cbGRNo.Enabled = false;
            ShowGr();
            dtpArrival.Value = Convert.ToDateTime(r["DocArrivalDate"]);
            dtpUnloading.Value = Convert.ToDateTime(r["DocUnloadingDate"]);
            txtDeliveryBy.Text = r["DocDeleveryDoneBy"].ToString();
            chbPOD.Checked = Convert.ToBoolean(r["DocDelevery"]);
            txtLoadingAmt.Text = Dec(r["DocUrLoadingAmt"]).ToString("0.00");
            txtUnloadAmt.Text = Dec(r["DocUrUnLoadAmt"]).ToString("0.00");
            txtDetenAmt.Text = Dec(r["DocUrDetenAmt"]).ToString("0.00");
            txtExtraAmt.Text = Dec(r["DocUrExtraAmt"]).ToString("0.00");
            txtOthCharges.Text = Dec(r["DocUrOthCharges"]).ToString("0.00");
            txtDeducShort.Text = Dec(r["DocUrDeducAmtShort"]).ToString("0.00");
            txtDeducDamage.Text = Dec(r["DocUrDeducAmtDiamage"]).ToString("0.00");
            MakeNet();
            // Set last, after every field is filled from the row.
            StatusCheck = true;
        }

        public override void PRINT()
        {
            try
            {
                // Here rights are checked before the mode, unlike MODIFY and DELETE.
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("Open an Unloading Report First (List)");
                // The report name and U.R. number are put on GeneralClass before the viewer opens.
                GeneralClass.RepVoucName = "UnloadingReport";
                GeneralClass.repvar = cbUrNo.Text.Trim();
                OpenViewer(new RptVouchers());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
