/*
 * Loading the form clears it, LIST offers the year's receive and third-party issue numbers, and
 * pressing Enter in the combo calls fillReceive. fillReceive works out which pair of tables the
 * number belongs to and stores the details table, key column and column prefix in the form's
 * fields. SAVE and DELETE then build their update statements from those fields. Both apply their
 * updates to every ticked editable row inside InTransaction, then call fillReceive again so the
 * grid shows what was stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Marks the G.R.s of a received challan (tptDocChallanReceiveDetails of one receive number)
    /// or of a challan issued to a third party (tptDocChRecIssToThrDetails, its Dot* columns)
    /// delivered in one go: the ticked G.R.s get the delivery date, who delivered them, their
    /// delivery charges and demurrage and the totals the delivery register reads; DELETE makes
    /// the ticked ones pending again (1900-01-01). A G.R. delivered with an unloading report
    /// (frmTptDocketRecvdDelevery) is changed there, not here.
    /// </summary>
    public partial class frmTptChallanDelevery : frmTptEntryBase
    {
        private static readonly DateTime Pending = new DateTime(1900, 1, 1);
        private string RecvNo = "";
        // the details table of the number open, its key and its columns' prefix
        private string tblDet, KeyCol, dp;

        public frmTptChallanDelevery()
        {
            InitializeComponent();
        }

        private void frmTptChallanDelevery_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            RecvNo = "";
            cbRecvNo.DataSource = null;
            cbRecvNo.Text = "";
            lblRecvInfo.Text = "";
            // The delivery date starts at today, capped at the financial year's end. If today
            // falls after FinyrEnd, the picker shows FinyrEnd.
            dtpDeliveryDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            txtDeliveryBy.Text = "";
            dgvGRs.Rows.Clear();
        }

        /// <summary>Lists the year's receive and third-party issue numbers; Enter on one shows its G.R.s.</summary>
        public override void LIST()
        {
            DataTable dt = SelectionQuery(" Select tSchrRecvNo, tSchrRecvDate from tptDocChallanReceive Where CompId=? and FnYrCode=? Union All " +
                                          " Select tIthrRecvNo, tIthrRecvDate from tptDocChRecIssToThr Where CompId=? and FnYrCode=? Order By 2, 1 ",
                                          GeneralClass.CompID, GeneralClass.FnYrCode, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Only the numbers go into the combo; the dates serve just to order the list. The list
            // drops open only when the query returned rows.
            cbRecvNo.DataSource = dt.AsEnumerable().Select(r => r[0].ToString()).ToList();
            cbRecvNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbRecvNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) fillReceive(cbRecvNo.Text);
        }

        private void fillReceive(string no)
        {
            // a number the receive table does not hold is a third-party issue's
            bool thr = FindValue(" Select tSchrRecvNo from tptDocChallanReceive Where tSchrRecvNo=? and CompId=? and FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode) == "";
            // The prefix is put in front of column names. For example, "tIthr" turns RecvDate into
            // tIthrRecvDate and ChallanNo into tIthrChallanNo.
            string hp = thr ? "tIthr" : "tSchr", tblHead = thr ? "tptDocChRecIssToThr" : "tptDocChallanReceive";
            DataTable head = SelectionQuery(" Select " + hp + "RecvDate, " + hp + "ChallanNo, Party from " + tblHead + " Left Join mLedger on " + tblHead + "." + hp + "VehCode=mLedger.LdgCode " +
                                            " Where " + hp + "RecvNo=? and " + tblHead + ".CompId=? and " + tblHead + ".FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            if (head.Rows.Count == 0)
            {
                MessageBox.Show("Receive/Issue No. Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // These fields and RecvNo are set only after the head row is found. A number that is
            // not found therefore leaves the previously opened receive in place for SAVE and
            // DELETE.
            tblDet = tblHead + "Details"; KeyCol = hp + "RecvNo"; dp = thr ? "Dot" : "Dor";
            RecvNo = no.Trim();
            cbRecvNo.DataSource = null;
            cbRecvNo.Text = RecvNo;
            lblRecvInfo.Text = "Date : " + Convert.ToDateTime(head.Rows[0][0]).ToString("dd/MM/yyyy") + ", Challan : " + head.Rows[0][1] + ", Vehicle : " + head.Rows[0][2];
            dgvGRs.Rows.Clear();
            // The third-party query renames its Dot columns to the Dor names and returns an empty
            // DorUrNo. This lets the loop below read both sources the same way, so third-party
            // G.R.s are never made read-only.
            DataTable dt = thr
                ? SelectionQuery(" Select DotBookingNo as DorBookingNo, DotLrNo as DorLrNo, Party as Consignee, DotPayMode as DorPayMode, DotFreight as DorFreight, DotDeleveryCharges as DorDeleveryCharges, " +
                                 " DotDemmurage as DorDemmurage, DotDeleveryDate as DorDeleveryDate, DotDeleveryDoneBy as DorDeleveryDoneBy, '' as DorUrNo from tptDocChRecIssToThrDetails " +
                                 " Left Join mLedger on tptDocChRecIssToThrDetails.DotConsignee=mLedger.LdgCode Where tIthrRecvNo=? and tptDocChRecIssToThrDetails.CompId=? and tptDocChRecIssToThrDetails.FnYrCode=? Order By DotSerial ",
                                 RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode)
                : SelectionQuery(" Select DorBookingNo, DorLrNo, Consignee, DorPayMode, DorFreight, DorDeleveryCharges, DorDemmurage, DorDeleveryDate, DorDeleveryDoneBy, DorUrNo " +
                                 " from V_TptDocRecvWithDelvDetails Where tSchrRecvNo=? and CompId=? and FnYrCode=? Order By DorSerial ", RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in dt.Rows)
            {
                // A G.R. counts as delivered when its stored date differs from Pending, and that
                // value pre-sets its tick box.
                bool delivered = Convert.ToDateTime(r["DorDeleveryDate"]) != Pending;
                // The values are passed in the grid's column order: Select, BookingNo, LrNo,
                // Consignee, PayMode, Freight, DeleveryCharges, Demmurage, DeliveredOn, DoneBy,
                // UrNo.
                int i = dgvGRs.Rows.Add(delivered, r["DorBookingNo"], r["DorLrNo"], r["Consignee"], r["DorPayMode"], Dec(r["DorFreight"]).ToString("0.00"),
                                        Dec(r["DorDeleveryCharges"]).ToString("0.00"), Dec(r["DorDemmurage"]).ToString("0.00"),
                                        delivered ? Convert.ToDateTime(r["DorDeleveryDate"]).ToString("dd/MM/yyyy") : "", r["DorDeleveryDoneBy"].ToString().Trim(), r["DorUrNo"].ToString());
                // a G.R. with an unloading report is kept as that screen left it
                if (r["DorUrNo"].ToString() != "") dgvGRs.Rows[i].ReadOnly = true;
            }
        }

        /// <summary>The ticked G.R.s this screen may change: those without an unloading report.</summary>
        private System.Collections.Generic.List<DataGridViewRow> Ticked
        {
            // The list is rebuilt on every access. A row with a U.R. number is left out even when
            // it is ticked.
            get { return dgvGRs.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Select"].Value) && Convert.ToString(r.Cells["UrNo"].Value) == "").ToList(); }
        }

        public override void SAVE()
        {
            try
            {
                // The checks run in order: a receive must be open, at least one editable row must
                // be ticked, and a deliverer must be named. Each failure is reported by the catch
                // below.
                if (RecvNo == "") throw new Exception("Select Receive/Issue No. Properly");
                if (Ticked.Count == 0) throw new Exception("Tick the G.R.s Delivered");
                if (txtDeliveryBy.Text.Trim() == "") throw new Exception("Enter Delivery Done By");
                if (MessageBox.Show("Are you sure to Save Delivery Status ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // The user confirms before the rights check, so a user without save rights is
                // asked to confirm first and is refused afterwards.
                CheckRights("OpSave");
                InTransaction(() =>
                {
                    foreach (DataGridViewRow r in Ticked)
                    {
                        // The delivery charges and demurrage are taken from the editable cells, so
                        // the user can change them before saving.
                        decimal charges = Dec(r.Cells["DeleveryCharges"].Value), demmurage = Dec(r.Cells["Demmurage"].Value);
                        // the consignee pays a To Pay G.R.'s freight with the charges
                        decimal total = (Convert.ToString(r.Cells["PayMode"].Value).Trim() == "To Pay" ? Dec(r.Cells["Freight"].Value) : 0) + charges + demmurage;
                        // In the format string, {0} is the details table, {1} the column prefix
                        // and {2} the key column. For a received challan this produces
                        // DorDeleveryCharges and so on, and the row is matched by booking number
                        // within the open number, company and year.
                        InsUpDeleCall(string.Format(" Update {0} set {1}DeleveryCharges=?, {1}Demmurage=?, {1}TotalAmount=?, {1}Tax=0, {1}GrandTotal=?, {1}DeleveryDate=?, {1}DeleveryDoneBy=? " +
                                                    " Where {1}BookingNo=? and {2}=? and CompId=? and FnYrCode=? ", tblDet, dp, KeyCol),
                                      charges, demmurage, total, total, dtpDeliveryDate.Value.Date, txtDeliveryBy.Text.Trim(), r.Cells["BookingNo"].Value.ToString(), RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                    }
                });
                MessageBox.Show("Delivery Status Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading shows the saved date and deliverer and keeps the rows ticked.
                fillReceive(RecvNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void MODIFY()
        {
            // The update overwrites whatever delivery values a row already holds, so changing a
            // delivery is the same operation as saving it.
            SAVE();
        }

        public override void DELETE()
        {
            try
            {
                if (RecvNo == "") throw new Exception("Select Receive/Issue No. Properly");
                if (Ticked.Count == 0) throw new Exception("Tick the G.R.s to Make Pending");
                if (MessageBox.Show("Are you sure to Delete Delivery Status ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(() =>
                {
                    // Each ticked editable row gets zero amounts, a blank deliverer and the
                    // Pending date. The reload then reads that date as undelivered and unticks the
                    // row.
                    foreach (DataGridViewRow r in Ticked)
                        InsUpDeleCall(string.Format(" Update {0} set {1}DeleveryCharges=0, {1}Demmurage=0, {1}TotalAmount=0, {1}Tax=0, {1}GrandTotal=0, {1}DeleveryDate=?, {1}DeleveryDoneBy=' ' " +
                                                    " Where {1}BookingNo=? and {2}=? and CompId=? and FnYrCode=? ", tblDet, dp, KeyCol), Pending, r.Cells["BookingNo"].Value.ToString(), RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                });
                MessageBox.Show("Delivery Status Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                fillReceive(RecvNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
