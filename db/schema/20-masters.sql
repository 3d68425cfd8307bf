-- Masters (m*): columns as the code reads and writes them. Where the code inserts without a
-- column list, the order is that insert's order, up to the columns the program adds itself
-- (85-program-updates.sql adds those after, in its own order).

-- Insert into mTax values (CompId, TaxCode, TaxType, TaxName, TaxPer, Amount, Tax, Form, + 9 added)
CREATE TABLE mTax (
    CompId varchar(8) NOT NULL,
    TaxCode varchar(10) NOT NULL,
    TaxType varchar(20) NULL,
    TaxName varchar(50) NULL,
    TaxPer decimal(5,2) NOT NULL DEFAULT 0,
    Amount varchar(10) NULL,
    Tax varchar(10) NULL,
    Form varchar(20) NULL
);

-- Insert into mOpLedger values (CompId, OplCode, LdgCode, Opening, BalType, OpenDate, FnYrCode)
CREATE TABLE mOpLedger (
    CompID varchar(8) NOT NULL,
    OplCode varchar(10) NOT NULL,
    LdgCode varchar(10) NOT NULL,
    Opening decimal(18,2) NOT NULL DEFAULT 0,
    BalType varchar(2) NULL,
    OpenDate DATETIME NULL
);

-- company, code, serial, product code, from date, to date, rate, discount, deal qty, deal free
CREATE TABLE mDateWiseRate (
    CompId varchar(8) NOT NULL,
    DwrCode varchar(10) NOT NULL,
    DwrSerial int NOT NULL DEFAULT 0,
    DwrPrdCode varchar(10) NULL,
    DwrFromDate DATETIME NULL,
    DwrToDate DATETIME NULL,
    DwrRate decimal(18,2) NOT NULL DEFAULT 0,
    DwrDisc decimal(18,2) NOT NULL DEFAULT 0,
    DwrDealQty decimal(18,3) NOT NULL DEFAULT 0,
    DwrDealFree decimal(18,3) NOT NULL DEFAULT 0
);

CREATE TABLE mHsn (
    CompId varchar(8) NOT NULL,
    HsnCode varchar(10) NOT NULL,
    HsnName varchar(50) NULL,
    HsnCommodity varchar(250) NULL,
    HsnSGSTper decimal(5,2) NOT NULL DEFAULT 0,
    HsnCGSTper decimal(5,2) NOT NULL DEFAULT 0,
    HsnIGSTper decimal(5,2) NOT NULL DEFAULT 0
);

CREATE TABLE mPartyWiseRate (
    CompId varchar(8) NOT NULL,
    PwrCode varchar(10) NOT NULL,
    PwrLdgCode varchar(10) NULL,
    PwrSerial int NOT NULL DEFAULT 0,
    PwrPrdCode varchar(10) NULL,
    PwrRate decimal(18,2) NOT NULL DEFAULT 0,
    PwrDisc decimal(18,2) NOT NULL DEFAULT 0,
    PwrDealQty decimal(18,3) NOT NULL DEFAULT 0,
    PwrDealFree decimal(18,3) NOT NULL DEFAULT 0,
    PwrDate DATETIME NULL
);

CREATE TABLE mProductLastRate (
    CompId varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    PrdCode varchar(10) NOT NULL,
    PrdPurRate decimal(12,3) NOT NULL DEFAULT 0,
    PrdCost decimal(12,3) NOT NULL DEFAULT 0
);

-- sno is SQL Server's identity column: INVISIBLE keeps it out of the screen's insert without a
-- column list; CustTinNo (the GST number) is the insert's fifth value.
CREATE TABLE mCustomersRetail (
    sno int NOT NULL AUTO_INCREMENT INVISIBLE PRIMARY KEY,
    CompId varchar(8) NOT NULL,
    CustName varchar(100) NULL,
    CustAddress varchar(250) NULL,
    CustMobile varchar(20) NULL,
    CustTinNo varchar(50) NULL
);

