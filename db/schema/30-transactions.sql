-- Transaction tables: sales, purchases, stock, ledgers, tax/excise detail, vouchers.
-- Column order follows the positional inserts of the code; columns the program adds itself
-- (IF COL_LENGTH ... alter table ... add, in frmSettings) are not here.

-- the cheque's Dr/Cr side and a blank narration follow the cheque number and the clear date (1900-01-01 until cleared)
CREATE TABLE `tBankReconciliation` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `BrLdgCode` VARCHAR(100) NULL,
  `BrTranType` VARCHAR(100) NULL,
  `BrTranNo` VARCHAR(100) NULL,
  `BrTranDate` DATETIME NULL,
  `BrTranAmount` DECIMAL(18,2) NULL,
  `BrDrCr` VARCHAR(2) NULL,
  `BrChequeNo` VARCHAR(20) NULL,
  `BrClearDate` DATETIME NULL,
  `BrNarration` VARCHAR(100) NULL
);

-- frmPurchase's positional insert: batch, its purchase figures, where it came from ('Purchase'), sale rate and discount, inward date
CREATE TABLE `tBatchRegister` (
  `CompId` VARCHAR(100) NULL,
  `BatchCode` VARCHAR(100) NULL,
  `PrdCode` VARCHAR(100) NULL,
  `BatchNo` VARCHAR(100) NULL,
  `MfgDate` VARCHAR(20) NULL,
  `ExpDate` VARCHAR(20) NULL,
  `MRP` DECIMAL(18,2) NULL,
  `Cost` DECIMAL(18,2) NULL,
  `PurRate` DECIMAL(18,4) NULL,
  `BatchFrom` VARCHAR(20) NULL,
  `SaleRate` DECIMAL(18,4) NULL,
  `SaleDiscPer` DECIMAL(18,2) NULL,
  `BatchDate` DATETIME NULL
);

