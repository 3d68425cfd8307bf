/*
 * Writes a manually entered purchase return from the form's header controls and product grid into
 * the database, either as a return (tPurReturn, tPurReturnDetail, tProductLedger, tPartyLedger) or
 * as a return challan (tPurReturnChallan, tPurReturnChallanDetail, tProductLedger). Every command
 * runs on GeneralClass.con inside the form's OlTrSave transaction, so that transaction must be
 * open before any save method is called. Values are bound positionally through
 * SetCommandParameters. Validations is separate and throws an Exception with a user-facing message
 * on the first failed check. The save methods share the form's SQL and AcTranType fields,
 * overwriting them on each insert.
 */
using System;
 
using System.Data;
 
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
 
 
 
namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// OLE DB binds "?" placeholders by position, not by name, so the order of values must
        /// match the order of "?" marks in the SQL exactly; clearing first lets one command object
        /// be reused for several statements in a row.
        /// </summary>
        private static void SetCommandParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            // A null value is sent as DBNull.Value, so an empty grid cell is stored as a database
            // NULL rather than failing to bind.
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// Inserts one header row into tPurReturn; the last column is a Local/Central flag that is
        /// worked out first and written into the SQL text as a literal, not as a parameter.
        /// </summary>
        private void SavePurRetAndDetails()
        {
            string strdisplayname = "VAT";
            string strvalue = "";
            // Under the VAT pattern the flag follows the tax name: for example a tax named "VAT
            // 5%" starts with "VAT" and gives Local, while any other name gives Central; a name
            // shorter than three characters makes Substring throw.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // In PROD mode the tax comes from cell 16 of the first grid row only, so mixed
                    // taxes across rows are not taken into account here.
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(strdisplayname) == 0) strvalue = "Local";
                    else strvalue = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(strdisplayname) == 0) strvalue = "Local";
                    else strvalue = "Central";
                }
            }
            else
            {
                // Outside the VAT pattern the flag is Local only when the party's StateNo equals
                // the company's own state number.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo)) strvalue = "Local";
                else strvalue = "Central";
            }

            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            // The statement has 33 placeholders plus two literals: 'Manual' sits between the
            // MiscCode value and the financial year code, and the Local/Central flag closes the
            // row.
            SQL = " Insert into tPurReturn "
                + " values (?,?, ?,?, "
                + " ?,?,?,?,?,?, "
                + " ?,?,?,?,?,?, "
                + " ?,?,?, ?, ?, ?,?,?,?,?,?, "
                + " ?,?,?,?,?,'Manual',?,'" + strvalue + "' )";
            OlCmd.CommandText = SQL;
            // Values go in column order; form amounts such as txtGrand.Text are passed as text,
            // and the database performs any conversion.
            SetCommandParameters(OlCmd, GeneralClass.CompID, txtSno.Text.Trim(), txtPurRetNo.Text, DatePR,
                txtInwardNo.Text, txtInvoiceNo.Text, DateInv, CodeParty, txtChallanNo.Text, DateCh,
                CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text, DateLR,
                txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text,
                ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts one tPurReturnDetail row and one tProductLedger row for each grid row with a
        /// nonzero quantity in cell 8, reusing one command for both inserts.
        /// </summary>
        private void SavePurRetDetails()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            string strExc,strTax,strMfgDt,strExprDt,vd,vd1;
            string StorgeCode;
            float Stock;

            // The loop stops one short of Rows.Count, so the last grid row is never saved.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // Convert.ToSingle(null) gives 0, so rows whose quantity cell is empty are skipped
                // along with rows holding 0.
                if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) != 0)
                {
                    strExc = ""; strTax = "";
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // In PROD mode the excise name in cell 14 and tax name in cell 16 are
                        // replaced by their codes; First() throws if a name has no match, which
                        // stops the save partway through the loop.
                        strExc = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[i].Cells[14].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();

                        strTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString()  == dgv1.Rows[i].Cells[16].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();

                    }

                    // Cells 5 and 6 hold month/year text that is turned into year/month/day
                    // strings for the manufacture and expiry dates.
                    vd = dgv1.Rows[i].Cells[5].Value.ToString().Trim();
                    vd1 = dgv1.Rows[i].Cells[6].Value.ToString().Trim();

                    // A 7-character value such as "03/2024" yields "2024/03/1"; any other length
                    // is read as a one-digit month, so "3/2024" yields "2024/3/1". Strings shorter
                    // than six characters make Substring throw.
                    if (vd.Length == 7)
                    {
                        strMfgDt = vd.Substring(3, 4) + "/" + vd.Substring(0, 2) + "/" + 1;
                    }
                    else { strMfgDt = vd.Substring(2, 4) + "/" + vd.Substring(0, 1) + "/" + 1; }

                    // Expiry uses day 28 instead of 1, so "12/2025" becomes "2025/12/28".
                    if (vd1.Length == 7)
                    { strExprDt = vd1.Substring(3, 4) + "/" + vd1.Substring(0, 2) + "/" + 28; }
                    else
                    {
                        strExprDt = vd1.Substring(2, 4) + "/" + vd1.Substring(0, 1) + "/" + 28;
                    }
                    // The store is looked up by the name in cell 23, and First() throws if no
                    // store has that name.
                    StorgeCode =dtStores.AsEnumerable().Where(d => d["Store"].ToString() == dgv1.Rows[i].Cells[23].Value.ToString()).Select(d => d["StorCode"].ToString()).First();
                     

                    // 25 placeholders; the codes strExc and strTax take the places of grid cells
                    // 14 and 16, and outside PROD mode both are empty strings.
                    SQL = " Insert into tPurReturnDetail "
                          + " values (?,?,  ?, ?, "
                          + " ?, ?,?,?,  "
                          + " ?, ?,?,  "
                          + " ?,?,?, ?, "
                          + " ?,?,  "
                          + " ?, ?,?, "
                          + " ?,?, "
                          + " ?,?,? )";
                    OlCmd.CommandText = SQL;
                    SetCommandParameters(OlCmd, GeneralClass.CompID, txtPurRetNo.Text.Trim(), dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[18].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[4].Value.ToString().Trim(), strMfgDt, strExprDt, dgv1.Rows[i].Cells[7].Value,
                        dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[10].Value,
                        dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[12].Value, dgv1.Rows[i].Cells[13].Value, strExc,
                        dgv1.Rows[i].Cells[15].Value, strTax,
                        dgv1.Rows[i].Cells[17].Value, dgv1.Rows[i].Cells[19].Value.ToString().Trim(), dgv1.Rows[i].Cells[20].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[21].Value.ToString().Trim(), dgv1.Rows[i].Cells[22].Value.ToString().Trim(),
                        StorgeCode, dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString(), GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();

                    // The quantity is negated for the stock movement, so a return of 5 units is
                    // recorded as -5.
                    Stock = -Convert.ToSingle(dgv1.Rows[i].Cells[8].Value);

                    AcTranType = "Purchase Return";

                    // 19 placeholders around a literal 0 in the fifth column; the sixth column
                    // receives the quantity as text and the seventh the negative Stock value.
                    SQL = " Insert into tProductLedger  values ( ?,?, "
                          + " ?,?," + 0 + ",?,"
                          + "?, ?,?,?,  "
                          + " ?,?,"
                          + "?,?, ?,?,?,"
                          + "?, ?,? )";
                    OlCmd.CommandText = SQL;
                    // AcTranType is passed twice and fills two adjacent columns with the same
                    // transaction type.
                    SetCommandParameters(OlCmd, GeneralClass.CompID, dgv1.Rows[i].Cells[18].Value.ToString().Trim(),
                        txtPurRetNo.Text, DatePR, dgv1.Rows[i].Cells[8].Value.ToString().Trim(),
                        Stock, dgv1.Rows[i].Cells[4].Value.ToString().Trim(), strMfgDt, strExprDt,
                        dgv1.Rows[i].Cells[12].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcPurRate"].Value,
                        dgv1.Rows[i].Cells["DcPurCost"].Value, dgv1.Rows[i].Cells[11].Value, CodeParty, AcTranType, AcTranType,
                        StorgeCode, dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString(), GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Posts the return to tPartyLedger: one row for the party with the grand total, then one
        /// row each for freight, other and misc charges when a ledger is chosen and the amount is
        /// positive.
        /// </summary>
        private void SaveLedgers()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            AcTranType = "Purchase Return";
          
            // Nine placeholders; the grand total goes in the column after the three literal zeros,
            // which render as 0 in the SQL text.
            SQL = " Insert into tPartyLedger  values (?,?, "
                      + "?,?, ?, "
                      + " ?,?," + 0.00 + "," + 0.00 + "," + 0.00 + ",?,  "
                      + " ?) ";
            OlCmd.CommandText = SQL;
            // Invoice number and inward number fill the reference columns for the party row,
            // unlike the charge rows below, which use the return number in both places.
            SetCommandParameters(OlCmd, GeneralClass.CompID, AcTranType,
                CodeParty, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(),
                txtPurRetNo.Text, DatePR, txtGrand.Text,
                GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();

            // The combo box is tested first, so the amount is only parsed when a ledger is chosen;
            // then non-numeric or empty text makes Convert.ToDecimal throw, and zero or negative
            // amounts post nothing.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Pur/Ret)";
                // Here the amount goes in the column right after two zeros, followed by a zero, so
                // charges land one column earlier than the party's grand total above.
                SQL = " Insert into tPartyLedger  values (?,?, "
                      + "?,?, ?, "
                      + " ?,?," + 0.00 + "," + 0.00 + ",?, "
                      + " " + 0.00 + ",?) ";
                OlCmd.CommandText = SQL;
                SetCommandParameters(OlCmd, GeneralClass.CompID, AcTranType,
                    FreightCode, txtPurRetNo.Text.Trim(), txtInwardNo.Text.Trim(),
                    txtPurRetNo.Text.Trim(), DatePR, txtFreight.Text,
                    GeneralClass.FnYrCode);
                OlCmd.ExecuteNonQuery();
            }

            // Same layout and skip rule as the freight row, applied to the other-charges ledger
            // and amount.
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                AcTranType = "Other (Pur/Ret)";
                SQL = " Insert into tPartyLedger  values (?,?, "
                      + "?,?, ?, "
                      + " ?,?," + 0.00 + "," + 0.00 + ",?, "
                      + " " + 0.00 + ",?) ";
                OlCmd.CommandText = SQL;
                SetCommandParameters(OlCmd, GeneralClass.CompID, AcTranType,
                    OtherCode, txtPurRetNo.Text.Trim(), txtInwardNo.Text.Trim(),
                    txtPurRetNo.Text.Trim(), DatePR, txtOther.Text,
                    GeneralClass.FnYrCode);
                OlCmd.ExecuteNonQuery();
            }

            // Same layout and skip rule again, for the misc ledger and amount.
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                AcTranType = "Misc (Pur/Ret)";
                SQL = " Insert into tPartyLedger  values (?,?, "
                    + "?,?, ?, "
                    + " ?,?," + 0.00 + "," + 0.00 + ",?, "
                    + " " + 0.00 + ",?) ";
                OlCmd.CommandText = SQL;
                SetCommandParameters(OlCmd, GeneralClass.CompID, AcTranType,
                    MiscCode, txtPurRetNo.Text.Trim(), txtInwardNo.Text.Trim(),
                    txtPurRetNo.Text.Trim(), DatePR, txtMisc.Text,
                    GeneralClass.FnYrCode);
                OlCmd.ExecuteNonQuery();
            }
        }
        
        /// <summary>
        /// Mirrors SavePurRetAndDetails but writes into tPurReturnChallan, deriving the same
        /// Local/Central flag from the same inputs.
        /// </summary>
        private void SavePurRetChallan()
        {
            string strdisplayname = "VAT";
            string strvalue = "";
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(strdisplayname) == 0) strvalue = "Local";
                    else strvalue = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(strdisplayname) == 0) strvalue = "Local";
                    else strvalue = "Central";
                }
            }
            else
            {
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo)) strvalue = "Local";
                else strvalue = "Central";
            }

            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            // Placeholder order matches the return header, but the table takes one more column: a
            // single space literal placed after 'Manual' and before the financial year code.
            SQL = " Insert into tPurReturnChallan "
                + " values (?,?, ?,?, "
                + " ?,?,?,?,?,?, "
                + " ?,?,?,?,?,?, "
                + " ?,?,?, ?, ?, ?,?,?,?,?,?, "
                + " ?,?,?,?,?,'Manual',' ',?,'" + strvalue + "' )";
            OlCmd.CommandText = SQL;
            SetCommandParameters(OlCmd, GeneralClass.CompID, txtSno.Text.Trim(), txtPurRetNo.Text, DatePR,
                txtInwardNo.Text, txtInvoiceNo.Text, DateInv, CodeParty, txtChallanNo.Text, DateCh,
                CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text, DateLR,
                txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text,
                ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode, GeneralClass.FnYrCode);
            OlCmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Mirrors SavePurRetDetails for challans: same row filter, code lookups, date building and
        /// store lookup, writing tPurReturnChallanDetail and a tProductLedger row.
        /// </summary>
        private void SavePurRetChallanDetails()
        {
            OleDbCommand OlCmd = new OleDbCommand();
            OlCmd.Connection = GeneralClass.con;
            OlCmd.Transaction = OlTrSave;
            string strExc, strTax, strMfgDt, strExprDt, vd, vd1;
            string StorgeCode;
            float Stock;

            // As in the return version, the final grid row is excluded.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) != 0)
                {
                    strExc = ""; strTax = "";
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        strExc = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[i].Cells[14].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();

                        strTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgv1.Rows[i].Cells[16].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();

                    }

                    vd = dgv1.Rows[i].Cells[5].Value.ToString().Trim();
                    vd1 = dgv1.Rows[i].Cells[6].Value.ToString().Trim();

                    if (vd.Length == 7)
                    {
                        strMfgDt = vd.Substring(3, 4) + "/" + vd.Substring(0, 2) + "/" + 1;
                    }
                    else { strMfgDt = vd.Substring(2, 4) + "/" + vd.Substring(0, 1) + "/" + 1; }

                    if (vd1.Length == 7)
                    { strExprDt = vd1.Substring(3, 4) + "/" + vd1.Substring(0, 2) + "/" + 28; }
                    else
                    {
                        strExprDt = vd1.Substring(2, 4) + "/" + vd1.Substring(0, 1) + "/" + 28;
                    }

                    // The store lookup throws here too when the name in cell 23 is not found in
                    // dtStores.
                    StorgeCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == dgv1.Rows[i].Cells[23].Value.ToString()).Select(d => d["StorCode"].ToString()).First();
            

                    SQL = " Insert into tPurReturnChallanDetail "
                          + " values (?,?,  ?, ?, "
                          + " ?, ?,?,?,  "
                          + " ?, ?,?,  "
                          + " ?,?,?, ?, "
                          + " ?,?,  "
                          + " ?, ?,?, "
                          + " ?,?, "
                          + " ?,?,? )";
                    OlCmd.CommandText = SQL;
                    SetCommandParameters(OlCmd, GeneralClass.CompID, txtPurRetNo.Text.Trim(), dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[18].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[4].Value.ToString().Trim(), strMfgDt, strExprDt, dgv1.Rows[i].Cells[7].Value,
                        dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[10].Value,
                        dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[12].Value, dgv1.Rows[i].Cells[13].Value, strExc,
                        dgv1.Rows[i].Cells[15].Value, strTax,
                        dgv1.Rows[i].Cells[17].Value, dgv1.Rows[i].Cells[19].Value.ToString().Trim(), dgv1.Rows[i].Cells[20].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[21].Value.ToString().Trim(), dgv1.Rows[i].Cells[22].Value.ToString().Trim(),
                        StorgeCode, dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString(), GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();

                    Stock = -Convert.ToSingle(dgv1.Rows[i].Cells[8].Value);

                    // Only the transaction type differs from the return's ledger row, which lets
                    // challan stock movements be told apart in tProductLedger.
                    AcTranType = "Purchase Return Challan";

                    // Column layout is identical to the return version: literal 0 in the fifth
                    // column, quantity text, then the negative Stock value.
                    SQL = " Insert into tProductLedger  values ( ?,?, "
                          + " ?,?," + 0 + ",?,"
                          + "?, ?,?,?,  "
                          + " ?,?,"
                          + "?,?, ?,?,?,"
                          + "?, ?,? )";
                    OlCmd.CommandText = SQL;
                    SetCommandParameters(OlCmd, GeneralClass.CompID, dgv1.Rows[i].Cells[18].Value.ToString().Trim(),
                        txtPurRetNo.Text, DatePR, dgv1.Rows[i].Cells[8].Value.ToString().Trim(),
                        Stock, dgv1.Rows[i].Cells[4].Value.ToString().Trim(), strMfgDt, strExprDt,
                        dgv1.Rows[i].Cells[12].Value.ToString().Trim(), dgv1.Rows[i].Cells["DcPurRate"].Value,
                        dgv1.Rows[i].Cells["DcPurCost"].Value, dgv1.Rows[i].Cells[11].Value, CodeParty, AcTranType, AcTranType,
                        StorgeCode, dgv1.Rows[i].Cells["DcPurMfgBy"].Value.ToString(), GeneralClass.FnYrCode);
                    OlCmd.ExecuteNonQuery();

                }
            }
        }
        /// <summary>
        /// Checks the form before saving and reports the first failure by throwing; party and
        /// product failures also move focus to the field concerned.
        /// </summary>
        private void Validations()
        {
            // The return date must fall within the financial year bounds, both inclusive.
            if (dtpPurRetDate.Value < GeneralClass.FinYrSt || dtpPurRetDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Purchase Return Date is Out of Financial Year ! Can't Save !!");

            // A date on or before the freeze date is rejected, so the freeze day itself is locked.
            if (dtpPurRetDate.Value <= GeneralClass.DataFreezUpto)
                throw new Exception("Data Freeze Can't SAVE/MODIFY ");

            if (txtParty.Text == "" || txtParty.Text == null)
            {
                txtParty.Focus();
                throw new Exception("Please Select Party");
            }

            // An empty grid, or a first row with nothing in cell 0, counts as no product selected.
            if (dgv1.RowCount == 0 || dgv1.Rows[0].Cells[0].Value == null)
            {
                txtProduct.Focus();
                throw new Exception("Product Not Selected");
            }

            bool status = false;
            // At least one row must have a quantity of 1 or more; unlike the save loops, this
            // check includes the last grid row, and a quantity such as 0.5 on its own fails it.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) >= 1)
                {
                    status = true;
                    break;
                }
            }

            if (status == false)
                throw new Exception("Check Return Quantity");
        }
    }
}
