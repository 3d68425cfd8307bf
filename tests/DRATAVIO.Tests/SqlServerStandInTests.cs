using System;
using System.Data;
using System.Data.Common;
using Xunit;

namespace DRATAVIO.Tests
{
    /// <summary>
    /// The program's T-SQL, in the shapes its screens send, run through GeneralClass's own helpers
    /// against the scratch MariaDB. The tables are made here (names start with "s").
    /// </summary>
    public class SqlServerStandInTests
    {
        private static void Table(string name, string columns, params string[] rows)
        {
            Database.Ready();
            GeneralClass.InsUpDeleCall("drop table if exists " + name);
            GeneralClass.InsUpDeleCall("create table " + name + " (" + columns + ")");
            foreach (var r in rows) GeneralClass.InsUpDeleCall("insert into " + name + " values (" + r + ")");
        }

        [Fact]
        public void PlusJoinsTextButStillAddsNumbers()
        {
            Table("sLedger", "cName varchar(20), cShortName varchar(10), SttNo int, State varchar(10), PLTranNo varchar(10), PLInvoiceNo varchar(10), PLsTotal decimal(12,2), PLpTotal decimal(12,2), SalQty decimal(12,2), SalFree decimal(12,2)",
                "'Alpha', 'AL', 7, 'Goa', 'S1', 'INV1', 100.50, 20, 3, 2", "'Beta', 'BE', 12, 'Delhi', 'S2', 'INV2', 0, 40, 1, 1");
            DataTable dt = GeneralClass.SelectionQuery("Select cName +' - '+ cShortName as Name, PLTranNo +'/'+ PLInvoiceNo as TranNo, " +
                "CASE WHEN SttNo >= 10 THEN  Cast (SttNo as Varchar )+'-'+State else '0'+ Cast (SttNo as Varchar )+'-'+State end as State, " +
                "CASE WHEN (PLsTotal-PLpTotal) >0 THEN Cast((PLsTotal-PLpTotal) as Varchar) + ' Dr' ELSE Cast(-(PLsTotal-PLpTotal) as Varchar) + ' Cr' END as Bal, " +
                "PLTranNo+PLInvoiceNo as TranInv, SalQty+SalFree as Qty, max(SttNo)+1 as maxid from sLedger group by cName, cShortName, SttNo, State, PLTranNo, PLInvoiceNo, PLsTotal, PLpTotal, SalQty, SalFree order by cName");
            Assert.Equal(new object[] { "Alpha - AL", "S1/INV1", "07-Goa", "80.50 Dr", "S1INV1", 5m }, new[] { dt.Rows[0][0], dt.Rows[0][1], dt.Rows[0][2], dt.Rows[0][3], dt.Rows[0][4], dt.Rows[0][5] });
            Assert.Equal(new object[] { "12-Delhi", "40.00 Cr", 2m }, new[] { dt.Rows[1][2], dt.Rows[1][3], dt.Rows[1][5] });
            Assert.Equal("Alpha", GeneralClass.FindCode("select cName from sLedger where cName='ALPHA  '", "sLedger"));
        }

        [Fact]
        public void TrueFalseTextGoesIntoBooleanColumnsAsBits()
        {
            Table("sFlags", "Code varchar(10), Reqrd BOOLEAN, Note varchar(10)", "'A', 'True', 'False'");
            GeneralClass.InsUpDeleCall("insert into sFlags (Note, Reqrd, Code) values ('True', 'false', 'B')");
            GeneralClass.InsUpDeleCall("update sFlags set Reqrd='TRUE', Note='True' where Code='B' and Note='True'");
            DataTable dt = GeneralClass.SelectionQuery("select Code, Reqrd, Note from sFlags order by Code");
            Assert.Equal(new object[] { "A", true, "False" }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { "B", true, "True" }, dt.Rows[1].ItemArray);
        }

