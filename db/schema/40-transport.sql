-- Transport tables (tpt*).
-- Column order follows the positional inserts of the code; columns the program adds itself
-- (IF COL_LENGTH ... alter table ... add, in frmSettings) are not here.

-- Column order follows the positional inserts (frmTptBookingDocket.Save.cs: 72 values; the program adds
-- DocPartyRefNo … DocSeries in 85-program-updates.sql). DocId is an identity: a positional insert
-- leaves it out, as in SQL Server, and `Select *` reads it first (the screens read from index 3).
CREATE TABLE `tptBookingDocket` (
  `DocId` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `DocBookingNo` VARCHAR(20) NULL,
  `DocBookingDate` DATETIME NULL,
  `DocLrNo` VARCHAR(20) NULL,
  `DocLrDate` DATETIME NULL,
  `DocParty` VARCHAR(10) NULL,
  `DocFromStn` VARCHAR(10) NULL,
  `DocToStn` VARCHAR(10) NULL,
  `DocPartyBillNo` VARCHAR(50) NULL,
  `DocPartyBillDate` DATETIME NULL,
  `DocDeleveryMode` VARCHAR(20) NULL,
  `DocPayMode` VARCHAR(20) NULL,
  `DocConsignee` VARCHAR(10) NULL,
  `DocConsignor` VARCHAR(10) NULL,
  `DocCatCode` VARCHAR(10) NULL,
  `DocNoOfCase` BIGINT NOT NULL DEFAULT 0,
  `DocBillingOn` VARCHAR(20) NULL,
  `DocActualWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DocChargedWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DocUntCode` VARCHAR(10) NULL,
  `DocRate` DECIMAL(12,4) NOT NULL DEFAULT 0,
  `DocFreight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocHamali` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocLocal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocLrCharges` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocDoorDeleveryCharge` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocPackAndForw` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocCOD` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocTotalAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocTaxCode` VARCHAR(10) NULL,
  `DocTax` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocChallan` BOOLEAN NOT NULL DEFAULT 0,
  `DocInvoice` BOOLEAN NOT NULL DEFAULT 0,
  `DocDelevery` BOOLEAN NOT NULL DEFAULT 0,
  `DocDeleveryDoneBy` VARCHAR(50) NULL,
  `DocOther1` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocOther2` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocOther3` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocDeleveryDate` DATETIME NULL,
  `DocInvoiceNo` VARCHAR(20) NULL
);

-- added at run time (frmSettings): DocUrOthCharges, DocUrLoadingAmt, DocUrExtraAmt
CREATE TABLE `tptBookingDocketDelvDet` (
  `DocBookingNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  -- the docket's unloading report (UR), as the GR/LR register's delivered GRs read it
  `DocUrNo` VARCHAR(20) NULL,
  `DocUrDate` DATETIME NULL,
  `DocUrUnLoadAmt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocUrDetenAmt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocUrDeducAmtShort` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DocUrDeducAmtDiamage` DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- the categories of a GR when more than one is booked (frmTptBookingDocket.Save.cs)
CREATE TABLE `tptBookingDocketDetail` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `DocSerial` INT NOT NULL DEFAULT 0,
  `DocBookingNo` VARCHAR(20) NULL,
  `DocCatCode` VARCHAR(10) NULL,
  `DocUntCode` VARCHAR(10) NULL,
  `DocNoOfCase` BIGINT NOT NULL DEFAULT 0,
  `DocActualWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DocChargedWeight` DECIMAL(12,3) NOT NULL DEFAULT 0
);

-- added at run time (frmSettings): DorTdsCode, DorTdsAmt. DorLabour, DorCartage, DorOtherCharges: the
-- delivery charges frmTptBookedListDelivery reads of a received GR (V_TptDocRecvWithDelvDetails)
CREATE TABLE `tptBookingRecvdDocketDelvDet` (
  `DorBookingNo` VARCHAR(100) NULL,
  `DorUrNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `DorLabour` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorCartage` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorOtherCharges` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `FnYrCode` VARCHAR(8) NULL,
  -- the delivery screen of received GRs (frmTptDocketRecvdDelevery): its unloading report's date
  `DorUrDate` DATETIME NULL
);

