/*
 * Supports the sale-return form in three ways. It loads master lists (ledgers, taxes, excise,
 * manufacturers, transporters, invoices and the numbering series) into DataTables and combo boxes,
 * it totals the item grid per tax and per excise head, and it writes tax postings when a return is
 * saved. Tax totals flow from the item grid dgv1 into the Taxes array through TaxDetRemove and
 * then TaxDetails, and TaxGridFill copies the non-zero entries into dgvTaxDetails; the excise side
 * repeats this with Excises and dgvExciseDetails. fillTax must run before any of these, since it
 * sizes Taxes to the cbTax items and fills dtTaxMasters. SaveTaxExcGST then reads dgvTaxDetails
 * and dtTaxMasters and inserts ledger and tax rows through the shared connection inside the
 * OlTrSave transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Windows;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        /// <summary>
        /// Posts the tax side of a sale return to tPartyLedger and tTaxSaleRet within the OlTrSave
        /// transaction. In "PROD" mode it writes one set of postings per row of dgvTaxDetails; in
        /// "BILL" mode it writes one set for the whole bill, using the tax picked in cbTax. Any
        /// other CompTaxType writes nothing. It catches no exceptions, so a failed lookup,
        /// conversion or insert propagates to the caller.
        /// </summary>
        private void SaveTaxExcGST()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // The ledger rows carry the invoice number; when that box is blank the sale-return
            // number is used instead.
            String invno = txtInvoiceNo.Text;
            if (invno.Trim() == "") invno = txtSaleRetNo.Text;

            string Narr = "";
            // Built without zero padding, so month 3 and day 5 give "-3-5"; the date goes into the
            // inserts as this text.
            string TrDate = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;

            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    // Rows whose amount is zero, negative or empty are skipped; Convert.ToSingle
                    // turns a null cell into 0, so an empty row is passed over before its name
                    // cell is read.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) <= 0f) continue;
                    // Single throws when no tax master, or more than one, carries this name, which
                    // stops the save.
                    var row = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == (dgvTaxDetails.Rows[i].Cells[0].Value.ToString())).Single();
                    string Amount = row["Amount"].ToString();
                    string Tax = row["Tax"].ToString();
                    string CGSTAmtCode = row["CgstAmtCode"].ToString();
                    string CGSTTaxCode = row["CgstTaxCode"].ToString();
                    string IGSTAmtCode = row["IgstAmtCode"].ToString();
                    string IGSTTaxCode = row["IgstTaxCode"].ToString();
                    string CESSAmtCode = row["CessTaxCode"].ToString();

                    // When the party's state matches the company's state, the tax is split into
                    // two equal halves posted under two codes; otherwise the full tax goes to the
                    // IGST codes.
                    if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    {
                        decimal Amt = 0, CGSTAmt = 0, SGSTAmt = 0, IGSTAmt = 0, CESSAmt = 0;
                        Amt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                        // Decimal halving keeps every digit, e.g. a tax of 18.05 gives 9.025 for
                        // each half, and the two halves add back exactly to the whole.
                        CGSTAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                        SGSTAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                        CESSAmt = 0;
                        Narr = "Sale/Ret Amount";
                        // OleDb matches ? markers by position, not by parameter name, so the
                        // AddWithValue calls below must stay in column order: company, narration,
                        // account code, invoice, a literal '0', return number, date, three literal
                        // zeros, amount, financial year.
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?," + 0 + "," + 0 + "," + 0 + ",?,  ?) ";
                        cmd.CommandText = SQL;
                        // Clearing is needed because the same command object is reused for every
                        // insert; leftover parameters would shift the positional values.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@Narr", Narr);
                        cmd.Parameters.AddWithValue("@Code", Amount);
                        cmd.Parameters.AddWithValue("@InvNo", invno);
                        cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                        cmd.Parameters.AddWithValue("@TrDate", TrDate);
                        cmd.Parameters.AddWithValue("@Amount", Amt);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();

                        // The first half of the tax is posted under the master's Tax account code.
                        Narr = "Sale/Ret Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, " + 0 + "," + 0 + "," + 0 + ",?,  ?) ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@Narr", Narr);
                        cmd.Parameters.AddWithValue("@Code", Tax);
                        cmd.Parameters.AddWithValue("@InvNo", invno);
                        cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                        cmd.Parameters.AddWithValue("@TrDate", TrDate);
                        cmd.Parameters.AddWithValue("@Amount", CGSTAmt);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();

                        // The second half is posted under the master's CGST tax code.
                        Narr = "Sale/Ret Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, " + 0 + "," + 0 + "," + 0 + ",?,  ?) ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@Narr", Narr);
                        cmd.Parameters.AddWithValue("@Code", CGSTTaxCode);
                        cmd.Parameters.AddWithValue("@InvNo", invno);
                        cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                        cmd.Parameters.AddWithValue("@TrDate", TrDate);
                        cmd.Parameters.AddWithValue("@Amount", SGSTAmt);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // Other-state case: the taxable amount is posted under the IGST amount
                        // code, taken straight from the grid cell without conversion.
                        Narr = "Sale/Ret Amount";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?," + 0 + "," + 0 + "," + 0 + ",?,  ?) ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@Narr", Narr);
                        cmd.Parameters.AddWithValue("@Code", IGSTAmtCode);
                        cmd.Parameters.AddWithValue("@InvNo", invno);
                        cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                        cmd.Parameters.AddWithValue("@TrDate", TrDate);
                        cmd.Parameters.AddWithValue("@Amount", dgvTaxDetails.Rows[i].Cells[1].Value);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();

                        // The row's whole tax goes under the IGST tax code.
                        Narr = "Sale/Ret Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, " + 0 + "," + 0 + "," + 0 + ",?,  ?) ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                        cmd.Parameters.AddWithValue("@Narr", Narr);
                        cmd.Parameters.AddWithValue("@Code", IGSTTaxCode);
                        cmd.Parameters.AddWithValue("@InvNo", invno);
                        cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                        cmd.Parameters.AddWithValue("@TrDate", TrDate);
                        cmd.Parameters.AddWithValue("@Amount", dgvTaxDetails.Rows[i].Cells[2].Value);
                        cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }
                }


                // Stops one short of RowCount, so the grid's last row is not written here; i is
                // placed into the SQL text as the row's sequence number, so numbers follow grid
                // order from 0.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // First takes the first master with this name and throws if none exists.
                    string TaxCode = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == (dgvTaxDetails.Rows[i].Cells[0].Value.ToString())).Select(d => d["TaxCode"].ToString()).First();
                    SQL = " Insert into tTaxSaleRet values (?,?," + i + ", ?,?, ?,?)";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("@TaxCode", TaxCode);
                    cmd.Parameters.AddWithValue("@Amount", dgvTaxDetails.Rows[i].Cells[1].Value);
                    cmd.Parameters.AddWithValue("@Tax", dgvTaxDetails.Rows[i].Cells[2].Value);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
                // In bill mode a single tax, chosen in cbTax, covers the whole return; Single
                // throws if the chosen name is missing or duplicated.
                var row = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();
                string Amount = row["Amount"].ToString();
                string Tax = row["Tax"].ToString();
                string CGSTAmtCode = row["CgstAmtCode"].ToString();
                string CGSTTaxCode = row["CgstTaxCode"].ToString();
                string IGSTAmtCode = row["IgstAmtCode"].ToString();
                string IGSTTaxCode = row["IgstTaxCode"].ToString();
                string CessTaxCode = row["CessTaxCode"].ToString();

                // The taxable base is item total plus other charges less bill discount, e.g. 1000
                // + (50 − 20) = 1030; freight, misc, rounding and tax are not part of it. Any of
                // these boxes that does not parse as a decimal throws here.
                decimal grandTotal = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                {
                    decimal Amt = 0, CGSTAmt = 0, SGSTAmt = 0, IGSTAmt = 0;
                    Amt = Convert.ToDecimal(grandTotal);

                    // txtTax is halved for the two same-state postings, e.g. 54 gives 27 and 27.
                    CGSTAmt = Convert.ToDecimal(txtTax.Text) / 2;
                    SGSTAmt = Convert.ToDecimal(txtTax.Text) / 2;

                    Narr = "Sale/Ret Amount";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, '0', ?,?, " + 0 + "," + 0 + "," + 0 + ",?,?) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@Narr", Narr);
                    cmd.Parameters.AddWithValue("@Code", Amount);
                    cmd.Parameters.AddWithValue("@InvNo", invno);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                    cmd.Parameters.AddWithValue("@TrDate", TrDate);
                    cmd.Parameters.AddWithValue("@Amount", Amt);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    Narr = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, " + 0 + "," + 0 + "," + 0 + ",?,?) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@Narr", Narr);
                    cmd.Parameters.AddWithValue("@Code", Tax);
                    cmd.Parameters.AddWithValue("@InvNo", invno);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                    cmd.Parameters.AddWithValue("@TrDate", TrDate);
                    cmd.Parameters.AddWithValue("@Amount", CGSTAmt);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    Narr = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, " + 0 + "," + 0 + "," + 0 + ",?,?) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@Narr", Narr);
                    cmd.Parameters.AddWithValue("@Code", CGSTTaxCode);
                    cmd.Parameters.AddWithValue("@InvNo", invno);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                    cmd.Parameters.AddWithValue("@TrDate", TrDate);
                    cmd.Parameters.AddWithValue("@Amount", SGSTAmt);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    // Other-state bill: the taxable base goes under the IGST amount code and the
                    // tax under the IGST tax code.
                    Narr = "Sale/Ret Amount";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, '0', ?,?, " + 0 + "," + 0 + "," + 0 + ",?,?) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@Narr", Narr);
                    cmd.Parameters.AddWithValue("@Code", IGSTAmtCode);
                    cmd.Parameters.AddWithValue("@InvNo", invno);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                    cmd.Parameters.AddWithValue("@TrDate", TrDate);
                    cmd.Parameters.AddWithValue("@Amount", grandTotal);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    Narr = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, " + 0 + "," + 0 + "," + 0 + ",?,?) ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@Narr", Narr);
                    cmd.Parameters.AddWithValue("@Code", IGSTTaxCode);
                    cmd.Parameters.AddWithValue("@InvNo", invno);
                    cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text);
                    cmd.Parameters.AddWithValue("@TrDate", TrDate);
                    // The tax is passed as the text of txtTax, not as a decimal.
                    cmd.Parameters.AddWithValue("@Amount", txtTax.Text);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // Looks up the tax code of the chosen tax again for the tax register; First throws
                // if no master has that name. CodeTax is a form field, so this value stays set
                // after the save.
                CodeTax = (from DataRow d in dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text)
                           select d["TaxCode"]).First().ToString();

                // A single tax-register row with sequence 0 holds the whole bill.
                SQL = " Insert into tTaxSaleRet values (?,?," + 0 + ",?,?, ?,?)";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@SaleRetNo", txtSaleRetNo.Text.Trim());
                cmd.Parameters.AddWithValue("@TaxCode", CodeTax);
                cmd.Parameters.AddWithValue("@Amount", grandTotal);
                cmd.Parameters.AddWithValue("@Tax", txtTax.Text);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Loads the ledgers offered for freight, other and misc charges, leaving out bank, cash,
        /// duties and taxes, sales, purchase, creditor and debtor groups. When JointMastersReqrd is
        /// exactly "False" all companies' ledgers are read; any other value limits them to the
        /// current company.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMas Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            else
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";

            dtLedgers = GeneralClass.SelectionQuery(SQL);
            // Clearing first keeps repeated calls from duplicating entries.
            cbFreight.Items.Clear(); cbOther.Items.Clear(); cbMisc.Items.Clear();
            // Each combo gets the names in the same order as dtLedgers, so a combo's selected
            // index matches a row of dtLedgers.
            for (int i = 0; i < dtLedgers.Rows.Count; i++)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }


        /// <summary>
        /// Loads the full ledger list with its credit, discount and rate fields into dtAllLedgers
        /// only; no control is filled here. It follows the same JointMastersReqrd rule as
        /// fillLedger.
        /// </summary>
        private void fillAllLedgers()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Order By Party ";
            else
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Where CompID='" + GeneralClass.CompID + "' Order By Party ";

            dtAllLedgers = GeneralClass.SelectionQuery(SQL);

        }

        /// <summary>
        /// Grand total = items − bill discount + freight + other + misc + round + tax + excise,
        /// e.g. 1000 − 50 + 20 + 0 + 0 + 0.40 + 90 + 0 = 1060.40.
        /// </summary>
        private void GrandCalc()
        {
            try
            {
                // Reset first so that, if any box fails to parse, the catch leaves "0.00" showing
                // rather than an old total.
                txtGrand.Text = "0.00";
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                double gg = Convert.ToDouble(txtGrand.Text);
                // The total is rounded to 2 places through double, which keeps the cents of large
                // totals.
                gg = Math.Round(gg, 2);
                // double ToString drops trailing zeros, so 120.50 shows as 120.5.
                txtGrand.Text = gg.ToString();
            }
            catch (Exception)
            {
                // Any parse failure lands here; the form carries on after the message is shown.
                MessageBox.Show("Grand Total Calc Error");
            }
        }
        /// <summary>
        /// Loads manufacturer names and codes into dtCompanyMfg under the same company rule; no
        /// combo is filled.
        /// </summary>
        private void fillMfgCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMfg, ComMfgCode from mCompanyMfg Order by  CompanyMfg";
            else
                SQL = " Select CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + GeneralClass.CompID + "' Order by  CompanyMfg";

            dtCompanyMfg = SelectionQuery(SQL);
        }
        /// <summary>
        /// Loads the sales tax masters, sorted by name descending, into dtTaxMasters. It then lists
        /// in cbTax only the names that contain "VAT" when TaxPattern is "VAT", or "GST" otherwise;
        /// Contains is case-sensitive. dtTaxMasters keeps every sales tax, so it can hold names
        /// that cbTax does not.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' Order by  TaxName desc"; else SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            dtTaxMasters = SelectionQuery(SQL);

            cbTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                if (GeneralClass.TaxPattern == "VAT")
                {
                    if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT"))
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
                else
                {
                    if (dtTaxMasters.Rows[i][0].ToString().Contains("GST"))
                    {
                        cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    }
                }
            }

            // NoOfTaxes counts the combo items, not the table rows, so Taxes lines up index for
            // index with cbTax.
            NoOfTaxes = cbTax.Items.Count;
            // Each Taxes row holds a name, a running amount and a running tax, all as text; totals
            // start at "0".
            Taxes = new string[NoOfTaxes, 3];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();//Name
                Taxes[i, 1] = "0";//Amount
                Taxes[i, 2] = "0";//Tax
            }
        }
        /// <summary>
        /// Adds each item row's amount (cell 22) and tax (cell 17) into every Taxes entry whose
        /// name equals the row's tax name. Only rows with cell 8 above zero count. The totals
        /// build up on every call, so TaxDetRemove has to run first to avoid counting rows twice.
        /// </summary>
        private void TaxDetails()
        {
            // The grid's last row is left out, so it never adds to the totals.
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                for (int j = 0; j < NoOfTaxes; j++)
                {
                    // The name must match exactly, so a row goes into one Taxes entry only.
                    if (Taxes[j, 0].Trim().Equals(dgv1.Rows[i].Cells[16].Value.ToString().Trim()))
                    {
                        if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0f)
                        {
                            // Totals are parsed, added as float and written back as text, e.g.
                            // "100" plus 50.5 gives "150.5"; float keeps about seven significant
                            // digits.
                            Taxes[j, 1] = (Convert.ToSingle(Taxes[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells[22].Value)).ToString();
                            Taxes[j, 2] = (Convert.ToSingle(Taxes[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells[17].Value)).ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resets Taxes to zero totals before a recount; it reads the names back from cbTax, so
        /// cbTax must still hold the NoOfTaxes items set by fillTax.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();//Name
                Taxes[i, 1] = "0";//Amount
                Taxes[i, 2] = "0";//Tax
            }
        }

        /// <summary>
        /// Rebuilds the tax summary grid from Taxes, showing only the taxes with an amount above
        /// zero, in Taxes order.
        /// </summary>
        private void TaxGridFill()
        {
            if (dgvTaxDetails.Rows.Count > 1)
            {
                // Rows are removed from the bottom up, so the indexes of rows not yet removed stay
                // valid; the last row is kept, which is why the loop starts at Count − 2.
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                }
            }
            // TaxNo counts the rows added and doubles as the index of the row being filled; after
            // the loop it holds the number of taxes shown.
            TaxNo = 0;
            for (int i = 0; i < NoOfTaxes; i++)
            {
                // A tax with a zero amount gets no row, even if its tax column is non-zero.
                if (Convert.ToSingle(Taxes[i, 1]) > 0f)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                    dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                    dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                    TaxNo++;
                }
            }
        }
        /// <summary>
        /// Loads excise masters into dtExcMasters and cbExcise under the same company rule. Unlike
        /// fillTax, every row is listed, so NoOfExcise equals the table's row count and Excises
        /// lines up with both.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer  from mExcise Order by ExciseName"; else SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer  from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            dtExcMasters = SelectionQuery(SQL);

            cbExcise.Items.Clear();
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }

            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }

        }
        /// <summary>
        /// Excise counterpart of TaxDetails: rows with cell 8 above zero add their cell 21 amount
        /// and cell 15 excise to the Excises entry whose name equals cell 14. Totals build up, so
        /// ExciseDetRemove has to run first.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                for (int j = 0; j < NoOfExcise; j++)
                {
                    if (Excises[j, 0].Trim().Equals(dgv1.Rows[i].Cells[14].Value.ToString().Trim()))
                    {
                        if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0f)
                        {
                            Excises[j, 1] = (Convert.ToSingle(Excises[j, 1]) + Convert.ToSingle(dgv1.Rows[i].Cells[21].Value)).ToString();
                            Excises[j, 2] = (Convert.ToSingle(Excises[j, 2]) + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value)).ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resets Excises to zero totals, reading the names back from cbExcise.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }

        /// <summary>
        /// Rebuilds dgvExciseDetails the same way TaxGridFill builds its grid, listing only excise
        /// heads with an amount above zero; ExcNo ends as the count shown.
        /// </summary>
        private void ExciseGridFill()
        {
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                }
            }
            ExcNo = 0;
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Convert.ToSingle(Excises[i, 1]) > 0f)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                    dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                    dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                    ExcNo++;
                }
            }
        }

        /// <summary>
        /// Proposes the next sale-return number for the current company and year: the largest
        /// SrtSno plus one, formatted by makeSeries with the series prefix, suffix and digit count.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                string sql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable srs = new DataTable();
                srs = SelectionQuery(sql);

                // MAX over no rows returns NULL, and NULL plus one stays NULL, so on the first
                // return of a year the result is DBNull.
                sql = "Select max(SrtSno)+1 as maxid from tSaleReturn where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = new DataTable();
                dt = SelectionQuery(sql);
                if (dt.Rows[0][0] is DBNull)
                {
                    // With no saved returns, the series' starting number is used instead, e.g. a
                    // starting value of 1 makes the first return number 1; a non-numeric value
                    // makes Convert.ToInt32 throw.
                    string sql1 = "Select starting from mSeries where Type='Sale Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    string accps = GeneralClass.FindCode(sql1, "mSeries");
                    dt.Rows[0][0] = Convert.ToInt32(accps);
                }

                if (dt.Rows[0][0] is DBNull)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtSaleRetNo.Text = dt.Rows[0][4].ToString();
                        txtSno.Text = dt.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // txtSaleRetNo gets the formatted number, and txtSno gets the bare integer.
                    txtSaleRetNo.Text = GeneralClass.makeSeries(srs.Rows[0][0].ToString(), srs.Rows[0][1].ToString(), srs.Rows[0][2].ToString(), Convert.ToInt32(dt.Rows[0][0]));
                    txtSno.Text = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                // Any failure, such as srs.Rows[0] throwing when no series row exists for this
                // company and year, ends here with the user told to create the series.
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads every transporter into dtTransporter and cbTransporter; this query has no company
        /// filter.
        /// </summary>
        private void fillTransporter()
        {
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter ";
            dtTransporter = GeneralClass.SelectionQuery(SQL);
            cbTransporter.Items.Clear();
            for (int i = 0; i < dtTransporter.Rows.Count; i++)
                cbTransporter.Items.Add(dtTransporter.Rows[i].ItemArray.GetValue(0).ToString());
        }

        /// <summary>
        /// Lists in descending order the distinct invoice numbers of the party in CodeParty for the
        /// current company and year, so CodeParty must be set before this is called.
        /// </summary>
        private void fillInvoices()
        {
            SQL = " Select Distinct SalInvoiceNo from tSale where SalLdgCode='" + CodeParty + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by SalInvoiceNo Desc";
            DataTable dtInvoices = SelectionQuery(SQL);
            cbAgainstInvoice.Items.Clear();
            for (int i = 0; i < dtInvoices.Rows.Count; i++)
            {
                cbAgainstInvoice.Items.Add(dtInvoices.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
    }
}
