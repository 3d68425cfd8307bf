using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The challan receipt screen's fields, its constructor, RefreshForm, Validations and
    /// SavePartyLedger.
    /// </summary>
    public partial class frmTptDocketChallanReceive
    {
        string Pname = "", Pcode = "", Vname = "", Vcode = "", searchvalue = "";
        string AgentCode = "", CodeConsignee = "", CodeConsignor = "", CodeStaffVeh = "";
        string FrmStnCode = "", FrmStnName = "", ToStnCode = "", ToStnName = "";
        string UnitCode = "", UnitCodeDiamage = "", UnitCodeShort = "";
        bool StatusCheck = false, EditingRow = false;
        OleDbTransaction OlTrSave = null;
        DataTable dtBrokers, dtConsignee, dtConsignor, dtPhoneDirAsStaff, dtToStation, dtUnits;

        public frmTptDocketChallanReceive()
        {
            InitializeComponent();
            fillCombos();
            // the consignor and consignee lists ProductAdd picks from
            fillConsignor();
            fillConsignee();
            // a receipt opened from the list fills dgv1 by its number (cbToSation_KeyDown lowers it while it fills the pick list)
            FillGridByBillNo = true;
            // the menu sets the caption after construction; the caption picks the series and the pick list
            Load += (s, e) => RefreshForm();
        }

        /// <summary>Clears the screen for a new receipt and numbers it from the series.</summary>
        public void RefreshForm()
        {
            StatusCheck = false; EditingRow = false;
            foreach (Control c in Controls)
                if (c is TextBox) c.Text = "";
            // the amount boxes start at zero: the totals and SAVE convert them to numbers
            foreach (TextBox t in new[] { txtNoOfCase, txtActualWeight, txtChargedWeight, txtFreight, txtRate, txtDoorDelvCharges, txtOtherCharges,
                txtNoOfCaseShortage, txtQtyShortage, txtNoOfCaseDiamage, txtQtyDiamage, txtGrandTotal, txtTotalCase, txtTotalWeight,
                txtFreightTotal, txtDoorDelvTotal, txtOtherTotal })
                t.Text = "0";
            dgv1.Rows.Clear(); dgv2.Rows.Clear();
            dtpReceive.Value = DateTime.Today;
            pnLIssueToThirdParty.Visible = !this.Text.Trim().Equals("Transport Challan Receive (Docket)");
            fillSeries();
        }

        /// <summary>A receipt needs the challan it receives.</summary>
        private void Validations()
        {
            if (txtChallanNo.Text.Trim() == "")
                throw new Exception("Please Select Challan No.");
        }

        /// <summary>
        /// Posts the receipt between its party (Pcode) and the transfer account of Settings ›
        /// Transport-2 (TptTrasferAcForChallanIssueToNextTransport), in pairs of equal rows as the
        /// challan screen's SavePartyLedgerTransfer posts a challan issued: the freight ("Freight
        /// Charges (Delivery Challan)") one way, the door delivery and other charges ("Other Amount
        /// Ag. Challan") the other, so the party nets the grand total. A receipt credits the
        /// transport whose challan it receives with the freight; an issue to a third party debits
        /// the third party with it, as a challan issued does. Called inside the save's and modify's
        /// transactions after their deletes; the other amounts are written once, so where a
        /// modify keeps them they stand.
        /// </summary>
        private void SavePartyLedger()
        {
            OleDbCommand cmd = new OleDbCommand(" Select count(*) from tPartyLedger Where PLTranNo=? and PLTranType='Other Amount Ag. Challan' and CompId=? and FnYrCode=? ", GeneralClass.con) { Transaction = OlTrSave };
            AddParameters(cmd, txtReceiveNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            bool otherKept = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            decimal freight = Convert.ToDecimal(txtFreightTotal.Text), other = Convert.ToDecimal(txtDoorDelvTotal.Text) + Convert.ToDecimal(txtOtherTotal.Text);
            // [credited with the freight, debited with it]
            string[] side = this.Text.Trim().Equals("Transport Challan Receive (Docket)") ? new[] { Pcode, GeneralClass.TptTrasferAcForChallanIssueToNextTransport }
                                                                                          : new[] { GeneralClass.TptTrasferAcForChallanIssueToNextTransport, Pcode };
            cmd.CommandText = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, 0, ?, ?, ?) ";
            foreach (object[] r in new[] {
                new object[] { "Freight Charges (Delivery Challan)", side[0], freight, 0m }, new object[] { "Freight Charges (Delivery Challan)", side[1], 0m, freight },
                new object[] { "Other Amount Ag. Challan", side[0], 0m, other }, new object[] { "Other Amount Ag. Challan", side[1], other, 0m } })
            {
                if (otherKept && r[0].Equals("Other Amount Ag. Challan")) continue;
                AddParameters(cmd, GeneralClass.CompID, r[0], r[1], txtReceiveNo.Text, txtReceiveNo.Text, dtpReceive.Value.Date, r[2], r[3], GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
