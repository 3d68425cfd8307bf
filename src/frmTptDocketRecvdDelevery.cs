/*
 * Records a received G.R.'s delivery and charges, and can reopen, rewrite or remove that record.
 * StatusCheck keeps two modes. In new entry, the G.R. box lists received G.R.s whose delivery date
 * is still Pending, and leaving that box loads the G.R. through ShowGr. In opened mode, LIST fills
 * the U.R. box and Enter calls fillUr to reload a saved delivery with the G.R. locked. Every
 * amount edit or T.D.S. choice reruns MakeTotal, whose box texts WriteDelivery reads back as the
 * figures it stores and posts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Delivers a G.R. received on a challan (tptDocChallanReceiveDetails, picked by its booking
    /// number "receive (G.R.)") to its consignee with an unloading report (U.R.): the delivery
    /// date, by whom, the delivery charges and demurrage go on the received G.R. (the Dor*
    /// columns the delivery register reads, which the receipt leaves pending on 1900-01-01),
    /// the labour, cartage, other charges and T.D.S. to tptBookingRecvdDocketDelvDet. The
    /// consignee is billed under the U.R. number, as the bill-by-bill screens look it up: the
    /// To Pay freight and the charges, less the T.D.S. it deducts, in its ledger and open
    /// bills, the T.D.S. to the T.D.S. tax's ledger. PRINT shows the U.R. through RptVouchers'
    /// "UnloadingReport(Recd)".
    /// </summary>
    public partial class frmTptDocketRecvdDelevery : frmTptEntryBase
    {
        /// <summary>
        /// The same type tag goes to PostLedger, PostBill and UnpostLedger together with the U.R.
        /// number, so the postings written on save are the ones named on delete.
        /// </summary>
        private const string AcTranType = "Delivery";
        /// <summary>
        /// Delivery date of a received G.R. not yet delivered; RefreshForm lists only G.R.s with
        /// this date, and DeleteDelivery writes it back so the G.R. is listed again.
        /// </summary>
        private static readonly DateTime Pending = new DateTime(1900, 1, 1);
        /// <summary>
        /// True only after fillUr has loaded a saved U.R.; SAVE refuses when it is true, while
        /// MODIFY, DELETE and PRINT refuse when it is false.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Ledger code of the loaded G.R.'s consignee, or null until ShowGr finds a row; Validation
        /// rejects a null.
        /// </summary>
        private string Consignee;
        /// <summary>
        /// cbTds item i+1 maps to row i, because item 0 is the blank entry meaning no T.D.S.
        /// </summary>
        private DataTable dtTds;

        public frmTptDocketRecvdDelevery()
        {
            InitializeComponent();
        }

        private void frmTptDocketRecvdDelevery_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            // Loaded once, and items are added in row order, so the index mapping in MakeTotal,
            // WriteDelivery and fillUr holds.
            dtTds = SelectionQuery(" Select TaxName, TaxCode, TaxPer, Tax from mTax Where TaxType='TDS' and CompId=? Order By TaxName ", GeneralClass.CompID);
            cbTds.Items.Add("");
            foreach (DataRow r in dtTds.Rows) cbTds.Items.Add(r["TaxName"].ToString());
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            Consignee = null;
            cbUrNo.DataSource = null;
            // DataSource is cleared first so the U.R. box can take free text, here the number
            // NextNo builds from the prefix and this year's U.R. numbers.
            cbUrNo.Text = NextNo("RU-", " Select DorUrNo from tptBookingRecvdDocketDelvDet Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Caps the default date at the year end: opening the form after FinyrEnd proposes
            // FinyrEnd itself.
            dtpUrDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            dtpDeliveryDate.Value = dtpUrDate.Value;
            // the received G.R.s still pending delivery
            DataTable dt = SelectionQuery(" Select DorBookingNo from tptDocChallanReceiveDetails Where DorDeleveryDate=? and CompId=? and FnYrCode=? Order By DorBookingNo ",
                                          Pending, GeneralClass.CompID, GeneralClass.FnYrCode);
            // SelectedIndex -1 and blank text below leave no G.R. chosen, so the user must pick
            // one and leave the box for ShowGr to run.
            cbGRNo.DataSource = dt.AsEnumerable().Select(r => r["DorBookingNo"].ToString()).ToList();
            cbGRNo.SelectedIndex = -1;
            cbGRNo.Text = "";
            cbGRNo.Enabled = true;
            lblGrInfo.Text = "";
            txtDeliveryBy.Text = "";
            txtFreight.Text = "0.00";
            foreach (TextBox t in Charges) t.Text = "0.00";
            // If the index was already 0 no change event fires, so MakeTotal is also called
            // directly.
            cbTds.SelectedIndex = 0;
            MakeTotal();
        }

        private TextBox[] Charges
        {
            // Freight is left out because it is read-only and comes from the G.R. in ShowGr.
            get { return new[] { txtDeleveryCharges, txtDemmurage, txtLabour, txtCartage, txtOtherCharges }; }
        }

        /// <summary>The consignee's bill: the To Pay freight and every charge, less the T.D.S. on it.</summary>
        private void MakeTotal()
        {
            // Example: freight 1000 plus charges 50, 0, 30, 20 and 0 gives a total of 1100.00; at
            // a 2% T.D.S. the tax is 22.00 and the bill is 1078.00.
            decimal total = Dec(txtFreight.Text) + Charges.Sum(t => Dec(t.Text));
            txtTotalAmount.Text = total.ToString("0.00");
            decimal tdsPer = cbTds.SelectedIndex > 0 ? Dec(dtTds.Rows[cbTds.SelectedIndex - 1]["TaxPer"]) : 0;
            // Rounds to two places with decimal Math.Round's default to-even midpoint rule, so
            // 12.345 becomes 12.34.
            txtTdsAmt.Text = Math.Round(total * tdsPer / 100, 2).ToString("0.00");
            txtNetAmount.Text = (total - Dec(txtTdsAmt.Text)).ToString("0.00");
        }

        private void Amount_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = Dec(((TextBox)sender).Text).ToString("0.00");
            MakeTotal();
        }

        private void cbTds_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakeTotal();
        }

        private void cbGRNo_Leave(object sender, EventArgs e)
        {
            // Only in new entry; in opened mode the G.R. box is disabled and fillUr calls ShowGr
            // itself.
            if (!StatusCheck) ShowGr(cbGRNo.Text);
        }

        /// <summary>The received G.R.'s consignee, pay mode and freight; the consignee pays a To Pay G.R.'s freight.</summary>
        private void ShowGr(string bookingNo)
        {
            Consignee = null;
            lblGrInfo.Text = "";
            // The left join still returns a G.R. whose consignee has no ledger row, with the
            // Consignee name empty.
            DataTable dt = SelectionQuery(" Select DorLrNo, DorConsignee, Party as Consignee, DorPayMode, DorFreight from tptDocChallanReceiveDetails Left Join mLedger on tptDocChallanReceiveDetails.DorConsignee=mLedger.LdgCode Where DorBookingNo=? and tptDocChallanReceiveDetails.CompId=? ", bookingNo, GeneralClass.CompID);
            // No match leaves Consignee null, so a mistyped G.R. number fails Validation.
            if (dt.Rows.Count == 0) return;
            Consignee = dt.Rows[0]["DorConsignee"].ToString();
            lblGrInfo.Text = "G.R. " + dt.Rows[0]["DorLrNo"] + ", Consignee : " + dt.Rows[0]["Consignee"] + ", " + dt.Rows[0]["DorPayMode"] + ", Freight : " + Dec(dt.Rows[0]["DorFreight"]).ToString("0.00");
            // Only a pay mode that is exactly "To Pay" after trimming puts the freight on this
            // bill; a G.R. in any other mode with freight 500 adds 0.00.
            txtFreight.Text = (dt.Rows[0]["DorPayMode"].ToString().Trim() == "To Pay" ? Dec(dt.Rows[0]["DorFreight"]) : 0).ToString("0.00");
            MakeTotal();
        }

        private void Validation()
        {
            if (Consignee == null) throw new Exception("Select G.R. No. Properly");
            if (txtDeliveryBy.Text.Trim() == "") throw new Exception("Enter Delivery Done By");
            // Reruns the totals so the stored figures match the current boxes even if the last
            // Leave never fired.
            MakeTotal();
        }

        private void WriteDelivery()
        {
            string no = cbUrNo.Text.Trim(), bookingNo = cbGRNo.Text;
            decimal total = Dec(txtTotalAmount.Text), tds = Dec(txtTdsAmt.Text);
            DataRow tax = cbTds.SelectedIndex > 0 ? dtTds.Rows[cbTds.SelectedIndex - 1] : null;
            // Both total columns take the whole total, freight included, and the new delivery date
            // takes the G.R. off the pending list.
            InsUpDeleCall(" Update tptDocChallanReceiveDetails set DorDeleveryCharges=?, DorDemmurage=?, DorTotalAmount=?, DorTax=0, DorGrandTotal=?, DorDeleveryDate=?, DorDeleveryDoneBy=? " +
                          " Where DorBookingNo=? and CompId=? and FnYrCode=? ",
                          Dec(txtDeleveryCharges.Text), Dec(txtDemmurage.Text), total, total, dtpDeliveryDate.Value.Date, txtDeliveryBy.Text.Trim(), bookingNo, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Stores an empty tax code when no T.D.S. is chosen, which fillUr maps back to the
            // blank entry.
            InsUpDeleCall(" Insert into tptBookingRecvdDocketDelvDet (DorBookingNo, DorUrNo, CompId, DorLabour, DorCartage, DorOtherCharges, FnYrCode, DorUrDate, DorTdsCode, DorTdsAmt) " +
                          " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                          bookingNo, no, GeneralClass.CompID, Dec(txtLabour.Text), Dec(txtCartage.Text), Dec(txtOtherCharges.Text), GeneralClass.FnYrCode, dtpUrDate.Value.Date,
                          tax == null ? "" : tax["TaxCode"].ToString(), tds);
            // A delivery with a zero total still writes both rows but posts no ledger entries or
            // bill.
            if (total > 0)
            {
                PostLedger(AcTranType, Consignee, no, dtpUrDate.Value, total, 0, tds);
                // When tds is above zero a T.D.S. row was chosen, so tax is not null here; the tax
                // ledger is posted only if that row names one.
                if (tds > 0 && tax["Tax"].ToString() != "") PostLedger(AcTranType, tax["Tax"].ToString(), no, dtpUrDate.Value, 0, tds, 0);
                // The open bill carries the net amount, the total less the T.D.S.
                PostBill(AcTranType, Consignee, no, dtpUrDate.Value, total - tds);
            }
        }

        private void DeleteDelivery()
        {
            // Zeroes the amounts and restores Pending, undoing the update in WriteDelivery.
            InsUpDeleCall(" Update tptDocChallanReceiveDetails set DorDeleveryCharges=0, DorDemmurage=0, DorTotalAmount=0, DorTax=0, DorGrandTotal=0, DorDeleveryDate=?, DorDeleveryDoneBy=' ' " +
                          " Where DorBookingNo=? and CompId=? and FnYrCode=? ", Pending, cbGRNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptBookingRecvdDocketDelvDet Where DorUrNo=? and CompId=? and FnYrCode=? ", cbUrNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            UnpostLedger(AcTranType, cbUrNo.Text.Trim());
        }

        public override void SAVE()
        {
            try
            {
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Delivery ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                // Validation runs before InTransaction, so its exceptions stop the save before
                // anything is written.
                InTransaction(WriteDelivery);
                MessageBox.Show("Delivery Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open a Delivery First (List)");
                if (MessageBox.Show("Are you sure to Modify Delivery ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // Removes the old rows and postings, then writes them again from the form; the
                // G.R. box is locked in opened mode, so the same G.R. is reset and rewritten.
                InTransaction(() => { DeleteDelivery(); WriteDelivery(); });
                MessageBox.Show("Delivery Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open a Delivery First (List)");
                if (MessageBox.Show("Are you sure to Delete Delivery ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(DeleteDelivery);
                MessageBox.Show("Delivery Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            DataTable dt = SelectionQuery(" Select DorUrNo from tptBookingRecvdDocketDelvDet Where CompId=? and FnYrCode=? Order By DorUrDate, DorUrNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbUrNo.DataSource = dt.AsEnumerable().Select(r => r["DorUrNo"].ToString()).ToList();
            // The list drops down only when the year has any U.R.s.
            cbUrNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbUrNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) fillUr(cbUrNo.Text);
        }

        private void fillUr(string no)
        {
            // The U.R. date is read separately below from the delivery details table.
            DataTable dt = SelectionQuery(" Select * from V_TptDocRecvWithDelvDetails Where DorUrNo=? and CompId=? ", no.Trim(), GeneralClass.CompID);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Unloading Report Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow r = dt.Rows[0];
            cbUrNo.DataSource = null;
            cbUrNo.Text = r["DorUrNo"].ToString();
            dtpUrDate.Value = Convert.ToDateTime(FindValue(" Select DorUrDate from tptBookingRecvdDocketDelvDet Where DorUrNo=? and CompId=? ", no.Trim(), GeneralClass.CompID));
            cbGRNo.DataSource = null;
            cbGRNo.Text = r["DorBookingNo"].ToString();
            // Locks the G.R. so a modify cannot move the delivery to another G.R.
            cbGRNo.Enabled = false;
            // Restores Consignee and the freight before the stored charges are put back; MakeTotal
            // runs again once they are set.
            ShowGr(cbGRNo.Text);
            dtpDeliveryDate.Value = Convert.ToDateTime(r["DorDeleveryDate"]);
            txtDeliveryBy.Text = r["DorDeleveryDoneBy"].ToString();
            txtDeleveryCharges.Text = Dec(r["DorDeleveryCharges"]).ToString("0.00");
            txtDemmurage.Text = Dec(r["DorDemmurage"]).ToString("0.00");
            txtLabour.Text = Dec(r["DorLabour"]).ToString("0.00");
            txtCartage.Text = Dec(r["DorCartage"]).ToString("0.00");
            txtOtherCharges.Text = Dec(r["DorOtherCharges"]).ToString("0.00");
            // A stored code that matches no tax row, including the empty code, keeps the blank
            // entry.
            cbTds.SelectedIndex = 0;
            for (int i = 0; i < dtTds.Rows.Count; i++)
                if (dtTds.Rows[i]["TaxCode"].ToString() == r["DorTdsCode"].ToString()) cbTds.SelectedIndex = i + 1;
            MakeTotal();
            // Set last, so a U.R. that is not found returns earlier without changing the mode.
            StatusCheck = true;
        }

        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("Open a Delivery First (List)");
                // The report name and U.R. number go through GeneralClass fields before the viewer
                // opens RptVouchers.
                GeneralClass.RepVoucName = "UnloadingReport(Recd)";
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