CREATE TABLE mCategory (
    CompId varchar(8) NOT NULL,
    CatCode varchar(10) NOT NULL,
    Category varchar(50) NULL
);

CREATE TABLE mDivision (
    CompID varchar(8) NOT NULL,
    DivCode varchar(10) NOT NULL,
    CompCode varchar(10) NULL,
    Division varchar(50) NULL
);

CREATE TABLE mCompanyMkt (
    CompID varchar(8) NOT NULL,
    ComMktCode varchar(10) NOT NULL,
    CompanyMkt varchar(100) NULL
);

CREATE TABLE mCompanyMfg (
    CompId varchar(8) NOT NULL,
    ComMfgCode varchar(10) NOT NULL,
    CompanyMfg varchar(100) NULL
);

CREATE TABLE mGeneric (
    CompId varchar(8) NOT NULL,
    GenCode varchar(10) NOT NULL,
    Generic varchar(100) NULL
);

CREATE TABLE mProductType (
    CompId varchar(8) NOT NULL,
    PtyCode varchar(10) NOT NULL,
    ProductType varchar(50) NULL
);

-- the transport quotation's inline add writes all seven: who made the row and when, who changed it last and when
CREATE TABLE mVehicleType (
    CompId varchar(8) NOT NULL,
    VehTypeCode varchar(10) NOT NULL,
    VehicleType varchar(50) NULL,
    VehTypeUserCode varchar(100) NULL,
    VehTypeEntryDate DATETIME NULL,
    VehTypeModiUserCode varchar(100) NULL,
    VehTypeModiDate DATETIME NULL
);

CREATE TABLE mDoctors (
    CompId varchar(8) NOT NULL,
    DoctCode varchar(10) NOT NULL,
    Doctor varchar(100) NULL
);

-- no LdgCode or BalanceType: the code reads both unqualified from mAcGroup join mLedger
CREATE TABLE mAcGroup (
    CompId varchar(8) NOT NULL,
    AcgCode varchar(20) NULL,
    GroupName varchar(100) NULL,
    UnderGroup varchar(100) NULL
);

CREATE TABLE mArea (
    AreCode varchar(20) NULL,
    Area varchar(100) NULL
);

-- a bundle's products (the sale and proforma screens' bundle lists read BprdCode, ProdQty)
CREATE TABLE mBundleProdDet (
    ProdCode varchar(20) NULL,
    BprdCode varchar(20) NULL,
    ProdQty decimal(18,3) NOT NULL DEFAULT 0
);

CREATE TABLE mBundleProduct (
    CompId varchar(8) NOT NULL,
    BprdCode varchar(20) NULL,
    BprdUntCode varchar(20) NULL,
    BprdUsrCode varchar(20) NULL,
    BprdPackSize varchar(100) NULL,
    BprdSaleRate decimal(18,2) NOT NULL DEFAULT 0,
    BundleProduct varchar(100) NULL
);

CREATE TABLE mConsignee (
    CompId varchar(8) NOT NULL,
    ConCode varchar(20) NULL,
    LdgCode varchar(20) NULL,
    ConAdd1 varchar(100) NULL,
    ConName varchar(100) NULL,
    ConPhone varchar(100) NULL,
    ConTinNo varchar(100) NULL,
    ConType varchar(100) NULL,
    ConAdd2 varchar(100) NULL,
    ConMobile decimal(12,0) NULL,
    ConContPerson varchar(100) NULL,
    ConConPerMob decimal(12,0) NULL,
    ConCstNo varchar(20) NULL
);

-- (no State: the station lists join mState and read its State unqualified)
CREATE TABLE mDistrict (
    DstCode varchar(20) NULL,
    SttCode varchar(20) NULL,
    District varchar(100) NULL
);

