/*
 * Updates, deletes, lists, closes and prints a manual sale return through the OleDb connection
 * shared in GeneralClass. UpdateSaleRetAndDetail clears the detail, product ledger, bill
 * adjustment, party ledger, tax and excise rows for the return number. It then rewrites the
 * tSaleReturn header and reinserts detail, product ledger and adjustment rows from the dgv1 grid,
 * all inside the OlTrSave transaction. DELETE opens its own transaction, checks user rights and
 * the freeze date, then removes the same records and reduces product ledger balances. LIST and
 * PRINT hand off to fillGrid or to the RptPurReturn report through GeneralClass.repvar and
 * RepVoucName, and every statement binds its values through SetCommandParameters.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : System.Windows.Forms.Form, DRATAVIO.ICommon
    {
        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so values must be passed in the
        /// exact order the placeholders appear in the SQL. Clearing first lets one command object
        /// be reused across statements, and a null value is sent as DBNull.Value so the column
        /// receives NULL.
        /// </summary>
        private void SetCommandParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }
        /// <summary>
        /// Rewrites a saved sale return in place: delete the dependent rows, update the header,
        /// then reinsert the lines. Every statement is attached to OlTrSave and nothing here
        /// commits or rolls back, so whoever began that transaction decides its outcome when an
        /// exception escapes. Lookups with First() and Substring on short cell text can throw and
        /// stop the save part-way.
        /// </summary>
        private void UpdateSaleRetAndDetail()
        {
            // taxtype becomes "Local" or "Central" and is stored in SrtTaxType. Under the VAT
            // pattern it depends on whether the first three characters of a tax text are "VAT";
            // otherwise it depends on whether the party's state matches the company state.
            string taxstate="VAT";
            string taxtype="";
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Product-wise tax reads cell 16 of the first grid row only, so that row
                    // decides for the whole bill. Text starting "VAT" gives Local and anything
                    // else gives Central; Substring(0,3) throws if the text is shorter than three
                    // characters.
                    if(dgv1.Rows[0].Cells[16].Value.ToString().Substring(0,3).CompareTo(taxstate)==0)
                        taxtype = "Local";
                    else
                        taxtype = "Central";
                }
                else
                {
                    // Otherwise the bill-level tax combo decides, by the same three-character
                    // test.
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(taxstate) == 0)
                        taxtype = "Local";
                    else
                        taxtype = "Central";
                }
            }
            else
            {
                // Outside the VAT pattern only the state number counts: the same state as the main
                // company is Local, and any other state is Central.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    taxtype = "Local";
                else
                    taxtype = "Central";
            }
            // One command object is reused for every statement below; its text and parameters are
            // replaced before each execution.
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            // AcTranType tags the product ledger, bill adjustment and party ledger rows, so the
            // deletes and the inserts use the same value to find this return's rows again.
            AcTranType = "Sale Return";
            // Old detail rows are removed first so the loop below inserts the grid lines fresh
            // instead of reconciling them.
            SQL = " Delete from tSaleReturnDetail Where SrtSaleRetNo=? and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();
            SQL = " Delete from tProductLedger Where PrdlTranNo=? and PrdlTranType=? and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();

            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();
             // Party ledger rows match by the plain type or by two LIKE patterns, one ending in "
             // (Sale Ret)" and one starting "Sale/Ret ". Entries written under those variant type
             // names for this number are cleared too.
             SQL = " Delete from tPartyLedger Where PlTranNo=? and (PLTranType=? or PLTranType like ? or PLTranType like ?) and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, AcTranType, "% (Sale Ret)", "Sale/Ret %", GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();

             // Tax and excise summary rows for this return are cleared here, and this method does
             // not write them back.
             SQL = " Delete from tTaxSaleRet Where SrtTaxSaleRetNo=? and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();

            SQL = " Delete from tExcSaleRet Where SrtExcSaleRetNo=? and CompId=? and  FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();

            // Header values go through placeholders, but SrtModifyNo is incremented in SQL and the
            // cash discount, other discount and cess columns are set to 0 by literals. Because
            // binding is positional, the argument order below must match the placeholders and end
            // with the three key values of the WHERE clause.
            SQL = " Update tSaleReturn Set SrtSaleRetDate=?, " +
                  "SrtInvoiceNo=?, SrtLdgCode=?, " +
                  "SrtChallanNo=?, SrtChallanDate=?, " +
                  "SrtTptCode=?, SrtWayBill=?, SrtBox=?, " +
                  "SrtWeight=?, SrtLRNo=?, SrtLRDate=?, " +
                  " SrtRemarks=?, SrtDiscPer=?, " +
                  "SrtDiscAmt=?, SrtTotalAmount=?, " +
                  "SrtExcise=?, SrtTax=?, " +
                  "SrtFreight=?, SrtOther=?, " +
                  "SrtMisc=?, SrtRoundOff=?, " +
                  "SrtGrandTotal=?, SrtExcCode=?, " +
                  "SrtTaxCode=?, SrtFreightCode=?, SrtOtherCode=?, " +
                  " SrtMiscCode=?, SrtCashPName=?, " +
                  "SrtCashAddress=?,  SrtMRCode=?, " +
                  "SrtTaxType=?,  SrtModifyNo=SrtModifyNo+1, SrtCashDiscPer=" + 0 + ", " +
                  "SrtCashDiscAmt=" + 0 + ",  SrtOtherDiscPer=" + 0 + ", " +
                  "SrtOtherDiscAmt=" + 0 + ", SrtGstType=?, SrtCessTot=" + 0 +
                  "   Where SrtSaleRetNo=? and CompId=? and FnYrCode=? ";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, DateSaleRet,
                  txtInvoiceNo.Text, CodeParty,
                  txtChallanNo.Text, DateChallan,
                  CodeTpt, txtWayBill.Text, txtCase.Text,
                  txtWeight.Text, txtLRNo.Text, DateLR,
                  txtRemarks.Text, txtDiscountPer.Text,
                  txtDiscountBill.Text, txtTotalAmount.Text,
                  txtExcise.Text, txtTax.Text,
                  txtFreight.Text, txtOther.Text,
                  txtMisc.Text, txtRound.Text,
                  txtGrand.Text, ExciseCode,
                  TaxCode, FreightCode, OtherCode,
                  MiscCode, txtCashParty.Text,
                  txtCashAddress.Text, MRCode,
                  taxtype, LedgerGstType,
                  txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            // If no header row matches the key, no row changes and no error is raised.
            OlCmd.ExecuteNonQuery();


            // The last grid row is left out of the count, so only rows 0 to Count-2 are written.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                  // When the company tax type is not "PROD", neither code is looked up here, and
                  // CodeExcise and CodeTax keep whatever values they held before the loop.
                  if (GeneralClass.CompTaxType == "PROD")
                  {
                        if (GeneralClass.TaxPattern != "GST")
                        {
                               // The excise and tax codes are looked up by the line's excise
                               // name (cell 12) and tax name (cell 14). First() throws if no
                               // master row matches, which aborts the whole save. Under GST,
                               // CodeExcise is not reset and keeps whatever value it already held.
                               CodeExcise = (from d in dtExcMasters.AsEnumerable()
                                             where d["ExciseName"].ToString() == dgv1.Rows[i].Cells[12].Value.ToString().Trim()
                                             select d["ExcCode"].ToString()).First();
                        }
                        // The tax code is resolved from the tax name in cell 14; if no master row
                        // matches, First() throws and the save stops.
                        CodeTax = (from d in dtTaxMasters.AsEnumerable()
                                   where d["TaxName"].ToString() == dgv1.Rows[i].Cells[14].Value.ToString().Trim()
                                   select d["TaxCode"].ToString()).First();

                  }

                  // mfg and exp are reset on every line so a value from the previous line is never
                  // carried over.
                  mfg = "";
                  exp = "";
                  // An empty manufacturing cell becomes the placeholder date 1900/01/01; otherwise
                  // its month/year text is turned into year/month/1.
                  if (dgv1.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(mfg) == 0)
                        mfg = "1900/01/01";
                  else
                  {
                        DateMfg = dgv1.Rows[i].Cells[4].Value.ToString();

                        // Seven characters is read as a two-digit month, so "03/2024" gives
                        // "2024/03/1". Any other length is read as a one-digit month at position 0
                        // with the year at position 2, so "3/2024" gives "2024/3/1". Text shorter
                        // than six characters makes Substring throw.
                        if (DateMfg.Length == 7)
                        {
                              mfg = DateMfg.Substring(3, 4) + "/" + DateMfg.Substring(0, 2) + "/" + "1";
                        }
                        else
                        {
                              mfg = DateMfg.Substring(2, 4) + "/" + DateMfg.Substring(0, 1) + "/" + "1";
                        }
                  }
                  // The expiry cell is compared without Trim, so a cell holding only spaces takes
                  // the conversion path. An empty cell gives 1900/01/28.
                  if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(exp) == 0)
                        exp = "1900/01/28";
                  else
                  {
                        DateExp = dgv1.Rows[i].Cells[5].Value.ToString();

                        // Same layout rules as above but with day 28: "11/2025" gives "2025/11/28"
                        // and "9/2025" gives "2025/9/28".
                        if (DateExp.Length == 7)
                        {
                              exp = DateExp.Substring(3, 4) + "/" + DateExp.Substring(0, 2) + "/" + "28";
                        }
                        else
                        {
                              exp = DateExp.Substring(2, 4) + "/" + DateExp.Substring(0, 1) + "/" + "28";
                        }
                  }

                        // The store is resolved by the name in the row's Stor cell, which must
                        // exist in dtStores, or First() throws and the save fails.
                        string Stores = (from d in dtStores.AsEnumerable()
                                  where d["Store"].ToString() == dgv1.Rows[i].Cells["Stor"].Value.ToString().Trim()
                                  select d["StorCode"].ToString()).First();
                        // The insert has no column list, so the values must follow the table's
                        // column order exactly. Three positions are fixed at 0 in the SQL text,
                        // and the rest are bound in the order listed below.
                        SQL = " Insert into tSaleReturnDetail values (?, ?, ?, ?, ?, ?, ?, ?, " + 0 +
                              ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " + 0 + ", " + 0 + ")";
                        OlCmd.CommandText = SQL;
                        SetCommandParameters(OlCmd, GeneralClass.CompID, cbInvoiceType.Text,
                              txtSaleRetNo.Text.Trim(), dgv1.Rows[i].Cells[0].Value,
                              dgv1.Rows[i].Cells[16].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells[3].Value.ToString().Trim(),
                              mfg, exp, dgv1.Rows[i].Cells[6].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells[7].Value.ToString().Trim(), dgv1.Rows[i].Cells[8].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells[9].Value.ToString().Trim(), dgv1.Rows[i].Cells[10].Value,
                              dgv1.Rows[i].Cells[11].Value, CodeExcise, dgv1.Rows[i].Cells[13].Value,
                              CodeTax, dgv1.Rows[i].Cells[15].Value,
                              dgv1.Rows[i].Cells[17].Value.ToString().Trim(),
                              dgv1.Rows[i].Cells[18].Value.ToString().Trim(), dgv1.Rows[i].Cells[19].Value,
                              dgv1.Rows[i].Cells[20].Value, dgv1.Rows[i].Cells[21].Value.ToString().Trim(), Stores,
                              GeneralClass.FnYrCode, dgv1.Rows[i].Cells[23].Value,
                              dgv1.Rows[i].Cells[24].Value, dgv1.Rows[i].Cells[25].Value.ToString());
                        OlCmd.ExecuteNonQuery();
                        // pqty is the sum of cells 6 and 7 and fills both quantity positions of
                        // the product ledger row; for example, 10 and 2 give 12.
                        float pqty = Convert.ToSingle(dgv1.Rows[i].Cells[6].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[7].Value);
                        // Same positional rule: the sixth column is the literal 0, and the other
                        // nineteen values come from the arguments, ending with the financial year.
                        SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, ?, " + 0 +
                              ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        OlCmd.CommandText = SQL;
                        SetCommandParameters(OlCmd, GeneralClass.CompID,
                              dgv1.Rows[i].Cells[16].Value.ToString().Trim(), txtSaleRetNo.Text.Trim(),
                              DateSaleRet, pqty, pqty,
                              dgv1.Rows[i].Cells[3].Value.ToString().Trim(), mfg,
                              exp, dgv1.Rows[i].Cells[23].Value, dgv1.Rows[i].Cells[10].Value, dgv1.Rows[i].Cells[24].Value, dgv1.Rows[i].Cells[9].Value,
                              CodeParty, AcTranType, dgv1.Rows[i].Cells[21].Value.ToString().Trim(),
                              Stores, dgv1.Rows[i].Cells[25].Value.ToString(), GeneralClass.FnYrCode);
                        OlCmd.ExecuteNonQuery();
                        // dday is added as a day count to the return date to give the bill due
                        // date; the conversion throws if dday cannot be turned into a 16-bit
                        // integer. For example, 15 March plus 30 gives 14 April.
                        DateTime dueday = dtpSaleRetDate.Value.AddDays(Convert.ToInt16(dday));
                        // BillDueDate has no zero padding, e.g. "2024-4-14", while Payment uses
                        // "yyyy-MM-dd" and gives "2024-03-15".
                        string BillDueDate = dueday.Year + "-" + dueday.Month + "-" + dueday.Day;
                        string Payment = dtpSaleRetDate.Value.ToString("yyyy-MM-dd");
                        // Parties not kept "Bill By Bill" get an 'Adj Ref' credit entry here. It
                        // is inserted once, with the first grid line, and carries the full txtGrand
                        // amount.
                        if (BalType.CompareTo("Bill By Bill") != 0 && i == 0)
                        {
                              // Fixed columns are literals in the SQL: '0' fifth, 0 ninth, 'Cr'
                              // tenth, 'Adj Ref' eleventh and 0 fourteenth. The ten bound values
                              // fill the other positions in the order below.
                              SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '" + 0 +
                              "', ?, ?, ?, " + 0.0 +
                              ",'Cr', 'Adj Ref', ?, ?, " + 0 +
                              ", ? )";
                              OlCmd.CommandText = SQL;
                              SetCommandParameters(OlCmd, GeneralClass.CompID,
                              AcTranType, CodeParty, txtInvoiceNo.Text,
                              txtSaleRetNo.Text, dtpSaleRetDate.Value.ToString("yyyy-MM-dd"), txtGrand.Text,
                              Payment, GeneralClass.FnYrCode,
                              BillDueDate);
                              OlCmd.ExecuteNonQuery();

                        }
            }


        }
        /// <summary>
        /// Deletes the displayed sale return after confirmation, a rights check for non-admin users
        /// and a freeze-date check. The inner try holds the transaction so that a failing statement
        /// rolls back every delete. The outer catch reports rights failures and any error raised
        /// from the inner handler.
        /// </summary>
        public void DELETE()
        {
            try
            {
                // StatusCheck false is treated as the form being in save mode, and the delete is
                // refused.
                if (StatusCheck == true)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to Delete SALE RETURN ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {

                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() needs exactly one rights row for this form; none or several
                            // throws, and the outer catch shows that error instead of the rights
                            // message.
                            DataRow dr1 = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                           where r["FormName"].ToString() == this.Name
                                           select r).Single();
                            if (Convert.ToBoolean(dr1["OpDelete"]) == false) /* For DELETE */
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Only returns dated strictly after DataFreezUpto can be deleted; a date
                        // equal to it is refused.
                        if (dtpSaleRetDate.Value > GeneralClass.DataFreezUpto)
                        {
                            try
                            {
                                // A fresh transaction is started on the shared connection and kept
                                // in OlTrSave so the catch below can roll it back.
                                OlTrSave = null;
                                OlTrSave = GeneralClass.con.BeginTransaction();
                                OleDbCommand OlCmd = new OleDbCommand();
                                OlCmd.Connection = GeneralClass.con;
                                OlCmd.Transaction = OlTrSave;

                                SQL = " Delete from tSaleReturn where SrtSaleRetNo=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();

                                // Party ledger entries are matched by the same type and LIKE
                                // patterns used in UpdateSaleRetAndDetail, with the type written
                                // as the literal "Sale Return".
                                SQL = " Delete from tPartyLedger where PLTranNo=? and (PLTranType=? or PLTranType like ? or PLTranType like ?) and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, "Sale Return", "% (Sale Ret)", "Sale/Ret %", GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();
                                // vReceipt rows whose RecNo equals the sale return number are
                                // removed as well.
                                SQL = " Delete from vReceipt where RecNo=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();
                                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, "Sale Return", GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();
                                // Runs before the detail and ledger deletes. For each grid line
                                // except the last, the quantity in cell 8 is subtracted from
                                // PrdlBalQty of every product ledger row for the company that
                                // matches the product in cell 18 and the batch in cell 4, with no
                                // financial-year filter. Non-numeric quantity text throws and
                                // rolls back the whole delete.
                                for (int i = 0; i < this.dgv1.RowCount - 1; i++)
                                {
                                    /* Reducing product ledger balance */
                                    SQL = " Update tProductLedger set PrdlBalQty=PrdlBalQty - (?)  where PrdlPrdCode=? and PrdlBatchNo=?  and CompId=? ";
                                    OlCmd.CommandText = SQL;
                                    SetCommandParameters(OlCmd, Convert.ToSingle(this.dgv1.Rows[i].Cells[8].Value.ToString().Trim()),
                                          this.dgv1.Rows[i].Cells[18].Value.ToString().Trim(), this.dgv1.Rows[i].Cells[4].Value.ToString().Trim(),
                                          GeneralClass.CompID);
                                    OlCmd.ExecuteNonQuery();
                                }
                                SQL = " Delete from tSaleReturnDetail where SrtSaleRetNo=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();

                                // Only the sale return's product ledger rows for this number are
                                // removed.
                                SQL = " Delete from tProductLedger where PrdlTranNo=? and PrdlTranType=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, "Sale Return", GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();
                                SQL = " Delete from tTaxSaleRet where SrtTaxSaleRetNo=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();
                                SQL = " Delete from tExcSaleRet where SrtExcSaleRetNo=? and CompId=? and FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                OlCmd.ExecuteNonQuery();

                                // The commit happens only after every statement has succeeded, and
                                // FormReset then clears the form.
                                OlTrSave.Commit();
                                MessageBox.Show("Sale Return Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                FormReset();

                            }
                            catch (Exception ex)
                            {
                                // Nothing has been committed at this point, so the rollback undoes
                                // every delete made in this transaction.
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                OlTrSave.Rollback();
                            }
                        }
                        else
                            MessageBox.Show("Data Freeze Can't Delete", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Delete", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Closes the form unless the dues adjustment panel is still open. With more than one grid
        /// row the user must confirm; otherwise the form closes without asking.
        /// </summary>
        public void CLOSE()
        {
            if (pnlDuesAdjustment.Visible==false)
            {
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        this.Close();
                }
                else
                    this.Close();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Looks up rights the same way as DELETE, but a missing or duplicate rights row is
        /// reported as "User Rights Not Set", and the OpShow flag is checked. The admin user skips
        /// both checks.
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow dr1 = null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        dr1 = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                               where r["FormName"].ToString() == this.Name
                               select r).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    if (Convert.ToBoolean(dr1["OpShow"]) == false) /* For Show */
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The list is refused while the adjustment panel is open, and a grid with lines
                // asks for confirmation before fillGrid is run.
                if (pnlDuesAdjustment.Visible == false)
                {
                    if (dgv1.Rows.Count > 1)
                    {
                        DialogResult dr = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            FillList();
                        }
                    }
                    else
                    {
                        FillList();
                    }
                }
                else
                    MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Makes dgvList visible, fills it through fillGrid, then fixes its position at top 18 and
        /// height 616.
        /// </summary>
        private void FillList()
        {
            dgvList.Visible = true;
            fillGrid();
            dgvList.Top = 18;
            dgvList.Height = 616;
        }
        public void SHOW()
        {

        }
        /// <summary>
        /// Yes prints the sale return, No prints the credit note voucher and Cancel does nothing.
        /// The return number comes from txtSaleRetNo when the list is hidden, or from the first
        /// cell of the selected list row when it is shown. If the list is shown with no row
        /// selected, the method returns at once.
        /// </summary>
        public void PRINT()
        {
            if (dgvList.Visible && dgvList.CurrentRow == null)
                return;

            DialogResult dr = MessageBox.Show("For Print Sale Return Select YES \n\n\t OR \n\n For Credit Note Select NO ", "Confirm for PRINT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)               
            {
                // AskPrintDetailReqrd is compared as the string "False": only then does the report
                // open directly. Any other value shows the print panel with the first format
                // selected.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    if (dgvList.Visible == false)
                        GeneralClass.repvar = txtSaleRetNo.Text;
                    else
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.RepVoucName = "Sale Return";
                    RptPurReturn frm = new RptPurReturn();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }

                // On the Yes path the print counter is incremented whether the report opened
                // directly or only the print panel was shown. The update runs on the connection
                // without a transaction, and the No path leaves the counter unchanged.
                if (dgvList.Visible == false)
                {
                    SQL = " Update tSaleReturn set SrtPrintNo=SrtPrintNo+1 Where SrtSaleRetNo=? and CompId=?  and FnYrCode=? ";
                    OleDbCommand OlCmd = new OleDbCommand(SQL, GeneralClass.con);
                    SetCommandParameters(OlCmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Update tSaleReturn set SrtPrintNo=SrtPrintNo+1 Where SrtSaleRetNo=?  and CompId=? and FnYrCode=? ";
                    OleDbCommand OlCmd = new OleDbCommand(SQL, GeneralClass.con);
                    SetCommandParameters(OlCmd, dgvList.CurrentRow.Cells[0].Value.ToString().Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();
                }
            }
            else if (dr == DialogResult.No)
            {
                    if (dgvList.Visible == false)
                        GeneralClass.repvar = txtSaleRetNo.Text;
                    else
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                    // The voucher report name depends on the tax pattern: "VAT" picks the plain
                    // voucher, and any other pattern picks the GST one.
                    if(GeneralClass.TaxPattern=="VAT")
                        GeneralClass.RepVoucName = "Sale Return(Voucher)";
                    else
                        GeneralClass.RepVoucName = "Sale Return(Voucher)-GST";
                    RptPurReturn frm = new RptPurReturn();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
           
            }
        }

    }
}
