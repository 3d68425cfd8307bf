-- Report tables: the screens empty one, fill it from their grid with a positional
-- "Insert into rX values (…)" and open the report that reads it. Columns are in the order and
-- number of those inserts (the names the code's own parameters, ALTERs and reads give, else
-- the grid column the value comes from); types from the values (quoted grid text VARCHAR,
-- unquoted numbers DECIMAL, yyyy-MM-dd strings DATETIME). Where frmSettings adds a column
-- (85-program-updates.sql, loaded later), the table here ends before it, so the added columns
-- fill the last places of the insert; where it widens one (alter column), the wider type is
-- used here.

-- frmPartyLedger.ForIns: 15 values; frmSettings adds RplVoucManualNo (Narration and ChequeNo,
-- also added by frmSettings, are here at the width its alter column gives them).
-- (frmPartyLedgerIntrest writes the 14 values of the table before RplVoucManualNo.)
CREATE TABLE rParLedg (
    CompId varchar(8) NULL,
    RplSno INT NULL,
    RplBillNo varchar(40) NULL,
    RplRefNo varchar(100) NULL,
    RplDate DATETIME NULL,
    RplType varchar(50) NULL,
    RplDebit decimal(12,2) NULL,
    RplCredit decimal(12,2) NULL,
    RplBalance varchar(50) NULL,
    RplLdgCode varchar(20) NULL,
    RplDateFrom DATETIME NULL,
    RplDateTo DATETIME NULL,
    Narration varchar(500) NULL,
    ChequeNo varchar(500) NULL
);

-- frmCashBankLedger.ForIns: 14 values; frmSettings adds RcVouEntType (the entry type, last).
CREATE TABLE rCashLedg (
    CompId varchar(8) NULL,
    RcSno INT NULL,
    RcTranNo varchar(100) NULL,
    RcDate DATETIME NULL,
    RcType varchar(50) NULL,
    RcDebit decimal(18,2) NULL,
    RcCredit decimal(18,2) NULL,
    RcBalance varchar(50) NULL,
    RcParty varchar(200) NULL,
    RcLdgCode varchar(20) NULL,
    RcDateFrom DATETIME NULL,
    RcDateTo DATETIME NULL,
    RcNarration varchar(500) NULL
);

-- frmProductLedger.ForIns: 14 values, the product ledger shown (repProductLedger reads it).
CREATE TABLE rProductLedger (
    CompId varchar(8) NULL,
    RpdSno INT NULL,
    RpdDate DATETIME NULL,
    RpdTranNo varchar(100) NULL,
    RpdType varchar(100) NULL,
    RpdParty varchar(200) NULL,
    RpdBatch varchar(100) NULL,
    RpdExp varchar(100) NULL,
    RpdIn decimal(18,3) NULL,
    RpdOut decimal(18,3) NULL,
    RpdBalance decimal(18,3) NULL,
    RpdProduct varchar(200) NULL,
    RpdDateFrom DATETIME NULL,
    RpdDateTo DATETIME NULL
);

-- frmDayBook.InsData: 13 values; frmSettings adds DbBalance (the balance, last).
CREATE TABLE rDayBook (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    DbDateFrom DATETIME NULL,
    DbDateTo DATETIME NULL,
    DbSno INT NULL,
    DbDate DATETIME NULL,
    DbBillNo varchar(100) NULL,
    DbLedger varchar(200) NULL,
    DbType varchar(50) NULL,
    DbDebit decimal(18,2) NULL,
    DbCredit decimal(18,2) NULL,
    DbNarration varchar(500) NULL
);

-- frmOutstandings: 8 values; frmSettings adds OtsTotal, OtsDate, OtsMRName (the last three)
-- and widens Party.
CREATE TABLE rOutStd (
    CompId varchar(8) NULL,
    Sno varchar(10) NULL,
    Party varchar(200) NULL,
    Place varchar(100) NULL,
    Balance varchar(50) NULL
);

-- frmOutstandingAgeingAnalysis.PRINT (named columns); the ageing report reads it.
CREATE TABLE rOutStdAgeing (
    CompId varchar(8) NULL,
    OutType varchar(20) NULL,
    AsOnDate DATETIME NULL,
    LdgCode varchar(100) NULL,
    Party varchar(200) NULL,
    Total decimal(18,2) NULL,
    Days0To30 decimal(18,2) NULL,
    Days31To60 decimal(18,2) NULL,
    Days61To90 decimal(18,2) NULL,
    DaysAbove90 decimal(18,2) NULL
);

-- frmSalesRegister.PRINT and frmPurchaseRegister.PRINT: 9 values.
CREATE TABLE rSaleReg (
    RegName varchar(50) NULL,
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    Sno INT NULL,
    Particulars varchar(200) NULL,
    Debit decimal(18,2) NULL,
    Credit decimal(18,2) NULL,
    Balance varchar(50) NULL,
    Monthly varchar(50) NULL
);

