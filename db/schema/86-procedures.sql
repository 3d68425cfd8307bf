-- Stored procedures the program calls (OleDbCommand with CommandType.StoredProcedure; the
-- stand-in sends them as CALL name(?, ...) with the parameters in the order the code adds them).

-- frmLedger.SaveLedger2: @CompId, @LdgCode, @ReverseCharge, @HsnCode, @cLogo, @cWaterMark,
-- @LdgSezApplicable; the logo and watermark are read back as LdgPhoto and LdgSignature.
CREATE PROCEDURE SP_mLedger2(pCompId varchar(8), pLdgCode varchar(20), pReverseCharge varchar(20), pHsnCode varchar(20), pLogo LONGBLOB, pWaterMark LONGBLOB, pSez BOOLEAN)
INSERT INTO mLedger2 (CompId, LdgCode, ReverseCharge, HsnCode, LdgPhoto, LdgSignature, LdgSezApplicable)
VALUES (pCompId, pLdgCode, pReverseCharge, pHsnCode, pLogo, pWaterMark, pSez);

CREATE PROCEDURE SP_mLedger2Modi(pCompId varchar(8), pLdgCode varchar(20), pReverseCharge varchar(20), pHsnCode varchar(20), pLogo LONGBLOB, pWaterMark LONGBLOB, pSez BOOLEAN)
UPDATE mLedger2 SET ReverseCharge = pReverseCharge, HsnCode = pHsnCode, LdgPhoto = pLogo, LdgSignature = pWaterMark, LdgSezApplicable = pSez
WHERE LdgCode = pLdgCode;

-- frmTptPurchase.cbConsignor_Leave, frmTptDocketChallanReceive and frmConsignee: a new consignor or
-- consignee (@CompId, @ConCode, @ConType, @ConName, @ConAdd1, @ConAdd2, @ConPhone, @ConMobile,
-- @ConContPerson, @ConConPerMob, @ConTinNo, @ConCstNo, @ConPlace, @ConAdd3); the screens read it
-- back from mConsignee by ConName and ConType.
CREATE PROCEDURE spConsignee(pCompId varchar(8), pConCode varchar(20), pConType varchar(100), pConName varchar(100), pConAdd1 varchar(100), pConAdd2 varchar(100), pConPhone varchar(100), pConMobile decimal(12,0), pConContPerson varchar(100), pConConPerMob decimal(12,0), pConTinNo varchar(100), pConCstNo varchar(20), pConPlace varchar(50), pConAdd3 varchar(80))
INSERT INTO mConsignee (CompId, ConCode, ConType, ConName, ConAdd1, ConAdd2, ConPhone, ConMobile, ConContPerson, ConConPerMob, ConTinNo, ConCstNo, ConPlace, ConAdd3)
VALUES (pCompId, pConCode, pConType, pConName, pConAdd1, pConAdd2, pConPhone, pConMobile, pConContPerson, pConConPerMob, pConTinNo, pConCstNo, pConPlace, pConAdd3);

-- frmPurchase.SavePurchase (a bill): the bill's header, its 46 parameters in tPurchase's column
-- order (the columns frmSettings adds last: series, cash and other discounts, cess, TCS).
CREATE PROCEDURE SP_Pur(pCompId varchar(100), pPurSNo bigint, pPurInwardNo varchar(100), pPurInwardDate datetime, pPurInvoiceNo varchar(100), pPurInvoiceDate datetime,
  pPurLdgCode varchar(100), pPurOrderNo varchar(100), pPurOrderDate datetime, pPurChallanNo varchar(100), pPurChallanDate datetime, pPurTptCode varchar(100),
  pPurWayBill varchar(100), pPurBox varchar(100), pPurWeight varchar(100), pPurLRNo varchar(100), pPurLRDate datetime, pPurRemarks varchar(500),
  pPurDiscPer decimal(18,2), pPurDiscAmt decimal(18,2), pPurAmount decimal(18,2), pPurExcise decimal(18,2), pPurTax decimal(18,2), pPurFreight decimal(18,2),
  pPurOther decimal(18,2), pPurMisc decimal(18,2), pPurRoundOff decimal(18,2), pPurGrandTotal decimal(18,2), pPurExcCode varchar(100), pPurTaxCode varchar(100),
  pPurFreightCode varchar(100), pPurOtherCode varchar(100), pPurMiscCode varchar(100), pPurTaxType varchar(100), pPurDueDate datetime, pPurCod BOOLEAN,
  pPurTotalQty decimal(10,2), pFnYrCode varchar(8), pPurSeries varchar(25), pPurCashDiscPer decimal(6,3), pPurCashDiscAmt decimal(12,2), pPurOtherDiscPer decimal(6,3),
  pPurOtherDiscAmt decimal(12,2), pPurCessTot decimal(12,2), pPurTcsCode varchar(10), pPurTcs decimal(12,2))
INSERT INTO tPurchase (CompId, PurSno, PurInwardNo, PurInwardDate, PurInvoiceNo, PurInvoiceDate, PurLdgCode, PurOrderNo, PurOrderDate, PurChallanNo, PurChallanDate,
  PurTptCode, PurWayBill, PurBox, PurWeight, PurLRNo, PurLRDate, PurRemarks, PurDiscPer, PurDiscAmt, PurTotalAmount, PurExcise, PurTax, PurFreight, PurOther, PurMisc,
  PurRoundOff, PurGrandTotal, PurExcCode, PurTaxCode, PurFreightCode, PurOtherCode, PurMiscCode, PurTaxType, PurDueDate, PurCOD, PurTotalQty, FnYrCode, PurSeries,
  PurCashDiscPer, PurCashDiscAmt, PurOtherDiscPer, PurOtherDiscAmt, PurCessTot, PurTcsCode, PurTcs)
VALUES (pCompId, pPurSNo, pPurInwardNo, pPurInwardDate, pPurInvoiceNo, pPurInvoiceDate, pPurLdgCode, pPurOrderNo, pPurOrderDate, pPurChallanNo, pPurChallanDate,
  pPurTptCode, pPurWayBill, pPurBox, pPurWeight, pPurLRNo, pPurLRDate, pPurRemarks, pPurDiscPer, pPurDiscAmt, pPurAmount, pPurExcise, pPurTax, pPurFreight, pPurOther, pPurMisc,
  pPurRoundOff, pPurGrandTotal, pPurExcCode, pPurTaxCode, pPurFreightCode, pPurOtherCode, pPurMiscCode, pPurTaxType, pPurDueDate, pPurCod, pPurTotalQty, pFnYrCode, pPurSeries,
  pPurCashDiscPer, pPurCashDiscAmt, pPurOtherDiscPer, pPurOtherDiscAmt, pPurCessTot, pPurTcsCode, pPurTcs);