-- the booking screen (frmTptBooking) writes it naming its columns; the program adds LhcNo …
-- TdsVehCode in 85-program-updates.sql. V_TptBooking gives the columns in the order the screen reads them.
CREATE TABLE `tptBookingRegister` (
  `BookingNo` VARCHAR(20) NULL,
  `BookingDate` DATETIME NULL,
  `LrNo` VARCHAR(20) NULL,
  `LrDate` DATETIME NULL,
  `Party` VARCHAR(10) NULL,
  `FromStation` VARCHAR(10) NULL,
  `GrossAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `AdvanceRecv` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `MamulPaid` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `LoadingTpt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `RemarksTpt` VARCHAR(100) NULL,
  `Freight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `AdvancePaid` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `Commission` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `CommMode` VARCHAR(10) NULL,
  `MamulRecd` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `LoadingVeh` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `Broker` VARCHAR(10) NULL,
  `VehCode` VARCHAR(10) NULL,
  `ReachDate` DATETIME NULL,
  `ReceivingDate` DATETIME NULL,
  `CompId` VARCHAR(8) NULL,
  `DeliveryDate` DATETIME NULL,
  `RemarksVeh` VARCHAR(100) NULL,
  `Particulars` VARCHAR(100) NULL,
  `NoOfCase` BIGINT NOT NULL DEFAULT 0,
  `Weight` VARCHAR(20) NULL,
  `PayMode` VARCHAR(20) NULL,
  `BillNo` VARCHAR(50) NULL,
  `BillDate` DATETIME NULL,
  `AdvanceRecvType` VARCHAR(10) NULL,
  `ExtraDaysTpt` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `ExtraRateTpt` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `ExtraAmountTpt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `ExtraTypeTpt` VARCHAR(20) NULL,
  `ShortAmtTpt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `ExtraDaysVeh` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `ExtraRateVeh` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `ExtraAmountVeh` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `ExtraTypeVeh` VARCHAR(20) NULL,
  `ShortAmtVeh` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `FnYrCode` VARCHAR(8) NULL,
  `VehType` VARCHAR(50) NULL,
  `ToStation` VARCHAR(10) NULL,
  `Consignee` VARCHAR(20) NULL,
  `Consignor` VARCHAR(20) NULL,
  -- the labour of a booking, as the receipt/payment bill lists and the transport bill read it
  `LabourTpt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `LabourVeh` DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- Column order follows the positional inserts (frmTptDocketChallan.cs, frmTptBookingDocket.Save.cs: 49 values;
-- the program adds tSchRoadPermit … tSchChallanRecvNo in 85-program-updates.sql).
CREATE TABLE `tptDocChallan` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tSchSno` INT NOT NULL DEFAULT 0,
  `tSchChallanNo` VARCHAR(20) NULL,
  `tSchChallanDate` DATETIME NULL,
  `tSchLdgCode` VARCHAR(10) NULL,
  `tSchVehCode` VARCHAR(10) NULL,
  `tSchGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchRemarks` VARCHAR(100) NULL
);

-- the cash/bank a challan's vehicle advance is paid from (frmTptDocketChallan.SaveChallan), for a
-- POD that posts the vehicle ledgers later (VehLedgerEffectAfterPODReqrd: VehLedgersAfterPod)
CREATE TABLE `tptDocChallanCashBank` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tSchChallanNo` VARCHAR(20) NULL,
  `tSchCashBank` VARCHAR(10) NULL
);

