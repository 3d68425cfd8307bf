/*
 * Posts the accounting rows for a purchase inward entry inside the save transaction. SaveTaxExcVAT
 * reads amounts from the form's tax, excise and other-charges grids or from its text boxes. It
 * resolves account codes by matching names against the dtTaxMasters and dtExcMasters tables, and
 * issues one INSERT per posting into tPartyLedger. It then records per-tax and per-excise lines in
 * tTaxPur and tExcPur. When GeneralClass.CompTaxType is "PROD" the work runs row by row over the
 * grids; otherwise one tax and one excise chosen in combo boxes are posted from form totals. Every
 * statement uses one OleDbCommand bound to GeneralClass.con and OlTrSave, so that transaction must
 * be open before the call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Throws on the first failed lookup, conversion or INSERT. Rows already inserted stay
        /// pending in OlTrSave, and whoever owns that transaction decides whether they are kept.
        /// The form members AcTranType, SQL, CodeTax and CodeExcise are overwritten here as scratch
        /// state.
        /// </summary>
        private void SaveTaxExcVAT()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // OleDb requires a command to carry the connection's open local transaction; without
            // this assignment ExecuteNonQuery throws instead of joining OlTrSave.
            cmd.Transaction = OlTrSave;

            // Single quotes are doubled so the value can sit inside the quoted SQL literals built
            // below, e.g. AB'12 becomes AB''12. InwardNo is written twice in every ledger row.
            string InvoiceNo = txtInvoiceNo.Text.Trim().Replace("'", "''");
            string InwardNo = txtInwardNo.Text.Trim().Replace("'", "''");

            // These locals are reassigned for each grid row or branch before use; nothing carries
            // over between iterations.
            string PartyCode;
            string TaxAmountCode;
            string TaxTaxCode;
            decimal Amount;
            decimal Tax;

            if (GeneralClass.CompTaxType == "PROD")
            {
                // With the flag off, every tax row gets the same two postings: an amount row and a
                // tax row.
                if (!GeneralClass.VatAndGstBothInSaleReqrd)
                {
                    for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                    {
                        // Rows whose column 1 is zero, negative or empty are skipped.
                        // Convert.ToSingle returns 0 for a null cell, so a blank trailing grid row
                        // drops out here.
                        if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            EnumerableRowCollection<DataRow> _EnumerableRowCollection1 = dtTaxMasters.AsEnumerable();
                            // The tax master row whose Tax column equals the trimmed grid name
                            // supplies the amount account from its Amount column. First throws if
                            // no master row matches.
                            PartyCode = _EnumerableRowCollection1.Where(d => d["Tax"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Amount"]).First().ToString();

                            EnumerableRowCollection<DataRow> _EnumerableRowCollection2 = dtTaxMasters.AsEnumerable();
                            // The filter already requires Tax to equal the grid name, so this
                            // yields that same trimmed name text as the tax account code.
                            TaxAmountCode = _EnumerableRowCollection2.Where(d => d["Tax"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Tax"]).First().ToString();

                            Amount = 0;
                            Tax = 0;

                            // Index 0 keeps tax as a separate posting. Any other index folds it
                            // into the amount and posts zero tax. For amount 1000 and tax 50,
                            // index 0 gives rows of 1000 and 50; otherwise it gives 1050 and 0.
                            if (cbTaxType.SelectedIndex == 0)
                            {
                                Amount = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                                Tax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value);
                            }
                            else
                            {
                                Amount = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value);
                                Tax = 0;
                            }

                            // The label is the prefix, the trimmed tax name and a trailing space.
                            // The same pattern is repeated for every posting below.
                            AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                            // Values are positional: company, label, account code, invoice, inward
                            // number twice, date, three zero values, the amount and the
                            // financial-year code. Changing the table's column order changes what
                            // these land in.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','"
                                + InvoiceNo + "',  '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                + 0 + "," + 0 + "," + 0 + ", " + Amount + ",'" + GeneralClass.FnYrCode + "') ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                            // The tax posting goes to TaxAmountCode. In the merged case it is
                            // still inserted, with a value of 0.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAmountCode + "','"
                                + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                + 0 + "," + 0 + "," + 0 + ", " + Tax + ",'" + GeneralClass.FnYrCode + "') ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    // With both regimes enabled, rows whose name contains "GST" are split across
                    // several accounts, and the other rows follow the two-posting pattern.
                    for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                    {
                        if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            // Contains is case-sensitive, so only the upper-case text "GST" in the
                            // name selects the split path.
                            if (dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Contains("GST"))
                            {
                                // Single throws if zero or more than one master row matches.
                                // Unlike the other lookups, the grid name is not trimmed here.
                                DataRow dr = dtTaxMasters.AsEnumerable().Where(r => r.Field<object>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Single();
                                string TaxAmt = dr["Amount"].ToString();
                                string TaxCode = dr["Tax"].ToString();
                                string CGstTaxAmt = dr["CgstAmtCode"].ToString();
                                string CGstTaxTax = dr["CgstTaxCode"].ToString();
                                string IGstTaxAmt = dr["IgstAmtCode"].ToString();
                                string IGstTaxTax = dr["IgstTaxCode"].ToString();
                                string CessTaxTax = dr["CessTaxCode"].ToString();

                                // AmountEcpt holds the total of other charges assigned to this
                                // tax; it is removed from the base before posting.
                                decimal AmountEcpt = 0;

                                // Take OtherCharges in base amount
                                if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
                                {
                                    for (int n = 0; n < dgvOtherCharges.RowCount - 1; n++)
                                    {
                                        // Column 2 of the other-charges grid names the tax the
                                        // charge belongs to, and column 1 holds its amount.
                                        if (dgvOtherCharges.Rows[n].Cells[2].Value.ToString().Trim().Equals(dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()))
                                            AmountEcpt += Convert.ToDecimal(dgvOtherCharges.Rows[n].Cells[1].Value);
                                    }
                                }

                                // Index 0 splits base and tax into two equal halves under separate
                                // account pairs and adds a cess row: five postings per row.
                                if (cbTaxType.SelectedIndex == 0)
                                {
                                    decimal CgstAmt = 0;
                                    decimal CgstTax = 0;
                                    decimal IgstAmt = 0;
                                    decimal IgstTax = 0;
                                    decimal Cess = 0;
                                    // Base 1000 with 100 of matching other charges gives (1000 -
                                    // 100) / 2 = 450 for each half. Tax 180 in column 2 gives 90
                                    // for each half.
                                    CgstAmt = (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) - AmountEcpt) / 2;
                                    IgstAmt = (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) - AmountEcpt) / 2;
                                    CgstTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                    IgstTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                    // Cess is taken whole from column 4, not halved.
                                    Cess = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);

                                    AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // The first half of the base goes to the master's Amount
                                    // account.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAmt + "','"
                                        + InvoiceNo + "',  '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + CgstAmt + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();

                                    AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // The first half of the tax goes to the master's Tax value as
                                    // account code.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxCode + "','"
                                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + CgstTax + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();


                                    AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // The second half of the base goes to the CgstAmtCode account.
                                    // The label text is identical to the first half's; only the
                                    // account differs.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CGstTaxAmt + "','"
                                        + InvoiceNo + "',  '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + IgstAmt + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();

                                    AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // The second half of the tax goes to the CgstTaxCode account.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CGstTaxTax + "','"
                                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + IgstTax + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();


                                    AcTranType = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // Cess is posted to the CessTaxCode account under a "Purchase
                                    // Cess" label.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CessTaxTax + "','"
                                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + Cess + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Other indexes post no halves. The whole base less other
                                    // charges goes to the IgstAmtCode account. The local named tax
                                    // holds that base, not a tax.
                                    decimal tax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) - AmountEcpt;


                                    AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IGstTaxAmt + "','"
                                        + InvoiceNo + "',  '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ",  " + tax + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();



                                    AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // The tax is taken from column 2 without conversion, so the
                                    // cell's text form is placed directly into the statement.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IGstTaxTax + "','"
                                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ", " + dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();


                                    AcTranType = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                    // Cess likewise comes from the column 4 cell's text.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CessTaxTax + "','"
                                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                        + 0 + "," + 0 + "," + 0 + ", " + dgvTaxDetails.Rows[i].Cells[4].Value + ",'" + GeneralClass.FnYrCode + "') ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // Non-GST rows in mixed mode repeat the plain two-posting logic,
                                // including the merge rule on cbTaxType.
                                EnumerableRowCollection<DataRow> _EnumerableRowCollection1 = dtTaxMasters.AsEnumerable();
                                PartyCode = _EnumerableRowCollection1.Where(d => d["Tax"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Amount"]).First().ToString();

                                EnumerableRowCollection<DataRow> _EnumerableRowCollection2 = dtTaxMasters.AsEnumerable();
                                TaxAmountCode = _EnumerableRowCollection2.Where(d => d["Tax"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Tax"]).First().ToString();

                                Amount = 0;
                                Tax = 0;

                                if (cbTaxType.SelectedIndex == 0)
                                {
                                    Amount = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                                    Tax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value);
                                }
                                else
                                {
                                    Amount = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) + Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value);
                                    Tax = 0;
                                }

                                AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','"
                                    + InvoiceNo + "',  '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                    + 0 + "," + 0 + "," + 0 + ", " + Amount + ",'" + GeneralClass.FnYrCode + "') ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAmountCode + "','"
                                    + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                                    + 0 + "," + 0 + "," + 0 + ", " + Tax + ",'" + GeneralClass.FnYrCode + "') ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }


                // Excise Detail
                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {
                    // Excise rows are posted in both tax modes, and only when column 1 is above
                    // zero.
                    if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        EnumerableRowCollection<DataRow> _EnumerableRowCollection1 = dtExcMasters.AsEnumerable();
                        // Four lookups match ExciseName to the trimmed grid name and read the
                        // excise, cess and higher-education cess accounts and the rate. Each First
                        // throws when there is no match.
                        string ExcAmt = _EnumerableRowCollection1.Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["ExciseAmount"]).First().ToString();

                        EnumerableRowCollection<DataRow> _EnumerableRowCollection2 = dtExcMasters.AsEnumerable();
                        string CesAmt = _EnumerableRowCollection2.Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["CessAmount"]).First().ToString();

                        EnumerableRowCollection<DataRow> _EnumerableRowCollection3 = dtExcMasters.AsEnumerable();
                        string HEAmt = _EnumerableRowCollection3.Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["HECessAmount"]).First().ToString();

                        EnumerableRowCollection<DataRow> _EnumerableRowCollection4 = dtExcMasters.AsEnumerable();
                        string ExcTaper = _EnumerableRowCollection4.Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["ExcisePer"]).First().ToString();

                        // The excise is column 1 times the master rate over 100. Cess is 2% and HE
                        // cess 1% of that excise. For 10000 at rate 12: excise 1200, cess 24, HE
                        // cess 12.
                        decimal ExcPer = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ExcTaper) / 100;
                        decimal Cesss = ExcPer * 2 / 100;
                        decimal HECess = ExcPer * 1 / 100;

                        // This label joins "Purchase" directly to the name, with no space between.
                        AcTranType = "Purchase" + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ExcAmt + "','"
                            + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                            + 0 + "," + 0 + "," + 0 + ",  " + ExcPer + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        AcTranType = "Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CesAmt + "','"
                            + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "',"
                            + 0 + "," + 0 + "," + 0 + ",  " + Cesss + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        AcTranType = "HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";


                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + HEAmt + "','"
                            + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                            + 0 + "," + 0 + "," + 0 + ",  " + HECess + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }
                }


                // tax
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // This lookup compares the untrimmed grid name with Tax and reads TaxCode;
                    // First throws when nothing matches.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p.Field<object>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();

                    SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "','" + InwardNo + "'," + i + ",'" + CodeTax + "', " + dgvTaxDetails.Rows[i].Cells[1].Value + ", " + dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "'," + 0 + ")";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                // Excise

                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // This lookup matches on the Excise column, not ExciseName as used above, and
                    // stores ExcCode into CodeExcise.
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p.Field<object>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();

                    // Stores the excise grid's column 1 and column 2 values as text, with the same
                    // zero-based line index.
                    SQL = " Insert into tExcPur values ('" + GeneralClass.CompID + "','" + InwardNo + "'," + i + ",'" + CodeExcise + "', " + dgvExciseDetails.Rows[i].Cells[1].Value + ", " + dgvExciseDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                EnumerableRowCollection<DataRow> _EnumerableRowCollectionTax = dtTaxMasters.AsEnumerable();

                // Outside PROD there is one tax, found by matching TaxName to cbTax.Text. Its
                // Amount column gives the amount account and its Tax column gives the tax account.
                PartyCode = _EnumerableRowCollectionTax.Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();

                EnumerableRowCollection<DataRow> _EnumerableRowCollection22 = dtTaxMasters.AsEnumerable();
                TaxAmountCode = _EnumerableRowCollection22.Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();

                // The base is the total plus other charges less bill discount, e.g. 5000 + (200 -
                // 100) = 5100. Non-numeric text in any of the three boxes throws FormatException.
                decimal AmountWithOther = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                Amount = 0;
                Tax = 0;

                // Same rule as the grid path: index 0 keeps txtTax separate, and other indexes
                // fold it into the amount and post a zero tax row.
                if (cbTaxType.SelectedIndex == 0)
                {
                    Amount = AmountWithOther;
                    Tax = Convert.ToDecimal(txtTax.Text);
                }
                else
                {
                    Amount = AmountWithOther + Convert.ToDecimal(txtTax.Text);
                    Tax = 0;
                }

                // These labels carry no tax name because only one tax is posted.
                AcTranType = "Purchase Amount ";

                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + PartyCode + "','"
                    + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                    + 0 + "," + 0 + "," + 0 + ",  " + Amount + ",'" + GeneralClass.FnYrCode + "' ) ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                AcTranType = "Purchase Tax ";


                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAmountCode + "','"
                    + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                    + 0 + "," + 0 + "," + 0 + ",  " + Tax + ",'" + GeneralClass.FnYrCode + "' ) ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                EnumerableRowCollection<DataRow> _EnumerableRowCollectionExc = dtExcMasters.AsEnumerable();

                // All four excise lookups match ExciseName to cbExcise.Text, and each throws if
                // none matches.
                string ExcAmt = _EnumerableRowCollectionExc.Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();

                EnumerableRowCollection<DataRow> _EnumerableRowCollection1 = dtExcMasters.AsEnumerable();
                string CesAmt = _EnumerableRowCollection1.Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();

                EnumerableRowCollection<DataRow> _EnumerableRowCollection2 = dtExcMasters.AsEnumerable();
                string HeAmt = _EnumerableRowCollection2.Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();

                EnumerableRowCollection<DataRow> _EnumerableRowCollection3 = dtExcMasters.AsEnumerable();
                string ExcTaper = _EnumerableRowCollection3.Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                decimal ExcPer = 0;
                // For the "Tyre" subtype the excise is taken as typed in txtExcise. Otherwise it
                // is computed from the total before other charges and discount, e.g. 4000 at rate
                // 10 gives 400.
                if (GeneralClass.CompSubType != "Tyre")
                    ExcPer = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ExcTaper) / 100;
                else
                    ExcPer = Convert.ToDecimal(txtExcise.Text);

                // Cess and HE cess are again 2% and 1% of the excise, so 400 gives 8 and 4.
                decimal Cessss = ExcPer * 2 / 100;
                decimal HECesss = ExcPer * 1 / 100;

                // For "WRB" only one excise row is posted, with txtExcise's value; the computed
                // ExcPer and both cess amounts are not used.
                if (GeneralClass.CompType == "WRB")
                {
                    AcTranType = "Purchase Excise";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ExcAmt + "','"
                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                        + 0 + "," + 0 + "," + 0 + ",  " + Convert.ToDecimal(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "' ) ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    AcTranType = "Purchase Excise";


                    // Other company types post three rows: excise, cess and HE cess, each to its
                    // own master account.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ExcAmt + "','"
                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "', "
                        + 0 + "," + 0 + "," + 0 + ",  " + ExcPer + ",'" + GeneralClass.FnYrCode + "' ) ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    AcTranType = "Purchase Cess";


                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CesAmt + "','"
                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "',"
                        + 0 + "," + 0 + "," + 0 + ",  " + Cessss + ",'" + GeneralClass.FnYrCode + "' ) ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    AcTranType = "Purchase HE Cess";


                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + HeAmt + "','"
                        + InvoiceNo + "', '" + InwardNo + "','" + InwardNo + "','" + DateInward + "',"
                        + 0 + "," + 0 + "," + 0 + ",  " + HECesss + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }



                // tax Add

                SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "','" + InwardNo + "'," + 0 + ",'" + TaxCode + "'," + AmountWithOther + ", " + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "'," + 0 + " )";
                // The tax line uses sequence 0, AmountWithOther as base and txtTax as tax. TaxCode
                // here is the form's member, not the GST branch's local, which is out of scope;
                // this method does not assign it.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Excise Add

                SQL = " Insert into tExcPur values ('" + GeneralClass.CompID + "','" + InwardNo + "'," + 0 + ",'" + ExciseCode + "'," + AmountWithOther + ", " + Convert.ToDecimal(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "')";
                // The excise line also uses sequence 0 and AmountWithOther as base. ExciseCode is
                // a form member this method does not assign, and the excise value is txtExcise
                // even where ExcPer was computed.
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }
    }
}
