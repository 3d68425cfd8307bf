/*
 * Brings an existing SQL Server database up to the column layout the rest of the program reads and
 * writes, by running a long, fixed sequence of schema statements through InsUpDeleCall. Each
 * statement is first built into the shared SQL field and then sent on its own. Most steps add a
 * column only when COL_LENGTH reports it missing, so a second run leaves those columns alone. The
 * unguarded ALTER COLUMN steps re-apply a type on every run, and renames and constraint changes
 * sit in try blocks with empty or message-only catches, so a step that already took effect does
 * not stop the rest. Order matters where a later step widens or retypes a column an earlier step
 * adds. One step near the end reads a control setting for the current company and financial year
 * to fill rows of a column added just before it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO.Ports;

using Microsoft.VisualBasic.PowerPacks.Printing;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;



namespace DRATAVIO
{
    public partial class frmSettings : System.Windows.Forms.Form,ICommon  
    {

        /// <summary>
        /// Runs every statement in sequence and returns nothing; its result is visible only in the
        /// database schema and in the few data updates it makes. Each step overwrites the SQL field
        /// before handing it to InsUpDeleCall, so when the method ends SQL holds the last statement
        /// sent. The steps are not grouped here into one batch or transaction, so anything that
        /// finished before a failure stays applied. If InsUpDeleCall lets an exception out of an
        /// unguarded step, DBalter stops there and the later steps do not run until it is called
        /// again. A new step belongs after any step that creates the column it changes.
        /// </summary>
        private void DBalter()
        {
            // COL_LENGTH returns NULL when the named column is not on the table, so the ADD inside
            // BEGIN ... END runs only while the column is missing, and later runs skip it without
            // error. COL_LENGTH also returns NULL when the table itself does not exist, in which
            // case the ALTER TABLE still runs and SQL Server reports the missing table. The guard
            // tests only existence. It never changes the size, type or nullability of a column
            // that is already there.
            SQL = "IF COL_LENGTH('tSaleReturn','SrtType') IS NULL BEGIN alter table[tSaleReturn] add [SrtType] char(10) NULL END";
            InsUpDeleCall(SQL);


            // The column is nullable and has no default, so every tSaleChallan row that existed
            // before the ADD holds NULL in SchInvoiceNo. Only rows written later by code that sets
            // the column hold a value.
            SQL = "IF COL_LENGTH('tSaleChallan','SchInvoiceNo') IS NULL BEGIN alter table[tSaleChallan] add [SchInvoiceNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // Same guarded pattern as the challan step above, applied to tPurChallan. Each table
            // is checked separately, so a database that has the column on one table but not the
            // other ends up with both.
            SQL = "IF COL_LENGTH('tPurChallan','PchInvoiceNo') IS NULL BEGIN alter table[tPurChallan] add [PchInvoiceNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // An unguarded ALTER COLUMN runs on every call. Setting a column to the type it
            // already has succeeds, so repeats are not an error. A later step in this method sets
            // PurChallanNo to varchar(Max). Because of that, each run passes through varchar(100)
            // here and ends at varchar(Max), and the final width comes from that later step.
            SQL = "alter table tPurchase alter column[PurChallanNo] varchar(100)";
            InsUpDeleCall(SQL);



            // decimal(5,2) stores values from -999.99 to 999.99. For example, 12.50 fits, but 1000
            // does not. Because the column is NOT NULL with a default, SQL Server writes 0 into
            // every existing mLedger row while adding it, so older ledgers need no separate
            // update.
            SQL = "IF COL_LENGTH('mLedger','PPDBillPer') IS NULL BEGIN alter table[mLedger] add [PPDBillPer] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Same decimal(5,2), NOT NULL, default-0 shape as PPDBillPer. The four PPD and QTD
            // columns are checked one by one, so a partly upgraded mLedger receives only the ones
            // it lacks.
            SQL = "IF COL_LENGTH('mLedger','PPDQtrPer') IS NULL BEGIN alter table[mLedger] add [PPDQtrPer] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','QTDBillPer') IS NULL BEGIN alter table[mLedger] add [QTDBillPer] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','QTDQtrPer') IS NULL BEGIN alter table[mLedger] add [QTDQtrPer] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // CodBillDay uses the same decimal(5,2) type as its percentage neighbours, so the
            // largest value it can hold is 999.99, and a value such as 1000 would overflow.
            SQL = "IF COL_LENGTH('mLedger','CODBillDay') IS NULL BEGIN alter table[mLedger] add [CODBillDay] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);


            // The last of the six mLedger columns added with default 0. After these steps every
            // ledger row carries a number in each of them, never NULL.
            SQL = "IF COL_LENGTH('mLedger','CODQtrPer') IS NULL BEGIN alter table[mLedger] add [CODQtrPer] decimal(5,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // VouManNo is added with the same name and type, varchar(20) NULL, to each of the six
            // voucher tables in this and the next five steps. Existing vouchers get NULL, not an
            // empty string.
            SQL = "IF COL_LENGTH('vContra','VouManNo') IS NULL BEGIN alter table[vContra] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vCreditNote','VouManNo') IS NULL BEGIN alter table[vCreditNote] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vDebitNote','VouManNo') IS NULL BEGIN alter table[vDebitNote] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vJournal','VouManNo') IS NULL BEGIN alter table[vJournal] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vPayment','VouManNo') IS NULL BEGIN alter table[vPayment] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vReceipt','VouManNo') IS NULL BEGIN alter table[vReceipt] add [VouManNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // bit NOT NULL with default 0 gives every existing tPurchase row PurCOD = 0 (false).
            // New inserts that leave the column out get 0 as well.
            SQL = "IF COL_LENGTH('tPurchase','PurCOD') IS NULL BEGIN alter table[tPurchase] add [PurCOD] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);


            // Nullable varchar(50) with no default, so existing ledgers hold NULL in CalcType
            // until something writes to it.
            SQL = "IF COL_LENGTH('mLedger','CalcType') IS NULL BEGIN alter table[mLedger] add [CalcType] varchar(50) NULL END";
            InsUpDeleCall(SQL);

            // The statement is split over two literals, and the trailing space in "alter table "
            // separates the keyword from the bracketed name. The first steps in this method place
            // the bracket straight after "table", which SQL Server also accepts because the
            // brackets delimit the name. decimal(10,2) allows up to 99,999,999.99.
            SQL = "IF COL_LENGTH('tPurchaseDetail','PurDiscRs') IS NULL BEGIN alter table " +
           "[tPurchaseDetail] add [PurDiscRs] decimal(10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Purchase-challan detail counterpart of PurDiscRs, with the same decimal(10,2) type
            // and default 0. Existing challan lines get 0.
            SQL = "IF COL_LENGTH('tPurChallanDetail','PchDiscRs') IS NULL BEGIN alter table " +
           "[tPurChallanDetail] add [PchDiscRs] decimal(10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Sale-detail counterpart of PurDiscRs. The three DiscRs columns share one type, so an
            // amount that fits one of them fits all three.
            SQL = "IF COL_LENGTH('tSaleDetail','SalDiscRs') IS NULL BEGIN alter table " +
           "[tSaleDetail] add [SalDiscRs] decimal(10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // decimal(10,3) keeps three decimal places and seven digits before the point. The
            // largest value is 9,999,999.999, one digit fewer in the whole part than the
            // decimal(10,2) columns around it.
            SQL = "IF COL_LENGTH('tSaleChallanDetail','SchRate2') IS NULL BEGIN alter table " +
           "[tSaleChallanDetail] add [SchRate2] decimal(10,3) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallanDetail','SchDiscRs') IS NULL BEGIN alter table " +
          "[tSaleChallanDetail] add [SchDiscRs] decimal(10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);
            // Narration is added here as varchar(100). An unguarded step further down widens it to
            // varchar(500), so the final width comes from that later step, and that step must stay
            // after this one.
            SQL = "IF COL_LENGTH('rParLedg','Narration') IS NULL BEGIN alter table " +
          "[rParLedg] add [Narration] varchar(100) NULL END";
            InsUpDeleCall(SQL);

            // ChequeNo starts as varchar(10) here. A later step in this method widens it to
            // varchar(500), so a freshly upgraded database ends with the wider type.
            SQL = "IF COL_LENGTH('rParLedg','ChequeNo') IS NULL BEGIN alter table " +
          "[rParLedg] add [ChequeNo] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // SalCashMobile starts at varchar(10). A later ALTER COLUMN resets it to varchar(50)
            // on every run, so the value width available to the program is 50 characters.
            SQL = "IF COL_LENGTH('tSale','SalCashMobile') IS NULL BEGIN alter table " +
          "[tSale] add [SalCashMobile] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // bigint NOT NULL with default 0 stores whole quantities up to about 9.2 × 10^18.
            // Existing products get 0.
            SQL = "IF COL_LENGTH('mProduct','ReOrderQty') IS NULL BEGIN alter table " +
                "[mProduct] add [ReOrderQty] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Sale-invoice return amount, decimal(10,2) with default 0. Old invoices carry 0
            // rather than NULL.
            SQL = "IF COL_LENGTH('tSale','SalRetAmount') IS NULL BEGIN alter table " +
                "[tSale] add [SalRetAmount] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Challan counterpart of SalRetAmount, with the same type and default.
            SQL = "IF COL_LENGTH('tSaleChallan','SchRetAmount') IS NULL BEGIN alter table " +
                "[tSaleChallan] add [SchRetAmount] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);


            // Existing tSaleDetail rows get SalEntryType 'Sale' from the default, and any later
            // insert that leaves the column out also gets 'Sale'. 'Sale' is four characters, well
            // inside varchar(20).
            SQL = "IF COL_LENGTH('tSaleDetail','SalEntryType') IS NULL BEGIN alter table " +
                "[tSaleDetail] add [SalEntryType] varchar(20) default 'Sale' NOT NULL END";
            InsUpDeleCall(SQL);


            // Challan-detail counterpart of SalEntryType, with the same 'Sale' default applied to
            // existing rows.
            SQL = "IF COL_LENGTH('tSaleChallanDetail','SchEntryType') IS NULL BEGIN alter table " +
                "[tSaleChallanDetail] add [SchEntryType] varchar(20) default 'Sale' NOT NULL END";
            InsUpDeleCall(SQL);

            // Purchase total quantity, decimal(10,2) with default 0. The sale and sale-challan
            // counterparts are added further down.
            SQL = "IF COL_LENGTH('tPurchase','PurTotalQty') IS NULL BEGIN alter table " +
                "[tPurchase] add [PurTotalQty] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurChallan','PchTotalQty') IS NULL BEGIN alter table " +
                "[tPurChallan] add [PchTotalQty] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Counter column: bigint NOT NULL with default 0, so every existing sale starts at 0.
            // The next step adds the matching print counter in the same way.
            SQL = "IF COL_LENGTH('tSale','SalModifyNo') IS NULL BEGIN alter table " +
               "[tSale] add [SalModifyNo] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('tSale','SalPrintNo') IS NULL BEGIN alter table " +
                "[tSale] add [SalPrintNo] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) on tptBookingRegister. Existing bookings get NULL.
            SQL = "IF COL_LENGTH('tptBookingRegister','LhcNo') IS NULL BEGIN alter table " +
                     "[tptBookingRegister] add [LhcNo] Varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // SalbWeight is set to decimal(10,2) here and to decimal(10,3) near the end of the
            // method, so every run passes through both types. The final type allows seven digits
            // before the point, up to 9,999,999.999, where this one allows eight, up to
            // 99,999,999.99.
            SQL = "  alter table tptSaleBdetail alter column[SalbWeight] Decimal(10,2) ";
            InsUpDeleCall(SQL);

            // Rate and Extra on tptSaleBdetail share decimal(10,2) with default 0, so existing
            // bill-detail lines get 0 in both.
            SQL = "IF COL_LENGTH('tptSaleBdetail','Rate') IS NULL BEGIN alter table " +
                    "[tptSaleBdetail] add [Rate] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSaleBdetail','Extra') IS NULL BEGIN alter table " +
                    "[tptSaleBdetail] add [Extra] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // decimal(10,0) stores only whole numbers, up to 9,999,999,999. The default 0 fills
            // existing bookings.
            SQL = "IF COL_LENGTH('tptBookingRegister','Size') IS NULL BEGIN alter table " +
                      "[tptBookingRegister] add [Size] Decimal (10,0) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // BillingOn defaults to 'Weight', six characters inside varchar(10). Existing bookings
            // and later inserts that leave the column out both get 'Weight'. The next step adds
            // the same column and default to tptSaleBdetail.
            SQL = "IF COL_LENGTH('tptBookingRegister','BillingOn') IS NULL BEGIN alter table " +
                    "[tptBookingRegister] add [BillingOn] varchar(10) default 'Weight' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSaleBdetail','BillingOn') IS NULL BEGIN alter table " +
                 "[tptSaleBdetail] add [BillingOn] varchar(10) default 'Weight' NOT NULL END";
            InsUpDeleCall(SQL);

            // Sets RplBillNo to varchar(40) on every run. Setting the same type again succeeds, so
            // this is safe to repeat in the sense that it raises no error.
            SQL = "  alter table rParLedg alter column[RplBillNo] varchar(40) ";
            InsUpDeleCall(SQL);

            // Balance is stored as text (varchar(20)) rather than as a number in rAcGrpSummary.
            SQL = "IF COL_LENGTH('rAcGrpSummary','Balance') IS NULL BEGIN alter table " +
                "[rAcGrpSummary] add [Balance] varchar(20) NULL END";
            InsUpDeleCall(SQL);



            // This column has a DEFAULT but is declared NULL. When SQL Server adds a nullable
            // column with a default and no WITH VALUES, existing rows keep NULL, and only later
            // inserts that leave the column out receive 0. So older tParLedgBillAdjust rows hold
            // NULL here, unlike the NOT NULL columns elsewhere in this method.
            SQL = "IF COL_LENGTH('tParLedgBillAdjust','PlaBillAmt') IS NULL BEGIN alter table " +
                   "[tParLedgBillAdjust] add [PlaBillAmt] Decimal (10,0) default 0 NULL END";
            InsUpDeleCall(SQL);



            // Nullable smalldatetime with no default. Existing adjustment rows hold NULL.
            SQL = "IF COL_LENGTH('tParLedgBillAdjust','PlaDueDate') IS NULL BEGIN alter table " +
                   "[tParLedgBillAdjust] add [PlaDueDate] smalldatetime NULL END";
            InsUpDeleCall(SQL);




            SQL = "IF COL_LENGTH('mLedger','VehType') IS NULL BEGIN alter table " +
                   "[mLedger] add [VehType] varchar(20) NULL END";
            InsUpDeleCall(SQL);


            // int NOT NULL with default 0. Existing ledgers get VehSize 0, and the column holds
            // whole numbers up to 2,147,483,647.
            SQL = "IF COL_LENGTH('mLedger','VehSize') IS NULL BEGIN alter table " +
                   "[mLedger] add [VehSize] int default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // The sale and sale-challan tables each get their own freight-detail column of
            // varchar(20). The challan step follows.
            SQL = "IF COL_LENGTH('tSale','SalFreightDetail') IS NULL BEGIN alter table " +
                   "[tSale] add [SalFreightDetail] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallan','SchFreightDetail') IS NULL BEGIN alter table " +
                   "[tSaleChallan] add [SchFreightDetail] varchar(20) NULL END";
            InsUpDeleCall(SQL);


            // Bundle-type columns of varchar(10) are added to the sale and sale-challan detail
            // tables in this and a following step.
            SQL = "IF COL_LENGTH('tSaleDetail','SalBundleType') IS NULL BEGIN alter table " +
                   "[tSaleDetail] add [SalBundleType] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // nvarchar(8) holds up to eight Unicode characters. The guard only checks that
            // FnYrCode exists, whatever its length.
            SQL = "IF COL_LENGTH('tSaleChallanDetail','FnYrCode') IS NULL BEGIN alter table " +
                   "[tSaleChallanDetail] add [FnYrCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallanDetail','SchBundleType') IS NULL BEGIN alter table " +
                   "[tSaleChallanDetail] add [SchBundleType] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // The extra code and amount are added as a pair on tSaleChallan and then on tSale. The
            // code is a nullable nvarchar(8), and the amount is decimal(10,2) with default 0.
            SQL = "IF COL_LENGTH('tSaleChallan','SchExtraCode') IS NULL BEGIN alter table " +
                 "[tSaleChallan] add [SchExtraCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);
            SQL = "IF COL_LENGTH('tSaleChallan','SchExtra') IS NULL BEGIN alter table " +
               "[tSaleChallan] add [SchExtra] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Sale-invoice counterpart of the challan pair above: SalExtraCode may be NULL, while
            // SalExtra gets 0 on existing rows.
            SQL = "IF COL_LENGTH('tSale','SalExtraCode') IS NULL BEGIN alter table " +
               "[tSale] add [SalExtraCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSale','SalExtra') IS NULL BEGIN alter table " +
              "[tSale] add [SalExtra] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // This and the next three steps set the box and case counts on the sale and
            // sale-challan detail tables to decimal(7,0). That type holds whole numbers up to
            // 9,999,999. All four run on every call.
            SQL = " Alter Table tSaleDetail alter Column SalNoOfBox Decimal(7,0) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleDetail alter Column SalNoOfCase Decimal(7,0) ";
            InsUpDeleCall(SQL);


            SQL = " Alter Table tSaleChallanDetail alter Column SchNoOfBox Decimal(7,0) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleChallanDetail alter Column SchNoOfCase Decimal(7,0) ";
            InsUpDeleCall(SQL);

            // Sale and sale-challan total quantities get decimal(10,2) with default 0, matching
            // the purchase totals added earlier.
            SQL = "IF COL_LENGTH('tSale','SalTotalQty') IS NULL BEGIN alter table " +
             "[tSale] add [SalTotalQty] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallan','SchTotalQty') IS NULL BEGIN alter table " +
              "[tSaleChallan] add [SchTotalQty] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // OtsTotal on rOutStd, decimal(10,2) with default 0.
            SQL = "IF COL_LENGTH('rOutStd','OtsTotal') IS NULL BEGIN alter table " +
          "[rOutStd] add [OtsTotal] Decimal (10,2) default 0 NOT NULL END";
            InsUpDeleCall(SQL);



            // The following mLedger steps add the union name and contact details one column at a
            // time. Each one is separately guarded, so a rerun adds only what is missing.
            SQL = "IF COL_LENGTH('mLedger','UnionName') IS NULL BEGIN alter table " +
                 "[mLedger] add [UnionName] Varchar (80) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionAddress') IS NULL BEGIN alter table " +
                "[mLedger] add [UnionAddress] Varchar (80) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionAddress2') IS NULL BEGIN alter table " +
                "[mLedger] add [UnionAddress2] Varchar (80) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionChairmanName') IS NULL BEGIN alter table " +
                  "[mLedger] add [UnionChairmanName] Varchar (30) NULL END";
            InsUpDeleCall(SQL);

            // numeric(10,0) holds a whole number of up to ten digits, at most 9,999,999,999. With
            // the NOT NULL default, a ledger without a number holds 0 rather than NULL.
            SQL = "IF COL_LENGTH('mLedger','UnionChairmanMobile') IS NULL BEGIN alter table " +
                    "[mLedger] add [UnionChairmanMobile] numeric (10,0) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionExecutiveName') IS NULL BEGIN alter table " +
                   "[mLedger] add [UnionExecutiveName] Varchar (30) NULL END";
            InsUpDeleCall(SQL);

            // This literal and several that follow begin with a space before the bracketed table
            // name, so the joined text reads "alter table  [mLedger]" with two spaces. SQL Server
            // ignores the extra space.
            SQL = "IF COL_LENGTH('mLedger','UnionExecutiveMobile') IS NULL BEGIN alter table " +
                   " [mLedger] add [UnionExecutiveMobile] numeric (10,0) default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionOfficePhoneNo') IS NULL BEGIN alter table " +
                 " [mLedger] add [UnionOfficePhoneNo] Varchar (12) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','UnionRegdNo') IS NULL BEGIN alter table " +
               " [mLedger] add [UnionRegdNo] Varchar (20) NULL END";
            InsUpDeleCall(SQL);

            // Nullable varchar(80) on mLedger. The next two steps add two varchar(20) columns in
            // the same way.
            SQL = "IF COL_LENGTH('mLedger','BehtiWebsiteLink') IS NULL BEGIN alter table " +
              " [mLedger] add [BehtiWebsiteLink] Varchar (80) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','BehtiId') IS NULL BEGIN alter table " +
            " [mLedger] add [BehtiId] Varchar (20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','BehtiPass') IS NULL BEGIN alter table " +
           " [mLedger] add [BehtiPass] Varchar (20) NULL END";
            InsUpDeleCall(SQL);


            // The following steps add loading-slip and charge columns to tptBookingRegister. The
            // charge columns are decimal(10,2) NOT NULL with default 0, so existing bookings get
            // 0.
            SQL = "IF COL_LENGTH('tptBookingRegister','LoadingSlipNo') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [LoadingSlipNo] Varchar (20) NULL END";
            InsUpDeleCall(SQL);

            // bigint with default 0. Existing bookings get LsSno 0.
            SQL = "IF COL_LENGTH('tptBookingRegister','LsSno') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [LsSno] bigint Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','EntryTaxTpt') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [EntryTaxTpt] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','BehtiCharge') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [BehtiCharge] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','EntryTaxVeh') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [EntryTaxVeh] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Nullable smalldatetime. Existing bookings have no unloading date (NULL) rather than
            // a placeholder date.
            SQL = "IF COL_LENGTH('tptBookingRegister','UnloadingDate') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [UnloadingDate] smalldatetime NULL END";
            InsUpDeleCall(SQL);

            // OpCost on mOpStock, decimal(10,2) with default 0, so existing opening-stock rows get
            // a cost of 0.
            SQL = "IF COL_LENGTH('mOpStock','OpCost') IS NULL BEGIN alter table " +
            " [mOpStock] add [OpCost] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // sp_rename renames the Address column of tptBookingRegister to Consignor. Once that
            // rename has happened, a later run finds no Address column and SQL Server raises an
            // error. If InsUpDeleCall passes that on as an exception, the empty catch discards it
            // and the method goes on to the next step. Any other failure of this rename is
            // discarded in the same way, with no message.
            try
            {
                SQL = "exec sp_rename 'tptBookingRegister.[Address]' , 'Consignor' ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }

            // Added after the rename block. It does not depend on the rename succeeding, because
            // the guard looks only at UntCode.
            SQL = "IF COL_LENGTH('tptBookingRegister','UntCode') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [UntCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            // Two decimal(10,2) amounts with default 0 come first, then the varchar(6) mode
            // column, which is NULL on existing bookings.
            SQL = "IF COL_LENGTH('tptBookingRegister','VasuliTpt') IS NULL BEGIN alter table " +
               " [tptBookingRegister] add [VasuliTpt] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','VasuliVeh') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [VasuliVeh] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','VasuliMode') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [VasuliMode] Varchar(6) NULL END";
            InsUpDeleCall(SQL);



            // Re-applies varchar(20) to mTax.TaxType on every run.
            SQL = " Alter Table mTax alter Column TaxType varchar(20) ";
            InsUpDeleCall(SQL);


            // The next three steps add road-permit, case-total and weight-total columns to
            // tptDocChallan. All three are nullable, so existing challans hold NULL in each.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchRoadPermit') IS NULL BEGIN alter table " +
                " [tptDocChallan] add [tSchRoadPermit] Varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchTotalCase') IS NULL BEGIN alter table " +
                " [tptDocChallan] add [tSchTotalCase] Bigint NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchTotalWeight') IS NULL BEGIN alter table " +
                " [tptDocChallan] add [tSchTotalWeight] Decimal(10,2) NULL END";
            InsUpDeleCall(SQL);

            // Order and EGP numbers are separate nullable varchar(20) columns on
            // tptBookingRegister.
            SQL = "IF COL_LENGTH('tptBookingRegister','OrderNo') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [OrderNo] Varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','EGPNo') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [EGPNo] Varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // bit NOT NULL with default 0 on mProduct. Existing products get SerialNo = 0 (false).
            SQL = "IF COL_LENGTH('mProduct','SerialNo') IS NULL BEGIN alter table " +
              " [mProduct] add [SerialNo] bit default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocPartyRefNo') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocPartyRefNo] Varchar(20) NULL END";
            InsUpDeleCall(SQL);

            // decimal(12,2) allows up to 9,999,999,999.99. Existing dockets get 0.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocPartyBillValue') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocPartyBillValue] Decimal(12,2) Default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Challan number and type on tptBookingDocket are both nullable, so older dockets hold
            // NULL in each.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocChallanNo') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocChallanNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocType') IS NULL BEGIN alter table " +
             " [tptBookingDocket] add [DocType] varchar(10) NULL END ";
            InsUpDeleCall(SQL);



            // Vehicle freight and advance on tptDocChallan use decimal(10,2) with default 0.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchFreightVeh') IS NULL BEGIN alter table " +
               " [tptDocChallan] add [tSchFreightVeh] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchAdvanceVeh') IS NULL BEGIN alter table " +
               " [tptDocChallan] add [tSchAdvanceVeh] Decimal(10,2) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // The arrival and unloading dates on tptBookingDocket are nullable smalldatetime
            // columns with no placeholder default.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocArrivalDate') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocArrivalDate] smalldatetime NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocUnloadingDate') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocUnloadingDate] smalldatetime NULL END";
            InsUpDeleCall(SQL);

            // The next three steps add address, mobile and registration number to mDoctors. The
            // mobile number uses numeric(10,0) with default 0, as the mLedger mobile columns do.
            SQL = "IF COL_LENGTH('mDoctors','DoctAddress') IS NULL BEGIN alter table " +
              " [mDoctors] add [DoctAddress] varchar(100) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mDoctors','DoctMobile') IS NULL BEGIN alter table " +
             " [mDoctors] add [DoctMobile] numeric(10, 0) Default 0 NOT NULL END";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('mDoctors','DoctRegNo') IS NULL BEGIN alter table " +
              " [mDoctors] add [DoctRegNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);


            // Both statements share one try. On runs after the rename has happened, sp_rename
            // fails first and the ALTER COLUMN inside the same block is skipped, so TransitDay is
            // retyped to bigint only during the run that renames it. If the rename succeeds but
            // the retype fails, that error is also discarded, and the column keeps its previous
            // type under the new name.
            try
            {
                SQL = "exec sp_rename 'tptPartyWiseRate.[TpwrMinQty]' , 'TransitDay' ";
                InsUpDeleCall(SQL);

                SQL = "Alter Table tptPartyWiseRate alter Column TransitDay bigint ";
                InsUpDeleCall(SQL);


            }
            catch (Exception ex)
            { }


            // The NOT NULL and DEFAULT clauses appear in the opposite order to most steps. SQL
            // Server accepts either order, and existing detail rows get 0.
            SQL = "IF COL_LENGTH('tptSaleBdetail','SalbDetentionDays') IS NULL BEGIN alter table " +
             " [tptSaleBdetail] add [SalbDetentionDays] bigint NOT NULL default 0 END";
            InsUpDeleCall(SQL);




            // Nullable varchar(50) remarks on tptSaleBdetail.
            SQL = "IF COL_LENGTH('tptSaleBdetail','SalbRemarks') IS NULL BEGIN alter table " +
                " [tptSaleBdetail] add [SalbRemarks] varchar(50) NULL END";
            InsUpDeleCall(SQL);

            // Cheque number and date on tptDocChallan are both nullable.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchChequeNo') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchChequeNo] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchChequeDate') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchChequeDate] smalldatetime NULL END";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('tptDocChallan','tSchBrokCode') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchBrokCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            // SQL keywords are not case-sensitive, so "NOt NULL" works like NOT NULL. The three
            // totals that start here share decimal(12,2) with default 0.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchTotToPay') IS NULL BEGIN alter table " +
             " [tptDocChallan] add [tSchTotToPay] decimal(12,2) NOt NULL Default 0 END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchTotPaid') IS NULL BEGIN alter table " +
            " [tptDocChallan] add [tSchTotPaid] decimal(12,2) NOt NULL Default 0 END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchTotToBB') IS NULL BEGIN alter table " +
            " [tptDocChallan] add [tSchTotToBB] decimal(12,2) NOt NULL Default 0 END";
            InsUpDeleCall(SQL);

            // decimal(10,3) with default 0 stores quantities to three decimals, up to
            // 9,999,999.999.
            SQL = "IF COL_LENGTH('tReplReceiveDetail','RprPQty') IS NULL BEGIN alter table " +
            " [tReplReceiveDetail] add [RprPQty] decimal(10,3) NOt NULL Default 0 END";
            InsUpDeleCall(SQL);

            // The bit flag with default 0 marks every existing replacement-receive line as false.
            SQL = "IF COL_LENGTH('tReplReceiveDetail','RprSentToDealer') IS NULL BEGIN alter table " +
           "[tReplReceiveDetail] add [RprSentToDealer] bit default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Type columns on the replacement-receive and repair-issue headers are nullable
            // varchar(10).
            SQL = "IF COL_LENGTH('tReplReceive','RprType') IS NULL BEGIN alter table " +
           "[tReplReceive] add [RprType] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tRepIssue','RpiType') IS NULL BEGIN alter table " +
            "[tRepIssue] add [RpiType] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // Challan-number columns on tSale and tPurchase become varchar(Max) on every run. The
            // tPurchase step comes after the varchar(100) step near the top, so PurChallanNo ends
            // each run at varchar(Max).
            SQL = " Alter Table tSale alter Column SalChallanNo varchar(Max) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tPurchase alter Column PurChallanNo varchar(Max) ";
            InsUpDeleCall(SQL);

            // Added as decimal(12,2), whose top value is 9,999,999,999.99. A later unguarded step
            // resets the column to decimal(10,2), whose top value is 99,999,999.99, and that later
            // type is the one the column keeps after each run.
            SQL = "IF COL_LENGTH('tSale','SalItemWiseTotDisc') IS NULL BEGIN alter table " +
                "[tSale] add [SalItemWiseTotDisc] decimal(12,2) Not NULL Default 0 END";
            InsUpDeleCall(SQL);

            // Added as decimal(12,2). A later step re-applies the same type, so on databases where
            // this ADD created the column, that later step changes nothing.
            SQL = "IF COL_LENGTH('tSaleChallan','SchItemWiseTotDisc') IS NULL BEGIN alter table " +
                "[tSaleChallan] add [SchItemWiseTotDisc] decimal(12,2) Not NULL Default 0 END";
            InsUpDeleCall(SQL);


            // The Bigint code columns on the replacement-receive and repair-issue headers default
            // to 0, so existing rows hold 0 rather than NULL.
            SQL = "IF COL_LENGTH('tReplReceive','RprRetCustCode') IS NULL BEGIN alter table " +
              "[tReplReceive] add [RprRetCustCode] Bigint Not NULL Default 0 END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tRepIssue','RpiRetCustCode') IS NULL BEGIN alter table " +
              "[tRepIssue] add [RpiRetCustCode] Bigint Not NULL Default 0 END";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) on mProduct. The column name is used exactly as spelled.
            SQL = "IF COL_LENGTH('mProduct','Tarrif') IS NULL BEGIN alter table " +
                "[mProduct] add [Tarrif] Varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tRprSerialDetail','RprOrderNo') IS NULL BEGIN alter table " +
              "[tRprSerialDetail] add [RprOrderNo] Varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            

            // Renames PackSize to PurInwardNo on rCompWisePurchase. As with the other renames, a
            // failing rerun is caught and discarded.
            try
            {
                SQL = "exec sp_rename 'rCompWisePurchase.[PackSize]' , 'PurInwardNo' ";
                InsUpDeleCall(SQL);

            }
            catch (Exception ex)
            { }



            // This and the next five steps give each voucher table its own cancel flag with a
            // table-specific prefix. bit NOT NULL with default 0 marks every existing voucher as
            // not cancelled.
            SQL = "IF COL_LENGTH('vPayment','PayCancel') IS NULL BEGIN alter table " +
             "[vPayment] add [PayCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vReceipt','RecCancel') IS NULL BEGIN alter table " +
             "[vReceipt] add [RecCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vJournal','JorCancel') IS NULL BEGIN alter table " +
             "[vJournal] add [JorCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('vDebitNote','DnCancel') IS NULL BEGIN alter table " +
             "[vDebitNote] add [DnCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('vCreditNote','CnCancel') IS NULL BEGIN alter table " +
              "[vCreditNote] add [CnCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('vContra','ConCancel') IS NULL BEGIN alter table " +
             "[vContra] add [ConCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) remarks on tptBookingDocket. A longer remark column for this
            // table is added further down under different names.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocRemarks') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocRemarks] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Both booking-register remark columns become varchar(Max) on every run.
            SQL = " Alter Table tptBookingRegister alter Column RemarksTpt varchar(Max) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tptBookingRegister alter Column RemarksVeh varchar(Max) ";
            InsUpDeleCall(SQL);

            // A nullable bit with no default, so existing mUserAuthority rows hold NULL rather
            // than 0. Code reading OpShow can therefore see three states: NULL, 0 and 1.
            SQL = "IF COL_LENGTH('mUserAuthority','OpShow') IS NULL BEGIN alter table " +
              "[mUserAuthority] add [OpShow] bit NULL END ";
            InsUpDeleCall(SQL);

            // The unloading amounts for transporter and vehicle share decimal(10,2) with default
            // 0.
            SQL = "IF COL_LENGTH('tptBookingRegister','UnloadingTpt') IS NULL BEGIN alter table " +
              " [tptBookingRegister] add [UnloadingTpt] decimal (10,2) Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','UnloadingVeh') IS NULL BEGIN alter table " +
           " [tptBookingRegister] add [UnloadingVeh] decimal (10,2) Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            
            // Changes a transaction-type label in place. The WHERE clause matches only rows that
            // still carry the old label, so after the first run it updates nothing unless rows
            // with the old label are saved again. Running it again raises no error.
            SQL = " Update tPartyLedger Set PlTranType='Loading Charges' Where PlTranType='Labour Charges' ";
            InsUpDeleCall(SQL);

            // Second label change in tPartyLedger, independent of the one above. Each statement
            // rewrites only rows that exactly match its own old label.
            SQL = " Update tPartyLedger Set PlTranType='Loading Charges Paid' Where PlTranType='Labour Paid' ";
            InsUpDeleCall(SQL);

            // Adds an unnamed UNIQUE constraint on mSeries.Preview. SQL Server rejects it when two
            // rows share a Preview value. Any exception reaching this catch shows the same
            // error-icon box, naming the Admin >> Series screen and adding the exception text.
            // MessageBox.Show is modal, so the remaining steps wait until the user closes the box
            // and then continue.
            try
            {
                SQL = " alter table mSeries add unique (Preview) ";
                InsUpDeleCall(SQL);
            }
            catch (Exception E)
            { MessageBox.Show("In Series Duplicate Data Available !!! \n Please Clear Duplicate Data from Admin >> Series " + E.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Error); }

            // DeleveryMode defaults to 'DOOR' on every existing booking. The column name is used
            // as spelled.
            SQL = "IF COL_LENGTH('tptBookingRegister','DeleveryMode') IS NULL BEGIN alter table " +
                 " [tptBookingRegister] add [DeleveryMode] Varchar(10) NOT NULL Default 'DOOR' END ";
            InsUpDeleCall(SQL);

            // The bit flag with default 0 marks every existing booking as false for ChallanDone.
            SQL = "IF COL_LENGTH('tptBookingRegister','ChallanDone') IS NULL BEGIN alter table " +
                " [tptBookingRegister] add [ChallanDone] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','DriverLicenseNo') IS NULL BEGIN alter table " +
                " [mLedger] add [DriverLicenseNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // The next three steps add purchase rate, cost and manufacturer code to tSaleDetail.
            // The two amounts default to 0, while the code may be NULL.
            SQL = "IF COL_LENGTH('tSaleDetail','SalPurRate') IS NULL BEGIN alter table " +
               " [tSaleDetail] add [SalPurRate] Decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleDetail','SalCost') IS NULL BEGIN alter table " +
                " [tSaleDetail] add [SalCost] Decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleDetail','SalMfgByCode') IS NULL BEGIN alter table " +
             " [tSaleDetail] add [SalMfgByCode] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            // Bigint with default 365, so every existing user-authority row gets 365 rather than
            // 0.
            SQL = "IF COL_LENGTH('mUserAuthority','OpModifyDays') IS NULL BEGIN alter table " +
             " [mUserAuthority] add [OpModifyDays] Bigint default 365 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Vasuli amount on tptDocChallan, decimal(10,2) with default 0.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchVasuli') IS NULL BEGIN alter table " +
             " [tptDocChallan] add [tSchVasuli] Decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);



            // The statement contains a double space after Table, which SQL Server ignores. It
            // re-applies varchar(100) to GrNo on every run.
            SQL = " Alter Table  rTptGrossProfit alter column GrNo varchar(100) ";
            InsUpDeleCall(SQL);

            // The same column, PrcPurRetChNo, is renamed to PrcPurRetNo on three tables. Each
            // rename has its own try, so a failure on one table, because it was already renamed or
            // has no such column, does not stop the other two.
            try
            {
                SQL = "exec sp_rename 'tPurReturnChallanDetail.[PrcPurRetChNo]' , 'PrcPurRetNo' ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }

            // Second of the three renames, for tTaxPurRetCh. Its outcome is independent of the
            // first.
            try
            {
                SQL = "exec sp_rename 'tTaxPurRetCh.[PrcPurRetChNo]' , 'PrcPurRetNo' ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }

            // Third rename, for tExcPurRetCh. A failure here is discarded like the other two.
            try
            {
                SQL = "exec sp_rename 'tExcPurRetCh.[PrcPurRetChNo]' , 'PrcPurRetNo' ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }


            // The TIN columns on mCustomersRetail and tSale are both nullable varchar(50).
            SQL = "IF COL_LENGTH('mCustomersRetail','CustTinNo') IS NULL BEGIN alter table " +
           " [mCustomersRetail] add [CustTinNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSale','SalCashTinNo') IS NULL BEGIN alter table " +
             " [tSale] add [SalCashTinNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // The next steps add place, TIN, bill count and totals to rTransactionDetailReport.
            // All of them are nullable, so existing report rows hold NULL.
            SQL = "IF COL_LENGTH('rTransactionDetailReport','Place') IS NULL BEGIN alter table " +
            " [rTransactionDetailReport] add [Place] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rTransactionDetailReport','TinNo') IS NULL BEGIN alter table " +
          " [rTransactionDetailReport] add [TinNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            // The issue date and time are stored as text in varchar(20), not as a date type. The
            // challan counterpart follows.
            SQL = "IF COL_LENGTH('tSale','SalInvoiceIssueDateTime') IS NULL BEGIN alter table " +
           " [tSale] add [SalInvoiceIssueDateTime] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallan','SchChallanIssueDateTime') IS NULL BEGIN alter table " +
           " [tSaleChallan] add [SchChallanIssueDateTime] varchar(20) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rTransactionDetailReport','NoOfBills') IS NULL BEGIN alter table " +
           " [rTransactionDetailReport] add [NoOfBills] Bigint NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rTransactionDetailReport','TotTotalAmt') IS NULL BEGIN alter table " +
            " [rTransactionDetailReport] add [TotTotalAmt] decimal(12,2) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rTransactionDetailReport','TotTaxAmt') IS NULL BEGIN alter table " +
            " [rTransactionDetailReport] add [TotTaxAmt] decimal(12,2) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rTransactionDetailReport','TotGrandAmt') IS NULL BEGIN alter table " +
          " [rTransactionDetailReport] add [TotGrandAmt] decimal(12,2) NULL END ";
            InsUpDeleCall(SQL);

            // The service-tax payer and two remark columns on tptBookingDocket are nullable. The
            // two remark columns are widened from 50 to 500 characters near the end of the method.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocServiceTaxPaidBy') IS NULL BEGIN alter table " +
                " [tptBookingDocket] add [DocServiceTaxPaidBy] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocRemark1') IS NULL BEGIN alter table " +
               " [tptBookingDocket] add [DocRemark1] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocRemark2') IS NULL BEGIN alter table " +
              " [tptBookingDocket] add [DocRemark2] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(30) to mConsignee.ConPhone on every run.
            SQL = " alter table [mConsignee] alter column[ConPhone] varchar(30) ";
            InsUpDeleCall(SQL);

            // The from and to station codes on tptDocChallan are nullable nvarchar(8), followed by
            // a varchar(10) balance-mode column.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchFromStn') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchFromStn] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchToStn') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchToStn] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchVehBalanceMode') IS NULL BEGIN alter table " +
              " [tptDocChallan] add [tSchVehBalanceMode] varchar(10) NULL END";
            InsUpDeleCall(SQL);

            // A nullable bit with no default, so existing dockets hold NULL in DocCCAttached
            // rather than 0.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocCCAttached') IS NULL BEGIN alter table " +
            " [tptBookingDocket] add [DocCCAttached] bit NULL END ";
            InsUpDeleCall(SQL);

           
            // PurSeries defaults to 'Purchase' (eight characters, inside varchar(25)), so every
            // existing purchase is placed in that series.
            SQL = "IF COL_LENGTH('tPurchase','PurSeries') IS NULL BEGIN alter table " +
           " [tPurchase] add [PurSeries] varchar(25) Default 'Purchase' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Adds a named UNIQUE constraint over CompId, FnYrCode and PrdCode. Constraint names
            // must be unique within a schema, so once unique_1 exists, running this statement
            // again fails. Both that failure and a failure caused by duplicate triples in the data
            // are discarded by the empty catch, and nothing records which case happened.
            try
            {
                SQL = "ALTER TABLE mProductLastRate ADD CONSTRAINT unique_1 UNIQUE(CompId, FnYrCode,PrdCode)";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }


            // Nullable nvarchar(8) code on tSaleReturn.
            SQL = "IF COL_LENGTH('tSaleReturn','SrtMRCode') IS NULL BEGIN alter table " +
            " [tSaleReturn] add [SrtMRCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            // decimal(12,2) with default 0 on the sale-order detail.
            SQL = "IF COL_LENGTH('tSaleOrderDetail','SoMfgPQty') IS NULL BEGIN alter table " +
           " [tSaleOrderDetail] add [SoMfgPQty] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);



            // The excise and tax names on tSaleOrder are nullable varchar(30).
            SQL = "IF COL_LENGTH('tSaleOrder','SoExciseName') IS NULL BEGIN alter table " +
           " [tSaleOrder] add [SoExciseName] varchar(30) NULL END";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('tSaleOrder','SoTaxName') IS NULL BEGIN alter table " +
           " [tSaleOrder] add [SoTaxName] varchar(30) NULL END";
            InsUpDeleCall(SQL);

            // Nullable nvarchar(8) product code on rStInHand.
            SQL = "IF COL_LENGTH('rStInHand','StPrdCode') IS NULL BEGIN alter table " +
            " [rStInHand] add [StPrdCode] nvarchar(8) NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocPHD') IS NULL BEGIN alter table " +
           " [tptBookingDocket] add [DocPHD] varchar(8) NULL END ";
            InsUpDeleCall(SQL);

            // Uses the schema-qualified name dbo.rPrnPendingJob and re-applies varchar(50) to
            // PjOrderNo on every run.
            SQL = " Alter Table dbo.rPrnPendingJob alter Column PjOrderNo varchar(50) ";
            InsUpDeleCall(SQL);

            // The next steps add the total, other charges, other code, round-off and remarks to
            // tptSale. The amounts are decimal(12,2) with default 0, and the code and remarks are
            // nullable.
            SQL = "IF COL_LENGTH('tptSale','SalbTotalAmount') IS NULL BEGIN alter table " +
                  " [tptSale] add [SalbTotalAmount] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','SalbOtherCharges') IS NULL BEGIN alter table " +
                  " [tptSale] add [SalbOtherCharges] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','SalbOtherCode') IS NULL BEGIN alter table " +
                  " [tptSale] add [SalbOtherCode] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','SalbRoundOff') IS NULL BEGIN alter table " +
                  " [tptSale] add [SalbRoundOff] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            // Added as varchar(80). A later unguarded step widens it to varchar(200), so that step
            // must stay after this one.
            SQL = "IF COL_LENGTH('tptSale','SalbRemarks') IS NULL BEGIN alter table " +
                  " [tptSale] add [SalbRemarks] varchar(80) NULL END ";
            InsUpDeleCall(SQL);

            // This and the next three steps make the order-number and batch columns varchar(MAX)
            // on four tables on every run.
            SQL = " Alter Table tSale alter Column SalOrderNo varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleDetail alter Column SalBatch varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tProductLedger alter Column PrdlBatchNo varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table rTransactionDetailReport alter Column Batch varchar(MAX) ";
            InsUpDeleCall(SQL);

            // Brings SalCashMobile from the varchar(10) it was added with to varchar(50). This
            // runs on every call, after the ADD near the top.
            SQL = " Alter Table tSale alter Column SalCashMobile varchar(50) ";
            InsUpDeleCall(SQL);

            // This and the next two steps reset the name, address and mobile widths on
            // dbo.mCustomersRetail on every run.
            SQL = " Alter Table dbo.mCustomersRetail alter Column CustName varchar(80) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table dbo.mCustomersRetail alter Column CustAddress varchar(100) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table dbo.mCustomersRetail alter Column CustMobile varchar(50) ";
            InsUpDeleCall(SQL);

            // Re-applies decimal(12,2), the type used by the earlier ADD. Where the column already
            // existed with another precision, the COL_LENGTH guard on the ADD would have left it
            // unchanged, but this step brings it to decimal(12,2) as well.
            SQL = " Alter Table dbo.tSaleChallan alter Column SchItemWiseTotDisc decimal(12,2) ";
            InsUpDeleCall(SQL);

            // The LR and door-delivery charges on tptSaleBdetail are decimal(12,2) with default 0.
            SQL = "IF COL_LENGTH('tptSaleBdetail','SalbLrCharges') IS NULL BEGIN alter table " +
                 " [tptSaleBdetail] add [SalbLrCharges] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSaleBdetail','SalbDoorDeliveryCharges') IS NULL BEGIN alter table " +
               " [tptSaleBdetail] add [SalbDoorDeliveryCharges] Decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            // This and the next five steps add an nvarchar(8) entry-type column, with a
            // table-specific prefix, to each of the six voucher tables. The report table's column
            // added after them is a wider varchar(80).
            SQL = "IF COL_LENGTH('vPayment','PayVouEntType') IS NULL BEGIN alter table " +
               " [vPayment] add [PayVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vReceipt','RecVouEntType') IS NULL BEGIN alter table " +
              " [vReceipt] add [RecVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vJournal','JorVouEntType') IS NULL BEGIN alter table " +
             " [vJournal] add [JorVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vDebitNote','DnVouEntType') IS NULL BEGIN alter table " +
             " [vDebitNote] add [DnVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vCreditNote','CnVouEntType') IS NULL BEGIN alter table " +
             " [vCreditNote] add [CnVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vContra','ConVouEntType') IS NULL BEGIN alter table " +
             " [vContra] add [ConVouEntType] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('rCashLedg','RcVouEntType') IS NULL BEGIN alter table " +
             " [rCashLedg] add [RcVouEntType] varchar(80) NULL END ";
            InsUpDeleCall(SQL);


            // The cancel flags for dockets and document challans default to 0, so existing records
            // count as not cancelled.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocCancel') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchCancel') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchCancel] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // The cover-note flag defaults to 0 and comes with a nullable varchar(20) number
            // column in the next step.
            SQL = "IF COL_LENGTH('tptSale','SalbCovNoteGen') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbCovNoteGen] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','SalbCovNoteNo') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbCovNoteNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // The supplementary-invoice flag and number on tptBookingDocket follow the same
            // flag-plus-number pattern as the cover note above.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocSuppleInvGen') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocSuppleInvGen] bit Not NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingDocket','DocSuppleInvNo') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocSuppleInvNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) invoice number on rTptBookedList.
            SQL = "IF COL_LENGTH('rTptBookedList','rInvoiceNo') IS NULL BEGIN alter table " +
          "[rTptBookedList] add [rInvoiceNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // The following mLedger steps add licence and permit details. The two validity dates
            // are nullable smalldatetime columns here, unlike the later date columns that default
            // to 1900-01-01.
            SQL = "IF COL_LENGTH('mLedger','DriverLicenseValidUpto') IS NULL BEGIN alter table " +
          "[mLedger] add [DriverLicenseValidUpto] smalldatetime NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','VehMake') IS NULL BEGIN alter table " +
           "[mLedger] add [VehMake] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','VehPermitNo') IS NULL BEGIN alter table " +
           "[mLedger] add [VehPermitNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('mLedger','VehPerIssuedFrom') IS NULL BEGIN alter table " +
           "[mLedger] add [VehPerIssuedFrom] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('mLedger','VehPerValidUpto') IS NULL BEGIN alter table " +
           "[mLedger] add [VehPerValidUpto] smalldatetime NULL END ";
            InsUpDeleCall(SQL);


            // The loading-slip number and challan type on tptDocChallan are nullable varchar(20).
            SQL = "IF COL_LENGTH('tptDocChallan','tSchLoadingSlipNo') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchLoadingSlipNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptDocChallan','tSchChallanType') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchChallanType] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable smalldatetime, so existing challans hold NULL in tSchExpecDelv.
            SQL = "IF COL_LENGTH('tptDocChallan','tSchExpecDelv') IS NULL BEGIN alter table " +
        "[tptDocChallan] add [tSchExpecDelv] smalldatetime NULL END ";
            InsUpDeleCall(SQL);

            // 'Show' is four characters, exactly the width of varchar(4). The NOT NULL default
            // gives every existing ledger 'Show'.
            SQL = "IF COL_LENGTH('mLedger','LedgView') IS NULL BEGIN alter table " +
         "[mLedger] add [LedgView] varchar (4) NOT NULL default 'Show' END ";
            InsUpDeleCall(SQL);

            // The previous balance is kept as text in varchar(20).
            SQL = "IF COL_LENGTH('tSale','SalPrevBal') IS NULL BEGIN alter table " +
        "[tSale] add [SalPrevBal] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // Resets SalItemWiseTotDisc to decimal(10,2) on every run. The earlier ADD created it
            // as decimal(12,2), and this later step sets the type the column keeps, with a largest
            // value of 99,999,999.99.
            SQL = " Alter Table tSale alter Column SalItemWiseTotDisc decimal(10,2) ";
            InsUpDeleCall(SQL);

            // StIssueRate defaults to 'Rate1', five characters inside varchar(25).
            SQL = "IF COL_LENGTH('mLedger','StIssueRate') IS NULL BEGIN alter table " +
         "[mLedger] add [StIssueRate] varchar (25) NOT NULL default 'Rate1' END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','ShortNameCode') IS NULL BEGIN alter table " +
         "[mLedger] add [ShortNameCode] varchar (10) NULL END ";
            InsUpDeleCall(SQL);


            // Adds a NOT NULL column with no default. SQL Server accepts this only while
            // tptDocChallanReceiveDetails has no rows. On a table that has rows, the ADD is
            // rejected, and the guard lets it be attempted again on each run until the column
            // exists.
            SQL = "IF COL_LENGTH('tptDocChallanReceiveDetails','DorBookingNo') IS NULL BEGIN alter table " +
         "[tptDocChallanReceiveDetails] add [DorBookingNo] varchar(40) NOT NULL END ";
            InsUpDeleCall(SQL);


            // The following steps add freight, delivery and excise terms plus validity and payment
            // days to tQuotePur. The day counts are Bigint with default 0, and the term texts are
            // nullable varchar(50).
            SQL = "IF COL_LENGTH('tQuotePur','QtpTerms2') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpTerms2] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','QtpFreightTerms') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpFreightTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','QtpDelevTerms') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpDelevTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','QtpValidityDays') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpValidityDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','QtpPaymentDays') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpPaymentDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','QtpExciseTerms') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpExciseTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            //***Sale Quotation 
            SQL = "IF COL_LENGTH('tQuoteSale','QtsTerms2') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsTerms2] varchar (50) NULL END ";
            // Sale-quotation counterparts of the purchase-quotation columns above, with the same
            // types and defaults.
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSale','QtsFreightTerms') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsFreightTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('tQuoteSale','QtsDelevTerms') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsDelevTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSale','QtsValidityDays') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsValidityDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSale','QtsPaymentDays') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsPaymentDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSale','QtsExciseTerms') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsExciseTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // This and the next five steps set the narration column of each voucher table to
            // varchar(MAX) on every run.
            SQL = " Alter Table vContra alter Column ConNarration varchar(MAX) ";
            InsUpDeleCall(SQL);


            SQL = " Alter Table vCreditNote alter Column CnNarration varchar(MAX) ";
            InsUpDeleCall(SQL);


            SQL = " Alter Table vDebitNote alter Column DnNarration varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vJournal alter Column JorNarration varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vPayment alter Column PayNarration varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vReceipt alter Column RecNarration varchar(MAX) ";
            InsUpDeleCall(SQL);


            // The manufacturer-code columns on the quotation and purchase-order detail tables are
            // nullable nvarchar(8).
            SQL = "IF COL_LENGTH('tQuoteSaleDetail','QtsMfgBy') IS NULL BEGIN alter table " +
              "[tQuoteSaleDetail] add [QtsMfgBy] nvarchar(8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePurDetail','QtpMfgBy') IS NULL BEGIN alter table " +
            "[tQuotePurDetail] add [QtpMfgBy] nvarchar(8) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrderDetail','PoMfgBy') IS NULL BEGIN alter table " +
            "[tPurOrderDetail] add [PoMfgBy] nvarchar(8) NULL END ";
            InsUpDeleCall(SQL);

            // The following steps add to tPurOrder the same terms, validity and payment-day set
            // used by the quotation tables.
            SQL = "IF COL_LENGTH('tPurOrder','PoTerms2') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoTerms2] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','PoFreightTerms') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoFreightTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','PoDelevTerms') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoDelevTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','PoValidityDays') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoValidityDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','PoPaymentDays') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoPaymentDays] Bigint NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','PoExciseTerms') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoExciseTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            // Delivery and excise terms on tSalePerf are nullable varchar(50).
            SQL = "IF COL_LENGTH('tSalePerf','SalpDelevTerms') IS NULL BEGIN alter table " +
            "[tSalePerf] add [SalpDelevTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSalePerf','SalpExciseTerms') IS NULL BEGIN alter table " +
            "[tSalePerf] add [SalpExciseTerms] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) challan number on rTptBookedList.
            SQL = "IF COL_LENGTH('rTptBookedList','rChallanNo') IS NULL BEGIN alter table " +
            "[rTptBookedList] add [rChallanNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            // This and the next step set debit and credit on rParLedg to decimal(12,2), with a top
            // value of 9,999,999,999.99.
            SQL = " Alter Table rParLedg alter Column RplDebit decimal(12,2) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table rParLedg alter Column RplCredit decimal(12,2) ";
            InsUpDeleCall(SQL);

            // Widens Narration to varchar(500). This comes after the ADD near the top that created
            // it as varchar(100).
            SQL = " Alter Table rParLedg alter Column Narration varchar(500) ";
            InsUpDeleCall(SQL);
            // The next three steps give tSaleReturnDetail the purchase rate, cost and manufacturer
            // code columns that tSaleDetail received earlier, with the same types.
            SQL = "IF COL_LENGTH('tSaleReturnDetail','SrtPurRate') IS NULL BEGIN alter table " +
            " [tSaleReturnDetail] add [SrtPurRate] Decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleReturnDetail','SrtCost') IS NULL BEGIN alter table " +
                " [tSaleReturnDetail] add [SrtCost] Decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleReturnDetail','SrtMfgByCode') IS NULL BEGIN alter table " +
              " [tSaleReturnDetail] add [SrtMfgByCode] nvarchar (8) NULL END ";
            InsUpDeleCall(SQL);

            // The amount-on-tax and amount-on-excise columns on tPurOrderDetail are decimal(10,2)
            // with default 0.
            SQL = "IF COL_LENGTH('tPurOrderDetail','PoAmtOnTax') IS NULL BEGIN alter table " +
            " [tPurOrderDetail] add [PoAmtOnTax] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrderDetail','PoAmtOnExc') IS NULL BEGIN alter table " +
            " [tPurOrderDetail] add [PoAmtOnExc] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Added as decimal(10,2). A later step changes it to decimal(12,3), so the final type
            // has three decimals.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocVehRate') IS NULL BEGIN alter table " +
            " [tptBookingDocket] add [DocVehRate] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The GST and excise registration numbers on mLedger are nullable varchar(50).
            SQL = "IF COL_LENGTH('mLedger','GSTNo') IS NULL BEGIN alter table " +
            "[mLedger] add [GSTNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mLedger','ExciseRegNo') IS NULL BEGIN alter table " +
            "[mLedger] add [ExciseRegNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(28) on tptDocChallanReceiveDetails.
            SQL = "IF COL_LENGTH('tptDocChallanReceiveDetails','DorTransitLRNo') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorTransitLRNo] varchar (28) NULL END ";
            InsUpDeleCall(SQL);


            // Re-applies varchar(50) to rTptBookedList.BookingNo on every run.
            SQL = " Alter Table rTptBookedList alter Column BookingNo varchar(50) ";
            InsUpDeleCall(SQL);

            // decimal(10,2) with default 0 for the party advance on tptBookingDocket.
            SQL = "IF COL_LENGTH('tptBookingDocket','DocAdvParty') IS NULL BEGIN alter table " +
            " [tptBookingDocket] add [DocAdvParty] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(50) to rParLedg.RplType on every run.
            SQL = " Alter Table rParLedg alter Column RplType varchar(50) ";
            InsUpDeleCall(SQL);

            // A TDS code and amount pair on tptBookingRecvdDocketDelvDet. The code may be NULL,
            // while the amount defaults to 0.
            SQL = "IF COL_LENGTH('tptBookingRecvdDocketDelvDet','DorTdsCode') IS NULL BEGIN alter table " +
            " [tptBookingRecvdDocketDelvDet] add [DorTdsCode] varchar (10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRecvdDocketDelvDet','DorTdsAmt') IS NULL BEGIN alter table " +
           " [tptBookingRecvdDocketDelvDet] add [DorTdsAmt] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The freight amount and ledger type on rTptBookedList come next. The amount defaults
            // to 0, and the type is nullable.
            SQL = "IF COL_LENGTH('rTptBookedList','rFreightAmount') IS NULL BEGIN alter table " +
           " [rTptBookedList] add [rFreightAmount] decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            SQL = "IF COL_LENGTH('rTptBookedList','rLedgerType') IS NULL BEGIN alter table " +
             " [rTptBookedList] add [rLedgerType] varchar (25) NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(500) to the narration of vReceiptOther on every run.
            SQL = " Alter Table vReceiptOther alter Column RecOtNarration varchar(500) ";
            InsUpDeleCall(SQL);


            // The numeric default 0 is stored in this varchar(10) column as the text '0', so
            // existing sale-detail rows hold '0'.
            SQL = "IF COL_LENGTH('tSaleDetail','SalDeal') IS NULL BEGIN alter table " +
             " [tSaleDetail] add [SalDeal] varchar (10) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // decimal(12,2) with default 0 on tSale.
            SQL = "IF COL_LENGTH('tSale','SalIncentiveOfMR') IS NULL BEGIN alter table " +
            " [tSale] add [SalIncentiveOfMR] decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Widens ChequeNo to varchar(500). This comes after the ADD near the top that created
            // it as varchar(10).
            SQL = "  alter table rParLedg alter column[ChequeNo] varchar(500) ";
            InsUpDeleCall(SQL);

            // This literal starts with a leading space. DocBookType defaults to 'SELF' on existing
            // dockets.
            SQL = " IF COL_LENGTH('tptBookingDocket','DocBookType') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocBookType] varchar(10) default 'SELF' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(20) to tptLRdetail.BookingNo on every run.
            SQL = " alter table tptLRdetail alter column[BookingNo] varchar(20) ";
            InsUpDeleCall(SQL);

            // The cash received and cash returned columns on tSale are decimal(12,2) with default
            // 0.
            SQL = " IF COL_LENGTH('tSale','SalCashRecd') IS NULL BEGIN alter table " +
            "[tSale] add [SalCashRecd] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalCashReturn') IS NULL BEGIN alter table " +
            "[tSale] add [SalCashReturn] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The day-book balance is stored as text in varchar(50).
            SQL = " IF COL_LENGTH('rDayBook','DbBalance') IS NULL BEGIN alter table " +
            " [rDayBook] add [DbBalance] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // '1900-01-01' is the earliest date smalldatetime can hold, whose range ends in June
            // 2079. Existing ledgers therefore get this lowest value rather than NULL, and the
            // marriage-date column added next uses the same default.
            SQL = " IF COL_LENGTH('mLedger','LdgDateOfBirth') IS NULL BEGIN alter table " +
            "[mLedger] add [LdgDateOfBirth] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','LdgDateOfMarriage') IS NULL BEGIN alter table " +
            "[mLedger] add [LdgDateOfMarriage] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The service due date on tSale uses the same 1900-01-01 placeholder for existing
            // sales.
            SQL = " IF COL_LENGTH('tSale','SalServiceDueOn') IS NULL BEGIN alter table " +
            "[tSale] add [SalServiceDueOn] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The next three steps add repair, labour and guide expenses to tptVehBookingSelf,
            // each decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehRepMaintExp') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehRepMaintExp] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehLabourExp') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehLabourExp] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehGuideExp') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehGuideExp] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The current and due kilometre readings on tSale are decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tSale','SalCurrentReadingKM') IS NULL BEGIN alter table " +
            "[tSale] add [SalCurrentReadingKM] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalServiceDueKM') IS NULL BEGIN alter table " +
            "[tSale] add [SalServiceDueKM] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The opening balance on rAcGrpSummary is stored as text in varchar(20), like its
            // Balance column.
            SQL = " IF COL_LENGTH('rAcGrpSummary','AcOpening') IS NULL BEGIN alter table " +
            "[rAcGrpSummary] add [AcOpening] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(20) to mLedger.TptType on every run.
            SQL = " Alter Table mLedger Alter Column[TptType] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocketDelvDet','DocUrOthCharges') IS NULL BEGIN alter table " +
            "[tptBookingDocketDelvDet] add [DocUrOthCharges] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            // Bigint with default 0 on mState.
            SQL = " IF COL_LENGTH('mState','SttNo') IS NULL BEGIN alter table " +
            "[mState] add [SttNo] Bigint default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) on mProduct. mBundleProduct gets a column of the same name
            // further down.
            SQL = " IF COL_LENGTH('mProduct','HsnCode') IS NULL BEGIN alter table " +
            "[mProduct] add [HsnCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            // Sets mOpLedger.Opening to decimal(12,2) on every run, which allows up to
            // 9,999,999,999.99.
            SQL = "  alter table mOpLedger alter column [Opening] decimal (12,2) ";
            InsUpDeleCall(SQL);

            // The SGST, CGST and IGST percentages are added as decimal(5,2), which caps them at
            // 999.99. Unguarded steps near the end of the method reset all of them to
            // decimal(12,3), so these ADDs must stay before those steps.
            SQL = " IF COL_LENGTH('mTax','TaxPerSgst') IS NULL BEGIN alter table " +
            "[mTax] add [TaxPerSgst] decimal(5,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','TaxPerCgst') IS NULL BEGIN alter table " +
            "[mTax] add [TaxPerCgst] decimal(5,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','TaxPerIgst') IS NULL BEGIN alter table " +
            "[mTax] add [TaxPerIgst] decimal(5,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            // The next four steps add nullable varchar(10) code columns to mTax in two pairs, one
            // for CGST and one for IGST.
            SQL = " IF COL_LENGTH('mTax','CgstAmtCode') IS NULL BEGIN alter table " +
            "[mTax] add [CgstAmtCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','CgstTaxCode') IS NULL BEGIN alter table " +
            "[mTax] add [CgstTaxCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','IgstAmtCode') IS NULL BEGIN alter table " +
            "[mTax] add [IgstAmtCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','IgstTaxCode') IS NULL BEGIN alter table " +
             "[mTax] add [IgstTaxCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            // The following tptSale steps add deduction amounts, each decimal(12,2) with default
            // 0, and then a matching nullable varchar(50) description for each. The column names
            // are used as spelled.
            SQL = " IF COL_LENGTH('tptSale','SalbTotalDeduction') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTotalDeduction] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbOuterBoxDamage') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbOuterBoxDamage] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbShoratage') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbShoratage] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDamage') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbDamage] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbLateDelivery') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbLateDelivery] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbOtherDeduction') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbOtherDeduction] decimal(12,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDescOuterBoxDamage') IS NULL BEGIN alter table " +
             "[tptSale] add [SalbDescOuterBoxDamage] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDescShortage') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbDescShortage] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDescDamage') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbDescDamage] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDescLateDelivery') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbDescLateDelivery] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbDescOtherDeduction') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbDescOtherDeduction] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            // The cash and other discount percentages on tSale are decimal(5,2), with a top value
            // of 999.99. The purchase counterparts further down use decimal(6,3), with a top value
            // of 999.999.
            SQL = " IF COL_LENGTH('tSale','SalCashDiscPer') IS NULL BEGIN alter table " +
            "[tSale] add [SalCashDiscPer] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalCashDiscAmt') IS NULL BEGIN alter table " +
           "[tSale] add [SalCashDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalOtherDiscPer') IS NULL BEGIN alter table " +
            "[tSale] add [SalOtherDiscPer] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalOtherDiscAmt') IS NULL BEGIN alter table " +
            "[tSale] add [SalOtherDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Line-level cash and other discount amounts on tSaleDetail, each defaulting to 0.
            SQL = " IF COL_LENGTH('tSaleDetail','SalCashDiscAmtDet') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalCashDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalOtherDiscAmtDet') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalOtherDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Same column name and type as mProduct.HsnCode, added to mBundleProduct.
            SQL = " IF COL_LENGTH('mBundleProduct','HsnCode') IS NULL BEGIN alter table " +
            "[mBundleProduct] add [HsnCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            // The consignee TIN and CST numbers are reset to varchar(20) on every run.
            SQL = " Alter Table mConsignee Alter Column[ConTinNo] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table mConsignee Alter Column[ConCstNo] varchar(20) ";
            InsUpDeleCall(SQL);

            // The tax type on the purchase-return tables defaults to 'Local', five characters
            // inside varchar(10).
            SQL = " IF COL_LENGTH('tPurReturn','PrtTaxType') IS NULL BEGIN alter table " +
            "[tPurReturn] add [PrtTaxType] varchar(10) default 'Local' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurReturnChallan','PrcTaxType') IS NULL BEGIN alter table " +
          "[tPurReturnChallan] add [PrcTaxType] varchar(10) default 'Local' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Sets PurDisc to decimal(8,3) on every run, which allows up to 99,999.999.
            SQL = " Alter Table tPurchaseDetail Alter Column[PurDisc] decimal (8,3) ";
            InsUpDeleCall(SQL);

            // decimal(6,3) allows three decimals and up to 999.999 for the purchase cash discount
            // percentage. The other-discount percentage below uses the same type.
            SQL = " IF COL_LENGTH('tPurchase','PurCashDiscPer') IS NULL BEGIN alter table " +
            "[tPurchase] add [PurCashDiscPer] decimal(6,3) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchase','PurCashDiscAmt') IS NULL BEGIN alter table " +
          "[tPurchase] add [PurCashDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchase','PurOtherDiscPer') IS NULL BEGIN alter table " +
         "[tPurchase] add [PurOtherDiscPer] decimal(6,3) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchase','PurOtherDiscAmt') IS NULL BEGIN alter table " +
          "[tPurchase] add [PurOtherDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Line-level purchase discount amounts, matching the sale-detail pair added above.
            SQL = " IF COL_LENGTH('tPurchaseDetail','PurCashDiscAmtDet') IS NULL BEGIN alter table " +
           "[tPurchaseDetail] add [PurCashDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail','PurOtherDiscAmtDet') IS NULL BEGIN alter table " +
            "[tPurchaseDetail] add [PurOtherDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            // SalQty2 defaults to 0, while SalConversion added next defaults to 1. Existing sale
            // lines therefore get a conversion of 1, and multiplying a value by that factor leaves
            // the value unchanged.
            SQL = " IF COL_LENGTH('tSaleDetail','SalQty2') IS NULL BEGIN alter table " +
           "[tSaleDetail] add [SalQty2] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalConversion') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalConversion] decimal(12,2) default 1 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Challan-detail counterparts of SalQty2 and SalConversion, with the same defaults of
            // 0 and 1.
            SQL = " IF COL_LENGTH('tSaleChallanDetail','SchQty2') IS NULL BEGIN alter table " +
            "[tSaleChallanDetail] add [SchQty2] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallanDetail','SchConversion') IS NULL BEGIN alter table " +
            "[tSaleChallanDetail] add [SchConversion] decimal(12,2) default 1 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The delivery GST number and state on mLedger are nullable.
            SQL = " IF COL_LENGTH('mLedger','DelvGstNo') IS NULL BEGIN alter table " +
            "[mLedger] add [DelvGstNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','DelvState') IS NULL BEGIN alter table " +
            "[mLedger] add [DelvState] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // LdgGstType defaults to 'REGISTERED', ten characters inside varchar(20). The same
            // default is used for the GST type on tSale, tptSale and tSaleReturn below.
            SQL = " IF COL_LENGTH('mLedger','LdgGstType') IS NULL BEGIN alter table " +
            "[mLedger] add [LdgGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','LdgAadharNo') IS NULL BEGIN alter table " +
            "[mLedger] add [LdgAadharNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tSale','SalGstType') IS NULL BEGIN alter table " +
            "[tSale] add [SalGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            // PurEntryType defaults to 'Purchase' on existing purchase-detail rows, matching the
            // 'Sale' default given to the sale-detail entry type.
            SQL = " IF COL_LENGTH('tPurchaseDetail','PurEntryType') IS NULL BEGIN alter table " +
            "[tPurchaseDetail] add [PurEntryType] varchar(20) default 'Purchase' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Widens SalbRemarks to varchar(200). This comes after the ADD that created it as
            // varchar(80).
            SQL = " Alter Table tptSale Alter Column[SalbRemarks] varchar(200) ";
            InsUpDeleCall(SQL);

            // The tax type, GST type, tax code and tax amount on tptSale come next. The type
            // columns carry text defaults, while the code may be NULL.
            SQL = " IF COL_LENGTH('tptSale','SalbTaxType') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTaxType] varchar(10) NOT NULL default 'Local' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbGstType') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbTaxCode') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTaxCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tptSale','SalbTaxAmt') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTaxAmt] decimal(12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // The tax type and GST type on tptSaleLoader use the same 'Local' and 'REGISTERED'
            // defaults as tptSale.
            SQL = " IF COL_LENGTH('tptSaleLoader','tpSalTaxType') IS NULL BEGIN alter table " +
            "[tptSaleLoader] add [tpSalTaxType] varchar(10) NOT NULL default 'Local' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleLoader','tpSalGstType') IS NULL BEGIN alter table " +
            "[tptSaleLoader] add [tpSalGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            // SalSeries defaults to 'INVOICE' on every existing tptSale row.
            SQL = " IF COL_LENGTH('tptSale','SalSeries') IS NULL BEGIN alter table " +
            "[tptSale] add [SalSeries] varchar(30) NOT NULL default 'INVOICE' END ";
            InsUpDeleCall(SQL);

            // The cess percentage on mTax is added as decimal(5,2) and later reset to
            // decimal(12,3), like the GST percentages.
            SQL = " IF COL_LENGTH('mTax','TaxPerCess') IS NULL BEGIN alter table " +
            "[mTax] add [TaxPerCess] decimal(5,2) default 0 NOT NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mTax','CessTaxCode') IS NULL BEGIN alter table " +
            "[mTax] add [CessTaxCode] Varchar (10) NULL END  ";
            InsUpDeleCall(SQL);

            // The following steps add cess totals and line amounts to the purchase, sale and tax
            // tables, each decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tPurchase','PurCessTot') IS NULL BEGIN alter table " +
            "[tPurchase] add [PurCessTot] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail','PurCessDet') IS NULL BEGIN alter table " +
            "[tPurchaseDetail] add [PurCessDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tTaxPur','PurTaxCess') IS NULL BEGIN alter table " +
            "[tTaxPur] add [PurTaxCess] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalCessTot') IS NULL BEGIN alter table " +
            "[tSale] add [SalCessTot] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalCessDet') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalCessDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tTaxSale','SalTaxCess') IS NULL BEGIN alter table " +
            "[tTaxSale] add [SalTaxCess] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The sale-return tax type defaults to 'Local', as on the purchase-return tables.
            SQL = " IF COL_LENGTH('tSaleReturn','SrtTaxType') IS NULL BEGIN alter table " +
           "[tSaleReturn] add [SrtTaxType] varchar(10) default 'Local' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The second and third discount percentages on sale and sale-challan detail are
            // decimal(5,2) with default 0.
            SQL = " IF COL_LENGTH('tSaleDetail','SalDiscPer2') IS NULL BEGIN alter table " +
           "[tSaleDetail] add [SalDiscPer2] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalDiscPer3') IS NULL BEGIN alter table " +
          "[tSaleDetail] add [SalDiscPer3] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The challan cess total, line cess and tax-table cess follow the same pattern as the
            // sale-side cess columns.
            SQL = " IF COL_LENGTH('tSaleChallan','SchCessTot') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchCessTot] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallanDetail','SchCessDet') IS NULL BEGIN alter table " +
            "[tSaleChallanDetail] add [SchCessDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tTaxSaleCh','SchTaxCess') IS NULL BEGIN alter table " +
            "[tTaxSaleCh] add [SchTaxCess] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallanDetail','SchDiscPer2') IS NULL BEGIN alter table " +
            "[tSaleChallanDetail] add [SchDiscPer2] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallanDetail','SchDiscPer3') IS NULL BEGIN alter table " +
            "[tSaleChallanDetail] add [SchDiscPer3] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Bigint with default 0 on mProduct.
            SQL = " IF COL_LENGTH('mProduct','ShelfLife') IS NULL BEGIN alter table " +
            "[mProduct] add [ShelfLife] Bigint default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The default is built from GeneralClass.CashSaleLedgerCode as it stands when this
            // runs, placed inside single quotes. It is fixed into the column definition only on
            // the run that adds the column, and later runs skip the whole statement. A later
            // change to that code therefore does not change this default.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehCashBank') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehCashBank] varchar(10) default '" + GeneralClass.CashSaleLedgerCode + "' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The cheque number here is nullable. The cheque date in the next step uses the
            // 1900-01-01 placeholder instead of NULL.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehChequeNo') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehChequeNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehChequeDate') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehChequeDate] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The next six steps add the GST type, ledger registration type and tax type to
            // vCreditNote and then to vDebitNote. All of them are nullable.
            SQL = " IF COL_LENGTH('vCreditNote','CnGstType') IS NULL BEGIN alter table " +
           "[vCreditNote] add [CnGstType] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('vCreditNote','CnGstLedgRegType') IS NULL BEGIN alter table " +
            "[vCreditNote] add [CnGstLedgRegType] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('vCreditNote','CnTaxType') IS NULL BEGIN alter table " +
            "[vCreditNote] add [CnTaxType] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('vDebitNote','DnGstType') IS NULL BEGIN alter table " +
           "[vDebitNote] add [DnGstType] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('vDebitNote','DnGstLedgRegType') IS NULL BEGIN alter table " +
            "[vDebitNote] add [DnGstLedgRegType] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('vDebitNote','DnTaxType') IS NULL BEGIN alter table " +
            "[vDebitNote] add [DnTaxType] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // The expected-delivery date uses the 1900-01-01 placeholder for existing vehicle
            // bookings.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehExpectDelivery') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehExpectDelivery] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);



            // The cheque number on tSale is nullable varchar(10). The cheque date next is NOT NULL
            // with the 1900-01-01 placeholder.
            SQL = " IF COL_LENGTH('tSale','SalChequeNo') IS NULL BEGIN alter table " +
            "[tSale] add [SalChequeNo] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalChequeDate') IS NULL BEGIN alter table " +
            "[tSale] add [SalChequeDate] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);


            // decimal(10,2) with default 0 on tptVehBookingSelf.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehAdvanceCashOnly') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehAdvanceCashOnly] decimal (10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) ledger code on tSale. The tSaleChallan counterpart added
            // further down is varchar(10).
            SQL = " IF COL_LENGTH('tSale','SalDelvLdgCode') IS NULL BEGIN alter table " +
            "[tSale] add [SalDelvLdgCode] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // The billed-consignee and billed-party columns are int with default 0, each followed
            // by a nullable varchar(20) invoice-number column.
            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorBilledConsignee') IS NULL BEGIN alter table " +
         "[tptDocChallanReceiveDetails] add [DorBilledConsignee] int default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorBilledParty') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorBilledParty] int default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorBilledConsigneeInvNo') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorBilledConsigneeInvNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorBilledPartyInvNo') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorBilledPartyInvNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // The profit percentage on rGPsummary is kept as text in varchar(50) and is reset on
            // every run.
            SQL = " Alter Table rGPsummary Alter Column[gpProfitPer] varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalRemark3') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalRemark3] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // The permit valid-from date uses the 1900-01-01 placeholder, unlike the nullable
            // valid-upto date added earlier.
            SQL = " IF COL_LENGTH('mLedger','VehPerValidFrom') IS NULL BEGIN alter table " +
            "[mLedger] add [VehPerValidFrom] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','VehPerValidInStates') IS NULL BEGIN alter table " +
            "[mLedger] add [VehPerValidInStates] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','VehModel') IS NULL BEGIN alter table " +
            "[mLedger] add [VehModel] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Report date on rStInHand, using the 1900-01-01 placeholder.
            SQL = " IF COL_LENGTH('rStInHand','StRepDate') IS NULL BEGIN alter table " +
            "[rStInHand] add [StRepDate] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);
            // The default is written as the text '0'. SQL Server converts it to the decimal value
            // 0, so existing challans hold 0. The fine column added next uses the same default.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchLateDays') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchLateDays] decimal(10,2) NOT NULL default '0' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchFine') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchFine] decimal(10,2) NOT NULL default '0' END ";
            InsUpDeleCall(SQL);

            // time(7) stores a time of day to 100-nanosecond precision. Existing sales get
            // '00:00:00', which is midnight.
            SQL = " IF COL_LENGTH('tSale','SalInvoiceTime') IS NULL BEGIN alter table " +
            "[tSale] add [SalInvoiceTime] Time(7) NOT NULL default '00:00:00' END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) columns on tKot and tPrnJobCard.
            SQL = " IF COL_LENGTH('tKot','KotType') IS NULL BEGIN alter table " +
            "[tKot] add [KotType] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPrnJobCard','JcMrCode') IS NULL BEGIN alter table " +
            "[tPrnJobCard] add [JcMrCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // The POD, arrival and unloading dates on tptVehBookingSelf all use the 1900-01-01
            // placeholder.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehPodDate') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehPodDate] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehArrivalDate') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehArrivalDate] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehUnLoadingDate') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehUnLoadingDate] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(100) remarks on tPrnFinishTransferDetails.
            SQL = " IF COL_LENGTH('tPrnFinishTransferDetails','FgtRemarks') IS NULL BEGIN alter table " +
            "[tPrnFinishTransferDetails] add [FgtRemarks] varchar (100) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mHsn','ExpnsLdgCode') IS NULL BEGIN alter table " +
            "[mHsn] add [ExpnsLdgCode] varchar (10) NULL END ";
            InsUpDeleCall(SQL);

            // The second quantity, second unit and remarks on rStInHand are all nullable. StQty2
            // has no default.
            SQL = " IF COL_LENGTH('rStInHand','StQty2') IS NULL BEGIN alter table " +
            "[rStInHand] add [StQty2] decimal (10, 2) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rStInHand','StUnit2') IS NULL BEGIN alter table " +
             "[rStInHand] add [StUnit2] varchar (10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rStInHand','StRemarks') IS NULL BEGIN alter table " +
            "[rStInHand] add [StRemarks] varchar (100) NULL END ";
            InsUpDeleCall(SQL);

            // The second and third discount percentages on purchase detail match the sale-detail
            // pair, decimal(5,2) with default 0.
            SQL = " IF COL_LENGTH('tPurchaseDetail','PurDiscPer2') IS NULL BEGIN alter table " +
            "[tPurchaseDetail] add [PurDiscPer2] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail','PurDiscPer3') IS NULL BEGIN alter table " +
            "[tPurchaseDetail] add [PurDiscPer3] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // Cess column on rTaxClubLC, decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('rTaxClubLC','TcbCess') IS NULL BEGIN alter table " +
            "[rTaxClubLC] add [TcbCess] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleDetail','SalIncentiveOnProduct') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalIncentiveOnProduct] decimal(10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            // Re-applies varchar(500) to tPurReturn.PrtRemarks on every run.
            SQL = "  alter table tPurReturn alter column[PrtRemarks] varchar(500) ";
            InsUpDeleCall(SQL);

            // JournalType defaults to 'Journal', so every existing journal voucher gets that
            // value.
            SQL = " IF COL_LENGTH('vJournal','JournalType') IS NULL BEGIN alter table " +
            "[vJournal] add [JournalType] varchar(50) default 'Journal' NOT NULL END ";
            InsUpDeleCall(SQL);

            // decimal(10,2) with default 0 on tptVehOtherDetailSelf.
            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','VehEMI') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [VehEMI] decimal(10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchAdvanceVehCash') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchAdvanceVehCash] decimal(10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The owner serial number, meter reading and insurance date on tPurchaseDetail2 are
            // all nullable with no default.
            SQL = " IF COL_LENGTH('tPurchaseDetail2','PurOwnerSrNo') IS NULL BEGIN alter table " +
            "[tPurchaseDetail2] add [PurOwnerSrNo] bigint NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail2','PurMeterReading') IS NULL BEGIN alter table " +
           "[tPurchaseDetail2] add [PurMeterReading] bigint NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail2','PurInsuranceValidUpto') IS NULL BEGIN alter table " +
            "[tPurchaseDetail2] add [PurInsuranceValidUpto] smalldatetime NULL END ";
            InsUpDeleCall(SQL);

            // SalbType defaults to 'General'. Several later tptSale and detail columns use the
            // same default.
            SQL = " IF COL_LENGTH('tptSale','SalbType') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbType] varchar(10) default 'General' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','FeulVeh') IS NULL BEGIN alter table " +
            "[tptBookingRegister] add [FeulVeh] decimal(10,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail2','PurMakeYear') IS NULL BEGIN alter table " +
            "[tPurchaseDetail2] add [PurMakeYear] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) on tptSaleBdetailM.
            SQL = " IF COL_LENGTH('tptSaleBdetailM','SalInvoiceNoGR') IS NULL BEGIN alter table " +
            "[tptSaleBdetailM] add [SalInvoiceNoGR] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchaseDetail2','PurColor') IS NULL BEGIN alter table " +
            "[tPurchaseDetail2] add [PurColor] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Renames PurOwnerName to PurOwnerLdgCode on tPurchaseDetail2. A failing rerun is
            // caught and discarded.
            try
            {
                SQL = "exec sp_rename 'tPurchaseDetail2.[PurOwnerName]' , 'PurOwnerLdgCode' ";
                InsUpDeleCall(SQL);

            }
            catch (Exception ex)
            { }

            // Nullable varchar(10), narrower than the varchar(20) SalDelvLdgCode on tSale.
            SQL = " IF COL_LENGTH('tSaleChallan','SchDelvLdgCode') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchDelvLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // The modify and print counters on tSaleReturn mirror those on tSale: bigint with
            // default 0.
            SQL = "IF COL_LENGTH('tSaleReturn','SrtModifyNo') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtModifyNo] bigint default 0 NOT NULL END";
             InsUpDeleCall(SQL);
            
            SQL = "IF COL_LENGTH('tSaleReturn','SrtPrintNo') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtPrintNo] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // The following steps give tSaleReturn the cash and other discount, GST type and cess
            // columns that tSale received, with the same types and defaults.
            SQL = " IF COL_LENGTH('tSaleReturn','SrtCashDiscPer') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtCashDiscPer] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturn','SrtCashDiscAmt') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtCashDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturn','SrtOtherDiscPer') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtOtherDiscPer] decimal(5,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturn','SrtOtherDiscAmt') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtOtherDiscAmt] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tSaleReturn','SrtGstType') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtGstType] varchar(20) NOT NULL default 'REGISTERED' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturn','SrtCessTot') IS NULL BEGIN alter table " +
            "[tSaleReturn] add [SrtCessTot] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturnDetail','SrtCashDiscAmtDet') IS NULL BEGIN alter table " +
            "[tSaleReturnDetail] add [SrtCashDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleReturnDetail','SrtOtherDiscAmtDet') IS NULL BEGIN alter table " +
            "[tSaleReturnDetail] add [SrtOtherDiscAmtDet] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The table is written as rOutstd here and as rOutStd elsewhere in this method. The
            // two names reach the same table only when the database collation ignores case.
            SQL = "  alter table rOutstd alter column[Party] varchar(200) ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) HSN code on vJorGstInwDetail.
            SQL = " IF COL_LENGTH('vJorGstInwDetail','JvInwHsnCode') IS NULL BEGIN alter table " +
            "[vJorGstInwDetail] add [JvInwHsnCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Sets SrtChallanNo to varchar(MAX) on every run.
            SQL = " alter table tSaleReturn alter column SrtChallanNo varchar(MAX) ";
            InsUpDeleCall(SQL);

            // The agent code and rate on tptDocChallanReceiveDetails come next. The rate defaults
            // to 0.
            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorAgentCode') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorAgentCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorRate') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorRate] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // The next five steps add consignee, broker, weight, rate and category columns to
            // rTptDetailReport. The two amounts default to 0, and the text columns are nullable.
            SQL = " IF COL_LENGTH('rTptDetailReport','Consignee') IS NULL BEGIN alter table " +
            "[rTptDetailReport] add [Consignee] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptDetailReport','Broker') IS NULL BEGIN alter table " +
            "[rTptDetailReport] add [Broker] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptDetailReport','ChargedWeight') IS NULL BEGIN alter table " +
            "[rTptDetailReport] add [ChargedWeight] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptDetailReport','Rate') IS NULL BEGIN alter table " +
            "[rTptDetailReport] add [Rate] decimal(12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptDetailReport','Category') IS NULL BEGIN alter table " +
            "[rTptDetailReport] add [Category] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Invoice-number widths on tPartyLedger and the bill-adjust table are reset to
            // varchar(40) on every run. The second table's name is written in lower case.
            SQL = " Alter Table tPartyLedger alter column PLInvoiceNo varchar(40) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tparledgbilladjust alter column PLaInvoiceNo varchar(40) ";
            InsUpDeleCall(SQL);


            // Nullable varchar(20) on tptGrTrackStatus.
            SQL = " IF COL_LENGTH('tptGrTrackStatus','BookingNo') IS NULL BEGIN alter table " +
            "[tptGrTrackStatus] add [BookingNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // The product and ledger status columns both default to 'Active', so every existing
            // record starts as active.
            SQL = " IF COL_LENGTH('mProduct','PrdStatus') IS NULL BEGIN alter table " +
            "[mProduct] add [PrdStatus] varchar(10) default 'Active' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','LdgStatus') IS NULL BEGIN alter table " +
            "[mLedger] add [LdgStatus] varchar(10) default 'Active' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The following steps reset order, quote and challan number columns on several tables
            // to varchar(50) on every run.
            SQL = " Alter Table tPurchase alter column PurOrderNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tPurOrder alter column PoQuoteNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tPurReturn alter column PrtChallanNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleChallan alter column SchChNo varchar(50) ";   
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleOrder alter column SoPONo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tStockIssue alter column StiChallanNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tStockReceive alter column StrChallanNo varchar(50) ";
            InsUpDeleCall(SQL);

            // The purchase-order tax type defaults to 'Local'.
            SQL = " IF COL_LENGTH('tPurOrder','PoTaxType') IS NULL BEGIN alter table " +
            "[tPurOrder] add [PoTaxType] varchar(10) default 'Local' NOT NULL END ";
            InsUpDeleCall(SQL);
            
            // Re-applies decimal(12,2) to tSalePerf.SalpItemWiseTotDisc on every run.
            SQL = " Alter Table tSalePerf alter Column SalpItemWiseTotDisc decimal(12,2) ";
            InsUpDeleCall(SQL);

            // tSchBookingType defaults to 'Partial' on existing challans.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchBookingType') IS NULL BEGIN alter table " +
             "[tptDocChallan] add [tSchBookingType] varchar(10) default 'Partial' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Actual and charged weights on tptBookingDocket are set to decimal(10,3), which
            // allows up to 9,999,999.999.
            SQL = " Alter Table tptBookingDocket alter Column DocActualWeight decimal(10,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tptBookingDocket alter Column DocChargedWeight decimal(10,3) ";
            InsUpDeleCall(SQL);

            // Final type for SalbWeight after the decimal(10,2) step near the top. Each run ends
            // with decimal(10,3).
            SQL = " Alter Table tptSaleBdetail alter Column SalbWeight decimal(10,3) ";
            InsUpDeleCall(SQL);

            // decimal(12,3) allows up to 999,999,999.999 on tptSaleBdetailM.
            SQL = " Alter Table tptSaleBdetailM alter Column SalWeight decimal(12,3) ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) on mVehicleDetail.
            SQL = " IF COL_LENGTH('mVehicleDetail','FnYrCode') IS NULL BEGIN alter table " +
            "[mVehicleDetail] add [FnYrCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // tSchVasuliRecdType defaults to 'Received' on existing challans.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchVasuliRecdType') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchVasuliRecdType] varchar(10) default 'Received' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The following tptBookingDocket steps add a second destination station, an
            // import/export type defaulting to 'REGULAR', and container and seal numbers.
            SQL = " IF COL_LENGTH('tptBookingDocket','DocToStn2') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocToStn2] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocImpExpType') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocImpExpType] varchar(10) default 'REGULAR' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocContainerNo') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocContainerNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocSealNo') IS NULL BEGIN alter table " +
           "[tptBookingDocket] add [DocSealNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // The following tptVehBookingSelf steps add GR number, charged weight, bill number and
            // case count, then billing, payment and delivery modes with text defaults ('Fix', 'To
            // Be Billed', 'DOOR').
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehGrNo') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehGrNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehChargedWeight') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehChargedWeight] decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehPartyBillNo') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehPartyBillNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehNoOfCase') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehNoOfCase] Bigint default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehBillingOn') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehBillingOn] varchar (20) default 'Fix' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehPayMode') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehPayMode] varchar (20) default 'To Be Billed' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehDeleveryMode') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehDeleveryMode] varchar (20) default 'DOOR' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehChallanNo') IS NULL BEGIN alter table " +
         "[tptVehBookingSelf] add [VehChallanNo] varchar (20)  NULL END ";
            InsUpDeleCall(SQL);

            // SalbMode defaults to 'General'.
            SQL = " IF COL_LENGTH('tptSale','SalbMode') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbMode] varchar (20) default 'General' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Discount amounts on the purchase-return and sale-return headers are set to
            // decimal(12,2) on every run.
            SQL = " Alter Table tPurReturn Alter Column[PrtDiscAmt] decimal(12,2) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tSaleReturn Alter Column[SrtDiscAmt] decimal(12,2) ";
            InsUpDeleCall(SQL);

            // This and the next four steps set the cheque-number columns on the payment, receipt,
            // other-receipt, contra and bank-reconciliation tables to varchar(20) on every run.
            SQL = " Alter Table vPayment Alter Column[PayChNo] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vReceipt Alter Column[RecChNo] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vReceiptOther Alter Column[RecOtChNo] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table vContra Alter Column[ConChNo] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tBankReconciliation Alter Column[BrChequeNo] varchar(20) ";
            InsUpDeleCall(SQL);

            // tptVehBookingSelf gets the same second-station, import/export and container/seal
            // columns that tptBookingDocket received above.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehToStn2') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehToStn2] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehImpExpType') IS NULL BEGIN alter table " +
         "[tptVehBookingSelf] add [VehImpExpType] varchar(10) default 'REGULAR' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehContainerNo') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehContainerNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehSealNo') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehSealNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Two generic other amounts on tptSaleBdetail, each decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tptSaleBdetail','SalbOther1') IS NULL BEGIN alter table " +
            "[tptSaleBdetail] add [SalbOther1] decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleBdetail','SalbOther2') IS NULL BEGIN alter table " +
            "[tptSaleBdetail] add [SalbOther2] decimal (12,2) default 0 NOT NULL END ";
            InsUpDeleCall(SQL);

            // PoSeries defaults to 'Purchase Order' on existing purchase orders.
            SQL = "IF COL_LENGTH('tPurOrder','PoSeries') IS NULL BEGIN alter table " +
          " [tPurOrder] add [PoSeries] varchar(25) Default 'Purchase Order' NOT NULL END ";
            InsUpDeleCall(SQL);

            // SalbEntType defaults to 'General' on existing sale-bill detail lines.
            SQL = " IF COL_LENGTH('tptSaleBdetail','SalbEntType') IS NULL BEGIN alter table " +
          "[tptSaleBdetail] add [SalbEntType] varchar (20) default 'General' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The table name is written as tptsaleBdetail2, in lower case. It reaches a table
            // named with different case only when the collation ignores case.
            SQL = " IF COL_LENGTH('tptsaleBdetail2','ImpExpType') IS NULL BEGIN alter table " +
         "[tptsaleBdetail2] add [ImpExpType] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // varbinary(MAX) holds up to 2^31 - 1 bytes of binary data. Ledgers without a photo
            // hold NULL, and the signature column added next works the same way.
            SQL = " IF COL_LENGTH('mLedger2','LdgPhoto') IS NULL BEGIN alter table " +
         "[mLedger2] add [LdgPhoto] varbinary(MAX) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger2','LdgSignature') IS NULL BEGIN alter table " +
            "[mLedger2] add [LdgSignature] varbinary(MAX) NULL END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(500) to DocPartyBillNo on every run.
            SQL = " Alter Table tptBookingDocket Alter Column[DocPartyBillNo] varchar(500) ";
            InsUpDeleCall(SQL);

            // Two nullable varchar(50) remark columns on tPrnSingleToMultiTransferDetails.
            SQL = " IF COL_LENGTH('tPrnSingleToMultiTransferDetails','StmRemarks1') IS NULL BEGIN alter table " +
            "[tPrnSingleToMultiTransferDetails] add [StmRemarks1] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPrnSingleToMultiTransferDetails','StmRemarks2') IS NULL BEGIN alter table " +
          "[tPrnSingleToMultiTransferDetails] add [StmRemarks2] varchar (50) NULL END ";
            InsUpDeleCall(SQL);



            // The modify and print counters on tptSale follow the same bigint, default-0 pattern
            // as those on tSale and tSaleReturn.
            SQL = "IF COL_LENGTH('tptSale','SalbModifyNo') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbModifyNo] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','SalbPrintNo') IS NULL BEGIN alter table " +
           "[tptSale] add [SalbPrintNo] bigint default 0 NOT NULL END";
            InsUpDeleCall(SQL);

            // Nullable smalldatetime on rOutStd.
            SQL = " IF COL_LENGTH('rOutStd','OtsDate') IS NULL BEGIN alter table " +
           "[rOutStd] add [OtsDate] smalldatetime NULL END ";
            InsUpDeleCall(SQL);

            // The entry and exit times on tSale use the 1900-01-01 placeholder, and smalldatetime
            // rounds times to the minute.
            SQL = " IF COL_LENGTH('tSale','SalEntryTime') IS NULL BEGIN alter table " +
            "[tSale] add [SalEntryTime] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalExitTime') IS NULL BEGIN alter table " +
            "[tSale] add [SalExitTime] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            // Remarks 2 to 5 on tSale are nullable varchar(80). Remarks 6 and 7 are added further
            // down.
            SQL = " IF COL_LENGTH('tSale','SalRemarksBills2') IS NULL BEGIN alter table " +
         "[tSale] add [SalRemarksBills2] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalRemarksBills3') IS NULL BEGIN alter table " +
           "[tSale] add [SalRemarksBills3] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalRemarksBills4') IS NULL BEGIN alter table " +
           "[tSale] add [SalRemarksBills4] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalRemarksBills5') IS NULL BEGIN alter table " +
          "[tSale] add [SalRemarksBills5] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) on tptDocChallanReceiveDetails.
            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorPrivateMark') IS NULL BEGIN alter table " +
          "[tptDocChallanReceiveDetails] add [DorPrivateMark] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // Sets SerialNo on tSaleDetailSerialOnRetail to varchar(MAX) on every run.
            SQL = " Alter Table tSaleDetailSerialOnRetail Alter Column[SerialNo] varchar(MAX) ";
            InsUpDeleCall(SQL);


            // tSchcCommBaseOn on the commission-detail table defaults to 'Freight'. A column named
            // tSchCommBaseOn with the same default is added to tptDocChallan further down.
            SQL = " IF COL_LENGTH('tptDocChallanRecvCommDet','tSchcCommBaseOn') IS NULL BEGIN alter table " +
           "[tptDocChallanRecvCommDet] add [tSchcCommBaseOn] varchar (20) NOT NULL Default 'Freight' END ";
            InsUpDeleCall(SQL);

            // The door-delivery and other charges per received line come next, followed by the
            // matching totals on the tptDocChallanReceive header. All of them are decimal(12,2)
            // with default 0.
            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorDoorDelvChrg') IS NULL BEGIN alter table " +
           "[tptDocChallanReceiveDetails] add [DorDoorDelvChrg] decimal (12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorOtherChrg') IS NULL BEGIN alter table " +
         "[tptDocChallanReceiveDetails] add [DorOtherChrg] decimal (12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceive','tSchrFreightTot') IS NULL BEGIN alter table " +
            "[tptDocChallanReceive] add [tSchrFreightTot] decimal (12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceive','tSchrDoorDelvTot') IS NULL BEGIN alter table " +
           "[tptDocChallanReceive] add [tSchrDoorDelvTot] decimal (12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceive','tSchrOtherChrgsTot') IS NULL BEGIN alter table " +
           "[tptDocChallanReceive] add [tSchrOtherChrgsTot] decimal (12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // The bit flag with default 0 marks existing self-vehicle bookings as false for
            // VehChallan.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehChallan') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehChallan] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // The entry type on challan detail and the challan-entry type on tptDocChallan both
            // default to 'General'.
            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchEntType') IS NULL BEGIN alter table " +
            "[tptDocChallanDetails] add [tSchEntType] varchar(20) NOT NULL Default 'General' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchrChallanEntryType') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchrChallanEntryType] varchar(20) NOT NULL Default 'General' END ";
            InsUpDeleCall(SQL);


            // Added as a nullable varchar(20). A try block further down retypes it to varchar(50)
            // NOT NULL, so that block depends on this ADD having run first.
            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchBookingNo') IS NULL BEGIN alter table " +
           "[tptDocChallanDetails] add [tSchBookingNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // The following tReplReceive steps add five document flags with default 0, then
            // nullable depositor and receiver names.
            SQL = " IF COL_LENGTH('tReplReceive','RprWarrantyCard') IS NULL BEGIN alter table " +
           "[tReplReceive] add [RprWarrantyCard] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprBillCopy') IS NULL BEGIN alter table " +
           "[tReplReceive] add [RprBillCopy] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprServiceBuyRep') IS NULL BEGIN alter table " +
           "[tReplReceive] add [RprServiceBuyRep] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprDisttBillCopy') IS NULL BEGIN alter table " +
            "[tReplReceive] add [RprDisttBillCopy] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprBatteryTestReport') IS NULL BEGIN alter table " +
            "[tReplReceive] add [RprBatteryTestReport] bit NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprDepositor') IS NULL BEGIN alter table " +
            "[tReplReceive] add [RprDepositor] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplReceive','RprReceiver') IS NULL BEGIN alter table " +
            "[tReplReceive] add [RprReceiver] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // The date of sale on replacement-receive detail uses the 1900-01-01 placeholder.
            SQL = " IF COL_LENGTH('tReplReceiveDetail','RprDateOfSale') IS NULL BEGIN alter table " +
            "[tReplReceiveDetail] add [RprDateOfSale] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) category code on tptVehBookingSelf.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehCatCode') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehCatCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // From and to range bounds on tptPartyWiseRate, both decimal(12,2) with default 0, so
            // existing rates get the range 0 to 0.
            SQL = " IF COL_LENGTH('tptPartyWiseRate','TpwrFromRange') IS NULL BEGIN alter table " +
            "[tptPartyWiseRate] add [TpwrFromRange] decimal(12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPartyWiseRate','TpwrToRange') IS NULL BEGIN alter table " +
            "[tptPartyWiseRate] add [TpwrToRange] decimal(12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // tSchBaseOn defaults to 'Fix'. The charged weight, rate and fuel amounts that follow
            // default to 0.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchBaseOn') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchBaseOn] varchar(20) NOT NULL Default 'Fix' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchChargedWeight') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchChargedWeight] decimal(12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchRate') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchRate] decimal(12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchFeulPaid') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchFeulPaid] decimal(12,2) NOT NULL Default 0 END ";
            InsUpDeleCall(SQL);

            // decimal(12,5) keeps five decimals and up to 9,999,999.99999 for the purchase rate,
            // and is set on every run.
            SQL = " Alter Table [tPurchaseDetail] alter column [PurRate] decimal(12,5) ";
            InsUpDeleCall(SQL);

            // DocRate and DocVehRate become decimal(12,3). For DocVehRate this follows the
            // decimal(10,2) ADD earlier in the method.
            SQL = " Alter Table [tptBookingDocket] alter column [DocRate] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [tptBookingDocket] alter column [DocVehRate] decimal(12,3) ";
            InsUpDeleCall(SQL);

            // Nullable varchar(20) on tptDocChallanReceiveDetails. The two PHD code columns that
            // follow are nullable varchar(10).
            SQL = " IF COL_LENGTH('tptDocChallanReceiveDetails','DorThrRecvNo') IS NULL BEGIN alter table " +
            "[tptDocChallanReceiveDetails] add [DorThrRecvNo] varchar (20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanReceive','tSchrPhdCode') IS NULL BEGIN alter table " +
          "[tptDocChallanReceive] add [tSchrPhdCode] varchar (10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChRecIssToThr','tIthrPhdCode') IS NULL BEGIN alter table " +
            "[tptDocChRecIssToThr] add [tIthrPhdCode] varchar (10) NULL END ";
            InsUpDeleCall(SQL);


            // tSaleChallan gets the invoice time, entry and exit time columns that tSale received,
            // with the same midnight and 1900-01-01 defaults.
            SQL = " IF COL_LENGTH('tSaleChallan','SchInvoiceTime') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchInvoiceTime] Time(7) NOT NULL default '00:00:00' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallan','SchEntryTime') IS NULL BEGIN alter table " +
          "[tSaleChallan] add [SchEntryTime] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallan','SchExitTime') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchExitTime] smalldatetime default '1900-01-01' NOT NULL END ";
            InsUpDeleCall(SQL);


            // Remarks 2 to 5 on tSaleChallan mirror those on tSale.
            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills2') IS NULL BEGIN alter table " +
          "[tSaleChallan] add [SchRemarksBills2] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills3') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchRemarksBills3] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills4') IS NULL BEGIN alter table " +
             "[tSaleChallan] add [SchRemarksBills4] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills5') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchRemarksBills5] varchar (80) NULL END ";
            InsUpDeleCall(SQL);


            // Nullable varchar(50) on tptBookingDocket.
            SQL = " IF COL_LENGTH('tptBookingDocket','DocEwayBillNo') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocEwayBillNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);


            // Remarks 6 on tSaleChallan is varchar(80), while remarks 7 next is varchar(MAX).
            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills6') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchRemarksBills6] varchar (80) NULL END ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tSaleChallan','SchRemarksBills7') IS NULL BEGIN alter table " +
            "[tSaleChallan] add [SchRemarksBills7] varchar (MAX) NULL END ";
            InsUpDeleCall(SQL);


            // The tSale counterparts of challan remarks 6 and 7, with the same types.
            SQL = " IF COL_LENGTH('tSale','SalRemarksBills6') IS NULL BEGIN alter table " +
            "[tSale] add [SalRemarksBills6] varchar (80) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalRemarksBills7') IS NULL BEGIN alter table " +
            "[tSale] add [SalRemarksBills7] varchar (MAX) NULL END ";
            InsUpDeleCall(SQL);


            // The guarded ADD above only creates SchRemarksBills7 when it is missing and leaves an
            // existing column's width alone. This unguarded step sets it to varchar(MAX) either
            // way.
            SQL = " Alter Table tSaleChallan Alter Column[SchRemarksBills7] varchar(MAX) ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) vehicle number on tSale.
            SQL = " IF COL_LENGTH('tSale','SalVehicleNo') IS NULL BEGIN alter table " +
            "[tSale] add [SalVehicleNo] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            // This and the next three steps reset widths on tptMoneyReceipt and mLedger on every
            // run.
            SQL = " Alter Table tptMoneyReceipt Alter Column MrcGstType varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table mLedger Alter Column ConPerson varchar(100) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table mLedger Alter Column ConPerson2 varchar(100) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table mLedger Alter Column Email varchar(100) ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) unit code on tptVehBookingSelf.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehUntCode') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehUntCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);


            // Sets DocNoOfCase to Bigint on every run.
            SQL = " Alter Table [tptBookingDocket] alter column [DocNoOfCase] Bigint ";
            InsUpDeleCall(SQL);

            // The purchase-origin flag (default 0) and purchase inward number on challan detail
            // come next.
            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchFromPur') IS NULL BEGIN alter table " +
            "[tptDocChallanDetails] add [tSchFromPur] bit Not NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchPurInwNo') IS NULL BEGIN alter table " +
           "[tptDocChallanDetails] add [tSchPurInwNo] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable nvarchar(10) on tptPurchaseDetail. The freight and advance totals on
            // tptPurchase follow with default 0.
            SQL = " IF COL_LENGTH('tptPurchaseDetail','ThrDocBookingNo') IS NULL BEGIN alter table " +
          "[tptPurchaseDetail] add [ThrDocBookingNo] nvarchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchase','ThrPurTotalFreight') IS NULL BEGIN alter table " +
          "[tptPurchase] add [ThrPurTotalFreight] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchase','ThrPurTotalAdvance') IS NULL BEGIN alter table " +
            "[tptPurchase] add [ThrPurTotalAdvance] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // Vehicle deduction on tptDocChallan, decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchDeductionVeh') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchDeductionVeh] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // TdsType defaults to 'Not Applicable', fourteen characters inside varchar(20), for
            // every existing ledger.
            SQL = " IF COL_LENGTH('mLedger','TdsType') IS NULL BEGIN alter table " +
         "[mLedger] add [TdsType] varchar(20) default 'Not Applicable' NOT NULL END ";
            InsUpDeleCall(SQL);

            // The TDS code and vehicle TDS amount on tptDocChallan come next. The code may be
            // NULL, while the amount defaults to 0.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchTdsCode') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchTdsCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchTdsVeh') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchTdsVeh] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The subtotal, labour and delivery totals on tptSaleDocketRecd and the per-line
            // labour and delivery amounts on its detail table all default to 0.
            SQL = " IF COL_LENGTH('tptSaleDocketRecd','SdrSubTotal') IS NULL BEGIN alter table " +
            "[tptSaleDocketRecd] add [SdrSubTotal] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleDocketRecd','SdrLabourTotal') IS NULL BEGIN alter table " +
            "[tptSaleDocketRecd] add [SdrLabourTotal] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleDocketRecd','SdrDeliveryTotal') IS NULL BEGIN alter table " +
            "[tptSaleDocketRecd] add [SdrDeliveryTotal] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleDocketRecdDetails','SdrLabour') IS NULL BEGIN alter table " +
           "[tptSaleDocketRecdDetails] add [SdrLabour] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSaleDocketRecdDetails','SdrDelivery') IS NULL BEGIN alter table " +
            "[tptSaleDocketRecdDetails] add [SdrDelivery] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) fuel ledger code on tptVehBookingSelf.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehFuelLdgCode') IS NULL BEGIN alter table " +
           "[tptVehBookingSelf] add [VehFuelLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Road tax, maintenance and spare parts on tptVehOtherDetailSelf default to 0. The
            // spare-parts ledger code that follows is nullable.
            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','VehRoadTax') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [VehRoadTax] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','VehMaintenance') IS NULL BEGIN alter table " +
           "[tptVehOtherDetailSelf] add [VehMaintenance] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','VehSpareParts') IS NULL BEGIN alter table " +
           "[tptVehOtherDetailSelf] add [VehSpareParts] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','VehSparParLdgCode') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [VehSparParLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);


            // The gross-profit report table gets road tax, maintenance and spare-parts amounts
            // matching the vehicle-expense columns above.
            SQL = " IF COL_LENGTH('rTptVehGrossProfit','VgpRoadTax') IS NULL BEGIN alter table " +
            "[rTptVehGrossProfit] add [VgpRoadTax] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptVehGrossProfit','VgpMaintenance') IS NULL BEGIN alter table " +
           "[rTptVehGrossProfit] add [VgpMaintenance] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rTptVehGrossProfit','VgpSpareParts') IS NULL BEGIN alter table " +
            "[rTptVehGrossProfit] add [VgpSpareParts] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The sale-order tax type defaults to 'Local'. The quotation tax types below use the
            // same default.
            SQL = " IF COL_LENGTH('tSaleOrder','SoTaxType') IS NULL BEGIN alter table " +
            "[tSaleOrder] add [SoTaxType] varchar(10)  default 'Local' Not NULL END ";
            InsUpDeleCall(SQL);

            // The reverse-charge and mode codes on tptBookingDocket are nullable varchar(10).
            SQL = " IF COL_LENGTH('tptBookingDocket','DocRevCharge') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocRevCharge] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocMotCode') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocMotCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) description on mUnit.
            SQL = " IF COL_LENGTH('mUnit','UntDescription') IS NULL BEGIN alter table " +
          "[mUnit] add [UntDescription] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tQuoteSale','QtsTaxType') IS NULL BEGIN alter table " +
            "[tQuoteSale] add [QtsTaxType] varchar(10) default 'Local' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tQuotePur','QtpTaxType') IS NULL BEGIN alter table " +
            "[tQuotePur] add [QtpTaxType] varchar(10) default 'Local' Not NULL END ";
            InsUpDeleCall(SQL);


            // VehTripType defaults to 'Single'. VehTripNo next is NOT NULL with an empty-string
            // default, so existing rows hold '' rather than NULL.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehTripType') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehTripType] varchar(10) default 'Single' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehTripNo') IS NULL BEGIN alter table " +
         "[tptVehBookingSelf] add [VehTripNo] varchar(20) default '' Not NULL END ";
            InsUpDeleCall(SQL);

            // ConPlace is NOT NULL with default '', so existing consignees get an empty string.
            SQL = " IF COL_LENGTH('mConsignee','ConPlace') IS NULL BEGIN alter table " +
            "[mConsignee] add [ConPlace] varchar(50) default '' Not NULL END ";
            InsUpDeleCall(SQL);

            // EMI amount on rTptVehGrossProfit, with default 0.
            SQL = " IF COL_LENGTH('rTptVehGrossProfit','VgpEmi') IS NULL BEGIN alter table " +
            "[rTptVehGrossProfit] add [VgpEmi] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The loading and extra amounts on tptBookingDocketDelvDet default to 0.
            SQL = " IF COL_LENGTH('tptBookingDocketDelvDet','DocUrLoadingAmt') IS NULL BEGIN alter table " +
            "[tptBookingDocketDelvDet] add [DocUrLoadingAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocketDelvDet','DocUrExtraAmt') IS NULL BEGIN alter table " +
            "[tptBookingDocketDelvDet] add [DocUrExtraAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The following steps add nullable ledger-code columns for the different vehicle
            // expense heads on tptVehOtherDetailSelf. A space after the comma inside COL_LENGTH in
            // two of them has no effect.
            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','InsurLdgCode') IS NULL BEGIN alter table " +
           "[tptVehOtherDetailSelf] add [InsurLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','PermitLdgCode') IS NULL BEGIN alter table " +
          "[tptVehOtherDetailSelf] add [PermitLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','TyreLdgCode') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [TyreLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','SalaryLdgCode') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [SalaryLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','EmiLdgCode') IS NULL BEGIN alter table " +
           "[tptVehOtherDetailSelf] add [EmiLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf','FitnessLdgCode') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [FitnessLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf', 'RoadTaxLdgCode') IS NULL BEGIN alter table " +
           "[tptVehOtherDetailSelf] add [RoadTaxLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehOtherDetailSelf', 'MaintenLdgCode') IS NULL BEGIN alter table " +
            "[tptVehOtherDetailSelf] add [MaintenLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);
            // Added as NOT NULL with default '', so every existing self-vehicle booking holds ''
            // right after this step. The update below selects exactly those rows.
            SQL = " IF COL_LENGTH('tptVehBookingSelf', 'VehLedgerEntryOn') IS NULL BEGIN alter table " +
          "[tptVehBookingSelf] add [VehLedgerEntryOn] varchar(10) NOT NULL default '' END ";
            InsUpDeleCall(SQL);
            string Str = "Booking";
            // Reads TptSelfVehicleEntryOn from mCtrlTrans for the company and financial year held
            // in GeneralClass.CompID and GeneralClass.FnYrCode. The query text and the table name
            // are passed to GeneralClass.FindCode, and its result is used below as a string.
            string BookType = GeneralClass.FindCode("Select TptSelfVehicleEntryOn from mCtrlTrans Where CompId='"
                + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mCtrlTrans");
            // Only a setting that is not blank after trimming starts the fill. With a blank or
            // whitespace-only setting, the rows keep ''.
            if (BookType.Trim() != "")
            {
                Str = BookType;
                // Writes the setting into rows of the current company that still hold ''. Rows
                // already filled and rows of other companies are not changed. The filter is on
                // CompId alone, so rows of every financial year of this company receive the
                // current year's setting. For example, with the setting 'Booking', a row that
                // existed before the column was added changes from '' to 'Booking' on the first
                // run. Later runs touch only rows newly saved with ''.
                SQL = " Update tptVehBookingSelf Set VehLedgerEntryOn='" + Str + "' Where  VehLedgerEntryOn='' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL);
            }


            // Quantity and amount on tptPurchaseGenDetail, both decimal(12,2) with default 0.
            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgQty') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgQty] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgAmount') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgAmount] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);



            // Nullable varchar(10) ledger code on tptVehBookingSelf.
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehOtherExpLdgCode') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehOtherExpLdgCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // The TDS code and amount on tptSale follow the same code-plus-amount pattern used on
            // tptDocChallan.
            SQL = " IF COL_LENGTH('tptSale','SalbTdsCode') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTdsCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptSale','SalbTdsAmt') IS NULL BEGIN alter table " +
            "[tptSale] add [SalbTdsAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);


            // Door-delivery and other charge totals on the challan header come first, then the
            // per-line amounts on challan detail, all with default 0.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchDoorDelvChrgsTot') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchDoorDelvChrgsTot] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchOtherChrgsTot') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchOtherChrgsTot] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchDoorDelvChrgs') IS NULL BEGIN alter table " +
            "[tptDocChallanDetails] add [tSchDoorDelvChrgs] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallanDetails','tSchOtherChrgs') IS NULL BEGIN alter table " +
            "[tptDocChallanDetails] add [tSchOtherChrgs] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The other code and amount on the tptPurchaseGen header come next, the code nullable
            // and the amount defaulting to 0.
            SQL = " IF COL_LENGTH('tptPurchaseGen','ThrgOtherCode') IS NULL BEGIN alter table " +
            "[tptPurchaseGen] add [ThrgOtherCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGen','ThrgOtherAmt') IS NULL BEGIN alter table " +
            "[tptPurchaseGen] add [ThrgOtherAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // The three discount percentages on tptPurchaseGenDetail use decimal(8,3), allowing up
            // to 99,999.999. The rupee discount, tax and cess amounts that follow use
            // decimal(12,2).
            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgDisc1Per') IS NULL BEGIN alter table " +
          "[tptPurchaseGenDetail] add [ThrgDisc1Per] decimal(8,3) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgDisc2Per') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgDisc2Per] decimal(8,3) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgDisc3Per') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgDisc3Per] decimal(8,3) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgDiscInRs') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgDiscInRs] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgTaxCode') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgTaxCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgTaxOnAmt') IS NULL BEGIN alter table " +
             "[tptPurchaseGenDetail] add [ThrgTaxOnAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgTaxAmt') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgTaxAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgCessAmt') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgCessAmt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);


            // Nullable remark, manufacturer code and store code columns on tptPurchaseGenDetail.
            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgRemarks2') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgRemarks2] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgMfgByCode') IS NULL BEGIN alter table " +
          "[tptPurchaseGenDetail] add [ThrgMfgByCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptPurchaseGenDetail','ThrgStoreCode') IS NULL BEGIN alter table " +
            "[tptPurchaseGenDetail] add [ThrgStoreCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(10) on mProductMode.
            SQL = " IF COL_LENGTH('mProductMode','DivCode') IS NULL BEGIN alter table " +
            "[mProductMode] add [DivCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);
            // Commission percentage and amount on tptDocChallan, both with default 0.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchCommPer') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchCommPer] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchComission') IS NULL BEGIN alter table " +
           "[tptDocChallan] add [tSchComission] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // Same name and default as the tSchcCommBaseOn column, but on the tptDocChallan
            // header.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchCommBaseOn') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchCommBaseOn] varchar(20) default 'Freight' Not NULL END ";
            InsUpDeleCall(SQL);


            // Nullable varchar(50) on rParLedg.
            SQL = " IF COL_LENGTH('rParLedg','RplVoucManualNo') IS NULL BEGIN alter table " +
            "[rParLedg] add [RplVoucManualNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // The bit flag with default 0 marks existing replacement-receive lines as false for
            // RprSameBack.
            SQL = " IF COL_LENGTH('tReplReceiveDetail','RprSameBack') IS NULL BEGIN alter table " +
            "[tReplReceiveDetail] add [RprSameBack] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);


            // Two remark columns and a date column on tReplacement, all nullable.
            SQL = " IF COL_LENGTH('tReplacement','RprProdRemFromRecv1') IS NULL BEGIN alter table " +
            "[tReplacement] add [RprProdRemFromRecv1] varchar(100) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplacement','RprProdRemFromRecv2') IS NULL BEGIN alter table " +
            "[tReplacement] add [RprProdRemFromRecv2] varchar(100) NULL END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tReplacement','RprProdDateOfSaleFromRecv1') IS NULL BEGIN alter table " +
           "[tReplacement] add [RprProdDateOfSaleFromRecv1] smalldatetime NULL END  ";
            InsUpDeleCall(SQL);

            // The SEZ flags on mLedger2 and tSale default to 0, so existing records count as not
            // applicable.
            SQL = " IF COL_LENGTH('mLedger2','LdgSezApplicable') IS NULL BEGIN alter table " +
            "[mLedger2] add [LdgSezApplicable] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalSezApplicable') IS NULL BEGIN alter table " +
            "[tSale] add [SalSezApplicable] bit NOT NULL default 0 END  ";
            InsUpDeleCall(SQL);


            // Two nullable varchar(50) remark columns on tPrnJobCardDetails.
            SQL = " IF COL_LENGTH('tPrnJobCardDetails','JcProdRemarks1') IS NULL BEGIN alter table " +
            "[tPrnJobCardDetails] add [JcProdRemarks1] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);


            SQL = " IF COL_LENGTH('tPrnJobCardDetails','JcProdRemarks2') IS NULL BEGIN alter table " +
            "[tPrnJobCardDetails] add [JcProdRemarks2] varchar(50) NULL END  ";
            InsUpDeleCall(SQL);

            // tSchAmtEffectOf defaults to 'SINGLE' on existing challans.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchAmtEffectOf') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchAmtEffectOf] varchar(20) default 'SINGLE' Not NULL END ";
            InsUpDeleCall(SQL);

            // The booking-number columns on tptSaleBdetail and tptLRdetailThrPur are NOT NULL with
            // an empty-string default.
            SQL = " IF COL_LENGTH('tptSaleBdetail','SalbBookingNo') IS NULL BEGIN alter table " +
            "[tptSaleBdetail] add [SalbBookingNo] varchar(50) default '' Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptLRdetailThrPur','ThrPurBookingNo') IS NULL BEGIN alter table " +
            "[tptLRdetailThrPur] add [ThrPurBookingNo] varchar(50) default '' Not NULL END ";
            InsUpDeleCall(SQL);

            // Three dependent steps share one try. First, tSchBookingNo is widened and made NOT
            // NULL, which SQL Server refuses if any row holds NULL there. Then the old primary key
            // is dropped, and a new one is added on (FnYrCode, tSchLrNo). On later runs, dropping
            // a constraint that no longer exists fails, so the ADD CONSTRAINT is skipped and the
            // error is discarded. If the drop succeeds but the new key is rejected, for example
            // because of duplicate pairs, the table is left with neither key.
            try
            {
                SQL = " ALTER TABLE tptDocChallanDetails alter column tSchBookingNo varchar(50) NOT NULL ";
                InsUpDeleCall(SQL);

                SQL = " ALTER TABLE tptDocChallanDetails DROP CONSTRAINT [PK_tptDocChallanDetails] ";
                InsUpDeleCall(SQL);

                SQL = " Alter Table tptDocChallanDetails ADD CONSTRAINT PK_BookingNo primary key (FnYrCode,tSchLrNo) ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }

            // Sale quantity and rate on rSaleInvoiceBundle, each decimal(12,2) with default 0. The
            // MRP column follows a few steps later.
            SQL = " IF COL_LENGTH('rSaleInvoiceBundle','BunSaleQty') IS NULL BEGIN alter table " +
            "[rSaleInvoiceBundle] add [BunSaleQty] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rSaleInvoiceBundle','BunSaleRate') IS NULL BEGIN alter table " +
          "[rSaleInvoiceBundle] add [BunSaleRate] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // Sets mOpStock.BatchNo to varchar(MAX) on every run.
            SQL = " Alter Table mOpStock alter Column BatchNo varchar(MAX) ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('rSaleInvoiceBundle','BunMRP') IS NULL BEGIN alter table " +
          "[rSaleInvoiceBundle] add [BunMRP] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // ComMktTypeMain defaults to 'FINISH' for every existing row.
            SQL = " IF COL_LENGTH('mCompanyMkt','ComMktTypeMain') IS NULL BEGIN alter table " +
            "[mCompanyMkt] add [ComMktTypeMain] varchar(50) default 'FINISH' Not NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(50) on tSaleDetail, after SalRemark3 added earlier.
            SQL = " IF COL_LENGTH('tSaleDetail','SalRemark4') IS NULL BEGIN alter table " +
            "[tSaleDetail] add [SalRemark4] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(80) on the table written here as rOutstd.
            SQL = " IF COL_LENGTH('rOutstd','OtsMRName') IS NULL BEGIN alter table " +
            "[rOutstd] add [OtsMRName] varchar(80) NULL END ";
            InsUpDeleCall(SQL);


            // Bank advance amount, ledger code, cheque number and cheque date on
            // tptBookingRegister. Only the amount is NOT NULL, defaulting to 0.
            SQL = " IF COL_LENGTH('tptBookingRegister','AdvanceBankTpt') IS NULL BEGIN alter table " +
            "[tptBookingRegister] add [AdvanceBankTpt] decimal(12,2) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','AdvanceBankLdgCodeTpt') IS NULL BEGIN alter table " +
            "[tptBookingRegister] add [AdvanceBankLdgCodeTpt] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','AdvanceBankChequeNoTpt') IS NULL BEGIN alter table " +
            "[tptBookingRegister] add [AdvanceBankChequeNoTpt] varchar(20) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','AdvanceBankChequeDateTpt') IS NULL BEGIN alter table " +
           "[tptBookingRegister] add [AdvanceBankChequeDateTpt] smalldatetime NULL END ";
            InsUpDeleCall(SQL);
            // Sets SalOrderNo on tSaleDetail to varchar(50). This is a different table from the
            // tSale column of the same name made varchar(MAX) earlier.
            SQL = " Alter Table tSaleDetail alter Column SalOrderNo varchar(50) ";
            InsUpDeleCall(SQL);



            // A table can have only one primary key, so once PK_CvnInvoiceNo exists a repeat of
            // this statement fails and the empty catch discards the error. The statement is also
            // rejected while CvnInvoiceNo has duplicate or NULL values.
            try
            {
                SQL = " Alter Table tptCoverNote ADD CONSTRAINT PK_CvnInvoiceNo primary key (CvnInvoiceNo) ";
                InsUpDeleCall(SQL);
            }
            catch (Exception ex)
            { }


            // Cash/bank code, cheque number and cheque date for the party advance on
            // tptBookingDocket, all nullable.
            SQL = " IF COL_LENGTH('tptBookingDocket','DocAdvPartyCashBank') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocAdvPartyCashBank] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocAdvPartyChequeNo') IS NULL BEGIN alter table " +
          "[tptBookingDocket] add [DocAdvPartyChequeNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocAdvPartyChequeDate') IS NULL BEGIN alter table " +
            "[tptBookingDocket] add [DocAdvPartyChequeDate] smalldatetime NULL END ";
            InsUpDeleCall(SQL);

            // Formulation and issue quantities are set to decimal(12,3) on every run, allowing up
            // to 999,999,999.999.
            SQL = " Alter Table [tPrnFormulationDetails] alter column [FrmQty] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [tPrnIssueDetails] alter column [IssReqQty] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [tPrnIssueDetails] alter column [IssueQty] decimal(12,3) ";
            InsUpDeleCall(SQL);

            // decimal(12,3) with default 0 on mProductLastRate.
            SQL = " IF COL_LENGTH('mProductLastRate','PrdSaleRate') IS NULL BEGIN alter table " +
           "[mProductLastRate] add [PrdSaleRate] decimal(12,3) default 0 Not NULL END ";
            InsUpDeleCall(SQL);

            // Nullable varchar(80) third address line on mConsignee.
            SQL = " IF COL_LENGTH('mConsignee','ConAdd3') IS NULL BEGIN alter table " +
            "[mConsignee] add [ConAdd3] varchar(80) NULL END ";
            InsUpDeleCall(SQL);

            // Widens DocRemark1 and DocRemark2 from the varchar(50) they were added with to
            // varchar(500).
            SQL = " Alter Table [tptBookingDocket] alter column [DocRemark1] varchar(500) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [tptBookingDocket] alter column [DocRemark2] varchar(500) ";
            InsUpDeleCall(SQL);

            // Product and batch widths on rStInHand are reset on every run.
            SQL = " Alter Table [rStInHand] alter column [StProd] varchar(200) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [rStInHand] alter column [StBatch] varchar(MAX) ";
            InsUpDeleCall(SQL);

            // Owner and driver codes on tptVehBookingSelf are nullable varchar(10).
            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehOwner') IS NULL BEGIN alter table " +
            "[tptVehBookingSelf] add [VehOwner] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptVehBookingSelf','VehDriver') IS NULL BEGIN alter table " +
         "[tptVehBookingSelf] add [VehDriver] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            // Fitness certificate number (nullable) and validity date (1900-01-01 placeholder) on
            // mLedger.
            SQL = " IF COL_LENGTH('mLedger','VehFitnessCertNo') IS NULL BEGIN alter table " +
        "[mLedger] add [VehFitnessCertNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('mLedger','VehFitnessValidUpto') IS NULL BEGIN alter table " +
            "[mLedger] add [VehFitnessValidUpto] smalldatetime NOT NULL default '1900-01-01' END ";
            InsUpDeleCall(SQL);


            // Widens DocPartyRefNo from the varchar(20) it was added with to varchar(100).
            SQL = " Alter Table [tptBookingDocket] alter column [DocPartyRefNo] varchar(100) ";
            InsUpDeleCall(SQL);

            // The product name and three price columns on mProduct are reset on every run. The
            // prices become decimal(12,3).
            SQL = " Alter Table [mProduct] alter column [Product] varchar(100) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mProduct] alter column [PurcRate] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mProduct] alter column [SaleRate] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mProduct] alter column [MRP] decimal(12,3) ";
            InsUpDeleCall(SQL);

            // Sets the base rate and the four GST and cess percentages on mTax to decimal(12,3).
            // For the percentages this widens the decimal(5,2) type from their ADD steps, raising
            // the top value from 999.99 to 999,999,999.999.
            SQL = " Alter Table [mTax] alter column [TaxPer] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mTax] alter column [TaxPerSgst] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mTax] alter column [TaxPerCgst] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mTax] alter column [TaxPerIgst] decimal(12,3) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mTax] alter column [TaxPerCess] decimal(12,3) ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(100) to mCtrl.ServerNameReport on every run.
            SQL = " Alter Table [mCtrl] alter column [ServerNameReport] varchar(100) ";
            InsUpDeleCall(SQL);

            // Series prefix and suffix are reset to varchar(20) on every run.
            SQL = " Alter Table [mSeries] alter column [Prefix] varchar(20) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table [mSeries] alter column [Suffix] varchar(20) ";
            InsUpDeleCall(SQL);
            // The table is written as tsale here. It matches tSale only when the database
            // collation ignores case.
            SQL = " alter table [tsale] alter column [SalCashAddress] varchar(250) ";
            InsUpDeleCall(SQL);

            SQL = " alter table [tsale] alter column [SalCashPName] varchar(150) ";
            InsUpDeleCall(SQL);

            // TCS code and amount on tSale. The code may be NULL, while the amount defaults to 0.
            SQL = " IF COL_LENGTH('tSale','SalTcsCode') IS NULL BEGIN alter table " +
           "[tSale] add [SalTcsCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tSale','SalTcs') IS NULL BEGIN alter table " +
           "[tSale] add [SalTcs] decimal (12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Re-applies varchar(50) to Company.cShortName on every run.
            SQL = " alter table [Company] alter column [cShortName] varchar(50) ";
            InsUpDeleCall(SQL);

            // DocSerial defaults to 0, and DocSeries next defaults to 'G.R. No.', so every
            // existing docket gets serial 0 in that series.
            SQL = " IF COL_LENGTH('tptBookingDocket','DocSerial') IS NULL BEGIN alter table " +
         "[tptBookingDocket] add [DocSerial] bigint NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingDocket','DocSeries') IS NULL BEGIN alter table " +
         "[tptBookingDocket] add [DocSeries] varchar(50) NOT NULL default 'G.R. No.' END ";
            InsUpDeleCall(SQL);



            // TCS code and amount on tPurchase and then on tPurChallan, matching the tSale pair
            // above.
            SQL = " IF COL_LENGTH('tPurchase','PurTcsCode') IS NULL BEGIN alter table " +
            "[tPurchase] add [PurTcsCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurchase','PurTcs') IS NULL BEGIN alter table " +
          "[tPurchase] add [PurTcs] decimal (12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurChallan','PchTcsCode') IS NULL BEGIN alter table " +
          "[tPurChallan] add [PchTcsCode] varchar(10) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tPurChallan','PchTcs') IS NULL BEGIN alter table " +
         "[tPurChallan] add [PchTcs] decimal (12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            // Transaction and inward number widths on tPartyLedger and tParLedgBillAdjust are
            // reset to varchar(50) on every run.
            SQL = " Alter Table tPartyLedger alter Column PlTranNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tPartyLedger alter Column PLInwardNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tParLedgBillAdjust alter Column PlaTranNo varchar(50) ";
            InsUpDeleCall(SQL);

            SQL = " Alter Table tParLedgBillAdjust alter Column PlaInwardNo varchar(50) ";
            InsUpDeleCall(SQL);

            // tSchChallanMode defaults to 'DIRECT'. The receive number that follows is nullable.
            SQL = " IF COL_LENGTH('tptDocChallan','tSchChallanMode') IS NULL BEGIN alter table " +
         "[tptDocChallan] add [tSchChallanMode] varchar(50) NOT NULL default 'DIRECT' END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptDocChallan','tSchChallanRecvNo') IS NULL BEGIN alter table " +
            "[tptDocChallan] add [tSchChallanRecvNo] varchar(50) NULL END ";
            InsUpDeleCall(SQL);

            // The last four steps add TDS amount and code pairs for transporter and vehicle to
            // tptBookingRegister. The amounts default to 0, and the varchar(50) codes may be NULL.
            SQL = " IF COL_LENGTH('tptBookingRegister','TdsTpt') IS NULL BEGIN alter table " +
         "[tptBookingRegister] add [TdsTpt] decimal (12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','TdsTptCode') IS NULL BEGIN alter table " +
         "[tptBookingRegister] add [TdsTptCode] varchar (50) NULL END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','TdsVeh') IS NULL BEGIN alter table " +
        "[tptBookingRegister] add [TdsVeh] decimal (12,2) NOT NULL default 0 END ";
            InsUpDeleCall(SQL);

            SQL = " IF COL_LENGTH('tptBookingRegister','TdsVehCode') IS NULL BEGIN alter table " +
        "[tptBookingRegister] add [TdsVehCode] varchar (50) NULL END ";
            InsUpDeleCall(SQL);
        }
    }
}
