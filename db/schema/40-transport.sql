-- Transport tables (tpt*).
-- Column order follows the positional inserts of the code; columns the program adds itself
-- (IF COL_LENGTH ... alter table ... add, in frmSettings) are not here.

-- positional insert widths differ: 60 values (frmTptBookingDocketOther.2.cs), 72 values (frmTptBookingDocket.3.cs)
-- added at run time (frmSettings): DocPartyRefNo, DocPartyBillValue, DocChallanNo, DocType, DocArrivalDate, DocUnloadingDate, DocRemarks, DocServiceTaxPaidBy, DocRemark1, DocRemark2, DocCCAttached, DocPHD, DocCancel, DocSuppleInvGen, DocSuppleInvNo, DocVehRate, DocAdvParty, DocBookType, DocToStn2, DocImpExpType, DocContainerNo, DocSealNo, DocEwayBillNo, DocRevCharge, DocMotCode, DocAdvPartyCashBank, DocAdvPartyChequeNo, DocAdvPartyChequeDate, DocSerial, DocSeries
CREATE TABLE `tptBookingDocket` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DocLrNo` VARCHAR(100) NULL,
  `DocBookingDate` DATETIME NULL,
  `DocBookingNo` VARCHAR(100) NULL,
  `DocLrDate` DATETIME NULL,
  `DocParty` VARCHAR(100) NULL,
  `DocFromStn` VARCHAR(100) NULL,
  `DocToStn` VARCHAR(100) NULL,
  `DocChallan` VARCHAR(100) NULL,
  `DocPartyBillDate` DATETIME NULL,
  `DocInvoice` VARCHAR(100) NULL,
  `DocDoorDeleveryCharge` VARCHAR(100) NULL,
  `DocConsignee` VARCHAR(100) NULL,
  `DocConsignor` VARCHAR(100) NULL,
  `DocCatCode` VARCHAR(100) NULL,
  `DocLrCharges` DECIMAL(18,2) NULL,
  `DocHamali` VARCHAR(100) NULL,
  `DocTotalAmount` DECIMAL(18,2) NULL,
  `DocTax` DECIMAL(18,2) NULL,
  `DocUntCode` VARCHAR(100) NULL,
  `DocGrandTotal` DECIMAL(18,2) NULL,
  `DocActualWeight` DECIMAL(18,3) NULL,
  `DocChargedWeight` DECIMAL(18,3) NULL,
  `DocRate` DECIMAL(18,4) NULL,
  `DocFreight` DECIMAL(18,2) NULL,
  `DocPackAndForw` DECIMAL(18,2) NULL,
  `DocCOD` DECIMAL(18,2) NULL,
  `DocPayMode` DECIMAL(18,2) NULL,
  `DocPartyBillNo` DECIMAL(18,2) NULL,
  `DocTaxCode` VARCHAR(100) NULL,
  `DocDeleveryMode` DECIMAL(18,2) NULL,
  `DocNoOfCase` DECIMAL(18,2) NULL,
  `DocBillingOn` DECIMAL(18,2) NULL,
  `DocDelevery` DECIMAL(18,2) NULL,
  `Col36` DECIMAL(18,2) NULL,
  `Col37` DECIMAL(18,2) NULL,
  `Col38` DECIMAL(18,2) NULL,
  `Col39` DECIMAL(18,2) NULL,
  `Col40` DECIMAL(18,2) NULL,
  `DocDeleveryDate` DATETIME NULL,
  `DocLocal` VARCHAR(100) NULL
);

-- added at run time (frmSettings): DocUrOthCharges, DocUrLoadingAmt, DocUrExtraAmt
CREATE TABLE `tptBookingDocketDelvDet` (
  `DocBookingNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

