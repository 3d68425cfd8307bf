using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Windows.Forms;
using VB = Microsoft.VisualBasic;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon

    {
        /// <summary>
        /// Grid column for the financial-year code, named to match the FnYrCode column this form
        /// adds to the database.
        /// </summary>
        private DataGridViewTextBoxColumn FnYrCode;


        /// <summary>
        /// Adds a FnYrCode column to each ledger, voucher, order, sale, purchase and stock table,
        /// so every row can be tied to a financial year. Each statement checks for the column
        /// first, so running this again on an upgraded database adds nothing and leaves data as it
        /// is. The tables don't depend on one another, so their order doesn't matter. Rows that
        /// already exist take the first year's code through the column default.
        /// </summary>
        private void MakeFinYear()
        {
            // COL_LENGTH returns NULL when the column is missing, so the ALTER runs only on a
            // database that lacks it. Because the column is added as NOT NULL with a default in
            // one statement, SQL Server fills every existing row with 'FNY10001'. Adding the
            // column as NOT NULL without a default would fail on any table that already holds
            // rows. 'FNY10001' is exactly eight characters, which fills nvarchar(8). A longer year
            // code would not fit unless the width changes here and in every statement below.
            SQL = "IF COL_LENGTH('mOpLedger','FnYrCode') IS NULL BEGIN alter table[mOpLedger] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            // Each statement is sent on its own, so tables altered before a failure stay altered.
            // Calling the method again then picks up only the tables still missing the column.
            InsUpDeleCall(SQL);

            // Opening stock gets the same first-year code as opening ledger balances, so the two
            // stay in the same year.
            SQL = "IF COL_LENGTH('mOpStock','FnYrCode') IS NULL BEGIN alter table[mOpStock] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Series tables carry the year too, so document numbering can be kept apart per
            // financial year.
            SQL = "IF COL_LENGTH('mSeries','FnYrCode') IS NULL BEGIN alter table[mSeries] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('mSeriesSub','FnYrCode') IS NULL BEGIN alter table[mSeriesSub] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcPur','FnYrCode') IS NULL BEGIN alter table[tExcPur] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcPurRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tExcPurRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcPurRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tExcPurRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcPurRet','FnYrCode') IS NULL BEGIN alter table[tExcPurRet] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcSale','FnYrCode') IS NULL BEGIN alter table[tExcSale] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcSaleCh','FnYrCode') IS NULL BEGIN alter table[tExcSaleCh] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcSaleRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tExcSaleRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcSaleRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tExcSaleRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcSaleRet','FnYrCode') IS NULL BEGIN alter table[tExcSaleRet] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcStIssue','FnYrCode') IS NULL BEGIN alter table[tExcStIssue] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tExcStRec','FnYrCode') IS NULL BEGIN alter table[tExcStRec] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tParLedgBillAdjust','FnYrCode') IS NULL BEGIN alter table[tParLedgBillAdjust] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Party and product ledgers get the first-year default like the vouchers that post to
            // them. Existing balances and their source entries then share one year code.
            SQL = "IF COL_LENGTH('tPartyLedger','FnYrCode') IS NULL BEGIN alter table[tPartyLedger] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPpdQpdCodLedgAdjust','FnYrCode') IS NULL BEGIN alter table[tPpdQpdCodLedgAdjust] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tProductLedger','FnYrCode') IS NULL BEGIN alter table[tProductLedger] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptBookingRegister','FnYrCode') IS NULL BEGIN alter table[tptBookingRegister] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptLRdetail','FnYrCode') IS NULL BEGIN alter table[tptLRdetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSale','FnYrCode') IS NULL BEGIN alter table[tptSale] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tptSaleBdetail','FnYrCode') IS NULL BEGIN alter table[tptSaleBdetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Header and detail tables are altered separately. Each line row gets its own FnYrCode
            // and the same default as its header, so the two agree for existing data.
            SQL = "IF COL_LENGTH('tPurChallan','FnYrCode') IS NULL BEGIN alter table[tPurChallan] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurChallanDetail','FnYrCode') IS NULL BEGIN alter table[tPurChallanDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurchase','FnYrCode') IS NULL BEGIN alter table[tPurchase] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurchaseDetail','FnYrCode') IS NULL BEGIN alter table[tPurchaseDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurchaseDetailBLLPL','FnYrCode') IS NULL BEGIN alter table[tPurchaseDetailBLLPL] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrder','FnYrCode') IS NULL BEGIN alter table[tPurOrder] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurOrderDetail','FnYrCode') IS NULL BEGIN alter table[tPurOrderDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tPurRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurRateDiffCNDetail','FnYrCode') IS NULL BEGIN alter table[tPurRateDiffCNDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tPurRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurRateDiffDNDetail','FnYrCode') IS NULL BEGIN alter table[tPurRateDiffDNDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurReturn','FnYrCode') IS NULL BEGIN alter table[tPurReturn] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurReturnDetail','FnYrCode') IS NULL BEGIN alter table[tPurReturnDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tPurSerialDetail','FnYrCode') IS NULL BEGIN alter table[tPurSerialDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePur','FnYrCode') IS NULL BEGIN alter table[tQuotePur] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuotePurDetail','FnYrCode') IS NULL BEGIN alter table[tQuotePurDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSale','FnYrCode') IS NULL BEGIN alter table[tQuoteSale] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tQuoteSaleDetail','FnYrCode') IS NULL BEGIN alter table[tQuoteSaleDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSale','FnYrCode') IS NULL BEGIN alter table[tSale] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallan','FnYrCode') IS NULL BEGIN alter table[tSaleChallan] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleChallanDetail','FnYrCode') IS NULL BEGIN alter table[tSaleChallanDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleDetail','FnYrCode') IS NULL BEGIN alter table[tSaleDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleOrder','FnYrCode') IS NULL BEGIN alter table[tSaleOrder] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleOrderDetail','FnYrCode') IS NULL BEGIN alter table[tSaleOrderDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tSaleRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleRateDiffCNDetail','FnYrCode') IS NULL BEGIN alter table[tSaleRateDiffCNDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tSaleRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleRateDiffDNDetail','FnYrCode') IS NULL BEGIN alter table[tSaleRateDiffDNDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleReturn','FnYrCode') IS NULL BEGIN alter table[tSaleReturn] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tSaleReturnDetail','FnYrCode') IS NULL BEGIN alter table[tSaleReturnDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tScrapLedger','FnYrCode') IS NULL BEGIN alter table[tScrapLedger] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tStockIssue','FnYrCode') IS NULL BEGIN alter table[tStockIssue] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tStockIssueDetail','FnYrCode') IS NULL BEGIN alter table[tStockIssueDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tStockReceive','FnYrCode') IS NULL BEGIN alter table[tStockReceive] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tStockReceiveDetail','FnYrCode') IS NULL BEGIN alter table[tStockReceiveDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxPur','FnYrCode') IS NULL BEGIN alter table[tTaxPur] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxPurRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tTaxPurRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxPurRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tTaxPurRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxPurRet','FnYrCode') IS NULL BEGIN alter table[tTaxPurRet] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxSale','FnYrCode') IS NULL BEGIN alter table[tTaxSale] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxSaleCh','FnYrCode') IS NULL BEGIN alter table[tTaxSaleCh] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxSaleRateDiffCN','FnYrCode') IS NULL BEGIN alter table[tTaxSaleRateDiffCN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxSaleRateDiffDN','FnYrCode') IS NULL BEGIN alter table[tTaxSaleRateDiffDN] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxSaleRet','FnYrCode') IS NULL BEGIN alter table[tTaxSaleRet] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxStIssue','FnYrCode') IS NULL BEGIN alter table[tTaxStIssue] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('tTaxStRec','FnYrCode') IS NULL BEGIN alter table[tTaxStRec] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Voucher headers and their detail tables both receive the column, and existing rows
            // on both sides take 'FNY10001'.
            SQL = "IF COL_LENGTH('vConDetail','FnYrCode') IS NULL BEGIN alter table[vConDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vContra','FnYrCode') IS NULL BEGIN alter table[vContra] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vCreditNote','FnYrCode') IS NULL BEGIN alter table[vCreditNote] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vCrNoteDetail','FnYrCode') IS NULL BEGIN alter table[vCrNoteDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vDebitNote','FnYrCode') IS NULL BEGIN alter table[vDebitNote] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vDrNoteDetail','FnYrCode') IS NULL BEGIN alter table[vDrNoteDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vJorDetail','FnYrCode') IS NULL BEGIN alter table[vJorDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vJournal','FnYrCode') IS NULL BEGIN alter table[vJournal] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vPayDetail','FnYrCode') IS NULL BEGIN alter table[vPayDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vPayment','FnYrCode') IS NULL BEGIN alter table[vPayment] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            SQL = "IF COL_LENGTH('vRecDetail','FnYrCode') IS NULL BEGIN alter table[vRecDetail] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);

            // Last table in the list. A table added to the schema later needs its own statement in
            // the same form here, or it will have no year code.
            SQL = "IF COL_LENGTH('vReceipt','FnYrCode') IS NULL BEGIN alter table[vReceipt] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END";
            InsUpDeleCall(SQL);
        }
    }
}
