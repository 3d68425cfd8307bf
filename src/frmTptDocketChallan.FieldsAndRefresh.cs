using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The challan screen's fields, its constructor and RefreshForm.
    /// </summary>
    public partial class frmTptDocketChallan
    {
        string SQL = "", AcTranType = "", Pname = "", Pcode = "", Pplace = "", PrdName = "", Vname = "", Vcode = "";
        string BrokCode = "", CashBankCode = "", FromStnChCode = "", ToStnChCode = "", FuelPurFromLdgCode = "", TdsTaxCode = "";
        string ChallanBookingType = "", ChallanMode = "";
        bool StatusCheck = false, AllLedgerSelect = false, BankMode = false, CancelMode = false, EnterKeyPressedForPrint = false, PodReceived = false;
        bool TptChallanInBranchTransferModeLocal = false;
        int FromPurc = 0, RowIndexNo = 0;
        decimal TotPaid = 0, TotToPay = 0, TotToBeBill = 0;
        OleDbTransaction OlTrSave = null;
        DataTable dtBranch, dtBrokers, dtCashBank, dtProducts, dtStationsChallan, dtTdsTax;

        public frmTptDocketChallan()
        {
            InitializeComponent();
            // the menu sets the branch-transfer mode before it opens the screen
            TptChallanInBranchTransferModeLocal = ClassForLocVar.TptChallanInBranchTransferMode;
            fillCombos();
            RefreshForm();
        }

        /// <summary>Clears the screen for a new challan and numbers it from the series.</summary>
        public void RefreshForm()
        {
            StatusCheck = false; CancelMode = false;
            foreach (Control c in Controls)
                if (c is TextBox) c.Text = "";
            // the amount boxes start at zero: the totals and SAVE convert them to numbers
            foreach (TextBox t in new[] { txtAmount, txtDoorDelvCharges, txtOtherCharges, txtFreightVeh, txtAdvancePaid, txtAdvInCashOnly,
                txtVasuli, txtFeul, txtDeduction, txtTDS, txtRateVeh, txtWeightVeh, txtCommPer, txtCommAmt, txtFine, txtLateDays,
                txtGrandTotal, txtTotalCase, txtTotalWeight, txtToPay, txtPaid, txtToBB, txtDoorDelvTotal, txtOtherChargesTotal })
                t.Text = "0";
            dgv1.Rows.Clear(); dgv2.Rows.Clear();
            dtpChallanDate.Value = DateTime.Today;
            cbEntryType.SelectedIndex = 0;
            // the advance's cash/bank starts at the first, as on the docket screen; a challan opened
            // keeps it unless its posted advance names another (fillChallan)
            if (cbCashBank.Items.Count > 0) cbCashBank.SelectedIndex = 0;
            fillSeries();
        }
    }
}
