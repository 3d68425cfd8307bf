-- The rows a first login needs: user ADMIN (password ADMIN), one company, its financial year
-- 2026-04-01 .. 2027-03-31 and that year's settings rows. Settings columns not named here take
-- the defaults the program's own ALTER statements give them (85-program-updates.sql), which
-- are the values a new company starts with.

INSERT INTO UserMaster (usrId, UserName, UsrPassword) VALUES ('USR10001', 'ADMIN', 'ADMIN');

INSERT INTO mCountry (CntCode, Country) VALUES ('CNT10001', 'India');
INSERT INTO mState (SttCode, State, CntCode, SttNo) VALUES ('STT10001', 'Maharashtra', 'CNT10001', 27);

INSERT INTO Company (CompID, cSno, cName, cShortName, cAddress, cState, cCompType, cTaxType,
                     CCompanyType, cTaxPattern, cGstType, cCWS, cBillHeading)
VALUES ('COID1001', 1, 'My Company', 'MYCOMPANY', '', 'STT10001', 'WHS', 'GST',
        '1', 'GST', 'REGISTERED', 'DRATAVIO', 'TAX INVOICE');

INSERT INTO mFinYear (CompID, FinCode, FinYearName, StartDate, EndDate)
VALUES ('COID1001', 'FNY10001', '2026-2027', '2026-04-01', '2027-03-31');

INSERT INTO mCtrl (CompID, FnYrCode, DataFreezUpto, BankFreezUpto)
VALUES ('COID1001', 'FNY10001', '2026-03-31', '2026-03-31');
-- SMS sender and message texts are kept encrypted (CryptorEngine); an empty setting is stored
-- as CryptorEngine.Encrypt("") gives it, an empty string.
INSERT INTO mCtrlOther (CompId, FnYrCode, TaxSystem, TaxPattern, SmsSenderID, SmsMsgStart, SmsMsgEnd)
VALUES ('COID1001', 'FNY10001', 'PROD', 'GST', '', '', '');
INSERT INTO mCtrlOther2 (CompId, FnYrCode) VALUES ('COID1001', 'FNY10001');
INSERT INTO mCtrlOther3 (CompId, FnYrCode) VALUES ('COID1001', 'FNY10001');
INSERT INTO mCtrlTrans (CompId, FnYrCode) VALUES ('COID1001', 'FNY10001');
INSERT INTO mCtrlTrans2 (CompId, FnYrCode) VALUES ('COID1001', 'FNY10001');
INSERT INTO mCtrlTrans3 (CompId, FnYrCode) VALUES ('COID1001', 'FNY10001');
-- the one row of the shortcut keys the settings screen's Keys tab saves and reads (none chosen yet)
INSERT INTO mCtrlnew (First, Second) VALUES (NULL, NULL);

-- the store the settings name as the default store for replacements (DefaultStoreCodeForReplacement
-- defaults to STOR1001) and the stock valuation of the balance sheet reads
INSERT INTO mStore (StorCode, DcStore, Store, StorType, StorRetailer) VALUES ('STOR1001', '', 'STORE', 'Godown', 'N');
