using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;


namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Designer layout for the SMS login fields and the Other and Other-2 tabs.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.txtSmsPwd.Size = new System.Drawing.Size(148, 22);
            this.txtSmsPwd.TabIndex = 310;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(27, 85);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 16);
            this.label17.TabIndex = 309;
            this.label17.Text = "Password";
            //
            // txtSmsUserId
            //
            this.txtSmsUserId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmsUserId.Location = new System.Drawing.Point(139, 55);
            this.txtSmsUserId.MaxLength = 50;
            this.txtSmsUserId.Name = "txtSmsUserId";
            this.txtSmsUserId.Size = new System.Drawing.Size(148, 22);
            this.txtSmsUserId.TabIndex = 308;
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(27, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 16);
            this.label16.TabIndex = 307;
            this.label16.Text = "User ID";
            //
            // txtSmsWebsite
            //
            this.txtSmsWebsite.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmsWebsite.Location = new System.Drawing.Point(139, 27);
            this.txtSmsWebsite.MaxLength = 100;
            this.txtSmsWebsite.Name = "txtSmsWebsite";
            this.txtSmsWebsite.Size = new System.Drawing.Size(446, 22);
            this.txtSmsWebsite.TabIndex = 306;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(27, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(60, 16);
            this.label15.TabIndex = 305;
            this.label15.Text = "Website";
            //
            // tbPgOther
            //
            this.tbPgOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgOther.Controls.Add(this.chbAddTaxInSaleRateInGrossProfReqrd);
            this.tbPgOther.Controls.Add(this.chbProductSearchingStyle2Reqrd);
            this.tbPgOther.Controls.Add(this.chbAskForPrintAfterVoucherSaveReqrd);
            this.tbPgOther.Controls.Add(this.chbCostMarginShowInSaleRateReqrd);
            this.tbPgOther.Controls.Add(this.chbAskDeleteReasonInSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbShowMessageForConfirmInSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbSkipCustomerDetailsInSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbPurchaseDealDiscShowInSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbTaxShouldbeAddInProductCost);
            this.tbPgOther.Controls.Add(this.chbBackDateAccountVoucherEntryAllowed);
            this.tbPgOther.Controls.Add(this.chbVatAndGstBothInSaleReqrd);
            this.tbPgOther.Controls.Add(this.cbDecimalInDiscPerReqrd);
            this.tbPgOther.Controls.Add(this.label53);
            this.tbPgOther.Controls.Add(this.cbDecimalInQtyReqrd);
            this.tbPgOther.Controls.Add(this.label51);
            this.tbPgOther.Controls.Add(this.chbAskForPrintAfterPurchaseSaveReqrd);
            this.tbPgOther.Controls.Add(this.chbAskForAutoPurchaseInMultiBranchReqrd);
            this.tbPgOther.Controls.Add(this.chbInPurchaseProductRemark2Reqrd);
            this.tbPgOther.Controls.Add(this.chbIncentiveOnSaleProductWiseReqrd);
            this.tbPgOther.Controls.Add(this.cbDefaultStockValuationReqrd);
            this.tbPgOther.Controls.Add(this.label42);
            this.tbPgOther.Controls.Add(this.chbAutoRoundInQuotaionReqrd);
            this.tbPgOther.Controls.Add(this.chbRetailSaleMrpConversionInRateReqrd);
            this.tbPgOther.Controls.Add(this.label40);
            this.tbPgOther.Controls.Add(this.cbDefaultSaleTypeInStockIssue);
            this.tbPgOther.Controls.Add(this.chbRate2InSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbAskForBackupOnClosingReqrd);
            this.tbPgOther.Controls.Add(this.chbSaleProductDetailsInPartyLedgerReqrd);
            this.tbPgOther.Controls.Add(this.cbNoOfPagesPrintSaleCounterOnBillingPrinter);
            this.tbPgOther.Controls.Add(this.label35);
            this.tbPgOther.Controls.Add(this.chbAskReminderOnSoftwareOpeningReqrd);
            this.tbPgOther.Controls.Add(this.chbAskForPrintAfterSaleSaveReqrd);
            this.tbPgOther.Controls.Add(this.chbDisc3InPerSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbDisc2InPerSaleReqrd);
            this.tbPgOther.Controls.Add(this.cbDefaultSaleQty);
            this.tbPgOther.Controls.Add(this.label34);
            this.tbPgOther.Controls.Add(this.chbInStockIssueMultipleEntryOfSingleBatchReqrd);
            this.tbPgOther.Controls.Add(this.cbDecimalInRateReqrd);
            this.tbPgOther.Controls.Add(this.label33);
            this.tbPgOther.Controls.Add(this.txtSaleReportFileNameRetail);
            this.tbPgOther.Controls.Add(this.label32);
            this.tbPgOther.Controls.Add(this.txtSaleReportFileNameWHS);
            this.tbPgOther.Controls.Add(this.label31);
            this.tbPgOther.Controls.Add(this.chbOtherDiscPerOnSaleReqrd);
            this.tbPgOther.Controls.Add(this.chbCashDiscPerOnSaleReqrd);
            this.tbPgOther.Controls.Add(this.cbProductCodeHeading);
            this.tbPgOther.Controls.Add(this.label28);
            this.tbPgOther.Controls.Add(this.label27);
            this.tbPgOther.Controls.Add(this.cbTaxPattern);
            this.tbPgOther.Controls.Add(this.label26);
            this.tbPgOther.Controls.Add(this.cbTaxSystem);
            this.tbPgOther.Controls.Add(this.chbServiceDueDateOnSaleReqrd);
            this.tbPgOther.Controls.Add(this.label25);
            this.tbPgOther.Controls.Add(this.cbDefaultProductSearchModeInSale);
            this.tbPgOther.Controls.Add(this.chbInSaleProdDetNotReqrd);
            this.tbPgOther.Controls.Add(this.btnSaveOther);
            this.tbPgOther.Controls.Add(this.chbIncentiveOnSaleInvoiceReqrd);
            this.tbPgOther.ForeColor = System.Drawing.Color.White;
            this.tbPgOther.Location = new System.Drawing.Point(4, 25);
            this.tbPgOther.Name = "tbPgOther";
            this.tbPgOther.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgOther.Size = new System.Drawing.Size(1078, 509);
            this.tbPgOther.TabIndex = 8;
            this.tbPgOther.Text = "     Other      ";
            //
            // chbAddTaxInSaleRateInGrossProfReqrd
            //
            this.chbAddTaxInSaleRateInGrossProfReqrd.AutoSize = true;
            this.chbAddTaxInSaleRateInGrossProfReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAddTaxInSaleRateInGrossProfReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAddTaxInSaleRateInGrossProfReqrd.Location = new System.Drawing.Point(727, 433);
            this.chbAddTaxInSaleRateInGrossProfReqrd.Name = "chbAddTaxInSaleRateInGrossProfReqrd";
            this.chbAddTaxInSaleRateInGrossProfReqrd.Size = new System.Drawing.Size(276, 36);
            this.chbAddTaxInSaleRateInGrossProfReqrd.TabIndex = 367;
            this.chbAddTaxInSaleRateInGrossProfReqrd.Text = "In Gross Profit Option For Add Tax " + ControlChars.CrLf + "        In Sale Rate Reqrd";
            this.chbAddTaxInSaleRateInGrossProfReqrd.UseVisualStyleBackColor = true;
            //
            // chbProductSearchingStyle2Reqrd
            //
            this.chbProductSearchingStyle2Reqrd.AutoSize = true;
            this.chbProductSearchingStyle2Reqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductSearchingStyle2Reqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductSearchingStyle2Reqrd.Location = new System.Drawing.Point(727, 409);
            this.chbProductSearchingStyle2Reqrd.Name = "chbProductSearchingStyle2Reqrd";
            this.chbProductSearchingStyle2Reqrd.Size = new System.Drawing.Size(262, 20);
            this.chbProductSearchingStyle2Reqrd.TabIndex = 366;
            this.chbProductSearchingStyle2Reqrd.Text = "Product Searching Style-2 Reqrd";
            this.chbProductSearchingStyle2Reqrd.UseVisualStyleBackColor = true;
            //
            // chbAskForPrintAfterVoucherSaveReqrd
            //
            this.chbAskForPrintAfterVoucherSaveReqrd.AutoSize = true;
            this.chbAskForPrintAfterVoucherSaveReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskForPrintAfterVoucherSaveReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskForPrintAfterVoucherSaveReqrd.Location = new System.Drawing.Point(727, 379);
            this.chbAskForPrintAfterVoucherSaveReqrd.Name = "chbAskForPrintAfterVoucherSaveReqrd";
            this.chbAskForPrintAfterVoucherSaveReqrd.Size = new System.Drawing.Size(309, 20);
            this.chbAskForPrintAfterVoucherSaveReqrd.TabIndex = 365;
            this.chbAskForPrintAfterVoucherSaveReqrd.Text = "Ask For Print After Voucher Save Reqrd";
            this.chbAskForPrintAfterVoucherSaveReqrd.UseVisualStyleBackColor = true;
            //
            // chbCostMarginShowInSaleRateReqrd
            //
            this.chbCostMarginShowInSaleRateReqrd.AutoSize = true;
            this.chbCostMarginShowInSaleRateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCostMarginShowInSaleRateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCostMarginShowInSaleRateReqrd.Location = new System.Drawing.Point(727, 349);
            this.chbCostMarginShowInSaleRateReqrd.Name = "chbCostMarginShowInSaleRateReqrd";
            this.chbCostMarginShowInSaleRateReqrd.Size = new System.Drawing.Size(300, 20);
            this.chbCostMarginShowInSaleRateReqrd.TabIndex = 364;
            this.chbCostMarginShowInSaleRateReqrd.Text = "Cost+Margin Show In Sale Rate Reqrd";
            this.toolTip1.SetToolTip(this.chbCostMarginShowInSaleRateReqrd, "In Sale Rate (Cost+Marging) will be show after batch selection");
            this.chbCostMarginShowInSaleRateReqrd.UseVisualStyleBackColor = true;
            //
            // chbAskDeleteReasonInSaleReqrd
            //
            this.chbAskDeleteReasonInSaleReqrd.AutoSize = true;
            this.chbAskDeleteReasonInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskDeleteReasonInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskDeleteReasonInSaleReqrd.Location = new System.Drawing.Point(727, 320);
            this.chbAskDeleteReasonInSaleReqrd.Name = "chbAskDeleteReasonInSaleReqrd";
            this.chbAskDeleteReasonInSaleReqrd.Size = new System.Drawing.Size(261, 20);
            this.chbAskDeleteReasonInSaleReqrd.TabIndex = 363;
            this.chbAskDeleteReasonInSaleReqrd.Text = "Ask Delete Reason In Sale Reqrd";
            this.chbAskDeleteReasonInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbShowMessageForConfirmInSaleReqrd
            //
            this.chbShowMessageForConfirmInSaleReqrd.AutoSize = true;
            this.chbShowMessageForConfirmInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbShowMessageForConfirmInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbShowMessageForConfirmInSaleReqrd.Location = new System.Drawing.Point(727, 285);
            this.chbShowMessageForConfirmInSaleReqrd.Name = "chbShowMessageForConfirmInSaleReqrd";
            this.chbShowMessageForConfirmInSaleReqrd.Size = new System.Drawing.Size(360, 20);
            this.chbShowMessageForConfirmInSaleReqrd.TabIndex = 362;
            this.chbShowMessageForConfirmInSaleReqrd.Text = "Show Message For Confirmation In Sale Reqrd";
            this.chbShowMessageForConfirmInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbSkipCustomerDetailsInSaleReqrd
            //
            this.chbSkipCustomerDetailsInSaleReqrd.AutoSize = true;
            this.chbSkipCustomerDetailsInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSkipCustomerDetailsInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSkipCustomerDetailsInSaleReqrd.Location = new System.Drawing.Point(727, 233);
            this.chbSkipCustomerDetailsInSaleReqrd.Name = "chbSkipCustomerDetailsInSaleReqrd";
            this.chbSkipCustomerDetailsInSaleReqrd.Size = new System.Drawing.Size(286, 36);
            this.chbSkipCustomerDetailsInSaleReqrd.TabIndex = 361;
            this.chbSkipCustomerDetailsInSaleReqrd.Text = "Skip Customer Details In Sale Reqrd" + ControlChars.CrLf + "         (Direct Cursor ON Product)";
            this.chbSkipCustomerDetailsInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbPurchaseDealDiscShowInSaleReqrd
            //
            this.chbPurchaseDealDiscShowInSaleReqrd.AutoSize = true;
            this.chbPurchaseDealDiscShowInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPurchaseDealDiscShowInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPurchaseDealDiscShowInSaleReqrd.Location = new System.Drawing.Point(727, 201);
            this.chbPurchaseDealDiscShowInSaleReqrd.Name = "chbPurchaseDealDiscShowInSaleReqrd";
            this.chbPurchaseDealDiscShowInSaleReqrd.Size = new System.Drawing.Size(322, 20);
            this.chbPurchaseDealDiscShowInSaleReqrd.TabIndex = 360;
            this.chbPurchaseDealDiscShowInSaleReqrd.Text = "Purchase Deal && Disc Show In Sale Reqrd";
            this.chbPurchaseDealDiscShowInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbTaxShouldbeAddInProductCost
            //
            this.chbTaxShouldbeAddInProductCost.AutoSize = true;
            this.chbTaxShouldbeAddInProductCost.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTaxShouldbeAddInProductCost.ForeColor = System.Drawing.Color.White;
            this.chbTaxShouldbeAddInProductCost.Location = new System.Drawing.Point(727, 166);
            this.chbTaxShouldbeAddInProductCost.Name = "chbTaxShouldbeAddInProductCost";
            this.chbTaxShouldbeAddInProductCost.Size = new System.Drawing.Size(274, 20);
            this.chbTaxShouldbeAddInProductCost.TabIndex = 359;
            this.chbTaxShouldbeAddInProductCost.Text = "Tax Should be Add in Product Cost";
            this.chbTaxShouldbeAddInProductCost.UseVisualStyleBackColor = true;
            //
            // chbBackDateAccountVoucherEntryAllowed
            //
            this.chbBackDateAccountVoucherEntryAllowed.AutoSize = true;
            this.chbBackDateAccountVoucherEntryAllowed.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBackDateAccountVoucherEntryAllowed.ForeColor = System.Drawing.Color.White;
            this.chbBackDateAccountVoucherEntryAllowed.Location = new System.Drawing.Point(727, 138);
            this.chbBackDateAccountVoucherEntryAllowed.Name = "chbBackDateAccountVoucherEntryAllowed";
            this.chbBackDateAccountVoucherEntryAllowed.Size = new System.Drawing.Size(331, 20);
            this.chbBackDateAccountVoucherEntryAllowed.TabIndex = 358;
            this.chbBackDateAccountVoucherEntryAllowed.Text = "Back Date Account Voucher Entry Allowed";
            this.chbBackDateAccountVoucherEntryAllowed.UseVisualStyleBackColor = true;
            //
            // chbVatAndGstBothInSaleReqrd
            //
            this.chbVatAndGstBothInSaleReqrd.AutoSize = true;
            this.chbVatAndGstBothInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbVatAndGstBothInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbVatAndGstBothInSaleReqrd.Location = new System.Drawing.Point(727, 96);
            this.chbVatAndGstBothInSaleReqrd.Name = "chbVatAndGstBothInSaleReqrd";
            this.chbVatAndGstBothInSaleReqrd.Size = new System.Drawing.Size(297, 36);
            this.chbVatAndGstBothInSaleReqrd.TabIndex = 357;
            this.chbVatAndGstBothInSaleReqrd.Text = "VAT && GST Both In Sale Invoice Reqrd" + ControlChars.CrLf + "           (For Liquor Shop Only)";
            this.chbVatAndGstBothInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // cbDecimalInDiscPerReqrd
            //
            this.cbDecimalInDiscPerReqrd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalInDiscPerReqrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDecimalInDiscPerReqrd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDecimalInDiscPerReqrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDecimalInDiscPerReqrd.FormattingEnabled = true;
            this.cbDecimalInDiscPerReqrd.Items.AddRange(new object[] {
            "2",
            "3"});
            this.cbDecimalInDiscPerReqrd.Location = new System.Drawing.Point(915, 64);
            this.cbDecimalInDiscPerReqrd.Name = "cbDecimalInDiscPerReqrd";
            this.cbDecimalInDiscPerReqrd.Size = new System.Drawing.Size(132, 22);
            this.cbDecimalInDiscPerReqrd.TabIndex = 356;
            //
            // label53
            //
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Location = new System.Drawing.Point(724, 66);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(185, 16);
            this.label53.TabIndex = 355;
            this.label53.Text = "Decimal in Disc.% Required" + ControlChars.CrLf;
            //
            // cbDecimalInQtyReqrd
            //
            this.cbDecimalInQtyReqrd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalInQtyReqrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDecimalInQtyReqrd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDecimalInQtyReqrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDecimalInQtyReqrd.FormattingEnabled = true;
            this.cbDecimalInQtyReqrd.Items.AddRange(new object[] {
            "2",
            "3",
            "4"});
            this.cbDecimalInQtyReqrd.Location = new System.Drawing.Point(915, 34);
            this.cbDecimalInQtyReqrd.Name = "cbDecimalInQtyReqrd";
            this.cbDecimalInQtyReqrd.Size = new System.Drawing.Size(132, 22);
            this.cbDecimalInQtyReqrd.TabIndex = 354;
            //
            // label51
            //
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Location = new System.Drawing.Point(724, 36);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(168, 16);
            this.label51.TabIndex = 353;
            this.label51.Text = "Decimal in Qty. Required" + ControlChars.CrLf;
            //
            // chbAskForPrintAfterPurchaseSaveReqrd
            //
            this.chbAskForPrintAfterPurchaseSaveReqrd.AutoSize = true;
            this.chbAskForPrintAfterPurchaseSaveReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskForPrintAfterPurchaseSaveReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskForPrintAfterPurchaseSaveReqrd.Location = new System.Drawing.Point(727, 6);
            this.chbAskForPrintAfterPurchaseSaveReqrd.Name = "chbAskForPrintAfterPurchaseSaveReqrd";
            this.chbAskForPrintAfterPurchaseSaveReqrd.Size = new System.Drawing.Size(316, 20);
            this.chbAskForPrintAfterPurchaseSaveReqrd.TabIndex = 352;
            this.chbAskForPrintAfterPurchaseSaveReqrd.Text = "Ask For Print After Purchase Save Reqrd";
            this.chbAskForPrintAfterPurchaseSaveReqrd.UseVisualStyleBackColor = true;
            //
            // chbAskForAutoPurchaseInMultiBranchReqrd
            //
            this.chbAskForAutoPurchaseInMultiBranchReqrd.AutoSize = true;
            this.chbAskForAutoPurchaseInMultiBranchReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskForAutoPurchaseInMultiBranchReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskForAutoPurchaseInMultiBranchReqrd.Location = new System.Drawing.Point(356, 438);
            this.chbAskForAutoPurchaseInMultiBranchReqrd.Name = "chbAskForAutoPurchaseInMultiBranchReqrd";
            this.chbAskForAutoPurchaseInMultiBranchReqrd.Size = new System.Drawing.Size(349, 20);
            this.chbAskForAutoPurchaseInMultiBranchReqrd.TabIndex = 351;
            this.chbAskForAutoPurchaseInMultiBranchReqrd.Text = "Ask For Auto Purchase In Multi Branch Reqrd";
            this.chbAskForAutoPurchaseInMultiBranchReqrd.UseVisualStyleBackColor = true;
            //
            // chbInPurchaseProductRemark2Reqrd
            //
            this.chbInPurchaseProductRemark2Reqrd.AutoSize = true;
            this.chbInPurchaseProductRemark2Reqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInPurchaseProductRemark2Reqrd.ForeColor = System.Drawing.Color.White;
            this.chbInPurchaseProductRemark2Reqrd.Location = new System.Drawing.Point(356, 409);
            this.chbInPurchaseProductRemark2Reqrd.Name = "chbInPurchaseProductRemark2Reqrd";
            this.chbInPurchaseProductRemark2Reqrd.Size = new System.Drawing.Size(294, 20);
            this.chbInPurchaseProductRemark2Reqrd.TabIndex = 350;
            this.chbInPurchaseProductRemark2Reqrd.Text = "In Purchase Product Remark-2 Reqrd";
            this.chbInPurchaseProductRemark2Reqrd.UseVisualStyleBackColor = true;
            //
            // chbIncentiveOnSaleProductWiseReqrd
            //
            this.chbIncentiveOnSaleProductWiseReqrd.AutoSize = true;
            this.chbIncentiveOnSaleProductWiseReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIncentiveOnSaleProductWiseReqrd.ForeColor = System.Drawing.Color.White;
            this.chbIncentiveOnSaleProductWiseReqrd.Location = new System.Drawing.Point(355, 377);
            this.chbIncentiveOnSaleProductWiseReqrd.Name = "chbIncentiveOnSaleProductWiseReqrd";
            this.chbIncentiveOnSaleProductWiseReqrd.Size = new System.Drawing.Size(298, 20);
            this.chbIncentiveOnSaleProductWiseReqrd.TabIndex = 349;
            this.chbIncentiveOnSaleProductWiseReqrd.Text = "Incentive on Sale Product Wise Reqrd";
            this.chbIncentiveOnSaleProductWiseReqrd.UseVisualStyleBackColor = true;
            this.chbIncentiveOnSaleProductWiseReqrd.CheckedChanged += new System.EventHandler(this.chbIncentiveOnSaleProductWiseReqrd_CheckedChanged);
            //
            // cbDefaultStockValuationReqrd
            //
            this.cbDefaultStockValuationReqrd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultStockValuationReqrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultStockValuationReqrd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultStockValuationReqrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultStockValuationReqrd.FormattingEnabled = true;
            this.cbDefaultStockValuationReqrd.Items.AddRange(new object[] {
            "AVERAGE",
            "LAST RATE",
            "BATCH"});
            this.cbDefaultStockValuationReqrd.Location = new System.Drawing.Point(579, 345);
            this.cbDefaultStockValuationReqrd.Name = "cbDefaultStockValuationReqrd";
            this.cbDefaultStockValuationReqrd.Size = new System.Drawing.Size(111, 22);
            this.cbDefaultStockValuationReqrd.TabIndex = 348;
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(353, 347);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(227, 16);
            this.label42.TabIndex = 347;
            this.label42.Text = "Default Stock Valuation Base On ";
            //
            // chbAutoRoundInQuotaionReqrd
            //
            this.chbAutoRoundInQuotaionReqrd.AutoSize = true;
            this.chbAutoRoundInQuotaionReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAutoRoundInQuotaionReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAutoRoundInQuotaionReqrd.Location = new System.Drawing.Point(356, 319);
            this.chbAutoRoundInQuotaionReqrd.Name = "chbAutoRoundInQuotaionReqrd";
            this.chbAutoRoundInQuotaionReqrd.Size = new System.Drawing.Size(251, 20);
            this.chbAutoRoundInQuotaionReqrd.TabIndex = 346;
            this.chbAutoRoundInQuotaionReqrd.Text = "Auto Round In Quotation Reqrd";
            this.chbAutoRoundInQuotaionReqrd.UseVisualStyleBackColor = true;
            //
            // chbRetailSaleMrpConversionInRateReqrd
            //
            this.chbRetailSaleMrpConversionInRateReqrd.AutoSize = true;
            this.chbRetailSaleMrpConversionInRateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbRetailSaleMrpConversionInRateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbRetailSaleMrpConversionInRateReqrd.Location = new System.Drawing.Point(356, 293);
            this.chbRetailSaleMrpConversionInRateReqrd.Name = "chbRetailSaleMrpConversionInRateReqrd";
            this.chbRetailSaleMrpConversionInRateReqrd.Size = new System.Drawing.Size(338, 20);
            this.chbRetailSaleMrpConversionInRateReqrd.TabIndex = 345;
            this.chbRetailSaleMrpConversionInRateReqrd.Text = "Retail Sale MRP / Conversion In Rate Reqrd";
            this.chbRetailSaleMrpConversionInRateReqrd.UseVisualStyleBackColor = true;
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.White;
            this.label40.Location = new System.Drawing.Point(353, 248);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 32);
            this.label40.TabIndex = 344;
            this.label40.Text = "Default Sale Type" + ControlChars.CrLf + "   (Stock Issue)";
            //
            // cbDefaultSaleTypeInStockIssue
            //
            this.cbDefaultSaleTypeInStockIssue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultSaleTypeInStockIssue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultSaleTypeInStockIssue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultSaleTypeInStockIssue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultSaleTypeInStockIssue.FormattingEnabled = true;
            this.cbDefaultSaleTypeInStockIssue.Items.AddRange(new object[] {
            "Retail",
            "WholeSale",
            "StoreTrans",
            "StockIssue",
            "FinishTran"});
            this.cbDefaultSaleTypeInStockIssue.Location = new System.Drawing.Point(493, 253);
            this.cbDefaultSaleTypeInStockIssue.Name = "cbDefaultSaleTypeInStockIssue";
            this.cbDefaultSaleTypeInStockIssue.Size = new System.Drawing.Size(197, 22);
            this.cbDefaultSaleTypeInStockIssue.TabIndex = 343;
            //
            // chbRate2InSaleReqrd
            //
            this.chbRate2InSaleReqrd.AutoSize = true;
            this.chbRate2InSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbRate2InSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbRate2InSaleReqrd.Location = new System.Drawing.Point(356, 218);
            this.chbRate2InSaleReqrd.Name = "chbRate2InSaleReqrd";
            this.chbRate2InSaleReqrd.Size = new System.Drawing.Size(235, 20);
            this.chbRate2InSaleReqrd.TabIndex = 342;
            this.chbRate2InSaleReqrd.Text = "Rate-2 (P.T.R.) In Sale Reqrd";
            this.chbRate2InSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbAskForBackupOnClosingReqrd
            //
            this.chbAskForBackupOnClosingReqrd.AutoSize = true;
            this.chbAskForBackupOnClosingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskForBackupOnClosingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskForBackupOnClosingReqrd.Location = new System.Drawing.Point(356, 190);
            this.chbAskForBackupOnClosingReqrd.Name = "chbAskForBackupOnClosingReqrd";
            this.chbAskForBackupOnClosingReqrd.Size = new System.Drawing.Size(265, 20);
            this.chbAskForBackupOnClosingReqrd.TabIndex = 341;
            this.chbAskForBackupOnClosingReqrd.Text = "Ask For Backup On Closing Reqrd";
            this.chbAskForBackupOnClosingReqrd.UseVisualStyleBackColor = true;
            //
            // chbSaleProductDetailsInPartyLedgerReqrd
            //
            this.chbSaleProductDetailsInPartyLedgerReqrd.AutoSize = true;
            this.chbSaleProductDetailsInPartyLedgerReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleProductDetailsInPartyLedgerReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSaleProductDetailsInPartyLedgerReqrd.Location = new System.Drawing.Point(356, 159);
            this.chbSaleProductDetailsInPartyLedgerReqrd.Name = "chbSaleProductDetailsInPartyLedgerReqrd";
            this.chbSaleProductDetailsInPartyLedgerReqrd.Size = new System.Drawing.Size(334, 20);
            this.chbSaleProductDetailsInPartyLedgerReqrd.TabIndex = 340;
            this.chbSaleProductDetailsInPartyLedgerReqrd.Text = "Sale Product Details In Party Ledger Reqrd";
            this.chbSaleProductDetailsInPartyLedgerReqrd.UseVisualStyleBackColor = true;
            //
            // cbNoOfPagesPrintSaleCounterOnBillingPrinter
            //
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.FormattingEnabled = true;
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.Location = new System.Drawing.Point(596, 118);
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.Name = "cbNoOfPagesPrintSaleCounterOnBillingPrinter";
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.Size = new System.Drawing.Size(94, 22);
            this.cbNoOfPagesPrintSaleCounterOnBillingPrinter.TabIndex = 339;
            //
            // label35
            //
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = System.Drawing.Color.White;
            this.label35.Location = new System.Drawing.Point(353, 108);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(237, 32);
            this.label35.TabIndex = 338;
            this.label35.Text = "No Of Pages Print In Sale Counter " + ControlChars.CrLf + "ON Billing Printer";
            //
            // chbAskReminderOnSoftwareOpeningReqrd
            //
            this.chbAskReminderOnSoftwareOpeningReqrd.AutoSize = true;
            this.chbAskReminderOnSoftwareOpeningReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskReminderOnSoftwareOpeningReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskReminderOnSoftwareOpeningReqrd.Location = new System.Drawing.Point(356, 81);
            this.chbAskReminderOnSoftwareOpeningReqrd.Name = "chbAskReminderOnSoftwareOpeningReqrd";
            this.chbAskReminderOnSoftwareOpeningReqrd.Size = new System.Drawing.Size(283, 20);
            this.chbAskReminderOnSoftwareOpeningReqrd.TabIndex = 337;
            this.chbAskReminderOnSoftwareOpeningReqrd.Text = "Ask Reminder On Software Opening";
            this.chbAskReminderOnSoftwareOpeningReqrd.UseVisualStyleBackColor = true;
            //
            // chbAskForPrintAfterSaleSaveReqrd
            //
            this.chbAskForPrintAfterSaleSaveReqrd.AutoSize = true;
            this.chbAskForPrintAfterSaleSaveReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskForPrintAfterSaleSaveReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskForPrintAfterSaleSaveReqrd.Location = new System.Drawing.Point(356, 55);
            this.chbAskForPrintAfterSaleSaveReqrd.Name = "chbAskForPrintAfterSaleSaveReqrd";
            this.chbAskForPrintAfterSaleSaveReqrd.Size = new System.Drawing.Size(280, 20);
            this.chbAskForPrintAfterSaleSaveReqrd.TabIndex = 336;
            this.chbAskForPrintAfterSaleSaveReqrd.Text = "Ask For Print After Sale Save Reqrd";
            this.chbAskForPrintAfterSaleSaveReqrd.UseVisualStyleBackColor = true;
            //
            // chbDisc3InPerSaleReqrd
            //
            this.chbDisc3InPerSaleReqrd.AutoSize = true;
            this.chbDisc3InPerSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDisc3InPerSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDisc3InPerSaleReqrd.Location = new System.Drawing.Point(356, 29);
            this.chbDisc3InPerSaleReqrd.Name = "chbDisc3InPerSaleReqrd";
            this.chbDisc3InPerSaleReqrd.Size = new System.Drawing.Size(244, 20);
            this.chbDisc3InPerSaleReqrd.TabIndex = 335;
            this.chbDisc3InPerSaleReqrd.Text = "3-Disc. %  In Sale/Purc Reqrd";
            this.chbDisc3InPerSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbDisc2InPerSaleReqrd
            //
            this.chbDisc2InPerSaleReqrd.AutoSize = true;
            this.chbDisc2InPerSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDisc2InPerSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDisc2InPerSaleReqrd.Location = new System.Drawing.Point(356, 6);
            this.chbDisc2InPerSaleReqrd.Name = "chbDisc2InPerSaleReqrd";
            this.chbDisc2InPerSaleReqrd.Size = new System.Drawing.Size(244, 20);
            this.chbDisc2InPerSaleReqrd.TabIndex = 334;
            this.chbDisc2InPerSaleReqrd.Text = "2-Disc. %  In Sale/Purc Reqrd";
            this.chbDisc2InPerSaleReqrd.UseVisualStyleBackColor = true;
            //
            // cbDefaultSaleQty
            //
            this.cbDefaultSaleQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultSaleQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultSaleQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultSaleQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultSaleQty.FormattingEnabled = true;
            this.cbDefaultSaleQty.Items.AddRange(new object[] {
            "0",
            "1"});
            this.cbDefaultSaleQty.Location = new System.Drawing.Point(184, 400);
            this.cbDefaultSaleQty.Name = "cbDefaultSaleQty";
            this.cbDefaultSaleQty.Size = new System.Drawing.Size(142, 22);
            this.cbDefaultSaleQty.TabIndex = 333;
            //
            // label34
            //
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(3, 402);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(171, 16);
            this.label34.TabIndex = 332;
            this.label34.Text = "Default Sale Qty Zero \'0\'";
            //
            // chbInStockIssueMultipleEntryOfSingleBatchReqrd
            //
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.AutoSize = true;
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.ForeColor = System.Drawing.Color.White;
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.Location = new System.Drawing.Point(6, 358);
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.Name = "chbInStockIssueMultipleEntryOfSingleBatchReqrd";
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.Size = new System.Drawing.Size(258, 36);
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.TabIndex = 331;
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.Text = "In Stock Issue Multiple Entry Of " + ControlChars.CrLf + "          Single Batch Reqrd";
            this.chbInStockIssueMultipleEntryOfSingleBatchReqrd.UseVisualStyleBackColor = true;
            //
            // cbDecimalInRateReqrd
            //
            this.cbDecimalInRateReqrd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDecimalInRateReqrd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDecimalInRateReqrd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDecimalInRateReqrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDecimalInRateReqrd.FormattingEnabled = true;
            this.cbDecimalInRateReqrd.Items.AddRange(new object[] {
            "2",
            "3",
            "4",
            "5"});
            this.cbDecimalInRateReqrd.Location = new System.Drawing.Point(184, 325);
            this.cbDecimalInRateReqrd.Name = "cbDecimalInRateReqrd";
            this.cbDecimalInRateReqrd.Size = new System.Drawing.Size(142, 22);
            this.cbDecimalInRateReqrd.TabIndex = 330;
            //
            // label33
            //
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(3, 327);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(170, 16);
            this.label33.TabIndex = 329;
            this.label33.Text = "Decimal in Rate Required" + ControlChars.CrLf;
            //
            // txtSaleReportFileNameRetail
            //
            this.txtSaleReportFileNameRetail.Location = new System.Drawing.Point(160, 297);
            this.txtSaleReportFileNameRetail.MaxLength = 20;
            this.txtSaleReportFileNameRetail.Name = "txtSaleReportFileNameRetail";
            this.txtSaleReportFileNameRetail.Size = new System.Drawing.Size(166, 22);
            this.txtSaleReportFileNameRetail.TabIndex = 328;
            //
            // label32
            //
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(2, 300);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(157, 16);
            this.label32.TabIndex = 327;
            this.label32.Text = "Sale File Name (Retail)";
            //
            // txtSaleReportFileNameWHS
            //
            this.txtSaleReportFileNameWHS.Location = new System.Drawing.Point(160, 269);
            this.txtSaleReportFileNameWHS.MaxLength = 20;
            this.txtSaleReportFileNameWHS.Name = "txtSaleReportFileNameWHS";
            this.txtSaleReportFileNameWHS.Size = new System.Drawing.Size(166, 22);
            this.txtSaleReportFileNameWHS.TabIndex = 326;
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(2, 272);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(152, 16);
            this.label31.TabIndex = 325;
            this.label31.Text = "Sale File Name (WHS)";
            //
            // chbOtherDiscPerOnSaleReqrd
            //
            this.chbOtherDiscPerOnSaleReqrd.AutoSize = true;
            this.chbOtherDiscPerOnSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOtherDiscPerOnSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbOtherDiscPerOnSaleReqrd.Location = new System.Drawing.Point(5, 246);
            this.chbOtherDiscPerOnSaleReqrd.Name = "chbOtherDiscPerOnSaleReqrd";
            this.chbOtherDiscPerOnSaleReqrd.Size = new System.Drawing.Size(261, 20);
            this.chbOtherDiscPerOnSaleReqrd.TabIndex = 324;
            this.chbOtherDiscPerOnSaleReqrd.Text = "Other Discount % On Sale Reqrd";
            this.chbOtherDiscPerOnSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbCashDiscPerOnSaleReqrd
            //
            this.chbCashDiscPerOnSaleReqrd.AutoSize = true;
            this.chbCashDiscPerOnSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCashDiscPerOnSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCashDiscPerOnSaleReqrd.Location = new System.Drawing.Point(5, 219);
            this.chbCashDiscPerOnSaleReqrd.Name = "chbCashDiscPerOnSaleReqrd";
            this.chbCashDiscPerOnSaleReqrd.Size = new System.Drawing.Size(324, 20);
            this.chbCashDiscPerOnSaleReqrd.TabIndex = 323;
            this.chbCashDiscPerOnSaleReqrd.Text = "Cash Discount % On Sale Reqrd (Alt + O)";
            this.chbCashDiscPerOnSaleReqrd.UseVisualStyleBackColor = true;
            //
            // cbProductCodeHeading
            //
            this.cbProductCodeHeading.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProductCodeHeading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProductCodeHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbProductCodeHeading.FormattingEnabled = true;
            this.cbProductCodeHeading.Items.AddRange(new object[] {
            "Product Code",
            "Model No.",
            "Barcode"});
            this.cbProductCodeHeading.Location = new System.Drawing.Point(184, 187);
            this.cbProductCodeHeading.Name = "cbProductCodeHeading";
            this.cbProductCodeHeading.Size = new System.Drawing.Size(142, 22);
            this.cbProductCodeHeading.TabIndex = 322;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = System.Drawing.Color.White;
            this.label28.Location = new System.Drawing.Point(3, 189);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(154, 16);
            this.label28.TabIndex = 321;
            this.label28.Text = "Product Code Heading";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(2, 161);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(160, 16);
            this.label27.TabIndex = 320;
            this.label27.Text = "Tax Pattern (VAT/GST)";
            //
            // cbTaxPattern
            //
            this.cbTaxPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxPattern.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTaxPattern.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTaxPattern.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbTaxPattern.FormattingEnabled = true;
            this.cbTaxPattern.Items.AddRange(new object[] {
            "VAT",
            "GST"});
            this.cbTaxPattern.Location = new System.Drawing.Point(184, 159);
            this.cbTaxPattern.Name = "cbTaxPattern";
            this.cbTaxPattern.Size = new System.Drawing.Size(142, 22);
            this.cbTaxPattern.TabIndex = 319;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Location = new System.Drawing.Point(2, 122);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(176, 32);
            this.label26.TabIndex = 318;
            this.label26.Text = "      Tax Structure " + ControlChars.CrLf + "(Bill Wise / Product Wise)";
            //
            // cbTaxSystem
            //
            this.cbTaxSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTaxSystem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTaxSystem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbTaxSystem.FormattingEnabled = true;
            this.cbTaxSystem.Items.AddRange(new object[] {
            "BILL",
            "PROD"});
            this.cbTaxSystem.Location = new System.Drawing.Point(184, 130);
            this.cbTaxSystem.Name = "cbTaxSystem";
            this.cbTaxSystem.Size = new System.Drawing.Size(142, 22);
            this.cbTaxSystem.TabIndex = 317;
            //
            // chbServiceDueDateOnSaleReqrd
            //
            this.chbServiceDueDateOnSaleReqrd.AutoSize = true;
            this.chbServiceDueDateOnSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbServiceDueDateOnSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbServiceDueDateOnSaleReqrd.Location = new System.Drawing.Point(6, 96);
            this.chbServiceDueDateOnSaleReqrd.Name = "chbServiceDueDateOnSaleReqrd";
            this.chbServiceDueDateOnSaleReqrd.Size = new System.Drawing.Size(256, 20);
            this.chbServiceDueDateOnSaleReqrd.TabIndex = 316;
            this.chbServiceDueDateOnSaleReqrd.Text = "Service Due Date On Sale Reqrd";
            this.chbServiceDueDateOnSaleReqrd.UseVisualStyleBackColor = true;
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(2, 58);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(188, 32);
            this.label25.TabIndex = 315;
            this.label25.Text = "  Default Searching Mode " + ControlChars.CrLf + "(Product In Sale/Purchase)";
            //
            // cbDefaultProductSearchModeInSale
            //
            this.cbDefaultProductSearchModeInSale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultProductSearchModeInSale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultProductSearchModeInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultProductSearchModeInSale.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultProductSearchModeInSale.FormattingEnabled = true;
            this.cbDefaultProductSearchModeInSale.Items.AddRange(new object[] {
            "Name",
            "Code"});
            this.cbDefaultProductSearchModeInSale.Location = new System.Drawing.Point(196, 64);
            this.cbDefaultProductSearchModeInSale.Name = "cbDefaultProductSearchModeInSale";
            this.cbDefaultProductSearchModeInSale.Size = new System.Drawing.Size(130, 22);
            this.cbDefaultProductSearchModeInSale.TabIndex = 314;
            //
            // chbInSaleProdDetNotReqrd
            //
            this.chbInSaleProdDetNotReqrd.AutoSize = true;
            this.chbInSaleProdDetNotReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInSaleProdDetNotReqrd.ForeColor = System.Drawing.Color.White;
            this.chbInSaleProdDetNotReqrd.Location = new System.Drawing.Point(6, 32);
            this.chbInSaleProdDetNotReqrd.Name = "chbInSaleProdDetNotReqrd";
            this.chbInSaleProdDetNotReqrd.Size = new System.Drawing.Size(258, 20);
            this.chbInSaleProdDetNotReqrd.TabIndex = 313;
            this.chbInSaleProdDetNotReqrd.Text = "In Sale Product Detail Not Reqrd";
            this.toolTip1.SetToolTip(this.chbInSaleProdDetNotReqrd, "Remarks & Tax Window will not be open auto add after Rate");
            this.chbInSaleProdDetNotReqrd.UseVisualStyleBackColor = true;
            //
            // btnSaveOther
            //
            this.btnSaveOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSaveOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOther.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOther.ForeColor = System.Drawing.Color.White;
            this.btnSaveOther.Location = new System.Drawing.Point(246, 438);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(80, 30);
            this.btnSaveOther.TabIndex = 312;
            this.btnSaveOther.Text = "SAVE";
            this.btnSaveOther.UseVisualStyleBackColor = false;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            //
            // chbIncentiveOnSaleInvoiceReqrd
            //
            this.chbIncentiveOnSaleInvoiceReqrd.AutoSize = true;
            this.chbIncentiveOnSaleInvoiceReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIncentiveOnSaleInvoiceReqrd.ForeColor = System.Drawing.Color.White;
            this.chbIncentiveOnSaleInvoiceReqrd.Location = new System.Drawing.Point(6, 6);
            this.chbIncentiveOnSaleInvoiceReqrd.Name = "chbIncentiveOnSaleInvoiceReqrd";
            this.chbIncentiveOnSaleInvoiceReqrd.Size = new System.Drawing.Size(324, 20);
            this.chbIncentiveOnSaleInvoiceReqrd.TabIndex = 56;
            this.chbIncentiveOnSaleInvoiceReqrd.Text = "Incentive on Sale Invoice Reqrd ( Alt+C )";
            this.chbIncentiveOnSaleInvoiceReqrd.UseVisualStyleBackColor = true;
            //
            // tbPgOther2
            //
            this.tbPgOther2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgOther2.Controls.Add(this.txtClosingStockValuation);
            this.tbPgOther2.Controls.Add(this.label109);
            this.tbPgOther2.Controls.Add(this.txtOpeningStockValuation);
            this.tbPgOther2.Controls.Add(this.label108);
            this.tbPgOther2.Controls.Add(this.chbManulStockValueReqrd);
            this.tbPgOther2.Controls.Add(this.chbMarginShowAtPurchase);
            this.tbPgOther2.Controls.Add(this.chbMarginShowAtBilling);
            this.tbPgOther2.Controls.Add(this.chbSaleRateEditableAtBilling);
            this.tbPgOther2.Controls.Add(this.chbProductConversionMfgReqrd);
            this.tbPgOther2.Controls.Add(this.chbMultipleSaleOfSingleBatchReqrd);
            this.tbPgOther2.Controls.Add(this.chbIncentiveStaffWiseInSaleReqrd);
            this.tbPgOther2.Controls.Add(this.chbStateInLedgMasFromMainCompReqrd);
            this.tbPgOther2.Controls.Add(this.chbProductRemovedHistoryOfSaleReqrd);
            this.tbPgOther2.Controls.Add(this.txtRemarksProduct4HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label103);
            this.tbPgOther2.Controls.Add(this.txtRemarksProduct3HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label104);
            this.tbPgOther2.Controls.Add(this.label105);
            this.tbPgOther2.Controls.Add(this.txtRemarksProduct2HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label106);
            this.tbPgOther2.Controls.Add(this.txtRemarksProduct1HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label107);
            this.tbPgOther2.Controls.Add(this.chbProductRemarks4InSaleReqrd);
            this.tbPgOther2.Controls.Add(this.chbProductRemarks3InSaleReqrd);
            this.tbPgOther2.Controls.Add(this.txtSaleReportFileNameChallan);
            this.tbPgOther2.Controls.Add(this.label102);
            this.tbPgOther2.Controls.Add(this.chbSezSupplyReqrd);
            this.tbPgOther2.Controls.Add(this.cbDefaultStoreForReplacement);
            this.tbPgOther2.Controls.Add(this.label98);
            this.tbPgOther2.Controls.Add(this.chbDuplicateChequeNosInVouchersReqrd);
            this.tbPgOther2.Controls.Add(this.chbPartyLedgerEffectReqInSaleChallan);
            this.tbPgOther2.Controls.Add(this.chbCompanyMfgReqrd);
            this.tbPgOther2.Controls.Add(this.chbProductModeAsSubDivisionReqrd);
            this.tbPgOther2.Controls.Add(this.chbAutoAdjustmentInAccountForOldBalance);
            this.tbPgOther2.Controls.Add(this.chbCombinedStocksForSaleReqrd);
            this.tbPgOther2.Controls.Add(this.chbBundleManualModeReqrd);
            this.tbPgOther2.Controls.Add(this.txtQuotationSaleReportFileName);
            this.tbPgOther2.Controls.Add(this.label96);
            this.tbPgOther2.Controls.Add(this.cbLedgerBalancingMethod);
            this.tbPgOther2.Controls.Add(this.label95);
            this.tbPgOther2.Controls.Add(this.cbDefaultStockValuationRateOn);
            this.tbPgOther2.Controls.Add(this.label94);
            this.tbPgOther2.Controls.Add(this.chbCashBankLedgerInJournalVoucherReqrd);
            this.tbPgOther2.Controls.Add(this.cbProdutShelfLifeInMnthOrDay);
            this.tbPgOther2.Controls.Add(this.label86);
            this.tbPgOther2.Controls.Add(this.chbHsnTaxWiseDetailsReqrd);
            this.tbPgOther2.Controls.Add(this.chbSearchByBarcodeInSaleOnSerialNoReqrd);
            this.tbPgOther2.Controls.Add(this.txtRemarks7HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label81);
            this.tbPgOther2.Controls.Add(this.txtRemarks6HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label82);
            this.tbPgOther2.Controls.Add(this.txtRemarks5HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label83);
            this.tbPgOther2.Controls.Add(this.txtRemarks4HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label76);
            this.tbPgOther2.Controls.Add(this.txtRemarks3HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label77);
            this.tbPgOther2.Controls.Add(this.label78);
            this.tbPgOther2.Controls.Add(this.txtRemarks2HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label79);
            this.tbPgOther2.Controls.Add(this.txtRemarks1HeadingInSale);
            this.tbPgOther2.Controls.Add(this.label80);
            this.tbPgOther2.Controls.Add(this.chbBankEntiesEditableAfterReconcReqrd);
            this.tbPgOther2.Controls.Add(this.chbGstNoValidationReqrd);
            this.tbPgOther2.Controls.Add(this.chbSaleInvoicePrintingOnThermalPrinterReqrd);
            this.tbPgOther2.Controls.Add(this.chbSerialNosImportFromExcelReqrd);
            this.tbPgOther2.Controls.Add(this.chbInAndOutTimeInSaleReqrd);
            this.tbPgOther2.Controls.Add(this.chbQtyXDaysXRateReqrd);
            this.tbPgOther2.Controls.Add(this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd);
            this.tbPgOther2.Controls.Add(this.chbTokenPrintAfterCounterInvoiceReqrd);
            this.tbPgOther2.Controls.Add(this.chbMultiSeriesInPurOrderReqrd);
            this.tbPgOther2.Controls.Add(this.btnSaveOther2);
            this.tbPgOther2.Controls.Add(this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd);
            this.tbPgOther2.Location = new System.Drawing.Point(4, 25);
            this.tbPgOther2.Name = "tbPgOther2";
            this.tbPgOther2.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgOther2.Size = new System.Drawing.Size(1078, 509);
            this.tbPgOther2.TabIndex = 10;
            this.tbPgOther2.Text = "    Other-2    ";
            //
            // txtClosingStockValuation
            //
            this.txtClosingStockValuation.Location = new System.Drawing.Point(922, 480);
            this.txtClosingStockValuation.MaxLength = 20;
            this.txtClosingStockValuation.Name = "txtClosingStockValuation";
            this.txtClosingStockValuation.Size = new System.Drawing.Size(136, 22);
            this.txtClosingStockValuation.TabIndex = 470;
            //
            // label109
            //
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label109.ForeColor = System.Drawing.Color.White;
            this.label109.Location = new System.Drawing.Point(798, 483);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(126, 16);
        }
    }
}