CREATE TABLE mExcise (
    CompId varchar(8) NOT NULL,
    ExcCode varchar(20) NULL,
    -- CessAmount, ExciseAmount and HECessAmount hold the codes of the ledgers they are posted to
    CessAmount varchar(20) NULL,
    DcExcise varchar(100) NULL,
    ExciseAmount varchar(20) NULL,
    ExciseName varchar(100) NULL,
    ExcisePer decimal(18,2) NOT NULL DEFAULT 0,
    GST varchar(100) NULL,
    HECessAmount varchar(20) NULL,
    TaxPer decimal(18,2) NOT NULL DEFAULT 0
);

-- positional insert of 118 values (frmLedger.SaveAndModify.cs:83)
CREATE TABLE mLedger (
    CompID varchar(8) NOT NULL,
    LdgCode varchar(20) NULL,
    Party varchar(50) NULL,
    PrintAs varchar(100) NULL,
    AcgCode varchar(20) NULL,
    Address varchar(250) NULL,
    CntCode varchar(20) NULL,
    SttCode varchar(20) NULL,
    Pin varchar(50) NULL,
    DstCode varchar(20) NULL,
    PlcCode varchar(20) NULL,
    Phone varchar(100) NULL,
    Fax varchar(100) NULL,
    Email varchar(100) NULL,
    Web varchar(100) NULL,
    ConPerson varchar(100) NULL,
    Mobile bigint NOT NULL DEFAULT 0,
    Designation varchar(100) NULL,
    ConEMail varchar(100) NULL,
    ConPerson2 varchar(100) NULL,
    Mobile2 bigint NOT NULL DEFAULT 0,
    Tin varchar(100) NULL,
    Cst varchar(100) NULL,
    Pan varchar(100) NULL,
    ServiceTax varchar(100) NULL,
    DLNo varchar(100) NULL,
    CrLimit decimal(18,2) NOT NULL DEFAULT 0,
    CrDays int NOT NULL DEFAULT 0,
    FollowUp varchar(50) NULL,
    BalanceType varchar(50) NULL,
    SaleRate varchar(50) NULL,
    TptCode varchar(20) NULL,
    Category varchar(50) NULL,
    BnkCode varchar(20) NULL,
    Branch varchar(100) NULL,
    BankAdd varchar(100) NULL,
    IFSCCode varchar(20) NULL,
    BankAcNo varchar(100) NULL,
    DelName varchar(100) NULL,
    DelAdd varchar(100) NULL,
    DelAdd2 varchar(100) NULL,
    DelPhoneNo varchar(100) NULL,
    Address2 varchar(250) NULL,
    Address3 varchar(250) NULL,
    TinHeading varchar(100) NULL,
    TinDate DATETIME NULL,
    CstHeading varchar(100) NULL,
    CstDate DATETIME NULL,
    DlExpiry DATETIME NULL,
    DLNo2 varchar(100) NULL,
    Dl2expiry DATETIME NULL,
    CrDaysForInt varchar(100) NULL,
    InterestPer decimal(18,2) NOT NULL DEFAULT 0,
    cdMonday BOOLEAN NOT NULL DEFAULT 0,
    cdTuesday BOOLEAN NOT NULL DEFAULT 0,
    cdWednesday BOOLEAN NOT NULL DEFAULT 0,
    cdThursday BOOLEAN NOT NULL DEFAULT 0,
    cdFriday BOOLEAN NOT NULL DEFAULT 0,
    cdSaturday BOOLEAN NOT NULL DEFAULT 0,
    cdSunday BOOLEAN NOT NULL DEFAULT 0,
    MR varchar(100) NULL,
    Route varchar(100) NULL,
    Area varchar(100) NULL,
    PartyBillingType varchar(50) NULL,
    TptType varchar(50) NULL,
    EngineNo varchar(100) NULL,
    ChasisNo varchar(100) NULL,
    PanNo varchar(100) NULL,
    InsuranceNo varchar(100) NULL,
    InsuranceCo varchar(100) NULL,
    InsuValidUpto DATETIME NULL,
    BillDiscPer decimal(18,2) NOT NULL DEFAULT 0,
    CreditBills decimal(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE mLedger2 (
    CompId varchar(8) NULL,
    LdgCode varchar(20) NULL,
    ReverseCharge varchar(20) NULL,
    HsnCode varchar(20) NULL
);

-- Insert into mOpStock values (CompId, OpsCode, PrdCode, batch, mfg, exp, stock, MRP, rate,
-- srate, 0, 0, Date, FnYrCode, + OpCost added by the program) (frmSettings.BalanceUpdates, frmOpeningStock)
CREATE TABLE mOpStock (
    CompId varchar(8) NOT NULL,
    OpsCode varchar(10) NULL,
    PrdCode varchar(10) NULL,
    BatchNo varchar(50) NULL,
    Mfg varchar(20) NULL,
    Exp varchar(20) NULL,
    Qty decimal(18,3) NOT NULL DEFAULT 0,
    MRP decimal(18,2) NOT NULL DEFAULT 0,
    Rate decimal(18,2) NOT NULL DEFAULT 0,
    SaleRate decimal(18,2) NOT NULL DEFAULT 0,
    Free decimal(18,3) NOT NULL DEFAULT 0,
    Value decimal(18,2) NOT NULL DEFAULT 0,
    OpDate DATETIME NULL,
    FnYrCode varchar(8) NOT NULL DEFAULT 'FNY10001'
);

CREATE TABLE mPartyLastRate (
    CompID varchar(8) NOT NULL,
    FnYrCode varchar(8) NOT NULL,
    LdgCode varchar(20) NULL,
    LdgBalPOS_Neg varchar(100) NULL,
    LdgOpBal decimal(18,2) NOT NULL DEFAULT 0
);

-- a party's rate per product type (the sale screens join mProduct on PtwrPtyCode and read PrdCode
-- unqualified, so this table has no PrdCode of its own)
CREATE TABLE mPartyWiseTypeWiseRate (
    CompId varchar(8) NOT NULL,
    PtwrLdgCode varchar(20) NULL,
    PtwrPtyCode varchar(20) NULL,
    PtwrRate decimal(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE mPhoneDirectory (
    PhdCode varchar(20) NULL,
    PhdName varchar(100) NULL,
    PhdPhone varchar(50) NULL,
    PhdMobile varchar(50) NULL
);

CREATE TABLE mPin (
    PinCode varchar(20) NULL,
    PinName varchar(100) NULL
);

CREATE TABLE mPlace (
    DstCode varchar(20) NULL,
    PlcCode varchar(20) NULL,
    SttCode varchar(20) NULL,
    Place varchar(100) NULL
);

CREATE TABLE mProduct (
    CompId varchar(8) NOT NULL,
    CatCode varchar(20) NULL,
    PrdCode varchar(20) NULL,
    ProdUsrCode varchar(20) NULL,
    PtyCode varchar(20) NULL,
    TaxCode varchar(20) NULL,
    UntCode varchar(20) NULL,
    BLLPL varchar(100) NULL,
    BUNDLE varchar(100) NULL,
    CompMkt varchar(100) NULL,
    Cost decimal(18,2) NOT NULL DEFAULT 0,
    Division varchar(100) NULL,
    ExcCodeS varchar(100) NULL,
    MaxQty decimal(18,3) NOT NULL DEFAULT 0,
    MinMarginPer decimal(18,2) NOT NULL DEFAULT 0,
    MinQty decimal(18,3) NOT NULL DEFAULT 0,
    MMM varchar(100) NULL,
    MomentFee varchar(100) NULL,
    MRP decimal(18,2) NOT NULL DEFAULT 0,
    PackSize varchar(100) NULL,
    PurcRate decimal(18,2) NOT NULL DEFAULT 0,
    QtyBox decimal(18,3) NOT NULL DEFAULT 0,
    SaleRate decimal(18,2) NOT NULL DEFAULT 0,
    Schedule varchar(100) NULL,
    TaxCodeS varchar(100) NULL,
    Product varchar(100) NULL,
    Generic varchar(100) NULL,
    CompMfg varchar(100) NULL,
    TaxOn varchar(20) NULL,
    TaxMrpType varchar(20) NULL,
    TaxOnS varchar(20) NULL,
    TaxMrpTypeS varchar(20) NULL,
    RackNo varchar(50) NULL,
    QtyCase decimal(18,3) NOT NULL DEFAULT 0,
    ProductMode varchar(100) NULL,
    Narcotic varchar(10) NULL,
    ReorderQty decimal(18,3) NOT NULL DEFAULT 0,
    SerialNo varchar(10) NULL,
    Tarrif varchar(50) NULL,
    ShelfLife decimal(18,0) NOT NULL DEFAULT 0,
    UntCode2 varchar(20) NULL,
    ExcCode varchar(20) NULL,
    ExciseOn varchar(20) NULL,
    ExciseMrpType varchar(20) NULL,
    ExciseOnS varchar(20) NULL,
    ExciseMrpTypeS varchar(20) NULL
);

-- Labels waiting to be printed (frmBarcodeCreate): a product's barcode (mProduct.ProdUsrCode),
-- batch, rates and how many labels.
CREATE TABLE mProductBarCode (
    CompId varchar(8) NOT NULL,
    PrdCode varchar(20) NULL,
    FnYrCode VARCHAR(8) NULL,
    Barcode varchar(20) NULL,
    Product varchar(150) NULL,
    Batch varchar(100) NULL,
    MRP decimal(18,2) NOT NULL DEFAULT 0,
    SaleRate decimal(18,2) NOT NULL DEFAULT 0,
    Labels INT NOT NULL DEFAULT 1
);

CREATE TABLE mProductMode (
    CompId varchar(8) NOT NULL,
    PrdCode varchar(20) NULL,
    ProductMode varchar(100) NULL
);

CREATE TABLE mProductSaleRates (
    CompId varchar(8) NOT NULL,
    PrdCode varchar(20) NULL
);

-- the sale screens read the column [ProdWr + the party's rate type] (mLedger.SaleRate: Rate1 … Rate10)
CREATE TABLE mProductWiseRate (
    CompId varchar(8) NOT NULL,
    ProdWrPrdCode varchar(20) NULL,
    ProdWrDealFree varchar(100) NULL,
    ProdWrDealQty decimal(18,3) NOT NULL DEFAULT 0,
    ProdWrDisc decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate1 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate2 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate3 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate4 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate5 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate6 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate7 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate8 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate9 decimal(18,2) NOT NULL DEFAULT 0,
    ProdWrRate10 decimal(18,2) NOT NULL DEFAULT 0
);

CREATE TABLE mRoute (
    RutCode varchar(20) NULL,
    Route varchar(100) NULL
);

CREATE TABLE mSchCustomer (
    SchlCustCode varchar(20) NULL,
    SchlSchCode varchar(20) NULL
);

CREATE TABLE mStore (
    StorCode varchar(20) NULL,
    DcStore varchar(100) NULL,
    Store varchar(100) NULL,
    -- the restaurant's save takes the first store of type 'Counter' that is not a retailer's
    StorType varchar(20) NULL,
    StorRetailer varchar(1) NULL
);

CREATE TABLE mTransporter (
    CompId varchar(8) NOT NULL,
    TptCode varchar(20) NULL,
    Transporter varchar(100) NULL
);

CREATE TABLE mUnit (
    CompId varchar(8) NOT NULL,
    UntCode varchar(20) NULL,
    Unit varchar(100) NULL
);

CREATE TABLE mVehicleDetail (
    CompID varchar(8) NOT NULL,
    LdgCode varchar(20) NULL,
    VehdDocName varchar(100) NULL,
    VehdDocPath varchar(100) NULL,
    VehdSrNo int NOT NULL DEFAULT 0
);

CREATE TABLE mVoucherEntryTypes (
    VouEntTypCode varchar(20) NULL,
    VoucherEntryType varchar(100) NULL
);

