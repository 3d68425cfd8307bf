namespace DRATAVIO
{
    public partial class frmTptBooking : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DateTimePicker dtpBookingDate;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.TextBox txtTransporter;
        private System.Windows.Forms.Label lblTransporter;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtBalanceTpt;
        private System.Windows.Forms.Label lblLabourTpt;
        private System.Windows.Forms.Label lblMamulPaid;
        private System.Windows.Forms.Label lblAdvanceRecvd;
        private System.Windows.Forms.Label lblGrAmount;
        private System.Windows.Forms.TextBox txtLoadingTpt;
        private System.Windows.Forms.TextBox txtMamulPaid;
        private System.Windows.Forms.TextBox txtAdvanceRecvd;
        private System.Windows.Forms.TextBox txtGrossAmount;
        private System.Windows.Forms.Label lblToStation;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.TextBox txtVehicleNo;
        private System.Windows.Forms.Label lblVehicaleNo;
        private System.Windows.Forms.ComboBox cbCommMode;
        private System.Windows.Forms.Label lblBalanceVeh;
        private System.Windows.Forms.TextBox txtBalanceVeh;
        private System.Windows.Forms.Label lblLabourVeh;
        private System.Windows.Forms.TextBox txtLoadingVeh;
        private System.Windows.Forms.Label lblMamulRecvd;
        private System.Windows.Forms.Label lblCommission;
        private System.Windows.Forms.Label lblAdvancePaid;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.TextBox txtMamulRecvd;
        private System.Windows.Forms.TextBox txtCommission;
        private System.Windows.Forms.TextBox txtAdvancePaid;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.Label lblRemarksTpt;
        private System.Windows.Forms.TextBox txtRemarksTpt;
        private System.Windows.Forms.Label lblBookingNo;
        private System.Windows.Forms.Label lblCommMode;
        private System.Windows.Forms.Label lblRemarksVeh;
        private System.Windows.Forms.TextBox txtRemarksVeh;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.DateTimePicker dtpGRDate;
        private System.Windows.Forms.Label lblGRDate;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.DateTimePicker dtpReceivingDate;
        private System.Windows.Forms.ComboBox cbBroker;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpDeleveryDate;
        private System.Windows.Forms.Label lblDeliveryDate;
        private System.Windows.Forms.DateTimePicker dtpReachDate;
        private System.Windows.Forms.Label lblDespatchDate;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.ComboBox cbAdvRecvType;
        private System.Windows.Forms.TextBox txtNoOfCase;
        private System.Windows.Forms.Label lblNoOfCase;
        private System.Windows.Forms.TextBox txtParticulars;
        private System.Windows.Forms.ComboBox cbPayMode;
        private System.Windows.Forms.Label lblParticulars;
        private System.Windows.Forms.Label lblPayMode;
        private System.Windows.Forms.TextBox txtConsignorAddress;
        private System.Windows.Forms.TextBox txtWeight;
        private System.Windows.Forms.Label lblConsigneeAddress;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.Label lblConsignee;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.Label lblPartyBillNo;
        private System.Windows.Forms.DateTimePicker dtpBillDate;
        private System.Windows.Forms.Label lblPartyBillDate;
        private System.Windows.Forms.ComboBox cbExtraTypeTPT;
        private System.Windows.Forms.Label lblExtraAmtTpt;
        private System.Windows.Forms.TextBox txtExtraAmountTpt;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblExtraDays;
        private System.Windows.Forms.TextBox txtExtraDaysTpt;
        private System.Windows.Forms.TextBox txtExtraRateTpt;
        private System.Windows.Forms.ComboBox cbExtraTypeVeh;
        private System.Windows.Forms.Label lblExtraAmtVeh;
        private System.Windows.Forms.TextBox txtExtraAmountVeh;
        private System.Windows.Forms.Label lblXVeh;
        private System.Windows.Forms.Label lblExtraDaysVeh;
        private System.Windows.Forms.TextBox txtExtraDaysVeh;
        private System.Windows.Forms.TextBox txtExtraRateVeh;
        private System.Windows.Forms.TextBox txtShortAmtTpt;
        private System.Windows.Forms.Label lblShortAmtTpt;
        private System.Windows.Forms.TextBox txtShortAmtVeh;
        private System.Windows.Forms.Label lblShortAmtVeh;
        private System.Windows.Forms.TextBox txtLHCNo;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblBillingOn;
        private System.Windows.Forms.TextBox txtSize;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.TextBox txtVehType;
        private System.Windows.Forms.TextBox txtLoadingSlipNo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPgGrLrDetail;
        private System.Windows.Forms.TabPage tbPgPOD;
        private System.Windows.Forms.DateTimePicker dtpUnloading;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtBehtiCharge;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtEntryTaxVeh;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtEntryTaxTpt;
        private System.Windows.Forms.Label lblEntryTaxTpt;
        private System.Windows.Forms.TextBox txtLoadingSlipSno;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tbPgParty;
        private System.Windows.Forms.TabPage tbPgVehicle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbUnit;
        private System.Windows.Forms.TabPage tbPgConsignee;
        private System.Windows.Forms.ComboBox cbConsignor;
        private System.Windows.Forms.Label lblConsigneePhone;
        private System.Windows.Forms.TextBox txtConsignorPhoneNo;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblConsignorPhone;
        private System.Windows.Forms.TextBox txtConsigneePhoneNo;
        private System.Windows.Forms.ComboBox cbConsignee;
        private System.Windows.Forms.Label lblConsignorAddress;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.TextBox txtConsigneeAddress;
        private System.Windows.Forms.Label lblConsigneeTin;
        private System.Windows.Forms.TextBox txtConsignorTinNo;
        private System.Windows.Forms.Label lblConsignorTin;
        private System.Windows.Forms.TextBox txtConsigneeTinNo;
        private System.Windows.Forms.TextBox txtNetRecvdTpt;
        private System.Windows.Forms.Label lblNetRecd;
        private System.Windows.Forms.TextBox txtNetPaidVeh;
        private System.Windows.Forms.Label lblNetPaid;
        private System.Windows.Forms.TextBox txtVasuliTpt;
        private System.Windows.Forms.Label lblVasuliTpt;
        private System.Windows.Forms.Label lblVasuliMode;
        private System.Windows.Forms.ComboBox cbVasuliMode;
        private System.Windows.Forms.TextBox txtVasuliVeh;
        private System.Windows.Forms.Label lblVasuliVeh;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.TextBox txtEGPNo;
        private System.Windows.Forms.Label lblEGPNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Panel pnlReSave;
        private System.Windows.Forms.TextBox txtReSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUnloadingTpt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtUnloadingVeh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbDeleveryMode;
        private System.Windows.Forms.TextBox txtFeul;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpCheque;
        private System.Windows.Forms.Label lblChequeDate;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.Label lblChequeNo;
        private System.Windows.Forms.TextBox txtChequeNo;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.Label lblAdvance;
        private System.Windows.Forms.ComboBox cbTdsTpt;
        private System.Windows.Forms.TextBox txtTdsTpt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbTdsVeh;
        private System.Windows.Forms.TextBox txtTdsVeh;
        private System.Windows.Forms.Label label13;

        private string AcTranType;
        private System.Data.DataTable dtUnits;
        private System.Data.DataTable dtConsignee;
    }
}
