/*
 * Writes the tax and excise side of a purchase return to the database, running every statement
 * inside the form's OlTrSave transaction. SaveTaxExcGST can first clear the return's rows in
 * tTaxPurRet and tExcPurRet. It then writes tPartyLedger entries and tTaxPurRet rows: one set per
 * line of dgvTaxDetails when GeneralClass.CompTaxType is "PROD", otherwise one set for the tax
 * picked in cbTax. BillWiseTaxSave writes amount, tax, excise and two cess ledger entries for the
 * whole bill, looking up dtTaxMasters and dtExcMasters. Both methods read form controls directly
 * and reuse the form-level SQL field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
namespace DRATAVIO
{
    public partial class frmPurReturn : Form,ICommon
    {
        /// <summary>
        /// Every statement goes through one command bound to GeneralClass.con and OlTrSave, so
        /// these deletes and inserts commit or roll back together with the rest of that
        /// transaction. Nothing here catches exceptions. A failed conversion, lookup or insert
        /// stops partway and leaves the transaction to the caller.
        /// </summary>
        private void SaveTaxExcGST()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // With StatusCheck true, the return's existing tax and excise rows are removed before
            // new ones are written. Without this, saving the same return again would leave the old
            // rows beside the new set.
            if (StatusCheck == true)
            {
                // OleDb binds ? placeholders by position, not by name. The "@..." names are only
                // labels, and the AddWithValue calls must stay in the same order as the
                // placeholders.
                SQL = " Delete from tTaxPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                // The command object is reused for every statement, so its parameters must be
                // cleared each time. Otherwise the new values would be appended after the old ones
                // and land in the wrong placeholders.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PrtPurRetNo", txtPurRetNo.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tExcPurRet Where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@PrtPurRetNo", txtPurRetNo.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }

            // "PROD" posts each tax line of dgvTaxDetails separately. Any other value posts a
            // single bill-level tax taken from cbTax and the total text boxes.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // This loop covers every grid row and only writes ledger entries. The tTaxPurRet
                // rows are written by the second loop below.
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    // Rows whose taxable amount (column 1) is zero or negative post nothing.
                    // Convert.ToSingle returns 0 for a null cell, so an empty row is skipped here
                    // as well.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // Both sides are trimmed before comparing. Single throws
                        // InvalidOperationException if no tax master, or more than one, has this
                        // name, which ends the save mid-transaction.
                        DataRow Row = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString().Trim() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Single();

                        // Each of these columns holds a ledger code that the entries below post
                        // to. TaxType decides which of them are used.
                        string TaxAmount = Row["Amount"].ToString();
                        string TaxCode = Row["Tax"].ToString();
                        string CgstAmtCode = Row["CgstAmtCode"].ToString();
                        string CgstTaxCode = Row["CgstTaxCode"].ToString();
                        string IgstAmtCode = Row["IgstAmtCode"].ToString();
                        string IgstTaxCode = Row["IgstTaxCode"].ToString();

                        string CessTaxCode = Row["CessTaxCode"].ToString();

                        // For "Local", three entries are posted: the taxable amount to the
                        // Amount-column ledger, then half the tax each to the Tax-column and
                        // CgstTaxCode ledgers. Example: taxable 1000 and tax 180 post 1000, 90 and
                        // 90. Any other TaxType posts two entries to the Igst ledgers with the tax
                        // unsplit.
                        if (TaxType.Equals("Local"))
                        {
                            decimal  TaxAmt = 0, CgstTaxCodeAmt = 0, IgstAmtCodeAmt = 0,
                                CessTaxCodeAmt = 0;

                            // Cells[1] is the taxable amount and Cells[2] the tax amount. Halving
                            // in decimal keeps odd values exact: a tax of 181 gives 90.5 twice,
                            // which adds back to 181.
                            TaxAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                            CgstTaxCodeAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            IgstAmtCodeAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;

                            // The grid's tax name is built into the transaction type, so entries
                            // from different rows of one return can be told apart. The trailing
                            // space is part of the stored text.
                            AcTranType = "Pur/Ret Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            // With no column list, the values must match the table's column order
                            // and count exactly. Ten placeholders plus the literal zeros make
                            // twelve values.
                            SQL = " Insert into tPartyLedger values (?,?,?,?,  ?,?,?, 0,0,  ?,0,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            // Despite its name, TaxAmount holds the ledger code from the master's
                            // Amount column, not a sum of money.
                            cmd.Parameters.AddWithValue("@LedgerCode", TaxAmount);
                            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                            // The date is passed as a "yyyy-MM-dd" string rather than a DateTime,
                            // so the provider converts it when storing.
                            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("@Amount", TaxAmt);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            cmd.Parameters.AddWithValue("@LedgerCode", TaxCode);
                            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("@Amount", CgstTaxCodeAmt);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            // This entry has the same transaction type as the previous one. The
                            // two tax halves differ only by ledger code.
                            AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            cmd.Parameters.AddWithValue("@LedgerCode", CgstTaxCode);
                            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("@Amount", IgstAmtCodeAmt);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            // Non-local lines post the taxable amount to IgstAmtCode and the whole
                            // tax to IgstTaxCode. Here the raw cell objects are passed, unlike the
                            // decimals in the local branch, so the parameter type follows whatever
                            // the grid cell holds.
                            AcTranType = "Pur/Ret Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?,  ?,?,?, 0,0, ?,0,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            cmd.Parameters.AddWithValue("@LedgerCode", IgstAmtCode);
                            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("@Amount", dgvTaxDetails.Rows[i].Cells[1].Value);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();

                            AcTranType = "Pur/Ret Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,?) ";
                            cmd.CommandText = SQL;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmd.Parameters.AddWithValue("@TranType", AcTranType);
                            cmd.Parameters.AddWithValue("@LedgerCode", IgstTaxCode);
                            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                            cmd.Parameters.AddWithValue("@Amount", dgvTaxDetails.Rows[i].Cells[2].Value);
                            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }

                // This loop stops at RowCount - 1, so the grid's last row gets no tTaxPurRet
                // record. Unlike the ledger loop, it does not skip rows with a zero amount.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // First throws if no master row has this name. The result is stored in the
                    // form-level TaxCode field, which still holds the last processed row's code
                    // after the loop ends.
                    TaxCode = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString().Trim() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(p => p["TaxCode"]).First().ToString();

                    SQL = " Insert into tTaxPurRet values (?,?,?,?, ?, ?,?)";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    // The serial number is the zero-based grid row index, so the stored rows are
                    // numbered 0, 1, 2 and so on.
                    cmd.Parameters.AddWithValue("@SlNo", i);
                    cmd.Parameters.AddWithValue("@TaxCode", TaxCode);
                    cmd.Parameters.AddWithValue("@TaxableAmount", dgvTaxDetails.Rows[i].Cells[1].Value);
                    cmd.Parameters.AddWithValue("@TaxAmount", dgvTaxDetails.Rows[i].Cells[2].Value);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {                
                // The bill-level taxable amount is the total plus other charges minus the bill
                // discount. Example: 1000 + (50 - 30) = 1020. Any of these boxes holding
                // non-numeric or empty text makes Convert.ToDecimal throw.
                decimal TaxAmt = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                // This comparison does not trim either side, unlike the per-line branch, so extra
                // spaces make Single fail to match and throw.
                DataRow Row = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();

                string TaxPerAmount = Row["Amount"].ToString();
                string TaxPer = Row["Tax"].ToString();

                string CgstAmtCode = Row["CgstAmtCode"].ToString();
                string CgstTaxCode = Row["CgstTaxCode"].ToString();
                string IgstAmtCode = Row["IgstAmtCode"].ToString();
                string IgstTaxCode = Row["IgstTaxCode"].ToString();

                string CessTaxCode = Row["CessTaxCode"].ToString();

                // Local posting splits the tax from txtTax in half. Example: taxable 1020 and tax
                // 180 post 1020 to the Amount-column ledger, then 90 to the Tax-column ledger and
                // 90 to CgstTaxCode.
                if (TaxType.Equals("Local"))
                {
                    decimal TotalAmount = 0, TaxAmounpPer = 0, AdditionalTaxAmount=0, CessTaxAmount = 0;

                    TotalAmount = Convert.ToDecimal(TaxAmt);
                    TaxAmounpPer = Convert.ToDecimal(txtTax.Text) / 2;
                    CessTaxAmount = Convert.ToDecimal(txtTax.Text) / 2;
                    AcTranType = "Pur/Ret Amount ";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,? ) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LedgerCode", TaxPerAmount);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@Amount", TotalAmount);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret Tax ";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,? ) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LedgerCode", TaxPer);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@Amount", TaxAmounpPer);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret Tax ";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,? ) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LedgerCode", CgstTaxCode);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@Amount", CessTaxAmount);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Non-local posting sends the taxable amount to IgstAmtCode and the full tax
                    // to IgstTaxCode.
                    AcTranType = "Pur/Ret Amount ";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,? ) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LedgerCode", IgstAmtCode);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("@Amount", TaxAmt);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret Tax ";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, 0,0,  ?,0,? ) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LedgerCode", IgstTaxCode);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
                    // The tax is passed as the text of txtTax, so the provider converts the string
                    // when storing it.
                    cmd.Parameters.AddWithValue("@Amount", txtTax.Text);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // A single tTaxPurRet row is written with serial number fixed at 0 in the third
                // value. TaxCode is the form-level field, which this branch does not assign, so it
                // holds whatever value it had before this call.
                SQL = " Insert into tTaxPurRet values (?,?,0,?,?, ?,? )";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
                cmd.Parameters.AddWithValue("@TaxCode", TaxCode);
                cmd.Parameters.AddWithValue("@TaxableAmount", TaxAmt);
                cmd.Parameters.AddWithValue("@TaxAmount", txtTax.Text);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
        }   

        /// <summary>
        /// Posts five tPartyLedger entries for the whole bill: amount, tax, excise, cess and HE
        /// cess. cbTax and cbExcise must each match exactly one master row, or Single throws
        /// partway through. It deletes nothing first, so each call adds a new set of entries.
        /// </summary>
        private void BillWiseTaxSave()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // This date string has no zero padding, so month 3 and day 5 appear as "3" and "5".
            // SaveTaxExcGST instead sends a padded yyyy-MM-dd string.
            string InvDate = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;

            string TranType = "", TaxCodeGLCode, TaxCodeGLAmt;

            DataRow Row;

            string ECaption, CCaption, HCCaption, ExcisePer;

            decimal Excise, ECess, HCess;

            Row = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString().Trim() == cbTax.Text.Trim()).Single();

            // TaxCodeGLCode and TaxCodeGLAmt are ledger codes taken from the master's Amount and
            // Tax columns. They receive the total amount and the tax respectively.
            TaxCodeGLCode = Row["Amount"].ToString();

            TaxCodeGLAmt = Row["Tax"].ToString();

            TranType = "Pur/Ret Amount";
            SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?,  0,0,?,0,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", TranType);
            cmd.Parameters.AddWithValue("@LedgerCode", TaxCodeGLCode);
            // In this method the return number fills both the invoice-number slot and the
            // return-number slot.
            cmd.Parameters.AddWithValue("@InvoiceNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", InvDate);
            // The amount is passed as the raw text of txtTotalAmount, not as a number.
            cmd.Parameters.AddWithValue("@Amount", txtTotalAmount.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            TranType = "Pur/Ret Tax";
            SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?,  0,0,?,0,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", TranType);
            cmd.Parameters.AddWithValue("@LedgerCode", TaxCodeGLAmt);
            cmd.Parameters.AddWithValue("@InvoiceNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", InvDate);
            cmd.Parameters.AddWithValue("@Amount", txtTax.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            Row = null;
            // The excise master is matched on trimmed ExciseName. Single throws when there are
            // zero or several matches.
            Row = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString().Trim() == cbExcise.Text.Trim()).Single();

            ECaption = Row["ExciseAmount"].ToString();

            CCaption = Row["CessAmount"].ToString();

            HCCaption = Row["HECessAmount"].ToString();

            ExcisePer = Row["ExcisePer"].ToString();

            // Excise is a percentage of the total, and the two cess amounts are fixed at 2% and 1%
            // of the excise, not read from the master. Example: total 1000 at ExcisePer 10 gives
            // excise 100, cess 2 and HE cess 1.
            Excise = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ExcisePer) / 100;
            ECess = Excise * 2 / 100;
            HCess = Excise * 1 / 100;

            TranType = "Pur/Ret Excise ";
            SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?,  0,0,?,0,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", TranType);
            cmd.Parameters.AddWithValue("@LedgerCode", ECaption);
            cmd.Parameters.AddWithValue("@InvoiceNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", InvDate);
            cmd.Parameters.AddWithValue("@Amount", Excise);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            TranType = "Pur/Ret Cess ";
            SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?, 0,0,?,0,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", TranType);
            cmd.Parameters.AddWithValue("@LedgerCode", CCaption);
            cmd.Parameters.AddWithValue("@InvoiceNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", InvDate);
            cmd.Parameters.AddWithValue("@Amount", ECess);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            TranType = "Pur/Ret HE Cess ";
            SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?,  0,0,?,0,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", TranType);
            cmd.Parameters.AddWithValue("@LedgerCode", HCCaption);
            // This is the only entry whose invoice number is not trimmed, so leading or trailing
            // spaces in txtPurRetNo are stored here.
            cmd.Parameters.AddWithValue("@InvoiceNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@PurRetNo", txtPurRetNo.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", InvDate);
            cmd.Parameters.AddWithValue("@Amount", HCess);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }
    }
}
