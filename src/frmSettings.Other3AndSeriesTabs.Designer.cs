namespace DRATAVIO
{
    partial class frmSettings
    {
        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label109.TabIndex = 469;
            this.label109.Text = "Closing Stock Val.";
            //
            // txtOpeningStockValuation
            //
            this.txtOpeningStockValuation.Location = new System.Drawing.Point(922, 455);
            this.txtOpeningStockValuation.MaxLength = 20;
            this.txtOpeningStockValuation.Name = "txtOpeningStockValuation";
            this.txtOpeningStockValuation.Size = new System.Drawing.Size(136, 22);
            this.txtOpeningStockValuation.TabIndex = 468;
            //
            // label108
            //
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label108.ForeColor = System.Drawing.Color.White;
            this.label108.Location = new System.Drawing.Point(798, 458);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(125, 16);
            this.label108.TabIndex = 467;
            this.label108.Text = "Open.Stock Value";
            //
            // chbManulStockValueReqrd
            //
            this.chbManulStockValueReqrd.AutoSize = true;
            this.chbManulStockValueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbManulStockValueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbManulStockValueReqrd.Location = new System.Drawing.Point(797, 432);
            this.chbManulStockValueReqrd.Name = "chbManulStockValueReqrd";
            this.chbManulStockValueReqrd.Size = new System.Drawing.Size(214, 20);
            this.chbManulStockValueReqrd.TabIndex = 466;
            this.chbManulStockValueReqrd.Text = "Manual Stock Value Reqrd";
            this.toolTip1.SetToolTip(this.chbManulStockValueReqrd, "Trial Balance, P&L, Balance Sheet\r\nSTOCK VALUATION Will be Manual");
            this.chbManulStockValueReqrd.UseVisualStyleBackColor = true;
            //
            // chbMarginShowAtPurchase
            //
            this.chbMarginShowAtPurchase.AutoSize = true;
            this.chbMarginShowAtPurchase.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMarginShowAtPurchase.ForeColor = System.Drawing.Color.White;
            this.chbMarginShowAtPurchase.Location = new System.Drawing.Point(797, 406);
            this.chbMarginShowAtPurchase.Name = "chbMarginShowAtPurchase";
            this.chbMarginShowAtPurchase.Size = new System.Drawing.Size(210, 20);
            this.chbMarginShowAtPurchase.TabIndex = 465;
            this.chbMarginShowAtPurchase.Text = "Margin Show At Purchase";
            this.toolTip1.SetToolTip(this.chbMarginShowAtPurchase, "Purchase -> Margin will be show ");
            this.chbMarginShowAtPurchase.UseVisualStyleBackColor = true;
            //
            // chbMarginShowAtBilling
            //
            this.chbMarginShowAtBilling.AutoSize = true;
            this.chbMarginShowAtBilling.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMarginShowAtBilling.ForeColor = System.Drawing.Color.White;
            this.chbMarginShowAtBilling.Location = new System.Drawing.Point(797, 380);
            this.chbMarginShowAtBilling.Name = "chbMarginShowAtBilling";
            this.chbMarginShowAtBilling.Size = new System.Drawing.Size(187, 20);
            this.chbMarginShowAtBilling.TabIndex = 464;
            this.chbMarginShowAtBilling.Text = "Margin Show At Billing";
            this.toolTip1.SetToolTip(this.chbMarginShowAtBilling, "In Sale -> Margin will be show according cost");
            this.chbMarginShowAtBilling.UseVisualStyleBackColor = true;
            //
            // chbSaleRateEditableAtBilling
            //
            this.chbSaleRateEditableAtBilling.AutoSize = true;
            this.chbSaleRateEditableAtBilling.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleRateEditableAtBilling.ForeColor = System.Drawing.Color.White;
            this.chbSaleRateEditableAtBilling.Location = new System.Drawing.Point(797, 354);
            this.chbSaleRateEditableAtBilling.Name = "chbSaleRateEditableAtBilling";
            this.chbSaleRateEditableAtBilling.Size = new System.Drawing.Size(223, 20);
            this.chbSaleRateEditableAtBilling.TabIndex = 463;
            this.chbSaleRateEditableAtBilling.Text = "Sale Rate Editable in Billing";
            this.toolTip1.SetToolTip(this.chbSaleRateEditableAtBilling, "In Sale -> Sale Rate will be disable");
            this.chbSaleRateEditableAtBilling.UseVisualStyleBackColor = true;
            //
            // chbProductConversionMfgReqrd
            //
            this.chbProductConversionMfgReqrd.AutoSize = true;
            this.chbProductConversionMfgReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductConversionMfgReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductConversionMfgReqrd.Location = new System.Drawing.Point(797, 328);
            this.chbProductConversionMfgReqrd.Name = "chbProductConversionMfgReqrd";
            this.chbProductConversionMfgReqrd.Size = new System.Drawing.Size(264, 20);
            this.chbProductConversionMfgReqrd.TabIndex = 462;
            this.chbProductConversionMfgReqrd.Text = "Product Conversion Reqrd (MFG)";
            this.toolTip1.SetToolTip(this.chbProductConversionMfgReqrd, "In Sale One batch of a product can be sale\r\n many times in single invoice");
            this.chbProductConversionMfgReqrd.UseVisualStyleBackColor = true;
            //
            // chbMultipleSaleOfSingleBatchReqrd
            //
            this.chbMultipleSaleOfSingleBatchReqrd.AutoSize = true;
            this.chbMultipleSaleOfSingleBatchReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMultipleSaleOfSingleBatchReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMultipleSaleOfSingleBatchReqrd.Location = new System.Drawing.Point(797, 304);
            this.chbMultipleSaleOfSingleBatchReqrd.Name = "chbMultipleSaleOfSingleBatchReqrd";
            this.chbMultipleSaleOfSingleBatchReqrd.Size = new System.Drawing.Size(277, 20);
            this.chbMultipleSaleOfSingleBatchReqrd.TabIndex = 461;
            this.chbMultipleSaleOfSingleBatchReqrd.Text = "Multiple Sale of Single Batch Reqrd";
            this.toolTip1.SetToolTip(this.chbMultipleSaleOfSingleBatchReqrd, "In Sale One batch of a product can be sale\r\n many times in single invoice");
            this.chbMultipleSaleOfSingleBatchReqrd.UseVisualStyleBackColor = true;
            //
            // chbIncentiveStaffWiseInSaleReqrd
            //
            this.chbIncentiveStaffWiseInSaleReqrd.AutoSize = true;
            this.chbIncentiveStaffWiseInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbIncentiveStaffWiseInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbIncentiveStaffWiseInSaleReqrd.Location = new System.Drawing.Point(797, 261);
            this.chbIncentiveStaffWiseInSaleReqrd.Name = "chbIncentiveStaffWiseInSaleReqrd";
            this.chbIncentiveStaffWiseInSaleReqrd.Size = new System.Drawing.Size(282, 36);
            this.chbIncentiveStaffWiseInSaleReqrd.TabIndex = 460;
            this.chbIncentiveStaffWiseInSaleReqrd.Text = "Incentive on Sale Staff Wise Reqrd\r\n(Staff wise incentive box will open)";
            this.chbIncentiveStaffWiseInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbStateInLedgMasFromMainCompReqrd
            //
            this.chbStateInLedgMasFromMainCompReqrd.AutoSize = true;
            this.chbStateInLedgMasFromMainCompReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbStateInLedgMasFromMainCompReqrd.ForeColor = System.Drawing.Color.White;
            this.chbStateInLedgMasFromMainCompReqrd.Location = new System.Drawing.Point(797, 235);
            this.chbStateInLedgMasFromMainCompReqrd.Name = "chbStateInLedgMasFromMainCompReqrd";
            this.chbStateInLedgMasFromMainCompReqrd.Size = new System.Drawing.Size(274, 20);
            this.chbStateInLedgMasFromMainCompReqrd.TabIndex = 459;
            this.chbStateInLedgMasFromMainCompReqrd.Text = "State In Ledger From Main Comp. ";
            this.toolTip1.SetToolTip(this.chbStateInLedgMasFromMainCompReqrd, "It will show state in Ledger Master from Main Company");
            this.chbStateInLedgMasFromMainCompReqrd.UseVisualStyleBackColor = true;
            //
            // chbProductRemovedHistoryOfSaleReqrd
            //
            this.chbProductRemovedHistoryOfSaleReqrd.AutoSize = true;
            this.chbProductRemovedHistoryOfSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductRemovedHistoryOfSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductRemovedHistoryOfSaleReqrd.Location = new System.Drawing.Point(797, 209);
            this.chbProductRemovedHistoryOfSaleReqrd.Name = "chbProductRemovedHistoryOfSaleReqrd";
            this.chbProductRemovedHistoryOfSaleReqrd.Size = new System.Drawing.Size(280, 20);
            this.chbProductRemovedHistoryOfSaleReqrd.TabIndex = 458;
            this.chbProductRemovedHistoryOfSaleReqrd.Text = "Product Removed History (In Sale)";
            this.chbProductRemovedHistoryOfSaleReqrd.UseVisualStyleBackColor = true;
            //
            // txtRemarksProduct4HeadingInSale
            //
            this.txtRemarksProduct4HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarksProduct4HeadingInSale.Location = new System.Drawing.Point(903, 124);
            this.txtRemarksProduct4HeadingInSale.MaxLength = 7;
            this.txtRemarksProduct4HeadingInSale.Name = "txtRemarksProduct4HeadingInSale";
            this.txtRemarksProduct4HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarksProduct4HeadingInSale.TabIndex = 457;
            this.txtRemarksProduct4HeadingInSale.Text = "Remarks4";
            //
            // label103
            //
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label103.ForeColor = System.Drawing.Color.White;
            this.label103.Location = new System.Drawing.Point(798, 127);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(77, 16);
            this.label103.TabIndex = 456;
            this.label103.Text = "Remarks-4";
            //
            // txtRemarksProduct3HeadingInSale
            //
            this.txtRemarksProduct3HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarksProduct3HeadingInSale.Location = new System.Drawing.Point(903, 99);
            this.txtRemarksProduct3HeadingInSale.MaxLength = 7;
            this.txtRemarksProduct3HeadingInSale.Name = "txtRemarksProduct3HeadingInSale";
            this.txtRemarksProduct3HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarksProduct3HeadingInSale.TabIndex = 455;
            this.txtRemarksProduct3HeadingInSale.Text = "Remarks3";
            //
            // label104
            //
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label104.ForeColor = System.Drawing.Color.White;
            this.label104.Location = new System.Drawing.Point(798, 102);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(77, 16);
            this.label104.TabIndex = 454;
            this.label104.Text = "Remarks-3";
            //
            // label105
            //
            this.label105.AutoSize = true;
            this.label105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label105.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label105.ForeColor = System.Drawing.Color.White;
            this.label105.Location = new System.Drawing.Point(794, 8);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(267, 36);
            this.label105.TabIndex = 453;
            this.label105.Text = "Headings of Product Remarks\r\n" +
    " (SALE INVOICE)";
            //
            // txtRemarksProduct2HeadingInSale
            //
            this.txtRemarksProduct2HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarksProduct2HeadingInSale.Location = new System.Drawing.Point(903, 75);
            this.txtRemarksProduct2HeadingInSale.MaxLength = 7;
            this.txtRemarksProduct2HeadingInSale.Name = "txtRemarksProduct2HeadingInSale";
            this.txtRemarksProduct2HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarksProduct2HeadingInSale.TabIndex = 452;
            this.txtRemarksProduct2HeadingInSale.Text = "Remarks2";
            //
            // label106
            //
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label106.ForeColor = System.Drawing.Color.White;
            this.label106.Location = new System.Drawing.Point(798, 78);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(77, 16);
            this.label106.TabIndex = 451;
            this.label106.Text = "Remarks-2";
            //
            // txtRemarksProduct1HeadingInSale
            //
            this.txtRemarksProduct1HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarksProduct1HeadingInSale.Location = new System.Drawing.Point(903, 50);
            this.txtRemarksProduct1HeadingInSale.MaxLength = 7;
            this.txtRemarksProduct1HeadingInSale.Name = "txtRemarksProduct1HeadingInSale";
            this.txtRemarksProduct1HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarksProduct1HeadingInSale.TabIndex = 450;
            this.txtRemarksProduct1HeadingInSale.Text = "Remarks1";
            //
            // label107
            //
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label107.ForeColor = System.Drawing.Color.White;
            this.label107.Location = new System.Drawing.Point(798, 53);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(77, 16);
            this.label107.TabIndex = 449;
            this.label107.Text = "Remarks-1";
            //
            // chbProductRemarks4InSaleReqrd
            //
            this.chbProductRemarks4InSaleReqrd.AutoSize = true;
            this.chbProductRemarks4InSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductRemarks4InSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductRemarks4InSaleReqrd.Location = new System.Drawing.Point(797, 181);
            this.chbProductRemarks4InSaleReqrd.Name = "chbProductRemarks4InSaleReqrd";
            this.chbProductRemarks4InSaleReqrd.Size = new System.Drawing.Size(280, 20);
            this.chbProductRemarks4InSaleReqrd.TabIndex = 448;
            this.chbProductRemarks4InSaleReqrd.Text = "Product Remarks-4 Reqrd (In Sale)";
            this.chbProductRemarks4InSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbProductRemarks3InSaleReqrd
            //
            this.chbProductRemarks3InSaleReqrd.AutoSize = true;
            this.chbProductRemarks3InSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductRemarks3InSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductRemarks3InSaleReqrd.Location = new System.Drawing.Point(797, 154);
            this.chbProductRemarks3InSaleReqrd.Name = "chbProductRemarks3InSaleReqrd";
            this.chbProductRemarks3InSaleReqrd.Size = new System.Drawing.Size(280, 20);
            this.chbProductRemarks3InSaleReqrd.TabIndex = 447;
            this.chbProductRemarks3InSaleReqrd.Text = "Product Remarks-3 Reqrd (In Sale)";
            this.chbProductRemarks3InSaleReqrd.UseVisualStyleBackColor = true;
            //
            // txtSaleReportFileNameChallan
            //
            this.txtSaleReportFileNameChallan.Location = new System.Drawing.Point(606, 452);
            this.txtSaleReportFileNameChallan.MaxLength = 20;
            this.txtSaleReportFileNameChallan.Name = "txtSaleReportFileNameChallan";
            this.txtSaleReportFileNameChallan.Size = new System.Drawing.Size(165, 22);
            this.txtSaleReportFileNameChallan.TabIndex = 446;
            //
            // label102
            //
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label102.ForeColor = System.Drawing.Color.White;
            this.label102.Location = new System.Drawing.Point(434, 455);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(168, 16);
            this.label102.TabIndex = 445;
            this.label102.Text = "Sale File Name (Challan)";
            //
            // chbSezSupplyReqrd
            //
            this.chbSezSupplyReqrd.AutoSize = true;
            this.chbSezSupplyReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSezSupplyReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSezSupplyReqrd.Location = new System.Drawing.Point(437, 428);
            this.chbSezSupplyReqrd.Name = "chbSezSupplyReqrd";
            this.chbSezSupplyReqrd.Size = new System.Drawing.Size(175, 20);
            this.chbSezSupplyReqrd.TabIndex = 444;
            this.chbSezSupplyReqrd.Text = "SEZ Supply Required";
            this.toolTip1.SetToolTip(this.chbSezSupplyReqrd, "Supplies in Special Economic Zone");
            this.chbSezSupplyReqrd.UseVisualStyleBackColor = true;
            //
            // cbDefaultStoreForReplacement
            //
            this.cbDefaultStoreForReplacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultStoreForReplacement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultStoreForReplacement.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultStoreForReplacement.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultStoreForReplacement.FormattingEnabled = true;
            this.cbDefaultStoreForReplacement.Items.AddRange(new object[] {
            "Months",
            "Days"});
            this.cbDefaultStoreForReplacement.Location = new System.Drawing.Point(648, 401);
            this.cbDefaultStoreForReplacement.Name = "cbDefaultStoreForReplacement";
            this.cbDefaultStoreForReplacement.Size = new System.Drawing.Size(123, 22);
            this.cbDefaultStoreForReplacement.TabIndex = 443;
            //
            // label98
            //
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label98.ForeColor = System.Drawing.Color.White;
            this.label98.Location = new System.Drawing.Point(434, 406);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(208, 16);
            this.label98.TabIndex = 442;
            this.label98.Text = "Default Store for Replacement\r\n";
            //
            // chbDuplicateChequeNosInVouchersReqrd
            //
            this.chbDuplicateChequeNosInVouchersReqrd.AutoSize = true;
            this.chbDuplicateChequeNosInVouchersReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDuplicateChequeNosInVouchersReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDuplicateChequeNosInVouchersReqrd.Location = new System.Drawing.Point(435, 379);
            this.chbDuplicateChequeNosInVouchersReqrd.Name = "chbDuplicateChequeNosInVouchersReqrd";
            this.chbDuplicateChequeNosInVouchersReqrd.Size = new System.Drawing.Size(341, 20);
            this.chbDuplicateChequeNosInVouchersReqrd.TabIndex = 441;
            this.chbDuplicateChequeNosInVouchersReqrd.Text = "Duplicate Cheque No. In Vouchers Required";
            this.toolTip1.SetToolTip(this.chbDuplicateChequeNosInVouchersReqrd, "In Product Master Comp/Mfg");
            this.chbDuplicateChequeNosInVouchersReqrd.UseVisualStyleBackColor = true;
            //
            // chbPartyLedgerEffectReqInSaleChallan
            //
            this.chbPartyLedgerEffectReqInSaleChallan.AutoSize = true;
            this.chbPartyLedgerEffectReqInSaleChallan.BackColor = System.Drawing.Color.Red;
            this.chbPartyLedgerEffectReqInSaleChallan.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyLedgerEffectReqInSaleChallan.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.chbPartyLedgerEffectReqInSaleChallan.Location = new System.Drawing.Point(435, 337);
            this.chbPartyLedgerEffectReqInSaleChallan.Name = "chbPartyLedgerEffectReqInSaleChallan";
            this.chbPartyLedgerEffectReqInSaleChallan.Size = new System.Drawing.Size(212, 36);
            this.chbPartyLedgerEffectReqInSaleChallan.TabIndex = 440;
            this.chbPartyLedgerEffectReqInSaleChallan.Text = "Party Ledger Effect Reqrd\r\n(In Sale Challan)";
            this.toolTip1.SetToolTip(this.chbPartyLedgerEffectReqInSaleChallan, "Not Recomended for users \r\nusing P&L, Balance Sheet");
            this.chbPartyLedgerEffectReqInSaleChallan.UseVisualStyleBackColor = false;
            //
            // chbCompanyMfgReqrd
            //
            this.chbCompanyMfgReqrd.AutoSize = true;
            this.chbCompanyMfgReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCompanyMfgReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCompanyMfgReqrd.Location = new System.Drawing.Point(435, 313);
            this.chbCompanyMfgReqrd.Name = "chbCompanyMfgReqrd";
            this.chbCompanyMfgReqrd.Size = new System.Drawing.Size(194, 20);
            this.chbCompanyMfgReqrd.TabIndex = 439;
            this.chbCompanyMfgReqrd.Text = "Company Mfg Required";
            this.toolTip1.SetToolTip(this.chbCompanyMfgReqrd, "In Product Master Comp/Mfg");
            this.chbCompanyMfgReqrd.UseVisualStyleBackColor = true;
            //
            // chbProductModeAsSubDivisionReqrd
            //
            this.chbProductModeAsSubDivisionReqrd.AutoSize = true;
            this.chbProductModeAsSubDivisionReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProductModeAsSubDivisionReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProductModeAsSubDivisionReqrd.Location = new System.Drawing.Point(435, 287);
            this.chbProductModeAsSubDivisionReqrd.Name = "chbProductModeAsSubDivisionReqrd";
            this.chbProductModeAsSubDivisionReqrd.Size = new System.Drawing.Size(308, 20);
            this.chbProductModeAsSubDivisionReqrd.TabIndex = 438;
            this.chbProductModeAsSubDivisionReqrd.Text = "Product Mode As Sub Division Required";
            this.toolTip1.SetToolTip(this.chbProductModeAsSubDivisionReqrd, "Bill By Bill Automatic Adjust On Save/Modify");
            this.chbProductModeAsSubDivisionReqrd.UseVisualStyleBackColor = true;
            //
            // chbAutoAdjustmentInAccountForOldBalance
            //
            this.chbAutoAdjustmentInAccountForOldBalance.AutoSize = true;
            this.chbAutoAdjustmentInAccountForOldBalance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAutoAdjustmentInAccountForOldBalance.ForeColor = System.Drawing.Color.White;
            this.chbAutoAdjustmentInAccountForOldBalance.Location = new System.Drawing.Point(435, 261);
            this.chbAutoAdjustmentInAccountForOldBalance.Name = "chbAutoAdjustmentInAccountForOldBalance";
            this.chbAutoAdjustmentInAccountForOldBalance.Size = new System.Drawing.Size(348, 20);
            this.chbAutoAdjustmentInAccountForOldBalance.TabIndex = 437;
            this.chbAutoAdjustmentInAccountForOldBalance.Text = "Auto Adjust In Account For Old Balance Req.";
            this.toolTip1.SetToolTip(this.chbAutoAdjustmentInAccountForOldBalance, "Bill By Bill Automatic Adjust On Save/Modify");
            this.chbAutoAdjustmentInAccountForOldBalance.UseVisualStyleBackColor = true;
            //
            // chbCombinedStocksForSaleReqrd
            //
            this.chbCombinedStocksForSaleReqrd.AutoSize = true;
            this.chbCombinedStocksForSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCombinedStocksForSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCombinedStocksForSaleReqrd.Location = new System.Drawing.Point(435, 235);
            this.chbCombinedStocksForSaleReqrd.Name = "chbCombinedStocksForSaleReqrd";
            this.chbCombinedStocksForSaleReqrd.Size = new System.Drawing.Size(283, 20);
            this.chbCombinedStocksForSaleReqrd.TabIndex = 436;
            this.chbCombinedStocksForSaleReqrd.Text = "Combined Stocks For Sale Required";
            this.toolTip1.SetToolTip(this.chbCombinedStocksForSaleReqrd, "In Sale Products can be less from other company also");
            this.chbCombinedStocksForSaleReqrd.UseVisualStyleBackColor = true;
            this.chbCombinedStocksForSaleReqrd.Visible = false;
            //
            // chbBundleManualModeReqrd
            //
            this.chbBundleManualModeReqrd.AutoSize = true;
            this.chbBundleManualModeReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBundleManualModeReqrd.ForeColor = System.Drawing.Color.White;
            this.chbBundleManualModeReqrd.Location = new System.Drawing.Point(435, 209);
            this.chbBundleManualModeReqrd.Name = "chbBundleManualModeReqrd";
            this.chbBundleManualModeReqrd.Size = new System.Drawing.Size(303, 20);
            this.chbBundleManualModeReqrd.TabIndex = 435;
            this.chbBundleManualModeReqrd.Text = "Bundle System Manual Mode Required";
            this.toolTip1.SetToolTip(this.chbBundleManualModeReqrd, "In Sale Any Product you can select against bundle product");
            this.chbBundleManualModeReqrd.UseVisualStyleBackColor = true;
            //
            // txtQuotationSaleReportFileName
            //
            this.txtQuotationSaleReportFileName.Location = new System.Drawing.Point(624, 181);
            this.txtQuotationSaleReportFileName.MaxLength = 30;
            this.txtQuotationSaleReportFileName.Name = "txtQuotationSaleReportFileName";
            this.txtQuotationSaleReportFileName.Size = new System.Drawing.Size(145, 22);
            this.txtQuotationSaleReportFileName.TabIndex = 434;
            //
            // label96
            //
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label96.ForeColor = System.Drawing.Color.White;
            this.label96.Location = new System.Drawing.Point(432, 184);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(186, 16);
            this.label96.TabIndex = 433;
            this.label96.Text = "Quotation File Name (Sale)";
            //
            // cbLedgerBalancingMethod
            //
            this.cbLedgerBalancingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLedgerBalancingMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLedgerBalancingMethod.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLedgerBalancingMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbLedgerBalancingMethod.FormattingEnabled = true;
            this.cbLedgerBalancingMethod.Items.AddRange(new object[] {
            "Bill By Bill",
            "On Account"});
            this.cbLedgerBalancingMethod.Location = new System.Drawing.Point(658, 154);
            this.cbLedgerBalancingMethod.Name = "cbLedgerBalancingMethod";
            this.cbLedgerBalancingMethod.Size = new System.Drawing.Size(111, 22);
            this.cbLedgerBalancingMethod.TabIndex = 432;
            //
            // label95
            //
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label95.ForeColor = System.Drawing.Color.White;
            this.label95.Location = new System.Drawing.Point(432, 156);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(225, 16);
            this.label95.TabIndex = 431;
            this.label95.Text = "Default Ledger Balancing Method";
            //
            // cbDefaultStockValuationRateOn
            //
            this.cbDefaultStockValuationRateOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultStockValuationRateOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDefaultStockValuationRateOn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultStockValuationRateOn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDefaultStockValuationRateOn.FormattingEnabled = true;
            this.cbDefaultStockValuationRateOn.Items.AddRange(new object[] {
            "Cost",
            "Purc. Rate"});
            this.cbDefaultStockValuationRateOn.Location = new System.Drawing.Point(658, 127);
            this.cbDefaultStockValuationRateOn.Name = "cbDefaultStockValuationRateOn";
            this.cbDefaultStockValuationRateOn.Size = new System.Drawing.Size(111, 22);
            this.cbDefaultStockValuationRateOn.TabIndex = 430;
            //
            // label94
            //
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label94.ForeColor = System.Drawing.Color.White;
            this.label94.Location = new System.Drawing.Point(432, 129);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(226, 16);
            this.label94.TabIndex = 429;
            this.label94.Text = "Default Stock Valuation Rate On ";
            //
            // chbCashBankLedgerInJournalVoucherReqrd
            //
            this.chbCashBankLedgerInJournalVoucherReqrd.AutoSize = true;
            this.chbCashBankLedgerInJournalVoucherReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCashBankLedgerInJournalVoucherReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCashBankLedgerInJournalVoucherReqrd.Location = new System.Drawing.Point(435, 102);
            this.chbCashBankLedgerInJournalVoucherReqrd.Name = "chbCashBankLedgerInJournalVoucherReqrd";
            this.chbCashBankLedgerInJournalVoucherReqrd.Size = new System.Drawing.Size(353, 20);
            this.chbCashBankLedgerInJournalVoucherReqrd.TabIndex = 428;
            this.chbCashBankLedgerInJournalVoucherReqrd.Text = "Cash/Bank Ledgers Show In Journal Voucher\r\n";
            this.chbCashBankLedgerInJournalVoucherReqrd.UseVisualStyleBackColor = true;
            //
            // cbProdutShelfLifeInMnthOrDay
            //
            this.cbProdutShelfLifeInMnthOrDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProdutShelfLifeInMnthOrDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProdutShelfLifeInMnthOrDay.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProdutShelfLifeInMnthOrDay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbProdutShelfLifeInMnthOrDay.FormattingEnabled = true;
            this.cbProdutShelfLifeInMnthOrDay.Items.AddRange(new object[] {
            "Months",
            "Days"});
            this.cbProdutShelfLifeInMnthOrDay.Location = new System.Drawing.Point(581, 75);
            this.cbProdutShelfLifeInMnthOrDay.Name = "cbProdutShelfLifeInMnthOrDay";
            this.cbProdutShelfLifeInMnthOrDay.Size = new System.Drawing.Size(111, 22);
            this.cbProdutShelfLifeInMnthOrDay.TabIndex = 427;
            //
            // label86
            //
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label86.ForeColor = System.Drawing.Color.White;
            this.label86.Location = new System.Drawing.Point(432, 77);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(143, 16);
            this.label86.TabIndex = 426;
            this.label86.Text = "Product Shelf Life In\r\n";
            //
            // chbHsnTaxWiseDetailsReqrd
            //
            this.chbHsnTaxWiseDetailsReqrd.AutoSize = true;
            this.chbHsnTaxWiseDetailsReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbHsnTaxWiseDetailsReqrd.ForeColor = System.Drawing.Color.White;
            this.chbHsnTaxWiseDetailsReqrd.Location = new System.Drawing.Point(435, 50);
            this.chbHsnTaxWiseDetailsReqrd.Name = "chbHsnTaxWiseDetailsReqrd";
            this.chbHsnTaxWiseDetailsReqrd.Size = new System.Drawing.Size(311, 20);
            this.chbHsnTaxWiseDetailsReqrd.TabIndex = 425;
            this.chbHsnTaxWiseDetailsReqrd.Text = "HSN Tax Wise Details Required (GSTR1)";
            this.chbHsnTaxWiseDetailsReqrd.UseVisualStyleBackColor = true;
            //
            // chbSearchByBarcodeInSaleOnSerialNoReqrd
            //
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.AutoSize = true;
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.Location = new System.Drawing.Point(435, 8);
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.Name = "chbSearchByBarcodeInSaleOnSerialNoReqrd";
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.Size = new System.Drawing.Size(268, 36);
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.TabIndex = 424;
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.Text = "Searching By Barcode In Sale On \r\nSerial No\'s  Required";
            this.chbSearchByBarcodeInSaleOnSerialNoReqrd.UseVisualStyleBackColor = true;
            //
            // txtRemarks7HeadingInSale
            //
            this.txtRemarks7HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks7HeadingInSale.Location = new System.Drawing.Point(116, 474);
            this.txtRemarks7HeadingInSale.MaxLength = 12;
            this.txtRemarks7HeadingInSale.Name = "txtRemarks7HeadingInSale";
            this.txtRemarks7HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks7HeadingInSale.TabIndex = 423;
            this.txtRemarks7HeadingInSale.Text = "Remarks-7";
            //
            // label81
            //
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label81.ForeColor = System.Drawing.Color.White;
            this.label81.Location = new System.Drawing.Point(11, 477);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(77, 16);
            this.label81.TabIndex = 422;
            this.label81.Text = "Remarks-7";
            //
            // txtRemarks6HeadingInSale
            //
            this.txtRemarks6HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks6HeadingInSale.Location = new System.Drawing.Point(116, 449);
            this.txtRemarks6HeadingInSale.MaxLength = 12;
            this.txtRemarks6HeadingInSale.Name = "txtRemarks6HeadingInSale";
            this.txtRemarks6HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks6HeadingInSale.TabIndex = 421;
            this.txtRemarks6HeadingInSale.Text = "Remarks-6";
            //
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label82.ForeColor = System.Drawing.Color.White;
            this.label82.Location = new System.Drawing.Point(11, 452);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(77, 16);
            this.label82.TabIndex = 420;
            this.label82.Text = "Remarks-6";
            //
            // txtRemarks5HeadingInSale
            //
            this.txtRemarks5HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks5HeadingInSale.Location = new System.Drawing.Point(116, 425);
            this.txtRemarks5HeadingInSale.MaxLength = 12;
            this.txtRemarks5HeadingInSale.Name = "txtRemarks5HeadingInSale";
            this.txtRemarks5HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks5HeadingInSale.TabIndex = 419;
            this.txtRemarks5HeadingInSale.Text = "Remarks-5";
            //
            // label83
            //
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label83.ForeColor = System.Drawing.Color.White;
            this.label83.Location = new System.Drawing.Point(11, 428);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(77, 16);
            this.label83.TabIndex = 418;
            this.label83.Text = "Remarks-5";
            //
            // txtRemarks4HeadingInSale
            //
            this.txtRemarks4HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks4HeadingInSale.Location = new System.Drawing.Point(116, 400);
            this.txtRemarks4HeadingInSale.MaxLength = 12;
            this.txtRemarks4HeadingInSale.Name = "txtRemarks4HeadingInSale";
            this.txtRemarks4HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks4HeadingInSale.TabIndex = 417;
            this.txtRemarks4HeadingInSale.Text = "Remarks-4";
            //
            // label76
            //
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label76.ForeColor = System.Drawing.Color.White;
            this.label76.Location = new System.Drawing.Point(11, 403);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(77, 16);
            this.label76.TabIndex = 416;
            this.label76.Text = "Remarks-4";
            //
            // txtRemarks3HeadingInSale
            //
            this.txtRemarks3HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks3HeadingInSale.Location = new System.Drawing.Point(116, 375);
            this.txtRemarks3HeadingInSale.MaxLength = 12;
            this.txtRemarks3HeadingInSale.Name = "txtRemarks3HeadingInSale";
            this.txtRemarks3HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks3HeadingInSale.TabIndex = 415;
            this.txtRemarks3HeadingInSale.Text = "Remarks-3";
            //
            // label77
            //
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.ForeColor = System.Drawing.Color.White;
            this.label77.Location = new System.Drawing.Point(11, 378);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(77, 16);
            this.label77.TabIndex = 414;
            this.label77.Text = "Remarks-3";
            //
            // label78
            //
            this.label78.AutoSize = true;
            this.label78.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label78.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.ForeColor = System.Drawing.Color.White;
            this.label78.Location = new System.Drawing.Point(7, 303);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(373, 18);
            this.label78.TabIndex = 413;
            this.label78.Text = "Headings of Bill Remarks (SALE INVOICE)";
            //
            // txtRemarks2HeadingInSale
            //
            this.txtRemarks2HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks2HeadingInSale.Location = new System.Drawing.Point(116, 351);
            this.txtRemarks2HeadingInSale.MaxLength = 12;
            this.txtRemarks2HeadingInSale.Name = "txtRemarks2HeadingInSale";
            this.txtRemarks2HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks2HeadingInSale.TabIndex = 412;
            this.txtRemarks2HeadingInSale.Text = "Remarks-2";
            //
            // label79
            //
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.ForeColor = System.Drawing.Color.White;
            this.label79.Location = new System.Drawing.Point(11, 354);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(77, 16);
            this.label79.TabIndex = 411;
            this.label79.Text = "Remarks-2";
            //
            // txtRemarks1HeadingInSale
            //
            this.txtRemarks1HeadingInSale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks1HeadingInSale.Location = new System.Drawing.Point(116, 326);
            this.txtRemarks1HeadingInSale.MaxLength = 12;
            this.txtRemarks1HeadingInSale.Name = "txtRemarks1HeadingInSale";
            this.txtRemarks1HeadingInSale.Size = new System.Drawing.Size(155, 22);
            this.txtRemarks1HeadingInSale.TabIndex = 410;
            this.txtRemarks1HeadingInSale.Text = "Remarks-1";
            //
            // label80
            //
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.ForeColor = System.Drawing.Color.White;
            this.label80.Location = new System.Drawing.Point(11, 329);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(77, 16);
            this.label80.TabIndex = 409;
            this.label80.Text = "Remarks-1";
            //
            // chbBankEntiesEditableAfterReconcReqrd
            //
            this.chbBankEntiesEditableAfterReconcReqrd.AutoSize = true;
            this.chbBankEntiesEditableAfterReconcReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBankEntiesEditableAfterReconcReqrd.ForeColor = System.Drawing.Color.White;
            this.chbBankEntiesEditableAfterReconcReqrd.Location = new System.Drawing.Point(7, 273);
            this.chbBankEntiesEditableAfterReconcReqrd.Name = "chbBankEntiesEditableAfterReconcReqrd";
            this.chbBankEntiesEditableAfterReconcReqrd.Size = new System.Drawing.Size(385, 20);
            this.chbBankEntiesEditableAfterReconcReqrd.TabIndex = 377;
            this.chbBankEntiesEditableAfterReconcReqrd.Text = "Bank Entries Editing After Reconciliation Required";
            this.chbBankEntiesEditableAfterReconcReqrd.UseVisualStyleBackColor = true;
            //
            // chbGstNoValidationReqrd
            //
            this.chbGstNoValidationReqrd.AutoSize = true;
            this.chbGstNoValidationReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGstNoValidationReqrd.ForeColor = System.Drawing.Color.White;
            this.chbGstNoValidationReqrd.Location = new System.Drawing.Point(7, 231);
            this.chbGstNoValidationReqrd.Name = "chbGstNoValidationReqrd";
            this.chbGstNoValidationReqrd.Size = new System.Drawing.Size(229, 36);
            this.chbGstNoValidationReqrd.TabIndex = 376;
            this.chbGstNoValidationReqrd.Text = "GST No. Validation Required\r\n (check on Ledger Creation)";
            this.chbGstNoValidationReqrd.UseVisualStyleBackColor = true;
            //
            // chbSaleInvoicePrintingOnThermalPrinterReqrd
            //
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.AutoSize = true;
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.Location = new System.Drawing.Point(7, 190);
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.Name = "chbSaleInvoicePrintingOnThermalPrinterReqrd";
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.Size = new System.Drawing.Size(384, 36);
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.TabIndex = 375;
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.Text = "Sale Invoice Printing On Thermal Printer Required\r\n         (Print will be direct w/" +
    "o preview)";
            this.chbSaleInvoicePrintingOnThermalPrinterReqrd.UseVisualStyleBackColor = true;
            //
            // chbSerialNosImportFromExcelReqrd
            //
            this.chbSerialNosImportFromExcelReqrd.AutoSize = true;
            this.chbSerialNosImportFromExcelReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSerialNosImportFromExcelReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSerialNosImportFromExcelReqrd.Location = new System.Drawing.Point(7, 165);
            this.chbSerialNosImportFromExcelReqrd.Name = "chbSerialNosImportFromExcelReqrd";
            this.chbSerialNosImportFromExcelReqrd.Size = new System.Drawing.Size(310, 20);
            this.chbSerialNosImportFromExcelReqrd.TabIndex = 374;
            this.chbSerialNosImportFromExcelReqrd.Text = "Serial No\'s Import From Excel Required";
            this.chbSerialNosImportFromExcelReqrd.UseVisualStyleBackColor = true;
            //
            // chbInAndOutTimeInSaleReqrd
            //
            this.chbInAndOutTimeInSaleReqrd.AutoSize = true;
            this.chbInAndOutTimeInSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInAndOutTimeInSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbInAndOutTimeInSaleReqrd.Location = new System.Drawing.Point(7, 140);
            this.chbInAndOutTimeInSaleReqrd.Name = "chbInAndOutTimeInSaleReqrd";
            this.chbInAndOutTimeInSaleReqrd.Size = new System.Drawing.Size(248, 20);
            this.chbInAndOutTimeInSaleReqrd.TabIndex = 373;
            this.chbInAndOutTimeInSaleReqrd.Text = "In && Out Time In Sale Required";
            this.chbInAndOutTimeInSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbQtyXDaysXRateReqrd
            //
            this.chbQtyXDaysXRateReqrd.AutoSize = true;
            this.chbQtyXDaysXRateReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbQtyXDaysXRateReqrd.ForeColor = System.Drawing.Color.White;
            this.chbQtyXDaysXRateReqrd.Location = new System.Drawing.Point(7, 114);
            this.chbQtyXDaysXRateReqrd.Name = "chbQtyXDaysXRateReqrd";
            this.chbQtyXDaysXRateReqrd.Size = new System.Drawing.Size(323, 20);
            this.chbQtyXDaysXRateReqrd.TabIndex = 372;
            this.chbQtyXDaysXRateReqrd.Text = "(No of Days X Quantity)  in Sale Required";
            this.chbQtyXDaysXRateReqrd.UseVisualStyleBackColor = true;
            //
            // chbPartyWiseRateMasterAutoUpdateOnSaleReqrd
            //
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.AutoSize = true;
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Location = new System.Drawing.Point(7, 89);
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Name = "chbPartyWiseRateMasterAutoUpdateOnSaleReqrd";
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Size = new System.Drawing.Size(415, 20);
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.TabIndex = 371;
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Text = "Party Wise Rate Master Auto Update on Sale Required";
            this.chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.UseVisualStyleBackColor = true;
            //
            // chbTokenPrintAfterCounterInvoiceReqrd
            //
            this.chbTokenPrintAfterCounterInvoiceReqrd.AutoSize = true;
            this.chbTokenPrintAfterCounterInvoiceReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTokenPrintAfterCounterInvoiceReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTokenPrintAfterCounterInvoiceReqrd.Location = new System.Drawing.Point(7, 65);
            this.chbTokenPrintAfterCounterInvoiceReqrd.Name = "chbTokenPrintAfterCounterInvoiceReqrd";
            this.chbTokenPrintAfterCounterInvoiceReqrd.Size = new System.Drawing.Size(336, 20);
            this.chbTokenPrintAfterCounterInvoiceReqrd.TabIndex = 370;
            this.chbTokenPrintAfterCounterInvoiceReqrd.Text = "Token Print After Counter Invoice Required";
            this.chbTokenPrintAfterCounterInvoiceReqrd.UseVisualStyleBackColor = true;
            //
            // chbMultiSeriesInPurOrderReqrd
            //
            this.chbMultiSeriesInPurOrderReqrd.AutoSize = true;
            this.chbMultiSeriesInPurOrderReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbMultiSeriesInPurOrderReqrd.ForeColor = System.Drawing.Color.White;
            this.chbMultiSeriesInPurOrderReqrd.Location = new System.Drawing.Point(7, 42);
            this.chbMultiSeriesInPurOrderReqrd.Name = "chbMultiSeriesInPurOrderReqrd";
            this.chbMultiSeriesInPurOrderReqrd.Size = new System.Drawing.Size(309, 20);
            this.chbMultiSeriesInPurOrderReqrd.TabIndex = 369;
            this.chbMultiSeriesInPurOrderReqrd.Text = "Multi Series Required (Purchase Order)";
            this.chbMultiSeriesInPurOrderReqrd.UseVisualStyleBackColor = true;
            //
            // btnSaveOther2
            //
            this.btnSaveOther2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSaveOther2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOther2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOther2.ForeColor = System.Drawing.Color.White;
            this.btnSaveOther2.Location = new System.Drawing.Point(300, 469);
            this.btnSaveOther2.Name = "btnSaveOther2";
            this.btnSaveOther2.Size = new System.Drawing.Size(80, 30);
            this.btnSaveOther2.TabIndex = 368;
            this.btnSaveOther2.Text = "SAVE";
            this.btnSaveOther2.UseVisualStyleBackColor = false;
            this.btnSaveOther2.Click += new System.EventHandler(this.btnSaveOther2_Click);
            //
            // chbAllProductsShouldShowInMaterialReturnAgIssueReqrd
            //
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.AutoSize = true;
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Location = new System.Drawing.Point(7, 5);
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Name = "chbAllProductsShouldShowInMaterialReturnAgIssueReqrd";
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Size = new System.Drawing.Size(347, 36);
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.TabIndex = 367;
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Text = "All Products Should Show In Material Return \r\nAg. Issue Reqrd (For Mfg. Only)";
            this.chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.UseVisualStyleBackColor = true;
            //
            // tbPgOther3
            //
            this.tbPgOther3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgOther3.Controls.Add(this.chbTcsReqrd);
            this.tbPgOther3.Controls.Add(this.chbInPurchaseProductDetailReqrd);
            this.tbPgOther3.Controls.Add(this.chbSaleRateFromBatchMasterReqrd);
            this.tbPgOther3.Controls.Add(this.btnSave_Other3);
            this.tbPgOther3.Location = new System.Drawing.Point(4, 25);
            this.tbPgOther3.Name = "tbPgOther3";
            this.tbPgOther3.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgOther3.Size = new System.Drawing.Size(1078, 509);
            this.tbPgOther3.TabIndex = 13;
            this.tbPgOther3.Text = "Other-3";
            //
            // chbTcsReqrd
            //
            this.chbTcsReqrd.AutoSize = true;
            this.chbTcsReqrd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbTcsReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTcsReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTcsReqrd.Location = new System.Drawing.Point(8, 58);
            this.chbTcsReqrd.Name = "chbTcsReqrd";
            this.chbTcsReqrd.Size = new System.Drawing.Size(122, 20);
            this.chbTcsReqrd.TabIndex = 438;
            this.chbTcsReqrd.Text = "3.  TCS Reqrd";
            this.toolTip1.SetToolTip(this.chbTcsReqrd, "TCS will show on Sale & Purchase");
            this.chbTcsReqrd.UseVisualStyleBackColor = true;
            //
            // chbInPurchaseProductDetailReqrd
            //
            this.chbInPurchaseProductDetailReqrd.AutoSize = true;
            this.chbInPurchaseProductDetailReqrd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbInPurchaseProductDetailReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInPurchaseProductDetailReqrd.ForeColor = System.Drawing.Color.White;
            this.chbInPurchaseProductDetailReqrd.Location = new System.Drawing.Point(7, 32);
            this.chbInPurchaseProductDetailReqrd.Name = "chbInPurchaseProductDetailReqrd";
            this.chbInPurchaseProductDetailReqrd.Size = new System.Drawing.Size(287, 20);
            this.chbInPurchaseProductDetailReqrd.TabIndex = 437;
            this.chbInPurchaseProductDetailReqrd.Text = "2.  In Purchase Product Detail Reqrd";
            this.toolTip1.SetToolTip(this.chbInPurchaseProductDetailReqrd, "Remarks & Tax Window will not be open Auto add after Rate");
            this.chbInPurchaseProductDetailReqrd.UseVisualStyleBackColor = true;
            //
            // chbSaleRateFromBatchMasterReqrd
            //
            this.chbSaleRateFromBatchMasterReqrd.AutoSize = true;
            this.chbSaleRateFromBatchMasterReqrd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbSaleRateFromBatchMasterReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSaleRateFromBatchMasterReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSaleRateFromBatchMasterReqrd.Location = new System.Drawing.Point(7, 6);
            this.chbSaleRateFromBatchMasterReqrd.Name = "chbSaleRateFromBatchMasterReqrd";
            this.chbSaleRateFromBatchMasterReqrd.Size = new System.Drawing.Size(301, 20);
            this.chbSaleRateFromBatchMasterReqrd.TabIndex = 436;
            this.chbSaleRateFromBatchMasterReqrd.Text = "1.  Sale Rate from Batch Master Reqrd";
            this.toolTip1.SetToolTip(this.chbSaleRateFromBatchMasterReqrd, "Rates will be come from Batch Register Saved @ Purchase");
            this.chbSaleRateFromBatchMasterReqrd.UseVisualStyleBackColor = true;
            //
            // btnSave_Other3
            //
            this.btnSave_Other3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSave_Other3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave_Other3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave_Other3.ForeColor = System.Drawing.Color.White;
            this.btnSave_Other3.Location = new System.Drawing.Point(10, 465);
            this.btnSave_Other3.Name = "btnSave_Other3";
            this.btnSave_Other3.Size = new System.Drawing.Size(80, 30);
            this.btnSave_Other3.TabIndex = 382;
            this.btnSave_Other3.Text = "SAVE";
            this.btnSave_Other3.UseVisualStyleBackColor = false;
            this.btnSave_Other3.Click += new System.EventHandler(this.btnSave_Other3_Click);
            //
            // tbPgSeries
            //
            this.tbPgSeries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgSeries.Controls.Add(this.lblCode);
            this.tbPgSeries.Controls.Add(this.txtCode);
            this.tbPgSeries.Controls.Add(this.dgvSeries);
            this.tbPgSeries.Controls.Add(this.lblForList);
            this.tbPgSeries.Controls.Add(this.panel1);
            this.tbPgSeries.Controls.Add(this.cbType);
            this.tbPgSeries.Controls.Add(this.lblType);
            this.tbPgSeries.Location = new System.Drawing.Point(4, 25);
            this.tbPgSeries.Name = "tbPgSeries";
            this.tbPgSeries.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgSeries.Size = new System.Drawing.Size(1078, 509);
            this.tbPgSeries.TabIndex = 1;
            this.tbPgSeries.Text = "     Series      ";
            //
            // lblCode
            //
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(344, 28);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(41, 16);
            this.lblCode.TabIndex = 532;
            this.lblCode.Text = "Code";
            //
            // txtCode
            //
            this.txtCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtCode.Location = new System.Drawing.Point(418, 25);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(87, 23);
            this.txtCode.TabIndex = 531;
            //
            // dgvSeries
            //
            this.dgvSeries.AllowUserToAddRows = false;
            this.dgvSeries.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.dgvSeries.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSeries.ColumnHeadersHeight = 25;
            this.dgvSeries.Location = new System.Drawing.Point(13, 251);
            this.dgvSeries.Name = "dgvSeries";
            this.dgvSeries.ReadOnly = true;
            this.dgvSeries.RowHeadersWidth = 10;
            this.dgvSeries.Size = new System.Drawing.Size(750, 150);
            this.dgvSeries.TabIndex = 529;
            this.dgvSeries.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSeries_CellDoubleClick);
            //
            // lblForList
            //
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new System.Drawing.Font("Book Antiqua", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = System.Drawing.Color.White;
            this.lblForList.Location = new System.Drawing.Point(278, 230);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new System.Drawing.Size(135, 18);
            this.lblForList.TabIndex = 530;
            this.lblForList.Text = "AVAILABLE SERIES";
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.txtsName);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.cbDigit);
            this.panel1.Controls.Add(this.txtPreview);
            this.panel1.Controls.Add(this.lblPreview);
            this.panel1.Controls.Add(this.txtStartNo);
            this.panel1.Controls.Add(this.lblStart);
            this.panel1.Controls.Add(this.lblDigit);
            this.panel1.Controls.Add(this.txtSuffix);
            this.panel1.Controls.Add(this.lblSuffix);
            this.panel1.Controls.Add(this.txtPrefix);
            this.panel1.Controls.Add(this.lblPrefix);
            this.panel1.Controls.Add(this.lblsName);
            this.panel1.Location = new System.Drawing.Point(13, 71);
        }
    }
}