        [Fact]
        public void FunctionsTopAndSchemaNamesAreTranslated()
        {
            Table("sVoucher", "VouManNo varchar(10), BillDate datetime, Remarks varchar(20), Qty decimal(12,2), PrintNo int",
                "'9', '2024-03-05 10:20:00', NULL, 2.5, 3", "'10', '2024-03-06 00:00:00', 'D:\\Bills\\', 4, 12");
            Assert.Equal("11", GeneralClass.FindCode("Select MAX(CONVERT(INT, VouManNo))+1 from sVoucher", "sVoucher"));
            Assert.Equal(@"D:\Bills\", GeneralClass.FindCode("Select Remarks from sVoucher where PrintNo = 12", "sVoucher"));
            DataTable dt = GeneralClass.SelectionQuery("Select Top 1 ISNULL(Remarks,'-') as R, convert(varchar(10),BillDate, 120) as D, " +
                "Convert(varchar(10),CONVERT(date,BillDate,106),103) as BookingDate, Convert(varchar(3),PrintNo) as Prints, " +
                "Cast(Qty*2 as decimal(12,3)) as Q from dbo.sVoucher where dbo.sVoucher.Qty > 0 order by BillDate");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(new object[] { "-", "2024-03-05", "05/03/2024", "3", 5.000m }, dt.Rows[0].ItemArray);

            // '?' parameters bind by position whatever their names, as the screens send them.
            DbCommand cmd = GeneralClass.con.CreateCommand();
            cmd.CommandText = "Update sVoucher set PrintNo=PrintNo+1 Where VouManNo=? and Qty=?";
            foreach (var v in new object[] { "10", 4m })
            {
                DbParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + cmd.Parameters.Count;
                p.Value = v;
                cmd.Parameters.Add(p);
            }
            Assert.Equal(1, cmd.ExecuteNonQuery());
            Assert.True(GeneralClass.DataCheck("select PrintNo from sVoucher where PrintNo = 13"));
        }

        [Fact]
        public void SettingsUpgradeStatementsRunTwice()
        {
            Table("sCtrl", "CompID varchar(10), Address varchar(30), cWeb varchar(10)", "'C1', 'Main Road', 'x'");
            for (int run = 0; run < 2; run++)
            {
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','SecondUnitReqrd') IS NULL BEGIN alter table[sCtrl] add [SecondUnitReqrd] bit default 0 NOT NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','FnYrCode') IS NULL BEGIN alter table[sCtrl] add [FnYrCode] nvarchar(8) default 'FNY10001' NOT NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','MarginRatePer') IS NULL BEGIN alter table[sCtrl] add [MarginRatePer] decimal(5, 2) default 0 NOT NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','TinHeading') IS NULL BEGIN alter table[sCtrl] add [TinHeading] varchar(12) default 'TIN' NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','DueDate') IS NULL BEGIN alter table " + "[sCtrl] add [DueDate] smalldatetime default '1900-01-01' NOT NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','InvoiceTime') IS NULL BEGIN alter table[sCtrl] add [InvoiceTime] Time(7) NOT NULL default '00:00:00' END ");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','Logo') IS NULL BEGIN alter table[sCtrl] add [Logo] varbinary(max) NULL END");
                GeneralClass.InsUpDeleCall("IF COL_LENGTH('sCtrl','Rate') IS NULL BEGIN alter table[sCtrl] add [Rate] Decimal (10,2) default 0 NOT NULL END");
            }
            GeneralClass.InsUpDeleCall(" alter table [sCtrl] alter column [cWeb] varchar(MAX) ");
            GeneralClass.InsUpDeleCall("exec sp_rename 'sCtrl.[Address]' , 'Consignor' ");
            Assert.ThrowsAny<DbException>(() => GeneralClass.InsUpDeleCall("exec sp_rename 'sCtrl.[Address]' , 'Consignor' "));
            DataRow r = GeneralClass.SelectionQuery("Select SecondUnitReqrd, FnYrCode, TinHeading, DueDate, Consignor from sCtrl").Rows[0];
            Assert.Equal(new object[] { false, "FNY10001", "TIN", new DateTime(1900, 1, 1), "Main Road" }, r.ItemArray);
        }

        [Fact]
        public void TempTableBatchAndYearCopy()
        {
            Table("sPartyLedger", "CompID varchar(20), FnYrCode varchar(20), LdgCode varchar(20), Dr decimal(12,2), Cr decimal(12,2)",
                "'C1', 'F1', 'L1', 100, 30", "'C1', 'F1', 'L2', 0, 50");
            Table("sOpLedger", "CompID varchar(20), FnYrCode varchar(20), LdgCode varchar(20), OplAmount decimal(12,2), OplDrCr varchar(5)", "'C1', 'F1', 'L2', 7, 'Cr'");
            Table("sLastRate", "CompID varchar(20), FnYrCode varchar(20), LdgCode varchar(20), LdgOpBal decimal(12,2), LdgBalPOS_Neg int", "'C1', 'F1', 'L1', 9, 0", "'C1', 'F1', 'L2', 9, 0");
            // The shape frmSettings.19.cs sends in one command inside a transaction.
            string SQL = "	create table #tmpDrCr(CompID varchar(20), FnYrCode varchar(20), LdgCode varchar(20), Balance money, DrCr varchar(5), OpBalance Money )" +
                " insert into #tmpDrCr select CompID, FnYrCode, LdgCode, Sum(Dr-Cr), DrCr = (case when  Sum(Dr-Cr) >=0 then 'Dr' else 'Cr' end), 0 from sPartyLedger " +
                " where FnYrCode ='F1' and  CompID='C1' Group by CompID, FnYrCode, LdgCode " +
                " Update #tmpDrCr Set OpBalance = O.OplAmount, DrCr=O.OplDrCr From sOpLedger O Where O.LdgCode=#tmpDrCr.LdgCode And O.FnYrCode=#tmpDrCr.FnYrCode And O.CompID=#tmpDrCr.CompID" +
                " UPDATE sLastRate SET LdgOpBal = 0 WHERE FnYrCode in ('0','F1') And CompID='C1'" +
                " UPDATE sLastRate SET LdgOpBal = A.OpBalance FROM #tmpDrCr A INNER JOIN sLastRate B ON A.LdgCode=B.LdgCode  WHERE A.FnYrCode in ('0','F1') And A.OpBalance <> 0 And A.CompID='C1'" +
                " UPDATE sLastRate SET LdgBalPOS_Neg =-1 FROM #tmpDrCr A INNER JOIN sLastRate B ON A.LdgCode=B.LdgCode  WHERE A.FnYrCode in ('0','F1') And A.DrCr='Cr' " +
                " UPDATE sLastRate SET LdgBalPOS_Neg =1 FROM #tmpDrCr A INNER JOIN sLastRate B ON A.LdgCode=B.LdgCode  WHERE A.FnYrCode in ('0','F1') And A.DrCr='Dr'";
            var tr = GeneralClass.con.BeginTransaction();
            DbCommand cmd = GeneralClass.con.CreateCommand();
            cmd.Transaction = tr;
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
            tr.Commit();
            DataTable dt = GeneralClass.SelectionQuery("Select LdgCode, LdgOpBal, LdgBalPOS_Neg from sLastRate order by LdgCode");
            Assert.Equal(new object[] { "L1", 0m, 1, "L2", 7m, -1 }, new[] { dt.Rows[0][0], dt.Rows[0][1], dt.Rows[0][2], dt.Rows[1][0], dt.Rows[1][1], dt.Rows[1][2] });

            // The year copy (frmSettings.10.cs): drop, then Select * into X.dbo.t from Y.dbo.t.
            GeneralClass.InsUpDeleCall("create database if not exists DratavioData1920");
            GeneralClass.InsUpDeleCall("create table if not exists DratavioData1920.sOpLedger (a int)");
            GeneralClass.InsUpDeleCall(" Drop Table DratavioData1920.sOpLedger ");
            GeneralClass.InsUpDeleCall(" Select *  into DratavioData1920.dbo.sOpLedger  from DratavioData.dbo.sOpLedger ");
            Assert.Equal("7.00", GeneralClass.FindCode("Select OplAmount from DratavioData1920.dbo.sOpLedger", "sOpLedger"));
        }

        [Fact]
        public void ABadQueryRaisesTheProvidersException()
        {
            Table("sBad", "a int");
            var ex = Assert.ThrowsAny<DbException>(() => GeneralClass.SelectionQuery("Select NoSuchColumn from sBad"));
            Assert.Equal("System.Data.OleDb.OleDbException", ex.GetType().FullName);
            Assert.Contains("NoSuchColumn", ex.Message);
        }
    }
}
