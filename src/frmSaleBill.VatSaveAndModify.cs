/*
 * Rewrites a saved sale invoice as one OleDb transaction that is kept in the form's OlTrSave
 * field. MODIFY asks the user to confirm and checks the per-form modify right for non-ADMIN users.
 * It then reloads the party's code, credit days, state and GST type, resolves the other-charge,
 * tax and TDS codes, and runs Validation. It may auto-round, and it asks again when the new grand
 * total differs from the old one. UpdateBill opens the transaction and clears debit bill
 * adjustments, rewrites the tptSale header and, when configured, the party ledger row, resaves the
 * details through SaleDetailMODIFY and replaces the tax rows. It commits and only then calls
 * BillByBillEntry. ValidationsInDelete stops deletion of an invoice that has a credit adjustment.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        /// <summary>
        /// Writes VAT ledger and tax rows on OlTrSave, so it only works while UpdateBill's
        /// transaction is open. When CompTaxType is not "BILL" it writes nothing. All lookups pick
        /// the tax master whose TaxName equals cbTax's text, and First throws when none matches.
        /// UpdateBill catches that and rolls back.
        /// </summary>
        private void SaleTaxExcSaveVAT()
        {
            //Tax Save***********
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // Nothing in this method changes TaxAmt, so the last value of the tTaxSale insert is
            // always 0.
            decimal TaxAmt = 0;
            if (GeneralClass.CompTaxType == "BILL")
            {
                // Amt and Tax take the Amount and Tax columns of the chosen tax master. They go in
                // the third value of the two ledger inserts, the position where UpdateBill puts
                // CodeParty.
                string Amt = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                string Tax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();
                // Example: total 1000, other charges 50, deductions 30 gives 1020. Empty text in
                // any of the three boxes makes Convert.ToDecimal throw.
                decimal PartyNetAmt = Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtOtherCharges.Text) - Convert.ToDecimal(txtDeductionTotal.Text);
                AcTranType = "Sale Amount";

                // The values are positional, so their order must match the column order of
                // tPartyLedger. OleDb binds the ? markers by order, not by name, and both take the
                // invoice number. PartyNetAmt is the tenth value, one slot after the slot
                // UpdateBill uses for Billamt. The double 0.00 is concatenated as "0".
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Amt + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', " + 0.00 + "," + 0.00 + "," + PartyNetAmt + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.ExecuteNonQuery();

                AcTranType = "Sale Tax";

                // Has the same layout as the sale amount row, but the tenth value is a third
                // positional parameter that carries the txtTax text.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Tax + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', " + 0.00 + "," + 0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@TaxAmt", txtTax.Text);
                cmd.ExecuteNonQuery();

                //Save To tTaxSale
                TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();

                // The ? markers take the trimmed invoice number and then txtTax, in that order.
                // TaxCode overwrites the field MODIFY set, using the same lookup.
                SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "',?," + 0 + ",'" + TaxCode + "'," + PartyNetAmt + ", ?,'" + GeneralClass.FnYrCode + "'," + TaxAmt + ")";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text.Trim());
                cmd.Parameters.AddWithValue("@TaxAmt", txtTax.Text);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Throws on the first rule that fails, before any database write. MODIFY's catch shows the
        /// message. The invoice date must fall between FinYrSt and FinyrEnd inclusive.
        /// </summary>
        private void Validation()
        {
            if (dtpInvoiceDate.Value < GeneralClass.FinYrSt || dtpInvoiceDate.Value > GeneralClass.FinyrEnd)
            {
                throw new Exception("Invoice Date is Out of Financial Year ! Can't Save !!");
            }

            if (txtParty.Text == "" || CodeParty == "")
            {
                throw new Exception("Party Not Selected");
            }

            // A row count of exactly 1 is treated as no GR/LR rows entered.
            if (dgv1.Rows.Count == 1)
            {
                throw new Exception("No GR/LR Added");
            }

            // Convert.ToSingle throws on empty or non-numeric text, and that message also reaches
            // MODIFY's catch.
            if (Convert.ToSingle(txtOtherCharges.Text) > 0 && cbOtherCharges.Text.Trim() == "")
            {
                throw new Exception("Select Other Charges Properly");
            }
        }

        /// <summary>
        /// Public entry for the modify action. It works only when StatusCheck is true; otherwise it
        /// warns that the form is in save mode. Every exception from the checks or from UpdateBill
        /// setup is caught here and shown, and none is rethrown.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult dlgResult;
                    dlgResult = MessageBox.Show("Are you sure to Modify Invoice ? ", "Confirm for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        //Authorisation Check
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpModify"]))
                            {
                                throw new Exception("You Are Not Authorised To Use This Option");
                            }
                        }
                        //End of Authentication*******************

                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode  Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtParty = GeneralClass.SelectionQuery(SQL);
                        if (dtParty.Rows.Count > 0)
                        {
                            CodeParty = dtParty.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dtParty.Rows[0][1]);
                            BalType = dtParty.Rows[0][2].ToString();
                            // When the left join finds no state, SttNo is DBNull, and
                            // Convert.ToInt32 throws, ending the modify with a message.
                            StateNo = Convert.ToInt32(dtParty.Rows[0]["SttNo"]);
                            LedgerGstType = dtParty.Rows[0]["LdgGstType"].ToString();
                            // COMPOSITION is stored as REGISTERED. Any other value, blank
                            // included, becomes UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION")) LedgerGstType = "REGISTERED"; else LedgerGstType = "UNREGISTERED";
                            // A party in the same state number as the company is Local; any other
                            // state is Central.
                            if (GeneralClass.MainCompanyStateNo == StateNo) TaxType = "Local"; else TaxType = "Central";
                        }
                        else
                        {
                            throw new Exception("Select Party Properly");
                        }

                        // OtherCode changes only when a charge is chosen. Otherwise it keeps its
                        // earlier value, which UpdateBill writes to SalbOtherCode.
                        if (cbOtherCharges.Text.Trim() != "")
                            OtherCode = dtExpLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOtherCharges.Text).Select(d => d["LdgCode"].ToString()).First();

                        // Tax and TDS are both required. First throws when the text matches no
                        // master row.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();
                        else
                            throw new Exception("Select Tax Properly");

                        if (cbTds.Text.Trim() != "")
                            TdsCode = dtTdsMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTds.Text).Select(d => d["TaxCode"].ToString()).First();
                        else
                            throw new Exception("Select Tds Properly");

                        // Runs after the code lookups, so a lookup failure is reported before a
                        // validation message.
                        Validation();

                        //Auto Round Off
                        if (GeneralClass.SaleBillAutoRound == "True")
                            AutoRound();
                        // End of Auto Round off  

                        double diff = Convert.ToDouble(txtGrandTotal.Text) - Convert.ToDouble(txtOldTotal.Text);
                        // An exact comparison: old 1000 and grand 1000.5 give a diff of 0.5 and a
                        // second prompt. Answering No returns without any write.
                        if (!diff.Equals(0))
                        {
                            dlgResult = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrandTotal.Text), 2)
                                + " \n\n D I F F E R E N C E = " + diff + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                            if (dlgResult == DialogResult.Yes)
                            {
                                UpdateBill();
                            }
                            else
                            { return; }
                        }
                        else
                        {
                            UpdateBill();
                        }
                        //End of Difference between Bill Total and Grand Total
                    }
                }
                else
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Starts a transaction on the shared connection and stores it in OlTrSave, which
        /// SaleDetailMODIFY and the tax save methods attach their commands to. The steps run in
        /// order: clear adjustments, header, ledger, details, tax. On any exception it shows the
        /// message and rolls back.
        /// </summary>
        private void UpdateBill()
        {
            OlTrSave = null;
            OlTrSave = GeneralClass.con.BeginTransaction();

            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                //********** Deleting Existing according to above updated Invoice***********
                //Bill by Bill
                string BillType = "Sale";
                // These deletes and the balance query below run inside the transaction. A later
                // rollback therefore restores the removed adjustment rows.
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and PLaTranType='" + BillType + "' and  PlaDebit > 0 and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Both deletes remove only debit rows (PlaDebit > 0) of this invoice. Credit rows
                // such as receipts are kept.
                BillType = "Adjust In Sale";
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and PLaTranType='" + BillType + "' and  PlaDebit > 0 and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // Lists this party's invoices whose adjustments net to a credit balance, oldest first.
                // It is read inside the transaction, so it reflects the deletes above.
                SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' Group By PlaInvoiceNo, PlaLdgCode   Having (SUM(PlaDebit)-SUM(PlaCredit)) < 0  Order By SalInvoiceDate ";
                cmd.CommandText = SQL;
                // A new table is created on each call, so rows from an earlier modify do not build
                // up in dtPlaAdjst.
                dtPlaAdjst = new DataTable();
                new OleDbDataAdapter(cmd).Fill(dtPlaAdjst);
                //End of Deletion******************************

                //party ledger entry
                double Billamt = Convert.ToDouble(txtGrandTotal.Text);
                // With TptBillingGrAmtPer at 40 and a grand total of 2500, Billamt is 1000. A
                // value of zero or less keeps the full total.
                if (Convert.ToSingle(GeneralClass.TptBillingGrAmtPer) > 0) Billamt = Convert.ToDouble(txtGrandTotal.Text) * Convert.ToDouble(GeneralClass.TptBillingGrAmtPer) / 100;

                // The statement has 21 ? markers, and the parameters below fill them strictly in
                // order, with the invoice number first and last. Any new column needs its
                // parameter added at the matching position. SalbModifyNo grows by one on each
                // modify.
                SQL = " Update tptSale Set SalbInvoiceNo=?, SalbInvoiceDate= '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "', SalbLdgCode='" + CodeParty + "', SalbGrandTotal=?, SalbTotalAmount=?" +
                ",  SalbOtherCharges=?, SalbOtherCode='" + OtherCode + "', SalbRoundOff=?,  SalbRemarks=?, SalbTotalDeduction=?" +
                ",  SalbOuterBoxDamage=?, SalbShoratage=?, SalbDamage=?,  SalbLateDelivery=?, SalbOtherDeduction=?" +
                " ,  SalbDescOuterBoxDamage=?, SalbDescShortage=?,  SalbDescDamage=?, SalbDescLateDelivery=?, " +
                " SalbDescOtherDeduction=?, SalbTaxType='" + TaxType + "', SalbGstType='" + LedgerGstType + "',  SalbTaxCode='" + TaxCode + "', SalbTaxAmt=?, SalbType=?, SalbModifyNo=SalbModifyNo+1,  SalbTdsCode='" + TdsCode + "', SalbTdsAmt=?" +
                "  Where SalbInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@GrandTotal", txtGrandTotal.Text);
                cmd.Parameters.AddWithValue("@TotalAmount", txtTotalAmount.Text);
                cmd.Parameters.AddWithValue("@OtherCharges", txtOtherCharges.Text);
                cmd.Parameters.AddWithValue("@RoundOff", txtRoundOff.Text);
                cmd.Parameters.AddWithValue("@Remarks", txtRemarksBill.Text);
                cmd.Parameters.AddWithValue("@TotalDeduction", txtDeductionTotal.Text);
                cmd.Parameters.AddWithValue("@OuterBoxDamage", txtOuterBoxDamage.Text);
                cmd.Parameters.AddWithValue("@Shortage", txtShortage.Text);
                cmd.Parameters.AddWithValue("@Damage", txtDamage.Text);
                cmd.Parameters.AddWithValue("@LateDelivery", txtLateDelivery.Text);
                cmd.Parameters.AddWithValue("@OtherDeduction", txtOtherDeduction.Text);
                cmd.Parameters.AddWithValue("@DescOuterBoxDamage", txtDesOuterBoxDamage.Text);
                cmd.Parameters.AddWithValue("@DescShortage", txtDesShortage.Text);
                cmd.Parameters.AddWithValue("@DescDamage", txtDesDamage.Text);
                cmd.Parameters.AddWithValue("@DescLateDelivery", txtDesLateDelivery.Text);
                cmd.Parameters.AddWithValue("@DescOtherDeduction", txtDesOtherDeduction.Text);
                cmd.Parameters.AddWithValue("@TaxAmt", txtTax.Text);
                cmd.Parameters.AddWithValue("@Type", cbType.Text);
                cmd.Parameters.AddWithValue("@TdsAmt", txtTds.Text);
                cmd.Parameters.AddWithValue("@WhereInvoiceNo", txtInvoice.Text);
                cmd.ExecuteNonQuery();

                //tPartyLedger
                if (GeneralClass.TptLedgerEntryOn == "Billing" && cbType.SelectedIndex == 0)
                {
                    BillType = "Sale";
                    SQL = " Delete from tPartyLedger Where PlTranNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                    cmd.ExecuteNonQuery();

                    // CodeParty is the ledger in the third value, and Billamt is in the ninth
                    // value.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + BillType + "','" + CodeParty + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + 0.00 + "," + Billamt + ", " + 0.00 + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                    cmd.ExecuteNonQuery();
                }

                //Detail Save
                SaleDetailMODIFY();

                //Tax Delete
                SQL = " Delete from tTaxSale Where SalTaxInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                // Old tax rows are removed so the save adds a fresh set. TaxPattern "VAT" uses
                // SaleTaxExcSaveVAT, and any other value uses SaleTaxExcSaveGST.
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.ExecuteNonQuery();

                //Tax Save
                if (GeneralClass.TaxPattern == "VAT") SaleTaxExcSaveVAT();
                else SaleTaxExcSaveGST();

                // Every change made since BeginTransaction becomes permanent only here.
                OlTrSave.Commit();

                // Runs after Commit, outside OlTrSave.
                BillByBillEntry();  //Bill ByBill Entry   

                MessageBox.Show("Invoice Updated", "Modify", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only on success. After a failure the form keeps the values the user
                // entered.
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Undoes the adjustment deletes and the header, ledger, detail and tax changes
                // made on OlTrSave.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Runs inside UpdateBill's transaction through OlTrSave. It deletes this invoice's detail
        /// rows and its tracking rows. In the three LR tables it sets Available to 1 and clears
        /// InvoiceNo on every row linked to the invoice. SaleDetailSave is then called when no LR
        /// row refers to this invoice any more.
        /// </summary>
        private void SaleDetailMODIFY()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tptSaleBdetail Where SalbInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.ExecuteNonQuery();

            // The 1 is concatenated as a literal. Only the invoice number is a parameter.
            SQL = " Update tptLRdetail Set Available=" + 1 + ", InvoiceNo='' Where InvoiceNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.ExecuteNonQuery();

            SQL = " Update tptLrDetailVehBookSelf Set Available=" + 1 + ", InvoiceNo='' Where InvoiceNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.ExecuteNonQuery();

            SQL = " Update tptLRdetailThrPur Set Available=" + 1 + ", InvoiceNo='' Where InvoiceNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.ExecuteNonQuery();

            // To Tracking
            SQL = " Delete from tptSaleBdetailM Where SalbInvoiceNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.ExecuteNonQuery();

            SaleDetailSave();
        }

        /// <summary>
        /// Throws when GeneralClass.DataCheck reports true for this query, which looks for a credit
        /// adjustment on this invoice number in the company. The query does not filter by financial
        /// year.
        /// </summary>
        private void ValidationsInDelete()
        {
            //not Allow delete if payment received for this invoice
            SQL = " Select PlaTranNo from tParLedgBillAdjust Where PlaCredit > 0 and PlaInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
            if (GeneralClass.DataCheck(SQL)) throw new Exception("Recipt Entered Against This Invoice Can't Delete !!!");
        }
    }
}