-- frmBarcodeCreate.PRINT: one row a label (BarcodePrint and BarCode2 read it).
CREATE TABLE rBarCode (
    CompId varchar(8) NULL,
    Sno INT NULL,
    PrdCode varchar(20) NULL,
    Barcode varchar(20) NULL,
    Product varchar(150) NULL,
    Batch varchar(100) NULL,
    MRP decimal(18,2) NULL,
    SaleRate decimal(18,2) NULL
);

-- frmTaxWiseSalePurcRegister.PRINT: 13 values (one row a tax rate of sales or purchases).
CREATE TABLE rTaxWiseSalePurcReg (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    Sno INT NULL,
    RegType varchar(20) NULL,
    TaxName varchar(100) NULL,
    TaxPer decimal(18,2) NULL,
    Bills INT NULL,
    TaxableValue decimal(18,2) NULL,
    TaxAmount decimal(18,2) NULL,
    Cess decimal(18,2) NULL,
    Total decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmDateWiseSale and frmDateWiseSale2: 5 values (party code, bill number, range).
CREATE TABLE rDateWiseSale (
    CompId varchar(8) NULL,
    LdgCode varchar(20) NULL,
    SalInvoiceNo varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmDateWisePurchase.InsData: 5 values (party code, inward number, range).
CREATE TABLE rDateWisePurchase (
    CompId varchar(8) NULL,
    LdgCode varchar(20) NULL,
    PurInwardNo varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmDateWiseSaleExciseMfg1.InsData: 14 values.
CREATE TABLE rDateWiseSaleExciseMfg1 (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    SalInvoiceNo varchar(50) NULL,
    BoxQty decimal(18,2) NULL,
    TariffCarton decimal(18,2) NULL,
    LabelQty decimal(18,2) NULL,
    TariffLable decimal(18,2) NULL,
    TotalAmt decimal(18,2) NULL,
    ExciseCarton decimal(18,2) NULL,
    ExciseLable decimal(18,2) NULL,
    TotalExcise decimal(18,2) NULL,
    OtherAmt decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmGrossProfit.ForIns: 13 values; cells 1 to 5 hold bill/product/pack/qty/rate or
-- product/pack/qty/cost/rate by the grid's layout. frmSettings makes gpProfitPer varchar(50).
CREATE TABLE rGPsummary (
    CompId varchar(8) NULL,
    gpSno varchar(10) NULL,
    gpCol1 varchar(200) NULL,
    gpCol2 varchar(200) NULL,
    gpCol3 varchar(100) NULL,
    gpCol4 varchar(50) NULL,
    gpCol5 varchar(50) NULL,
    gpProfit varchar(50) NULL,
    gpProfitPer varchar(50) NULL,
    gpTotSaleBL decimal(18,2) NULL,
    gpTotSaleLPL decimal(18,2) NULL,
    gpDateFrom DATETIME NULL,
    gpDateTo DATETIME NULL
);

-- frmFormRegisters.InsData: 11 values.
CREATE TABLE rFormRegister (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    FormName varchar(50) NULL,
    LdgCode varchar(20) NULL,
    InvoiceNo varchar(50) NULL,
    InvoiceDate DATETIME NULL,
    BillValue decimal(18,2) NULL,
    FormNo varchar(50) NULL,
    FormType varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmPurchaseReportBLLPL.ForIns: 10 values, named by its parameters.
CREATE TABLE rBLLPLdetail (
    CompID varchar(8) NULL,
    RecNo varchar(50) NULL,
    BillNo varchar(50) NULL,
    BillDate DATETIME NULL,
    BL decimal(18,2) NULL,
    LPL decimal(18,2) NULL,
    Amt decimal(18,2) NULL,
    MomentFee decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmUkAnn17C.InsData: 15 values.
CREATE TABLE rUkAnn17C (
    CompId varchar(8) NULL,
    LdgCode varchar(20) NULL,
    PoNo varchar(50) NULL,
    PoDate DATETIME NULL,
    InvoiceNo varchar(50) NULL,
    InvoiceDate DATETIME NULL,
    RecDate DATETIME NULL,
    Goods varchar(200) NULL,
    Purpose varchar(200) NULL,
    Amount decimal(18,2) NULL,
    Tax decimal(18,2) NULL,
    Other decimal(18,2) NULL,
    SaleAmt decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmUkAnn2, frmUKAnn2B, frmUkAnnIA: 9 values.
CREATE TABLE rUkAnn2 (
    CompId varchar(8) NULL,
    InvoiceNo varchar(50) NULL,
    InvoiceDate DATETIME NULL,
    Amount decimal(18,2) NULL,
    TaxPer decimal(18,2) NULL,
    Tax decimal(18,2) NULL,
    Tin varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);

-- frmUkAnn3.InsData: 10 values.
CREATE TABLE rUkAnn3 (
    CompId varchar(8) NULL,
    InvoiceNo varchar(50) NULL,
    InvoiceDate DATETIME NULL,
    Amount decimal(18,2) NULL,
    TaxPer decimal(18,2) NULL,
    Tax decimal(18,2) NULL,
    Tin varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    LdgCode varchar(20) NULL
);

-- frmTptBookedList and frmTptBookedListDelivery: 9 values; frmSettings adds rInvoiceNo,
-- rChallanNo, rFreightAmount, rLedgerType (the last four) and widens BookingNo.
CREATE TABLE rTptBookedList (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    BookingNo varchar(50) NULL
);

-- frmTptBookedList (pending deliveries): 5 values.
CREATE TABLE rTptPendingDelivery (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    BookingNo varchar(50) NULL
);

-- frmTransportReports.PRINT: 27 values, the detail query's 15 columns in its order; frmSettings
-- adds Consignee, Broker, ChargedWeight, Rate, Category (the last five).
CREATE TABLE rTptDetailReport (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    ChallanNo varchar(50) NULL,
    ChallanDate DATETIME NULL,
    Party varchar(200) NULL,
    Place varchar(100) NULL,
    Amount decimal(18,2) NULL,
    GrNo varchar(50) NULL,
    GrDate DATETIME NULL,
    ToStn varchar(100) NULL,
    DeleveryMode varchar(50) NULL,
    PayMode varchar(50) NULL,
    Tax decimal(18,2) NULL,
    GrandTotal decimal(18,2) NULL,
    ActualWeight decimal(18,2) NULL,
    Unit varchar(20) NULL,
    NoOfCase decimal(18,2) NULL,
    ReportType varchar(100) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    NoOfBills decimal(18,2) NULL,
    Total decimal(18,2) NULL
);

-- frmTransactionReports.PRINT: one row a bill line (Detail) or a bill (the summaries) of the
-- chosen kind, with the party's place and TIN and the totals of the bills shown (Place, TinNo,
-- NoOfBills and the Tot* columns come from 85-program-updates.sql); frmAccountReports.PRINT: one
-- row an entry (TranType, Debit, Credit).
CREATE TABLE rTransactionDetailReport (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    ReportType varchar(50) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    BillNo varchar(100) NULL,
    BillDate DATETIME NULL,
    LdgCode varchar(100) NULL,
    Party varchar(200) NULL,
    Product varchar(200) NULL,
    Batch LONGTEXT NULL,
    Qty decimal(18,3) NULL,
    Rate decimal(18,2) NULL,
    Amount decimal(18,2) NULL,
    TotalAmt decimal(18,2) NULL,
    TaxAmt decimal(18,2) NULL,
    GrandAmt decimal(18,2) NULL,
    TranType varchar(100) NULL,
    Debit decimal(18,2) NULL,
    Credit decimal(18,2) NULL
);

-- frmTransportReports.PRINT (GR-wise types): 6 values.
CREATE TABLE rTptDetailReportGR (
    CompId varchar(8) NULL,
    FnYrCode varchar(8) NULL,
    ReportType varchar(100) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL,
    GrNo varchar(50) NULL
);

-- The sale invoice's bundle lines (frmSale's bundle print names its columns); frmSettings adds
-- BunSaleQty, BunSaleRate, BunMRP.
CREATE TABLE rSaleInvoiceBundle (
    BprdCode varchar(20) NULL,
    BundleProduct varchar(100) NULL,
    PrdCode varchar(20) NULL,
    Product varchar(100) NULL,
    PrdlBatchNo varchar(100) NULL
);

-- frmGroupSummaryAc.PRINT (named columns); the group summary reports read it.
CREATE TABLE rAcGrpSummary (
    CompId varchar(8) NULL,
    GroupName varchar(100) NULL,
    FromDate DATETIME NULL,
    ToDate DATETIME NULL,
    LdgCode varchar(100) NULL,
    Party varchar(200) NULL,
    PanNo varchar(50) NULL,
    AcOpening varchar(20) NULL,
    Debit decimal(18,2) NULL,
    Credit decimal(18,2) NULL,
    Balance varchar(20) NULL
);

-- Report tables no screen in src/ fills or reads; frmSettings' database update adds to or
-- alters them, so they exist with the columns it names (the added ones come from
-- 85-program-updates.sql).
-- the vehicle-wise gross profit of own vehicles (frmTptVehicleWiseGrossProfitReportSelf): a row a
-- vehicle, its bookings' income and expenses and its other expenses by head
CREATE TABLE rTptVehGrossProfit (
    VgpVehicle varchar(100) NULL,
    VgpTrips int NOT NULL DEFAULT 0,
    VgpFreight decimal(12,2) default 0 NOT NULL,
    VgpDetention decimal(12,2) default 0 NOT NULL,
    VgpFuel decimal(12,2) default 0 NOT NULL,
    VgpTollTax decimal(12,2) default 0 NOT NULL,
    VgpClaim decimal(12,2) default 0 NOT NULL,
    VgpRunExp decimal(12,2) default 0 NOT NULL,
    VgpCommission decimal(12,2) default 0 NOT NULL,
    VgpOthExp decimal(12,2) default 0 NOT NULL,
    VgpInsurance decimal(12,2) default 0 NOT NULL,
    VgpPermit decimal(12,2) default 0 NOT NULL,
    VgpTyre decimal(12,2) default 0 NOT NULL,
    VgpSalary decimal(12,2) default 0 NOT NULL,
    VgpFitness decimal(12,2) default 0 NOT NULL,
    VgpEmi decimal(12,2) default 0 NOT NULL,
    VgpRoadTax decimal(12,2) default 0 NOT NULL,
    VgpMaintenance decimal(12,2) default 0 NOT NULL,
    VgpSpareParts decimal(12,2) default 0 NOT NULL,
    VgpTotalExp decimal(12,2) default 0 NOT NULL,
    VgpProfit decimal(12,2) default 0 NOT NULL
);
-- the GR-wise gross profit (frmTptGrossProfitReport): a GR's freight against its vehicle's hire
CREATE TABLE rTptGrossProfit (
    GrNo varchar(100) NULL,
    GrDate datetime NULL,
    Party varchar(100) NULL,
    ChallanNo varchar(20) NULL,
    Vehicle varchar(100) NULL,
    Income decimal(12,2) default 0 NOT NULL,
    Expense decimal(12,2) default 0 NOT NULL,
    Profit decimal(12,2) default 0 NOT NULL
);
-- the commission register (frmTptCommissionRegister): commission of challans, bookings and
-- challan receipts by broker or party
CREATE TABLE rTptCommissionRegister (
    EntryType varchar(20) NULL,
    EntryNo varchar(20) NULL,
    EntryDate datetime NULL,
    Broker varchar(100) NULL,
    Vehicle varchar(100) NULL,
    Freight decimal(12,2) default 0 NOT NULL,
    Commission decimal(12,2) default 0 NOT NULL
);
CREATE TABLE rStInHand (
    StProd varchar(200) NULL,
    StBatch LONGTEXT NULL
);
-- frmSettings renames PackSize to PurInwardNo (in a try: a database already updated has it).
CREATE TABLE rCompWisePurchase (
    PurInwardNo varchar(50) NULL
);


-- The sale report screens' prints (SalePurReportBase.PRINT): the grid's columns in its order,
-- then the period.
-- frmCompanyWiseSaleReport (RepVoucName "CompProductPartySale", repCompProductPartyWiseSale).
CREATE TABLE rCompProductPartySale (
    CompanyMkt varchar(100) NULL,
    Party varchar(50) NULL,
    Product varchar(100) NULL,
    PackSize varchar(100) NULL,
    SalQty decimal(18,3) NULL,
    SalFree decimal(18,3) NULL,
    SalAmount decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);
-- frmCategoryProductBillWiseSaleReport ("CategoryProductBillBatchSale", repCategoryProductBillBatchWiseSaleRep).
CREATE TABLE rCategoryProductBillBatchSale (
    Category varchar(50) NULL,
    Product varchar(100) NULL,
    PackSize varchar(100) NULL,
    SalInvoiceNo varchar(100) NULL,
    SalInvoiceDate DATETIME NULL,
    Party varchar(50) NULL,
    SalBatch varchar(100) NULL,
    SalQty decimal(18,3) NULL,
    SalRate decimal(18,4) NULL,
    SalAmount decimal(18,2) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);
-- frmSaleChallanProductDetails: challans ("ChallanPartyProductDetail",
-- repChallanPartyProductDetails) or invoices ("InvoicePartyProductDetail",
-- repInvoicePartyProductDetails); RefNo is the challan's bill or the bill's challan.
CREATE TABLE rPartyProductDetail (
    DocNo varchar(100) NULL,
    DocDate DATETIME NULL,
    Party varchar(50) NULL,
    Product varchar(100) NULL,
    PackSize varchar(100) NULL,
    Batch varchar(100) NULL,
    Qty decimal(18,3) NULL,
    Free decimal(18,3) NULL,
    Rate decimal(18,4) NULL,
    Amount decimal(18,2) NULL,
    RefNo varchar(100) NULL,
    DateFrom DATETIME NULL,
    DateTo DATETIME NULL
);
