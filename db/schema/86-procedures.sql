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

-- frmTptPurchase.cbConsignor_Leave and frmTptDocketChallanReceive: a new consignor or consignee
-- (@CompId, @ConCode, @ConType, @ConName, @ConAdd1, @ConAdd2, @ConPhone, @ConMobile,
-- @ConContPerson, @ConConPerMob, @ConTinNo, @ConCstNo); the screens read it back from mConsignee
-- by ConName and ConType.
CREATE PROCEDURE spConsignee(pCompId varchar(8), pConCode varchar(20), pConType varchar(100), pConName varchar(100), pConAdd1 varchar(100), pConAdd2 varchar(100), pConPhone varchar(100), pConMobile decimal(12,0), pConContPerson varchar(100), pConConPerMob decimal(12,0), pConTinNo varchar(100), pConCstNo varchar(20))
INSERT INTO mConsignee (CompId, ConCode, ConType, ConName, ConAdd1, ConAdd2, ConPhone, ConMobile, ConContPerson, ConConPerMob, ConTinNo, ConCstNo)
VALUES (pCompId, pConCode, pConType, pConName, pConAdd1, pConAdd2, pConPhone, pConMobile, pConContPerson, pConConPerMob, pConTinNo, pConCstNo);
