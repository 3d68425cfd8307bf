/*
 * Copies 46 master tables from the DratavioData database into a year database, DratavioData1920 or
 * DratavioData2021, and then prepares that database for each company found in the copied Company
 * table. Each method first moves the shared GeneralClass.con over to the target database, so every
 * later GeneralClass call and every command built on that connection runs there. In the target,
 * each table is dropped and then recreated from DratavioData with SELECT INTO. The source is named
 * with three-part names, so both databases must be on the same server. After the copy, each
 * company gets a FinCode one higher than the highest already in the target's mFinYear, and
 * CreateSettingForNewDB is called with the company ID and that code. The two methods differ only
 * in the target database name.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DRATAVIO
{
    public partial class frmSettings : Form, DRATAVIO.ICommon
    {
        /// <summary>
        /// Rebuilds the master tables of the DratavioData1920 database as fresh copies of those in
        /// DratavioData, then gives each copied company a new FinCode through CreateSettingForNewDB.
        /// Every existing master table in DratavioData1920 is replaced, so any edits made there are
        /// lost.
        /// </summary>
        private void ImportMasterFromDratavioDataToDratavioData1920()
        {
            // The shared GeneralClass.con is closed and then replaced, so every later GeneralClass
            // call in this method runs against DratavioData1920. Unqualified table names such as "Drop
            // Table Company" therefore resolve in the new database, not in DratavioData.
            GeneralClass.con.Close();

            // The server comes from GeneralClass.ServerIpOrLocal, and only Initial Catalog picks
            // the year database. Connection Timeout=60 lets Open wait up to 60 seconds before it
            // throws.
            string con =
            @"Provider=SQLOLEDB;Data Source=" +
            GeneralClass.ServerIpOrLocal +
            @";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=<password>";

            // The closed DratavioData connection is never reopened. Storing this new object in the
            // shared field is what sends every later GeneralClass call to the year database.
            GeneralClass.con = new OleDbConnection(con);
            // GeneralClass.con is left open and pointing at DratavioData1920 when this method returns,
            // so later callers of GeneralClass work on this database until something reconnects
            // it.
            GeneralClass.con.Open();

            // Each table is handled as a Drop followed by a SELECT INTO. The Drop must come first
            // because SELECT INTO creates its target table and fails if a table of that name
            // already exists.
            SQL = " Drop Table Company ";
            GeneralClass.InsUpDeleCall(SQL);
            // SELECT INTO builds the new table from the source's columns and copies all of its
            // rows, but indexes and constraints on the source are not created on the copy. Company
            // is copied first, and the company query after the copies reads this table.
            SQL = " Select * into DratavioData1920.dbo.Company from DratavioData.dbo.Company ";
            GeneralClass.InsUpDeleCall(SQL);
            // The statements are sent one at a time with no transaction around them here. A table
            // is missing from the target between its Drop and its copy, and if the method stops
            // partway, earlier tables are already replaced while later ones are untouched.
            SQL = " Drop Table mAcGroup ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mAcGroup  from DratavioData.dbo.mAcGroup ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mArea ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mArea  from DratavioData.dbo.mArea ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBanks ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mBanks   from DratavioData.dbo.mBanks ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBundleProdDet ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mBundleProdDet from DratavioData.dbo.mBundleProdDet ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBundleProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mBundleProduct   from DratavioData.dbo.mBundleProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCategory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mCategory  from DratavioData.dbo.mCategory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCompanyMfg ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mCompanyMfg  from DratavioData.dbo.mCompanyMfg ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCompanyMkt ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mCompanyMkt  from DratavioData.dbo.mCompanyMkt ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mConsignee ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mConsignee  from DratavioData.dbo.mConsignee ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCountry ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mCountry  from DratavioData.dbo.mCountry ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCustomersRetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mCustomersRetail  from DratavioData.dbo.mCustomersRetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDateWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mDateWiseRate  from DratavioData.dbo.mDateWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDistrict ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mDistrict from DratavioData.dbo.mDistrict ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDivision ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mDivision  from DratavioData.dbo.mDivision ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDoctors ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mDoctors  from DratavioData.dbo.mDoctors ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mExcise ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mExcise  from DratavioData.dbo.mExcise ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mGeneric ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mGeneric   from DratavioData.dbo.mGeneric ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mHsn ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mHsn from DratavioData.dbo.mHsn ";
            GeneralClass.InsUpDeleCall(SQL);
            // mLedger and mLedger2 are separate tables, each copied by its own pair of statements.
            SQL = " Drop Table mLedger ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mLedger from DratavioData.dbo.mLedger ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mLedger2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mLedger2  from DratavioData.dbo.mLedger2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPartyWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mPartyWiseRate  from DratavioData.dbo.mPartyWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPartyWiseTypeWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mPartyWiseTypeWiseRate  from DratavioData.dbo.mPartyWiseTypeWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPhoneDirectory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mPhoneDirectory  from DratavioData.dbo.mPhoneDirectory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPin ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mPin  from DratavioData.dbo.mPin ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPlace ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mPlace  from DratavioData.dbo.mPlace ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProduct  from DratavioData.dbo.mProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductBarCode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductBarCode  from DratavioData.dbo.mProductBarCode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductLastRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductLastRate  from DratavioData.dbo.mProductLastRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductMode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductMode  from DratavioData.dbo.mProductMode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductSaleRates ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductSaleRates   from DratavioData.dbo.mProductSaleRates ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductType from DratavioData.dbo.mProductType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mProductWiseRate from DratavioData.dbo.mProductWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mRoute ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mRoute  from DratavioData.dbo.mRoute ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mState ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mState  from DratavioData.dbo.mState ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mStore ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mStore  from DratavioData.dbo.mStore ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mTax ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mTax  from DratavioData.dbo.mTax ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mTransporter ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mTransporter   from DratavioData.dbo.mTransporter ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUnit ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mUnit  from DratavioData.dbo.mUnit ";
            GeneralClass.InsUpDeleCall(SQL);
            // The user tables mUserList, mUserAuthority, mUserAuthority2 and UserMaster are
            // replaced like the others, so their target rows become the DratavioData rows as of
            // this copy.
            SQL = " Drop Table mUserList ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mUserList   from DratavioData.dbo.mUserList ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUserAuthority ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mUserAuthority   from DratavioData.dbo.mUserAuthority ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUserAuthority2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mUserAuthority2   from DratavioData.dbo.mUserAuthority2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVehicleDetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mVehicleDetail from DratavioData.dbo.mVehicleDetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVehicleType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mVehicleType from DratavioData.dbo.mVehicleType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVoucherEntryTypes ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.mVoucherEntryTypes  from DratavioData.dbo.mVoucherEntryTypes ";
            GeneralClass.InsUpDeleCall(SQL);
            // UserMaster is the 46th and last table. mFinYear is not in the list, so the FinCode
            // lookup below reads the target database's own mFinYear.
            SQL = " Drop Table UserMaster ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData1920.dbo.UserMaster  from DratavioData.dbo.UserMaster ";
            GeneralClass.InsUpDeleCall(SQL);

            // Company has just been copied, so this reads the company list from the new database.
            // It matches the list in DratavioData at the moment of the copy.
            SQL = " Select CompID from Company Order By CompID ";
            // SelectionQuery runs on the shared connection, which now points at DratavioData1920.
            DataTable dt0 = GeneralClass.SelectionQuery(SQL);
            // Each CompID is converted with ToString, and Distinct drops repeats, so a CompID that
            // appears twice gets only one setup call.
            List<string> colCompID = dt0.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();

            // One pass runs per company. An empty Company table means CreateSettingForNewDB is
            // never called.
            for (int Cnt = 0; Cnt < colCompID.Count; Cnt++)
            {
                // fMax and FinCode are reset on each pass, and mFinYear is queried again on every
                // pass. Each pass therefore sees mFinYear as it stands after the previous
                // company's CreateSettingForNewDB call.
                float fMax = 1;
                string FinCode = "";

                // FinCode values are built as "FNY" plus a number, so MAX compares them as strings
                // and RIGHT keeps the last five characters of the largest. For example, FNY11007
                // yields 11007. An aggregate with no GROUP BY returns exactly one row, and that
                // row holds NULL when mFinYear is empty.
                SQL = " Select right(max(FinCode),5) from mFinYear ";
                // The command is built directly on GeneralClass.con, so it runs in the year
                // database and needs the connection opened above.
                OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                OleDbDataReader dr = cmd.ExecuteReader();
                // The single aggregate row makes the while loop run once, and both branches
                // overwrite the starting fMax of 1.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // An empty mFinYear gives NULL, so numbering starts at 11001 and the first
                        // code becomes FNY11001.
                        if (dr.IsDBNull(0)) fMax = 11001;
                        else
                        {
                            // The five-character tail is parsed with the current culture and
                            // raised by one, so 11007 becomes 11008. A tail that is not numeric
                            // makes Convert.ToSingle throw a FormatException. A float holds whole
                            // numbers exactly up to 16,777,216, well above any five-digit value.
                            fMax = Convert.ToSingle(dr.GetValue(0).ToString());
                            fMax++;
                        }
                    }
                }
                // Closing the reader releases the connection before CreateSettingForNewDB runs and
                // before the next pass opens a new reader on it.
                dr.Close();
                // With the example above, the code becomes FNY11008. For an empty table it is
                // FNY11001.
                FinCode = "FNY" + fMax.ToString();

                // Because the next pass reads mFinYear again, consecutive companies get
                // consecutive codes only if this call stores its FinCode in mFinYear.
                CreateSettingForNewDB(colCompID[Cnt].ToString(), FinCode);
            }
        }

        /// <summary>
        /// Does the same work as the DratavioData1920 import, but rebuilds the master tables of
        /// DratavioData2021 from DratavioData and then sets up each company there. Any change to the list of
        /// copied tables has to be made in both methods.
        /// </summary>
        private void ImportMasterFromDratavioDataToDratavioData2021()
        {
            // Closing and replacing the shared connection moves every later GeneralClass call to
            // DratavioData2021. That is why the unqualified Drop statements and the mFinYear lookup hit
            // the new database.
            GeneralClass.con.Close();

            // This is the DratavioData1920 connection string with a different Initial Catalog.
            // Server, timeout and provider settings are repeated in both methods.
            string con =
            @"Provider=SQLOLEDB;Data Source=" +
            GeneralClass.ServerIpOrLocal +
            @";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";

            // GeneralClass.con stays open on DratavioData2021 after this method returns.
            GeneralClass.con = new OleDbConnection(con);
            // GeneralClass.con has already been replaced at this point. If Open throws, the shared
            // field holds an unopened connection, and the DratavioData connection stays closed.
            GeneralClass.con.Open();

            // Unqualified names such as Company resolve in DratavioData2021 now. Each Drop must
            // run before its SELECT INTO, because SELECT INTO cannot write into an existing table.
            SQL = " Drop Table Company ";
            GeneralClass.InsUpDeleCall(SQL);
            // Company goes first because the CompID query after the copies depends on it. As with
            // every SELECT INTO, the new table gets the columns and rows but not the source's
            // indexes or constraints.
            SQL = " Select * into DratavioData2021.dbo.Company from DratavioData.dbo.Company ";
            GeneralClass.InsUpDeleCall(SQL);
            // Each Drop and copy pair stands on its own with no surrounding transaction. The table
            // is absent from DratavioData2021 until its SELECT INTO finishes.
            SQL = " Drop Table mAcGroup ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mAcGroup  from DratavioData.dbo.mAcGroup ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mArea ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mArea  from DratavioData.dbo.mArea ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBanks ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mBanks   from DratavioData.dbo.mBanks ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBundleProdDet ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mBundleProdDet from DratavioData.dbo.mBundleProdDet ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mBundleProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mBundleProduct   from DratavioData.dbo.mBundleProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCategory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mCategory  from DratavioData.dbo.mCategory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCompanyMfg ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mCompanyMfg  from DratavioData.dbo.mCompanyMfg ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCompanyMkt ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mCompanyMkt  from DratavioData.dbo.mCompanyMkt ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mConsignee ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mConsignee  from DratavioData.dbo.mConsignee ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCountry ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mCountry  from DratavioData.dbo.mCountry ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mCustomersRetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mCustomersRetail  from DratavioData.dbo.mCustomersRetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDateWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mDateWiseRate  from DratavioData.dbo.mDateWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDistrict ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mDistrict from DratavioData.dbo.mDistrict ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDivision ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mDivision  from DratavioData.dbo.mDivision ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mDoctors ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mDoctors  from DratavioData.dbo.mDoctors ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mExcise ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mExcise  from DratavioData.dbo.mExcise ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mGeneric ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mGeneric   from DratavioData.dbo.mGeneric ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mHsn ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mHsn from DratavioData.dbo.mHsn ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mLedger ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mLedger from DratavioData.dbo.mLedger ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mLedger2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mLedger2  from DratavioData.dbo.mLedger2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPartyWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mPartyWiseRate  from DratavioData.dbo.mPartyWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPartyWiseTypeWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mPartyWiseTypeWiseRate  from DratavioData.dbo.mPartyWiseTypeWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPhoneDirectory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mPhoneDirectory  from DratavioData.dbo.mPhoneDirectory ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPin ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mPin  from DratavioData.dbo.mPin ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mPlace ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mPlace  from DratavioData.dbo.mPlace ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProduct  from DratavioData.dbo.mProduct ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductBarCode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductBarCode  from DratavioData.dbo.mProductBarCode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductLastRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductLastRate  from DratavioData.dbo.mProductLastRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductMode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductMode  from DratavioData.dbo.mProductMode ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductSaleRates ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductSaleRates   from DratavioData.dbo.mProductSaleRates ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductType from DratavioData.dbo.mProductType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mProductWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mProductWiseRate from DratavioData.dbo.mProductWiseRate ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mRoute ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mRoute  from DratavioData.dbo.mRoute ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mState ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mState  from DratavioData.dbo.mState ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mStore ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mStore  from DratavioData.dbo.mStore ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mTax ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mTax  from DratavioData.dbo.mTax ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mTransporter ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mTransporter   from DratavioData.dbo.mTransporter ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUnit ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mUnit  from DratavioData.dbo.mUnit ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUserList ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mUserList   from DratavioData.dbo.mUserList ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUserAuthority ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mUserAuthority   from DratavioData.dbo.mUserAuthority ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mUserAuthority2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mUserAuthority2   from DratavioData.dbo.mUserAuthority2 ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVehicleDetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mVehicleDetail from DratavioData.dbo.mVehicleDetail ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVehicleType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mVehicleType from DratavioData.dbo.mVehicleType ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Drop Table mVoucherEntryTypes ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.mVoucherEntryTypes  from DratavioData.dbo.mVoucherEntryTypes ";
            GeneralClass.InsUpDeleCall(SQL);
            // This is the last of the same 46 tables copied in the DratavioData1920 method, in the
            // same order.
            SQL = " Drop Table UserMaster ";
            GeneralClass.InsUpDeleCall(SQL);
            SQL = " Select *  into DratavioData2021.dbo.UserMaster  from DratavioData.dbo.UserMaster ";
            GeneralClass.InsUpDeleCall(SQL);

            // Reads Company from the freshly copied table in DratavioData2021. Distinct then removes
            // repeated CompIDs.
            SQL = " Select CompID from Company Order By CompID ";
            // The DataTable comes from the shared connection, which is now open on
            // DratavioData2021.
            DataTable dt0 = GeneralClass.SelectionQuery(SQL);
            // CompIDs become strings, so the Distinct comparison and the value passed to
            // CreateSettingForNewDB are both strings.
            List<string> colCompID = dt0.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();

            // If Company is empty, the loop body never runs and no FinCode is generated.
            for (int Cnt = 0; Cnt < colCompID.Count; Cnt++)
            {
                // Fresh values on each pass. fMax is always set from the aggregate row before it
                // is used.
                float fMax = 1;
                string FinCode = "";

                // mFinYear here belongs to DratavioData2021 and is not overwritten by the copy. The
                // string MAX and the five-character tail work as in the DratavioData1920 method, so
                // "FNY11003" leads to "FNY11004".
                SQL = " Select right(max(FinCode),5) from mFinYear ";
                // The command runs on the open DratavioData2021 connection.
                OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                OleDbDataReader dr = cmd.ExecuteReader();
                // An aggregate without GROUP BY always yields one row, so HasRows is true and the
                // while loop reads that single row once.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // With no mFinYear rows, MAX is NULL and numbering starts at 11001.
                        if (dr.IsDBNull(0)) fMax = 11001;
                        else
                        {
                            // Parsing uses the current culture, and a non-numeric five-character
                            // tail makes Convert.ToSingle throw.
                            fMax = Convert.ToSingle(dr.GetValue(0).ToString());
                            fMax++;
                        }
                    }
                }
                // The reader must be closed here so the connection is free before
                // CreateSettingForNewDB and before the next pass runs a new reader.
                dr.Close();
                // FNY is put in front of the whole-number value of fMax. For example, 11004
                // produces FNY11004, and the empty-table case produces FNY11001.
                FinCode = "FNY" + fMax.ToString();

                // The next pass recomputes the maximum from mFinYear, so whatever this call stores
                // there decides the following company's code.
                CreateSettingForNewDB(colCompID[Cnt].ToString(), FinCode);
            }
        }

    }

}
