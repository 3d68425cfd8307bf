/*
 * Works out, stores and prints one commission per receipt or issue number for the current company
 * and year. The constructor picks the mode once and fixes the table names and column prefixes that
 * every query splices in. fillReceive loads the header, the G.R. rows and their totals, and any
 * saved commission, which sets StatusCheck. SAVE, MODIFY, DELETE and PRINT each accept or refuse
 * their action on that flag. MakeCommission recomputes the amount whenever the basis changes or
 * the % box is left.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The commission taken on a challan receipt (tptDocChallanRecvCommDet) or on an issue to a
    /// third party (tptDocChRecIssToThrCommDet): the receipt's G.R.s and totals, the basis (the
    /// To Pay freight or the weight, as the challan works its commission out), the % and the
    /// amount. The menu sets the mode (GeneralClass.TptChallanReceiveOrIssToThrMode);
    /// frmTptDocketChallanReceive opens it after a save with only the number
    /// (BillChhNoForOpen, isfromDoubleclick), so then the mode is that of the table holding the
    /// number. PRINT shows a receipt's commission through RptVouchers'
    /// "TptRecvdChallanCommReport".
    /// </summary>
    public partial class frmTptDocChallanRecvCommDetails : frmTptEntryBase
    {
        /// <summary>
        /// Both are set only in the constructor. OpenNo stays null unless the form was opened by
        /// double-click.
        /// </summary>
        private readonly string Mode, OpenNo;
        // the receipt's tables and the prefixes of their columns, by mode
        private readonly string tblHead, tblDet, tblComm, KeyCol, hp, dp, cp;
        /// <summary>
        /// True only after fillReceive finds a saved commission row for RecvNo. SAVE needs it
        /// false, while MODIFY, DELETE and PRINT need it true.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Set only once a header row is found. While it is empty, Validation refuses to save.
        /// </summary>
        private string RecvNo = "";

        public frmTptDocChallanRecvCommDetails()
        {
            InitializeComponent();
            Mode = GeneralClass.TptChallanReceiveOrIssToThrMode == "ChallanIssToThr" ? "ChallanIssToThr" : "ChallanReceived";
            if (GeneralClass.isfromDoubleclick)
            {
                OpenNo = GeneralClass.BillChhNoForOpen;
                // A number found in tptDocChallanReceive for this company and year gives
                // ChallanReceived. When FindValue returns an empty string for it, the mode is
                // ChallanIssToThr.
                Mode = FindValue(" Select tSchrRecvNo from tptDocChallanReceive Where tSchrRecvNo=? and CompId=? and FnYrCode=? ",
                                 OpenNo, GeneralClass.CompID, GeneralClass.FnYrCode) != "" ? "ChallanReceived" : "ChallanIssToThr";
            }
            // The prefixes are joined to fixed suffixes, e.g. hp "tSchr" plus "RecvDate" gives
            // tSchrRecvDate, and cp "tIthrc" plus "CommPer" gives tIthrcCommPer.
            if (Mode == "ChallanReceived")
            {
                tblHead = "tptDocChallanReceive"; tblDet = "tptDocChallanReceiveDetails"; tblComm = "tptDocChallanRecvCommDet";
                KeyCol = "tSchrRecvNo"; hp = "tSchr"; dp = "Dor"; cp = "tSchc";
            }
            else
            {
                tblHead = "tptDocChRecIssToThr"; tblDet = "tptDocChRecIssToThrDetails"; tblComm = "tptDocChRecIssToThrCommDet";
                KeyCol = "tIthrRecvNo"; hp = "tIthr"; dp = "Dot"; cp = "tIthrc";
                this.Text = "CHALLAN COMMISSION DETAILS (THIRD PARTY)";
                lblRecvNo.Text = "Issue No.";
            }
        }

        private void frmTptDocChallanRecvCommDetails_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
            // The opened number is loaded after the reset, so its data is not cleared again.
            if (OpenNo != null) fillReceive(OpenNo);
        }

        public override void RefreshForm()
        {
            // Clearing the flag and the number here means nothing counts as loaded after a reset.
            StatusCheck = false;
            RecvNo = "";
            cbRecvNo.DataSource = null;
            cbRecvNo.Text = "";
            lblRecvInfo.Text = "";
            dgvGRs.Rows.Clear();
            txtTotalCases.Text = txtTotalWeight.Text = txtTotalFreight.Text = txtToPay.Text = "0.00";
            // Index 0 is the To Pay basis in MakeCommission. If the index changes here,
            // SelectedIndexChanged recomputes from the zeroed totals.
            cbCommBaseOn.SelectedIndex = 0;
            txtCommPer.Text = "0.00";
            txtCommAmt.Text = "0.00";
            txtRemarks.Text = "";
        }

        /// <summary>Lists the year's receipt (or issue) numbers; Enter on one opens it.</summary>
        public override void LIST()
        {
            // Numbers are listed by receipt date, then by number.
            DataTable dt = SelectionQuery(" Select " + KeyCol + " from " + tblHead + " Where CompId=? and FnYrCode=? Order By " + hp + "RecvDate, " + KeyCol,
                                          GeneralClass.CompID, GeneralClass.FnYrCode);
            cbRecvNo.DataSource = dt.AsEnumerable().Select(r => r[0].ToString()).ToList();
            // The list drops down only when it holds at least one number.
            cbRecvNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbRecvNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) fillReceive(cbRecvNo.Text);
        }

        /// <summary>Shows a receipt's G.R.s and totals, and its commission when one is saved.</summary>
        private void fillReceive(string no)
        {
            DataTable head = SelectionQuery(" Select " + hp + "RecvDate, " + hp + "ChallanNo, Party from " + tblHead + " Left Join mLedger on " + tblHead + "." + hp + "LdgCode=mLedger.LdgCode " +
                                            " Where " + KeyCol + "=? and " + tblHead + ".CompId=? and " + tblHead + ".FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            // An unknown number leaves the form untouched, because RefreshForm runs only after the
            // header is found.
            if (head.Rows.Count == 0)
            {
                MessageBox.Show("Receive No. Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Resets the grid, totals and StatusCheck, so nothing from an earlier receipt carries
            // over.
            RefreshForm();
            RecvNo = no.Trim();
            cbRecvNo.Text = RecvNo;
            lblRecvInfo.Text = "Date : " + Convert.ToDateTime(head.Rows[0][0]).ToString("dd/MM/yyyy") + ", Challan : " + head.Rows[0][1] + ", Party : " + head.Rows[0][2];
            // This detail query filters by company but not by year, unlike the header and
            // commission queries.
            DataTable dt = SelectionQuery(" Select " + dp + "LrNo, Party, " + dp + "NoOfCase, " + dp + "ChargedWeight, " + dp + "PayMode, " + dp + "Freight from " + tblDet +
                                          " Left Join mLedger on " + tblDet + "." + dp + "Consignee=mLedger.LdgCode Where " + KeyCol + "=? and " + tblDet + ".CompId=? Order By " + dp + "Serial ",
                                          RecvNo, GeneralClass.CompID);
            foreach (DataRow r in dt.Rows)
                dgvGRs.Rows.Add(r[0].ToString(), r[1].ToString(), Dec(r[2]).ToString("0"), Dec(r[3]).ToString("0.000"), r[4].ToString(), Dec(r[5]).ToString("0.00"));
            txtTotalCases.Text = dt.AsEnumerable().Sum(r => Dec(r[2])).ToString("0");
            txtTotalWeight.Text = dt.AsEnumerable().Sum(r => Dec(r[3])).ToString("0.000");
            txtTotalFreight.Text = dt.AsEnumerable().Sum(r => Dec(r[5])).ToString("0.00");
            // Only rows whose trimmed pay mode is exactly "To Pay" count. For example, 1200 To
            // Pay, 800 Paid and 500 To Pay give a freight total of 2500 and a To Pay total of
            // 1700.
            txtToPay.Text = dt.AsEnumerable().Where(r => r[4].ToString().Trim() == "To Pay").Sum(r => Dec(r[5])).ToString("0.00");

            DataTable comm = SelectionQuery(" Select " + cp + "CommBaseOn, " + cp + "CommPer, " + cp + "Commission, " + cp + "Remarks from " + tblComm +
                                            " Where " + KeyCol + "=? and CompId=? and FnYrCode=? ", RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Only the first commission row is read.
            if (comm.Rows.Count > 0)
            {
                cbCommBaseOn.Text = comm.Rows[0][0].ToString();
                txtCommPer.Text = Dec(comm.Rows[0][1]).ToString("0.00");
                txtCommAmt.Text = Dec(comm.Rows[0][2]).ToString("0.00");
                txtRemarks.Text = comm.Rows[0][3].ToString();
                StatusCheck = true;
            }
        }

        /// <summary>
        /// The % of the To Pay total (Freight) or of the total weight (Weight), as the challan
        /// works it out: 5% of a To Pay total of 2000 gives 100.00.
        /// </summary>
        private void MakeCommission()
        {
            // Any index other than 0 uses the weight total. For example, 2% of a weight of 12.500
            // gives 0.25.
            decimal basis = cbCommBaseOn.SelectedIndex == 0 ? Dec(txtToPay.Text) : Dec(txtTotalWeight.Text);
            // The result is rounded to two places before it is shown. The saved amount is this
            // text, not a fresh calculation.
            txtCommAmt.Text = Math.Round(basis * Dec(txtCommPer.Text) / 100, 2).ToString("0.00");
        }

        private void cbCommBaseOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakeCommission();
        }

        private void txtCommPer_Leave(object sender, EventArgs e)
        {
            MakeCommission();
        }

        private void Validation()
        {
            // Both checks throw, and the calling action's catch shows the message.
            if (RecvNo == "") throw new Exception("Select Receive No. Properly");
            // An amount of zero or less is refused, so a 0% commission cannot be stored.
            if (Dec(txtCommAmt.Text) <= 0) throw new Exception("Enter Commission");
        }

        private void WriteCommission()
        {
            // The basis is stored as the combo's text, which fillReceive writes back into
            // cbCommBaseOn.Text.
            InsUpDeleCall(" Insert into " + tblComm + " (" + KeyCol + ", CompId, FnYrCode, " + cp + "CommBaseOn, " + cp + "CommPer, " + cp + "Commission, " + cp + "Remarks) values (?, ?, ?, ?, ?, ?, ?) ",
                          RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode, cbCommBaseOn.Text, Dec(txtCommPer.Text), Dec(txtCommAmt.Text), txtRemarks.Text.Trim());
        }

        private void DeleteCommission()
        {
            InsUpDeleCall(" Delete from " + tblComm + " Where " + KeyCol + "=? and CompId=? and FnYrCode=? ", RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            try
            {
                // Only one commission may exist per number, so a loaded one must be changed
                // through MODIFY.
                if (StatusCheck) throw new Exception("Commission Already Saved, Use Modify");
                if (MessageBox.Show("Are you sure to Save Commission Details ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                InTransaction(WriteCommission);
                MessageBox.Show("Commission Details Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloading reads the new row back, which sets StatusCheck to true.
                fillReceive(RecvNo);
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
                if (!StatusCheck) throw new Exception("No Commission Saved for this Receive No.");
                if (MessageBox.Show("Are you sure to Modify Commission Details ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // The row is replaced by deleting it and inserting it again, both inside one
                // InTransaction call.
                InTransaction(() => { DeleteCommission(); WriteCommission(); });
                MessageBox.Show("Commission Details Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                fillReceive(RecvNo);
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
                if (!StatusCheck) throw new Exception("No Commission Saved for this Receive No.");
                if (MessageBox.Show("Are you sure to Delete Commission Details ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // Delete does not run Validation, so it goes ahead even when the amount box reads
                // zero.
                CheckRights("OpDelete");
                InTransaction(DeleteCommission);
                MessageBox.Show("Commission Details Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The reset also clears RecvNo, so a receipt must be picked again.
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void PRINT()
        {
            try
            {
                // Unlike the other actions, the rights check here runs before the status checks.
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("No Commission Saved for this Receive No.");
                // Only received challans have a print, and an issue to a third party is refused.
                if (Mode != "ChallanReceived") throw new Exception("No Print for Issue to Third Party");
                GeneralClass.RepVoucName = "TptRecvdChallanCommReport";
                // The report takes the number to show from GeneralClass.repvar, which is set
                // together with RepVoucName.
                GeneralClass.repvar = RecvNo;
                OpenViewer(new RptVouchers());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
