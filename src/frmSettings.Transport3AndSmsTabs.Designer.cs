namespace DRATAVIO
{
    partial class frmSettings
    {
        private void InitializeComponentPart4()
        {
            this.chbBillReqrdInCaseToPayGR.AutoSize = true;
            this.chbBillReqrdInCaseToPayGR.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBillReqrdInCaseToPayGR.ForeColor = System.Drawing.Color.White;
            this.chbBillReqrdInCaseToPayGR.Location = new System.Drawing.Point(782, 268);
            this.chbBillReqrdInCaseToPayGR.Name = "chbBillReqrdInCaseToPayGR";
            this.chbBillReqrdInCaseToPayGR.Size = new System.Drawing.Size(269, 20);
            this.chbBillReqrdInCaseToPayGR.TabIndex = 438;
            this.chbBillReqrdInCaseToPayGR.Text = "Bill Required In Case of To Pay GR";
            this.chbBillReqrdInCaseToPayGR.UseVisualStyleBackColor = true;
            // 
            // chbBillReqrdInCasePaidGR
            // 
            this.chbBillReqrdInCasePaidGR.AutoSize = true;
            this.chbBillReqrdInCasePaidGR.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBillReqrdInCasePaidGR.ForeColor = System.Drawing.Color.White;
            this.chbBillReqrdInCasePaidGR.Location = new System.Drawing.Point(782, 242);
            this.chbBillReqrdInCasePaidGR.Name = "chbBillReqrdInCasePaidGR";
            this.chbBillReqrdInCasePaidGR.Size = new System.Drawing.Size(252, 20);
            this.chbBillReqrdInCasePaidGR.TabIndex = 437;
            this.chbBillReqrdInCasePaidGR.Text = "Bill Required In Case of Paid GR";
            this.toolTip1.SetToolTip(this.chbBillReqrdInCasePaidGR, "Bill Not Required In Case of Paid Mode");
            this.chbBillReqrdInCasePaidGR.UseVisualStyleBackColor = true;
            // 
            // chbOtherChargesInChallanIssueReqrd
            // 
            this.chbOtherChargesInChallanIssueReqrd.AutoSize = true;
            this.chbOtherChargesInChallanIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOtherChargesInChallanIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbOtherChargesInChallanIssueReqrd.Location = new System.Drawing.Point(782, 216);
            this.chbOtherChargesInChallanIssueReqrd.Name = "chbOtherChargesInChallanIssueReqrd";
            this.chbOtherChargesInChallanIssueReqrd.Size = new System.Drawing.Size(281, 20);
            this.chbOtherChargesInChallanIssueReqrd.TabIndex = 436;
            this.chbOtherChargesInChallanIssueReqrd.Text = "Other Chrgs In Challan Issue Reqrd";
            this.toolTip1.SetToolTip(this.chbOtherChargesInChallanIssueReqrd, "Add Other Charges In Challan Issue");
            this.chbOtherChargesInChallanIssueReqrd.UseVisualStyleBackColor = true;
            // 
            // chbDoorDelvChargsInChallanIssueReqrd
            // 
            this.chbDoorDelvChargsInChallanIssueReqrd.AutoSize = true;
            this.chbDoorDelvChargsInChallanIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDoorDelvChargsInChallanIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDoorDelvChargsInChallanIssueReqrd.Location = new System.Drawing.Point(782, 190);
            this.chbDoorDelvChargsInChallanIssueReqrd.Name = "chbDoorDelvChargsInChallanIssueReqrd";
            this.chbDoorDelvChargsInChallanIssueReqrd.Size = new System.Drawing.Size(301, 20);
            this.chbDoorDelvChargsInChallanIssueReqrd.TabIndex = 435;
            this.chbDoorDelvChargsInChallanIssueReqrd.Text = "Door Dlv Chrgs In Challan Issue Reqrd";
            this.toolTip1.SetToolTip(this.chbDoorDelvChargsInChallanIssueReqrd, "Add Door Delivery Charges In Challan Issue");
            this.chbDoorDelvChargsInChallanIssueReqrd.UseVisualStyleBackColor = true;
            // 
            // chbCategoriesMoreThanOneInGrEntryReqrd
            // 
            this.chbCategoriesMoreThanOneInGrEntryReqrd.AutoSize = true;
            this.chbCategoriesMoreThanOneInGrEntryReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCategoriesMoreThanOneInGrEntryReqrd.ForeColor = System.Drawing.Color.White;
            this.chbCategoriesMoreThanOneInGrEntryReqrd.Location = new System.Drawing.Point(782, 164);
            this.chbCategoriesMoreThanOneInGrEntryReqrd.Name = "chbCategoriesMoreThanOneInGrEntryReqrd";
            this.chbCategoriesMoreThanOneInGrEntryReqrd.Size = new System.Drawing.Size(254, 20);
            this.chbCategoriesMoreThanOneInGrEntryReqrd.TabIndex = 434;
            this.chbCategoriesMoreThanOneInGrEntryReqrd.Text = "Categories More Than 1 In G.R. ";
            this.toolTip1.SetToolTip(this.chbCategoriesMoreThanOneInGrEntryReqrd, "More Particulars with Weight & No Of Case");
            this.chbCategoriesMoreThanOneInGrEntryReqrd.UseVisualStyleBackColor = true;
            // 
            // txtGrPrintHeadingSixth
            // 
            this.txtGrPrintHeadingSixth.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingSixth.Location = new System.Drawing.Point(811, 135);
            this.txtGrPrintHeadingSixth.MaxLength = 20;
            this.txtGrPrintHeadingSixth.Name = "txtGrPrintHeadingSixth";
            this.txtGrPrintHeadingSixth.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingSixth.TabIndex = 433;
            this.txtGrPrintHeadingSixth.Text = "EXTRA COPY";
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label93.ForeColor = System.Drawing.Color.White;
            this.label93.Location = new System.Drawing.Point(779, 139);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(21, 16);
            this.label93.TabIndex = 432;
            this.label93.Text = "6.";
            // 
            // txtGrPrintHeadingFifth
            // 
            this.txtGrPrintHeadingFifth.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingFifth.Location = new System.Drawing.Point(811, 113);
            this.txtGrPrintHeadingFifth.MaxLength = 20;
            this.txtGrPrintHeadingFifth.Name = "txtGrPrintHeadingFifth";
            this.txtGrPrintHeadingFifth.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingFifth.TabIndex = 431;
            this.txtGrPrintHeadingFifth.Text = "OFFICE COPY";
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label92.ForeColor = System.Drawing.Color.White;
            this.label92.Location = new System.Drawing.Point(779, 117);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(21, 16);
            this.label92.TabIndex = 430;
            this.label92.Text = "5.";
            // 
            // txtGrPrintHeadingFourth
            // 
            this.txtGrPrintHeadingFourth.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingFourth.Location = new System.Drawing.Point(811, 91);
            this.txtGrPrintHeadingFourth.MaxLength = 20;
            this.txtGrPrintHeadingFourth.Name = "txtGrPrintHeadingFourth";
            this.txtGrPrintHeadingFourth.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingFourth.TabIndex = 429;
            this.txtGrPrintHeadingFourth.Text = "ACCOUNT COPY";
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label88.ForeColor = System.Drawing.Color.White;
            this.label88.Location = new System.Drawing.Point(779, 95);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(21, 16);
            this.label88.TabIndex = 428;
            this.label88.Text = "4.";
            // 
            // txtGrPrintHeadingThird
            // 
            this.txtGrPrintHeadingThird.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingThird.Location = new System.Drawing.Point(811, 69);
            this.txtGrPrintHeadingThird.MaxLength = 20;
            this.txtGrPrintHeadingThird.Name = "txtGrPrintHeadingThird";
            this.txtGrPrintHeadingThird.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingThird.TabIndex = 427;
            this.txtGrPrintHeadingThird.Text = "CARGO COPY";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label89.ForeColor = System.Drawing.Color.White;
            this.label89.Location = new System.Drawing.Point(779, 73);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(21, 16);
            this.label89.TabIndex = 426;
            this.label89.Text = "3.";
            // 
            // txtGrPrintHeadingSecond
            // 
            this.txtGrPrintHeadingSecond.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingSecond.Location = new System.Drawing.Point(811, 47);
            this.txtGrPrintHeadingSecond.MaxLength = 20;
            this.txtGrPrintHeadingSecond.Name = "txtGrPrintHeadingSecond";
            this.txtGrPrintHeadingSecond.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingSecond.TabIndex = 425;
            this.txtGrPrintHeadingSecond.Text = "CONSIGNOR COPY";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label90.ForeColor = System.Drawing.Color.White;
            this.label90.Location = new System.Drawing.Point(779, 51);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(21, 16);
            this.label90.TabIndex = 424;
            this.label90.Text = "2.";
            // 
            // txtGrPrintHeadingFirst
            // 
            this.txtGrPrintHeadingFirst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrPrintHeadingFirst.Location = new System.Drawing.Point(811, 25);
            this.txtGrPrintHeadingFirst.MaxLength = 20;
            this.txtGrPrintHeadingFirst.Name = "txtGrPrintHeadingFirst";
            this.txtGrPrintHeadingFirst.Size = new System.Drawing.Size(190, 22);
            this.txtGrPrintHeadingFirst.TabIndex = 423;
            this.txtGrPrintHeadingFirst.Text = "CONSIGNEE COPY";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label91.ForeColor = System.Drawing.Color.White;
            this.label91.Location = new System.Drawing.Point(779, 29);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(26, 16);
            this.label91.TabIndex = 422;
            this.label91.Text = "1. ";
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label87.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label87.ForeColor = System.Drawing.Color.White;
            this.label87.Location = new System.Drawing.Point(779, 5);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(222, 18);
            this.label87.TabIndex = 421;
            this.label87.Text = "G.R./L.R. Print Headings";
            // 
            // chbProfitAndLossInStdStyleReqrd
            // 
            this.chbProfitAndLossInStdStyleReqrd.AutoSize = true;
            this.chbProfitAndLossInStdStyleReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbProfitAndLossInStdStyleReqrd.ForeColor = System.Drawing.Color.White;
            this.chbProfitAndLossInStdStyleReqrd.Location = new System.Drawing.Point(418, 460);
            this.chbProfitAndLossInStdStyleReqrd.Name = "chbProfitAndLossInStdStyleReqrd";
            this.chbProfitAndLossInStdStyleReqrd.Size = new System.Drawing.Size(252, 20);
            this.chbProfitAndLossInStdStyleReqrd.TabIndex = 420;
            this.chbProfitAndLossInStdStyleReqrd.Text = "Profit && Loss In Standard Style ";
            this.chbProfitAndLossInStdStyleReqrd.UseVisualStyleBackColor = true;
            // 
            // chbAskPrintAfterGrSaveReqrd
            // 
            this.chbAskPrintAfterGrSaveReqrd.AutoSize = true;
            this.chbAskPrintAfterGrSaveReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAskPrintAfterGrSaveReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAskPrintAfterGrSaveReqrd.Location = new System.Drawing.Point(418, 438);
            this.chbAskPrintAfterGrSaveReqrd.Name = "chbAskPrintAfterGrSaveReqrd";
            this.chbAskPrintAfterGrSaveReqrd.Size = new System.Drawing.Size(250, 20);
            this.chbAskPrintAfterGrSaveReqrd.TabIndex = 419;
            this.chbAskPrintAfterGrSaveReqrd.Text = "Ask Print After G.R. Save Reqrd";
            this.chbAskPrintAfterGrSaveReqrd.UseVisualStyleBackColor = true;
            // 
            // chbTripManagementReqrd
            // 
            this.chbTripManagementReqrd.AutoSize = true;
            this.chbTripManagementReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTripManagementReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTripManagementReqrd.Location = new System.Drawing.Point(418, 416);
            this.chbTripManagementReqrd.Name = "chbTripManagementReqrd";
            this.chbTripManagementReqrd.Size = new System.Drawing.Size(288, 20);
            this.chbTripManagementReqrd.TabIndex = 418;
            this.chbTripManagementReqrd.Text = "Trip Management (For Own Vehicle)";
            this.toolTip1.SetToolTip(this.chbTripManagementReqrd, "Only For Broker Mode");
            this.chbTripManagementReqrd.UseVisualStyleBackColor = true;
            // 
            // chbPartyLedgerEffectAterPodReqrd
            // 
            this.chbPartyLedgerEffectAterPodReqrd.AutoSize = true;
            this.chbPartyLedgerEffectAterPodReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyLedgerEffectAterPodReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPartyLedgerEffectAterPodReqrd.Location = new System.Drawing.Point(418, 390);
            this.chbPartyLedgerEffectAterPodReqrd.Name = "chbPartyLedgerEffectAterPodReqrd";
            this.chbPartyLedgerEffectAterPodReqrd.Size = new System.Drawing.Size(286, 20);
            this.chbPartyLedgerEffectAterPodReqrd.TabIndex = 417;
            this.chbPartyLedgerEffectAterPodReqrd.Text = "Party Ledger Effect After POD Reqrd";
            this.toolTip1.SetToolTip(this.chbPartyLedgerEffectAterPodReqrd, "Only For Broker Mode");
            this.chbPartyLedgerEffectAterPodReqrd.UseVisualStyleBackColor = true;
            // 
            // chbPurchaseGenForOwnVehReqrd
            // 
            this.chbPurchaseGenForOwnVehReqrd.AutoSize = true;
            this.chbPurchaseGenForOwnVehReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPurchaseGenForOwnVehReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPurchaseGenForOwnVehReqrd.Location = new System.Drawing.Point(418, 364);
            this.chbPurchaseGenForOwnVehReqrd.Name = "chbPurchaseGenForOwnVehReqrd";
            this.chbPurchaseGenForOwnVehReqrd.Size = new System.Drawing.Size(293, 20);
            this.chbPurchaseGenForOwnVehReqrd.TabIndex = 416;
            this.chbPurchaseGenForOwnVehReqrd.Text = "Purchase General (For Own Vehicle )";
            this.chbPurchaseGenForOwnVehReqrd.UseVisualStyleBackColor = true;
            // 
            // chbTransportModeInBoookingReqrd
            // 
            this.chbTransportModeInBoookingReqrd.AutoSize = true;
            this.chbTransportModeInBoookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbTransportModeInBoookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbTransportModeInBoookingReqrd.Location = new System.Drawing.Point(418, 342);
            this.chbTransportModeInBoookingReqrd.Name = "chbTransportModeInBoookingReqrd";
            this.chbTransportModeInBoookingReqrd.Size = new System.Drawing.Size(267, 20);
            this.chbTransportModeInBoookingReqrd.TabIndex = 415;
            this.chbTransportModeInBoookingReqrd.Text = "Transport Mode In Booking Reqrd";
            this.chbTransportModeInBoookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbReverseChargeInBookingReqrd
            // 
            this.chbReverseChargeInBookingReqrd.AutoSize = true;
            this.chbReverseChargeInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbReverseChargeInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbReverseChargeInBookingReqrd.Location = new System.Drawing.Point(418, 320);
            this.chbReverseChargeInBookingReqrd.Name = "chbReverseChargeInBookingReqrd";
            this.chbReverseChargeInBookingReqrd.Size = new System.Drawing.Size(269, 20);
            this.chbReverseChargeInBookingReqrd.TabIndex = 414;
            this.chbReverseChargeInBookingReqrd.Text = "Reverse Charge In Booking Reqrd";
            this.chbReverseChargeInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.BackColor = System.Drawing.Color.Red;
            this.label85.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label85.ForeColor = System.Drawing.Color.White;
            this.label85.Location = new System.Drawing.Point(162, 483);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(822, 18);
            this.label85.TabIndex = 413;
            this.label85.Text = "OPTIONS WITH RED COLOR WILL NOT CHANGE AFTER ENTRIES (DO SETTING CAREFULLY)";
            // 
            // chbFuelExpenseLedgerSepratelyReqrd
            // 
            this.chbFuelExpenseLedgerSepratelyReqrd.AutoSize = true;
            this.chbFuelExpenseLedgerSepratelyReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbFuelExpenseLedgerSepratelyReqrd.ForeColor = System.Drawing.Color.White;
            this.chbFuelExpenseLedgerSepratelyReqrd.Location = new System.Drawing.Point(418, 297);
            this.chbFuelExpenseLedgerSepratelyReqrd.Name = "chbFuelExpenseLedgerSepratelyReqrd";
            this.chbFuelExpenseLedgerSepratelyReqrd.Size = new System.Drawing.Size(351, 20);
            this.chbFuelExpenseLedgerSepratelyReqrd.TabIndex = 412;
            this.chbFuelExpenseLedgerSepratelyReqrd.Text = "Fuel Exp./Spare Parts Ledger Seprately Req.";
            this.chbFuelExpenseLedgerSepratelyReqrd.UseVisualStyleBackColor = true;
            // 
            // chbVehicleNoInBrokerListForDirectBookingReqrd
            // 
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.AutoSize = true;
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.Location = new System.Drawing.Point(418, 275);
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.Name = "chbVehicleNoInBrokerListForDirectBookingReqrd";
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.Size = new System.Drawing.Size(350, 20);
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.TabIndex = 411;
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.Text = "Vehicle No. In Broker List For Direct Booking ";
            this.chbVehicleNoInBrokerListForDirectBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbChallanRecdCommDetAfterSaveReqrd
            // 
            this.chbChallanRecdCommDetAfterSaveReqrd.AutoSize = true;
            this.chbChallanRecdCommDetAfterSaveReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbChallanRecdCommDetAfterSaveReqrd.ForeColor = System.Drawing.Color.White;
            this.chbChallanRecdCommDetAfterSaveReqrd.Location = new System.Drawing.Point(418, 253);
            this.chbChallanRecdCommDetAfterSaveReqrd.Name = "chbChallanRecdCommDetAfterSaveReqrd";
            this.chbChallanRecdCommDetAfterSaveReqrd.Size = new System.Drawing.Size(352, 20);
            this.chbChallanRecdCommDetAfterSaveReqrd.TabIndex = 410;
            this.chbChallanRecdCommDetAfterSaveReqrd.Text = "Challan Receive Commiss. Details After Save";
            this.chbChallanRecdCommDetAfterSaveReqrd.UseVisualStyleBackColor = true;
            // 
            // chbInvoiceReqrd
            // 
            this.chbInvoiceReqrd.AutoSize = true;
            this.chbInvoiceReqrd.BackColor = System.Drawing.Color.Red;
            this.chbInvoiceReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbInvoiceReqrd.ForeColor = System.Drawing.Color.White;
            this.chbInvoiceReqrd.Location = new System.Drawing.Point(418, 211);
            this.chbInvoiceReqrd.Name = "chbInvoiceReqrd";
            this.chbInvoiceReqrd.Size = new System.Drawing.Size(333, 36);
            this.chbInvoiceReqrd.TabIndex = 409;
            this.chbInvoiceReqrd.Text = "Invoice Reqrd\r\n(If Not P&&L, Balance Sheet will not create)";
            this.toolTip1.SetToolTip(this.chbInvoiceReqrd, "It Must be always Tick");
            this.chbInvoiceReqrd.UseVisualStyleBackColor = false;
            // 
            // txtBarrierHeadingTpt
            // 
            this.txtBarrierHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarrierHeadingTpt.Location = new System.Drawing.Point(549, 185);
            this.txtBarrierHeadingTpt.MaxLength = 15;
            this.txtBarrierHeadingTpt.Name = "txtBarrierHeadingTpt";
            this.txtBarrierHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtBarrierHeadingTpt.TabIndex = 408;
            this.txtBarrierHeadingTpt.Text = "Barrier";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.White;
            this.label74.Location = new System.Drawing.Point(419, 189);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(68, 16);
            this.label74.TabIndex = 407;
            this.label74.Text = "6. Barrier";
            // 
            // txtPackAndForwHeadingTpt
            // 
            this.txtPackAndForwHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPackAndForwHeadingTpt.Location = new System.Drawing.Point(549, 160);
            this.txtPackAndForwHeadingTpt.MaxLength = 15;
            this.txtPackAndForwHeadingTpt.Name = "txtPackAndForwHeadingTpt";
            this.txtPackAndForwHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtPackAndForwHeadingTpt.TabIndex = 406;
            this.txtPackAndForwHeadingTpt.Text = "Pack. & Forw.";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label75.ForeColor = System.Drawing.Color.White;
            this.label75.Location = new System.Drawing.Point(419, 164);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(118, 16);
            this.label75.TabIndex = 405;
            this.label75.Text = "5. Pack. && Forw.";
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label71.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label71.ForeColor = System.Drawing.Color.White;
            this.label71.Location = new System.Drawing.Point(419, 71);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(276, 36);
            this.label71.TabIndex = 404;
            this.label71.Text = "Headings in G.R./L.R. Booking \r\n(3&&4 will be fixed)";
            // 
            // txtLocalHeadingTpt
            // 
            this.txtLocalHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLocalHeadingTpt.Location = new System.Drawing.Point(549, 136);
            this.txtLocalHeadingTpt.MaxLength = 15;
            this.txtLocalHeadingTpt.Name = "txtLocalHeadingTpt";
            this.txtLocalHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtLocalHeadingTpt.TabIndex = 403;
            this.txtLocalHeadingTpt.Text = "Local";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label72.ForeColor = System.Drawing.Color.White;
            this.label72.Location = new System.Drawing.Point(419, 140);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(60, 16);
            this.label72.TabIndex = 402;
            this.label72.Text = "2. Local";
            // 
            // txtHamaliHeadingTpt
            // 
            this.txtHamaliHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHamaliHeadingTpt.Location = new System.Drawing.Point(549, 111);
            this.txtHamaliHeadingTpt.MaxLength = 15;
            this.txtHamaliHeadingTpt.Name = "txtHamaliHeadingTpt";
            this.txtHamaliHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtHamaliHeadingTpt.TabIndex = 401;
            this.txtHamaliHeadingTpt.Text = "Hamali (Labour)";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label73.ForeColor = System.Drawing.Color.White;
            this.label73.Location = new System.Drawing.Point(419, 115);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(129, 16);
            this.label73.TabIndex = 400;
            this.label73.Text = "1. Hamali (Labour)";
            // 
            // chbChallanIssueReqrd
            // 
            this.chbChallanIssueReqrd.AutoSize = true;
            this.chbChallanIssueReqrd.BackColor = System.Drawing.Color.Red;
            this.chbChallanIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbChallanIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbChallanIssueReqrd.Location = new System.Drawing.Point(418, 33);
            this.chbChallanIssueReqrd.Name = "chbChallanIssueReqrd";
            this.chbChallanIssueReqrd.Size = new System.Drawing.Size(333, 36);
            this.chbChallanIssueReqrd.TabIndex = 399;
            this.chbChallanIssueReqrd.Text = "Challan Issue Reqrd\r\n(If Not P&&L, Balance Sheet will not create)";
            this.toolTip1.SetToolTip(this.chbChallanIssueReqrd, "It Must be always Tick");
            this.chbChallanIssueReqrd.UseVisualStyleBackColor = false;
            // 
            // chbRemarksInBookingReqrd
            // 
            this.chbRemarksInBookingReqrd.AutoSize = true;
            this.chbRemarksInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbRemarksInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbRemarksInBookingReqrd.Location = new System.Drawing.Point(418, 10);
            this.chbRemarksInBookingReqrd.Name = "chbRemarksInBookingReqrd";
            this.chbRemarksInBookingReqrd.Size = new System.Drawing.Size(221, 20);
            this.chbRemarksInBookingReqrd.TabIndex = 398;
            this.chbRemarksInBookingReqrd.Text = "Remarks In Booking  Reqrd";
            this.chbRemarksInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbConsigneeCopyAttachInBookingReqrd
            // 
            this.chbConsigneeCopyAttachInBookingReqrd.AutoSize = true;
            this.chbConsigneeCopyAttachInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbConsigneeCopyAttachInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbConsigneeCopyAttachInBookingReqrd.Location = new System.Drawing.Point(14, 445);
            this.chbConsigneeCopyAttachInBookingReqrd.Name = "chbConsigneeCopyAttachInBookingReqrd";
            this.chbConsigneeCopyAttachInBookingReqrd.Size = new System.Drawing.Size(345, 20);
            this.chbConsigneeCopyAttachInBookingReqrd.TabIndex = 397;
            this.chbConsigneeCopyAttachInBookingReqrd.Text = "Consignee Copy Attached In Booking  Reqrd";
            this.chbConsigneeCopyAttachInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbExpectedDeliverInBookingReqrd
            // 
            this.chbExpectedDeliverInBookingReqrd.AutoSize = true;
            this.chbExpectedDeliverInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbExpectedDeliverInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbExpectedDeliverInBookingReqrd.Location = new System.Drawing.Point(14, 424);
            this.chbExpectedDeliverInBookingReqrd.Name = "chbExpectedDeliverInBookingReqrd";
            this.chbExpectedDeliverInBookingReqrd.Size = new System.Drawing.Size(290, 20);
            this.chbExpectedDeliverInBookingReqrd.TabIndex = 396;
            this.chbExpectedDeliverInBookingReqrd.Text = "Expected Delivery In Booking  Reqrd";
            this.chbExpectedDeliverInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbPartyBillDetailsInBookingReqrd
            // 
            this.chbPartyBillDetailsInBookingReqrd.AutoSize = true;
            this.chbPartyBillDetailsInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyBillDetailsInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPartyBillDetailsInBookingReqrd.Location = new System.Drawing.Point(14, 403);
            this.chbPartyBillDetailsInBookingReqrd.Name = "chbPartyBillDetailsInBookingReqrd";
            this.chbPartyBillDetailsInBookingReqrd.Size = new System.Drawing.Size(289, 20);
            this.chbPartyBillDetailsInBookingReqrd.TabIndex = 395;
            this.chbPartyBillDetailsInBookingReqrd.Text = "Party\'s Bill Details In Booking  Reqrd";
            this.chbPartyBillDetailsInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label70.ForeColor = System.Drawing.Color.White;
            this.label70.Location = new System.Drawing.Point(11, 354);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(233, 16);
            this.label70.TabIndex = 394;
            this.label70.Text = "Deduction Ledger In Challan Issue";
            // 
            // cbDeductionLedgerForChallanIssue
            // 
            this.cbDeductionLedgerForChallanIssue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDeductionLedgerForChallanIssue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDeductionLedgerForChallanIssue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeductionLedgerForChallanIssue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbDeductionLedgerForChallanIssue.FormattingEnabled = true;
            this.cbDeductionLedgerForChallanIssue.Location = new System.Drawing.Point(14, 373);
            this.cbDeductionLedgerForChallanIssue.Name = "cbDeductionLedgerForChallanIssue";
            this.cbDeductionLedgerForChallanIssue.Size = new System.Drawing.Size(390, 22);
            this.cbDeductionLedgerForChallanIssue.TabIndex = 393;
            // 
            // chbDeductionOptionInChallanIssueReqrd
            // 
            this.chbDeductionOptionInChallanIssueReqrd.AutoSize = true;
            this.chbDeductionOptionInChallanIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbDeductionOptionInChallanIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbDeductionOptionInChallanIssueReqrd.Location = new System.Drawing.Point(14, 329);
            this.chbDeductionOptionInChallanIssueReqrd.Name = "chbDeductionOptionInChallanIssueReqrd";
            this.chbDeductionOptionInChallanIssueReqrd.Size = new System.Drawing.Size(319, 20);
            this.chbDeductionOptionInChallanIssueReqrd.TabIndex = 392;
            this.chbDeductionOptionInChallanIssueReqrd.Text = "Deduction Option In Challan Issue Reqrd";
            this.chbDeductionOptionInChallanIssueReqrd.UseVisualStyleBackColor = true;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.White;
            this.label69.Location = new System.Drawing.Point(11, 280);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(393, 16);
            this.label69.TabIndex = 391;
            this.label69.Text = "Expense Ledger For Own Vehicle All Expesns (Billing Mode)";
            // 
            // cbExpLedgerForOwnVehAllExp
            // 
            this.cbExpLedgerForOwnVehAllExp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExpLedgerForOwnVehAllExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbExpLedgerForOwnVehAllExp.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbExpLedgerForOwnVehAllExp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbExpLedgerForOwnVehAllExp.FormattingEnabled = true;
            this.cbExpLedgerForOwnVehAllExp.Location = new System.Drawing.Point(14, 299);
            this.cbExpLedgerForOwnVehAllExp.Name = "cbExpLedgerForOwnVehAllExp";
            this.cbExpLedgerForOwnVehAllExp.Size = new System.Drawing.Size(390, 22);
            this.cbExpLedgerForOwnVehAllExp.TabIndex = 390;
            // 
            // chbPurchaseBillsFromBrokersReqrd
            // 
            this.chbPurchaseBillsFromBrokersReqrd.AutoSize = true;
            this.chbPurchaseBillsFromBrokersReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPurchaseBillsFromBrokersReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPurchaseBillsFromBrokersReqrd.Location = new System.Drawing.Point(14, 253);
            this.chbPurchaseBillsFromBrokersReqrd.Name = "chbPurchaseBillsFromBrokersReqrd";
            this.chbPurchaseBillsFromBrokersReqrd.Size = new System.Drawing.Size(268, 20);
            this.chbPurchaseBillsFromBrokersReqrd.TabIndex = 389;
            this.chbPurchaseBillsFromBrokersReqrd.Text = "Purchase Bills From Broker Reqrd";
            this.chbPurchaseBillsFromBrokersReqrd.UseVisualStyleBackColor = true;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label68.ForeColor = System.Drawing.Color.White;
            this.label68.Location = new System.Drawing.Point(11, 204);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(234, 16);
            this.label68.TabIndex = 388;
            this.label68.Text = "Booking Freight A/c (Own Vehicle)";
            // 
            // cbTptBookingFreightOwnSalesAccount
            // 
            this.cbTptBookingFreightOwnSalesAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTptBookingFreightOwnSalesAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbTptBookingFreightOwnSalesAccount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTptBookingFreightOwnSalesAccount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbTptBookingFreightOwnSalesAccount.FormattingEnabled = true;
            this.cbTptBookingFreightOwnSalesAccount.Location = new System.Drawing.Point(14, 223);
            this.cbTptBookingFreightOwnSalesAccount.Name = "cbTptBookingFreightOwnSalesAccount";
            this.cbTptBookingFreightOwnSalesAccount.Size = new System.Drawing.Size(390, 22);
            this.cbTptBookingFreightOwnSalesAccount.TabIndex = 387;
            // 
            // chbAllPartyShowInBillingByDefaultReqrd
            // 
            this.chbAllPartyShowInBillingByDefaultReqrd.AutoSize = true;
            this.chbAllPartyShowInBillingByDefaultReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAllPartyShowInBillingByDefaultReqrd.ForeColor = System.Drawing.Color.White;
            this.chbAllPartyShowInBillingByDefaultReqrd.Location = new System.Drawing.Point(14, 177);
            this.chbAllPartyShowInBillingByDefaultReqrd.Name = "chbAllPartyShowInBillingByDefaultReqrd";
            this.chbAllPartyShowInBillingByDefaultReqrd.Size = new System.Drawing.Size(390, 20);
            this.chbAllPartyShowInBillingByDefaultReqrd.TabIndex = 386;
            this.chbAllPartyShowInBillingByDefaultReqrd.Text = "All Party Should Show In Billing (By Default) Reqrd";
            this.chbAllPartyShowInBillingByDefaultReqrd.UseVisualStyleBackColor = true;
            // 
            // chbGrNoEditableInBookingReqrd
            // 
            this.chbGrNoEditableInBookingReqrd.AutoSize = true;
            this.chbGrNoEditableInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGrNoEditableInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbGrNoEditableInBookingReqrd.Location = new System.Drawing.Point(14, 155);
            this.chbGrNoEditableInBookingReqrd.Name = "chbGrNoEditableInBookingReqrd";
            this.chbGrNoEditableInBookingReqrd.Size = new System.Drawing.Size(264, 20);
            this.chbGrNoEditableInBookingReqrd.TabIndex = 385;
            this.chbGrNoEditableInBookingReqrd.Text = "GR No. Editable In Booking Reqrd";
            this.chbGrNoEditableInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbPendingGrAutoFilledInChallanReqrd
            // 
            this.chbPendingGrAutoFilledInChallanReqrd.AutoSize = true;
            this.chbPendingGrAutoFilledInChallanReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPendingGrAutoFilledInChallanReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPendingGrAutoFilledInChallanReqrd.Location = new System.Drawing.Point(14, 133);
            this.chbPendingGrAutoFilledInChallanReqrd.Name = "chbPendingGrAutoFilledInChallanReqrd";
            this.chbPendingGrAutoFilledInChallanReqrd.Size = new System.Drawing.Size(312, 20);
            this.chbPendingGrAutoFilledInChallanReqrd.TabIndex = 384;
            this.chbPendingGrAutoFilledInChallanReqrd.Text = "Pending GR Auto Filled In Challan Reqrd";
            this.chbPendingGrAutoFilledInChallanReqrd.UseVisualStyleBackColor = true;
            // 
            // chbGstPaidByShowInBookingReqrd
            // 
            this.chbGstPaidByShowInBookingReqrd.AutoSize = true;
            this.chbGstPaidByShowInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGstPaidByShowInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbGstPaidByShowInBookingReqrd.Location = new System.Drawing.Point(14, 111);
            this.chbGstPaidByShowInBookingReqrd.Name = "chbGstPaidByShowInBookingReqrd";
            this.chbGstPaidByShowInBookingReqrd.Size = new System.Drawing.Size(295, 20);
            this.chbGstPaidByShowInBookingReqrd.TabIndex = 383;
            this.chbGstPaidByShowInBookingReqrd.Text = "GST Paid By Option In Booking  Reqrd";
            this.chbGstPaidByShowInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbPayModeShowInBookingReqrd
            // 
            this.chbPayModeShowInBookingReqrd.AutoSize = true;
            this.chbPayModeShowInBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPayModeShowInBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbPayModeShowInBookingReqrd.Location = new System.Drawing.Point(14, 90);
            this.chbPayModeShowInBookingReqrd.Name = "chbPayModeShowInBookingReqrd";
            this.chbPayModeShowInBookingReqrd.Size = new System.Drawing.Size(280, 20);
            this.chbPayModeShowInBookingReqrd.TabIndex = 382;
            this.chbPayModeShowInBookingReqrd.Text = "Pay Mode Option In Booking  Reqrd";
            this.chbPayModeShowInBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // btnSaveTransport2
            // 
            this.btnSaveTransport2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSaveTransport2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveTransport2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveTransport2.ForeColor = System.Drawing.Color.White;
            this.btnSaveTransport2.Location = new System.Drawing.Point(14, 473);
            this.btnSaveTransport2.Name = "btnSaveTransport2";
            this.btnSaveTransport2.Size = new System.Drawing.Size(80, 30);
            this.btnSaveTransport2.TabIndex = 381;
            this.btnSaveTransport2.Text = "SAVE";
            this.btnSaveTransport2.UseVisualStyleBackColor = false;
            this.btnSaveTransport2.Click += new System.EventHandler(this.btnSaveTransport2_Click);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label65.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.White;
            this.label65.Location = new System.Drawing.Point(7, 9);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(297, 18);
            this.label65.TabIndex = 380;
            this.label65.Text = "Headings in Own Vehicle Booking";
            // 
            // txtClainHeadingTpt
            // 
            this.txtClainHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClainHeadingTpt.Location = new System.Drawing.Point(130, 57);
            this.txtClainHeadingTpt.MaxLength = 10;
            this.txtClainHeadingTpt.Name = "txtClainHeadingTpt";
            this.txtClainHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtClainHeadingTpt.TabIndex = 379;
            this.txtClainHeadingTpt.Text = "Claim";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(11, 61);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(42, 16);
            this.label66.TabIndex = 378;
            this.label66.Text = "Claim";
            // 
            // txtCommissionHeadingTpt
            // 
            this.txtCommissionHeadingTpt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCommissionHeadingTpt.Location = new System.Drawing.Point(130, 32);
            this.txtCommissionHeadingTpt.MaxLength = 10;
            this.txtCommissionHeadingTpt.Name = "txtCommissionHeadingTpt";
            this.txtCommissionHeadingTpt.Size = new System.Drawing.Size(155, 22);
            this.txtCommissionHeadingTpt.TabIndex = 377;
            this.txtCommissionHeadingTpt.Text = "Commission";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.White;
            this.label67.Location = new System.Drawing.Point(11, 36);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(83, 16);
            this.label67.TabIndex = 376;
            this.label67.Text = "Commission";
            // 
            // tbPgTransport3
            // 
            this.tbPgTransport3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgTransport3.Controls.Add(this.chbBranchTransferOfChallanIssueReqrd);
            this.tbPgTransport3.Controls.Add(this.chbOwnerAndDriverLedgerAtBookingReqrd);
            this.tbPgTransport3.Controls.Add(this.btnSave_Transport3);
            this.tbPgTransport3.Location = new System.Drawing.Point(4, 25);
            this.tbPgTransport3.Name = "tbPgTransport3";
            this.tbPgTransport3.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgTransport3.Size = new System.Drawing.Size(1078, 509);
            this.tbPgTransport3.TabIndex = 12;
            this.tbPgTransport3.Text = "Transport-3";
            // 
            // chbOwnerAndDriverLedgerAtBookingReqrd
            // 
            this.chbOwnerAndDriverLedgerAtBookingReqrd.AutoSize = true;
            this.chbOwnerAndDriverLedgerAtBookingReqrd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbOwnerAndDriverLedgerAtBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbOwnerAndDriverLedgerAtBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbOwnerAndDriverLedgerAtBookingReqrd.Location = new System.Drawing.Point(6, 7);
            this.chbOwnerAndDriverLedgerAtBookingReqrd.Name = "chbOwnerAndDriverLedgerAtBookingReqrd";
            this.chbOwnerAndDriverLedgerAtBookingReqrd.Size = new System.Drawing.Size(337, 20);
            this.chbOwnerAndDriverLedgerAtBookingReqrd.TabIndex = 435;
            this.chbOwnerAndDriverLedgerAtBookingReqrd.Text = "1. Owner && Driver Ledger At Booking Reqrd";
            this.toolTip1.SetToolTip(this.chbOwnerAndDriverLedgerAtBookingReqrd, "Owner & Driver will be asked at Own Vehicle Booking");
            this.chbOwnerAndDriverLedgerAtBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // btnSave_Transport3
            // 
            this.btnSave_Transport3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSave_Transport3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave_Transport3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave_Transport3.ForeColor = System.Drawing.Color.White;
            this.btnSave_Transport3.Location = new System.Drawing.Point(7, 473);
            this.btnSave_Transport3.Name = "btnSave_Transport3";
            this.btnSave_Transport3.Size = new System.Drawing.Size(80, 30);
            this.btnSave_Transport3.TabIndex = 382;
            this.btnSave_Transport3.Text = "SAVE";
            this.btnSave_Transport3.UseVisualStyleBackColor = false;
            this.btnSave_Transport3.Click += new System.EventHandler(this.btnSave_Transport3_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tabPage5.Controls.Add(this.chbSMSafterPaymentReqrd);
            this.tabPage5.Controls.Add(this.chbSmsToBrokerAfterBookingReqrd);
            this.tabPage5.Controls.Add(this.txtEmailSmtpPortNo);
            this.tabPage5.Controls.Add(this.label49);
            this.tabPage5.Controls.Add(this.txtEmailSmtpHost);
            this.tabPage5.Controls.Add(this.label48);
            this.tabPage5.Controls.Add(this.txtEmailPassword);
            this.tabPage5.Controls.Add(this.label47);
            this.tabPage5.Controls.Add(this.txtEmailIdSender);
            this.tabPage5.Controls.Add(this.label46);
            this.tabPage5.Controls.Add(this.chbSmsAfterBillingReqrd);
            this.tabPage5.Controls.Add(this.chbSmsToPendingDeliveryReqrd);
            this.tabPage5.Controls.Add(this.txtMessageEnd);
            this.tabPage5.Controls.Add(this.label38);
            this.tabPage5.Controls.Add(this.txtMessageStart);
            this.tabPage5.Controls.Add(this.label37);
            this.tabPage5.Controls.Add(this.txtSmsSenderId);
            this.tabPage5.Controls.Add(this.label36);
            this.tabPage5.Controls.Add(this.chbSMSafterReceiptReqrd);
            this.tabPage5.Controls.Add(this.btnSaveSMS);
            this.tabPage5.Controls.Add(this.txtSmsPwd);
            this.tabPage5.Controls.Add(this.label17);
            this.tabPage5.Controls.Add(this.txtSmsUserId);
            this.tabPage5.Controls.Add(this.label16);
            this.tabPage5.Controls.Add(this.txtSmsWebsite);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1078, 509);
            this.tabPage5.TabIndex = 7;
            this.tabPage5.Text = "      SMS      ";
            // 
            // chbSMSafterPaymentReqrd
            // 
            this.chbSMSafterPaymentReqrd.AutoSize = true;
            this.chbSMSafterPaymentReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSMSafterPaymentReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSMSafterPaymentReqrd.Location = new System.Drawing.Point(638, 25);
            this.chbSMSafterPaymentReqrd.Name = "chbSMSafterPaymentReqrd";
            this.chbSMSafterPaymentReqrd.Size = new System.Drawing.Size(212, 20);
            this.chbSMSafterPaymentReqrd.TabIndex = 341;
            this.chbSMSafterPaymentReqrd.Text = "SMS After Payment Reqrd";
            this.chbSMSafterPaymentReqrd.UseVisualStyleBackColor = true;
            // 
            // chbSmsToBrokerAfterBookingReqrd
            // 
            this.chbSmsToBrokerAfterBookingReqrd.AutoSize = true;
            this.chbSmsToBrokerAfterBookingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSmsToBrokerAfterBookingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSmsToBrokerAfterBookingReqrd.Location = new System.Drawing.Point(30, 298);
            this.chbSmsToBrokerAfterBookingReqrd.Name = "chbSmsToBrokerAfterBookingReqrd";
            this.chbSmsToBrokerAfterBookingReqrd.Size = new System.Drawing.Size(279, 20);
            this.chbSmsToBrokerAfterBookingReqrd.TabIndex = 340;
            this.chbSmsToBrokerAfterBookingReqrd.Text = "Sms To Broker After Booking Reqrd";
            this.chbSmsToBrokerAfterBookingReqrd.UseVisualStyleBackColor = true;
            // 
            // txtEmailSmtpPortNo
            // 
            this.txtEmailSmtpPortNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailSmtpPortNo.Location = new System.Drawing.Point(139, 437);
            this.txtEmailSmtpPortNo.MaxLength = 50;
            this.txtEmailSmtpPortNo.Name = "txtEmailSmtpPortNo";
            this.txtEmailSmtpPortNo.Size = new System.Drawing.Size(148, 22);
            this.txtEmailSmtpPortNo.TabIndex = 339;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.ForeColor = System.Drawing.Color.White;
            this.label49.Location = new System.Drawing.Point(27, 439);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(104, 16);
            this.label49.TabIndex = 338;
            this.label49.Text = "SMTP Port No.";
            // 
            // txtEmailSmtpHost
            // 
            this.txtEmailSmtpHost.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailSmtpHost.Location = new System.Drawing.Point(139, 409);
            this.txtEmailSmtpHost.MaxLength = 50;
            this.txtEmailSmtpHost.Name = "txtEmailSmtpHost";
            this.txtEmailSmtpHost.Size = new System.Drawing.Size(148, 22);
            this.txtEmailSmtpHost.TabIndex = 337;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Location = new System.Drawing.Point(27, 411);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(80, 16);
            this.label48.TabIndex = 336;
            this.label48.Text = "SMTP Host";
            // 
            // txtEmailPassword
            // 
            this.txtEmailPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailPassword.Location = new System.Drawing.Point(139, 381);
            this.txtEmailPassword.MaxLength = 50;
            this.txtEmailPassword.Name = "txtEmailPassword";
            this.txtEmailPassword.PasswordChar = '#';
            this.txtEmailPassword.Size = new System.Drawing.Size(148, 22);
            this.txtEmailPassword.TabIndex = 335;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(27, 383);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(108, 16);
            this.label47.TabIndex = 334;
            this.label47.Text = "Email Password";
            // 
            // txtEmailIdSender
            // 
            this.txtEmailIdSender.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmailIdSender.Location = new System.Drawing.Point(139, 353);
            this.txtEmailIdSender.MaxLength = 50;
            this.txtEmailIdSender.Name = "txtEmailIdSender";
            this.txtEmailIdSender.Size = new System.Drawing.Size(446, 22);
            this.txtEmailIdSender.TabIndex = 333;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Location = new System.Drawing.Point(27, 355);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(110, 16);
            this.label46.TabIndex = 332;
            this.label46.Text = "Sender Email Id";
            // 
            // chbSmsAfterBillingReqrd
            // 
            this.chbSmsAfterBillingReqrd.AutoSize = true;
            this.chbSmsAfterBillingReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSmsAfterBillingReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSmsAfterBillingReqrd.Location = new System.Drawing.Point(30, 265);
            this.chbSmsAfterBillingReqrd.Name = "chbSmsAfterBillingReqrd";
            this.chbSmsAfterBillingReqrd.Size = new System.Drawing.Size(192, 20);
            this.chbSmsAfterBillingReqrd.TabIndex = 331;
            this.chbSmsAfterBillingReqrd.Text = "Sms After Billing Reqrd";
            this.chbSmsAfterBillingReqrd.UseVisualStyleBackColor = true;
            // 
            // chbSmsToPendingDeliveryReqrd
            // 
            this.chbSmsToPendingDeliveryReqrd.AutoSize = true;
            this.chbSmsToPendingDeliveryReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSmsToPendingDeliveryReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSmsToPendingDeliveryReqrd.Location = new System.Drawing.Point(30, 234);
            this.chbSmsToPendingDeliveryReqrd.Name = "chbSmsToPendingDeliveryReqrd";
            this.chbSmsToPendingDeliveryReqrd.Size = new System.Drawing.Size(251, 20);
            this.chbSmsToPendingDeliveryReqrd.TabIndex = 330;
            this.chbSmsToPendingDeliveryReqrd.Text = "Sms To Pending Delivery Reqrd";
            this.chbSmsToPendingDeliveryReqrd.UseVisualStyleBackColor = true;
            // 
            // txtMessageEnd
            // 
            this.txtMessageEnd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessageEnd.Location = new System.Drawing.Point(139, 167);
            this.txtMessageEnd.MaxLength = 50;
            this.txtMessageEnd.Name = "txtMessageEnd";
            this.txtMessageEnd.Size = new System.Drawing.Size(148, 22);
            this.txtMessageEnd.TabIndex = 329;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(27, 169);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(94, 16);
            this.label38.TabIndex = 328;
            this.label38.Text = "Message End";
            // 
            // txtMessageStart
            // 
            this.txtMessageStart.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMessageStart.Location = new System.Drawing.Point(139, 139);
            this.txtMessageStart.MaxLength = 50;
            this.txtMessageStart.Name = "txtMessageStart";
            this.txtMessageStart.Size = new System.Drawing.Size(148, 22);
            this.txtMessageStart.TabIndex = 327;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(27, 141);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(104, 16);
            this.label37.TabIndex = 326;
            this.label37.Text = "Message Start";
            // 
            // txtSmsSenderId
            // 
            this.txtSmsSenderId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmsSenderId.Location = new System.Drawing.Point(139, 111);
            this.txtSmsSenderId.MaxLength = 50;
            this.txtSmsSenderId.Name = "txtSmsSenderId";
            this.txtSmsSenderId.Size = new System.Drawing.Size(148, 22);
            this.txtSmsSenderId.TabIndex = 325;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(27, 113);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(73, 16);
            this.label36.TabIndex = 324;
            this.label36.Text = "Sender ID";
            // 
            // chbSMSafterReceiptReqrd
            // 
            this.chbSMSafterReceiptReqrd.AutoSize = true;
            this.chbSMSafterReceiptReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSMSafterReceiptReqrd.ForeColor = System.Drawing.Color.White;
            this.chbSMSafterReceiptReqrd.Location = new System.Drawing.Point(30, 206);
            this.chbSMSafterReceiptReqrd.Name = "chbSMSafterReceiptReqrd";
            this.chbSMSafterReceiptReqrd.Size = new System.Drawing.Size(201, 20);
            this.chbSMSafterReceiptReqrd.TabIndex = 323;
            this.chbSMSafterReceiptReqrd.Text = "SMS After Receipt Reqrd";
            this.chbSMSafterReceiptReqrd.UseVisualStyleBackColor = true;
            // 
            // btnSaveSMS
            // 
            this.btnSaveSMS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnSaveSMS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSMS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveSMS.ForeColor = System.Drawing.Color.White;
            this.btnSaveSMS.Location = new System.Drawing.Point(139, 473);
            this.btnSaveSMS.Name = "btnSaveSMS";
            this.btnSaveSMS.Size = new System.Drawing.Size(80, 30);
            this.btnSaveSMS.TabIndex = 311;
            this.btnSaveSMS.Text = "SAVE";
            this.btnSaveSMS.UseVisualStyleBackColor = false;
            this.btnSaveSMS.Click += new System.EventHandler(this.btnSaveOther_Click);
            // 
            // txtSmsPwd
            // 
            this.txtSmsPwd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSmsPwd.Location = new System.Drawing.Point(139, 83);
            this.txtSmsPwd.MaxLength = 50;
            this.txtSmsPwd.Name = "txtSmsPwd";
            this.txtSmsPwd.PasswordChar = '#';
        }
    }
}