-- positional inserts of 12 values (frmTptDocketChallan.cs, frmTptBookingDocket.Save.cs); the program adds
-- tSchEntType … tSchOtherChrgs in 85-program-updates.sql.
CREATE TABLE `tptDocChallanDetails` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tSchChallanNo` VARCHAR(20) NULL,
  `tSchLrNo` VARCHAR(20) NULL,
  `tSchAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchRemarks` VARCHAR(100) NULL
);

-- positional inserts of 23 values (frmTptDocketChallanReceive.SAVE); the program adds tSchrFreightTot …
-- tSchrPhdCode in 85-program-updates.sql.
CREATE TABLE `tptDocChallanReceive` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tSchrSno` INT NOT NULL DEFAULT 0,
  `tSchrRecvNo` VARCHAR(20) NULL,
  `tSchrRecvDate` DATETIME NULL,
  `tSchrChallanNo` VARCHAR(20) NULL,
  `tSchrChallanDate` DATETIME NULL,
  `tSchrLdgCode` VARCHAR(10) NULL,
  `tSchrVehCode` VARCHAR(10) NULL,
  `tSchrGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchrRemarks` VARCHAR(100) NULL,
  `tSchrTotalCase` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchrTotalWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tSchrNoOfCaseShort` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchrWeightShort` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tSchrUnitShort` VARCHAR(10) NULL,
  `tSchrNoOfCaseDiamage` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchrWeightDiamage` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tSchrUnitDiamage` VARCHAR(10) NULL
);

-- positional inserts of 39 values (frmTptDocketChallanReceive.SAVE); the program adds DorBookingNo …
-- DorThrRecvNo in 85-program-updates.sql. The delivery register reads DorDemmurage … DorDeleveryDate.
CREATE TABLE `tptDocChallanReceiveDetails` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tSchrRecvNo` VARCHAR(20) NULL,
  `DorSerial` INT NOT NULL DEFAULT 0,
  `DorLrNo` VARCHAR(20) NULL,
  `DorLrDate` DATETIME NULL,
  `DorToStation` VARCHAR(10) NULL,
  `DorConsignee` VARCHAR(10) NULL,
  `DorConsignor` VARCHAR(10) NULL,
  `DorCatCode` VARCHAR(10) NULL,
  `DorNoOfCase` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorActualWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DorChargedWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DorUntCode` VARCHAR(10) NULL,
  `DorBillingOn` VARCHAR(20) NULL,
  `DorDeleveryMode` VARCHAR(20) NULL,
  `DorPayMode` VARCHAR(20) NULL,
  `DorFreight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorRemarks` VARCHAR(100) NULL,
  `DorDeleveryCharges` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorFromStn` VARCHAR(10) NULL,
  `DorDemmurage` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorTotalAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorTax` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DorDeleveryDate` DATETIME NULL,
  `DorDeleveryDoneBy` VARCHAR(50) NULL
);

-- added at run time (frmSettings): tSchcCommBaseOn. The commission taken on a receipt
-- (frmTptDocChallanRecvCommDetails): its % of the basis and its amount.
CREATE TABLE `tptDocChallanRecvCommDet` (
  `tSchrRecvNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tSchcCommPer` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchcCommission` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchcRemarks` VARCHAR(100) NULL
);

-- the challan receipt screen in its issue-to-third-party mode: a positional insert of 24 values
-- (frmTptDocketChallanReceive.SAVE, the destination last); the program adds tIthrPhdCode.
CREATE TABLE `tptDocChRecIssToThr` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tIthrSno` INT NOT NULL DEFAULT 0,
  `tIthrRecvNo` VARCHAR(20) NULL,
  `tIthrRecvDate` DATETIME NULL,
  `tIthrChallanNo` VARCHAR(20) NULL,
  `tIthrChallanDate` DATETIME NULL,
  `tIthrLdgCode` VARCHAR(10) NULL,
  `tIthrVehCode` VARCHAR(10) NULL,
  `tIthrGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrRemarks` VARCHAR(100) NULL,
  `tIthrTotalCase` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrTotalWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tIthrNoOfCaseShort` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrWeightShort` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tIthrUnitShort` VARCHAR(10) NULL,
  `tIthrNoOfCaseDiamage` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrWeightDiamage` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `tIthrUnitDiamage` VARCHAR(10) NULL,
  `tIthrFreightTot` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrDoorDelvTot` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrOtherChrgsTot` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrDestiCode` VARCHAR(10) NULL
);

-- the same for an issue to a third party
CREATE TABLE `tptDocChRecIssToThrCommDet` (
  `tIthrRecvNo` VARCHAR(100) NULL,
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `tIthrcCommBaseOn` VARCHAR(20) NOT NULL DEFAULT 'Freight',
  `tIthrcCommPer` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrcCommission` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tIthrcRemarks` VARCHAR(100) NULL
);