CREATE TABLE `tptBookingDocketDetail` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DocActualWeight` DECIMAL(18,3) NULL,
  `DocCatCode` VARCHAR(100) NULL,
  `DocUntCode` VARCHAR(100) NULL,
  `DocBookingNo` VARCHAR(100) NULL,
  `DocSerial` VARCHAR(100) NULL,
  `DocNoOfCase` VARCHAR(100) NULL,
  `DocChargedWeight` VARCHAR(100) NULL
);

-- added at run time (frmSettings): DorTdsCode, DorTdsAmt
CREATE TABLE `tptBookingRecvdDocketDelvDet` (
  `DorBookingNo` VARCHAR(100) NULL,
  `DorUrNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL
);

-- added at run time (frmSettings): LhcNo, Size, BillingOn, LoadingSlipNo, LsSno, EntryTaxTpt, BehtiCharge, EntryTaxVeh, UnloadingDate, UntCode, VasuliTpt, VasuliVeh, VasuliMode, OrderNo, EGPNo, UnloadingTpt, UnloadingVeh, DeleveryMode, ChallanDone, FeulVeh, AdvanceBankTpt, AdvanceBankLdgCodeTpt, AdvanceBankChequeNoTpt, AdvanceBankChequeDateTpt, TdsTpt, TdsTptCode, TdsVeh, TdsVehCode, FnYrCode
CREATE TABLE `tptBookingRegister` (
  `BookingNo` VARCHAR(100) NULL,
  `ToStation` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `LrNo` VARCHAR(100) NULL,
  `Consignee` VARCHAR(100) NULL,
  `Consignor` VARCHAR(100) NULL,
  `BookingDate` DATETIME NULL,
  `RemarksTpt` LONGTEXT NULL,
  `RemarksVeh` LONGTEXT NULL
);

-- positional insert widths differ: 28 values (frmTptBookingDocketOther.2.cs), 49 values (frmTptBookingDocket.3.cs, frmTptDocketChallan.cs)
-- added at run time (frmSettings): tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, tSchAdvanceVeh, tSchChequeNo, tSchChequeDate, tSchBrokCode, tSchTotToPay, tSchTotPaid, tSchTotToBB, tSchVasuli, tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchCancel, tSchLoadingSlipNo, tSchChallanType, tSchExpecDelv, tSchLateDays, tSchFine, tSchAdvanceVehCash, tSchBookingType, tSchVasuliRecdType, tSchrChallanEntryType, tSchBaseOn, tSchChargedWeight, tSchRate, tSchFeulPaid, tSchDeductionVeh, tSchTdsCode, tSchTdsVeh, tSchDoorDelvChrgsTot, tSchOtherChrgsTot, tSchCommPer, tSchComission, tSchCommBaseOn, tSchAmtEffectOf, tSchChallanMode, tSchChallanRecvNo
CREATE TABLE `tptDocChallan` (
  `tSchChallanNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tSchGrandTotal` DECIMAL(18,2) NULL,
  `CompId` VARCHAR(100) NULL,
  `tSchChallanDate` DATETIME NULL,
  `tSchLdgCode` VARCHAR(100) NULL,
  `tSchVehCode` VARCHAR(100) NULL,
  `tSchSno` INT NULL,
  `Col9` VARCHAR(100) NULL
);

-- positional insert widths differ: 6 values (frmTptBookingDocketOther.2.cs), 12 values (frmTptBookingDocket.3.cs, frmTptDocketChallan.cs)
-- added at run time (frmSettings): tSchEntType, tSchBookingNo, tSchFromPur, tSchPurInwNo, tSchDoorDelvChrgs, tSchOtherChrgs
CREATE TABLE `tptDocChallanDetails` (
  `tSchChallanNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tSchLrNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `tSchAmount` DECIMAL(18,2) NULL,
  `Col6` VARCHAR(100) NULL
);

-- added at run time (frmSettings): tSchrFreightTot, tSchrDoorDelvTot, tSchrOtherChrgsTot, tSchrPhdCode
CREATE TABLE `tptDocChallanReceive` (
  `tSchrChallanNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `tSchrChallanDate` DATETIME NULL,
  `tSchrLdgCode` VARCHAR(100) NULL,
  `tSchrRecvNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tSchrGrandTotal` DECIMAL(18,2) NULL,
  `tSchrVehCode` VARCHAR(100) NULL,
  `tSchrRecvDate` DATETIME NULL,
  `tSchrRemarks` VARCHAR(500) NULL,
  `tSchrTotalCase` DECIMAL(18,2) NULL,
  `tSchrTotalWeight` DECIMAL(18,3) NULL,
  `tSchrNoOfCaseShort` VARCHAR(100) NULL,
  `tSchrWeightShort` DECIMAL(18,3) NULL,
  `tSchrUnitShort` VARCHAR(100) NULL,
  `tSchrNoOfCaseDiamage` VARCHAR(100) NULL,
  `tSchrWeightDiamage` DECIMAL(18,3) NULL,
  `tSchrUnitDiamage` VARCHAR(100) NULL,
  `tSchrSno` INT NULL
);

