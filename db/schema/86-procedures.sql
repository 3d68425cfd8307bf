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