CREATE TABLE `tExcPo` (
  `CompId` VARCHAR(100) NULL,
  `PoOrderNo` VARCHAR(100) NULL,
  `PoExcSerial` INT NULL,
  `PoExcCode` VARCHAR(100) NULL,
  `PoExcAmount` DECIMAL(18,2) NULL,
  `PoExcTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- FnYrCode is added after these (85); frmPurchase.ChallanToBill's challan path writes an eighth value, the other inserts seven
CREATE TABLE `tExcPur` (
  `CompId` VARCHAR(100) NULL,
  `PurExcInwardNo` VARCHAR(100) NULL,
  `PurExcSerial` INT NULL,
  `PurExcCode` VARCHAR(100) NULL,
  `PurExcAmount` DECIMAL(18,2) NULL,
  `PurExcTax` DECIMAL(18,2) NULL
);

CREATE TABLE `tExcPurCh` (
  `CompId` VARCHAR(100) NULL,
  `PchInwardNo` VARCHAR(100) NULL,
  `PchExcSerial` INT NULL,
  `ExcCode` VARCHAR(100) NULL,
  `PchExcAmount` DECIMAL(18,2) NULL,
  `PchExcTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcPurRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcPurRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcPurRet` (
  `CompId` VARCHAR(100) NULL,
  `PrtPurRetNo` VARCHAR(100) NULL,
  `PrtExcSerial` INT NULL,
  `PrtExcCode` VARCHAR(100) NULL,
  `PrtExcAmount` DECIMAL(18,2) NULL,
  `PrtExcExcise` DECIMAL(18,2) NULL
);

CREATE TABLE `tExcPurRetCh` (
  `CompId` VARCHAR(100) NULL,
  `PrcPurRetNo` VARCHAR(100) NULL,
  `PrcExcSerial` INT NULL,
  `PrcExcCode` VARCHAR(100) NULL,
  `PrcExcAmount` DECIMAL(18,2) NULL,
  `PrcExcExcise` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

CREATE TABLE `tExcReplRec` (
  `CompId` VARCHAR(100) NULL,
  `RprExcInwardNo` VARCHAR(100) NULL,
  `RprExcSerial` INT NULL,
  `RprExcCode` VARCHAR(100) NULL,
  `RprExcAmount` DECIMAL(18,2) NULL,
  `RprExcTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- FnYrCode is added after these (85); frmSaleHotel's inserts still write six values
CREATE TABLE `tExcSale` (
  `CompId` VARCHAR(100) NULL,
  `SalExcInvoiceNo` VARCHAR(100) NULL,
  `SalExcSerial` INT NULL,
  `SalExcCode` VARCHAR(100) NULL,
  `SalExcAmount` DECIMAL(18,2) NULL,
  `SalExcTax` DECIMAL(18,2) NULL
);

-- in the order of frmSale's insert (7 values) and of its reads by position, as tExcSale
-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcSaleCh` (
  `CompId` VARCHAR(100) NULL,
  `SchExcChallanNo` VARCHAR(100) NULL,
  `SchExcSerial` VARCHAR(100) NULL,
  `SchExcCode` VARCHAR(100) NULL,
  `SchExcAmount` DECIMAL(18,2) NULL,
  `SchExcTax` DECIMAL(18,2) NULL
);

-- in the order of frmSalePerforma's insert and of fillExciseGrid's reads by position
CREATE TABLE `tExcSalePerf` (
  `CompId` VARCHAR(100) NULL,
  `SalpExcInvoiceNo` VARCHAR(100) NULL,
  `SalpExcSerial` INT NULL,
  `SalpExcCode` VARCHAR(100) NULL,
  `SalpExcAmount` DECIMAL(18,2) NULL,
  `SalpExcTax` DECIMAL(18,2) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001'
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcSaleRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcSaleRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcSaleRet` (
  `CompId` VARCHAR(100) NULL,
  `SrtExcSaleRetNo` VARCHAR(100) NULL,
  `SrtExcSerial` INT NULL,
  `SrtExcCode` VARCHAR(100) NULL,
  `SrtExcAmount` DECIMAL(18,2) NULL,
  `SrtExcExcise` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcStIssue` (
  `CompId` VARCHAR(100) NULL,
  `StiExcStIssueNo` VARCHAR(100) NULL,
  `StiExcSerial` INT NULL,
  `StiExcCode` VARCHAR(100) NULL,
  `StiExcAmount` DECIMAL(18,2) NULL,
  `StiExcExcise` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tExcStRec` (
  `CompId` VARCHAR(100) NULL,
  `StrExcStRecNo` VARCHAR(100) NULL,
  `StrExcSerial` INT NULL,
  `StrExcCode` VARCHAR(100) NULL,
  `StrExcAmount` DECIMAL(18,2) NULL,
  `StrExcExcise` DECIMAL(18,2) NULL
);

CREATE TABLE `tFormsIssue` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `FormName` VARCHAR(100) NULL,
  `EntryDate` DATETIME NULL,
  `FormNo` VARCHAR(100) NULL,
  `IssueDate` DATETIME NULL,
  `InvoiceNos` VARCHAR(500) NULL,
  `ValueOn` VARCHAR(20) NULL,
  `Available` BOOLEAN default 0 NOT NULL,
  `LdgCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): KotType
CREATE TABLE `tKot` (
  `KotNo` VARCHAR(100) NULL,
  `KotTableNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `KotSno` INT NULL,
  `KotDate` DATETIME NULL
);

CREATE TABLE `tKotDetails` (
  `KotNo` VARCHAR(100) NULL,
  `KotPQty` DECIMAL(18,3) NULL,
  `CompId` VARCHAR(100) NULL,
  `KotPrdCode` VARCHAR(100) NULL,
  `KotJobCode` VARCHAR(100) NULL,
  `KotBatchNo` VARCHAR(100) NULL,
  `KotMfgDate` DATETIME NULL,
  `KotExpDate` DATETIME NULL,
  `KotSQty` DECIMAL(18,3) NULL,
  `KotMRP` DECIMAL(18,2) NULL,
  `KotRate` DECIMAL(18,2) NULL,
  `KotRate2` DECIMAL(18,2) NULL,
  `KotDiscount` DECIMAL(18,2) NULL,
  `KotTaxId` VARCHAR(100) NULL,
  `KotTaxPer` DECIMAL(18,2) NULL,
  `KotExcId` VARCHAR(100) NULL,
  `KotExcPer` DECIMAL(18,2) NULL,
  `KotRemark1` VARCHAR(100) NULL,
  `KotRemark2` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

-- positional insert widths differ: 12 values (frmSaleHotel.ChallanToBillAndRefresh.cs, frmSaleHotel.TaxAndLedgerSave.cs, frmSaleHotel.LedgerModify.cs), 13 values (frmSettings.Designer.cs), 15 values (ClassForAutoSync.cs, frmMessageBoxForTransport.cs, frmMultiEditing.CreditorBillAdjust.cs, frmMultiEditing.DebtorBillAdjust.cs, frmOpeningLedger.cs, frmPurReturn.DueAdjustAndReturnModify.cs, frmPurchase.PartyLedgerSave.cs, frmPurchase.PartyLedgerModify.cs, frmPurchase.ChallanToBill.cs, frmSale.GstTaxAndLedgerSave.cs, frmSale.ChallanLedgerAndGstSave.cs, frmSale.StartupAndLists.cs, frmSale.SaveClickAndCashParty.cs, frmSale.ChallanToBill.cs, frmSale.BillOrChallanSave.cs, frmSale.BranchPurchaseSave.cs, frmSale.Designer.cs, frmSaleBill.cs, frmSaleCounter.cs, frmSaleCounterNew.LedgerModifyDeleteList.cs, frmSaleCounterResta.LedgerModifyDeleteList.cs, frmSaleReturn.DetailSaveAndReset.cs, frmSaleReturnManual.ReturnAndLedgerSave.cs, frmSaleReturnManual.UpdateDeleteAndList.cs, frmSettings.BalanceUpdates.cs, frmSettings.BillByBillAndTruncate.cs, frmSyncData.BillPostingAndWorker.cs, frmTptBooking.VehicleLedgers.cs, frmTptBooking.ModifyLedgers.cs, frmTptBookingDocket.PartyLedgers.cs, frmTptBookingDocket.VehicleLedgers.cs, frmTptBookingDocketOther.Save.cs, frmTptDocketChallan.VehicleLedgers.cs, frmTptDocketRecdBill.cs, frmTptPurchaseGeneral.cs, frmTptVehBooking.SaveData.cs, frmVoucherEntry.ReceiptSave.cs, frmVoucherEntry.PaymentContraJournalSave.cs, frmVoucherEntry.GstInwardDebitNoteSave.cs, frmVoucherEntry.CreditNoteSaveAndValidation.cs)
-- pos 11: tail says FnYrCode, values suggest SalInvoiceDate
-- used by name but no free position in the positional insert: PlaSerial, PurInwardDate, SalInvoiceDate
-- added at run time (frmSettings): PlaBillAmt, PlaDueDate
CREATE TABLE `tParLedgBillAdjust` (
  `CompId` VARCHAR(100) NULL,
  `PlaTranType` VARCHAR(100) NULL,
  `PlaLdgCode` VARCHAR(100) NULL,
  `PlaInvoiceNo` VARCHAR(100) NULL,
  `PlaInwardNo` VARCHAR(100) NULL,
  `PlaTranNo` VARCHAR(100) NULL,
  `PlaTranDate` DATETIME NULL,
  `PlaCredit` DECIMAL(18,2) NULL,
  `PlaDebit` DECIMAL(18,2) NULL,
  `PlaNarration` VARCHAR(500) NULL,
  `PlaRefType` VARCHAR(100) NULL,
  `PlaInvoiceDate` DATETIME NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  -- the row's running number (read in "order by PlaSerial"); positional inserts leave it out
  `PlaSerial` INT NOT NULL AUTO_INCREMENT INVISIBLE,
  KEY (`PlaSerial`)
);

CREATE TABLE `tPartyBalance` (
  `PlaOpBalance` DECIMAL(18,2) NULL,
  `PlaVatOpening` VARCHAR(100) NULL,
  `PlaBalance` DECIMAL(18,2) NULL,
  `LedgerCode` VARCHAR(100) NULL,
  `PlaInvoiceNo` VARCHAR(100) NULL
);

-- positional insert widths differ: 11 values (frmSaleHotel.ChallanToBillAndRefresh.cs, frmSaleHotel.Save.cs, frmSaleHotel.TaxAndLedgerSave.cs, frmSaleHotel.TaxModify.cs, frmSaleHotel.LedgerModify.cs), 12 values (ClassForAutoSync.cs, frmPurchase.ChallanDetailSave.cs, frmSaleReturnManual.TaxSave.cs, frmIntrestCalc.cs, frmLedger.SaveAndModify.cs, frmOpeningLedger.cs, frmPurReturn.SaveAndProductWiseTax.cs, frmPurReturn.GstAndBillWiseTaxSave.cs, frmPurReturn.DueAdjustAndReturnModify.cs, frmPurReturnManual.ReturnAndChallanSave.cs, frmPurReturnManual.SaveAndProductWiseTax.cs, frmPurReturnManual.GstTaxSave.cs, frmPurReturnManual.BillWiseTaxAndReturnModify.cs, frmPurchase.PartyLedgerSave.cs, frmPurchase.VatTaxSave.cs, frmPurchase.GstTaxSave.cs, frmPurchase.PartyLedgerModify.cs, frmPurchase.ChallanToBill.cs, frmSale.VatTaxSave.cs, frmSale.GstTaxAndLedgerSave.cs, frmSale.ChallanLedgerAndGstSave.cs, frmSale.ChallanToBill.cs, frmSale.BillOrChallanSave.cs, frmSale.BranchPurchaseSave.cs, frmSale.Designer.cs, frmSaleBill.VatSaveAndModify.cs, frmSaleBill.cs, frmSaleCounter.TaxExciseSave.cs, frmSaleCounter.cs, frmSaleCounterNew.TaxExciseSave.cs, frmSaleCounterNew.LedgerModifyDeleteList.cs, frmSaleCounterNew.cs, frmSaleCounterResta.TaxExciseSave.cs, frmSaleCounterResta.LedgerModifyDeleteList.cs, frmSaleReturn.BillWiseTaxSave.cs, frmSaleReturn.GstTaxAndFills.cs, frmSaleReturn.DetailSaveAndReset.cs, frmSaleReturn.SaveAndModify.cs, frmSaleReturn.cs, frmSaleReturnManual.ReturnAndLedgerSave.cs, frmSaleReturnManual.Designer.cs, frmSettings.ZeroOpenings.cs, frmSettings.BalanceUpdates.cs, frmSettings.BillByBillAndTruncate.cs, frmStockIssue.IssueSave.cs, frmStockIssue.ModifyAndDelete.cs, frmSyncData.OldBillSaveAndStockUpload.cs, frmSyncData.OnlineBillsSave.cs, frmSyncData.BillPostingAndWorker.cs, frmTptBooking.VehicleLedgers.cs, frmTptBooking.ModifyLedgers.cs, frmTptBooking.ModifyDeleteAndKeys.cs, frmTptBookingDocket.PartyLedgers.cs, frmTptBookingDocket.VehicleLedgers.cs, frmTptBookingDocketOther.Save.cs, frmTptDocketChallan.VehicleLedgers.cs, frmTptDocketChallan.cs, frmTptDocketChallanReceive.ModifiedGridAndConsignees.cs, frmTptDocketRecdBill.cs, frmTptPurchase.LedgersAndTaxCalc.cs, frmTptPurchaseGeneral.cs, frmTptVehBooking.SaveData.cs, frmTptVehBooking.LedgersModifyDelete.cs, frmVoucherEntry.ReceiptSave.cs, frmVoucherEntry.PaymentContraJournalSave.cs, frmVoucherEntry.GstInwardDebitNoteSave.cs, frmVoucherEntry.CreditNoteSaveAndValidation.cs)
-- used by name but no free position in the positional insert: PLTranMode
-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPartyLedger` (
  `CompId` VARCHAR(100) NULL,
  `PLTranType` VARCHAR(100) NULL,
  `PLLdgCode` VARCHAR(100) NULL,
  `PLInvoiceNo` VARCHAR(100) NULL,
  `PLInwardNo` VARCHAR(100) NULL,
  `PLTranNo` VARCHAR(100) NULL,
  `PLTranDate` DATETIME NULL,
  `PLpTotal` DECIMAL(18,2) NULL,
  `PLsTotal` DECIMAL(18,2) NULL,
  `PLCredit` DECIMAL(18,2) NULL,
  `PLDebit` DECIMAL(18,2) NULL
);

-- FnYrCode is added after these (85)
CREATE TABLE `tPpdQpdCodLedgAdjust` (
  `CompId` VARCHAR(100) NULL,
  `PlqpcTranType` VARCHAR(100) NULL,
  `PlqpcLdgCode` VARCHAR(100) NULL,
  `PlqpcInvoiceNo` VARCHAR(100) NULL,
  `PlqpcTranNo` VARCHAR(100) NULL,
  `PlqpcInwardNo` VARCHAR(100) NULL,
  `PlqpcTranDate` DATETIME NULL,
  `PlqpcDebit` DECIMAL(18,2) NULL,
  `PlqpcCredit` DECIMAL(18,2) NULL,
  `PlqpcNarration` VARCHAR(500) NULL,
  `PlqpcRemark` VARCHAR(100) NULL,
  `PlqpcInvoiceDate` DATETIME NULL
);

CREATE TABLE `tPrnFinishTransfer` (
  `FgtNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FgtDate` DATETIME NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `FgtSno` INT NULL,
  `FgtStoreCode` VARCHAR(20) NULL
);

-- added at run time (frmSettings): FgtRemarks
CREATE TABLE `tPrnFinishTransferDetails` (
  `FgtPrdCode` VARCHAR(100) NULL,
  `FgtBatchNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FgtNo` VARCHAR(100) NULL,
  `JcNo` VARCHAR(100) NULL,
  `FgtTransferQty` DECIMAL(18,3) NULL,
  `FgtRejectQty` DECIMAL(18,3) NULL,
  `FgtProcessLossQty` DECIMAL(18,3) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

CREATE TABLE `tPrnFormulationDetails` (
  `FrmPrdCode` VARCHAR(100) NULL,
  `FrmQty` decimal(12,3) NULL,
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `FrmNo` VARCHAR(20) NULL
);

CREATE TABLE `tPrnIssueDetails` (
  `IssPrdCode` VARCHAR(100) NULL,
  `IssBatchNo` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `IssReqQty` decimal(12,3) NULL,
  `IssueQty` decimal(12,3) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `IssueNo` VARCHAR(20) NULL
);

-- added at run time (frmSettings): JcMrCode
CREATE TABLE `tPrnJobCard` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `JcSno` INT NULL,
  `JcNo` VARCHAR(20) NULL,
  `JcDate` DATETIME NULL,
  `JcRemarks` VARCHAR(100) NULL
);

-- added at run time (frmSettings): JcProdRemarks1, JcProdRemarks2
CREATE TABLE `tPrnJobCardDetails` (
  `JcPrdCode` VARCHAR(100) NULL,
  `SoOrderNo` VARCHAR(100) NULL,
  `JcNo` VARCHAR(100) NULL,
  `JcQuantity` DECIMAL(18,3) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

CREATE TABLE `tPrnReturnDetails` (
  `RetPrdCode` VARCHAR(100) NULL,
  `RetBatchNo` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `RetNo` VARCHAR(20) NULL,
  `RetQty` decimal(12,3) NULL
);

-- added at run time (frmSettings): StmRemarks1, StmRemarks2
CREATE TABLE `tPrnSingleToMultiTransferDetails` (
  `StmBatchNo` VARCHAR(100) NULL,
  `StmPrdCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `StmNo` VARCHAR(20) NULL,
  `StmQty` decimal(12,3) NULL
);

-- positional insert widths differ: 19 values (frmSaleHotel.CommandsAndMasterFills.cs, frmSaleHotel.Save.cs, frmSaleHotel.ChallanSaveAndModify.cs, frmSaleHotel.DetailModify.cs, frmSaleHotel.ChallanDetailModify.cs), 20 values (ClassForAutoSync.cs, frmPurchase.ChallanDetailSave.cs, frmPurReturn.cs, frmPurReturnManual.ReturnAndChallanSave.cs, frmPurchase.DetailSave.cs, frmPurchase.ReplacementDetailSave.cs, frmPurchase.Delete.cs, frmSale.DetailSave.cs, frmSale.ChallanDetailAndTaxSave.cs, frmSale.CloseListShowPrint.cs, frmSale.BranchPurchaseProductData.cs, frmSale.BranchPurchaseSave.cs, frmSaleCounterNew.cs, frmSaleCounterResta.cs, frmSaleReturn.DetailSaveAndReset.cs, frmSaleReturnManual.ReturnAndLedgerSave.cs, frmSaleReturnManual.UpdateDeleteAndList.cs, frmSettings.BalanceUpdates.cs, frmSettings.Designer.cs, frmStockIssue.IssueSave.cs, frmStockIssue.TaxAndTransferSave.cs, frmStockReceive.ReceiveSave.cs, frmSyncData.OnlineBillsForEvvaNex.cs, frmSyncData.OldBillSaveAndStockUpload.cs, frmSyncData.OnlineBillsSave.cs)
-- pos 19: tail says FnYrCode, values suggest FinCode
-- used by name but no free position in the positional insert: PrdlSno
-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tProductLedger` (
  `CompId` VARCHAR(100) NULL,
  `PrdlPrdCode` VARCHAR(100) NULL,
  `prdlTranNo` VARCHAR(100) NULL,
  `PrdlTranDate` DATETIME NULL,
  `PrdlPurQty` DECIMAL(18,3) NULL,
  `PrdlSaleQty` DECIMAL(18,3) NULL,
  `PrdlBalQty` DECIMAL(18,3) NULL,
  `PrdlBatchNo` VARCHAR(100) NULL,
  `PrdlMfg` DATETIME NULL,
  `PrdlExp` DATETIME NULL,
  `PrdlPurRate` DECIMAL(18,4) NULL,
  `PrdlSaleRate` DECIMAL(18,4) NULL,
  `PrdlCost` DECIMAL(18,2) NULL,
  `PrdlMRP` DECIMAL(18,2) NULL,
  `PrdlLdgCode` VARCHAR(100) NULL,
  `PrdlTranType` VARCHAR(100) NULL,
  `PrdlOthTranType` VARCHAR(100) NULL,
  `StoreCode` VARCHAR(100) NULL,
  `PrdlMfgBy` VARCHAR(100) NULL
);

-- frmPurchase's insert (38 values): PchChallanNo/PchChallanDate hold the supplier's bill (the update binds the bill there), PchInvoiceNo the purchase that takes the challan (' ' until then); PchInvoiceNo, PchTotalQty and FnYrCode stand here where the insert puts them, PchTcsCode and PchTcs follow (85)
CREATE TABLE `tPurChallan` (
  `CompId` VARCHAR(100) NULL,
  `PchSno` INT NULL,
  `PchInwardNo` VARCHAR(100) NULL,
  `PchInwardDate` DATETIME NULL,
  `PchChallanNo` VARCHAR(100) NULL,
  `PchChallanDate` DATETIME NULL,
  `PchLdgCode` VARCHAR(100) NULL,
  `PchOrderNo` VARCHAR(100) NULL,
  `PchOrderDate` DATETIME NULL,
  `PchChNo` VARCHAR(100) NULL,
  `PchChDate` DATETIME NULL,
  `PchTptCode` VARCHAR(100) NULL,
  `PchWayBill` VARCHAR(100) NULL,
  `PchBox` VARCHAR(100) NULL,
  `PchWeight` VARCHAR(100) NULL,
  `PchLRNo` VARCHAR(100) NULL,
  `PchLRDate` DATETIME NULL,
  `PchRemarks` VARCHAR(500) NULL,
  `PchDiscPer` DECIMAL(18,2) NULL,
  `PchDiscAmt` DECIMAL(18,2) NULL,
  `PchTotalAmount` DECIMAL(18,2) NULL,
  `PchExcise` DECIMAL(18,2) NULL,
  `PchTax` DECIMAL(18,2) NULL,
  `PchFreight` DECIMAL(18,2) NULL,
  `PchOther` DECIMAL(18,2) NULL,
  `PchMisc` DECIMAL(18,2) NULL,
  `PchRoundOff` DECIMAL(18,2) NULL,
  `PchGrandTotal` DECIMAL(18,2) NULL,
  `PchExcCode` VARCHAR(100) NULL,
  `PchTaxCode` VARCHAR(100) NULL,
  `PchFreightCode` VARCHAR(100) NULL,
  `PchOtherCode` VARCHAR(100) NULL,
  `PchMiscCode` VARCHAR(100) NULL,
  `PchInvoiceNo` varchar(20) NULL,
  `PchTotalQty` Decimal (10,2) default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- PchDiscRs and FnYrCode are added after these (85); 33 values in frmPurchase's insert
CREATE TABLE `tPurChallanDetail` (
  `CompId` VARCHAR(100) NULL,
  `PchInwardNo` VARCHAR(100) NULL,
  `PchOrderNo` VARCHAR(100) NULL,
  `PchSerial` INT NULL,
  `PchPrdCode` VARCHAR(100) NULL,
  `PchBatch` VARCHAR(100) NULL,
  `PchMfg` VARCHAR(100) NULL,
  `PchExp` VARCHAR(100) NULL,
  `PchQty` DECIMAL(18,3) NULL,
  `PchFree` DECIMAL(18,2) NULL,
  `PchDisc` DECIMAL(18,2) NULL,
  `PchMRP` DECIMAL(18,2) NULL,
  `PchRate` DECIMAL(18,4) NULL,
  `PchAmount` DECIMAL(18,2) NULL,
  `PchExcCode` VARCHAR(100) NULL,
  `PchExciseAmt` DECIMAL(18,2) NULL,
  `PchTaxCode` VARCHAR(100) NULL,
  `PchTaxAmt` DECIMAL(18,2) NULL,
  `PchRemark1` VARCHAR(100) NULL,
  `PchRemark2` VARCHAR(100) NULL,
  `PchAmtOnTax` DECIMAL(18,2) NULL,
  `PchAmtOnExc` DECIMAL(18,2) NULL,
  `PchBL` DECIMAL(18,2) NULL,
  `PchLPL` DECIMAL(18,2) NULL,
  `PchMfgBy` VARCHAR(100) NULL,
  `PchMomentFee` DECIMAL(18,2) NULL,
  `PchTradeRate` DECIMAL(18,4) NULL,
  `PchVatType` VARCHAR(100) NULL,
  `PchStoreCode` VARCHAR(100) NULL,
  `PchDeal` DECIMAL(18,2) NULL,
  `PchQty2` DECIMAL(18,3) NULL
);

-- positional insert widths differ: 44 values (frmPurchase.ChallanToBill.cs), 46 values (frmSale.BranchPurchaseSave.cs)
-- added at run time (frmSettings): PurSeries, PurCashDiscPer, PurCashDiscAmt, PurOtherDiscPer, PurOtherDiscAmt, PurCessTot, PurTcsCode, PurTcs
CREATE TABLE `tPurchase` (
  `CompId` VARCHAR(100) NULL,
  `PurSno` INT NULL,
  `PurInwardNo` VARCHAR(100) NULL,
  `PurInwardDate` DATETIME NULL,
  `PurInvoiceNo` VARCHAR(100) NULL,
  `PurInvoiceDate` DATETIME NULL,
  `PurLdgCode` VARCHAR(100) NULL,
  `PurOrderNo` VARCHAR(100) NULL,
  `PurOrderDate` DATETIME NULL,
  `PurChallanNo` VARCHAR(100) NULL,
  `PurChallanDate` DATETIME NULL,
  `PurTptCode` VARCHAR(100) NULL,
  `PurWayBill` VARCHAR(100) NULL,
  `PurBox` VARCHAR(100) NULL,
  `PurWeight` VARCHAR(100) NULL,
  `PurLRNo` VARCHAR(100) NULL,
  `PurLRDate` DATETIME NULL,
  `PurRemarks` VARCHAR(500) NULL,
  `PurDiscPer` DECIMAL(18,2) NULL,
  `PurDiscAmt` DECIMAL(18,2) NULL,
  `PurTotalAmount` DECIMAL(18,2) NULL,
  `PurExcise` DECIMAL(18,2) NULL,
  `PurTax` DECIMAL(18,2) NULL,
  `PurFreight` DECIMAL(18,2) NULL,
  `PurOther` DECIMAL(18,2) NULL,
  `PurMisc` DECIMAL(18,2) NULL,
  `PurRoundOff` DECIMAL(18,2) NULL,
  `PurGrandTotal` DECIMAL(18,2) NULL,
  `PurExcCode` VARCHAR(100) NULL,
  `PurTaxCode` VARCHAR(100) NULL,
  `PurFreightCode` VARCHAR(100) NULL,
  `PurOtherCode` VARCHAR(100) NULL,
  `PurMiscCode` VARCHAR(100) NULL,
  `PurTaxType` VARCHAR(100) NULL,
  `PurDueDate` DATETIME NULL,
  `PurCOD` BOOLEAN default 0 NOT NULL,
  `PurTotalQty` Decimal (10,2) default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): PurCashDiscAmtDet, PurOtherDiscAmtDet, PurEntryType, PurCessDet, PurDiscPer2, PurDiscPer3
CREATE TABLE `tPurchaseDetail` (
  `CompId` VARCHAR(100) NULL,
  `PurInwardNo` VARCHAR(100) NULL,
  `PurOrderNo` VARCHAR(100) NULL,
  `PurSerial` INT NULL,
  `PurPrdCode` VARCHAR(100) NULL,
  `PurBatch` VARCHAR(100) NULL,
  `PurMfg` VARCHAR(100) NULL,
  `PurExp` VARCHAR(100) NULL,
  `PurQty` DECIMAL(18,3) NULL,
  `PurFree` DECIMAL(18,2) NULL,
  `PurDisc` DECIMAL(18,2) NULL,
  `PurMRP` DECIMAL(18,2) NULL,
  `PurRate` DECIMAL(18,4) NULL,
  `PurAmount` DECIMAL(18,2) NULL,
  `PurExcCode` VARCHAR(100) NULL,
  `PurExciseAmt` DECIMAL(18,2) NULL,
  `PurTaxCode` VARCHAR(100) NULL,
  `PurTaxAmt` DECIMAL(18,2) NULL,
  `PurRemark1` VARCHAR(100) NULL,
  `PurRemark2` VARCHAR(100) NULL,
  `PurAmtOnTax` DECIMAL(18,2) NULL,
  `PurAmtOnExc` DECIMAL(18,2) NULL,
  `PurBL` DECIMAL(18,2) NULL,
  `PurLPL` DECIMAL(18,2) NULL,
  `PurMfgBy` VARCHAR(100) NULL,
  `PurMomentFee` DECIMAL(18,2) NULL,
  `PurTradeRate` DECIMAL(18,4) NULL,
  `PurVatType` VARCHAR(100) NULL,
  `PurStoreCode` VARCHAR(100) NULL,
  `PurDeal` DECIMAL(18,2) NULL,
  `PurQty2` DECIMAL(18,3) NULL,
  `PurDiscRs` decimal(10,2) default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- PurOwnerLdgCode is the name the program's sp_rename gives PurOwnerName; PurOwnerSrNo … PurColor follow (85)
CREATE TABLE `tPurchaseDetail2` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `PurInwardNo` VARCHAR(100) NULL,
  `PurPrdCode` VARCHAR(100) NULL,
  `PurSerial2` INT NULL,
  `PurBatch` VARCHAR(100) NULL,
  `PurEngineNo` VARCHAR(100) NULL,
  `PurChesisNo` VARCHAR(100) NULL,
  `PurInsuranceNo` VARCHAR(100) NULL,
  `PurPermitNo` VARCHAR(100) NULL,
  `PurPermitValidUpto` DATETIME NULL,
  `PurPollutionCertificateNo` VARCHAR(100) NULL,
  `PurOwnerLdgCode` VARCHAR(100) NULL,
  `PurOwnerIdNo` VARCHAR(100) NULL,
  `PurOwnerAadharNo` VARCHAR(100) NULL,
  `PurOwnerDrivingLicNo` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurchaseDetailBllPl` (
  `CompId` VARCHAR(100) NULL,
  `PurInwardNo` VARCHAR(100) NULL,
  `PurInwardDate` DATETIME NULL,
  `TotalBL` DECIMAL(18,2) NULL,
  `TotalLPL` DECIMAL(18,2) NULL
);

CREATE TABLE `tPurchaseOtherCharges` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `PurOthInwardNo` VARCHAR(100) NULL,
  `PurOthSerial` INT NULL,
  `PurOthLdgCode` VARCHAR(100) NULL,
  `PurOthLdgAmt` DECIMAL(18,2) NULL,
  `PurOthTaxCode` VARCHAR(100) NULL,
  `PurOthTaxAmount` DECIMAL(18,2) NULL,
  `PurOthTaxCess` DECIMAL(18,2) NULL
);