-- added at run time (frmSettings): DorBookingNo, DorTransitLRNo, DorBilledConsignee, DorBilledParty, DorBilledConsigneeInvNo, DorBilledPartyInvNo, DorAgentCode, DorRate, DorPrivateMark, DorDoorDelvChrg, DorOtherChrg, DorThrRecvNo
CREATE TABLE `tptDocChallanReceiveDetails` (
  `DorLrNo` VARCHAR(100) NULL,
  `tSchrRecvNo` VARCHAR(100) NULL,
  `DorNoOfCase` VARCHAR(100) NULL,
  `DorFreight` DECIMAL(18,2) NULL,
  `DorDeleveryMode` VARCHAR(100) NULL,
  `DorPayMode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DorConsignee` VARCHAR(100) NULL,
  `DorConsignor` VARCHAR(100) NULL,
  `DorToStation` VARCHAR(100) NULL,
  `DorCatCode` VARCHAR(100) NULL,
  `DorUntCode` VARCHAR(100) NULL,
  `DorFromStn` VARCHAR(100) NULL,
  `DorSerial` VARCHAR(100) NULL,
  `DorBillingOn` VARCHAR(100) NULL,
  `DorRemarks` VARCHAR(100) NULL,
  `DorLrDate` VARCHAR(100) NULL,
  `GRDate` VARCHAR(100) NULL,
  `DorActualWeight` DECIMAL(18,3) NULL,
  `Col21` VARCHAR(100) NULL,
  `DorChargedWeight` DECIMAL(18,3) NULL,
  `Col23` DECIMAL(18,2) NULL,
  `Col24` DECIMAL(18,2) NULL,
  `Col25` DECIMAL(18,2) NULL,
  `Col26` VARCHAR(100) NULL,
  `Col27` VARCHAR(100) NULL
);

