using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Members of the challan receipt screen that stand in no piece (gaps, written from their
    /// callers): the form's fields, its constructor, RefreshForm, Validations and SavePartyLedger.
    /// </summary>
    public partial class frmTptDocketChallanReceive
    {
        string Pname = "", Pcode = "", Vname = "", Vcode = "", searchvalue = "";
        string AgentCode = "", CodeConsignee = "", CodeConsignor = "", CodeStaffVeh = "";
        string FrmStnCode = "", FrmStnName = "", ToStnCode = "", ToStnName = "";
        string UnitCode = "", UnitCodeDiamage = "", UnitCodeShort = "";
        bool StatusCheck = false, flag = false;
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
            StatusCheck = false; flag = false;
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
        /// Called inside the save and modify transactions before the receipt's rows are written.
        /// No caller tells what the receipt posts to the party ledger, so it posts nothing.
        /// </summary>
        private void SavePartyLedger()
        {
        }
    }
}
