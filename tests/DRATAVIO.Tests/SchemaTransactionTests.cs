using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// tSale and tPurchase take the code's positional inserts once the settings screen's
    /// "database update" (frmSettings DBalter) has added its columns.
    /// </summary>
    public class SchemaTransactionTests
    {
        // The IF COL_LENGTH ... alter statements frmSettings runs for one table, in its order.
        private static void RunSettingsAlters(string table)
        {
            string src = File.ReadAllText(Path.Combine(Database.Root, "src", "frmSettings.DatabaseAlter.cs"));
            src = Regex.Replace(src, "\"\\s*\\+\\s*\"", "");
            foreach (Match m in Regex.Matches(src, "\"(\\s*IF COL_LENGTH\\('" + table + "',[^\"]*)\""))
                GeneralClass.InsUpDeleCall(m.Groups[1].Value);
        }

        [Fact]
        public void SaleAndPurchasePositionalInsertsSucceed()
        {
            Database.Ready();
            RunSettingsAlters("tSale");
            RunSettingsAlters("tPurchase");

            // As frmSale.BillOrChallanSave.cs builds it (81 values).
            string SQL = " Insert into tSale values ( 'COID1001',1,'WholeSale', 'Credit', 'T/1','2024-04-01','L1','','1900-01-01' ,'', '1900-01-01','','','','','','1900-01-01', '', ";
            SQL = SQL + "0,0,100,0,  18,0,0, 0,0,118, ";
            SQL = SQL + " '','TX1','','','','', '','Retail','Local','','2024-04-01','', '',0, 0,0 ,'FNY10001','', '',0 ,1,0,'', '','0', 0, 0, 0,   '2024-04-01', 0, 0, 0,    0,0,0,'REGISTERED',0, '','2024-04-01','' ,  '10:00:00', '2024-04-01 10:00:00',  '2024-04-01 10:00:00', '', '',  '','', '', '', '', 0, '', 0 ) ";
            GeneralClass.InsUpDeleCall(SQL);

            // As frmSale.BranchPurchaseSave.cs builds it (46 values).
            SQL = " Insert into tPurchase values ('COID1001',1,'P/1','2024-04-01','B/7','2024-04-01','L2','','1900-01-01','','1900-01-01','','','','','','1900-01-01','',0,0,100,0,18,0,0,0,0,118,'','TX1','','','','Local','2024-04-01',0,1,'FNY10001','Purchase',0,0,0,0,0,'',0)";
            GeneralClass.InsUpDeleCall(SQL);

            Assert.Equal("118.00", GeneralClass.FindCode("Select SalGrandTotal from tSale where SalInvoiceNo='T/1'", "tSale"));
            Assert.Equal("B/7", GeneralClass.FindCode("Select PurInvoiceNo from tPurchase where PurInwardNo='P/1'", "tPurchase"));
        }
    }
}