-- its GRs: the same positional insert of 39 values as tptDocChallanReceiveDetails, the last column the
-- receipt the GR came in on.
CREATE TABLE `tptDocChRecIssToThrDetails` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `tIthrRecvNo` VARCHAR(20) NULL,
  `DotSerial` INT NOT NULL DEFAULT 0,
  `DotLrNo` VARCHAR(20) NULL,
  `DotLrDate` DATETIME NULL,
  `DotToStation` VARCHAR(10) NULL,
  `DotConsignee` VARCHAR(10) NULL,
  `DotConsignor` VARCHAR(10) NULL,
  `DotCatCode` VARCHAR(10) NULL,
  `DotNoOfCase` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotActualWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DotChargedWeight` DECIMAL(12,3) NOT NULL DEFAULT 0,
  `DotUntCode` VARCHAR(10) NULL,
  `DotBillingOn` VARCHAR(20) NULL,
  `DotDeleveryMode` VARCHAR(20) NULL,
  `DotPayMode` VARCHAR(20) NULL,
  `DotFreight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotRemarks` VARCHAR(100) NULL,
  `DotDeleveryCharges` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotFromStn` VARCHAR(10) NULL,
  `DotDemmurage` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotTotalAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotTax` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotDeleveryDate` DATETIME NULL,
  `DotDeleveryDoneBy` VARCHAR(50) NULL,
  `DotBookingNo` VARCHAR(40) NULL,
  `DotTransitLRNo` VARCHAR(28) NULL,
  `DotBilledConsignee` INT NOT NULL DEFAULT 0,
  `DotBilledParty` INT NOT NULL DEFAULT 0,
  `DotBilledConsigneeInvNo` VARCHAR(20) NULL,
  `DotBilledPartyInvNo` VARCHAR(20) NULL,
  `DotAgentCode` VARCHAR(10) NULL,
  `DotRate` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotPrivateMark` VARCHAR(50) NULL,
  `DotDoorDelvChrg` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `DotOtherChrg` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `tSchrRecvNo` VARCHAR(20) NULL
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

-- positional inserts of 11 values (frmTptBookingDocket.Save.cs, frmTptBookingDocketOther.Save.cs); the program adds FnYrCode.
CREATE TABLE `tptLRdetail` (
  `CompId` VARCHAR(8) NULL,
  `LRNo` VARCHAR(20) NULL,
  `LRDate` DATETIME NULL,
  `Party` VARCHAR(10) NULL,
  `BookingNo` VARCHAR(20) NULL,
  `LRAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `InvoiceNo` VARCHAR(20) NULL,
  `Available` INT NOT NULL DEFAULT 1,
  `ToStnCode` VARCHAR(10) NULL,
  `VehCode` VARCHAR(10) NULL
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

-- positional insert of 7 values (frmTptVehBooking.SaveData, vehicle entry on billing)
CREATE TABLE `tptLrDetailVehBookSelf` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `Party` VARCHAR(10) NULL,
  `VehBookingNo` VARCHAR(20) NULL,
  `LRNo` VARCHAR(20) NULL,
  `InvoiceNo` VARCHAR(20) NULL,
  `Available` INT NOT NULL DEFAULT 1
);

