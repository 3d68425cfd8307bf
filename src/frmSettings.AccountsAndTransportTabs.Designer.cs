using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
#region Methods
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {

            // 
            // chbFreeQtyReqrdInPurchase
            // 
            this.chbFreeQtyReqrdInPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbFreeQtyReqrdInPurchase.ForeColor = System.Drawing.Color.White;
            this.chbFreeQtyReqrdInPurchase.Location = new System.Drawing.Point(524, 373);
            this.chbFreeQtyReqrdInPurchase.Name = "chbFreeQtyReqrdInPurchase";
            this.chbFreeQtyReqrdInPurchase.Size = new System.Drawing.Size(248, 20);
            this.chbFreeQtyReqrdInPurchase.TabIndex = 50;
            this.chbFreeQtyReqrdInPurchase.Text = "Free Qty Required In Purchase";
            this.chbFreeQtyReqrdInPurchase.UseVisualStyleBackColor = true;
            // 
            // chbPartyWiseTypeWiseRateReqrd
            // 
            this.chbPartyWiseTypeWiseRateReqrd.AutoSize = true;
            this.chbPartyWiseTypeWiseRateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyWiseTypeWiseRateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPartyWiseTypeWiseRateReqrd.Location = new System.Drawing.Point(524, 332);
            this.chbPartyWiseTypeWiseRateReqrd.Name = "chbPartyWiseTypeWiseRateReqrd";
            this.chbPartyWiseTypeWiseRateReqrd.Size = new System.Drawing.Size(270, 36);
            this.chbPartyWiseTypeWiseRateReqrd.TabIndex = 49;
            this.chbPartyWiseTypeWiseRateReqrd.Text = "Party Wise Type Wise Rate Reqrd \r\n(For Printing Mfg Only)";
            this.chbPartyWiseTypeWiseRateReqrd.UseVisualStyleBackColor = true;
            // 
            // chbMultiSeriesReqrdPurchase
            // 
            this.chbMultiSeriesReqrdPurchase.AutoSize = true;
            this.chbMultiSeriesReqrdPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMultiSeriesReqrdPurchase.ForeColor = System.Drawing.Color.White;
            this.chbMultiSeriesReqrdPurchase.Location = new System.Drawing.Point(524, 306);
            this.chbMultiSeriesReqrdPurchase.Name = "chbMultiSeriesReqrdPurchase";
            this.chbMultiSeriesReqrdPurchase.Size = new System.Drawing.Size(264, 20);
            this.chbMultiSeriesReqrdPurchase.TabIndex = 48;
            this.chbMultiSeriesReqrdPurchase.Text = "Multi Series Required (Purchase)";
            this.chbMultiSeriesReqrdPurchase.UseVisualStyleBackColor = true;
            // 
            // txtServerNameReport
            // 
            this.txtServerNameReport.Location = new System.Drawing.Point(658, 283);
            this.txtServerNameReport.MaxLength = 100;
            this.txtServerNameReport.Name = "txtServerNameReport";
            this.txtServerNameReport.Size = new System.Drawing.Size(100, 22);
            this.txtServerNameReport.TabIndex = 47;
            // 
            // lblServerNameReport
            // 
            this.lblServerNameReport.AutoSize = true;
            this.lblServerNameReport.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerNameReport.ForeColor = System.Drawing.Color.White;
            this.lblServerNameReport.Location = new System.Drawing.Point(521, 284);
            this.lblServerNameReport.Name = "lblServerNameReport";
            this.lblServerNameReport.Size = new System.Drawing.Size(92, 16);
            this.lblServerNameReport.TabIndex = 46;
            this.lblServerNameReport.Text = "Server Name";
            // 
            // dtpBankFreezeUpto
            // 
            this.dtpBankFreezeUpto.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBankFreezeUpto.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBankFreezeUpto.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBankFreezeUpto.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBankFreezeUpto.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBankFreezeUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBankFreezeUpto.Location = new System.Drawing.Point(658, 252);
            this.dtpBankFreezeUpto.Name = "dtpBankFreezeUpto";
            this.dtpBankFreezeUpto.Size = new System.Drawing.Size(100, 22);
            this.dtpBankFreezeUpto.TabIndex = 45;
            // 
            // lblBankFreezeUpto
            // 
            this.lblBankFreezeUpto.AutoSize = true;
            this.lblBankFreezeUpto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankFreezeUpto.ForeColor = System.Drawing.Color.White;
            this.lblBankFreezeUpto.Location = new System.Drawing.Point(521, 257);
            this.lblBankFreezeUpto.Name = "lblBankFreezeUpto";
            this.lblBankFreezeUpto.Size = new System.Drawing.Size(116, 16);
            this.lblBankFreezeUpto.TabIndex = 44;
            this.lblBankFreezeUpto.Text = "Bank Freez Upto";
            // 
            // chbShortCutMenuReqrd
            // 
            this.chbShortCutMenuReqrd.AutoSize = true;
            this.chbShortCutMenuReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShortCutMenuReqrd.ForeColor = System.Drawing.Color.White;
            this.chbShortCutMenuReqrd.Location = new System.Drawing.Point(524, 223);
            this.chbShortCutMenuReqrd.Name = "chbShortCutMenuReqrd";
            this.chbShortCutMenuReqrd.Size = new System.Drawing.Size(202, 20);
            this.chbShortCutMenuReqrd.TabIndex = 43;
            this.chbShortCutMenuReqrd.Text = "ShortCut Menu Required";
            this.chbShortCutMenuReqrd.UseVisualStyleBackColor = true;
            // 
            // dtpDataFreezUpto
            // 
            this.dtpDataFreezUpto.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDataFreezUpto.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpDataFreezUpto.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDataFreezUpto.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDataFreezUpto.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDataFreezUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDataFreezUpto.Location = new System.Drawing.Point(658, 173);
            this.dtpDataFreezUpto.Name = "dtpDataFreezUpto";
            this.dtpDataFreezUpto.Size = new System.Drawing.Size(100, 22);
            this.dtpDataFreezUpto.TabIndex = 42;
            // 
            // lblDataFreezUpto
            // 
            this.lblDataFreezUpto.AutoSize = true;
            this.lblDataFreezUpto.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataFreezUpto.ForeColor = System.Drawing.Color.White;
            this.lblDataFreezUpto.Location = new System.Drawing.Point(521, 178);
            this.lblDataFreezUpto.Name = "lblDataFreezUpto";
            this.lblDataFreezUpto.Size = new System.Drawing.Size(116, 16);
            this.lblDataFreezUpto.TabIndex = 41;
            this.lblDataFreezUpto.Text = "Data Freez Upto";
            // 
            // txtNearExpiryDays
            // 
            this.txtNearExpiryDays.Location = new System.Drawing.Point(658, 142);
            this.txtNearExpiryDays.MaxLength = 3;
            this.txtNearExpiryDays.Name = "txtNearExpiryDays";
            this.txtNearExpiryDays.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNearExpiryDays.Size = new System.Drawing.Size(100, 22);
            this.txtNearExpiryDays.TabIndex = 40;
            this.txtNearExpiryDays.Text = "0";
            this.txtNearExpiryDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNearExpiryDays_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(521, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 16);
            this.label4.TabIndex = 39;
            this.label4.Text = "Near Expiry (Days)";
            // 
            // lblTptLedgerEntryOn
            // 
            this.lblTptLedgerEntryOn.AutoSize = true;
            this.lblTptLedgerEntryOn.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTptLedgerEntryOn.ForeColor = System.Drawing.Color.White;
            this.lblTptLedgerEntryOn.Location = new System.Drawing.Point(484, 108);
            this.lblTptLedgerEntryOn.Name = "lblTptLedgerEntryOn";
            this.lblTptLedgerEntryOn.Size = new System.Drawing.Size(143, 16);
            this.lblTptLedgerEntryOn.TabIndex = 38;
            this.lblTptLedgerEntryOn.Text = "Tpt Ledger Entry On";
            this.lblTptLedgerEntryOn.Visible = false;
            // 
            // cbTptLedgerEntryOn
            // 
            this.cbTptLedgerEntryOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTptLedgerEntryOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTptLedgerEntryOn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTptLedgerEntryOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbTptLedgerEntryOn.FormattingEnabled = true;
            this.cbTptLedgerEntryOn.Items.AddRange(new object[] {
            "Billing",
            "Booking"});
            this.cbTptLedgerEntryOn.Location = new System.Drawing.Point(630, 106);
            this.cbTptLedgerEntryOn.Name = "cbTptLedgerEntryOn";
            this.cbTptLedgerEntryOn.Size = new System.Drawing.Size(128, 22);
            this.cbTptLedgerEntryOn.TabIndex = 37;
            this.cbTptLedgerEntryOn.Visible = false;
            // 
            // chbOtherAfterTaxCalc
            // 
            this.chbOtherAfterTaxCalc.AutoSize = true;
            this.chbOtherAfterTaxCalc.BackColor = System.Drawing.Color.Red;
            this.chbOtherAfterTaxCalc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOtherAfterTaxCalc.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbOtherAfterTaxCalc.Location = new System.Drawing.Point(524, 64);
            this.chbOtherAfterTaxCalc.Name = "chbOtherAfterTaxCalc";
            this.chbOtherAfterTaxCalc.Size = new System.Drawing.Size(177, 36);
            this.chbOtherAfterTaxCalc.TabIndex = 36;
            this.chbOtherAfterTaxCalc.Text = "Other After Tax Calc \r\n(Sale, Bill Wise Tax)";
            this.chbOtherAfterTaxCalc.UseVisualStyleBackColor = false;
            // 
            // chbTptBillingWeightWise
            // 
            this.chbTptBillingWeightWise.AutoSize = true;
            this.chbTptBillingWeightWise.BackColor = System.Drawing.Color.Red;
            this.chbTptBillingWeightWise.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTptBillingWeightWise.ForeColor = System.Drawing.Color.White;
            this.chbTptBillingWeightWise.Location = new System.Drawing.Point(524, 38);
            this.chbTptBillingWeightWise.Name = "chbTptBillingWeightWise";
            this.chbTptBillingWeightWise.Size = new System.Drawing.Size(239, 20);
            this.chbTptBillingWeightWise.TabIndex = 35;
            this.chbTptBillingWeightWise.Text = "Transport Billing Weight Wise";
            this.chbTptBillingWeightWise.UseVisualStyleBackColor = false;
            this.chbTptBillingWeightWise.Visible = false;
            // 
            // chbReOrderOnEnteredQtyReqrd
            // 
            this.chbReOrderOnEnteredQtyReqrd.AutoSize = true;
            this.chbReOrderOnEnteredQtyReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbReOrderOnEnteredQtyReqrd.ForeColor = System.Drawing.Color.White;
            this.chbReOrderOnEnteredQtyReqrd.Location = new System.Drawing.Point(524, 10);
            this.chbReOrderOnEnteredQtyReqrd.Name = "chbReOrderOnEnteredQtyReqrd";
            this.chbReOrderOnEnteredQtyReqrd.Size = new System.Drawing.Size(247, 20);
            this.chbReOrderOnEnteredQtyReqrd.TabIndex = 34;
            this.chbReOrderOnEnteredQtyReqrd.Text = "ReOrder On Entered Qty Reqrd";
            this.chbReOrderOnEnteredQtyReqrd.UseVisualStyleBackColor = true;
            // 
            // lblSaleLastTranOf
            // 
            this.lblSaleLastTranOf.AutoSize = true;
            this.lblSaleLastTranOf.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSaleLastTranOf.ForeColor = System.Drawing.Color.White;
            this.lblSaleLastTranOf.Location = new System.Drawing.Point(240, 418);
            this.lblSaleLastTranOf.Name = "lblSaleLastTranOf";
            this.lblSaleLastTranOf.Size = new System.Drawing.Size(123, 16);
            this.lblSaleLastTranOf.TabIndex = 33;
            this.lblSaleLastTranOf.Text = "Sale Last Tran Of";
            // 
            // cbSaleLastTranOf
            // 
            this.cbSaleLastTranOf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSaleLastTranOf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSaleLastTranOf.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSaleLastTranOf.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbSaleLastTranOf.FormattingEnabled = true;
            this.cbSaleLastTranOf.Items.AddRange(new object[] {
            "All Party",
            "Selected"});
            this.cbSaleLastTranOf.Location = new System.Drawing.Point(374, 416);
            this.cbSaleLastTranOf.Name = "cbSaleLastTranOf";
            this.cbSaleLastTranOf.Size = new System.Drawing.Size(128, 22);
            this.cbSaleLastTranOf.TabIndex = 32;
            // 
            // chbBundleReqrd
            // 
            this.chbBundleReqrd.AutoSize = true;
            this.chbBundleReqrd.BackColor = System.Drawing.Color.Red;
            this.chbBundleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBundleReqrd.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbBundleReqrd.Location = new System.Drawing.Point(268, 390);
            this.chbBundleReqrd.Name = "chbBundleReqrd";
            this.chbBundleReqrd.Size = new System.Drawing.Size(204, 20);
            this.chbBundleReqrd.TabIndex = 31;
            this.chbBundleReqrd.Text = "Bundle System Required";
            this.toolTip1.SetToolTip(this.chbBundleReqrd, "Please Create Company Mkt with Name : BUNDLE");
            this.chbBundleReqrd.UseVisualStyleBackColor = false;
            // 
            // lblDefaultSaleType
            // 
            this.lblDefaultSaleType.AutoSize = true;
            this.lblDefaultSaleType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultSaleType.ForeColor = System.Drawing.Color.White;
            this.lblDefaultSaleType.Location = new System.Drawing.Point(211, 363);
            this.lblDefaultSaleType.Name = "lblDefaultSaleType";
            this.lblDefaultSaleType.Size = new System.Drawing.Size(125, 16);
            this.lblDefaultSaleType.TabIndex = 30;
            this.lblDefaultSaleType.Text = "Default Sale Type";
            // 
            // cbInvoiceType
            // 
            this.cbInvoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInvoiceType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbInvoiceType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoiceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbInvoiceType.FormattingEnabled = true;
            this.cbInvoiceType.Items.AddRange(new object[] {
            "Retail",
            "WholeSale"});
            this.cbInvoiceType.Location = new System.Drawing.Point(345, 361);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Size = new System.Drawing.Size(128, 22);
            this.cbInvoiceType.TabIndex = 29;
            // 
            // chbMrpEditableReqrd
            // 
            this.chbMrpEditableReqrd.AutoSize = true;
            this.chbMrpEditableReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMrpEditableReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMrpEditableReqrd.Location = new System.Drawing.Point(268, 332);
            this.chbMrpEditableReqrd.Name = "chbMrpEditableReqrd";
            this.chbMrpEditableReqrd.Size = new System.Drawing.Size(242, 20);
            this.chbMrpEditableReqrd.TabIndex = 28;
            this.chbMrpEditableReqrd.Text = "MRP Editable In Sale Required";
            this.chbMrpEditableReqrd.UseVisualStyleBackColor = true;
            // 
            // chbDirectPrintReqrd
            // 
            this.chbDirectPrintReqrd.AutoSize = true;
            this.chbDirectPrintReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDirectPrintReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDirectPrintReqrd.Location = new System.Drawing.Point(268, 306);
            this.chbDirectPrintReqrd.Name = "chbDirectPrintReqrd";
            this.chbDirectPrintReqrd.Size = new System.Drawing.Size(176, 20);
            this.chbDirectPrintReqrd.TabIndex = 27;
            this.chbDirectPrintReqrd.Text = "Direct Print Required";
            this.chbDirectPrintReqrd.UseVisualStyleBackColor = true;
            // 
            // chbJointMastersReqrd
            // 
            this.chbJointMastersReqrd.AutoSize = true;
            this.chbJointMastersReqrd.BackColor = System.Drawing.Color.Red;
            this.chbJointMastersReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbJointMastersReqrd.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbJointMastersReqrd.Location = new System.Drawing.Point(268, 249);
            this.chbJointMastersReqrd.Name = "chbJointMastersReqrd";
            this.chbJointMastersReqrd.Size = new System.Drawing.Size(225, 36);
            this.chbJointMastersReqrd.TabIndex = 26;
            this.chbJointMastersReqrd.Text = "Joint Masters Not Required \r\n(In Case Multi Company)";
            this.chbJointMastersReqrd.UseVisualStyleBackColor = false;
            // 
            // chbTradeRateReqrd
            // 
            this.chbTradeRateReqrd.AutoSize = true;
            this.chbTradeRateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTradeRateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTradeRateReqrd.Location = new System.Drawing.Point(268, 221);
            this.chbTradeRateReqrd.Name = "chbTradeRateReqrd";
            this.chbTradeRateReqrd.Size = new System.Drawing.Size(173, 20);
            this.chbTradeRateReqrd.TabIndex = 25;
            this.chbTradeRateReqrd.Text = "Trade Rate Required";
            this.chbTradeRateReqrd.UseVisualStyleBackColor = true;
            // 
            // chbDiscInRsReqrd
            // 
            this.chbDiscInRsReqrd.AutoSize = true;
            this.chbDiscInRsReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDiscInRsReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDiscInRsReqrd.Location = new System.Drawing.Point(268, 194);
            this.chbDiscInRsReqrd.Name = "chbDiscInRsReqrd";
            this.chbDiscInRsReqrd.Size = new System.Drawing.Size(175, 20);
            this.chbDiscInRsReqrd.TabIndex = 24;
            this.chbDiscInRsReqrd.Text = "Disc. In Rs. Required";
            this.chbDiscInRsReqrd.UseVisualStyleBackColor = true;
            // 
            // chbSerialNosReqrd
            // 
            this.chbSerialNosReqrd.AutoSize = true;
            this.chbSerialNosReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSerialNosReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSerialNosReqrd.Location = new System.Drawing.Point(268, 168);
            this.chbSerialNosReqrd.Name = "chbSerialNosReqrd";
            this.chbSerialNosReqrd.Size = new System.Drawing.Size(171, 20);
            this.chbSerialNosReqrd.TabIndex = 23;
            this.chbSerialNosReqrd.Text = "Serial No's Required";
            this.chbSerialNosReqrd.UseVisualStyleBackColor = true;
            // 
            // chbCaseCalcAutoReqrd
            // 
            this.chbCaseCalcAutoReqrd.AutoSize = true;
            this.chbCaseCalcAutoReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCaseCalcAutoReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCaseCalcAutoReqrd.Location = new System.Drawing.Point(268, 142);
            this.chbCaseCalcAutoReqrd.Name = "chbCaseCalcAutoReqrd";
            this.chbCaseCalcAutoReqrd.Size = new System.Drawing.Size(204, 20);
            this.chbCaseCalcAutoReqrd.TabIndex = 22;
            this.chbCaseCalcAutoReqrd.Text = "Case Calc Auto Required";
            this.chbCaseCalcAutoReqrd.UseVisualStyleBackColor = true;
            // 
            // chbConversionReqrd
            // 
            this.chbConversionReqrd.AutoSize = true;
            this.chbConversionReqrd.BackColor = System.Drawing.Color.Red;
            this.chbConversionReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbConversionReqrd.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbConversionReqrd.Location = new System.Drawing.Point(268, 116);
            this.chbConversionReqrd.Name = "chbConversionReqrd";
            this.chbConversionReqrd.Size = new System.Drawing.Size(177, 20);
            this.chbConversionReqrd.TabIndex = 21;
            this.chbConversionReqrd.Text = "Conversion Required";
            this.chbConversionReqrd.UseVisualStyleBackColor = false;
            // 
            // chbAskPrintDetailReqrd
            // 
            this.chbAskPrintDetailReqrd.AutoSize = true;
            this.chbAskPrintDetailReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskPrintDetailReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskPrintDetailReqrd.Location = new System.Drawing.Point(268, 64);
            this.chbAskPrintDetailReqrd.Name = "chbAskPrintDetailReqrd";
            this.chbAskPrintDetailReqrd.Size = new System.Drawing.Size(205, 20);
            this.chbAskPrintDetailReqrd.TabIndex = 20;
            this.chbAskPrintDetailReqrd.Text = "Ask Print Detail Required";
            this.chbAskPrintDetailReqrd.UseVisualStyleBackColor = true;
            // 
            // chbAutoBatchReqrd
            // 
            this.chbAutoBatchReqrd.AutoSize = true;
            this.chbAutoBatchReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAutoBatchReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAutoBatchReqrd.Location = new System.Drawing.Point(268, 36);
            this.chbAutoBatchReqrd.Name = "chbAutoBatchReqrd";
            this.chbAutoBatchReqrd.Size = new System.Drawing.Size(175, 20);
            this.chbAutoBatchReqrd.TabIndex = 19;
            this.chbAutoBatchReqrd.Text = "Auto Batch Required";
            this.chbAutoBatchReqrd.UseVisualStyleBackColor = true;
            // 
            // chbMrReqrd
            // 
            this.chbMrReqrd.AutoSize = true;
            this.chbMrReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMrReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMrReqrd.Location = new System.Drawing.Point(268, 10);
            this.chbMrReqrd.Name = "chbMrReqrd";
            this.chbMrReqrd.Size = new System.Drawing.Size(116, 20);
            this.chbMrReqrd.TabIndex = 17;
            this.chbMrReqrd.Text = "MR Required";
            this.chbMrReqrd.UseVisualStyleBackColor = true;
            // 
            // chbNegativeReqrd
            // 
            this.chbNegativeReqrd.AutoSize = true;
            this.chbNegativeReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbNegativeReqrd.ForeColor = System.Drawing.Color.White;
            this.chbNegativeReqrd.Location = new System.Drawing.Point(11, 417);
            this.chbNegativeReqrd.Name = "chbNegativeReqrd";
            this.chbNegativeReqrd.Size = new System.Drawing.Size(204, 20);
            this.chbNegativeReqrd.TabIndex = 16;
            this.chbNegativeReqrd.Text = "Negative Stock Required";
            this.chbNegativeReqrd.UseVisualStyleBackColor = true;
            // 
            // chbSecondUnitReqrd
            // 
            this.chbSecondUnitReqrd.AutoSize = true;
            this.chbSecondUnitReqrd.BackColor = System.Drawing.Color.Red;
            this.chbSecondUnitReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSecondUnitReqrd.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbSecondUnitReqrd.Location = new System.Drawing.Point(268, 90);
            this.chbSecondUnitReqrd.Name = "chbSecondUnitReqrd";
            this.chbSecondUnitReqrd.Size = new System.Drawing.Size(181, 20);
            this.chbSecondUnitReqrd.TabIndex = 15;
            this.chbSecondUnitReqrd.Text = "Second Unit Required";
            this.chbSecondUnitReqrd.UseVisualStyleBackColor = false;
            // 
            // chbGenericReqrd
            // 
            this.chbGenericReqrd.AutoSize = true;
            this.chbGenericReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGenericReqrd.ForeColor = System.Drawing.Color.White;
            this.chbGenericReqrd.Location = new System.Drawing.Point(11, 390);
            this.chbGenericReqrd.Name = "chbGenericReqrd";
            this.chbGenericReqrd.Size = new System.Drawing.Size(150, 20);
            this.chbGenericReqrd.TabIndex = 14;
            this.chbGenericReqrd.Text = "Generic Required";
            this.chbGenericReqrd.UseVisualStyleBackColor = true;
            // 
            // chbMfgDateReqrd
            // 
            this.chbMfgDateReqrd.AutoSize = true;
            this.chbMfgDateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMfgDateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMfgDateReqrd.Location = new System.Drawing.Point(11, 361);
            this.chbMfgDateReqrd.Name = "chbMfgDateReqrd";
            this.chbMfgDateReqrd.Size = new System.Drawing.Size(164, 20);
            this.chbMfgDateReqrd.TabIndex = 13;
            this.chbMfgDateReqrd.Text = "Mfg. Date Required";
            this.chbMfgDateReqrd.UseVisualStyleBackColor = true;
            // 
            // chbNarcoticReqrd
            // 
            this.chbNarcoticReqrd.AutoSize = true;
            this.chbNarcoticReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbNarcoticReqrd.ForeColor = System.Drawing.Color.White;
            this.chbNarcoticReqrd.Location = new System.Drawing.Point(11, 335);
            this.chbNarcoticReqrd.Name = "chbNarcoticReqrd";
            this.chbNarcoticReqrd.Size = new System.Drawing.Size(155, 20);
            this.chbNarcoticReqrd.TabIndex = 12;
            this.chbNarcoticReqrd.Text = "Narcotic Required";
            this.chbNarcoticReqrd.UseVisualStyleBackColor = true;
            // 
            // chbScheduleReqrd
            // 
            this.chbScheduleReqrd.AutoSize = true;
            this.chbScheduleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbScheduleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbScheduleReqrd.Location = new System.Drawing.Point(11, 304);
            this.chbScheduleReqrd.Name = "chbScheduleReqrd";
            this.chbScheduleReqrd.Size = new System.Drawing.Size(161, 20);
            this.chbScheduleReqrd.TabIndex = 11;
            this.chbScheduleReqrd.Text = "Schedule Required";
            this.chbScheduleReqrd.UseVisualStyleBackColor = true;
            // 
            // chbProdTypeReqrd
            // 
            this.chbProdTypeReqrd.AutoSize = true;
            this.chbProdTypeReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProdTypeReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProdTypeReqrd.Location = new System.Drawing.Point(11, 278);
            this.chbProdTypeReqrd.Name = "chbProdTypeReqrd";
            this.chbProdTypeReqrd.Size = new System.Drawing.Size(190, 20);
            this.chbProdTypeReqrd.TabIndex = 10;
            this.chbProdTypeReqrd.Text = "Product Type Required";
            this.chbProdTypeReqrd.UseVisualStyleBackColor = true;
            // 
            // chbProdModeReqrd
            // 
            this.chbProdModeReqrd.AutoSize = true;
            this.chbProdModeReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProdModeReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProdModeReqrd.Location = new System.Drawing.Point(11, 250);
            this.chbProdModeReqrd.Name = "chbProdModeReqrd";
            this.chbProdModeReqrd.Size = new System.Drawing.Size(194, 20);
            this.chbProdModeReqrd.TabIndex = 9;
            this.chbProdModeReqrd.Text = "Product Mode Required";
            this.chbProdModeReqrd.UseVisualStyleBackColor = true;
            // 
            // chbDivisionMktReqrd
            // 
            this.chbDivisionMktReqrd.AutoSize = true;
            this.chbDivisionMktReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDivisionMktReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDivisionMktReqrd.Location = new System.Drawing.Point(11, 223);
            this.chbDivisionMktReqrd.Name = "chbDivisionMktReqrd";
            this.chbDivisionMktReqrd.Size = new System.Drawing.Size(192, 20);
            this.chbDivisionMktReqrd.TabIndex = 8;
            this.chbDivisionMktReqrd.Text = "Division(Mkt) Required";
            this.chbDivisionMktReqrd.UseVisualStyleBackColor = true;
            // 
            // chbMuliStoreReqrd
            // 
            this.chbMuliStoreReqrd.AutoSize = true;
            this.chbMuliStoreReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMuliStoreReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMuliStoreReqrd.Location = new System.Drawing.Point(11, 197);
            this.chbMuliStoreReqrd.Name = "chbMuliStoreReqrd";
            this.chbMuliStoreReqrd.Size = new System.Drawing.Size(173, 20);
            this.chbMuliStoreReqrd.TabIndex = 7;
            this.chbMuliStoreReqrd.Text = "Multi Store Required";
            this.chbMuliStoreReqrd.UseVisualStyleBackColor = true;
            // 
            // chbDLCheckReqrd
            // 
            this.chbDLCheckReqrd.AutoSize = true;
            this.chbDLCheckReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDLCheckReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDLCheckReqrd.Location = new System.Drawing.Point(11, 171);
            this.chbDLCheckReqrd.Name = "chbDLCheckReqrd";
            this.chbDLCheckReqrd.Size = new System.Drawing.Size(206, 20);
            this.chbDLCheckReqrd.TabIndex = 6;
            this.chbDLCheckReqrd.Text = "DL No Checking Required";
            this.chbDLCheckReqrd.UseVisualStyleBackColor = true;
            // 
            // chbTinCheckReqrd
            // 
            this.chbTinCheckReqrd.AutoSize = true;
            this.chbTinCheckReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTinCheckReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTinCheckReqrd.Location = new System.Drawing.Point(11, 145);
            this.chbTinCheckReqrd.Name = "chbTinCheckReqrd";
            this.chbTinCheckReqrd.Size = new System.Drawing.Size(220, 20);
            this.chbTinCheckReqrd.TabIndex = 5;
            this.chbTinCheckReqrd.Text = "GST No. Checking Required";
            this.chbTinCheckReqrd.UseVisualStyleBackColor = true;
            // 
            // chbBackDateBilling
            // 
            this.chbBackDateBilling.AutoSize = true;
            this.chbBackDateBilling.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBackDateBilling.ForeColor = System.Drawing.Color.White;
            this.chbBackDateBilling.Location = new System.Drawing.Point(11, 119);
            this.chbBackDateBilling.Name = "chbBackDateBilling";
            this.chbBackDateBilling.Size = new System.Drawing.Size(209, 20);
            this.chbBackDateBilling.TabIndex = 4;
            this.chbBackDateBilling.Text = "Back Date Billing Allowed";
            this.chbBackDateBilling.UseVisualStyleBackColor = true;
            // 
            // chbAutoRoundSale
            // 
            this.chbAutoRoundSale.AutoSize = true;
            this.chbAutoRoundSale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAutoRoundSale.ForeColor = System.Drawing.Color.White;
            this.chbAutoRoundSale.Location = new System.Drawing.Point(11, 93);
            this.chbAutoRoundSale.Name = "chbAutoRoundSale";
            this.chbAutoRoundSale.Size = new System.Drawing.Size(167, 20);
            this.chbAutoRoundSale.TabIndex = 3;
            this.chbAutoRoundSale.Text = "Sale Bil Auto Round";
            this.chbAutoRoundSale.UseVisualStyleBackColor = true;
            // 
            // chbProductCode
            // 
            this.chbProductCode.AutoSize = true;
            this.chbProductCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductCode.ForeColor = System.Drawing.Color.White;
            this.chbProductCode.Location = new System.Drawing.Point(11, 65);
            this.chbProductCode.Name = "chbProductCode";
            this.chbProductCode.Size = new System.Drawing.Size(192, 20);
            this.chbProductCode.TabIndex = 2;
            this.chbProductCode.Text = "Product Code Required";
            this.chbProductCode.UseVisualStyleBackColor = true;
            // 
            // chbAdditionalTax
            // 
            this.chbAdditionalTax.AutoSize = true;
            this.chbAdditionalTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAdditionalTax.ForeColor = System.Drawing.Color.White;
            this.chbAdditionalTax.Location = new System.Drawing.Point(11, 39);
            this.chbAdditionalTax.Name = "chbAdditionalTax";
            this.chbAdditionalTax.Size = new System.Drawing.Size(198, 20);
            this.chbAdditionalTax.TabIndex = 1;
            this.chbAdditionalTax.Text = "Additional Tax Required";
            this.chbAdditionalTax.UseVisualStyleBackColor = true;
            this.chbAdditionalTax.Visible = false;
            // 
            // btnGenSave
            // 
            this.btnGenSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnGenSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenSave.ForeColor = System.Drawing.Color.White;
            this.btnGenSave.Location = new System.Drawing.Point(11, 443);
            this.btnGenSave.Name = "btnGenSave";
            this.btnGenSave.Size = new System.Drawing.Size(65, 25);
            this.btnGenSave.TabIndex = 18;
            this.btnGenSave.Text = "SAVE";
            this.btnGenSave.UseVisualStyleBackColor = false;
            this.btnGenSave.Click += new System.EventHandler(this.btnGenSave_Click);
            // 
            // chbMultiSeries
            // 
            this.chbMultiSeries.AutoSize = true;
            this.chbMultiSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMultiSeries.ForeColor = System.Drawing.Color.White;
            this.chbMultiSeries.Location = new System.Drawing.Point(11, 11);
            this.chbMultiSeries.Name = "chbMultiSeries";
            this.chbMultiSeries.Size = new System.Drawing.Size(228, 20);
            this.chbMultiSeries.TabIndex = 0;
            this.chbMultiSeries.Text = "Multi Series Required (Sale)";
            this.chbMultiSeries.UseVisualStyleBackColor = true;

            //  
            // tbAccounts
            // 
            this.tbAccounts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbAccounts.Controls.Add(this.label50);
            this.tbAccounts.Controls.Add(this.cbDutiesAndTaxAdjstLeder);
            this.tbAccounts.Controls.Add(this.label41);
            this.tbAccounts.Controls.Add(this.cbPaytmSaleLedger);
            this.tbAccounts.Controls.Add(this.txtSaleProductRemarkHeading);
            this.tbAccounts.Controls.Add(this.label39);
            this.tbAccounts.Controls.Add(this.label29);
            this.tbAccounts.Controls.Add(this.cbCardSaleLedger);
            this.tbAccounts.Controls.Add(this.label21);
            this.tbAccounts.Controls.Add(this.cbCreditSaleLedgerRetail);
            this.tbAccounts.Controls.Add(this.txtExciseHeading);
            this.tbAccounts.Controls.Add(this.label20);
            this.tbAccounts.Controls.Add(this.label12);
            this.tbAccounts.Controls.Add(this.cbAssessmentWrb);
            this.tbAccounts.Controls.Add(this.label13);
            this.tbAccounts.Controls.Add(this.cbAdhibharWrb);
            this.tbAccounts.Controls.Add(this.label7);
            this.tbAccounts.Controls.Add(this.cbDiscountLedger);
            this.tbAccounts.Controls.Add(this.label6);
            this.tbAccounts.Controls.Add(this.cbRoundOffLedger);
            this.tbAccounts.Controls.Add(this.label5);
            this.tbAccounts.Controls.Add(this.cbCashSaleLedger);
            this.tbAccounts.Controls.Add(this.txtBatchNoHeading);
            this.tbAccounts.Controls.Add(this.label2);
            this.tbAccounts.Controls.Add(this.btnAccSAVE);
            this.tbAccounts.Controls.Add(this.txtCSTHeading);
            this.tbAccounts.Controls.Add(this.lblCSTHeading);
            this.tbAccounts.Controls.Add(this.txtTINHeading);
            this.tbAccounts.Controls.Add(this.lblTinHeading);
             this.tbAccounts.Location = new System.Drawing.Point(4, 25);
            this.tbAccounts.Name = "tbAccounts";
            this.tbAccounts.Padding = new System.Windows.Forms.Padding(3);
            this.tbAccounts.Size = new System.Drawing.Size(1078, 509);
            this.tbAccounts.TabIndex = 3;
            this.tbAccounts.Text = "    Accounts     ";
             
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Location = new System.Drawing.Point(5, 417);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(170, 16);
            this.label50.TabIndex = 326;
            this.label50.Text = "Duties && Tax Adjustment";
            // 
            // cbDutiesAndTaxAdjstLeder
            // 
            this.cbDutiesAndTaxAdjstLeder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDutiesAndTaxAdjstLeder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDutiesAndTaxAdjstLeder.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDutiesAndTaxAdjstLeder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDutiesAndTaxAdjstLeder.FormattingEnabled = true;
            this.cbDutiesAndTaxAdjstLeder.Location = new System.Drawing.Point(197, 415);
            this.cbDutiesAndTaxAdjstLeder.Name = "cbDutiesAndTaxAdjstLeder";
            this.cbDutiesAndTaxAdjstLeder.Size = new System.Drawing.Size(463, 22);
            this.cbDutiesAndTaxAdjstLeder.TabIndex = 325;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(5, 374);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(128, 16);
            this.label41.TabIndex = 324;
            this.label41.Text = "Patm Sale Ledger ";
            // 
            // cbPaytmSaleLedger
            // 
            this.cbPaytmSaleLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaytmSaleLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPaytmSaleLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPaytmSaleLedger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbPaytmSaleLedger.FormattingEnabled = true;
            this.cbPaytmSaleLedger.Location = new System.Drawing.Point(197, 372);
            this.cbPaytmSaleLedger.Name = "cbPaytmSaleLedger";
            this.cbPaytmSaleLedger.Size = new System.Drawing.Size(463, 22);
            this.cbPaytmSaleLedger.TabIndex = 323;
            // 
            // txtSaleProductRemarkHeading
            // 
            this.txtSaleProductRemarkHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaleProductRemarkHeading.Location = new System.Drawing.Point(210, 127);
            this.txtSaleProductRemarkHeading.MaxLength = 15;
            this.txtSaleProductRemarkHeading.Name = "txtSaleProductRemarkHeading";
            this.txtSaleProductRemarkHeading.Size = new System.Drawing.Size(140, 22);
            this.txtSaleProductRemarkHeading.TabIndex = 322;
            this.txtSaleProductRemarkHeading.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(6, 129);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(201, 16);
            this.label39.TabIndex = 321;
            this.label39.Text = "Sale Product Remark Heading";
            this.label39.Visible = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Location = new System.Drawing.Point(5, 346);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(192, 16);
            this.label29.TabIndex = 320;
            this.label29.Text = "Card Sale Ledger (Swaping)";
            // 
            // cbCardSaleLedger
            // 
            this.cbCardSaleLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardSaleLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCardSaleLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCardSaleLedger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbCardSaleLedger.FormattingEnabled = true;
            this.cbCardSaleLedger.Location = new System.Drawing.Point(197, 344);
            this.cbCardSaleLedger.Name = "cbCardSaleLedger";
            this.cbCardSaleLedger.Size = new System.Drawing.Size(463, 22);
            this.cbCardSaleLedger.TabIndex = 319;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.White;
            this.label21.Location = new System.Drawing.Point(5, 318);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(182, 16);
            this.label21.TabIndex = 318;
            this.label21.Text = "Credit Sale Ledger (Retail)";
            // 
            // cbCreditSaleLedgerRetail
            // 
            this.cbCreditSaleLedgerRetail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCreditSaleLedgerRetail.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCreditSaleLedgerRetail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCreditSaleLedgerRetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbCreditSaleLedgerRetail.FormattingEnabled = true;
            this.cbCreditSaleLedgerRetail.Location = new System.Drawing.Point(197, 316);
            this.cbCreditSaleLedgerRetail.Name = "cbCreditSaleLedgerRetail";
            this.cbCreditSaleLedgerRetail.Size = new System.Drawing.Size(463, 22);
             this.cbCreditSaleLedgerRetail.TabIndex = 317;
            // 
            // txtExciseHeading
            // 
            this.txtExciseHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExciseHeading.Location = new System.Drawing.Point(139, 97);
            this.txtExciseHeading.MaxLength = 15;
            this.txtExciseHeading.Name = "txtExciseHeading";
            this.txtExciseHeading.Size = new System.Drawing.Size(100, 22);
            this.txtExciseHeading.TabIndex = 316;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(6, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 16);
            this.label20.TabIndex = 315;
            this.label20.Text = "Excise Heading";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(5, 290);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(181, 16);
            this.label12.TabIndex = 314;
            this.label12.Text = "Assessment Ledger (WRB)";
            // 
            // cbAssessmentWrb
            // 
            this.cbAssessmentWrb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssessmentWrb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAssessmentWrb.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAssessmentWrb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbAssessmentWrb.FormattingEnabled = true;
            this.cbAssessmentWrb.Location = new System.Drawing.Point(197, 288);
            this.cbAssessmentWrb.Name = "cbAssessmentWrb";
            this.cbAssessmentWrb.Size = new System.Drawing.Size(463, 22);
            this.cbAssessmentWrb.TabIndex = 313;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(5, 262);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(160, 16);
            this.label13.TabIndex = 312;
            this.label13.Text = "Adhibhar Ledger (WRB)";
            // 
            // cbAdhibharWrb
            // 
            this.cbAdhibharWrb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdhibharWrb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAdhibharWrb.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAdhibharWrb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbAdhibharWrb.FormattingEnabled = true;
            this.cbAdhibharWrb.Location = new System.Drawing.Point(197, 260);
            this.cbAdhibharWrb.Name = "cbAdhibharWrb";
            this.cbAdhibharWrb.Size = new System.Drawing.Size(463, 22);
            this.cbAdhibharWrb.TabIndex = 311;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(5, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(114, 16);
            this.label7.TabIndex = 310;
            this.label7.Text = "Discount Ledger";
            // 
            // cbDiscountLedger
            // 
            this.cbDiscountLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiscountLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDiscountLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDiscountLedger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDiscountLedger.FormattingEnabled = true;
            this.cbDiscountLedger.Location = new System.Drawing.Point(139, 226);
            this.cbDiscountLedger.Name = "cbDiscountLedger";
            this.cbDiscountLedger.Size = new System.Drawing.Size(378, 22);
            this.cbDiscountLedger.TabIndex = 309;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(5, 199);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(122, 16);
            this.label6.TabIndex = 308;
            this.label6.Text = "Round Off Ledger";
            // 
            // cbRoundOffLedger
            // 
            this.cbRoundOffLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRoundOffLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRoundOffLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRoundOffLedger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbRoundOffLedger.FormattingEnabled = true;
            this.cbRoundOffLedger.Location = new System.Drawing.Point(139, 197);
            this.cbRoundOffLedger.Name = "cbRoundOffLedger";
            this.cbRoundOffLedger.Size = new System.Drawing.Size(378, 22);
            this.cbRoundOffLedger.TabIndex = 307;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(5, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(122, 16);
            this.label5.TabIndex = 306;
            this.label5.Text = "Cash Sale Ledger";
            // 
            // cbCashSaleLedger
            // 
            this.cbCashSaleLedger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCashSaleLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCashSaleLedger.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCashSaleLedger.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbCashSaleLedger.FormattingEnabled = true;
            this.cbCashSaleLedger.Location = new System.Drawing.Point(139, 166);
            this.cbCashSaleLedger.Name = "cbCashSaleLedger";
            this.cbCashSaleLedger.Size = new System.Drawing.Size(378, 22);
            this.cbCashSaleLedger.TabIndex = 305;
            // 
            // txtBatchNoHeading
            // 
            this.txtBatchNoHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBatchNoHeading.Location = new System.Drawing.Point(139, 69);
            this.txtBatchNoHeading.MaxLength = 10;
            this.txtBatchNoHeading.Name = "txtBatchNoHeading";
            this.txtBatchNoHeading.Size = new System.Drawing.Size(100, 22);
            this.txtBatchNoHeading.TabIndex = 304;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(6, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 16);
            this.label2.TabIndex = 303;
            this.label2.Text = "Batch No. Heading";
            // 
            // btnAccSAVE
            // 
            this.btnAccSAVE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnAccSAVE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccSAVE.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAccSAVE.ForeColor = System.Drawing.Color.White;
            this.btnAccSAVE.Location = new System.Drawing.Point(139, 443);
            this.btnAccSAVE.Name = "btnAccSAVE";
            this.btnAccSAVE.Size = new System.Drawing.Size(65, 25);
            this.btnAccSAVE.TabIndex = 302;
            this.btnAccSAVE.Text = "SAVE";
            this.btnAccSAVE.UseVisualStyleBackColor = false;
            this.btnAccSAVE.Click += new System.EventHandler(this.btnAccSAVE_Click);
            // 
            // txtCSTHeading
            // 
            this.txtCSTHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCSTHeading.Location = new System.Drawing.Point(139, 41);
            this.txtCSTHeading.MaxLength = 10;
            this.txtCSTHeading.Name = "txtCSTHeading";
            this.txtCSTHeading.Size = new System.Drawing.Size(100, 22);
            this.txtCSTHeading.TabIndex = 3;
            // 
            // lblCSTHeading
            // 
            this.lblCSTHeading.AutoSize = true;
            this.lblCSTHeading.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCSTHeading.ForeColor = System.Drawing.Color.White;
            this.lblCSTHeading.Location = new System.Drawing.Point(6, 45);
            this.lblCSTHeading.Name = "lblCSTHeading";
            this.lblCSTHeading.Size = new System.Drawing.Size(92, 16);
            this.lblCSTHeading.TabIndex = 2;
            this.lblCSTHeading.Text = "CST Heading";
            // 
            // txtTINHeading
            // 
            this.txtTINHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTINHeading.Location = new System.Drawing.Point(139, 13);
            this.txtTINHeading.MaxLength = 10;
            this.txtTINHeading.Name = "txtTINHeading";
            this.txtTINHeading.Size = new System.Drawing.Size(100, 22);
            this.txtTINHeading.TabIndex = 1;
            // 
            // lblTinHeading
            // 
            this.lblTinHeading.AutoSize = true;
            this.lblTinHeading.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTinHeading.ForeColor = System.Drawing.Color.White;
            this.lblTinHeading.Location = new System.Drawing.Point(6, 17);
            this.lblTinHeading.Name = "lblTinHeading";
            this.lblTinHeading.Size = new System.Drawing.Size(88, 16);
            this.lblTinHeading.TabIndex = 0;
            this.lblTinHeading.Text = "TIN Heading";
            
            // 
            // tbPgTransport
            // 
             
            this.tbPgTransport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgTransport.Controls.Add(this.label64);
            this.tbPgTransport.Controls.Add(this.cbTptFeulLedgerForChallan);
            this.tbPgTransport.Controls.Add(this.chbRateDetailsInChallanForVehicleReqrd);
            this.tbPgTransport.Controls.Add(this.chbChallanForSelfVehicleBookingTptReqrd);
            this.tbPgTransport.Controls.Add(this.label63);
            this.tbPgTransport.Controls.Add(this.cbTptFreightLedgerPurchase);
            this.tbPgTransport.Controls.Add(this.chbTptAdvanceShouldNotBeEffectInAccSelfVehReqrd);
            this.tbPgTransport.Controls.Add(this.chbSingleInvoiceForBothBookingReqrd);
            this.tbPgTransport.Controls.Add(this.label62);
            this.tbPgTransport.Controls.Add(this.txtOther2HeadingTpt);
            this.tbPgTransport.Controls.Add(this.label61);
            this.tbPgTransport.Controls.Add(this.txtOtherHeadingTpt);
            this.tbPgTransport.Controls.Add(this.label60);
            this.tbPgTransport.Controls.Add(this.txtDoorDelvChargesHeadingTpt);
            this.tbPgTransport.Controls.Add(this.label59);
            this.tbPgTransport.Controls.Add(this.txtGrChargesHeadingTpt);
            this.tbPgTransport.Controls.Add(this.label58);
            this.tbPgTransport.Controls.Add(this.txtExtraHeadingTpt);
            this.tbPgTransport.Controls.Add(this.label57);
            this.tbPgTransport.Controls.Add(this.chbTptBillingAfterAdvanceDeductionReqrd);
            this.tbPgTransport.Controls.Add(this.label56);
            this.tbPgTransport.Controls.Add(this.cbTptSelfVehicleEntryOn);
            this.tbPgTransport.Controls.Add(this.chbTptGrDetailsInBookingReqrd);
            this.tbPgTransport.Controls.Add(this.chbTptToStationReqrd);
            this.tbPgTransport.Controls.Add(this.chbTptAdvanceRecevingInGrEntryReqrd);
            this.tbPgTransport.Controls.Add(this.label55);
            this.tbPgTransport.Controls.Add(this.cbTptVasuliLedgerPurchase);
            this.tbPgTransport.Controls.Add(this.cbDecimalInWeightTptReqrd);
            this.tbPgTransport.Controls.Add(this.label54);
            this.tbPgTransport.Controls.Add(this.chbInVasuliModeInvoiceNotReqrd);
            this.tbPgTransport.Controls.Add(this.chbBrokerWiseReceiveChallanReqrdTpt);
            this.tbPgTransport.Controls.Add(this.chbManualBillingReqrdTpt);
            this.tbPgTransport.Controls.Add(this.chbUnloadingInExtraAtBillingForBrokersReqrd);
            this.tbPgTransport.Controls.Add(this.chbTptOtherGrEntryReqrd);
            this.tbPgTransport.Controls.Add(this.chbVehicleLedgerShowReqrd);
            this.tbPgTransport.Controls.Add(this.chbBookingNoInLrEntryReqrd);
            this.tbPgTransport.Controls.Add(this.txtTptDefaultFromStn);
            this.tbPgTransport.Controls.Add(this.label24);
            this.tbPgTransport.Controls.Add(this.label23);
            this.tbPgTransport.Controls.Add(this.cbTptDefaultBillingOn);
            this.tbPgTransport.Controls.Add(this.label22);
            this.tbPgTransport.Controls.Add(this.cbTptDefaultPayMode);
            this.tbPgTransport.Controls.Add(this.chbTptRatesForVehicleInDocBookReqrd);
            this.tbPgTransport.Controls.Add(this.txtBillingGrAmtPer);
            this.tbPgTransport.Controls.Add(this.label19);
            this.tbPgTransport.Controls.Add(this.txtSuppleGrAmtPer);
            this.tbPgTransport.Controls.Add(this.label18);
            this.tbPgTransport.Controls.Add(this.chbTptLoaderMachineBillingReqrd);
            this.tbPgTransport.Controls.Add(this.chbTptGrChargesShowExtraInBillReqrd);
            this.tbPgTransport.Controls.Add(this.chbAdvanceFromBookingDirectPostReqrd);
            this.tbPgTransport.Controls.Add(this.lblMamulLedgerRecd);
            this.tbPgTransport.Controls.Add(this.cbMamulLedgerRecd);
            this.tbPgTransport.Controls.Add(this.txtGrCharges);
            this.tbPgTransport.Controls.Add(this.label8);
            this.tbPgTransport.Controls.Add(this.lblLedgerMaintainOf);
            this.tbPgTransport.Controls.Add(this.cbLedgerMaintainOf);
            this.tbPgTransport.Controls.Add(this.lblMamulLedgerPaid);
            this.tbPgTransport.Controls.Add(this.cbMamulLedgerPaid);
            this.tbPgTransport.Controls.Add(this.chbSelfVehBookingReqrd);
            this.tbPgTransport.Controls.Add(this.chbVehLedgerEffectAfterPODReqrd);
            this.tbPgTransport.Controls.Add(this.chbTransportVasuliReqrd);
            this.tbPgTransport.Controls.Add(this.chkMamulNotEffectLedger);
        }

#endregion
    }
}