-- added at run time (frmSettings): tSchcCommBaseOn
CREATE TABLE `tptDocChallanRecvCommDet` (
  `tSchrRecvNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): tIthrPhdCode
CREATE TABLE `tptDocChRecIssToThr` (
  `tIthrLdgCode` VARCHAR(100) NULL,
  `tIthrVehCode` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `tIthrRecvDate` DATETIME NULL,
  `tIthrChallanNo` VARCHAR(100) NULL,
  `tIthrChallanDate` DATETIME NULL,
  `tIthrGrandTotal` DECIMAL(18,2) NULL,
  `tIthrRemarks` VARCHAR(500) NULL,
  `tIthrTotalCase` DECIMAL(18,2) NULL,
  `tIthrTotalWeight` DECIMAL(18,3) NULL,
  `tIthrNoOfCaseShort` VARCHAR(100) NULL,
  `tIthrWeightShort` DECIMAL(18,3) NULL,
  `tIthrUnitShort` VARCHAR(100) NULL,
  `tIthrNoOfCaseDiamage` VARCHAR(100) NULL,
  `tIthrWeightDiamage` DECIMAL(18,3) NULL,
  `tIthrUnitDiamage` VARCHAR(100) NULL,
  `tIthrFreightTot` DECIMAL(18,2) NULL,
  `tIthrDoorDelvTot` VARCHAR(100) NULL,
  `tIthrOtherChrgsTot` VARCHAR(100) NULL,
  `tIthrRecvNo` VARCHAR(100) NULL,
  `tIthrSno` INT NULL
);

CREATE TABLE `tptDocChRecIssToThrCommDet` (
  `tIthrRecvNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

CREATE TABLE `tptDocChRecIssToThrDetails` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DotToStation` VARCHAR(100) NULL,
  `DotConsignee` VARCHAR(100) NULL,
  `DotConsignor` VARCHAR(100) NULL,
  `DotCatCode` VARCHAR(100) NULL,
  `DotUntCode` VARCHAR(100) NULL,
  `DotFromStn` VARCHAR(100) NULL,
  `DotAgentCode` VARCHAR(100) NULL,
  `tIthrRecvNo` VARCHAR(100) NULL,
  `DotSerial` VARCHAR(100) NULL,
  `DotLrDate` DATETIME NULL,
  `DotNoOfCase` VARCHAR(100) NULL,
  `DotActualWeight` DECIMAL(18,3) NULL,
  `DotChargedWeight` DECIMAL(18,3) NULL,
  `DotBillingOn` VARCHAR(100) NULL,
  `DotDeleveryMode` VARCHAR(100) NULL,
  `DotPayMode` VARCHAR(100) NULL,
  `DotFreight` DECIMAL(18,2) NULL,
  `DotRemarks` VARCHAR(500) NULL,
  `DotTransitLRNo` VARCHAR(100) NULL,
  `DotRate` DECIMAL(18,4) NULL,
  `DotPrivateMark` VARCHAR(100) NULL,
  `DotDoorDelvChrg` VARCHAR(100) NULL,
  `DotOtherChrg` VARCHAR(100) NULL,
  `DotLrNo` VARCHAR(100) NULL,
  `tSchrRecvNo` VARCHAR(100) NULL,
  `DotBookingNo` VARCHAR(100) NULL
);

-- added at run time (frmSettings): BookingNo
CREATE TABLE `tptGrTrackStatus` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `GRNo` VARCHAR(100) NULL,
  `BookingDate` DATETIME NULL,
  `FromStation` VARCHAR(100) NULL,
  `ToStation` VARCHAR(100) NULL,
  `ExpctDelvDate` DATETIME NULL,
  `CurrentStatus` VARCHAR(100) NULL,
  `StatusDate` DATETIME NULL,
  `BookingNo` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tptLRdetail` (
  `InvoiceNo` VARCHAR(100) NULL,
  `BookingNo` VARCHAR(100) NULL,
  `LRDate` DATETIME NULL,
  `Party` VARCHAR(100) NULL,
  `Available` VARCHAR(100) NULL,
  `LRAmount` DECIMAL(18,2) NULL,
  `CompId` VARCHAR(100) NULL,
  `LRNo` VARCHAR(100) NULL,
  `ToStnCode` VARCHAR(100) NULL,
  `VehCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): ThrPurBookingNo
CREATE TABLE `tptLRdetailThrPur` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `Party` VARCHAR(100) NULL,
  `ThrPurRecvNo` VARCHAR(100) NULL,
  `LRNo` VARCHAR(100) NULL,
  `InvoiceNo` VARCHAR(100) NULL,
  `Available` INT NULL
);

CREATE TABLE `tptLrDetailVehBookSelf` (
  `VehBookingNo` VARCHAR(100) NULL,
  `Party` VARCHAR(100) NULL,
  `InvoiceNo` VARCHAR(100) NULL,
  `Available` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `LRNo` VARCHAR(100) NULL
);

CREATE TABLE `tptMoneyReceipt` (
  `LdgCode` VARCHAR(100) NULL,
  `MrcTaxCode` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `MrcGstType` varchar(20) NULL
);

-- added at run time (frmSettings): TpwrFromRange, TpwrToRange
CREATE TABLE `tptPartyWiseRate` (
  `TpwrRateOn` VARCHAR(100) NULL,
  `TpwrRate` DECIMAL(18,4) NULL,
  `TransitDay` VARCHAR(100) NULL,
  `LdgCode` VARCHAR(100) NULL,
  `DstCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL
);

-- added at run time (frmSettings): ThrPurTotalFreight, ThrPurTotalAdvance
CREATE TABLE `tptPurchase` (
  `FnYrCode` VARCHAR(100) NULL,
  `ThrPurLdgCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `ThrPurRecvDate` DATETIME NULL,
  `ThrPurInvoiceNo` VARCHAR(100) NULL,
  `ThrPurInvoiceDate` DATETIME NULL,
  `ThrPurTotBox` VARCHAR(100) NULL,
  `ThrPurWeight` DECIMAL(18,3) NULL,
  `ThrPurRemarks` VARCHAR(500) NULL,
  `ThrPurTotalAmount` DECIMAL(18,2) NULL,
  `ThrPurTax` DECIMAL(18,2) NULL,
  `ThrPurRoundOff` DECIMAL(18,2) NULL,
  `ThrPurGrandTotal` DECIMAL(18,2) NULL,
  `ThrPurTaxCode` VARCHAR(100) NULL,
  `ThrPurTaxType` VARCHAR(100) NULL,
  `ThrPurRecvNo` VARCHAR(100) NULL,
  `ThrPurSno` INT NULL
);

-- added at run time (frmSettings): ThrDocBookingNo
CREATE TABLE `tptPurchaseDetail` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `ThrPurRecvNo` VARCHAR(100) NULL,
  `ThrSerial` INT NULL,
  `ThrGrNo` VARCHAR(100) NULL,
  `ThrGrDate` DATETIME NULL,
  `ThrParty` VARCHAR(100) NULL,
  `ThrVehicle` VARCHAR(100) NULL,
  `ThrConsignor` VARCHAR(100) NULL,
  `ThrConsignee` VARCHAR(100) NULL,
  `ThrFromStn` VARCHAR(100) NULL,
  `ThrToStn` VARCHAR(100) NULL,
  `ThrToStn2` VARCHAR(100) NULL,
  `ThrCategory` VARCHAR(100) NULL,
  `ThrRate` DECIMAL(18,4) NULL,
  `ThrFreight` DECIMAL(18,2) NULL,
  `ThrAdvance` DECIMAL(18,2) NULL,
  `ThrNoOfCase` DECIMAL(18,2) NULL,
  `ThrActualWeight` DECIMAL(18,3) NULL,
  `ThrChargedWeight` DECIMAL(18,3) NULL,
  `ThrUnit` VARCHAR(100) NULL,
  `ThrPartyBillNo` VARCHAR(100) NULL,
  `ThrBillingOn` VARCHAR(100) NULL,
  `ThrPayMode` VARCHAR(100) NULL,
  `ThrDeleveryMode` VARCHAR(100) NULL,
  `ThrImpExpType` VARCHAR(100) NULL,
  `ThrContainerNo` VARCHAR(100) NULL,
  `ThrSealNo` VARCHAR(100) NULL,
  `ThrExpectDelivery` DATETIME NULL,
  `ThrArrivalDate` DATETIME NULL,
  `ThrUnloadingDate` DATETIME NULL
);

-- added at run time (frmSettings): ThrgOtherCode, ThrgOtherAmt
CREATE TABLE `tptPurchaseGen` (
  `FnYrCode` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `ThrgPurLdgCode` VARCHAR(100) NULL,
  `ThrgPurRecvNo` VARCHAR(100) NULL,
  `ThrgPurSno` INT NULL,
  `ThrgPurRecvDate` DATETIME NULL,
  `ThrgPurInvoiceNo` VARCHAR(100) NULL,
  `ThrgPurInvoiceDate` DATETIME NULL,
  `ThrgVehCode` VARCHAR(100) NULL,
  `ThrgPurRemarks1` VARCHAR(200) NULL,
  `ThrgPurRemarks2` VARCHAR(200) NULL,
  `ThrgPurRemarks3` VARCHAR(200) NULL,
  `ThrgPurTotalAmount` DECIMAL(18,2) NULL,
  `ThrgPurTax` DECIMAL(18,2) NULL,
  `ThrgPurCessTot` DECIMAL(18,2) NULL,
  `ThrgPurRoundOff` DECIMAL(18,2) NULL,
  `ThrgPurGrandTotal` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): ThrgQty, ThrgAmount, ThrgDisc1Per, ThrgDisc2Per, ThrgDisc3Per, ThrgDiscInRs, ThrgTaxCode, ThrgTaxOnAmt, ThrgTaxAmt, ThrgCessAmt, ThrgRemarks2, ThrgMfgByCode, ThrgStoreCode
CREATE TABLE `tptPurchaseGenDetail` (
  `ThrgPurRecvNo` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `ThrgSerial` INT NULL,
  `ThrgPrdCode` VARCHAR(100) NULL,
  `ThrgSerialNo` VARCHAR(100) NULL,
  `ThrgMeter` DECIMAL(18,2) NULL,
  `ThrgRate` DECIMAL(18,2) NULL,
  `ThrgRemarks` VARCHAR(200) NULL
);

CREATE TABLE `tptQuoteSale` (
  `QtsSno` INT NULL,
  `QtsQuoteNo` VARCHAR(100) NULL,
  `QtsQuoteDate` DATETIME NULL,
  `QtsQuoteRefNo` VARCHAR(100) NULL,
  `QtsQuoteRefDate` DATETIME NULL,
  `QtsLdgCode` VARCHAR(100) NULL,
  `QtsTerms1` VARCHAR(200) NULL,
  `QtsTerms2` VARCHAR(200) NULL,
  `QtsTerms3` VARCHAR(200) NULL,
  `QtsValidityDays` INT NULL,
  `QtsPaymentDays` INT NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `QtsUserCode` VARCHAR(100) NULL,
  `QtsEntryDate` DATETIME NULL,
  `QtsModiUserCode` VARCHAR(100) NULL,
  `QtsModiDate` DATETIME NULL
);

CREATE TABLE `tptQuoteSaleDetail` (
  `QtsQuoteNo` VARCHAR(100) NULL,
  `QtsSerial` INT NULL,
  `QtsFrmStnCode` VARCHAR(100) NULL,
  `QtsToStnCode` VARCHAR(100) NULL,
  `QtsBillingOn` VARCHAR(100) NULL,
  `QtsVehTypeCode` VARCHAR(100) NULL,
  `QtsRate` DECIMAL(18,2) NULL,
  `QtsTransitDays` INT NULL,
  `QtsRemark1` VARCHAR(200) NULL,
  `QtsRemark2` VARCHAR(200) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): SalbTotalAmount, SalbOtherCharges, SalbOtherCode, SalbRoundOff, SalbRemarks, SalbCovNoteGen, SalbCovNoteNo, SalbTotalDeduction, SalbOuterBoxDamage, SalbShoratage, SalbDamage, SalbLateDelivery, SalbOtherDeduction, SalbDescOuterBoxDamage, SalbDescShortage, SalbDescDamage, SalbDescLateDelivery, SalbDescOtherDeduction, SalbTaxType, SalbGstType, SalbTaxCode, SalbTaxAmt, SalSeries, SalbType, SalbMode, SalbModifyNo, SalbPrintNo, SalbTdsCode, SalbTdsAmt, FnYrCode
CREATE TABLE `tptSale` (
  `SalbInvoiceNo` VARCHAR(100) NULL,
  `SalbLdgCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `SalbInvoiceDate` DATETIME NULL,
  `SalbSno` INT NULL,
  `SalbGrandTotal` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): BillingOn, SalbDetentionDays, SalbRemarks, SalbLrCharges, SalbDoorDeliveryCharges, SalbOther1, SalbOther2, SalbEntType, SalbBookingNo
-- frmSaleBill's positional insert (23 values): these columns up to FnYrCode, then BillingOn …
-- SalbBookingNo as the program adds them (85-program-updates.sql). SrNo is an identity the
-- insert leaves out (read by name, "Order By SrNo").
CREATE TABLE `tptSaleBdetail` (
  `CompId` VARCHAR(8) NULL,
  `SalbInvoiceNo` VARCHAR(20) NULL,
  `SalbLRNo` VARCHAR(20) NULL,
  `SalbLRDate` DATETIME NULL,
  `SalbVehCode` VARCHAR(10) NULL,
  `SalbStnCode` VARCHAR(10) NULL,
  `SalbCase` BIGINT NOT NULL DEFAULT 0,
  `SalbWeight` DECIMAL(10,3) NOT NULL DEFAULT 0,
  `SalbLabour` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalbDetention` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalbFreight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `Rate` Decimal (10,2) default 0 NOT NULL,
  `Extra` Decimal (10,2) default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SrNo` INT NOT NULL AUTO_INCREMENT INVISIBLE,
  KEY (`SrNo`)
);

-- frmSaleBill's print copy of a bill's G.R.s, named as its query names them; ImpExpType follows (85)
CREATE TABLE `tptsaleBdetail2` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SalbInvoiceNo` VARCHAR(100) NULL,
  `GrNO` VARCHAR(100) NULL,
  `FromStn` VARCHAR(100) NULL,
  `ToStn2` VARCHAR(100) NULL,
  `Advance` DECIMAL(18,2) NULL,
  `ContainerNo` VARCHAR(100) NULL,
  `SealNo` VARCHAR(100) NULL
);

-- added at run time (frmSettings): SalInvoiceNoGR
-- frmSaleBill's manual-billing insert (24 values)
CREATE TABLE `tptSaleBdetailM` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `SalbInvoiceNo` VARCHAR(20) NULL,
  `Serial` INT NOT NULL DEFAULT 0,
  `SalGrNo` VARCHAR(20) NULL,
  `SalGrDate` DATETIME NULL,
  `SalVehicleNo` VARCHAR(20) NULL,
  `SalFromStn` VARCHAR(50) NULL,
  `SalToStn` VARCHAR(50) NULL,
  `SalCase` BIGINT NOT NULL DEFAULT 0,
  `SalWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `SalRate` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalLabour` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalExtra` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalDetentionDay` BIGINT NOT NULL DEFAULT 0,
  `SalDetentionAmt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalGrCharges` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalDoorDelev` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalTotalAmt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SalBillingOn` VARCHAR(10) NULL,
  `SalRemarks` VARCHAR(100) NULL,
  `SalExpDelvDate` DATETIME NULL,
  `SalArrivalDate` DATETIME NULL,
  `SalUnloadingDate` DATETIME NULL
);

-- added at run time (frmSettings): SdrSubTotal, SdrLabourTotal, SdrDeliveryTotal
CREATE TABLE `tptSaleDocketRecd` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `SdrSno` INT NULL,
  `SdrLdgCode` VARCHAR(100) NULL,
  `SdrInvoiceNo` VARCHAR(100) NULL,
  `SdrInvoiceDate` DATETIME NULL,
  `SdrGrandTotal` DECIMAL(18,2) NULL,
  `SdrRemarks` VARCHAR(200) NULL
);

-- added at run time (frmSettings): SdrLabour, SdrDelivery
CREATE TABLE `tptSaleDocketRecdDetails` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `SdrInvoiceNo` VARCHAR(100) NULL,
  `SdrSerial` INT NULL,
  `tSchrRecvNo` VARCHAR(100) NULL,
  `SdrGrNo` VARCHAR(100) NULL,
  `SdrGrAmount` DECIMAL(18,2) NULL,
  `SdrDetRemarks` VARCHAR(200) NULL
);

-- added at run time (frmSettings): tpSalTaxType, tpSalGstType
CREATE TABLE `tptSaleLoader` (
  `tpSalLdgCode` VARCHAR(100) NULL,
  `tpSalTaxCode` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `tpSalInvoiceNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tpSalInvoiceDate` DATETIME NULL,
  `tpSalSno` INT NULL,
  `tpSalTotalAmount` DECIMAL(12,2) NULL,
  `tpSalTaxAmt` DECIMAL(12,2) NULL,
  `tpSalGrandTotal` DECIMAL(12,2) NULL
);

CREATE TABLE `tptSaleLoaderDetail` (
  `tpSalInvoiceNo` VARCHAR(100) NULL,
  `tpSalSerial` VARCHAR(100) NULL,
  `tpSalProduct` VARCHAR(100) NULL,
  `tpSalQty` DECIMAL(12,2) NULL,
  `tpSalUnit` VARCHAR(100) NULL,
  `tpSalNoOfDays` DECIMAL(12,2) NULL,
  `tpSalRate` DECIMAL(12,2) NULL,
  `tpSalProdRemarks` VARCHAR(100) NULL,
  `tpSalAmount` DECIMAL(12,2) NULL
);

-- added at run time (frmSettings): VehRepMaintExp, VehLabourExp, VehGuideExp, VehCashBank, VehChequeNo, VehChequeDate, VehExpectDelivery, VehAdvanceCashOnly, VehPodDate, VehArrivalDate, VehUnLoadingDate, VehGrNo, VehChargedWeight, VehPartyBillNo, VehNoOfCase, VehBillingOn, VehPayMode, VehDeleveryMode, VehChallanNo, VehToStn2, VehImpExpType, VehContainerNo, VehSealNo, VehChallan, VehCatCode, VehUntCode, VehFuelLdgCode, VehTripType, VehTripNo, VehLedgerEntryOn, VehOtherExpLdgCode, VehOwner, VehDriver
CREATE TABLE `tptVehBookingSelf` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `VehBookingNo` VARCHAR(100) NULL,
  `VehBookingDdate` DATETIME NULL,
  `VehParty` VARCHAR(100) NULL,
  `VehFromStn` VARCHAR(100) NULL,
  `VehToStn` VARCHAR(100) NULL,
  `VehVehicleNo` VARCHAR(100) NULL,
  `VehFreight` DECIMAL(12,2) NULL,
  `VehAdvance` DECIMAL(12,2) NULL,
  `VehDetention` DECIMAL(12,2) NULL,
  `VehLabour` DECIMAL(12,2) NULL,
  `VehBalance` DECIMAL(12,2) NULL,
  `VehFuel` DECIMAL(12,2) NULL,
  `VehTollTax` DECIMAL(12,2) NULL,
  `VehClaim` DECIMAL(12,2) NULL,
  `VehRunExp` DECIMAL(12,2) NULL,
  `VehCommission` DECIMAL(12,2) NULL,
  `VehOthExp` DECIMAL(12,2) NULL,
  `VehDiffer` DECIMAL(12,2) NULL,
  `VehRemarks` VARCHAR(100) NULL
);

-- added at run time (frmSettings): VehEMI, VehRoadTax, VehMaintenance, VehSpareParts, VehSparParLdgCode, InsurLdgCode, PermitLdgCode, TyreLdgCode, SalaryLdgCode, EmiLdgCode, FitnessLdgCode, RoadTaxLdgCode, MaintenLdgCode
CREATE TABLE `tptVehOtherDetailSelf` (
  `CompID` VARCHAR(100) NULL
);


-- cover notes: the settings screen's database update makes CvnInvoiceNo the key; its year-data
-- delete and copy (LstTables) pick rows by CompId and FnYrCode
CREATE TABLE `tptCoverNote` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `CvnInvoiceNo` VARCHAR(100) NOT NULL
);

CREATE TABLE `tptCoverNoteDetails` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);