-- money receipts: GSTR-1's B2B list (frmGSTR1B2B, company subtype ReceiptOnly) reads them by
-- date; the receipt print picks one by MrcNo; the year-data delete and copy by CompId, FnYrCode
CREATE TABLE `tptMoneyReceipt` (
  `LdgCode` VARCHAR(100) NULL,
  `MrcTaxCode` VARCHAR(100) NULL,
  `CompID` VARCHAR(100) NULL,
  `MrcGstType` varchar(20) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `MrcNo` VARCHAR(20) NULL,
  `MrcDate` DATETIME NULL,
  `MrcGRNo` VARCHAR(20) NULL,
  `MrcTaxType` VARCHAR(20) NULL,
  `MrcFreight` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `MrcTaxAmt` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `MrcGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0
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
  `SdrSno` INT NULL,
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
  `tpSalAmount` DECIMAL(12,2) NULL,
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL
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

-- an own vehicle's other expenses (frmTptVehOtherExpensesSelf): one entry a number, its amount
-- and expense ledger by head; the program adds VehEMI … MaintenLdgCode (frmSettings) as well.
CREATE TABLE `tptVehOtherDetailSelf` (
  `CompID` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `VehExpNo` VARCHAR(20) NULL,
  `VehExpDate` DATETIME NULL,
  `VehVehicleNo` VARCHAR(10) NULL,
  `VehCashBank` VARCHAR(10) NULL,
  `VehInsurance` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehPermit` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehTyre` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehSalary` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehFitness` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehEMI` DECIMAL(10,2) NOT NULL DEFAULT 0,
  `VehRoadTax` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehMaintenance` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehSpareParts` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `InsurLdgCode` VARCHAR(10) NULL,
  `PermitLdgCode` VARCHAR(10) NULL,
  `TyreLdgCode` VARCHAR(10) NULL,
  `SalaryLdgCode` VARCHAR(10) NULL,
  `FitnessLdgCode` VARCHAR(10) NULL,
  `EmiLdgCode` VARCHAR(10) NULL,
  `RoadTaxLdgCode` VARCHAR(10) NULL,
  `MaintenLdgCode` VARCHAR(10) NULL,
  `VehSparParLdgCode` VARCHAR(10) NULL,
  `VehTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `VehRemarks` VARCHAR(100) NULL
);

-- modes of transport a GR can name (frmTptBookingDocket, when TptTransportModeInBoookingReqrd)
CREATE TABLE `mModeOfTransport` (
  `MotCode` VARCHAR(10) NULL,
  `MotName` VARCHAR(50) NULL
);

-- cover notes: the settings screen's database update makes CvnInvoiceNo the key; its year-data
-- delete and copy (LstTables) pick rows by CompId and FnYrCode. A covering letter
-- (frmTptCoverLetter): its party and text, and in its details the bills or GRs it lists.
CREATE TABLE `tptCoverNote` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `CvnInvoiceNo` VARCHAR(100) NOT NULL,
  `CvnDate` DATETIME NULL,
  `CvnLdgCode` VARCHAR(10) NULL,
  `CvnSubject` VARCHAR(200) NULL,
  `CvnRemarks` VARCHAR(500) NULL,
  `CvnTotalAmount` DECIMAL(12,2) NOT NULL DEFAULT 0
);

CREATE TABLE `tptCoverNoteDetails` (
  `CompId` VARCHAR(100) NULL,
  `FnYrCode` VARCHAR(100) NULL,
  `CvnInvoiceNo` VARCHAR(100) NULL,
  `CvnSerial` INT NOT NULL DEFAULT 0,
  `CvnDocType` VARCHAR(10) NULL,
  `CvnDocNo` VARCHAR(20) NULL,
  `CvnDocDate` DATETIME NULL,
  `CvnAmount` DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- The settings screen's year-data delete and year copy (frmSettings LstTables) pick these by
-- CompId and FnYrCode. A supplementary bill (frmTptSupplementryBill): the % of the GR amounts
-- billed again to a party, its GRs in the details; its print picks by SppInvoiceNo.
CREATE TABLE `tptSupplementryInvoice` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `SppInvoiceNo` VARCHAR(20) NULL,
  `SppInvoiceDate` DATETIME NULL,
  `SppLdgCode` VARCHAR(10) NULL,
  `SppPer` DECIMAL(6,2) NOT NULL DEFAULT 0,
  `SppGrandTotal` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SppRemarks` VARCHAR(100) NULL
);

CREATE TABLE `tptSupplementryInvoiceDetails` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `SppInvoiceNo` VARCHAR(20) NULL,
  `SppSerial` INT NOT NULL DEFAULT 0,
  `SppBookingNo` VARCHAR(20) NULL,
  `SppLrNo` VARCHAR(20) NULL,
  `SppGrAmount` DECIMAL(12,2) NOT NULL DEFAULT 0,
  `SppAmount` DECIMAL(12,2) NOT NULL DEFAULT 0
);

-- an own vehicle's trip (frmTptTripCreation) and its bookings (tptVehBookingSelf.VehTripNo)
CREATE TABLE `tptTripManage` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `TrpNo` VARCHAR(20) NULL,
  `TrpDate` DATETIME NULL,
  `TrpVehCode` VARCHAR(10) NULL,
  `TrpRemarks` VARCHAR(100) NULL
);

CREATE TABLE `tptTripManageDetail` (
  `CompId` VARCHAR(8) NULL,
  `FnYrCode` VARCHAR(8) NULL,
  `TrpNo` VARCHAR(20) NULL,
  `TrpSerial` INT NOT NULL DEFAULT 0,
  `TrpBookingNo` VARCHAR(20) NULL
);
