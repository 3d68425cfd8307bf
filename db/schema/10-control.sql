-- Company, users, rights, financial years, settings (mCtrl…), series, states and other
-- control tables. The settings tables hold only the columns that come before the ones the
-- program adds itself (frmLoginFormNew.DBalterForCtrlandCompany, frmSettings DBalter /
-- MakeFinYear); those are added in the program's order by 85-program-updates.sql.

CREATE TABLE Company (
    CompID varchar(8) NOT NULL PRIMARY KEY,
    cSno int NOT NULL DEFAULT 1,
    cName varchar(100) NOT NULL,
    cAddress varchar(80) NULL,
    cCity varchar(50) NULL,
    cState varchar(8) NULL,
    cPin varchar(10) NULL,
    cPhone varchar(50) NULL,
    cMobile varchar(50) NULL,
    cEmail varchar(50) NULL,
    cWeb varchar(50) NULL,
    cTin varchar(25) NULL,
    cCst varchar(25) NULL,
    cPan varchar(25) NULL,
    cDLNo varchar(50) NULL,
    cDLNo2 varchar(50) NULL,
    cCompType varchar(20) NOT NULL DEFAULT 'WHS',
    cTaxType varchar(10) NOT NULL DEFAULT 'GST',
    CCompanyType varchar(5) NOT NULL DEFAULT '1',
    cBLLimit decimal(12,2) NOT NULL DEFAULT 0,
    cLPLLimit decimal(12,2) NOT NULL DEFAULT 0,
    cGovtDutyOnBL decimal(5,2) NOT NULL DEFAULT 0,
    cGovtDutyonLPL decimal(5,2) NOT NULL DEFAULT 0
);

CREATE TABLE UserMaster (
    usrId varchar(8) NOT NULL PRIMARY KEY,
    UserName varchar(50) NOT NULL,
    UsrPassword varchar(50) NOT NULL
);

CREATE TABLE mUserList (
    UsrId varchar(8) NOT NULL,
    UserName varchar(50) NULL
);

