/*
 * Writes a purchase's tax postings and tax summaries through the shared connection
 * GeneralClass.con, inside the transaction OlTrSave. SaveTaxExcGST posts the taxable amount, tax
 * and cess as tPartyLedger rows and adds tTaxPur summary rows. SaveTaxExcRepl writes only the
 * summary tables tTaxReplRec and tExcReplRec. Both branch on GeneralClass.CompTaxType: "PROD"
 * writes one set of rows per tax grid row, and any other value writes a single set from the bill
 * total boxes and the cbTax and cbExcise selections. Every insert reuses one command, whose
 * positional "?" parameters are filled by SetParameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon 
    {
        /// <summary>
        /// Binds the values as positional "?" parameters in argument order. OleDb ignores the "?"
        /// name, so the order of the values must match the placeholders in the SQL. A null value
        /// becomes DBNull.Value, so it is stored as a database null instead of failing to bind.
        /// </summary>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            // One command object is reused for every insert, so the previous insert's parameters
            // must be removed first; otherwise they would stay attached and shift every position.
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// Either walks dgvTaxDetails row by row ("PROD") or uses the bill-level text boxes. A
        /// failed lookup or number conversion throws out of the method after some rows may already
        /// be inserted under OlTrSave.
        /// </summary>
        private void SaveTaxExcGST()
        {
            // All inserts below run on this one command, so they share the connection and
            // transaction of the rest of the save.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;


            if (GeneralClass.CompTaxType == "PROD")
            {
                // This pass covers every grid row, including a blank trailing row.
                // Convert.ToSingle of a null cell gives 0, so the next test skips such a row.
                for (int i = 0; i < dgvTaxDetails.RowCount  ; i++)
                {
                    // Only rows with a positive amount in column 1 produce ledger entries.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        DataRow rw = null;

                        try
                        {
                            // Single() throws when no tax master has this name or when several do,
                            // and a null name cell throws too. All three cases are reported with
                            // the 1-based row number.
                            rw = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() ==  dgvTaxDetails.Rows[i].Cells[0].Value.ToString() select r).Single();
                        }
                        catch
                        {
                            throw new Exception("Check Tax Name In Tax Details Grid On Row No :"+(i+1));
                        }

                        // These account codes come from the tax master row. Amount and Tax serve
                        // the split postings, IgstAmtCode and IgstTaxCode the single-tax postings,
                        // CgstTaxCode the second half of a split, and CessTaxCode the cess line.
                        string TaxAmtCode = rw["Amount"].ToString();
                        string TaxCode = rw["Tax"].ToString();
                        
                        string TaxCgst = rw["CgstAmtCode"].ToString();
                        string TaxCgstCode = rw["CgstTaxCode"].ToString();

                        string TaxIgst = rw["IgstAmtCode"].ToString();
                        string TaxIgstCode = rw["IgstTaxCode"].ToString();

                        string TaxCessCode = rw["CessTaxCode"].ToString();

                        decimal decOtherCharge = 0;

                        // Sums the other charges whose column 2 matches this tax name; the loop
                        // skips the grid's last row. Example: a tax row of 1000 with matching
                        // charges of 50 and 30 gives decOtherCharge 80, so 920 is posted.
                        if ( dgvOtherCharges.RowCount  > 1 && dgvOtherCharges.Rows[0].Cells[0].Value  != null)
                        { 
                            for (int j = 0; j < dgvOtherCharges.RowCount -1; j++)
                            {
                                // The match is trimmed and case-sensitive. A null column 2 on any
                                // scanned row throws here.
                                if (dgvOtherCharges.Rows[j].Cells[2].Value.ToString().Trim().Equals((dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim())))
                                  decOtherCharge = decOtherCharge + Convert.ToDecimal (dgvOtherCharges.Rows[j].Cells[1].Value);
                            }
                        }

                        // At index 0 the tax in column 2 is split into two equal halves posted to
                        // two accounts. Any other index posts the whole tax to one account.
                        if (cbTaxType.SelectedIndex == 0)
                        {
                            decimal decAmount = 0;
                            decimal decCGst = 0;
                            decimal decIgst = 0;
                            decimal decCess = 0;

                            decAmount  = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value )-decOtherCharge ;
                            // Decimal division keeps exact halves. Example: a tax of 180 becomes
                            // 90 and 90, and 0.15 becomes 0.075 each.
                            decCGst = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            decIgst = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            decCess = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);

                            // The trailing space is kept as part of the stored description.
                            AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // The five parameters are description, account code, invoice number,
                            // and the inward number twice. The three zeros and the amount are
                            // concatenated into the SQL text, so the amount appears in its string
                            // form.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decAmount + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxAmtCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // Both halves use the description "Purchase Tax" but go to different
                            // accounts: this one to Tax, the next one to CgstTaxCode.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decCGst + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();



                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decIgst + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxCgstCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();


                            // Cess from column 4 is posted as its own line without checking for
                            // zero.
                            AcTranType = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decCess + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxCessCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            decimal decTotAmt = 0;
                            // Taxable amount less other charges, as in the split case, but posted
                            // to the IgstAmtCode account.
                            decTotAmt = (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) - decOtherCharge) ;

                            AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decTotAmt + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxIgst, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // The whole column 2 tax goes in one line to IgstTaxCode.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ", " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value)  + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxIgstCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ", " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value)  + ",'" + GeneralClass.FnYrCode + "') ";
                            SetParameters(cmd, AcTranType, TaxCessCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // This pass stops one row short of RowCount, and it has no amount test, so rows
                // with a zero amount are still summarised.
                for (int i = 0; i < dgvTaxDetails.RowCount-1  ; i++)
                {
                    try
                    {
                        // First() takes the earliest match when names repeat. A missing name or a
                        // null cell is rethrown with the row number.
                        CodeTax = (from p in dtTaxMasters.AsEnumerable()
                                   where p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()
                                   select p["TaxCode"]).First().ToString();
                    }
                    catch
                    {
                        throw new Exception("Check Tax Name In Tax Details Grid On Row No :" + (i + 1));
                    }

                    // Columns are company, inward number, grid index i as a sequence, tax code,
                    // column 1 amount (not reduced by other charges), column 2 tax, financial
                    // year, and column 4 cess.
                    SQL=" Insert into tTaxPur values ('" + GeneralClass.CompID + "',?," + i + ",?, " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) + ", " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "', " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value) + ")";
                    SetParameters(cmd, txtInwardNo.Text.Trim(), CodeTax);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

            }
            else
            {
                decimal decTotCost;

                // Example: total 1000, other 50 and discount 20 give 1030. Empty or non-numeric
                // box text throws FormatException.
                decTotCost = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));


                // This lookup is outside any try, so an unmatched or duplicated cbTax name throws
                // InvalidOperationException without a row message.
                DataRow rw = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text.ToString() select r).Single();
                string TaxAmtCode = rw["Amount"].ToString();
                string TaxCode = rw["Tax"].ToString();

                string TaxCgst = rw["CgstAmtCode"].ToString();
                string TaxCgstCode = rw["CgstTaxCode"].ToString();

                string TaxIgst = rw["IgstAmtCode"].ToString();
                string TaxIgstCode = rw["IgstTaxCode"].ToString();

                string TaxCessCode = rw["CessTaxCode"].ToString();

                // On the bill-level path cess is posted first, whatever the tax type.
                AcTranType = "Purchase Cess ";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtCess.Text) + ",'" + GeneralClass.FnYrCode + "' ) ";
                SetParameters(cmd, AcTranType, TaxCessCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Same split rule as the grid path: txtTax of 90 posts 45 to Tax and 45 to
                // CgstTaxCode.
                if (cbTaxType.SelectedIndex == 0)
                {
                    decimal decAmount = 0;
                    decimal decCGst = 0;
                    decimal decIgst = 0;

                    decAmount = Convert.ToDecimal(decTotCost);
                    decCGst = Convert.ToDecimal(txtTax.Text) / 2;
                    decIgst = Convert.ToDecimal(txtTax.Text) / 2;

                    AcTranType = "Purchase Amount ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decAmount + ",'" + GeneralClass.FnYrCode + "' ) ";
                    SetParameters(cmd, AcTranType, TaxAmtCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    AcTranType = "Purchase Tax ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decCGst + ",'" + GeneralClass.FnYrCode + "' ) ";
                    SetParameters(cmd, AcTranType, TaxCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();


                    AcTranType = "Purchase Tax ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decIgst + ",'" + GeneralClass.FnYrCode + "' ) ";
                    SetParameters(cmd, AcTranType, TaxCgstCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                }
                else
                {
                    // Single-tax case: the whole cost goes to IgstAmtCode and the whole tax to
                    // IgstTaxCode.
                    AcTranType = "Purchase Amount ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + decTotCost + ",'" + GeneralClass.FnYrCode + "' ) ";
                    SetParameters(cmd, AcTranType, TaxIgst, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    AcTranType = "Purchase Tax ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DateInward + "', " + 0 + "," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "' ) ";
                    SetParameters(cmd, AcTranType, TaxIgstCode, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                // The sequence is fixed at 0 because only one summary row is written. The tax code
                // comes from the form's TaxCode field, not from the rw row looked up above.
                SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "',?," + 0 + ",?," + decTotCost + ", "+Convert.ToDecimal(txtTax.Text) +",'" + GeneralClass.FnYrCode + "'," + Convert.ToDecimal(txtCess.Text) + " )";
                SetParameters(cmd, txtInwardNo.Text.Trim(), this.TaxCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }

        //Replacement

        private void SaveTaxExcRepl()
        {
            // Records tax and excise summaries for a replacement receipt; no ledger lines are
            // written.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;


            if (GeneralClass.CompTaxType == "PROD")
            {

                // Rows 0 to RowCount-2 are written with no amount test. A name that is not found
                // makes First() throw InvalidOperationException, with no row message.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    CodeTax = (from p in dtTaxMasters.AsEnumerable()
                               where p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()
                               select p["TaxCode"]).First().ToString();
                    // Unlike tTaxPur, these rows have no cess column.
                    SQL = " Insert into tTaxReplRec values ('" + GeneralClass.CompID + "',?," + i + ",?, " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) + ", " + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";
                    SetParameters(cmd, txtInwardNo.Text.Trim(), CodeTax);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // Column 0 is matched against ExcCode and ExcCode is returned, so the stored
                    // code equals the cell text. The lookup only checks that the code exists in
                    // dtExcMasters.
                    CodeExcise = (from p in dtExcMasters.AsEnumerable()
                                  where p["ExcCode"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()
                                  select p["ExcCode"]).First().ToString();

                    SQL = " Insert into tExcReplRec values ('" + GeneralClass.CompID + "',?," + i + ",?, " + Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value) + ", " + Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";
                    SetParameters(cmd, txtInwardNo.Text.Trim(), CodeExcise);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }


            }
            else
            {
                decimal decTotCost;

                // The base is the same as in the purchase path: total plus other charges minus
                // bill discount.
                decTotCost = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                // The single bill-level row uses sequence 0 in both tables.
                int i = 0;
                CodeTax = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["TaxCode"].ToString()).First();

                SQL = " Insert into tTaxReplRec values ('" + GeneralClass.CompID + "',?," + i + ",?," + decTotCost + ", " + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "' )";
                SetParameters(cmd, txtInwardNo.Text.Trim(), CodeTax);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // On this path excise is found by ExciseName from cbExcise, while the grid path
                // matches by code.
                CodeExcise = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExcCode"].ToString()).First();

                // Excise is stored against the same decTotCost base, with txtExcise as its amount.
                SQL = " Insert into tExcReplRec values ('" + GeneralClass.CompID + "',?," + i + ",?," + decTotCost + ", " + Convert.ToDecimal(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "')";
                SetParameters(cmd, txtInwardNo.Text.Trim(), CodeExcise);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