-- in the order of frmPurOrder's insert (37 values): FnYrCode stands here where the insert puts it;
-- added at run time (frmSettings) after it: PoTerms2, PoFreightTerms, PoDelevTerms, PoValidityDays, PoPaymentDays, PoExciseTerms, PoTaxType, PoSeries
CREATE TABLE `tPurOrder` (
  `CompId` VARCHAR(100) NULL,
  `PoSno` VARCHAR(100) NULL,
  `PoOrderNo` VARCHAR(100) NULL,
  `PoOrderDate` VARCHAR(100) NULL,
  `PoQuoteNo` VARCHAR(100) NULL,
  `PoQuoteDate` VARCHAR(100) NULL,
  `PoLdgCode` VARCHAR(100) NULL,
  `PoWayBill` VARCHAR(100) NULL,
  `PoTptCode` VARCHAR(100) NULL,
  `PoTerms` VARCHAR(100) NULL,
  `PoRemarks` VARCHAR(100) NULL,
  `PoDiscPer` VARCHAR(100) NULL,
  `PoDiscAmt` VARCHAR(100) NULL,
  `PoTotalAmount` VARCHAR(100) NULL,
  `PoExcise` VARCHAR(100) NULL,
  `PoTax` VARCHAR(100) NULL,
  `PoFreight` VARCHAR(100) NULL,
  `PoOther` VARCHAR(100) NULL,
  `PoMisc` VARCHAR(100) NULL,
  `PoRoundOff` VARCHAR(100) NULL,
  `PoGrandTotal` VARCHAR(100) NULL,
  `PoExcCode` VARCHAR(100) NULL,
  `PoTaxCode` VARCHAR(100) NULL,
  `PoFreightCode` VARCHAR(100) NULL,
  `PoOtherCode` VARCHAR(100) NULL,
  `PoMiscCode` VARCHAR(100) NULL,
  `PoExciseName` VARCHAR(100) NULL,
  `PoTaxName` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- in the order of frmPurOrder's insert (21 values; the literal 0 is PoExciseAmt, the second quantity PoPQty):
-- FnYrCode stands here where the insert puts it; added at run time (frmSettings) after it: PoMfgBy, PoAmtOnTax, PoAmtOnExc
CREATE TABLE `tPurOrderDetail` (
  `CompId` VARCHAR(100) NULL,
  `PoOrderNo` VARCHAR(100) NULL,
  `PoSerial` VARCHAR(100) NULL,
  `PoPrdCode` VARCHAR(100) NULL,
  `PoQty` VARCHAR(100) NULL,
  `PoFree` VARCHAR(100) NULL,
  `PoDisc` VARCHAR(100) NULL,
  `PoMRP` VARCHAR(100) NULL,
  `PoRate` VARCHAR(100) NULL,
  `PoAmount` VARCHAR(100) NULL,
  `PoExcCode` VARCHAR(100) NULL,
  `PoExciseAmt` VARCHAR(100) NULL,
  `PoTaxCode` VARCHAR(100) NULL,
  `PoTaxAmt` VARCHAR(100) NULL,
  `PoRemark1` VARCHAR(100) NULL,
  `PoRemark2` VARCHAR(100) NULL,
  `PoPQty` DECIMAL(18,3) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurRateDiffCNDetail` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurRateDiffDNDetail` (
  `CompID` VARCHAR(100) NULL
);

-- frmPurReturn's insert: as tPurSerialDetail (serial grid's row number, product, serial), then FnYrCode
CREATE TABLE `tPurRetSerialDetail` (
  `CompId` VARCHAR(100) NULL,
  `PrtPurRetNo` VARCHAR(100) NULL,
  `SrNo` INT NULL,
  `PrdCode` VARCHAR(100) NULL,
  `SerialNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): PrtTaxType
CREATE TABLE `tPurReturn` (
  `CompId` VARCHAR(100) NULL,
  `PrtSno` INT NULL,
  `PrtPurRetNo` VARCHAR(100) NULL,
  `PrtPurRetDate` DATETIME NULL,
  `PrtInwardNo` VARCHAR(100) NULL,
  `PrtInvoiceNo` VARCHAR(100) NULL,
  `PrtInvoiceDate` DATETIME NULL,
  `PrtLdgCode` VARCHAR(100) NULL,
  `PrtChallanNo` VARCHAR(100) NULL,
  `PrtChallanDate` DATETIME NULL,
  `PrtTptCode` VARCHAR(100) NULL,
  `PrtWayBill` VARCHAR(100) NULL,
  `PrtBox` VARCHAR(100) NULL,
  `PrtWeight` VARCHAR(100) NULL,
  `PrtLRNo` VARCHAR(100) NULL,
  `PrtLRDate` DATETIME NULL,
  `PrtRemarks` VARCHAR(500) NULL,
  `PrtDiscPer` DECIMAL(18,2) NULL,
  `PrtDiscAmt` DECIMAL(18,2) NULL,
  `PrtTotalAmount` DECIMAL(18,2) NULL,
  `PrtExcise` DECIMAL(18,2) NULL,
  `PrtTax` DECIMAL(18,2) NULL,
  `PrtFreight` DECIMAL(18,2) NULL,
  `PrtOther` DECIMAL(18,2) NULL,
  `PrtMisc` DECIMAL(18,2) NULL,
  `PrtRoundOff` DECIMAL(18,2) NULL,
  `PrtGrandTotal` DECIMAL(18,2) NULL,
  `PrtExcCode` VARCHAR(100) NULL,
  `PrtTaxCode` VARCHAR(100) NULL,
  `PrtFreightCode` VARCHAR(100) NULL,
  `PrtOtherCode` VARCHAR(100) NULL,
  `PrtMiscCode` VARCHAR(100) NULL,
  `PrtRetType` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): PrcTaxType
CREATE TABLE `tPurReturnChallan` (
  `CompId` VARCHAR(100) NULL,
  `PrcSno` INT NULL,
  `PrcPurRetNo` VARCHAR(100) NULL,
  `PrcPurRetDate` DATETIME NULL,
  `PrcInwardNo` VARCHAR(100) NULL,
  `PrcInvoiceNo` VARCHAR(100) NULL,
  `PrcInvoiceDate` DATETIME NULL,
  `PrcLdgCode` VARCHAR(100) NULL,
  `PrcChallanNo` VARCHAR(100) NULL,
  `PrcChallanDate` DATETIME NULL,
  `PrcTptCode` VARCHAR(100) NULL,
  `PrcWayBill` VARCHAR(100) NULL,
  `PrcBox` VARCHAR(100) NULL,
  `PrcWeight` VARCHAR(100) NULL,
  `PrcLRNo` VARCHAR(100) NULL,
  `PrcLRDate` DATETIME NULL,
  `PrcRemarks` VARCHAR(500) NULL,
  `PrcDiscPer` DECIMAL(18,2) NULL,
  `PrcDiscAmt` DECIMAL(18,2) NULL,
  `PrcTotalAmount` DECIMAL(18,2) NULL,
  `PrcExcise` DECIMAL(18,2) NULL,
  `PrcTax` DECIMAL(18,2) NULL,
  `PrcFreight` DECIMAL(18,2) NULL,
  `PrcOther` DECIMAL(18,2) NULL,
  `PrcMisc` DECIMAL(18,2) NULL,
  `PrcRoundOff` DECIMAL(18,2) NULL,
  `PrcGrandTotal` DECIMAL(18,2) NULL,
  `PrcExcCode` VARCHAR(100) NULL,
  `PrcTaxCode` VARCHAR(100) NULL,
  `PrcFreightCode` VARCHAR(100) NULL,
  `PrcOtherCode` VARCHAR(100) NULL,
  `PrcMiscCode` VARCHAR(100) NULL,
  `PrcRetType` VARCHAR(100) NULL,
  `PrcRefType` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

CREATE TABLE `tPurReturnChallanDetail` (
  `CompId` VARCHAR(100) NULL,
  `PrcPurRetNo` VARCHAR(100) NULL,
  `PrcSerial` INT NULL,
  `PrcPrdCode` VARCHAR(100) NULL,
  `PrcBatch` VARCHAR(100) NULL,
  `PrcMfg` DATETIME NULL,
  `PrcExp` DATETIME NULL,
  `PrcQty` DECIMAL(18,2) NULL,
  `PrcRetQty` DECIMAL(18,2) NULL,
  `PrcFree` DECIMAL(18,2) NULL,
  `PrcDisc` DECIMAL(18,2) NULL,
  `PrcMRP` DECIMAL(18,2) NULL,
  `PrcRate` DECIMAL(18,2) NULL,
  `PrcAmount` DECIMAL(18,2) NULL,
  `PrcExcCode` VARCHAR(100) NULL,
  `PrcExciseAmt` DECIMAL(18,2) NULL,
  `PrcTaxCode` VARCHAR(100) NULL,
  `PrcTaxAmt` DECIMAL(18,2) NULL,
  `PrcRemark1` VARCHAR(100) NULL,
  `PrcRemark2` VARCHAR(100) NULL,
  `PrcAmtOnExc` DECIMAL(18,2) NULL,
  `PrcAmtOnTax` DECIMAL(18,2) NULL,
  `PrcStoreCode` VARCHAR(100) NULL,
  `PrcMfgBy` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tPurReturnDetail` (
  `CompId` VARCHAR(100) NULL,
  `PrtPurRetNo` VARCHAR(100) NULL,
  `PrtSerial` INT NULL,
  `PrtPrdCode` VARCHAR(100) NULL,
  `PrtBatch` VARCHAR(100) NULL,
  `PrtMfg` DATETIME NULL,
  `PrtExp` DATETIME NULL,
  `PrtQty` DECIMAL(18,2) NULL,
  `PrtRetQty` DECIMAL(18,2) NULL,
  `PrtFree` DECIMAL(18,2) NULL,
  `PrtDisc` DECIMAL(18,2) NULL,
  `PrtMRP` DECIMAL(18,2) NULL,
  `PrtRate` DECIMAL(18,2) NULL,
  `PrtAmount` DECIMAL(18,2) NULL,
  `PrtExcCode` VARCHAR(100) NULL,
  `PrtExciseAmt` DECIMAL(18,2) NULL,
  `PrtTaxCode` VARCHAR(100) NULL,
  `PrtTaxAmt` DECIMAL(18,2) NULL,
  `PrtRemark1` VARCHAR(100) NULL,
  `PrtRemark2` VARCHAR(100) NULL,
  `PrtAmtOnExc` DECIMAL(18,2) NULL,
  `PrtAmtOnTax` DECIMAL(18,2) NULL,
  `PrtStoreCode` VARCHAR(100) NULL,
  `PrtMfgBy` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- FnYrCode is added after these (85)
CREATE TABLE `tPurSerialDetail` (
  `CompId` VARCHAR(100) NULL,
  `PurInwardNo` VARCHAR(100) NULL,
  `SrNo` INT NULL,
  `PrdCode` VARCHAR(100) NULL,
  `SerialNo` VARCHAR(100) NULL
);

-- frmQuoteSale's insert (36 values): FnYrCode stands here where the insert puts it, QtpTerms2 … QtpTaxType follow (85)
CREATE TABLE `tQuotePur` (
  `CompId` VARCHAR(100) NULL,
  `QtpSno` INT NULL,
  `QtpQuoteSrNo` VARCHAR(100) NULL,
  `QtpQuoteSrDate` DATETIME NULL,
  `QtpQuoteNo` VARCHAR(100) NULL,
  `QtpQuoteDate` DATETIME NULL,
  `QtpLdgCode` VARCHAR(100) NULL,
  `QtpWayBill` VARCHAR(100) NULL,
  `QtpTptCode` VARCHAR(100) NULL,
  `QtpTerms` VARCHAR(500) NULL,
  `QtpRemarks` VARCHAR(500) NULL,
  `QtpDiscPer` DECIMAL(18,2) NULL,
  `QtpDiscAmt` DECIMAL(18,2) NULL,
  `QtpTotalAmount` DECIMAL(18,2) NULL,
  `QtpExcise` DECIMAL(18,2) NULL,
  `QtpTax` DECIMAL(18,2) NULL,
  `QtpFreight` DECIMAL(18,2) NULL,
  `QtpOther` DECIMAL(18,2) NULL,
  `QtpMisc` DECIMAL(18,2) NULL,
  `QtpRoundOff` DECIMAL(18,2) NULL,
  `QtpGrandTotal` DECIMAL(18,2) NULL,
  `QtpExcCode` VARCHAR(100) NULL,
  `QtpTaxCode` VARCHAR(100) NULL,
  `QtpFreightCode` VARCHAR(100) NULL,
  `QtpOtherCode` VARCHAR(100) NULL,
  `QtpMiscCode` VARCHAR(100) NULL,
  `QtpExciseName` VARCHAR(100) NULL,
  `QtpTaxName` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- frmQuoteSale's insert (19 values): FnYrCode stands here where the insert puts it, QtpMfgBy follows (85)
CREATE TABLE `tQuotePurDetail` (
  `CompId` VARCHAR(100) NULL,
  `QtpQuoteSrNo` VARCHAR(100) NULL,
  `QtpSerial` INT NULL,
  `QtpPrdCode` VARCHAR(100) NULL,
  `QtpQty` DECIMAL(18,3) NULL,
  `QtpFree` DECIMAL(18,3) NULL,
  `QtpDisc` DECIMAL(18,2) NULL,
  `QtpMRP` DECIMAL(18,2) NULL,
  `QtpRate` DECIMAL(18,4) NULL,
  `QtpAmount` DECIMAL(18,2) NULL,
  `QtpExcCode` VARCHAR(100) NULL,
  `QtpExciseAmt` DECIMAL(18,2) NULL,
  `QtpTaxCode` VARCHAR(100) NULL,
  `QtpTaxAmt` DECIMAL(18,2) NULL,
  `QtpRemark1` VARCHAR(100) NULL,
  `QtpRemark2` VARCHAR(100) NULL,
  `QtpBillingOn` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- Insert into tQuoteSale values (36 columns in this order) as frmQuoteSale writes it
CREATE TABLE `tQuoteSale` (
  `CompId` VARCHAR(8) NULL,
  `QtsSno` DECIMAL(18,0) NULL,
  `QtsQuoteSrNo` VARCHAR(50) NULL,
  `QtsQuoteSrDate` DATETIME NULL,
  `QtsQuoteNo` VARCHAR(50) NULL,
  `QtsQuoteDate` DATETIME NULL,
  `QtsLdgCode` VARCHAR(10) NULL,
  `QtsTerms3` VARCHAR(100) NULL,
  `QtsTptCode` VARCHAR(10) NULL,
  `QtsTerms1` VARCHAR(200) NULL,
  `QtsRemarks` VARCHAR(200) NULL,
  `QtsDiscPer` DECIMAL(18,2) NULL,
  `QtsDiscAmt` DECIMAL(18,2) NULL,
  `QtsTotalAmount` DECIMAL(18,2) NULL,
  `QtsExciseAmt` DECIMAL(18,2) NULL,
  `QtsTaxAmt` DECIMAL(18,2) NULL,
  `QtsFreight` DECIMAL(18,2) NULL,
  `QtsOther` DECIMAL(18,2) NULL,
  `QtsMisc` DECIMAL(18,2) NULL,
  `QtsRound` DECIMAL(18,2) NULL,
  `QtsGrandTotal` DECIMAL(18,2) NULL,
  `QtsExcCode` VARCHAR(10) NULL,
  `QtsTaxCode` VARCHAR(10) NULL,
  `QtsFreightCode` VARCHAR(10) NULL,
  `QtsOtherCode` VARCHAR(10) NULL,
  `QtsMiscCode` VARCHAR(10) NULL,
  `QtsExciseName` VARCHAR(50) NULL,
  `QtsTaxName` VARCHAR(50) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `QtsTerms2` VARCHAR(50) NULL,
  `QtsFreightTerms` VARCHAR(50) NULL,
  `QtsDelevTerms` VARCHAR(50) NULL,
  `QtsValidityDays` BIGINT NOT NULL DEFAULT 0,
  `QtsPaymentDays` BIGINT NOT NULL DEFAULT 0,
  `QtsExciseTerms` VARCHAR(50) NULL,
  `QtsTaxType` VARCHAR(10) NOT NULL DEFAULT 'Local'
);

-- Insert into tQuoteSaleDetail values (CompId, QtsQuoteSrNo, QtsSerial, QtsPrdCode, QtsQty, QtsFree,
-- QtsDisc, QtsMRP, QtsRate, QtsAmount, QtsExcCode, QtsExciseAmt, QtsTaxCode, QtsTaxAmt, QtsRemark1,
-- QtsRemark2, QtsBillingOn, FnYrCode, QtsMfgBy) as frmQuoteSale writes it
CREATE TABLE `tQuoteSaleDetail` (
  `CompId` VARCHAR(8) NULL,
  `QtsQuoteSrNo` VARCHAR(50) NULL,
  `QtsSerial` INT NULL,
  `QtsPrdCode` VARCHAR(10) NULL,
  `QtsQty` DECIMAL(18,3) NULL,
  `QtsFree` DECIMAL(18,3) NULL,
  `QtsDisc` DECIMAL(18,2) NULL,
  `QtsMRP` DECIMAL(18,2) NULL,
  `QtsRate` DECIMAL(18,2) NULL,
  `QtsAmount` DECIMAL(18,2) NULL,
  `QtsExcCode` VARCHAR(10) NULL,
  `QtsExciseAmt` DECIMAL(18,2) NULL,
  `QtsTaxCode` VARCHAR(10) NULL,
  `QtsTaxAmt` DECIMAL(18,2) NULL,
  `QtsRemark1` VARCHAR(200) NULL,
  `QtsRemark2` VARCHAR(200) NULL,
  `QtsBillingOn` VARCHAR(50) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `QtsMfgBy` VARCHAR(8) NULL
);

-- in the order of frmReplacementIssue's insert (SaveReplacement) and of fillReplacement's reads by
-- position: the sale's header layout with the issue's type after the company
CREATE TABLE `tRepIssue` (
  `CompId` VARCHAR(100) NULL,
  `RpiTranType` VARCHAR(100) NULL,
  `RpiSno` INT NULL,
  `RpiSaleType` VARCHAR(100) NULL,
  `RpiBillNo` VARCHAR(100) NULL,
  `RpiInvoiceNo` VARCHAR(100) NULL,
  `RpiInvoiceDate` DATETIME NULL,
  `RpiLdgCode` VARCHAR(100) NULL,
  `RpiOrderNo` VARCHAR(100) NULL,
  `RpiOrderDate` DATETIME NULL,
  `RpiChallanNo` VARCHAR(100) NULL,
  `RpiChallanDate` DATETIME NULL,
  `RpiTptCode` VARCHAR(100) NULL,
  `RpiWayBill` VARCHAR(100) NULL,
  `RpiBox` VARCHAR(100) NULL,
  `RpiWeight` VARCHAR(100) NULL,
  `RpiLRNo` VARCHAR(100) NULL,
  `RpiLRDate` DATETIME NULL,
  `RpiRemarks` VARCHAR(500) NULL,
  `RpiDiscPer` DECIMAL(18,2) NULL,
  `RpiDiscAmt` DECIMAL(18,2) NULL,
  `RpiTotalAmount` DECIMAL(18,2) NULL,
  `RpiExcise` DECIMAL(18,2) NULL,
  `RpiTax` DECIMAL(18,2) NULL,
  `RpiFreight` DECIMAL(18,2) NULL,
  `RpiOther` DECIMAL(18,2) NULL,
  `RpiMisc` DECIMAL(18,2) NULL,
  `RpiRoundOff` DECIMAL(18,2) NULL,
  `RpiGrandTotal` DECIMAL(18,2) NULL,
  `RpiExcCode` VARCHAR(100) NULL,
  `RpiTaxCode` VARCHAR(100) NULL,
  `RpiFreightCode` VARCHAR(100) NULL,
  `RpiOtherCode` VARCHAR(100) NULL,
  `RpiMiscCode` VARCHAR(100) NULL,
  `RpiCashPName` VARCHAR(100) NULL,
  `RpiCashAddress` VARCHAR(500) NULL,
  `RpiBillDate` DATETIME NULL,
  `RpiTaxType` VARCHAR(100) NULL,
  `RpiDoctCode` VARCHAR(100) NULL,
  `RpiDueDate` DATETIME NULL,
  `RpiMRCode` VARCHAR(100) NULL,
  `RpiCashMobile` VARCHAR(10) NULL,
  `RpiRetAmount` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `RpiModifyNo` BIGINT NOT NULL DEFAULT 0,
  `RpiPrintNo` BIGINT NOT NULL DEFAULT 0,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `RpiTotalQty` DECIMAL(18,3) NULL,
  `RpiStoreCode` VARCHAR(100) NULL,
  `RpiDiscCode` VARCHAR(100) NULL,
  `RpiRoffCode` VARCHAR(100) NULL,
  `RpiType` VARCHAR(10) NULL,
  `RpiRetCustCode` BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE `tRepIssueDetail` (
  `RpiPrdCode` VARCHAR(100) NULL,
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

-- in the order of frmReplacementIssue's insert (SaveDetail); the received line's dates are dates,
-- the issued batch's MM/yyyy as the grid shows them
CREATE TABLE `tReplacement` (
  `CompId` VARCHAR(100) NULL,
  `RepIssTranNo` VARCHAR(100) NULL,
  `RepIssDate` DATETIME NULL,
  `RepTranType` VARCHAR(100) NULL,
  `RepRecTranNo` VARCHAR(100) NULL,
  `RepRecPrdCode` VARCHAR(100) NULL,
  `RepRecBatchNo` VARCHAR(100) NULL,
  `RepRecMfg` DATETIME NULL,
  `RepRecExp` DATETIME NULL,
  `RepRecQty` DECIMAL(18,3) NULL,
  `RepIssPrdCode` VARCHAR(100) NULL,
  `RepIssBatchNo` VARCHAR(100) NULL,
  `RepIssMfg` VARCHAR(100) NULL,
  `RepIssExp` VARCHAR(100) NULL,
  `RepRemark` VARCHAR(250) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `RprProdRemFromRecv1` VARCHAR(100) NULL,
  `RprProdRemFromRecv2` VARCHAR(100) NULL,
  `RprProdDateOfSaleFromRecv1` DATETIME NULL
);

-- in the order of the purchase screen's replacement insert (47 values) and of its reads
CREATE TABLE `tReplReceive` (
  `CompID` VARCHAR(100) NULL,
  `RprSno` INT NULL,
  `RprInwardNo` VARCHAR(100) NULL,
  `RprInwardDate` DATETIME NULL,
  `RprInvoiceNo` VARCHAR(100) NULL,
  `RprInvoiceDate` DATETIME NULL,
  `RprLdgCode` VARCHAR(100) NULL,
  `RprOrderNo` VARCHAR(100) NULL,
  `RprOrderDate` DATETIME NULL,
  `RprChallanNo` VARCHAR(100) NULL,
  `RprChallanDate` DATETIME NULL,
  `RprTptCode` VARCHAR(100) NULL,
  `RprWayBill` VARCHAR(100) NULL,
  `RprBox` VARCHAR(100) NULL,
  `RprWeight` VARCHAR(100) NULL,
  `RprLRNo` VARCHAR(100) NULL,
  `RprLRDate` DATETIME NULL,
  `RprRemarks` VARCHAR(500) NULL,
  `RprDiscPer` DECIMAL(18,2) NULL,
  `RprDiscAmt` DECIMAL(18,2) NULL,
  `RprTotalAmount` DECIMAL(18,2) NULL,
  `RprExcise` DECIMAL(18,2) NULL,
  `RprTax` DECIMAL(18,2) NULL,
  `RprFreight` DECIMAL(18,2) NULL,
  `RprOther` DECIMAL(18,2) NULL,
  `RprMisc` DECIMAL(18,2) NULL,
  `RprRoundOff` DECIMAL(18,2) NULL,
  `RprGrandTotal` DECIMAL(18,2) NULL,
  `RprExcCode` VARCHAR(100) NULL,
  `RprTaxCode` VARCHAR(100) NULL,
  `RprFreightCode` VARCHAR(100) NULL,
  `RprOtherCode` VARCHAR(100) NULL,
  `RprMiscCode` VARCHAR(100) NULL,
  `RprTaxType` VARCHAR(100) NULL,
  `RprDueDate` DATETIME NULL,
  `RprCOD` INT NULL,
  `RprTotalQty` DECIMAL(18,3) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `RprType` VARCHAR(10) NULL,
  `RprRetCustCode` BIGINT NOT NULL DEFAULT 0,
  `RprWarrantyCard` BOOLEAN NOT NULL DEFAULT 0,
  `RprBillCopy` BOOLEAN NOT NULL DEFAULT 0,
  `RprServiceBuyRep` BOOLEAN NOT NULL DEFAULT 0,
  `RprDisttBillCopy` BOOLEAN NOT NULL DEFAULT 0,
  `RprBatteryTestReport` BOOLEAN NOT NULL DEFAULT 0,
  `RprDepositor` VARCHAR(50) NULL,
  `RprReceiver` VARCHAR(50) NULL
);

-- in the order of the purchase screen's replacement line insert (37 values)
CREATE TABLE `tReplReceiveDetail` (
  `CompId` VARCHAR(100) NULL,
  `RprInwardNo` VARCHAR(100) NULL,
  `RprOrderNo` VARCHAR(100) NULL,
  `RprSerial` INT NULL,
  `RprPrdCode` VARCHAR(100) NULL,
  `RprBatch` VARCHAR(100) NULL,
  `RprMfg` DATETIME NULL,
  `RprExp` DATETIME NULL,
  `RprQty` DECIMAL(18,3) NULL,
  `RprFree` DECIMAL(18,3) NULL,
  `RprDisc` DECIMAL(18,2) NULL,
  `RprMRP` DECIMAL(18,2) NULL,
  `RprRate` DECIMAL(18,2) NULL,
  `RprAmount` DECIMAL(18,2) NULL,
  `RprExcCode` VARCHAR(100) NULL,
  `RprExciseAmt` DECIMAL(18,2) NULL,
  `RprTaxCode` VARCHAR(100) NULL,
  `RprTaxAmt` DECIMAL(18,2) NULL,
  `RprRemark1` VARCHAR(100) NULL,
  `RprRemark2` VARCHAR(100) NULL,
  `RprAmtOnTax` DECIMAL(18,2) NULL,
  `RprAmtOnExc` DECIMAL(18,2) NULL,
  `RprBL` VARCHAR(100) NULL,
  `RprLPL` VARCHAR(100) NULL,
  `RprMfgBy` VARCHAR(100) NULL,
  `RprMomentFee` VARCHAR(100) NULL,
  `RprTradeRate` DECIMAL(18,2) NULL,
  `RprVatType` VARCHAR(100) NULL,
  `RprStoreCode` VARCHAR(100) NULL,
  `RprDeal` VARCHAR(100) NULL,
  `RprQty2` DECIMAL(18,3) NULL,
  `RprDiscRs` DECIMAL(18,2) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `RprPQty` DECIMAL(10,3) NOT NULL DEFAULT 0,
  `RprSentToDealer` BOOLEAN NOT NULL DEFAULT 0,
  `RprDateOfSale` DATETIME NOT NULL DEFAULT '1900-01-01',
  `RprSameBack` BOOLEAN NOT NULL DEFAULT 0
);

-- in the order of the purchase screen's serial insert (7 values)
CREATE TABLE `tRprSerialDetail` (
  `CompId` VARCHAR(100) NULL,
  `RprInwardNo` VARCHAR(100) NULL,
  `RprSerial` INT NULL,
  `PrdCode` VARCHAR(100) NULL,
  `SerialNo` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `RprOrderNo` VARCHAR(20) NULL
);

-- positional insert widths differ: 42 values (frmSaleHotel.ChallanToBillAndRefresh.cs, frmSaleHotel.Save.cs), 79 values (frmSyncData.OldBillSaveAndStockUpload.cs), 81 values (ClassForAutoSync.cs, frmSale.ChallanToBill.cs, frmSale.BillOrChallanSave.cs, frmSaleCounterNew.cs, frmSyncData.OnlineBillsForEvvaNex.cs, frmSyncData.OnlineBillsSave.cs)
-- pos 51: tail says SalInvoiceIssueDateTime, values suggest SalInvoiceDate
-- pos 67: tail says SalDelvLdgCode, values suggest SalLdgCode
-- pos 68: tail says SalInvoiceTime, values suggest SalInvoiceDate
-- pos 79: tail says SalTcsCode, values suggest SalTaxCode
-- added at run time (frmSettings): SalFreightDetail, SalExtraCode, SalExtra, SalTotalQty, SalItemWiseTotDisc, SalCashTinNo, SalInvoiceIssueDateTime, SalPrevBal, SalIncentiveOfMR, SalCashRecd, SalCashReturn, SalServiceDueOn, SalCurrentReadingKM, SalServiceDueKM, SalCashDiscPer, SalCashDiscAmt, SalOtherDiscPer, SalOtherDiscAmt, SalGstType, SalCessTot, SalChequeNo, SalChequeDate, SalDelvLdgCode, SalInvoiceTime, SalEntryTime, SalExitTime, SalRemarksBills2, SalRemarksBills3, SalRemarksBills4, SalRemarksBills5, SalRemarksBills6, SalRemarksBills7, SalVehicleNo, SalSezApplicable, SalTcsCode, SalTcs
CREATE TABLE `tSale` (
  `CompId` VARCHAR(100) NULL,
  `SalSno` INT NULL,
  `SalSaleType` VARCHAR(100) NULL,
  `SalPayType` VARCHAR(100) NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `SalInvoiceDate` DATETIME NULL,
  `SalLdgCode` VARCHAR(100) NULL,
  `SalOrderNo` VARCHAR(100) NULL,
  `SalOrderDate` DATETIME NULL,
  `SalChallanNo` VARCHAR(100) NULL,
  `SalChallanDate` DATETIME NULL,
  `SalTptCode` VARCHAR(100) NULL,
  `SalWayBill` VARCHAR(100) NULL,
  `SalBox` VARCHAR(100) NULL,
  `SalWeight` VARCHAR(100) NULL,
  `SalLRNo` VARCHAR(100) NULL,
  `SalLRDate` DATETIME NULL,
  `SalRemarks` VARCHAR(500) NULL,
  `SalDiscPer` DECIMAL(18,2) NULL,
  `SalDiscAmt` DECIMAL(18,2) NULL,
  `SalTotalAmount` DECIMAL(18,2) NULL,
  `SalExcise` DECIMAL(18,2) NULL,
  `SalTax` DECIMAL(18,2) NULL,
  `SalFreight` DECIMAL(18,2) NULL,
  `SalOther` DECIMAL(18,2) NULL,
  `SalMisc` DECIMAL(18,2) NULL,
  `SalRoundOff` DECIMAL(18,2) NULL,
  `SalGrandTotal` DECIMAL(18,2) NULL,
  `SalExcCode` VARCHAR(100) NULL,
  `SalTaxCode` VARCHAR(100) NULL,
  `SalFreightCode` VARCHAR(100) NULL,
  `SalOtherCode` VARCHAR(100) NULL,
  `SalMiscCode` VARCHAR(100) NULL,
  `SalCashPName` VARCHAR(100) NULL,
  `SalCashAddress` VARCHAR(500) NULL,
  `SalSeries` VARCHAR(100) NULL,
  `SalTaxType` VARCHAR(100) NULL,
  `SalDoctCode` VARCHAR(100) NULL,
  `SalDueDate` DATETIME NULL,
  `SalMRCode` VARCHAR(100) NULL,
  `SalCashMobile` varchar(10) NULL,
  `SalRetAmount` Decimal (10,2) default 0 NOT NULL,
  `SalModifyNo` bigint default 0 NOT NULL,
  `SalPrintNo` bigint default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- frmSale's insert (33 values); frmSale.ChallanBundleCrNoteFill reads the rows one place further on
CREATE TABLE `tSaleBundleDetail` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `sbSerial` INT NULL,
  `sbMake` VARCHAR(100) NULL,
  `sbItems` VARCHAR(100) NULL,
  `sbUOM` VARCHAR(100) NULL,
  `sbBatch` VARCHAR(100) NULL,
  `sbMfg` VARCHAR(20) NULL,
  `sbExp` VARCHAR(20) NULL,
  `sbQty` DECIMAL(18,3) NULL,
  `sbFree` DECIMAL(18,3) NULL,
  `sbDisc` DECIMAL(18,2) NULL,
  `sbMRP` DECIMAL(18,2) NULL,
  `sbRate` DECIMAL(18,4) NULL,
  `sbAmount` DECIMAL(18,2) NULL,
  `sbTaxCode` VARCHAR(100) NULL,
  `sbTaxAmt` DECIMAL(18,2) NULL,
  `sbExcCode` VARCHAR(100) NULL,
  `sbExciseAmt` DECIMAL(18,2) NULL,
  `sbPrdCode` VARCHAR(100) NULL,
  `sbRemark1` VARCHAR(500) NULL,
  `sbRemark2` VARCHAR(500) NULL,
  `sbOrderNo` VARCHAR(100) NULL,
  `sbAmtWoTax` DECIMAL(18,2) NULL,
  `sbAmtWoExc` DECIMAL(18,2) NULL,
  `sbNoOfBox` DECIMAL(18,2) NULL,
  `sbNoOfCase` DECIMAL(18,2) NULL,
  `sbStore` VARCHAR(100) NULL,
  `sbRate2` DECIMAL(18,4) NULL,
  `sbDiscRs` DECIMAL(18,2) NULL,
  `sbEntryType` VARCHAR(20) NULL,
  `sbBundleType` VARCHAR(20) NULL
);

-- frmSale's insert (57 values), tSale's layout: SchInvoiceNo, SchRetAmount and FnYrCode stand here where the insert puts them, SchFreightDetail … SchRemarksBills7 follow (85); frmSaleHotel's insert still writes 39
CREATE TABLE `tSaleChallan` (
  `CompId` VARCHAR(100) NULL,
  `SchSno` INT NULL,
  `SchSaleType` VARCHAR(100) NULL,
  `SchPayType` VARCHAR(100) NULL,
  `SchChallanNo` VARCHAR(100) NULL,
  `SchChallanDate` DATETIME NULL,
  `SchLdgCode` VARCHAR(100) NULL,
  `SchOrderNo` VARCHAR(100) NULL,
  `SchOrderDate` DATETIME NULL,
  `SchChNo` VARCHAR(50) NULL,
  `SchChDate` DATETIME NULL,
  `SchTptCode` VARCHAR(100) NULL,
  `SchWayBill` VARCHAR(100) NULL,
  `SchBox` VARCHAR(100) NULL,
  `SchWeight` VARCHAR(100) NULL,
  `SchLRNo` VARCHAR(100) NULL,
  `SchLRDate` DATETIME NULL,
  `SchRemarks` VARCHAR(500) NULL,
  `SchDiscPer` DECIMAL(18,2) NULL,
  `SchDiscAmt` DECIMAL(18,2) NULL,
  `SchTotalAmount` DECIMAL(18,2) NULL,
  `SchExcise` DECIMAL(18,2) NULL,
  `SchTax` DECIMAL(18,2) NULL,
  `SchFreight` DECIMAL(18,2) NULL,
  `SchOther` DECIMAL(18,2) NULL,
  `SchMisc` DECIMAL(18,2) NULL,
  `SchRoundOff` DECIMAL(18,2) NULL,
  `SchGrandTotal` DECIMAL(18,2) NULL,
  `SchExcCode` VARCHAR(100) NULL,
  `SchTaxCode` VARCHAR(100) NULL,
  `SchFreightCode` VARCHAR(100) NULL,
  `SchOtherCode` VARCHAR(100) NULL,
  `SchMiscCode` VARCHAR(100) NULL,
  `SchCashPName` VARCHAR(100) NULL,
  `SchCashAddress` VARCHAR(500) NULL,
  `SchSeries` VARCHAR(100) NULL,
  `SchTaxType` VARCHAR(100) NULL,
  `SchInvoiceNo` varchar(20) NULL,
  `SchRetAmount` Decimal (10,2) default 0 NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- frmSale's insert: the job's check boxes (frmMessageBox), named as the code's variables
CREATE TABLE `tSaleChallan2` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SchChallanNo` VARCHAR(100) NULL,
  `CardDataType` BOOLEAN default 0 NOT NULL,
  `DvcDataType` BOOLEAN default 0 NOT NULL,
  `CardAndDvcDataType` BOOLEAN default 0 NOT NULL,
  `RepairDataType` BOOLEAN default 0 NOT NULL,
  `DubbingWorkOrder` BOOLEAN default 0 NOT NULL,
  `CastingWorkOrder` BOOLEAN default 0 NOT NULL,
  `HighlightWorkOrder` BOOLEAN default 0 NOT NULL,
  `DirectWorkOrder` BOOLEAN default 0 NOT NULL,
  `HdOutput` BOOLEAN default 0 NOT NULL,
  `DvdOutPut` BOOLEAN default 0 NOT NULL,
  `HdAndDvdOutPut` BOOLEAN default 0 NOT NULL,
  `OnlyPdOutPut` BOOLEAN default 0 NOT NULL,
  `DvdAndPdOutPut` BOOLEAN default 0 NOT NULL,
  `OtherOutPut` BOOLEAN default 0 NOT NULL,
  `WhatsAppDataSource` BOOLEAN default 0 NOT NULL,
  `MailDataSource` BOOLEAN default 0 NOT NULL,
  `PaperDataSource` BOOLEAN default 0 NOT NULL,
  `OtherDataSource` BOOLEAN default 0 NOT NULL,
  `DataCollectionBySelfPD` BOOLEAN default 0 NOT NULL
);

-- frmSale's insert (33 values), the layout of tSaleBundleDetail
CREATE TABLE `tSaleChallanBundleDetail` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SchChallanNo` VARCHAR(100) NULL,
  `scbSerial` INT NULL,
  `scbMake` VARCHAR(100) NULL,
  `scbItems` VARCHAR(100) NULL,
  `scbUOM` VARCHAR(100) NULL,
  `scbBatch` VARCHAR(100) NULL,
  `scbMfg` VARCHAR(20) NULL,
  `scbExp` VARCHAR(20) NULL,
  `scbQty` DECIMAL(18,3) NULL,
  `scbFree` DECIMAL(18,3) NULL,
  `scbDisc` DECIMAL(18,2) NULL,
  `scbMRP` DECIMAL(18,2) NULL,
  `scbRate` DECIMAL(18,4) NULL,
  `scbAmount` DECIMAL(18,2) NULL,
  `scbTaxCode` VARCHAR(100) NULL,
  `scbTaxAmt` DECIMAL(18,2) NULL,
  `scbExcCode` VARCHAR(100) NULL,
  `scbExciseAmt` DECIMAL(18,2) NULL,
  `scbPrdCode` VARCHAR(100) NULL,
  `scbRemark1` VARCHAR(500) NULL,
  `scbRemark2` VARCHAR(500) NULL,
  `scbOrderNo` VARCHAR(100) NULL,
  `scbAmtWoTax` DECIMAL(18,2) NULL,
  `scbAmtWoExc` DECIMAL(18,2) NULL,
  `scbNoOfBox` DECIMAL(18,2) NULL,
  `scbNoOfCase` DECIMAL(18,2) NULL,
  `scbStore` VARCHAR(100) NULL,
  `scbRate2` DECIMAL(18,4) NULL,
  `scbDiscRs` DECIMAL(18,2) NULL,
  `scbEntryType` VARCHAR(20) NULL,
  `scbBundleType` VARCHAR(20) NULL
);

-- frmSale's insert (36 values), tSaleDetail's layout: SchRate2 … SchDiscPer3 follow (85); frmSaleHotel's inserts still write 29
CREATE TABLE `tSaleChallanDetail` (
  `CompId` VARCHAR(100) NULL,
  `SchSaleType` VARCHAR(100) NULL,
  `SchChallanNo` VARCHAR(100) NULL,
  `SchOrderNo` VARCHAR(100) NULL,
  `SchSerial` INT NULL,
  `SchPrdCode` VARCHAR(100) NULL,
  `SchBatch` VARCHAR(100) NULL,
  `SchMfg` VARCHAR(100) NULL,
  `SchExp` VARCHAR(100) NULL,
  `SchQty` DECIMAL(18,3) NULL,
  `SchFree` DECIMAL(18,2) NULL,
  `SchDisc` DECIMAL(18,2) NULL,
  `SchMRP` DECIMAL(18,2) NULL,
  `SchRate` DECIMAL(18,4) NULL,
  `SchAmount` DECIMAL(18,2) NULL,
  `SchExcCode` VARCHAR(100) NULL,
  `SchExciseAmt` DECIMAL(18,2) NULL,
  `SchTaxCode` VARCHAR(100) NULL,
  `SchTaxAmt` DECIMAL(18,2) NULL,
  `SchRemark1` VARCHAR(500) NULL,
  `SchRemark2` VARCHAR(500) NULL,
  `SchAmtWoTax` DECIMAL(18,2) NULL,
  `SchAmtWoExc` DECIMAL(18,2) NULL,
  `SchNoOfBox` DECIMAL(7,0) NULL,
  `SchNoOfCase` DECIMAL(7,0) NULL,
  `SchStore` VARCHAR(100) NULL
);

CREATE TABLE `tSaleCrNotesAdjust` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `SrtSaleRetNo` VARCHAR(100) NULL,
  `SrtSaleRetAmt` DECIMAL(18,2) NULL,
  `SrtSaleRetTax` DECIMAL(18,2) NULL,
  `SrtSaleRetGrTot` DECIMAL(18,2) NULL
);

-- positional insert widths differ: 29 values (frmSaleHotel.ChallanToBillAndRefresh.cs, frmSaleHotel.Save.cs, frmSaleHotel.DetailModify.cs), 45 values (ClassForAutoSync.cs, frmSale.DetailSave.cs, frmSale.ChallanToBill.cs, frmSaleCounterNew.cs, frmSaleCounterResta.cs, frmSyncData.OnlineBillsForEvvaNex.cs, frmSyncData.OldBillSaveAndStockUpload.cs, frmSyncData.OnlineBillsSave.cs)
-- pos 34: tail says SalDeal, values suggest SalFree
-- pos 37: tail says SalQty2, values suggest SalQty
-- added at run time (frmSettings): SalBundleType, SalPurRate, SalCost, SalMfgByCode, SalDeal, SalCashDiscAmtDet, SalOtherDiscAmtDet, SalQty2, SalConversion, SalCessDet, SalDiscPer2, SalDiscPer3, SalRemark3, SalIncentiveOnProduct, SalRemark4
CREATE TABLE `tSaleDetail` (
  `CompId` VARCHAR(100) NULL,
  `SalSaleType` VARCHAR(100) NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `SalOrderNo` VARCHAR(100) NULL,
  `SalSerial` INT NULL,
  `SalPrdCode` VARCHAR(100) NULL,
  `SalBatch` VARCHAR(100) NULL,
  `SalMfg` VARCHAR(100) NULL,
  `SalExp` VARCHAR(100) NULL,
  `SalQty` DECIMAL(18,3) NULL,
  `SalFree` DECIMAL(18,2) NULL,
  `SalDisc` DECIMAL(18,2) NULL,
  `SalMRP` DECIMAL(18,2) NULL,
  `SalRate` DECIMAL(18,4) NULL,
  `SalAmount` DECIMAL(18,2) NULL,
  `SalExcCode` VARCHAR(100) NULL,
  `SalExciseAmt` DECIMAL(18,2) NULL,
  `SalTaxCode` VARCHAR(100) NULL,
  `SalTaxAmt` DECIMAL(18,2) NULL,
  `SalRemark1` VARCHAR(500) NULL,
  `SalRemark2` VARCHAR(500) NULL,
  `AmtWoTax` DECIMAL(18,2) NULL,
  `AmtWoExc` DECIMAL(18,2) NULL,
  `SalNoOfBox` DECIMAL(18,2) NULL,
  `SalNoOfCase` DECIMAL(18,2) NULL,
  `SalStore` VARCHAR(100) NULL,
  `SalRate2` DECIMAL(18,4) NULL,
  `SalDiscRs` decimal(10,2) default 0 NOT NULL,
  `SalEntryType` varchar(20) default 'Sale' NOT NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- the sample quantity (0 from a bill), then a blank reference and 1900-01-01
CREATE TABLE `tSaleDetailSerialOnRetail` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `SalPrdCode` VARCHAR(100) NULL,
  `SerialNo` LONGTEXT NULL,
  `SalQty` DECIMAL(18,3) NULL,
  `SalSampleQty` DECIMAL(18,3) NULL,
  `SalRefNo` VARCHAR(100) NULL,
  `SalRefDate` DATETIME NULL
);

CREATE TABLE `tSaleDetailStaffWiseInc` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `Serial` INT NULL,
  `SalMrCodeInc` VARCHAR(100) NULL,
  `SalMrIncPer` DECIMAL(18,2) NULL,
  `SalMrIncAmt` DECIMAL(18,2) NULL
);

-- An invoice's instalment schedule (frmSaleInstallments): its balance is BillAmount less
-- DownPayment, split into NoOfInst instalments InstInterval months apart from InstDate.
CREATE TABLE `tSaleInstallment` (
  `SalInvoiceNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `InstDate` DATETIME NULL,
  `BillAmount` DECIMAL(18,2) NOT NULL DEFAULT 0,
  `DownPayment` DECIMAL(18,2) NOT NULL DEFAULT 0,
  `NoOfInst` INT NOT NULL DEFAULT 0,
  `InstInterval` INT NOT NULL DEFAULT 1
);

-- One row an instalment: its number, due date, amount and what has been received of it.
CREATE TABLE `tSaleInstallmentDetails` (
  `SalInvoiceNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `InstNo` INT NOT NULL DEFAULT 0,
  `InstDueDate` DATETIME NULL,
  `InstAmount` DECIMAL(18,2) NOT NULL DEFAULT 0,
  `InstReceived` DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- in the order of frmSaleOrder's insert and of fillSale's reads by position; the transporter and
-- the freight/other/misc ledgers are kept by name, as fillSale finds them
CREATE TABLE `tSaleOrder` (
  `CompId` VARCHAR(100) NULL,
  `SoSno` INT NULL,
  `SoOrderNo` VARCHAR(100) NULL,
  `SoOrderDate` DATETIME NULL,
  `SoPONo` VARCHAR(100) NULL,
  `SoPODate` DATETIME NULL,
  `SoLdgCode` VARCHAR(100) NULL,
  `SoWayBill` VARCHAR(100) NULL,
  `SoTransporter` VARCHAR(100) NULL,
  `SoTerms` VARCHAR(250) NULL,
  `SoRemarks` VARCHAR(250) NULL,
  `SoDiscPer` DECIMAL(18,2) NULL,
  `SoDiscAmt` DECIMAL(18,2) NULL,
  `SoTotalAmount` DECIMAL(18,2) NULL,
  `SoExcise` DECIMAL(18,2) NULL,
  `SoTax` DECIMAL(18,2) NULL,
  `SoFreight` DECIMAL(18,2) NULL,
  `SoOther` DECIMAL(18,2) NULL,
  `SoMisc` DECIMAL(18,2) NULL,
  `SoRoundOff` DECIMAL(18,2) NULL,
  `SoGrandTotal` DECIMAL(18,2) NULL,
  `SoExcCode` VARCHAR(100) NULL,
  `SoTaxCode` VARCHAR(100) NULL,
  `SoFreightParty` VARCHAR(100) NULL,
  `SoOtherParty` VARCHAR(100) NULL,
  `SoMiscParty` VARCHAR(100) NULL,
  `SoExciseName` VARCHAR(30) NULL,
  `SoTaxName` VARCHAR(30) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `SoTaxType` VARCHAR(10) NOT NULL DEFAULT 'Local'
);

-- in the order of frmSaleOrder's insert; SoPQty is the quantity still to be sold
CREATE TABLE `tSaleOrderDetail` (
  `CompId` VARCHAR(100) NULL,
  `SoOrderNo` VARCHAR(100) NULL,
  `SoSerial` INT NULL,
  `SoPrdCode` VARCHAR(100) NULL,
  `SoQty` DECIMAL(18,3) NULL,
  `SoFree` DECIMAL(18,3) NULL,
  `SoDisc` DECIMAL(18,2) NULL,
  `SoMRP` DECIMAL(18,2) NULL,
  `SoRate` DECIMAL(18,2) NULL,
  `SoAmount` DECIMAL(18,2) NULL,
  `SoExcCode` VARCHAR(100) NULL,
  `SoExciseAmt` DECIMAL(18,2) NULL,
  `SoTaxCode` VARCHAR(100) NULL,
  `SoTaxAmt` DECIMAL(18,2) NULL,
  `SoRemark1` VARCHAR(100) NULL,
  `SoRemark2` VARCHAR(100) NULL,
  `SoPQty` DECIMAL(18,3) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `SoMfgPQty` DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE `tSaleOtherCharges` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `SalInvoiceNo` VARCHAR(100) NULL,
  `SalOthSerial` INT NULL,
  `SalOthLdgCode` VARCHAR(100) NULL,
  `SalOthLdgAmt` DECIMAL(18,2) NULL,
  `SalOthTaxCode` VARCHAR(100) NULL,
  `SalOthTaxAmount` DECIMAL(18,2) NULL,
  `SalOthTaxCess` DECIMAL(18,2) NULL
);

-- in the order of frmSalePerforma's insert (52 values) and of fillSale's reads by position
CREATE TABLE `tSalePerf` (
  `CompId` VARCHAR(100) NULL,
  `SalpSno` INT NULL,
  `SalpSaleType` VARCHAR(100) NULL,
  `SalpPayType` VARCHAR(100) NULL,
  `SalpInvoiceNo` VARCHAR(100) NULL,
  `SalpInvoiceDate` DATETIME NULL,
  `SalpLdgCode` VARCHAR(100) NULL,
  `SalpOrderNo` VARCHAR(100) NULL,
  `SalpOrderDate` DATETIME NULL,
  `SalpChallanNo` VARCHAR(100) NULL,
  `SalpChallanDate` DATETIME NULL,
  `SalpTptCode` VARCHAR(100) NULL,
  `SalpWayBill` VARCHAR(100) NULL,
  `SalpBox` VARCHAR(100) NULL,
  `SalpWeight` VARCHAR(100) NULL,
  `SalpLRNo` VARCHAR(100) NULL,
  `SalpLRDate` DATETIME NULL,
  `SalpRemarks` VARCHAR(500) NULL,
  `SalpDiscPer` DECIMAL(18,2) NULL,
  `SalpDiscAmt` DECIMAL(18,2) NULL,
  `SalpTotalAmount` DECIMAL(18,2) NULL,
  `SalpExcise` DECIMAL(18,2) NULL,
  `SalpTax` DECIMAL(18,2) NULL,
  `SalpFreight` DECIMAL(18,2) NULL,
  `SalpOther` DECIMAL(18,2) NULL,
  `SalpMisc` DECIMAL(18,2) NULL,
  `SalpRoundOff` DECIMAL(18,2) NULL,
  `SalpGrandTotal` DECIMAL(18,2) NULL,
  `SalpExcCode` VARCHAR(100) NULL,
  `SalpTaxCode` VARCHAR(100) NULL,
  `SalpFreightCode` VARCHAR(100) NULL,
  `SalpOtherCode` VARCHAR(100) NULL,
  `SalpMiscCode` VARCHAR(100) NULL,
  `SalpCashPName` VARCHAR(100) NULL,
  `SalpCashAddress` VARCHAR(500) NULL,
  `SalpSeries` VARCHAR(100) NULL,
  `SalpTaxType` VARCHAR(100) NULL,
  `SalpDoctCode` VARCHAR(100) NULL,
  `SalpDueDate` DATETIME NULL,
  `SalpMRCode` VARCHAR(100) NULL,
  `SalpCashMobile` VARCHAR(10) NULL,
  `SalpRetAmount` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `SalpModifyNo` BIGINT NOT NULL DEFAULT 0,
  `SalpPrintNo` BIGINT NOT NULL DEFAULT 0,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `SalpFreightDetail` VARCHAR(100) NULL,
  `SalpExtraCode` VARCHAR(100) NULL,
  `SalpExtra` DECIMAL(18,2) NULL,
  `SalpTotalQty` DECIMAL(18,3) NULL,
  `SalpItemWiseTotDisc` DECIMAL(18,2) NULL,
  `SalpDelevTerms` VARCHAR(100) NULL,
  `SalpExciseTerms` VARCHAR(100) NULL
);

CREATE TABLE `tSalePerfBundleDetail` (
  `SalpInvoiceNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

-- in the order of frmSalePerforma's line insert (31 values)
CREATE TABLE `tSalePerfDetail` (
  `CompId` VARCHAR(100) NULL,
  `SalpSaleType` VARCHAR(100) NULL,
  `SalpInvoiceNo` VARCHAR(100) NULL,
  `SalpOrderNo` VARCHAR(100) NULL,
  `SalpSerial` INT NULL,
  `SalpPrdCode` VARCHAR(100) NULL,
  `SalpBatch` VARCHAR(100) NULL,
  `SalpMfg` DATETIME NULL,
  `SalpExp` DATETIME NULL,
  `SalpQty` DECIMAL(18,3) NULL,
  `SalpFree` DECIMAL(18,3) NULL,
  `SalpDisc` DECIMAL(18,2) NULL,
  `SalpMRP` DECIMAL(18,2) NULL,
  `SalpRate` DECIMAL(18,2) NULL,
  `SalpAmount` DECIMAL(18,2) NULL,
  `SalpExcCode` VARCHAR(100) NULL,
  `SalpExciseAmt` DECIMAL(18,2) NULL,
  `SalpTaxCode` VARCHAR(100) NULL,
  `SalpTaxAmt` DECIMAL(18,2) NULL,
  `SalpRemark1` VARCHAR(100) NULL,
  `SalpRemark2` VARCHAR(100) NULL,
  `AmtWoTax` DECIMAL(18,2) NULL,
  `AmtWoExc` DECIMAL(18,2) NULL,
  `SalpNoOfBox` DECIMAL(18,3) NULL,
  `SalpNoOfCase` DECIMAL(18,3) NULL,
  `SalpStore` VARCHAR(100) NULL,
  `SalpRate2` DECIMAL(18,2) NULL,
  `SalpDiscRs` DECIMAL(18,2) NULL,
  `SalpEntryType` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001',
  `SalpBundleType` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tSaleRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tSaleRateDiffCNDetail` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tSaleRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tSaleRateDiffDNDetail` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): SrtMRCode, SrtTaxType, SrtModifyNo, SrtPrintNo, SrtCashDiscPer, SrtCashDiscAmt, SrtOtherDiscPer, SrtOtherDiscAmt, SrtGstType, SrtCessTot
CREATE TABLE `tSaleReturn` (
  `CompId` VARCHAR(100) NULL,
  `SrtSno` DECIMAL(18,2) NULL,
  `SrtSaleType` VARCHAR(100) NULL,
  `SrtPayType` VARCHAR(100) NULL,
  `SrtSaleRetNo` VARCHAR(100) NULL,
  `SrtSaleRetDate` DATETIME NULL,
  `SrtInvoiceNo` VARCHAR(100) NULL,
  `SrtLdgCode` VARCHAR(100) NULL,
  `SrtChallanNo` VARCHAR(100) NULL,
  `SrtChallanDate` DATETIME NULL,
  `SrtTptCode` VARCHAR(100) NULL,
  `SrtWayBill` VARCHAR(100) NULL,
  `SrtBox` VARCHAR(100) NULL,
  `SrtWeight` VARCHAR(100) NULL,
  `SrtLRNo` VARCHAR(100) NULL,
  `SrtLRDate` DATETIME NULL,
  `SrtRemarks` VARCHAR(500) NULL,
  `SrtDiscPer` DECIMAL(18,2) NULL,
  `SrtDiscAmt` DECIMAL(18,2) NULL,
  `SrtTotalAmount` DECIMAL(18,2) NULL,
  `SrtExcise` DECIMAL(18,2) NULL,
  `SrtTax` DECIMAL(18,2) NULL,
  `SrtFreight` DECIMAL(18,2) NULL,
  `SrtOther` DECIMAL(18,2) NULL,
  `SrtMisc` DECIMAL(18,2) NULL,
  `SrtRoundOff` DECIMAL(18,2) NULL,
  `SrtGrandTotal` DECIMAL(18,2) NULL,
  `SrtExcCode` VARCHAR(100) NULL,
  `SrtTaxCode` VARCHAR(100) NULL,
  `SrtFreightCode` VARCHAR(100) NULL,
  `SrtOtherCode` VARCHAR(100) NULL,
  `SrtMiscCode` VARCHAR(100) NULL,
  `SrtCashPName` VARCHAR(100) NULL,
  `SrtCashAddress` VARCHAR(500) NULL,
  `SrtType` char(10) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): SrtPurRate, SrtCost, SrtMfgByCode, SrtCashDiscAmtDet, SrtOtherDiscAmtDet, FnYrCode
CREATE TABLE `tSaleReturnDetail` (
  `CompId` VARCHAR(100) NULL,
  `SrtSaleType` VARCHAR(100) NULL,
  `SrtSaleRetNo` VARCHAR(100) NULL,
  `SrtSerial` INT NULL,
  `SrtPrdCode` VARCHAR(100) NULL,
  `SrtBatch` VARCHAR(100) NULL,
  `SrtMfg` DATETIME NULL,
  `SrtExp` DATETIME NULL,
  `SrtQty` DECIMAL(18,2) NULL,
  `SrtReturnQty` DECIMAL(18,2) NULL,
  `SrtFree` DECIMAL(18,2) NULL,
  `SrtDisc` DECIMAL(18,2) NULL,
  `SrtMRP` DECIMAL(18,2) NULL,
  `SrtRate` DECIMAL(18,2) NULL,
  `SrtAmount` DECIMAL(18,2) NULL,
  `SrtExcCode` VARCHAR(100) NULL,
  `SrtExciseAmt` DECIMAL(18,2) NULL,
  `SrtTaxCode` VARCHAR(100) NULL,
  `SrtTaxAmt` DECIMAL(18,2) NULL,
  `SrtRemark1` VARCHAR(100) NULL,
  `SrtRemark2` VARCHAR(100) NULL,
  `SrtAmtWoTax` DECIMAL(18,2) NULL,
  `SrtAmtWoExc` DECIMAL(18,2) NULL,
  `SrtRetType` VARCHAR(100) NULL,
  `SrtStoreCode` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- the scrap goods' stock ledger, in tProductLedger's layout (scrap in as PrdlPurQty, out as
-- PrdlSaleQty); Stock In Hand (Scrap) sums it. added at run time (frmSettings): FnYrCode
CREATE TABLE `tScrapLedger` (
  `CompID` VARCHAR(100) NULL,
  `PrdlPrdCode` VARCHAR(100) NULL,
  `prdlTranNo` VARCHAR(100) NULL,
  `PrdlTranDate` DATETIME NULL,
  `PrdlPurQty` DECIMAL(18,3) NULL,
  `PrdlSaleQty` DECIMAL(18,3) NULL,
  `PrdlBalQty` DECIMAL(18,3) NULL,
  `PrdlBatchNo` VARCHAR(100) NULL,
  `PrdlMfg` DATETIME NULL,
  `PrdlExp` DATETIME NULL,
  `PrdlPurRate` DECIMAL(18,4) NULL,
  `PrdlSaleRate` DECIMAL(18,4) NULL,
  `PrdlCost` DECIMAL(18,2) NULL,
  `PrdlMRP` DECIMAL(18,2) NULL,
  `PrdlLdgCode` VARCHAR(100) NULL,
  `PrdlTranType` VARCHAR(100) NULL,
  `PrdlOthTranType` VARCHAR(100) NULL,
  `StoreCode` VARCHAR(100) NULL,
  `PrdlMfgBy` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tStockIssue` (
  `CompId` VARCHAR(100) NULL,
  `StiSno` VARCHAR(100) NULL,
  `StiStIssueNo` VARCHAR(100) NULL,
  `StiStIssueDate` DATETIME NULL,
  `StiLdgCode` VARCHAR(100) NULL,
  `StiChallanNo` VARCHAR(100) NULL,
  `StiChallanDate` DATETIME NULL,
  `StiTptCode` VARCHAR(100) NULL,
  `StiWayBill` VARCHAR(100) NULL,
  `StiBox` VARCHAR(100) NULL,
  `StiWeight` VARCHAR(100) NULL,
  `StiLRNo` VARCHAR(100) NULL,
  `StiLRDate` DATETIME NULL,
  `StiRemarks` VARCHAR(100) NULL,
  `StiDiscPer` DECIMAL(18,2) NULL,
  `StiDiscAmt` DECIMAL(18,2) NULL,
  `StiTotalAmount` DECIMAL(18,2) NULL,
  `StiExcise` DECIMAL(18,2) NULL,
  `StiTax` DECIMAL(18,2) NULL,
  `StiFreight` DECIMAL(18,2) NULL,
  `StiOther` DECIMAL(18,2) NULL,
  `StiMisc` DECIMAL(18,2) NULL,
  `StiRoundOff` DECIMAL(18,2) NULL,
  `StiGrandTotal` DECIMAL(18,2) NULL,
  `StiExcCode` VARCHAR(100) NULL,
  `StiTaxCode` VARCHAR(100) NULL,
  `StiFreightCode` VARCHAR(100) NULL,
  `StiOtherCode` VARCHAR(100) NULL,
  `StiMiscCode` VARCHAR(100) NULL,
  `StiCashPName` VARCHAR(100) NULL,
  `StiCashAddress` VARCHAR(100) NULL,
  `StiTaxType` VARCHAR(100) NULL,
  `StiIssueType` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tStockIssueDetail` (
  `CompId` VARCHAR(100) NULL,
  `StiStIssueNo` VARCHAR(100) NULL,
  `StiSerial` INT NULL,
  `StiPrdCode` VARCHAR(100) NULL,
  `StiBatch` VARCHAR(100) NULL,
  `StiMfg` DATETIME NULL,
  `StiExp` DATETIME NULL,
  `StiQty` DECIMAL(18,2) NULL,
  `StiFree` DECIMAL(18,2) NULL,
  `StiDisc` DECIMAL(18,2) NULL,
  `StiMRP` DECIMAL(18,2) NULL,
  `StiRate` DECIMAL(18,2) NULL,
  `StiAmount` DECIMAL(18,2) NULL,
  `StiExcCode` VARCHAR(100) NULL,
  `StiExciseAmt` DECIMAL(18,2) NULL,
  `StiTaxCode` VARCHAR(100) NULL,
  `StiTaxAmt` DECIMAL(18,2) NULL,
  `StiRemark1` VARCHAR(100) NULL,
  `StiRemark2` VARCHAR(100) NULL,
  `StiAmtWoTax` DECIMAL(18,2) NULL,
  `StiAmtWoExc` DECIMAL(18,2) NULL,
  `StiStoreFrom` VARCHAR(100) NULL,
  `StiStoreTo` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tStockReceive` (
  `CompId` VARCHAR(100) NULL,
  `StrSno` INT NULL,
  `StrStRecNo` VARCHAR(100) NULL,
  `StrStRecDate` DATETIME NULL,
  `StrInvoiceNo` VARCHAR(100) NULL,
  `StrInvoiceDate` DATETIME NULL,
  `StrLdgCode` VARCHAR(100) NULL,
  `StrChallanNo` VARCHAR(100) NULL,
  `StrChallanDate` DATETIME NULL,
  `StrTptCode` VARCHAR(100) NULL,
  `StrWayBill` VARCHAR(100) NULL,
  `StrBox` VARCHAR(100) NULL,
  `StrWeight` VARCHAR(100) NULL,
  `StrLRNo` VARCHAR(100) NULL,
  `StrLRDate` DATETIME NULL,
  `StrRemarks` VARCHAR(500) NULL,
  `StrDiscPer` DECIMAL(18,2) NULL,
  `StrDiscAmt` DECIMAL(18,2) NULL,
  `StrTotalAmount` DECIMAL(18,2) NULL,
  `StrExcise` DECIMAL(18,2) NULL,
  `StrTax` DECIMAL(18,2) NULL,
  `StrFreight` DECIMAL(18,2) NULL,
  `StrOther` DECIMAL(18,2) NULL,
  `StrMisc` DECIMAL(18,2) NULL,
  `StrRoundOff` DECIMAL(18,2) NULL,
  `StrGrandTotal` DECIMAL(18,2) NULL,
  `StrExcCode` VARCHAR(100) NULL,
  `StrTaxCode` VARCHAR(100) NULL,
  `StrFreightCode` VARCHAR(100) NULL,
  `StrOtherCode` VARCHAR(100) NULL,
  `StrMiscCode` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tStockReceiveDetail` (
  `CompId` VARCHAR(100) NULL,
  `StrStRecNo` VARCHAR(100) NULL,
  `StrSerial` INT NULL,
  `StrPrdCode` VARCHAR(100) NULL,
  `StrBatch` VARCHAR(100) NULL,
  `StrMfg` DATETIME NULL,
  `StrExp` DATETIME NULL,
  `StrQty` DECIMAL(18,2) NULL,
  `StrFree` DECIMAL(18,2) NULL,
  `StrDisc` DECIMAL(18,2) NULL,
  `StrMRP` DECIMAL(18,2) NULL,
  `StrRate` DECIMAL(18,2) NULL,
  `StrAmount` DECIMAL(18,2) NULL,
  `StrExcCode` VARCHAR(100) NULL,
  `StrExciseAmt` DECIMAL(18,2) NULL,
  `StrTaxCode` VARCHAR(100) NULL,
  `StrTaxAmt` DECIMAL(18,2) NULL,
  `StrRemark1` VARCHAR(100) NULL,
  `StrRemark2` VARCHAR(100) NULL,
  `StrAmtWoTax` DECIMAL(18,2) NULL,
  `StrAmtWoExc` DECIMAL(18,2) NULL,
  `StrStoreCode` VARCHAR(100) NULL,
  `StrMfgBy` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

CREATE TABLE `tTaxCreditNote` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `CnNo` VARCHAR(100) NULL,
  `CnTaxSerial` DECIMAL(18,2) NULL,
  `CnTaxCode` VARCHAR(100) NULL,
  `CnTaxAmount` DECIMAL(18,2) NULL,
  `CnTaxTax` DECIMAL(18,2) NULL,
  `CnTaxCess` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxDebitNote` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DnNo` VARCHAR(100) NULL,
  `DnTaxSerial` DECIMAL(18,2) NULL,
  `DnTaxCode` VARCHAR(100) NULL,
  `DnTaxAmount` DECIMAL(18,2) NULL,
  `DnTaxTax` DECIMAL(18,2) NULL,
  `DnTaxCess` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxJorGstInw` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `JvInwNo` VARCHAR(100) NULL,
  `JvInwTaxSerial` INT NULL,
  `JvInwTaxCode` VARCHAR(100) NULL,
  `JvInwTaxAmount` DECIMAL(18,2) NULL,
  `JvInwTaxTax` DECIMAL(18,2) NULL,
  `JvInwTaxCess` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxPo` (
  `CompId` VARCHAR(100) NULL,
  `PoOrderNo` VARCHAR(100) NULL,
  `PoTaxSerial` INT NULL,
  `PoTaxCode` VARCHAR(100) NULL,
  `PoTaxAmount` DECIMAL(18,2) NULL,
  `PoTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- positional insert widths differ: 7 values (frmPurchase.PurchaseModify.cs), 8 values (frmPurchase.VatTaxSave.cs, frmPurchase.GstTaxSave.cs, frmPurchase.ChallanToBill.cs, frmSale.BranchPurchaseSave.cs, frmTptPurchaseGeneral.cs)
-- added at run time (frmSettings): PurTaxCess
CREATE TABLE `tTaxPur` (
  `CompId` VARCHAR(100) NULL,
  `PurTaxInwardNo` VARCHAR(100) NULL,
  `PurTaxSerial` DECIMAL(18,2) NULL,
  `PurTaxCode` VARCHAR(100) NULL,
  `PurTaxAmount` DECIMAL(18,2) NULL,
  `PurTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

CREATE TABLE `tTaxPurCh` (
  `CompId` VARCHAR(100) NULL,
  `PchInwardNo` VARCHAR(100) NULL,
  `PchTaxSerial` INT NULL,
  `TaxCode` VARCHAR(100) NULL,
  `PchTaxAmount` DECIMAL(18,2) NULL,
  `PchTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxPurRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxPurRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxPurRet` (
  `CompId` VARCHAR(100) NULL,
  `PrtPurRetNo` VARCHAR(100) NULL,
  `PrtTaxSerial` INT NULL,
  `PrtTaxCode` VARCHAR(100) NULL,
  `PrtTaxAmount` DECIMAL(18,2) NULL,
  `PrtTaxTax` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxPurRetCh` (
  `CompId` VARCHAR(100) NULL,
  `PrcPurRetNo` VARCHAR(100) NULL,
  `PrcTaxSerial` INT NULL,
  `PrcTaxCode` VARCHAR(100) NULL,
  `PrcTaxAmount` DECIMAL(18,2) NULL,
  `PrcTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

CREATE TABLE `tTaxPurTpt` (
  `ThrPurRecvNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `ThrPurTaxCode` VARCHAR(100) NULL,
  `ThrPurTaxOnAmt` DECIMAL(18,2) NULL,
  `ThrPurTaxAmt` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxReplRec` (
  `CompId` VARCHAR(100) NULL,
  `RprTaxInwardNo` VARCHAR(100) NULL,
  `RprTaxSerial` INT NULL,
  `RprTaxCode` VARCHAR(100) NULL,
  `RprTaxAmount` DECIMAL(18,2) NULL,
  `RprTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- positional insert widths differ: 6 values (frmSaleHotel.TaxAndLedgerSave.cs, frmSaleHotel.TaxModify.cs), 7 values (frmSaleCounter.TaxExciseSave.cs), 8 values (ClassForAutoSync.cs, frmSale.VatTaxSave.cs, frmSale.GstTaxAndLedgerSave.cs, frmSale.ChallanToBill.cs, frmSaleBill.VatSaveAndModify.cs, frmSaleBill.cs, frmSaleCounterNew.TaxExciseSave.cs, frmSaleCounterResta.TaxExciseSave.cs, frmSyncData.BillPostingAndWorker.cs)
-- added at run time (frmSettings): SalTaxCess
CREATE TABLE `tTaxSale` (
  `CompId` VARCHAR(100) NULL,
  `SalTaxInvoiceNo` VARCHAR(100) NULL,
  `SalTaxSerial` DECIMAL(18,2) NULL,
  `SalTaxCode` VARCHAR(100) NULL,
  `SalTaxAmount` DECIMAL(18,2) NULL,
  `SalTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- in the order of frmSale's insert (8 values) and of its reads by position, as tTaxSale
-- added at run time (frmSettings): SchTaxCess
CREATE TABLE `tTaxSaleCh` (
  `CompId` VARCHAR(100) NULL,
  `SchTaxChallanNo` VARCHAR(100) NULL,
  `SchTaxSerial` VARCHAR(100) NULL,
  `SchTaxCode` VARCHAR(100) NULL,
  `SchTaxAmount` DECIMAL(18,2) NULL,
  `SchTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- in the order of frmSalePerforma's insert and of fillTaxGrid's reads by position
CREATE TABLE `tTaxSalePerf` (
  `CompId` VARCHAR(100) NULL,
  `SalpTaxInvoiceNo` VARCHAR(100) NULL,
  `SalpTaxSerial` INT NULL,
  `SalpTaxCode` VARCHAR(100) NULL,
  `SalpTaxAmount` DECIMAL(18,2) NULL,
  `SalpTaxTax` DECIMAL(18,2) NULL,
  `FnYrCode` VARCHAR(8) NOT NULL DEFAULT 'FNY10001'
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxSaleRateDiffCN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxSaleRateDiffDN` (
  `CompID` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxSaleRet` (
  `CompId` VARCHAR(100) NULL,
  `SrtTaxSaleRetNo` VARCHAR(100) NULL,
  `SrtTaxSerial` DECIMAL(18,2) NULL,
  `SrtTaxCode` VARCHAR(100) NULL,
  `SrtTaxAmount` DECIMAL(18,2) NULL,
  `SrtTaxTax` DECIMAL(18,2) NULL
);

CREATE TABLE `tTaxSo` (
  `SoTaxSerial` VARCHAR(100) NULL,
  `SoTaxOrderNo` VARCHAR(100) NULL,
  `SoTaxCode` VARCHAR(100) NULL,
  `SoTaxAmount` DECIMAL(18,2) NULL,
  `SoTaxTax` DECIMAL(18,2) NULL,
  `SoTaxCess` DECIMAL(18,2) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxStIssue` (
  `CompId` VARCHAR(100) NULL,
  `StiTaxStIssueNo` VARCHAR(100) NULL,
  `StiTaxSerial` INT NULL,
  `StiTaxCode` VARCHAR(100) NULL,
  `StiTaxAmount` DECIMAL(18,2) NULL,
  `StiTaxTax` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `tTaxStRec` (
  `CompId` VARCHAR(100) NULL,
  `StrTaxStRecNo` VARCHAR(100) NULL,
  `StrTaxSerial` INT NULL,
  `StrTaxCode` VARCHAR(100) NULL,
  `StrTaxAmount` DECIMAL(18,2) NULL,
  `StrTaxTax` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vConDetail` (
  `CompId` VARCHAR(100) NULL,
  `ConNo` VARCHAR(100) NULL,
  `ConSr` INT NULL,
  `ConType` VARCHAR(10) NULL,
  `ConLdgCode` VARCHAR(100) NULL,
  `ConAmount` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): ConCancel, ConVouEntType
CREATE TABLE `vContra` (
  `CompId` VARCHAR(100) NULL,
  `ConSno` INT NULL,
  `ConNo` VARCHAR(100) NULL,
  `ConDate` DATETIME NULL,
  `ConType` VARCHAR(10) NULL,
  `ConLdgCode` VARCHAR(100) NULL,
  `ConAmount` DECIMAL(18,2) NULL,
  `ConNarration` LONGTEXT NULL,
  `ConChNo` VARCHAR(100) NULL,
  `ConChDate` DATETIME NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): CnCancel, CnVouEntType, CnGstType, CnGstLedgRegType, CnTaxType
CREATE TABLE `vCreditNote` (
  `CompId` VARCHAR(100) NULL,
  `CnSno` INT NULL,
  `CnNo` VARCHAR(100) NULL,
  `CnDate` DATETIME NULL,
  `CnType` VARCHAR(10) NULL,
  `CnLdgCode` VARCHAR(100) NULL,
  `CnAmount` DECIMAL(18,2) NULL,
  `CnNarration` LONGTEXT NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vCrNoteDetail` (
  `CompId` VARCHAR(100) NULL,
  `CnNo` VARCHAR(100) NULL,
  `CnSr` INT NULL,
  `CnType` VARCHAR(10) NULL,
  `CnLdgCode` VARCHAR(100) NULL,
  `CnAmount` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): DnCancel, DnVouEntType, DnGstType, DnGstLedgRegType, DnTaxType
CREATE TABLE `vDebitNote` (
  `CompId` VARCHAR(100) NULL,
  `DnSno` INT NULL,
  `DnNo` VARCHAR(100) NULL,
  `DnDate` DATETIME NULL,
  `DnType` VARCHAR(10) NULL,
  `DnLdgCode` VARCHAR(100) NULL,
  `DnAmount` DECIMAL(18,2) NULL,
  `DnNarration` LONGTEXT NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vDrNoteDetail` (
  `CompId` VARCHAR(100) NULL,
  `DnNo` VARCHAR(100) NULL,
  `DnSr` INT NULL,
  `DnType` VARCHAR(10) NULL,
  `DnLdgCode` VARCHAR(100) NULL,
  `DnAmount` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vJorDetail` (
  `CompId` VARCHAR(100) NULL,
  `JorNo` VARCHAR(100) NULL,
  `JorSr` INT NULL,
  `JorType` VARCHAR(10) NULL,
  `JorLdgCode` VARCHAR(100) NULL,
  `JorAmount` DECIMAL(18,2) NULL
);

-- JvInwHsnCode is added after these (85); 8 values in frmVoucherEntry's insert
CREATE TABLE `vJorGstInwDetail` (
  `CompId` VARCHAR(100) NULL,
  `JvInwNo` VARCHAR(100) NULL,
  `JvInwSr` INT NULL,
  `JvInwType` VARCHAR(10) NULL,
  `JvInwLdgCode` VARCHAR(100) NULL,
  `JvInwAmount` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- positional inserts give 13 values (frmVoucherEntry.PaymentContraJournalSave.cs, frmIntrestCalc.cs), JournalType last
-- added at run time (frmSettings): JorCancel, JorVouEntType, JournalType
CREATE TABLE `vJournal` (
  `CompId` VARCHAR(100) NULL,
  `JorSno` INT NULL,
  `JorNo` VARCHAR(100) NULL,
  `JorDate` DATETIME NULL,
  `JorType` VARCHAR(10) NULL,
  `JorLdgCode` VARCHAR(100) NULL,
  `JorAmount` DECIMAL(18,2) NULL,
  `JorNarration` LONGTEXT NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- frmVoucherEntry's insert (15 values): the party line's Dr/Cr, ledger and amount head the voucher
CREATE TABLE `vJournalGstInw` (
  `CompID` VARCHAR(100) NULL,
  `JvInwSno` INT NULL,
  `JvInwNo` VARCHAR(100) NULL,
  `JvInwDate` DATETIME NULL,
  `JvInwType` VARCHAR(10) NULL,
  `JvInwLdgCode` VARCHAR(100) NULL,
  `JvInwAmount` DECIMAL(18,2) NULL,
  `JvInwNarration` VARCHAR(500) NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `JvInwCancel` BOOLEAN default 0 NOT NULL,
  `JvInwVouEntType` VARCHAR(20) NULL,
  `JvInwGstType` VARCHAR(20) NULL,
  `JvInwGstLedgRegType` VARCHAR(20) NULL,
  `JvInwTaxType` VARCHAR(20) NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vPayDetail` (
  `CompId` VARCHAR(100) NULL,
  `PayNo` VARCHAR(100) NULL,
  `PaySr` INT NULL,
  `PayType` VARCHAR(10) NULL,
  `PayLdgCode` VARCHAR(100) NULL,
  `PayAmount` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): PayCancel, PayVouEntType
CREATE TABLE `vPayment` (
  `CompId` VARCHAR(100) NULL,
  `PaySno` INT NULL,
  `PayNo` VARCHAR(100) NULL,
  `PayDate` DATETIME NULL,
  `PayType` VARCHAR(10) NULL,
  `PayLdgCode` VARCHAR(100) NULL,
  `PayAmount` DECIMAL(18,2) NULL,
  `PayNarration` LONGTEXT NULL,
  `PayChNo` VARCHAR(100) NULL,
  `PayChDate` DATETIME NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- added at run time (frmSettings): FnYrCode
CREATE TABLE `vRecDetail` (
  `CompId` VARCHAR(100) NULL,
  `RecNo` VARCHAR(100) NULL,
  `RecSr` INT NULL,
  `RecType` VARCHAR(10) NULL,
  `RecLdgCode` VARCHAR(100) NULL,
  `RecAmount` DECIMAL(18,2) NULL
);

-- added at run time (frmSettings): VouManNo, RecCancel, RecVouEntType, FnYrCode
CREATE TABLE `vReceipt` (
  `CompId` VARCHAR(100) NULL,
  `RecSno` INT NULL,
  `RecNo` VARCHAR(100) NULL,
  `RecDate` DATETIME NULL,
  `RecType` VARCHAR(10) NULL,
  `RecLdgCode` VARCHAR(100) NULL,
  `RecAmount` DECIMAL(18,2) NULL,
  `RecNarration` LONGTEXT NULL,
  `RecChNo` VARCHAR(100) NULL,
  `RecChDate` DATETIME NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);

-- vReceipt's layout, then the cancel flag and the voucher entry type (frmVoucherEntry's insert, 14 values)
CREATE TABLE `vReceiptOther` (
  `CompId` VARCHAR(100) NULL,
  `RecOtSno` INT NULL,
  `RecOtNo` VARCHAR(100) NULL,
  `RecOtDate` DATETIME NULL,
  `RecOtType` VARCHAR(10) NULL,
  `RecOtLdgCode` VARCHAR(100) NULL,
  `RecOtAmount` DECIMAL(18,2) NULL,
  `RecOtNarration` VARCHAR(500) NULL,
  `RecOtChNo` VARCHAR(20) NULL,
  `RecOtChDate` DATETIME NULL,
  `VouManNo` varchar(20) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL,
  `RecOtCancel` BOOLEAN default 0 NOT NULL,
  `RecOtVouEntType` VARCHAR(20) NULL
);

CREATE TABLE `vRecOtherDetail` (
  `CompId` VARCHAR(100) NULL,
  `RecOtNo` VARCHAR(100) NULL,
  `RecOtSr` INT NULL,
  `RecOtType` VARCHAR(10) NULL,
  `RecOtLdgCode` VARCHAR(100) NULL,
  `RecOtAmount` DECIMAL(18,2) NULL,
  `FnYrCode` varchar(8) default 'FNY10001' NOT NULL
);


-- Report tables the sale/stock report screens fill before they open their viewer (positional
-- inserts: frmWrbStockAndSalesAnalysis.ForIns, frmPrintingPendingJobAgOrder.InsData).
CREATE TABLE `rStsSalesStateWrb` (
  `CompId` VARCHAR(100) NULL,
  `Sno` VARCHAR(100) NULL,
  `Product` VARCHAR(200) NULL,
  `OpenQ` VARCHAR(100) NULL,
  `OpenP` VARCHAR(100) NULL,
  `OpenN` VARCHAR(100) NULL,
  `PurcQ` VARCHAR(100) NULL,
  `PurcP` VARCHAR(100) NULL,
  `PurcN` VARCHAR(100) NULL,
  `SaleQ` VARCHAR(100) NULL,
  `SaleP` VARCHAR(100) NULL,
  `SaleN` VARCHAR(100) NULL,
  `CloseQ` VARCHAR(100) NULL,
  `CloseP` VARCHAR(100) NULL,
  `CloseN` VARCHAR(100) NULL,
  `TotSaleBL` VARCHAR(100) NULL,
  `TotSaleLPL` VARCHAR(100) NULL,
  `StartDate` VARCHAR(100) NULL,
  `EndDate` VARCHAR(100) NULL,
  `TotPurBL` VARCHAR(100) NULL,
  `TotPurLPL` VARCHAR(100) NULL
);
CREATE TABLE `rPrnPendingJob` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `DateFrom` DATETIME NULL,
  `DateTo` DATETIME NULL,
  `Sno` INT NULL,
  `LdgCode` VARCHAR(100) NULL,
  `PrdCode` VARCHAR(100) NULL,
  `PjOrderNo` VARCHAR(200) NULL,
  `OrderDate` DATETIME NULL,
  `PendingQty` DECIMAL(18,3) NULL
);

-- Insert Into tRansact Values (CompID, FnYrCode, TranType, Status, Party, TranNo, TranDate,
-- Amount, UserCode, EntryTime): the log every voucher save, modify and delete writes; all but
-- the first two are stored encrypted (CryptorEngine.Encrypt).
CREATE TABLE `tRansact` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `TranType` VARCHAR(500) NULL,
  `Status` VARCHAR(500) NULL,
  `Party` VARCHAR(500) NULL,
  `TranNo` VARCHAR(500) NULL,
  `TranDate` VARCHAR(500) NULL,
  `Amount` VARCHAR(500) NULL,
  `UserCode` VARCHAR(500) NULL,
  `EntryTime` VARCHAR(500) NULL
);

-- Tables the code names only in the settings screen's year-data delete and year copy
-- (frmSettings LstTables: `Delete from X Where CompId=… and FnYrCode=…`, `Insert Into … Select *`);
-- no screen of the program writes them. The job issue's print picks by IssueNo.
CREATE TABLE `tExcRepIssue` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

CREATE TABLE `tMfgCnvr` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

-- a conversion's products made (frmMfgConversion)
CREATE TABLE `tMfgCnvrDetail` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `CnvNo` VARCHAR(20) NULL,
  `CnvPrdCode` VARCHAR(100) NULL,
  `CnvBatchNo` VARCHAR(100) NULL,
  `CnvQty` decimal(12,3) NULL
);

-- a conversion's products used up (frmMfgConversion)
CREATE TABLE `tMfgCnvrMainDetail` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `CnvNo` VARCHAR(20) NULL,
  `CnvPrdCode` VARCHAR(100) NULL,
  `CnvBatchNo` VARCHAR(100) NULL,
  `CnvQty` decimal(12,3) NULL
);

CREATE TABLE `tMfgConversion` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `CnvSno` INT NULL,
  `CnvNo` VARCHAR(20) NULL,
  `CnvDate` DATETIME NULL,
  `CnvStoreCode` VARCHAR(20) NULL
);

-- a finished product's raw materials per FrmBaseQty made; the lines are tPrnFormulationDetails
CREATE TABLE `tPrnFormulation` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `FrmSno` INT NULL,
  `FrmNo` VARCHAR(20) NULL,
  `FrmDate` DATETIME NULL,
  `FrmFinPrdCode` VARCHAR(100) NULL,
  `FrmBaseQty` decimal(12,3) NULL
);

CREATE TABLE `tPrnIssue` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `IssueNo` VARCHAR(20) NULL,
  `IssSno` INT NULL,
  `IssueDate` DATETIME NULL,
  `JcNo` VARCHAR(20) NULL,
  `IssStoreCode` VARCHAR(20) NULL
);

CREATE TABLE `tPrnJobProcess` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
);

CREATE TABLE `tPrnReturn` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `RetSno` INT NULL,
  `RetNo` VARCHAR(20) NULL,
  `RetDate` DATETIME NULL,
  `IssueNo` VARCHAR(20) NULL,
  `RetStoreCode` VARCHAR(20) NULL
);

-- one product/batch (StmFrom*) split into the products/batches of tPrnSingleToMultiTransferDetails
CREATE TABLE `tPrnSingleToMultiTransfer` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `StmSno` INT NULL,
  `StmNo` VARCHAR(20) NULL,
  `StmDate` DATETIME NULL,
  `StmStoreCode` VARCHAR(20) NULL,
  `StmFromPrdCode` VARCHAR(100) NULL,
  `StmFromBatchNo` VARCHAR(100) NULL,
  `StmFromQty` decimal(12,3) NULL
);

CREATE TABLE `tTaxRepIssue` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
);
