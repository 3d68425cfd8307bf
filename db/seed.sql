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
-- defaults to STOR1001), the stock valuation of the balance sheet reads and Stock Receive books
-- to (by its name, GODOWN)
INSERT INTO mStore (StorCode, DcStore, Store, StorType, StorRetailer) VALUES ('STOR1001', '', 'GODOWN', 'Godown', 'N');

-- The standard account groups, all under MAIN GROUPS (the balance sheet starts there). The
-- program reads some by code: the settings offer cash-sale ledgers under ACG10006, card and Paytm
-- ledgers under ACG10005, the duties and tax adjustment ledger under ACG10014, transport booking
-- sales ledgers under ACG10019 and transport purchase ledgers under ACG10020; the balance sheet
-- shows the closing stock's value in place of ACG10009's ledgers. The others it finds by name.
-- Every company reads the same groups.
INSERT INTO mAcGroup (CompId, AcgCode, GroupName, UnderGroup) VALUES
    ('COID1001', 'ACG10001', 'SUNDRY DEBTORS', 'MAIN GROUPS'),
    ('COID1001', 'ACG10002', 'SUNDRY CREDITORS', 'MAIN GROUPS'),
    ('COID1001', 'ACG10003', 'SUNDRY CREDITORS (FIELD STAFF)', 'MAIN GROUPS'),
    ('COID1001', 'ACG10004', 'CURRENT ACCOUNT', 'MAIN GROUPS'),
    ('COID1001', 'ACG10005', 'BANK ACCOUNTS', 'MAIN GROUPS'),
    ('COID1001', 'ACG10006', 'CASH-IN-HAND', 'MAIN GROUPS'),
    ('COID1001', 'ACG10007', 'BANK OD A/C', 'MAIN GROUPS'),
    ('COID1001', 'ACG10008', 'CAPITAL ACCOUNT', 'MAIN GROUPS'),
    ('COID1001', 'ACG10009', 'STOCK-IN-HAND', 'MAIN GROUPS'),
    ('COID1001', 'ACG10010', 'SECURED LOANS', 'MAIN GROUPS'),
    ('COID1001', 'ACG10011', 'UNSECURED LOANS', 'MAIN GROUPS'),
    ('COID1001', 'ACG10012', 'REVENUE', 'MAIN GROUPS'),
    ('COID1001', 'ACG10013', 'PROFIT & LOSS A/C', 'MAIN GROUPS'),
    ('COID1001', 'ACG10014', 'DUTIES & TAXES', 'MAIN GROUPS'),
    ('COID1001', 'ACG10015', 'DIRECT INCOME', 'MAIN GROUPS'),
    ('COID1001', 'ACG10016', 'INDIRECT INCOME', 'MAIN GROUPS'),
    ('COID1001', 'ACG10017', 'DIRECT EXPENSE', 'MAIN GROUPS'),
    ('COID1001', 'ACG10018', 'INDIRECT EXPENSE', 'MAIN GROUPS'),
    ('COID1001', 'ACG10019', 'SALES', 'MAIN GROUPS'),
    ('COID1001', 'ACG10020', 'PURCHASE', 'MAIN GROUPS');

-- The ledgers the settings name by default (mCtrl's CashSaleLedgerCode, CardSaleLedgerCode and
-- PaytmSaleLedgerCode LDG10001, RoundOffLedgerCode LDG09998, DiscountLedgerCode LDG09999): cash
-- under CASH-IN-HAND, round off and discount under INDIRECT EXPENSE, which the settings' round-off
-- and discount pickers list. The ledger list shows codes from LDG10001 up, so the two below it
-- stay the program's own.
INSERT INTO mLedger (CompID, LdgCode, Party, PrintAs, AcgCode, SttCode, BalanceType) VALUES
    ('COID1001', 'LDG10001', 'Cash', 'Cash', 'ACG10006', 'STT10001', 'Dr'),
    ('COID1001', 'LDG09998', 'ROUND OFF A/C', 'ROUND OFF A/C', 'ACG10018', 'STT10001', 'Dr'),
    ('COID1001', 'LDG09999', 'DISCOUNT A/C', 'DISCOUNT A/C', 'ACG10018', 'STT10001', 'Dr');
-- Their country, interest days, and their dates as the ledger master writes a date left blank, so each
-- opens in it from its list with its state and is modified there.
UPDATE mLedger SET CntCode='CNT10001', CrDaysForInt='0', TinDate='1900-01-01', CstDate='1900-01-01', DlExpiry='1900-01-01', Dl2expiry='1900-01-01',
    InsuValidUpto='1900-01-01', DriverLicenseValidUpto='1900-01-01', VehPerValidUpto='1900-01-01', LdgDateOfBirth='1900-01-01',
    LdgDateOfMarriage='1900-01-01', VehPerValidFrom='1900-01-01', VehFitnessValidUpto='1900-01-01';
-- Their opening rows, as the ledger master writes them for a ledger saved with no opening (0, Dr,
-- at the year's first day): the vouchers list ledgers through tPartyLedger.
INSERT INTO mOpLedger (CompID, OplCode, LdgCode, Opening, BalType, OpenDate, FnYrCode) VALUES
    ('COID1001', 'OPL10001', 'LDG10001', 0, 'Dr', '2026-04-01', 'FNY10001'),
    ('COID1001', 'OPL10002', 'LDG09998', 0, 'Dr', '2026-04-01', 'FNY10001'),
    ('COID1001', 'OPL10003', 'LDG09999', 0, 'Dr', '2026-04-01', 'FNY10001');
INSERT INTO tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) VALUES
    ('COID1001', 'Opening', 'LDG10001', 'OPL10001', '0', 'OPL10001', '2026-04-01', 0, 0, 0, 0, 'FNY10001'),
    ('COID1001', 'Opening', 'LDG09998', 'OPL10002', '0', 'OPL10002', '2026-04-01', 0, 0, 0, 0, 'FNY10001'),
    ('COID1001', 'Opening', 'LDG09999', 'OPL10003', '0', 'OPL10003', '2026-04-01', 0, 0, 0, 0, 'FNY10001');

-- The excise head at nil rate that the bill screens select on every line (a GST company's menu
-- hides the excise master, so none can be made there).
INSERT INTO mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer) VALUES ('COID1001', 'EXC10001', 'NIL', 0, 0);
