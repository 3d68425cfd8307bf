/*
 * Posts a sale invoice's tax and excise amounts into the ledger (tPartyLedger) and into the
 * per-invoice tax and excise detail tables (tTaxSale, tExcSale). When GeneralClass.CompTaxType is
 * "PROD", it reads one entry per row of the dgvTaxDetails and dgvExciseDetails grids. When it is
 * "BILL", it reads one entry from the cbTax and cbExcise selections and the invoice total boxes.
 * Ledger account codes and tax codes come from the in-memory tables dtTaxMasters and dtExcMasters,
 * matched by name. Every insert runs on the shared connection inside the OlTrSave transaction, and
 * nothing here commits or rolls back. The form fields AcTranType, SQL, CodeTax and CodeExcise are
 * overwritten as scratch values along the way.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;


namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        //Tax and Excise Ledger Entries for the Sale Invoice
        private void SaleTaxExcSaveVAT()
        {
            // One command object is reused for every insert; only CommandText changes between
            // executions, so the connection and transaction set below apply to all of them.
            OleDbCommand oCom;
            oCom = new OleDbCommand();
            oCom.Connection = GeneralClass.con;
            // Enlisting in OlTrSave makes these rows part of the caller's save transaction, so
            // OlTrSave must already have been begun on GeneralClass.con before this method is
            // called.
            oCom.Transaction = OlTrSave;
            // ledAcCess holds the "Tax" account for tax rows but the "CessAmount" account for
            // excise rows; ledAcCess2 and ledPer are used only for excise.
            string ledAcAmt, ledAcCess, ledAcCess2, ledPer;
            decimal exAmt, exCess, exHECess, max;
            // Doubling single quotes keeps an invoice number such as O'Brien from ending the SQL
            // string literal it is placed in.
            string invoiceNo = txtInvoice.Text.Replace("'", "''");
            // "PROD" posts per grid row, while "BILL" further down posts single invoice-level
            // figures; any other value writes nothing at all.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Insert Record in tPartyLedger (Tax)
                if (!GeneralClass.VatAndGstBothInSaleReqrd) // Only Vat OR Only GST
                {
                    // Each row posts a "Sale Amount" entry from column 1 and a "Sale Tax" entry
                    // from column 2, with no GST split and no cess entry.
                    for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                    {
                        // Convert.ToDecimal returns 0 for a null cell, so empty rows and rows with
                        // zero or negative taxable amount post nothing.
                        if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            // The master name is the grid label with its last five characters
                            // removed: a label that is 12 characters long once trimmed is cut to
                            // its first 7 characters. A trimmed label shorter than five characters
                            // makes Substring throw, and a name with no match in dtTaxMasters
                            // makes First throw.
                            ledAcAmt = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["Amount"]).First().ToString();
                            // The same master row's "Tax" column gives the account that receives
                            // the tax amount.
                            ledAcCess = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["Tax"]).First().ToString();

                            //Save Sale Amount in PartyLedger
                            AcTranType = "Sale Amount";
                            // The positional values are company, transaction type, account,
                            // invoice number, '0', invoice number again, invoice date, 0, 0, the
                            // amount, 0 and the financial-year code. Every entry in this method
                            // keeps this order and puts its amount in the tenth position.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcAmt + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                            oCom.CommandText = SQL;
                            oCom.ExecuteNonQuery();

                            //Save Sale Tax in PartyLedger
                            AcTranType = "Sale Tax";
                            // The tax amount comes from grid column 2, while column 1 carries the
                            // taxable amount used above.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                            oCom.CommandText = SQL;
                            oCom.ExecuteNonQuery();
                        }
                    }
                }
                else // Bth Vat and GST
                {
                    // In this mode a grid may hold both VAT and GST rows, so each row is sent down
                    // its own branch by its label.
                    for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                    {
                        if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            // The check is case-sensitive, so only labels that contain "GST" in
                            // capitals take the GST branch.
                            if (dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Contains("GST"))
                            {
                                // Single, unlike First elsewhere, throws if two master rows share
                                // the same name as well as when none matches.
                                DataRow dr = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Single();
                                string taxAcAmt = dr["Amount"].ToString();
                                string taxAcTax = dr["Tax"].ToString();
                                // The Cgst, Igst and Cess code columns give the extra accounts
                                // that a GST row is split across.
                                string taxAcCGstAmt = dr["CgstAmtCode"].ToString();
                                string taxAcCGstTax = dr["CgstTaxCode"].ToString();
                                string taxAcIGstAmt = dr["IgstAmtCode"].ToString();
                                string taxAcIGstTax = dr["IgstTaxCode"].ToString();
                                string taxAcCess = dr["CessTaxCode"].ToString();
                                // The same state number as the main company selects the split
                                // posting; any other state posts the full amounts to the Igst
                                // accounts.
                                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                {
                                    decimal saleCGST = 0;
                                    decimal saleSGST = 0;
                                    decimal taxCGST = 0;
                                    decimal taxSGST = 0;
                                    decimal taxCess = 0;

                                    // Both the taxable amount and the tax are halved. Taxable 1000
                                    // with tax 180 gives 500 and 500 for the amount and 90 and 90
                                    // for the tax.
                                    saleCGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) / 2;
                                    saleSGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) / 2;
                                    taxCGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                    taxSGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                    // Cess from column 4 is not halved and is posted in full to
                                    // the cess account.
                                    taxCess = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);

                                    //Save Sale Amount in PartyLedger
                                    AcTranType = "Sale Amount";
                                    // The first halves go to the row's Amount and Tax accounts.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcAmt + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + saleCGST + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();

                                    //Save Sale Tax in PartyLedger
                                    AcTranType = "Sale Tax";
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcTax + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + taxCGST + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();

                                    //Save Sale Amount in PartyLedger
                                    AcTranType = "Sale Amount";
                                    // The second halves go to the accounts named in CgstAmtCode
                                    // and CgstTaxCode, so the two halves of each figure land on
                                    // different accounts.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcCGstAmt + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + saleSGST + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();

                                    //Save Sale Tax in PartyLedger
                                    AcTranType = "Sale Tax";
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcCGstTax + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + taxSGST + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();

                                    //Save Sale Cess in PartyLedger
                                    AcTranType = "Sale Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcCess + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + taxCess + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();
                                }
                                else
                                {
                                    //Save Sale Amount in PartyLedger
                                    AcTranType = "Sale Amount";
                                    // Across states the whole taxable amount and the whole tax are
                                    // posted once, to the Igst accounts, with no halving.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcIGstAmt + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();

                                    //Save Sale Tax in PartyLedger
                                    AcTranType = "Sale Tax";
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcIGstTax + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();
                                    //Save Sale Cess in PartyLedger
                                    AcTranType = "Sale Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                    // Cess is again taken from column 4 and posted to the same
                                    // CessTaxCode account as in the same-state branch.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxAcCess + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[4].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    oCom.CommandText = SQL;
                                    oCom.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // A non-GST row in mixed mode is posted exactly as in the
                                // single-regime loop above.
                                ledAcAmt = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["Amount"]).First().ToString();
                                ledAcCess = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["Tax"]).First().ToString();
                                //Save Sale Amount in PartyLedger
                                AcTranType = "Sale Amount";
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcAmt + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                oCom.CommandText = SQL;
                                oCom.ExecuteNonQuery();

                                //Save Sale Tax in PartyLedger
                                AcTranType = "Sale Tax";
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess + "','" + invoiceNo + "', '" + 0 + "','" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                oCom.CommandText = SQL;
                                oCom.ExecuteNonQuery();
                            }
                        }
                    }
                }
                //Insert Record in tPartyLedger (Exc)
                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {
                    // Excise rows are posted whichever tax branch ran, again skipping rows whose
                    // taxable amount is null, zero or negative.
                    if (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        ledAcAmt = dtExcMasters.AsEnumerable().Where(d => d.Field<string>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["ExciseAmount"]).First().ToString();
                        ledAcCess = dtExcMasters.AsEnumerable().Where(d => d.Field<string>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["CessAmount"]).First().ToString();
                        ledAcCess2 = dtExcMasters.AsEnumerable().Where(d => d.Field<string>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["HECessAmount"]).First().ToString();
                        // ExcisePer is the rate in percent; it is read as text and converted in
                        // the calculation below.
                        ledPer = dtExcMasters.AsEnumerable().Where(d => d.Field<string>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(d => d["ExcisePer"]).First().ToString();

                        // The duty is the taxable amount times the rate; cess is 2% and
                        // higher-education cess is 1% of that duty. For 10000 at 12.5 this gives
                        // 1250, then 25 and 12.5.
                        exAmt = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ledPer) / 100;
                        exCess = exAmt * 2 / 100;
                        exHECess = exAmt * 1 / 100;

                        //Save Sale Amount in PartyLedger
                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcAmt + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + exAmt + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        oCom.CommandText = SQL;
                        oCom.ExecuteNonQuery();

                        //Save Sale Tax in PartyLedger
                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + exCess + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        oCom.CommandText = SQL;
                        oCom.ExecuteNonQuery();

                        //Save Sale Tax on Cess in PartyLedger
                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess2 + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + exHECess + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        oCom.CommandText = SQL;
                        oCom.ExecuteNonQuery();
                    }
                }

                // Unlike the ledger loops, this loop has no amount filter, so zero-amount rows
                // also get a tTaxSale record; the loop index i is stored as the line's sequence
                // number within the invoice.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // TaxCode, not an account code, is what identifies the tax in the detail
                    // table.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p.Field<string>("Tax").ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(p => p["TaxCode"]).First().ToString();

                    //Save :Tax in Tax Transaction
                    SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "','" + invoiceNo.Trim() + "'," + i + ",'" + CodeTax + "', " + dgvTaxDetails.Rows[i].Cells[1].Value + ", " + dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "'," + dgvTaxDetails.Rows[i].Cells[4].Value + ")";
                    // The detail row stores the taxable amount (column 1), the tax (column 2), the
                    // financial year and the cess (column 4), in that order.
                    oCom.CommandText = SQL;
                    oCom.ExecuteNonQuery();

                }
                // Excise detail lines follow the same pattern: the loop index is the sequence
                // number and there is no amount filter.
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p.Field<string>("Excise").ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Substring(0, dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim().Length - 5)).Select(p => p["ExcCode"]).First().ToString();

                    // tExcSale has no cess column here; it stores only the taxable amount and the
                    // excise from column 2.
                    SQL = " Insert into tExcSale values ('" + GeneralClass.CompID + "','" + invoiceNo.Trim() + "'," + i + ",'" + CodeExcise + "', " + dgvExciseDetails.Rows[i].Cells[1].Value + ", " + dgvExciseDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "' )";
                    oCom.CommandText = SQL;
                    oCom.ExecuteNonQuery();
                }
            }
            // "BILL" mode ignores the grids and posts one tax and one excise for the whole
            // invoice, taken from the combo boxes and text boxes.
            if (GeneralClass.CompTaxType == "BILL")
            {
                // The master row is matched on TaxName against the combo's displayed text; an
                // unmatched text makes First throw.
                ledAcAmt = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                ledAcCess = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();
                // The taxable figure is the total plus other charges minus the bill discount: 1000
                // + 50 − 20 = 1030. An empty or non-numeric box makes Convert.ToDecimal throw
                // FormatException.
                max = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                //Save Tax in PartyLedger
                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcAmt + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + max + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                //Save Tax in PartyLedger
                AcTranType = "Sale Tax";
                // The tax is taken as typed in txtTax, not computed from a rate.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + Convert.ToDecimal(txtTax.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                // The excise master row is chosen by ExciseName from cbExcise, independently of
                // the tax selection.
                ledAcAmt = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                ledAcCess = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                ledAcCess2 = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                ledPer = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                //Save Sale Amount in PartyLedger
                exAmt = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ledPer) / 100;
                // Excise here is based on txtTotalAmount alone, not on max; cess and
                // higher-education cess stay at 2% and 1% of the duty as in the grid branch.
                exCess = exAmt * 2 / 100;
                exHECess = exAmt * 1 / 100;
                // The transaction types here carry no label, since there is only one excise
                // selection per bill.
                AcTranType = "Sale Excise ";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcAmt + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + exAmt + "," + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                //Save Sale Tax in PartyLedger
                AcTranType = "Sale Cess on ";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "', " + 0 + "," + 0 + "," + exCess + "," + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                //Save Sale Tax on Cess in PartyLedger
                AcTranType = "Sale HE Cess on ";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ledAcCess2 + "','" + invoiceNo + "', '" + 0 + "', '" + invoiceNo + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + exHECess + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                // Unlike the grid branch, this branch writes exactly one tax detail row, with
                // sequence number 0.
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();

                //Save :Tax in Tax Transaction
                SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "','" + invoiceNo.Trim() + "'," + 0 + ",'" + CodeTax + "'," + max + ", " + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "'," + Convert.ToDecimal(txtCess.Text) + ")";
                // The row records max as the taxable amount, the typed tax, the financial year and
                // the cess from txtCess.
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();

                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                // The excise detail row also uses max as its taxable amount, and it takes the
                // excise from txtExcise rather than the exAmt computed above.
                SQL = " Insert into tExcSale values ('" + GeneralClass.CompID + "','" + invoiceNo.Trim() + "'," + 0 + ",'" + CodeExcise + "'," + max + ", " + Convert.ToDecimal(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "' )";
                oCom.CommandText = SQL;
                oCom.ExecuteNonQuery();
            }
        }
    }
}
