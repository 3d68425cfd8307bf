/*
 * Writes the accounting and stored records of a manual purchase return through OLE DB commands
 * bound to the shared connection GeneralClass.con and the transaction OlTrSave, so the caller must
 * have opened that transaction and is the one to commit or roll it back. BillWiseTaxSave inserts
 * ledger rows for the amount, tax, excise, cess and HE cess. DelRow deletes a product line from
 * the grid, then recomputes the totals and the tax and excise summaries. ModifyPurRet and
 * ModifyPurRetChallan rewrite the saved return and challan headers. Every SQL statement uses
 * positional "?" placeholders, so the order of the AddPar calls must match the order of the
 * placeholders exactly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form,ICommon 
    {
        /// <summary>
        /// OLE DB binds parameters by position, not by name, so each call fills the next "?" in the
        /// command text. A null value is replaced with an empty string before binding.
        /// </summary>
        private static void AddPar(OleDbCommand cmd, object value)
        {
            cmd.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// Posts five tPartyLedger rows for the current return. First() throws
        /// InvalidOperationException when no master row matches the selected combo text. The tax
        /// lookups run before any insert, but the excise lookups run only after two rows have been
        /// inserted inside the transaction.
        /// </summary>
        private void BillWiseTaxSave()// Accounts Updation Purpose
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // Both values come from the dtTaxMasters row whose TaxName equals the cbTax text. The
            // Amount column feeds the amount row and the Tax column feeds the tax row, each in the
            // third position.
            string strTaxAmount = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["Amount"]).First().ToString();
            string TaxLdgCode = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["Tax"]).First().ToString();

            AcTranType = "Pur/Ret Amount";
            // The statement supplies twelve values in table column order: nine placeholders plus
            // literal zeros in positions 8, 9 and 11. The amount goes in position 10.
            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?," + 0 + "," + 0 + ",?,  " + 0 + ",?) "; 
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, AcTranType); AddPar(cmd, strTaxAmount);
            // The purchase return number is bound twice, in positions 4 and 6, with the inward
            // number between them.
            AddPar(cmd, txtPurRetNo.Text.Trim()); AddPar(cmd, txtInwardNo.Text.Trim()); AddPar(cmd, txtPurRetNo.Text.Trim());
            AddPar(cmd, DatePR); AddPar(cmd, txtTotalAmount.Text); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret Tax";
            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?," + 0 + "," + 0 + ",?, " + 0 + ",? ) "; 
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, AcTranType); AddPar(cmd, TaxLdgCode);
            AddPar(cmd, txtPurRetNo.Text.Trim()); AddPar(cmd, txtInwardNo.Text.Trim()); AddPar(cmd, txtPurRetNo.Text.Trim());
            AddPar(cmd, DatePR); AddPar(cmd, txtTax.Text); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // All four values are read from the dtExcMasters row whose ExciseName matches the
            // cbExcise text. The three amount columns are bound in the third position of the
            // excise, cess and HE cess rows.
            string ExcAmt = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExciseAmount"]).First().ToString();
            string CessAmt = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["CessAmount"]).First().ToString();
            string HECessAmt = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["HECessAmount"]).First().ToString();
            string ExcPer = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExcisePer"]).First().ToString();

            // The excise posted here is recalculated from the bill total rather than read from
            // txtExcise. For example, a total of 10000 at an ExcisePer of 12.5 gives 1250, then a
            // cess of 2% (25) and an HE cess of 1% (12.5). Non-numeric text throws
            // FormatException.
            decimal ExciseAmt = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ExcPer) / 100;
            decimal CessAmt1 = ExciseAmt * 2 / 100;
            decimal HECessAmt1 = ExciseAmt * 1 / 100;
            
            // This type string and the next two end with a space, so any lookup of these rows by
            // PLTranType must include that trailing space.
            AcTranType = "Pur/Ret Excise ";
            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, " + 0 + "," + 0 + ",?, " + 0 + ",?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, AcTranType); AddPar(cmd, ExcAmt);
            AddPar(cmd, txtPurRetNo.Text.Trim()); AddPar(cmd, txtInwardNo.Text.Trim()); AddPar(cmd, txtPurRetNo.Text.Trim());
            AddPar(cmd, DatePR); AddPar(cmd, ExciseAmt); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret Cess ";
            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, " + 0 + "," + 0 + ",?, " + 0 + ",? ) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, AcTranType); AddPar(cmd, CessAmt);
            AddPar(cmd, txtPurRetNo.Text.Trim()); AddPar(cmd, txtInwardNo.Text.Trim()); AddPar(cmd, txtPurRetNo.Text.Trim());
            AddPar(cmd, DatePR); AddPar(cmd, CessAmt1); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            AcTranType = "Pur/Ret HE Cess ";
            SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?, " + 0 + "," + 0 + ",?, " + 0 + ",?) "; 
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, AcTranType); AddPar(cmd, HECessAmt);
            AddPar(cmd, txtPurRetNo.Text); AddPar(cmd, txtInwardNo.Text.Trim()); AddPar(cmd, txtPurRetNo.Text.Trim());
            AddPar(cmd, DatePR); AddPar(cmd, HECessAmt1); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();   
        }

        private void DelRow()
        {
            try
            {
                // Nothing changes unless the user answers Yes.
                DialogResult dlgrRes = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgrRes == DialogResult.Yes)
                {
                    // These calls run before the row is removed, so dgv1.CurrentRow is still the
                    // product being deleted while they execute.
                    TaxDetRemove();
                    ExciseDetRemove();
                    dgv1.Rows.Remove(dgv1.CurrentRow);
                      
                    // After the removal, the serial numbers of rows 0 to Count-2 are renumbered 1,
                    // 2, and so on. The last grid row is never numbered.
                    for (int i = 1; i < dgv1.Rows.Count; i++)        // Sno. Assignment
                    {
                        dgv1.Rows[i - 1].Cells[0].Value = i;
                    }

                    float TotalAmt = 0;
                    float TaxAmt = 0;
                    float ExciseAmt = 0; 
                    // Sums column 13 into the bill total, also leaving out the last row. Only
                    // under CompTaxType "PROD" are column 17 summed as tax and column 15 as
                    // excise; otherwise both are written back as 0. Each row is also renumbered
                    // again as a string.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)      // Calculation of Grand Total
                    {
                        TotalAmt = TotalAmt + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);
                        dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            TaxAmt = TaxAmt + Convert.ToSingle(dgv1.Rows[i].Cells[17].Value);
                            ExciseAmt = ExciseAmt + Convert.ToSingle(dgv1.Rows[i].Cells[15].Value);
                        }
                    }
                    txtTotalAmount.Text = TotalAmt.ToString();
                    txtTax.Text = TaxAmt.ToString();
                    txtExcise.Text = ExciseAmt.ToString();

                    // Grand total = total − bill discount + freight + other + misc + round-off +
                    // tax + excise. For example, 350.5 − 10 + 20 + 0 + 0 + 0 + 17.53 + 0 gives
                    // 378.03. Any blank or non-numeric box throws FormatException.
                    txtGrand.Text ="0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) +
                                     Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) +
                                     Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) +
                                     Convert.ToDecimal(txtExcise.Text)).ToString();

                    // Excise, grand total and tax are rounded to two places through float.
                    // Math.Round defaults to rounding to even at the midpoint, so 2.125 becomes
                    // 2.12.
                    float AmountDis = Convert.ToSingle(txtExcise.Text); AmountDis = (float)Math.Round(AmountDis, 2);
                    float AmountDis1 = Convert.ToSingle(txtGrand.Text); AmountDis1 = (float)Math.Round(AmountDis1, 2);
                    txtExcise.Text = AmountDis.ToString();
                    txtGrand.Text = AmountDis1.ToString();

                    float Amt1 = Convert.ToSingle(txtTax.Text); Amt1 = (float)Math.Round(Amt1, 2);
                    txtTax.Text = Amt1.ToString();


                    //Tax Grid Calculation

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Both summary grids are rebuilt from the Taxes and Excises arrays,
                        // keeping only entries whose column 1 is above zero. TaxNo and ExcNo
                        // restart at 0 and end equal to the number of rows added to each grid.
                        dgvTaxDetails.Rows.Clear();
                        dgvExciseDetails.Rows.Clear();

                        TaxNo = 0;ExcNo = 0;

                        for (int i = 0; i < NoOfTaxes; i++)
                        {
                            if ((Convert.ToSingle(Taxes[i, 1])) > 0)
                            {
                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                                dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                                dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                                TaxNo++;
                            }
                        }

                        for (int i = 0; i < NoOfExcise; i++)
                        {
                            if ((Convert.ToSingle(Excises[i, 1])) > 0)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                                dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                                dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                                ExcNo++;
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Updates the saved return header and its party ledger row. The tax type is decided first
        /// and stored in the form's TaxType field.
        /// </summary>
        private void ModifyPurRet()
        {
            string VAT = "VAT";
            TaxType = "";
            // Under the VAT pattern, the type is "Local" when the text starts with "VAT" and
            // "Central" otherwise. In PROD mode that text is cell 16 of the first grid row;
            // otherwise it is cbTax. Text shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
            }
            else
            {
                // Outside the VAT pattern, the type is "Local" when the company's state number
                // equals StateNo.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    TaxType = "Local";
                else
                    TaxType = "Central";
            }
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The statement has 33 SET placeholders and 3 WHERE placeholders, matched by 36 AddPar
            // calls. The row is found by return number, company and financial year. PrtPurRetNo is
            // set to the same text it is matched on, so the key stays unchanged.
            SQL =" Update tPurReturn  set CompID=?, PrtSno=?, PrtPurRetNo=?" +
                ", PrtPurRetDate=?, PrtInwardNo=?" +
                ", PrtInvoiceNo=?, PrtInvoiceDate=?, PrtLdgCode=?" +
                ", PrtChallanNo=?, PrtChallanDate=?, PrtTptCode=?" +
                ",  PrtWayBill=?, PrtBox=?, PrtWeight=?, PrtLRNo=?" +
                ",  PrtLRDate=?, PrtRemarks=?, PrtDiscPer=?" +
                ", PrtDiscAmt=?,  PrtTotalAmount=?, PrtExcise=?" +
                ", PrtTax=?, PrtFreight=?, PrtOther=?, PrtMisc=?" +
                ", PrtRoundOff=?, PrtGrandTotal=?" +
                ",  PrtExcCode=?, PrtTaxCode=?,PrtFreightCode=?" +
                ", PrtOtherCode=?,  PrtMiscCode=?, PrtTaxType=?" +
                "  Where PrtPurRetNo=? and CompId=? and FnYrCode=?  ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, txtSno.Text.Trim()); AddPar(cmd, txtPurRetNo.Text);
            AddPar(cmd, DatePR); AddPar(cmd, txtInwardNo.Text);
            AddPar(cmd, txtInvoiceNo.Text); AddPar(cmd, DateInv); AddPar(cmd, CodeParty);
            AddPar(cmd, txtChallanNo.Text); AddPar(cmd, DateCh); AddPar(cmd, CodeTpt);
            // PrtBox takes its value from txtCase.
            AddPar(cmd, txtWayBill.Text); AddPar(cmd, txtCase.Text); AddPar(cmd, txtWeight.Text); AddPar(cmd, txtLRNo.Text);
            AddPar(cmd, DateLR); AddPar(cmd, txtRemarks.Text); AddPar(cmd, txtDiscountPer.Text);
            AddPar(cmd, txtDiscountBill.Text); AddPar(cmd, txtTotalAmount.Text); AddPar(cmd, txtExcise.Text);
            AddPar(cmd, txtTax.Text); AddPar(cmd, txtFreight.Text); AddPar(cmd, txtOther.Text); AddPar(cmd, txtMisc.Text);
            AddPar(cmd, txtRound.Text); AddPar(cmd, txtGrand.Text);
            AddPar(cmd, ExciseCode); AddPar(cmd, TaxCode); AddPar(cmd, FreightCode);
            AddPar(cmd, OtherCode); AddPar(cmd, MiscCode); AddPar(cmd, TaxType);
            AddPar(cmd, txtPurRetNo.Text); AddPar(cmd, GeneralClass.CompID); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // Rewrites the party, invoice, inward number, date and debit of the existing "Purchase
            // Return" ledger row, with the grand total as the debit. If no such row exists, zero
            // rows are affected and no error is raised.
            string TranType = "Purchase Return";
            SQL = " Update tPartyLedger set PLLdgCode=?, PLInvoiceNo=?, PLInwardNo=?" + 
                ", PLTranDate=?, PLDebit=? Where PLTranNo=?" +
                " and PLTranType=? and  CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, CodeParty); AddPar(cmd, txtInvoiceNo.Text); AddPar(cmd, txtInwardNo.Text);
            AddPar(cmd, DatePR); AddPar(cmd, txtGrand.Text); AddPar(cmd, txtPurRetNo.Text);
            AddPar(cmd, TranType); AddPar(cmd, GeneralClass.CompID); AddPar(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Applies the same Local/Central rule as ModifyPurRet, but keeps the result in a local
        /// TaxType variable, so the form's field is left untouched.
        /// </summary>
        private void ModifyPurRetChallan()
        {
            string VAT = "VAT";
            string TaxType = "";
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
            }
            else
            {
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    TaxType = "Local";
                else
                    TaxType = "Central";
            }
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // The challan table has no invoice number or date columns. The statement has 31 SET
            // placeholders and 3 WHERE placeholders, matched by 34 AddPar calls in the same order.
            SQL = " Update tPurReturnChallan set CompID=?, PrcSno=?, PrcPurRetNo=?, PrcPurRetDate=?" +
                ", PrcInwardNo=?,  PrcLdgCode=?, PrcChallanNo=?, PrcChallanDate=?" + 
                ", PrcTptCode=?,  PrcWayBill=?, PrcBox=?, PrcWeight=?" +
                ", PrcLRNo=?,  PrcLRDate=?, PrcRemarks=?" +
                ", PrcDiscPer=?, PrcDiscAmt=?,  PrcTotalAmount=?" +
                ", PrcExcise=?, PrcTax=?, PrcFreight=?, PrcOther=?" +
                ", PrcMisc=?, PrcRoundOff=?, PrcGrandTotal=?" + 
                ",  PrcExcCode=?, PrcTaxCode=?, PrcFreightCode=?, PrcOtherCode=?" +
                ",  PrcMiscCode=?, PrcTaxType=?  Where PrcPurRetNo=? and CompId=? and FnYrCode=?  ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddPar(cmd, GeneralClass.CompID); AddPar(cmd, txtSno.Text.Trim()); AddPar(cmd, txtPurRetNo.Text); AddPar(cmd, DatePR);
            AddPar(cmd, txtInwardNo.Text); AddPar(cmd, CodeParty); AddPar(cmd, txtChallanNo.Text); AddPar(cmd, DateCh);
            AddPar(cmd, CodeTpt); AddPar(cmd, txtWayBill.Text); AddPar(cmd, txtCase.Text); AddPar(cmd, txtWeight.Text);
            AddPar(cmd, txtLRNo.Text); AddPar(cmd, DateLR); AddPar(cmd, txtRemarks.Text);
            AddPar(cmd, txtDiscountPer.Text); AddPar(cmd, txtDiscountBill.Text); AddPar(cmd, txtTotalAmount.Text);
            AddPar(cmd, txtExcise.Text); AddPar(cmd, txtTax.Text); AddPar(cmd, txtFreight.Text); AddPar(cmd, txtOther.Text);
            AddPar(cmd, txtMisc.Text); AddPar(cmd, txtRound.Text); AddPar(cmd, txtGrand.Text);
            AddPar(cmd, ExciseCode); AddPar(cmd, TaxCode); AddPar(cmd, FreightCode); AddPar(cmd, OtherCode);
            AddPar(cmd, MiscCode); AddPar(cmd, TaxType); AddPar(cmd, txtPurRetNo.Text); AddPar(cmd, GeneralClass.CompID); AddPar(cmd, GeneralClass.FnYrCode);
            // Only the challan header is updated here, with no ledger row.
            cmd.ExecuteNonQuery();
        }
    }
}
