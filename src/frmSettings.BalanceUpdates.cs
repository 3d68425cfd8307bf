/*
 * Runs balance and opening-entry utilities for frmSettings against GeneralClass.con, scoped by
 * GeneralClass.CompID and GeneralClass.FnYrCode. Party closing balances take two steps:
 * FormProcUpdateParty only writes a batch of statements into the shared SQL field, and
 * BtnPartyBalance_Click then executes it, so the builder must run first. The opening methods walk
 * DataTables passed in by the caller. For each stock row or ledger they take the next OPS or OPL
 * code from the highest code already stored, then insert it in its own transaction held in the
 * shared OlTrSave field, so one failure rolls back only that item and the loop goes on.
 * FormProcUpdateVatCloseBalanceParty writes tPartyBalance rows one UPDATE at a time with no
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// This runs two separate transactions. The first executes the SQL FormProcUpdateParty
        /// builds. The second drops its #tmpDrCr, so the next click can make it again.
        /// The first commit is not undone if the second part fails.
        /// </summary>
        void BtnPartyBalance_Click()
        {
            try
            {

                // FormProcUpdateParty runs no query; it leaves the whole batch, from creating
                // #tmpDrCr to the mPartyLastRate updates, in the SQL field that the next command
                // executes as one text.
                FormProcUpdateParty();
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // The whole batch goes through a single ExecuteNonQuery on GeneralClass.con, so
                // #tmpDrCr belongs to this connection's session and still exists for the drop
                // below.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                OlTrSave.Commit();
                // Overwriting the SQL field here means any later reader of SQL sees the drop
                // statement, not the update batch.
                SQL = " drop table #tmpDrCr ";
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Party Balance Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }
        }
        void FormProcUpdateParty()
        {
            // The wait cursor covers only the building of the text; the statements themselves run
            // later, when BtnPartyBalance_Click executes SQL.
            this.Cursor = Cursors.WaitCursor;
            // Builds one row per ledger in #tmpDrCr with its net movement for the current year and
            // company, where Balance is the sum of debits (PLsTotal+PLDebit) less credits
            // (PLpTotal+PLCredit) and DrCr is 'Dr' when that sum is zero or
            // positive and 'Cr' when it is negative. Ledger 'ACD141' is left out and so never gets
            // a row. The closing Update then replaces OpBalance and DrCr with the mOpLedger
            // opening amount and side wherever an opening row exists. Ledgers without one keep
            // OpBalance 0 and the side of their movement.
            SQL = "	create table #tmpDrCr" +
                "(CompID varchar(20), FnYrCode varchar(20), LdgCode varchar(20), Balance money, DrCr varchar(5), OpBalance Money )" +

                " insert into #tmpDrCr" +
                " select CompID, FnYrCode, PLLdgCode, Sum(PLsTotal+PLDebit-PLpTotal-PLCredit), DrCr = (case when  Sum(PLsTotal+PLDebit-PLpTotal-PLCredit) >=0 then 'Dr' else 'Cr' end), 0 from tPartyLedger " +
                " where tPartyLedger.PLLdgCode not in ('ACD141') And FnYrCode ='" + GeneralClass.FnYrCode + "' and  CompID='" + GeneralClass.CompID + "' Group by CompID, FnYrCode, PLLdgCode " +
                " Update #tmpDrCr Set OpBalance = O.Opening, DrCr=O.BalType From mOpLedger O Where O.LdgCode=#tmpDrCr.LdgCode And O.FnYrCode=#tmpDrCr.FnYrCode And O.CompID=#tmpDrCr.CompID";

            // Appended to the same batch. mPartyLastRate rows for the company with FnYrCode '0' or
            // the current FnYrCode are first reset, LdgOpBal and LdgBalPOS_Neg both to 0, then
            // refilled from #tmpDrCr. LdgOpBal takes OpBalance only where it is non-zero, and
            // LdgBalPOS_Neg becomes 1 for 'Dr' and -1 for 'Cr'. Because the earlier UPDATE may
            // have replaced DrCr with mOpLedger.BalType, the sign follows the opening side
            // whenever an opening row exists. A party with no #tmpDrCr row keeps both values at 0.
            SQL += " UPDATE mPartyLastRate SET LdgOpBal = 0 WHERE FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And CompID='" + GeneralClass.CompID + "'"
            + " UPDATE mPartyLastRate SET LdgOpBal = A.OpBalance FROM #tmpDrCr A INNER JOIN mPartyLastRate B ON A.LdgCode=B.LdgCode And B.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And B.CompID=A.CompID  WHERE A.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And A.OpBalance <> 0 And A.CompID='" + GeneralClass.CompID + "'"
            + " UPDATE mPartyLastRate SET LdgBalPOS_Neg =0 WHERE FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And CompID='" + GeneralClass.CompID + "'"
             + " UPDATE mPartyLastRate SET LdgBalPOS_Neg =1 FROM #tmpDrCr A INNER JOIN mPartyLastRate B ON A.LdgCode=B.LdgCode And B.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And B.CompID=A.CompID  WHERE A.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And A.DrCr='Dr'"
              + " UPDATE mPartyLastRate SET LdgBalPOS_Neg =-1 FROM #tmpDrCr A INNER JOIN mPartyLastRate B ON A.LdgCode=B.LdgCode And B.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And B.CompID=A.CompID  WHERE A.FnYrCode in ('0','" + GeneralClass.FnYrCode + "') And A.DrCr='Cr' ";

            this.Cursor = Cursors.Default;
        }
        void BtnProductBalance_Click()
        {
            try
            {

                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // The command text is whatever the shared SQL field holds when this is called;
                // this method does not set it, so the caller must load SQL first.
                cmd.CommandText = SQL;
            
                cmd.ExecuteNonQuery();
                OlTrSave.Commit();


                // The same text then runs a second time in a fresh transaction. The first run is
                // already committed, so whatever SQL does happens twice, and a failure in the
                // second run cannot undo the first.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                cmd.CommandText = SQL;

                cmd.ExecuteNonQuery();
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Product Balance Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }


        }
        /// <summary>
        /// Writes opening stock for each non-GST product. Every row in dtStock for that product
        /// produces one mOpStock row, one tProductLedger row and an mProductLastRate update, and
        /// each of those stock rows is committed on its own. StorCodeForSelect goes into each
        /// tProductLedger row.
        /// </summary>
        void BtnProductOpening_Click(System.Data.DataTable dtProMas, System.Data.DataTable dtMfgExp, System.Data.DataTable dtStock, string StorCodeForSelect)
        {
            try
            {
                // Only products whose SalesTax is not "GST" get an opening stock row. Single
                // throws if PrdCode repeats in dtProMas. That exception reaches the outer catch
                // and ends the whole loop, not just that product. A product with no stock rows
                // gets no row.
                foreach (string PrdCd in dtProMas.AsEnumerable().Where(r => r["SalesTax"].ToString().Trim()!= "GST" ).Select(r => r["PrdCode"].ToString()).ToList())
                {
                    DataRow drPrd = dtProMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == PrdCd).Single();
                    // SaleRate and MRP are read once per product and reused for every batch of it;
                    // Convert.ToDecimal throws on DBNull, which reaches the outer catch and stops
                    // all remaining products.
                    decimal srate = Convert.ToDecimal(drPrd["SaleRate"]);
                    decimal MRP = Convert.ToDecimal(drPrd["MRP"]);
                    // CopyToDataTable throws on an empty sequence, so the Any check falls back to
                    // dtStock.Clone(), an empty table with the same columns, and the batch loop
                    // then runs zero times. Product codes are compared trimmed here but untrimmed
                    // against dtProMas and dtMfgExp.
                    DataTable dtPrdStc = dtStock.AsEnumerable().Where(r => r["PrdCode"].ToString().Trim() == PrdCd.Trim()).Any() ? dtStock.AsEnumerable().Where(r => r["PrdCode"].ToString().Trim() == PrdCd.Trim()).CopyToDataTable() : dtStock.Clone();
                    for (int i = 0; i < dtPrdStc.Rows.Count; i++)
                    {
                        // Stock and Rate come from the stock row, so each batch carries its own
                        // quantity and cost.
                        decimal stock = Convert.ToDecimal(dtPrdStc.Rows[i]["Stock"]);
                        decimal rate = Convert.ToDecimal(dtPrdStc.Rows[i]["Rate"]);

                        // Fixed placeholder dates, kept when dtMfgExp has no matching row for this
                        // product and batch.
                        string mfg = "1900/01/01";
                        string exp = "1900/01/28";

                        try
                        {
                            // Both lookups match on the untrimmed product code and the batch.
                            // First throws when nothing matches, and the empty catch then keeps
                            // the placeholders. Since exp is looked up first, a failure there also
                            // skips mfg. A failure only on mfg, for example a DBNull PrdlMfg,
                            // keeps the found expiry with the placeholder manufacture date.
                            exp = dtMfgExp.AsEnumerable().Where(d => d["PrdCode"].ToString() == PrdCd && d["PrdlBatchNo"].ToString() == dtPrdStc.Rows[i]["Batch"].ToString()).Select(d => Convert.ToDateTime(d["PrdlExp"])).First().ToString("yyyy-MM-dd");
                            mfg = dtMfgExp.AsEnumerable().Where(d => d["PrdCode"].ToString() == PrdCd && d["PrdlBatchNo"].ToString() == dtPrdStc.Rows[i]["Batch"].ToString()).Select(d => Convert.ToDateTime(d["PrdlMfg"])).First().ToString("yyyy-MM-dd");
                        }
                        catch (Exception)
                        {
                        }
                        // A fixed opening date is used for every row, whatever
                        // GeneralClass.FnYrCode is; VCno and the pack type likewise stay empty.
                        string Date = "2020-04-01";
                        string trtype = "Opening Stock";
                        string VCno = "";
                        string PrdlPackType = "";
                        Single id = 1;
                        // The next code number is the last five characters of the largest OpsCode,
                        // plus one. With no rows MAX returns NULL and numbering starts at 10001.
                        // For example, a largest code of OPS10057 gives id 10058 and the code
                        // OPS10058. The query runs with no transaction attached, after the
                        // previous row's transaction has been committed or rolled back. It is
                        // repeated for every stock row, so each insert sees the code just written.
                        string SqlText = "Select right(max(OpsCode),5) from mOpStock ";
                        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SqlText, GeneralClass.con) { CommandType = CommandType.Text };

                        System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                if (dr.IsDBNull(0))
                                {
                                    id = 10001;

                                }
                                else
                                {
                                    // The suffix is parsed into a Single; a suffix that is not
                                    // numeric throws a FormatException here and ends the whole run
                                    // through the outer catch.
                                    id = System.Convert.ToSingle(dr.GetValue(0).ToString());
                                    id = id + 1;
                                }


                            }
                        }
                        dr.Close();
                        string OpsCode = "OPS" + id.ToString();

                        // Each stock row gets its own transaction, stored in OlTrSave, so the
                        // three writes below for one batch commit or roll back together.
                        try
                        {
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                            cmd = new System.Data.OleDb.OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            string batch = dtPrdStc.Rows[i]["Batch"].ToString();

                            // A positional insert with no column list: OleDb binds the ? markers
                            // in the order the parameters are added. The 13 bound values plus the
                            // two literal zeros must therefore follow mOpStock's column order.
                            // Rate is bound twice, in the ninth and last places.
                            SQL = " Insert into mOpStock values (?,?,?,?, ?,?,?,?,?,?, 0,0,?,?,? )";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", OpsCode);
                            cmd.Parameters.AddWithValue("?", PrdCd);
                            cmd.Parameters.AddWithValue("?", batch);
                            cmd.Parameters.AddWithValue("?", mfg);
                            cmd.Parameters.AddWithValue("?", exp);
                            cmd.Parameters.AddWithValue("?", stock);
                            cmd.Parameters.AddWithValue("?", MRP);
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.Parameters.AddWithValue("?", srate);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.ExecuteNonQuery();

                            // Twenty values in tProductLedger's column order. Stock is bound on
                            // both sides of the literal 0, rate appears on both sides of the sale
                            // rate, and the transaction type text is bound twice.
                            SQL = " Insert into tProductLedger values(?,?,?,?, ?,0,?,?,?,?, ?,?,?,?,?,?, ?,?, ?,?)";

                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", PrdCd);
                            cmd.Parameters.AddWithValue("?", OpsCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", stock);
                            cmd.Parameters.AddWithValue("?", stock);
                            cmd.Parameters.AddWithValue("?", batch);
                            cmd.Parameters.AddWithValue("?", mfg);
                            cmd.Parameters.AddWithValue("?", exp);
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.Parameters.AddWithValue("?", srate);
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.Parameters.AddWithValue("?", MRP);
                            cmd.Parameters.AddWithValue("?", VCno);
                            cmd.Parameters.AddWithValue("?", trtype);
                            cmd.Parameters.AddWithValue("?", trtype);
                            cmd.Parameters.AddWithValue("?", StorCodeForSelect);
                            cmd.Parameters.AddWithValue("?", PrdlPackType);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // This runs once per stock row, so for a product with several batches
                            // the rate of the last batch processed is the one left in
                            // mProductLastRate. PrdPurRate and PrdCost both get that batch rate.
                            SQL = " Update mProductLastRate Set PrdPurRate=?, PrdCost=?, PrdSaleRate=?  Where PrdCode=? and FnYrCode=? and CompId=? ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.Parameters.AddWithValue("?", rate);
                            cmd.Parameters.AddWithValue("?", srate);
                            cmd.Parameters.AddWithValue("?", PrdCd);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.ExecuteNonQuery();



                            OlTrSave.Commit();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Error in Opening Saving",MessageBoxButtons.OK,MessageBoxIcon.Error);
                            // A failed batch is reported and rolled back, and the loop moves on to
                            // the next stock row; batches committed earlier stay in place.
                            OlTrSave.Rollback();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Product Opening Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                // A committed or rolled-back OleDbTransaction reports a null Connection, so this
                // check skips rolling back a transaction that has already ended.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }
        /// <summary>
        /// Creates opening party balances. Each ledger in dtLedg gets one mOpLedger row, one
        /// tPartyLedger row and one tParLedgBillAdjust row per invoice, all in one transaction per
        /// ledger. Balances come from the Balance column of dtLedgBal. Invoices come from the
        /// form's dtBillByBill field, not the parameter with that name.
        /// </summary>
        void BtnPartyOpening_Click(System.Data.DataTable dtLedg, System.Data.DataTable dtLedgBal, System.Data.DataTable dtBillByBill, System.Data.DataTable dtBillByBillCarryF)

        {
            try
            {


                // The codes are copied to a list first; a ledger listed twice in dtLedg is
                // processed twice and gets two OPL codes.
                foreach (string LdgCd in dtLedg.AsEnumerable().Select(r => r["LdgCode"].ToString()).ToList())
                {

                    float id = 1;
                    // This uses the same numbering as the stock codes: the last five characters of
                    // the largest OplCode plus one, or 10001 on an empty table, so OPL10023 is
                    // followed by OPL10024. The float id prints as a plain integer for five-digit
                    // values.
                    string SqlText = "Select right(max(OplCode),5) from mOpLedger";
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SqlText, GeneralClass.con) { CommandType = CommandType.Text };

                    System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            if (dr.IsDBNull(0))
                            {
                                id = 10001;

                            }
                            else
                            {
                                id = System.Convert.ToSingle(dr.GetValue(0).ToString());
                                id = id + 1;
                            }

                        }
                    }
                    dr.Close();

                    string OplCode = "OPL" + id.ToString();
                    // One fixed opening date is used for the ledger, party ledger and bill
                    // adjustment rows alike.
                    string Date = "2019-04-01";


                    try
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                        cmd = new System.Data.OleDb.OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        // Single throws when dtLedgBal has no row or several rows for the ledger.
                        // The inner catch then rolls back and skips just this ledger.
                        DataRow drPrd = dtLedgBal.AsEnumerable().Where(r => r["LdgCode"].ToString() == LdgCd).Single();

                        // Math.Round on a decimal rounds midpoints to even. A balance of -1234.567
                        // becomes -1234.57, then Cr with amount 1234.57. A zero balance counts as
                        // Dr with amount 0.
                        decimal OpBalance = Math.Round(Convert.ToDecimal(drPrd["Balance"]), 2);

                        string DrCr = "Dr";
                        if (OpBalance < 0)
                        {
                            DrCr = "Cr";
                            OpBalance = -OpBalance;
                        }




                        // Seven values in column order: company, code, ledger, the positive
                        // amount, its side, the date and FnYrCode.
                        SQL = " Insert into mOpLedger values (?,?,?,?, ?,?,? )";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("?", OplCode);
                        cmd.Parameters.AddWithValue("?", LdgCd);
                        cmd.Parameters.AddWithValue("?", OpBalance);
                        cmd.Parameters.AddWithValue("?", DrCr);
                        cmd.Parameters.AddWithValue("?", Date);
                        cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();

                        // DrCr is always Dr or Cr here, so exactly one of the two inserts runs.
                        // They differ only in where OpBalance lands: the eleventh value for Dr and
                        // the tenth for Cr, with 0 in the other.
                        if (DrCr == "Dr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?,0,0,0, ?,?)";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                        else if (DrCr == "Cr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?, 0,0, ?,0,?)";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                        }

                        // Every bill row gets the reference text New Ref.
                        string refno = "New Ref";
                        List<string> LstInvoices = new List<string>();
                        try
                        {
                            // The empty catch turns any failure here, such as a null field or a
                            // missing column, into an empty list, so the ledger is saved without
                            // bill rows.
                            LstInvoices = (from DataRow d in this.dtBillByBill.AsEnumerable() where d["LdgCode"].ToString() == LdgCd select d["InvoiceNo"].ToString()).ToList();
                        }
                        catch (Exception)
                        {
                        }

                        for (int i = 0; i < LstInvoices.Count; i++)
                        {
                            // Single throws if the same invoice number appears twice for this
                            // ledger. That rolls back the whole ledger, including its mOpLedger
                            // and tPartyLedger rows.
                            DataRow r = this.dtBillByBill.AsEnumerable().Where(b => b["LdgCode"].ToString() == LdgCd && b["InvoiceNo"].ToString() == LstInvoices[i].ToString()).Single();

                            // As with the party ledger, Dr puts the bill amount in the ninth value
                            // and Cr in the eighth, with 0 in the other.
                            if (DrCr == "Dr")
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, 0, ?,' ', ?,?,?,   0,? )";
                            }
                            else
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, ?,0, ' ', ?,?,?,   0,? )";
                            }

                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", r["LdgCode"].ToString());
                            cmd.Parameters.AddWithValue("?", r["InvoiceNo"].ToString());
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            // The bill's Balance is bound as stored, with no rounding or sign
                            // change, unlike the ledger amount above.
                            cmd.Parameters.AddWithValue("?", r["Balance"]);
                            cmd.Parameters.AddWithValue("?", refno);
                            // The bill date is bound twice, in the twelfth and last values,
                            // formatted yyyy-MM-dd. Convert.ToDateTime throws on a DBNull or
                            // unparsable Date, which rolls back the ledger.
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.ExecuteNonQuery();
                        }



                        // Committing only after all bill rows means a ledger is saved completely
                        // or not at all.
                        OlTrSave.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The error is reported per ledger, and after the rollback the foreach
                        // goes on with the next ledger; earlier ledgers stay committed.
                        MessageBox.Show(ex.Message, "Error in Opening Saving",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        OlTrSave.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Party Opening Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }

        }
        /// <summary>
        /// A variant of BtnPartyOpening_Click that takes amounts from the Balance1819 columns and
        /// reads invoices from the dtBillByBill parameter rather than the field. It writes the
        /// literal '34' where that method binds GeneralClass.FnYrCode.
        /// </summary>
        void BtnPartyOpening19_Click(System.Data.DataTable dtLedg, System.Data.DataTable dtLedgBal, System.Data.DataTable dtBillByBill, System.Data.DataTable dtBillByBillCarryF)

        {
            try
            {


                foreach (string LdgCd in dtLedg.AsEnumerable().Select(r => r["LdgCode"].ToString()).ToList())
                {

                    float id = 1;
                    // This local SQL hides the form's SQL field, so nothing this method runs is
                    // left in the shared field.
                    string SQL = "Select right(max(OplCode),5) from mOpLedger";
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };

                    System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            if (dr.IsDBNull(0))
                            {
                                id = 10001;

                            }
                            else
                            {
                                id = System.Convert.ToSingle(dr.GetValue(0).ToString());
                                id = id + 1;
                            }

                        }
                    }
                    dr.Close();

                    string OplCode = "OPL" + id.ToString();
                    string Date = "2019-04-01";


                    try
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                        cmd = new System.Data.OleDb.OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        DataRow drPrd = dtLedgBal.AsEnumerable().Where(r => r["LdgCode"].ToString() == LdgCd).Single();

                        decimal OpBalance = Math.Round(Convert.ToDecimal(drPrd["Balance1819"]), 2);

                        string DrCr = "Dr";
                        if (OpBalance < 0)
                        {
                            DrCr = "Cr";
                            OpBalance = -OpBalance;
                        }




                        // Six values are bound; the last column is the literal '34' in the
                        // statement, so no seventh parameter is added.
                        SQL = " Insert into mOpLedger values (?,?,?,?, ?,?,'34' )";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("?", OplCode);
                        cmd.Parameters.AddWithValue("?", LdgCd);
                        cmd.Parameters.AddWithValue("?", OpBalance);
                        cmd.Parameters.AddWithValue("?", DrCr);
                        cmd.Parameters.AddWithValue("?", Date);
                        cmd.ExecuteNonQuery();

                        // Math.Abs is never negative, so the second test always holds and the
                        // choice rests on DrCr alone; a zero balance goes the Dr way.
                        if (DrCr == "Dr" && Math.Abs(OpBalance) >= 0)
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?,0,0,0, ?,'34')";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.ExecuteNonQuery();
                        }
                        if (DrCr == "Cr" && Math.Abs(OpBalance) >= 0)
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?, 0,0, ?,0,'34')";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.ExecuteNonQuery();

                        }
                        // There is no try here, so a failure reading the parameter table goes to
                        // the inner catch and rolls back this ledger.
                        var LstInvoices = (from DataRow d in dtBillByBill.AsEnumerable() where d["LdgCode"].ToString() == LdgCd select d["InvoiceNo"].ToString()).ToList();

                        string refno = "New Ref";
                        for (int i = 0; i < LstInvoices.Count; i++)
                        {
                            DataRow r = dtBillByBill.AsEnumerable().Where(b => b["LdgCode"].ToString() == LdgCd && b["InvoiceNo"].ToString() == LstInvoices[i].ToString()).Single();

                            if (DrCr == "Dr")
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, 0, ?,' ', ?,?,'34',   0,? )";
                            }
                            else
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, ?,0, ' ', ?,?,'34',   0,? )";
                            }

                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", r["LdgCode"].ToString());
                            cmd.Parameters.AddWithValue("?", r["InvoiceNo"].ToString());
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            // The bill amount comes from Balance1819, matching the column used for
                            // the ledger amount. With the year fixed in the text, nine values are
                            // bound.
                            cmd.Parameters.AddWithValue("?", r["Balance1819"]);
                            cmd.Parameters.AddWithValue("?", refno);
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.ExecuteNonQuery();
                        }



                        OlTrSave.Commit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error in Opening Saving",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        OlTrSave.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Party Opening Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }

        }
        /// <summary>
        /// The same steps as BtnPartyOpening_Click, with a different fixed opening date. Amounts
        /// come from the Balance columns and bills from the form's dtBillByBill field.
        /// </summary>
        void BtnPartyOpening20_Click(System.Data.DataTable dtLedg, System.Data.DataTable dtLedgBal, System.Data.DataTable dtBillByBill, System.Data.DataTable dtBillByBillCarryF)

        {
            try
            {


                foreach (string LdgCd in dtLedg.AsEnumerable().Select(r => r["LdgCode"].ToString()).ToList())
                {

                    float id = 1;
                    string SqlText = "Select right(max(OplCode),5) from mOpLedger";
                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SqlText, GeneralClass.con) { CommandType = CommandType.Text };

                    System.Data.OleDb.OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            if (dr.IsDBNull(0))
                            {
                                id = 10001;

                            }
                            else
                            {
                                id = System.Convert.ToSingle(dr.GetValue(0).ToString());
                                id = id + 1;
                            }

                        }
                    }

                    dr.Close();
                    string OplCode = "OPL" + id.ToString();
                    string Date = "2020-04-01";


                    try
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction() as System.Data.OleDb.OleDbTransaction;

                        cmd = new System.Data.OleDb.OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        DataRow drPrd = dtLedgBal.AsEnumerable().Where(r => r["LdgCode"].ToString() == LdgCd).Single();

                        decimal OpBalance = Math.Round(Convert.ToDecimal(drPrd["Balance"]), 2);

                        string DrCr = "Dr";
                        if (OpBalance < 0)
                        {
                            DrCr = "Cr";
                            OpBalance = -OpBalance;
                        }




                        SQL = " Insert into mOpLedger values (?,?,?,?, ?,?,? )";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("?", OplCode);
                        cmd.Parameters.AddWithValue("?", LdgCd);
                        cmd.Parameters.AddWithValue("?", OpBalance);
                        cmd.Parameters.AddWithValue("?", DrCr);
                        cmd.Parameters.AddWithValue("?", Date);
                        cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();

                        if (DrCr == "Dr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?,0,0,0, ?,?)";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                        else if (DrCr == "Cr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?, 0,0, ?,0,?)";


                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", LdgCd);
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", OpBalance);
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                        }

                        string refno = "New Ref";
                        List<string> LstInvoices = new List<string>();
                        try
                        {
                            // This reads the dtBillByBill field, so the field must be filled
                            // before the call; if it is null, the empty catch leaves this ledger
                            // with no bill rows.
                            LstInvoices = (from DataRow d in this.dtBillByBill.AsEnumerable() where d["LdgCode"].ToString() == LdgCd select d["InvoiceNo"].ToString()).ToList();
                        }
                        catch (Exception)
                        {
                        }

                        for (int i = 0; i < LstInvoices.Count; i++)
                        {
                            DataRow r = this.dtBillByBill.AsEnumerable().Where(b => b["LdgCode"].ToString() == LdgCd && b["InvoiceNo"].ToString() == LstInvoices[i].ToString()).Single();

                            if (DrCr == "Dr")
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, 0, ?,' ', ?,?,?,   0,? )";
                            }
                            else
                            {
                                SQL = " Insert into tParLedgBillAdjust values (?,'Opening',?, ?, '0',?, ?, ?,0, ' ', ?,?,?,   0,? )";
                            }

                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("?", r["LdgCode"].ToString());
                            cmd.Parameters.AddWithValue("?", r["InvoiceNo"].ToString());
                            cmd.Parameters.AddWithValue("?", OplCode);
                            cmd.Parameters.AddWithValue("?", Date);
                            cmd.Parameters.AddWithValue("?", r["Balance"]);
                            cmd.Parameters.AddWithValue("?", refno);
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                            cmd.Parameters.AddWithValue("?", Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"));
                            cmd.ExecuteNonQuery();
                        }



                        OlTrSave.Commit();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Error in Opening Saving",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        OlTrSave.Rollback();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error on Party Opening Updation",MessageBoxButtons.OK,MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }

        }
        /// <summary>
        /// Rewrites tPartyBalance opening and balance values invoice by invoice. Ledger codes come
        /// from the dtPartyVatOpening parameter, invoice numbers and adjustment amounts from
        /// dtDebAdj, and opening values from the form's dtPartyVatOpening field. Each UPDATE runs
        /// on its own with no transaction and nothing is caught, so an exception stops the method
        /// and leaves the earlier updates in place.
        /// </summary>
        void FormProcUpdateVatCloseBalanceParty(System.Data.DataTable dtPartyVatOpening, System.Data.DataTable dtDebAdj, System.Data.DataTable dtPartyRefwiseAdj=null)

        {
            int PartyCount = 0;
            // The form caption is copied into pub_CurrgroupIDRef before any update runs.
            pub_CurrgroupIDRef = this.Text;

            // Ledger codes are read from PlaLedgerCode here but matched against the LedgerCode
            // column of dtDebAdj and of the field table below.
            foreach (string r in dtPartyVatOpening.AsEnumerable().Select(p => p["PlaLedgerCode"].ToString()).ToList())
            {
                DataRow dr = dtBillByBill.NewRow();

                PartyCount++;
                // Invoices are listed once per dtDebAdj row, so an invoice with two adjustment
                // rows appears twice and is processed twice. Both passes write the same values,
                // and CumulatTot adds its PlaOpBalance twice. A ledger with no adjustment rows
                // gets no update.
                List<string> lstInvoices = dtDebAdj.AsEnumerable().Where(n => n["LedgerCode"].ToString().Trim() == r.ToString().Trim()).Select(n => Convert.ToString(n["PlaInvoiceNo"])).ToList();
                decimal CumulatTot = 0;

                lstInvoices.ForEach(inv =>
                {
                    // This reads the this.dtPartyVatOpening field and takes the first row with
                    // that invoice number for this ledger. First throws if the invoice is
                    // missing.
                    DataRow drVat = (from DataRow d in this.dtPartyVatOpening.AsEnumerable() where d["PlaInvoiceNo"].ToString() == inv && d["LedgerCode"].ToString().Trim() == r.Trim() select d).First();

                    // Adjustments are summed across every dtDebAdj row with that invoice number
                    // for this ledger.
                    List<Double> lstValindb = dtDebAdj.AsEnumerable().Where(n => n["PlaInvoiceNo"].ToString().Trim() == inv.Trim() && n["LedgerCode"].ToString().Trim() == r.Trim()).Select(n => Convert.ToDouble(n["PlaAmount"])).ToList();

                    double valindb = 0;
                    foreach (var item in lstValindb)
                    {
                        valindb += item;
                    }

                    // A zero total leaves PlaAmount unchanged in the in-memory row; any other
                    // total overwrites it. For example, adjustments of 1200 and 800 put 2000 in
                    // PlaAmount of the field table.
                    if (valindb != 0)
                    {
                        drVat["PlaAmount"] = valindb;
                    }

                    // The WHERE clause matches on ledger code and invoice number only.
                    string SqlText = " UPDATE tPartyBalance  SET PlaOpBalance = ?, PlaVatOpening = ?, PlaBalance = ? Where LedgerCode = ? And PlaInvoiceNo = ?";

                    // PlaOpBalance text is read as a decimal, so a value such as "-10" or "10.50"
                    // is accepted here before the UPDATE runs.
                    CumulatTot = CumulatTot + Convert.ToDecimal(drVat["PlaOpBalance"].ToString());

                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SqlText, GeneralClass.con);
                    cmd.Parameters.AddWithValue("?", drVat["PlaOpBalance"]);
                    cmd.Parameters.AddWithValue("?", drVat["PlaVatOpening"]);
                    // PlaBalance is the opening balance less the summed adjustments: an opening of
                    // 5000 with adjustments of 1200 and 800 gives 3000. With no adjustments it
                    // equals the opening balance.
                    cmd.Parameters.AddWithValue("?", Convert.ToDouble(drVat["PlaOpBalance"].ToString()) - valindb);
                    cmd.Parameters.AddWithValue("?", drVat["LedgerCode"].ToString());
                    cmd.Parameters.AddWithValue("?", drVat["PlaInvoiceNo"].ToString());
                    cmd.ExecuteNonQuery();
                });
            }
        }
    }
}