-- Rights per form: read by name (FormName, OpSave, OpModify, OpDelete, OpPrint; OpShow and
-- OpModifyDays are added by frmSettings).
CREATE TABLE mUserAuthority (
    CompId varchar(8) NOT NULL,
    UsrId varchar(8) NOT NULL,
    FormName varchar(100) NOT NULL,
    OpSave BOOLEAN NOT NULL DEFAULT 0,
    OpModify BOOLEAN NOT NULL DEFAULT 0,
    OpDelete BOOLEAN NOT NULL DEFAULT 0,
    OpPrint BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE mUserAuthority2 (
    CompId varchar(8) NOT NULL,
    UsrId varchar(8) NOT NULL,
    ModifyUptoDays int NOT NULL DEFAULT 0,
    DeleteUptoDays int NOT NULL DEFAULT 0
);

-- Companies a user may open (the login's company list for users other than ADMIN).
CREATE TABLE mUserAuthority3 (
    UsrId varchar(8) NOT NULL,
    CompId varchar(8) NOT NULL
);

-- Insert into mFinYear Values (CompID, FinCode, FinYearName, StartDate, EndDate)
CREATE TABLE mFinYear (
    CompID varchar(8) NOT NULL,
    FinCode varchar(8) NOT NULL,
    FinYearName varchar(20) NOT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL
);

-- Settings. Positional inserts (frmSettings new year) write CompID, these 15 flags, then the
-- 57 columns the login adds (FnYrCode among them), 73 in all.
CREATE TABLE mCtrl (
    CompID varchar(8) NOT NULL,
    MultiSeries BOOLEAN NOT NULL DEFAULT 0,
    AdditionalTax BOOLEAN NOT NULL DEFAULT 0,
    ProductCode BOOLEAN NOT NULL DEFAULT 0,
    SaleBillAutoRound BOOLEAN NOT NULL DEFAULT 1,
    BackDateBillingAllow BOOLEAN NOT NULL DEFAULT 1,
    TinCheckReqrd BOOLEAN NOT NULL DEFAULT 0,
    DLNoCheckReqrd BOOLEAN NOT NULL DEFAULT 0,
    MultiStoreReqrd BOOLEAN NOT NULL DEFAULT 0,
    DivisionMktReqrd BOOLEAN NOT NULL DEFAULT 0,
    ProdModeReqrd BOOLEAN NOT NULL DEFAULT 0,
    ProdTypeReqrd BOOLEAN NOT NULL DEFAULT 0,
    ScheduleReqrd BOOLEAN NOT NULL DEFAULT 0,
    NarcoticReqrd BOOLEAN NOT NULL DEFAULT 0,
    MfgDateReqrd BOOLEAN NOT NULL DEFAULT 0,
    GenericReqrd BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE mCtrlOther (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL
);

CREATE TABLE mCtrlOther2 (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    AllProductsShowInRetAgIss BOOLEAN NOT NULL DEFAULT 0,
    MultiSeriesInPurOrder BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE mCtrlOther3 (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL
);

CREATE TABLE mCtrlTrans (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    TptLedgerEntryOn varchar(7) NOT NULL DEFAULT 'Booking',
    MamulNoEffectLedger BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE mCtrlTrans2 (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL
);

CREATE TABLE mCtrlTrans3 (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    OwnerAndDriverLedgerAtBookingReqrd BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE mCtrlnew (
    First varchar(200) NULL,
    Second varchar(200) NULL
);

-- Document numbering: Select Prefix, Suffix, Digit, Starting, Preview from mSeries where Type=…
CREATE TABLE mSeries (
    CompId varchar(8) NOT NULL,
    SerCode varchar(10) NOT NULL,
    Type varchar(50) NOT NULL,
    Prefix varchar(20) NULL,
    Suffix varchar(20) NULL,
    Digit int NOT NULL DEFAULT 4,
    `Starting` decimal(18,0) NOT NULL DEFAULT 1,
    Preview varchar(50) NULL
);

-- Insert into mSeriesSub values (CompID, sSerCode, sType, sName, sPrefix, sSuffix, sDigit,
-- sStarting, sPreview, FnYrCode); FnYrCode is added by frmSettings.MakeFinYear.
CREATE TABLE mSeriesSub (
    CompId varchar(8) NOT NULL,
    sSerCode varchar(10) NOT NULL,
    sType varchar(50) NOT NULL,
    sName varchar(50) NOT NULL,
    sPrefix varchar(20) NULL,
    sSuffix varchar(20) NULL,
    sDigit int NOT NULL DEFAULT 4,
    sStarting decimal(18,0) NOT NULL DEFAULT 1,
    sPreview varchar(50) NULL
);

CREATE TABLE mCountry (
    CntCode varchar(8) NOT NULL PRIMARY KEY,
    Country varchar(50) NOT NULL
);

-- SttNo (GST state number) is added by frmSettings.
CREATE TABLE mState (
    SttCode varchar(8) NOT NULL PRIMARY KEY,
    State varchar(50) NOT NULL,
    CntCode varchar(8) NULL
);

CREATE TABLE mBanks (
    BnkCode varchar(8) NOT NULL PRIMARY KEY,
    Bank varchar(100) NOT NULL
);

-- Deleted-bill history: values are stored encrypted as text.
CREATE TABLE tMainDeleHis (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    InvoiceNo varchar(200) NULL,
    InvoiceDate varchar(200) NULL,
    TranType varchar(200) NULL,
    Amount varchar(200) NULL,
    Reason varchar(500) NULL,
    UserCode varchar(200) NULL,
    DeleteTime varchar(200) NULL
);

CREATE TABLE tMainDeleHisPrdRem (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    InvoiceNo varchar(200) NULL,
    InvoiceDate varchar(200) NULL,
    PrdCode varchar(10) NULL,
    Qty decimal(18,3) NOT NULL DEFAULT 0,
    Amount decimal(18,2) NOT NULL DEFAULT 0,
    UserCode varchar(200) NULL,
    DeleteTime varchar(200) NULL
);

-- Insert Into tBillChangeHistory Values (company, year, old number, new number, bill date,
-- series, serial, grand total, user, change time)
CREATE TABLE tBillChangeHistory (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    OldBillNo varchar(30) NULL,
    NewBillNo varchar(30) NULL,
    BillDate DATETIME NULL,
    Series varchar(50) NULL,
    SerialNo varchar(20) NULL,
    GrandTotal decimal(18,2) NOT NULL DEFAULT 0,
    UserCode varchar(8) NULL,
    ChangeTime DATETIME NULL
);
