using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Marks the G.R.s of a received challan (tptDocChallanReceiveDetails of one receive number)
    /// delivered in one go: the ticked G.R.s get the delivery date, who delivered them, their
    /// delivery charges and demurrage and the totals the delivery register reads; DELETE makes
    /// the ticked ones pending again (1900-01-01). A G.R. delivered with an unloading report
    /// (frmTptDocketRecvdDelevery) is changed there, not here.
    /// </summary>
    public partial class frmTptChallanDelevery : frmTptEntryBase
    {
        private static readonly DateTime Pending = new DateTime(1900, 1, 1);
        private string RecvNo = "";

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
            dtpDeliveryDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            txtDeliveryBy.Text = "";
            dgvGRs.Rows.Clear();
        }

        /// <summary>Lists the year's receive numbers; Enter on one shows its G.R.s.</summary>
        public override void LIST()
        {
            DataTable dt = SelectionQuery(" Select tSchrRecvNo from tptDocChallanReceive Where CompId=? and FnYrCode=? Order By tSchrRecvDate, tSchrRecvNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbRecvNo.DataSource = dt.AsEnumerable().Select(r => r[0].ToString()).ToList();
            cbRecvNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbRecvNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) fillReceive(cbRecvNo.Text);
        }

        private void fillReceive(string no)
        {
            DataTable head = SelectionQuery(" Select tSchrRecvDate, tSchrChallanNo, Party from tptDocChallanReceive Left Join mLedger on tptDocChallanReceive.tSchrVehCode=mLedger.LdgCode " +
                                            " Where tSchrRecvNo=? and tptDocChallanReceive.CompId=? and tptDocChallanReceive.FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            if (head.Rows.Count == 0)
            {
                MessageBox.Show("Receive No. Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RecvNo = no.Trim();
            cbRecvNo.DataSource = null;
            cbRecvNo.Text = RecvNo;
            lblRecvInfo.Text = "Date : " + Convert.ToDateTime(head.Rows[0][0]).ToString("dd/MM/yyyy") + ", Challan : " + head.Rows[0][1] + ", Vehicle : " + head.Rows[0][2];
            dgvGRs.Rows.Clear();
            DataTable dt = SelectionQuery(" Select DorBookingNo, DorLrNo, Consignee, DorPayMode, DorFreight, DorDeleveryCharges, DorDemmurage, DorDeleveryDate, DorDeleveryDoneBy, DorUrNo " +
                                          " from V_TptDocRecvWithDelvDetails Where tSchrRecvNo=? and CompId=? and FnYrCode=? Order By DorSerial ", RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in dt.Rows)
            {
                bool delivered = Convert.ToDateTime(r["DorDeleveryDate"]) != Pending;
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
            get { return dgvGRs.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Select"].Value) && Convert.ToString(r.Cells["UrNo"].Value) == "").ToList(); }
        }

        public override void SAVE()
        {
            try
            {
                if (RecvNo == "") throw new Exception("Select Receive No. Properly");
                if (Ticked.Count == 0) throw new Exception("Tick the G.R.s Delivered");
                if (txtDeliveryBy.Text.Trim() == "") throw new Exception("Enter Delivery Done By");
                if (MessageBox.Show("Are you sure to Save Delivery Status ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                InTransaction(() =>
                {
                    foreach (DataGridViewRow r in Ticked)
                    {
                        decimal charges = Dec(r.Cells["DeleveryCharges"].Value), demmurage = Dec(r.Cells["Demmurage"].Value);
                        // the consignee pays a To Pay G.R.'s freight with the charges
                        decimal total = (Convert.ToString(r.Cells["PayMode"].Value).Trim() == "To Pay" ? Dec(r.Cells["Freight"].Value) : 0) + charges + demmurage;
                        InsUpDeleCall(" Update tptDocChallanReceiveDetails set DorDeleveryCharges=?, DorDemmurage=?, DorTotalAmount=?, DorTax=0, DorGrandTotal=?, DorDeleveryDate=?, DorDeleveryDoneBy=? " +
                                      " Where DorBookingNo=? and tSchrRecvNo=? and CompId=? and FnYrCode=? ",
                                      charges, demmurage, total, total, dtpDeliveryDate.Value.Date, txtDeliveryBy.Text.Trim(), r.Cells["BookingNo"].Value.ToString(), RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                    }
                });
                MessageBox.Show("Delivery Status Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                fillReceive(RecvNo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void MODIFY()
        {
            SAVE();
        }

        public override void DELETE()
        {
            try
            {
                if (RecvNo == "") throw new Exception("Select Receive No. Properly");
                if (Ticked.Count == 0) throw new Exception("Tick the G.R.s to Make Pending");
                if (MessageBox.Show("Are you sure to Delete Delivery Status ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(() =>
                {
                    foreach (DataGridViewRow r in Ticked)
                        InsUpDeleCall(" Update tptDocChallanReceiveDetails set DorDeleveryCharges=0, DorDemmurage=0, DorTotalAmount=0, DorTax=0, DorGrandTotal=0, DorDeleveryDate=?, DorDeleveryDoneBy=' ' " +
                                      " Where DorBookingNo=? and tSchrRecvNo=? and CompId=? and FnYrCode=? ", Pending, r.Cells["BookingNo"].Value.ToString(), RecvNo, GeneralClass.CompID, GeneralClass.FnYrCode);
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
