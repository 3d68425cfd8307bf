namespace DRATAVIO
{
    partial class frmTptVehBooking : System.Windows.Forms.Form, ICommon
    {
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label lblVehicaleNo;
        private System.Windows.Forms.Panel pnlVehicle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMobileVeh;
        private System.Windows.Forms.Label lblAddressVeh;
        private System.Windows.Forms.DataGridView dgvVehicle;
        private System.Windows.Forms.Label lblPartyComp;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label lblFreightVeh;
        private System.Windows.Forms.TextBox txtFreightVeh;
        private System.Windows.Forms.DateTimePicker dtpDelevery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFuel;
        private System.Windows.Forms.TextBox txtFuel;
        private System.Windows.Forms.Label lblOtherExp;
        private System.Windows.Forms.TextBox txtOtherExp;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Label lblLabour;
        private System.Windows.Forms.TextBox txtDifference;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblClaim;
        private System.Windows.Forms.TextBox txtClaim;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.TextBox txtCommission;
        private System.Windows.Forms.Label lblVehRunningExp;
        private System.Windows.Forms.TextBox txtVehicleRunningExp;
        private System.Windows.Forms.Label lblDiff;
        private System.Windows.Forms.TextBox txtLabour;
        private System.Windows.Forms.Label lblTollTax;
        private System.Windows.Forms.TextBox txtTollTax;
        private System.Windows.Forms.Label lblDetention;
        private System.Windows.Forms.TextBox txtDetention;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRepairAndMainte;
        private System.Windows.Forms.TextBox txtLabourExp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtGuide;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtTotalIncome;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtTotalIncomeFin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtTotalExpense;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtAdvInCashOnly;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel pnl_POD;
        private System.Windows.Forms.DateTimePicker dtpUnloading;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker dtpReachDate;
        private System.Windows.Forms.Label lblDespatchDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.DateTimePicker dtpReceivingDate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.DataGridView dgvToStation2;
        private System.Windows.Forms.TextBox txtToStation2;
        private System.Windows.Forms.Label lblToStation2;
        private System.Windows.Forms.GroupBox grpGRDetails;
        private System.Windows.Forms.TextBox txtSealNo;
        private System.Windows.Forms.TextBox txtContainerNo;
        private System.Windows.Forms.ComboBox cbTypeImpExpReg;
        private System.Windows.Forms.Label lblTypeImpExpReg;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnAddImportDetaails;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtWeightCharged;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.ComboBox cbFuelLedger;
        private System.Windows.Forms.Label lblInvoiceGenerated;
        private System.Windows.Forms.ComboBox cbTripType;
        private System.Windows.Forms.Label lblTrip;
        private System.Windows.Forms.ComboBox cbVehicleEntryOn;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbOtherExpLedger;
        private System.Windows.Forms.Button btnOwnerDriver;
        private System.Windows.Forms.GroupBox grpVehicleDetails;
        private System.Windows.Forms.ComboBox cbDriver;
        private System.Windows.Forms.ComboBox cbOwner;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.ComponentModel.IContainer components;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
