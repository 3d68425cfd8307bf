/*
 * Rewrites and deletes the ledger, tax, stock and detail rows of a counter sale invoice, and
 * switches the form to its list view. All rows are matched by invoice number, company and
 * financial year. MODIFY checks rights and the modify-day limit, recomputes amounts and sets the
 * shared code, date and balance-type fields. SaleBillChhModify then opens one transaction on the
 * shared connection, deletes the invoice's derived rows, updates the tSale header and rebuilds the
 * rows through SaleTaxExcSAVE, SaleParLedSAVE and SaleDetailModifyNew. Those helpers enlist in the
 * transaction held in OlTrSave and read the fields MODIFY set, so they must run after MODIFY and
 * before the commit. DELETE only checks rights and the freeze date; DeleMainFunc does the
 * transactional delete and then writes an encrypted history row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DRATAVIO
{    
    public partial class frmSaleCounterResta : Form, ICommon
    {

       
        #region SAVE
        
        /// <summary>
        /// Writes the sale's party-ledger rows inside the transaction in OlTrSave, which the caller
        /// must already have begun and will commit or roll back. It reads BalType, CodeParty,
        /// DiscCode, RoffCode, FreightCode and DateInvoice, all set by MODIFY beforehand. Any
        /// exception, such as a non-numeric amount box, propagates to the caller's catch, which
        /// rolls everything back.
        /// </summary>
        private void SaleParLedSAVE()
        {
            // The command must carry the open transaction, because OleDb refuses to execute a
            // command on a connection that has a pending transaction unless the command is
            // enlisted in it.
            OleDbCommand Com = new OleDbCommand();
            Com.Connection = GeneralClass.con;
            Com.Transaction = OlTrSave;
            AcTranType = "Sale";
            // Only parties whose balance type is "Bill By Bill" get a bill-adjustment row. Both
            // its amount placeholders receive the grand total, so the row starts with a balance
            // equal to the whole bill.
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                DateTime Dt = dtpInvoiceDate.Value;
                // Month and day are not zero-padded here, unlike the yyyy/MM/dd text written into
                // the same row. The due date is the invoice date itself.
                string DueDt = Dt.Year + "-" + Dt.Month + "-" + Dt.Day;
               // The insert has no column list, so values must follow the table's column order.
               // OleDb binds the '?' markers by position, not by name: the first gets @Grand and
               // the second gets @GrandBal.
               SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                CodeParty + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Trim().Replace("'", "''") +
                "','" + DateInvoice + "'," + 0.00 + ",?, '" + txtInvoice.Text.Replace("'", "''") + " Dt. " +
                dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" +
                dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") +
                "','" + GeneralClass.FnYrCode + "',?,'" + DueDt + "') ";
                Com.CommandText = SQL;
                // The same command object is reused for every insert, so parameters are cleared
                // each time; otherwise leftover values would bind to the next statement's markers.
                Com.Parameters.Clear();
                Com.Parameters.AddWithValue("@Grand", Convert.ToDecimal(txtGrand.Text));
                Com.Parameters.AddWithValue("@GrandBal", Convert.ToDecimal(txtGrand.Text));
                Com.ExecuteNonQuery();
            }
           
            // The discount and round-off rows put their amount in the third of the four amount
            // columns. The party Sale row uses the second, and the receipt row in
            // SaleBillChhModify uses the fourth. These rows are written even when the amount is
            // zero.
            AcTranType = "Disc on Sale";
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
            DiscCode + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Trim().Replace("'", "''") +
            "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ",?," + 0.00
               + ", '" + GeneralClass.FnYrCode + "') ";
            Com.CommandText = SQL;
            Com.Parameters.Clear();
            // Convert.ToDecimal throws on an empty or non-numeric box, which aborts the whole save
            // through the caller's rollback.
            Com.Parameters.AddWithValue("@Disc", Convert.ToDecimal(txtDiscountBill.Text));
            Com.ExecuteNonQuery();

            AcTranType = "Round Off";
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
            RoffCode + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Trim().Replace("'", "''") +
            "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ",?," + 0.00
               + ", '" + GeneralClass.FnYrCode + "' ) ";
            Com.CommandText = SQL;
            Com.Parameters.Clear();
            Com.Parameters.AddWithValue("@Round", Convert.ToDecimal(txtRound.Text));
            Com.ExecuteNonQuery();

            // The party "Sale" row is written only for pay-type index 1. For indexes 2 and 3,
            // MODIFY picks the card and Paytm ledgers, and the receipt row is written instead.
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                CodeParty + "','" + txtInvoice.Text.Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Replace("'", "''") +
                "','" + DateInvoice + "'," + 0.00 + ",?," + 0.00 + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                Com.CommandText = SQL;
                Com.Parameters.Clear();
                Com.Parameters.AddWithValue("@Grand", Convert.ToDecimal(txtGrand.Text));
                Com.ExecuteNonQuery();
            }

            // Short-circuiting means the freight amount is parsed only when a freight ledger is
            // chosen. Zero or negative freight writes no row.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Sale)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" +
                FreightCode + "','" + txtInvoice.Text.Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Replace("'", "''") +
                "','" + DateInvoice + "'," + 0.00 + "," + 0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                Com.CommandText = SQL;
                Com.Parameters.Clear();
                Com.Parameters.AddWithValue("@Freight", Convert.ToDecimal(txtFreight.Text));
                Com.ExecuteNonQuery();
            }
            
        } 
        
        #endregion

        #region MODIFY

        /// <summary>
        /// Entry point for modifying a loaded bill. When StatusCheck is false, the form is in save
        /// mode and only a message is shown. Every exception thrown below, including permission and
        /// validation failures, ends in the single message box of the catch block, and nothing is
        /// written.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult Dr = MessageBox.Show("Are you sure to MODIFY SALE ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dr == DialogResult.Yes)
                    {
                        // The ADMIN comparison is done after trimming and upper-casing, so "admin
                        // " also skips the rights and day-limit checks.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws if this form has no rights row or more than one; that
                            // exception stops the modification through the catch block.
                            DataRow DRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().
                                Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (!Convert.ToBoolean(DRow["OpModify"])) throw new Exception("You Are Not Authorised To Use This Option");

                            int InpModifyDays = Convert.ToInt32(DRow["OpModifyDays"]);
                            DateTime date1 = DateTime.Now;
                            // Age is measured from the invoice date stored in tSale, not the date
                            // on screen. t.Days counts whole days, so with a limit of 3, an entry
                            // 3 days and 23 hours old is allowed, while one 4 days old is refused.
                            date1 = Convert.ToDateTime(GeneralClass.FindCode("Select SalInvoiceDate from tSale Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' ", "tSale"));
                            TimeSpan t = DateTime.Now - date1;
                            int NrOfDays = t.Days;
                            if (NrOfDays > InpModifyDays) throw new Exception(" Modification not allowed after " + InpModifyDays + " Day(s) From Entry Date ");
                        }
                        // These are called before any amount is read from the text boxes below, so
                        // the header and ledger rows use the recalculated figures.
                        DiscCalc();
                        AutoRound();

                        string TaxType = "";
                        // The tax type is Local when the tax name starts with "VAT", otherwise
                        // Central. For "PROD" companies the name comes from cell 13 of the first
                        // grid row, otherwise from cbTax. Substring(0, 3) throws if the name is
                        // shorter than three characters.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }
                        else
                        {
                            if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }

                        // Any non-blank registration number marks the ledger as REGISTERED.
                        if (txtRegTinNo.Text.Trim() != "")
                            LedgerGstType = "REGISTERED";
                        else LedgerGstType = "UNREGISTERED";

                        // The unpadded year-month-day string is reused for the order, challan and
                        // LR dates written into the header.
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = DateInvoice;
                        DateChallan = DateInvoice;
                        DateLR = DateInvoice;
                                               
                        // CashCode defaults to the cash-sale ledger and is replaced for index 2
                        // (card) and index 3 (Paytm). It becomes the ledger of the receipt row.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        if (cbPayType.SelectedIndex == 2)
                            CashCode = GeneralClass.CardSaleLedgerCode;
                        else if (cbPayType.SelectedIndex == 3)
                            CashCode = GeneralClass.PaytmSaleLedgerCode;
                        // Companies whose subtype is not "Woolen" always post to the cash-sale
                        // ledger with "On Account" balance, so no bill-adjustment row is written.
                        // Woolen companies look up the typed party name and take the first match's
                        // code, credit days and balance type.
                        if (GeneralClass.CompSubType != "Woolen")
                        {
                            CodeParty = GeneralClass.CashSaleLedgerCode;
                            BalType = "On Account";
                        }

                        else
                        {
                            SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + cbCashParty.Text.Replace("'", "''") + "' ";
                            DataTable newDataSet = GeneralClass.SelectionQuery(SQL);
                            if (newDataSet.Rows.Count > 0)
                            {
                                CodeParty = newDataSet.Rows[0][0].ToString();
                                dday = Convert.ToInt32(newDataSet.Rows[0][1]);
                                BalType = newDataSet.Rows[0][2].ToString();
                            }
                            else
                                throw new Exception("Select Party Properly");
                        }
                        
                        // These codes are blanked so the header update writes empty strings for
                        // links this counter sale does not use.
                        CodeTpt = "";
                        DoctCode = "";
                        MRCode = "";
                        ExtraCode = "";
                        // First throws if the chosen freight name is not in dtLedgers. When no
                        // freight ledger is chosen, FreightCode keeps the value it already had.
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).
                                Select(d => d["LdgCode"]).First().ToString();

                        OtherCode = "";
                        MiscCode = "";
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;
                        validation();

                        // For "BILL" companies the tax and excise codes are resolved from the
                        // combo texts; First throws when a name has no match. Other companies
                        // store empty codes.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).
                            Select(d => d["TaxCode"]).First().ToString();
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).
                            Select(d => d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = "";
                            ExciseCode = "";
                        }
                        double Diff;
                        // The new grand total is compared with the total loaded earlier. For
                        // example, 1250.50 against 1200 shows a difference of 50.5. Answering No
                        // changes nothing, because no transaction has been opened yet.
                        Diff = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);
                        if (Diff != 0)
                        {
                            Dr = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2)
                        + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrand.Text), 2)
                        + " \n\n D I F F E R E N C E = " + Diff +
                        " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (Dr == DialogResult.Yes)
                            {
                                SaleBillChhModify(TaxType);
                            }
                        }
                        else
                        {
                            SaleBillChhModify(TaxType);
                        }

                    }
                }
                else MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Replaces the stored bill in one transaction: it deletes the derived rows, updates the
        /// tSale header, then rebuilds tax/excise, party-ledger, detail and receipt rows. If any
        /// step throws, the message is shown and every change is rolled back.
        /// </summary>
        private void SaleBillChhModify(string TaxType)
        {
            

            try
            {
                // OlTrSave is a shared field that the helper methods read to enlist their
                // commands, so it must be assigned before they are called.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand Com = new OleDbCommand();
                Com.Connection = GeneralClass.con;
                Com.Transaction = OlTrSave;

                // Derived rows are removed first so the rebuild below does not duplicate them. All
                // deletes filter by invoice, company and financial year.
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                  + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                      + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tTaxSale where SalTaxInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
              + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tExcSale where SalExcInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
           + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                string AcType = "Sale Counter";
                string dueDate = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");

                // The nine '?' markers bind by position in this order: DiscPer, DiscAmt,
                // TotalAmount, Excise, Tax, Freight, RoundOff, GrandTotal, PayType. The parameters
                // must be added in that order. SalModifyNo is incremented on each modify. Entry
                // and exit times are both taken from dtpInTime, and the invoice time is the
                // current clock.
                SQL = " Update tSale set SalInvoiceDate='" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', SalLdgCode='" + CodeParty
                    + "', SalOrderDate='" + DateOrder + "', SalChallanDate='" + DateChallan + "', SalTptCode='" + CodeTpt + "', SalLRDate='" + DateLR
                    + "',  SalDiscPer=?, SalRemarks='" + txtTableNos.Text.Replace("'", "''") + "',  SalDiscAmt=?"
                     + ", SalTotalAmount=?, SalExcise=?,  SalTax=?, SalFreight=?"
                    + ",  SalRoundOff=?, SalGrandTotal=?, SalExcCode='" + ExciseCode + "', SalTaxCode='" + TaxCode
                     + "', SalFreightCode='" + FreightCode + "', SalOtherCode='" + OtherCode + "', SalMiscCode='" + MiscCode + "', SalCashPName='" + cbCashParty.Text.Replace("'", "''") + "',  " +
                        "SalSeries='" + AcType + "', SalTaxType='" + TaxType + "', SalDoctCode='" + DoctCode + "' , SalDueDate='" + dueDate
                     + "', SalMRCode='" + MRCode + "',  SalModifyNo=SalModifyNo+1 , SalExtraCode='" + ExtraCode + "',  SalItemWiseTotDisc=" + TotItmWiseDisc +
                    ", SalInvoiceTime='" + System.DateTime.Now.ToString("HH:mm:ss") + "',  SalPayType=?, SalEntryTime='" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' ," +
                    "  SalExitTime='" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'  Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.Parameters.Clear();
                // Discount percent and amount are passed as raw text, leaving the conversion to
                // the provider, while the other amounts are converted to decimal here.
                Com.Parameters.AddWithValue("@DiscPer", txtDiscountPer.Text);
                Com.Parameters.AddWithValue("@DiscAmt", txtDiscountBill.Text);
                Com.Parameters.AddWithValue("@TotalAmount", Convert.ToDecimal(txtTotalAmount.Text));
                Com.Parameters.AddWithValue("@Excise", Convert.ToDecimal(txtExcise.Text));
                Com.Parameters.AddWithValue("@Tax", Convert.ToDecimal(txtTax.Text));
                Com.Parameters.AddWithValue("@Freight", Convert.ToDecimal(txtFreight.Text));
                Com.Parameters.AddWithValue("@RoundOff", Convert.ToDecimal(txtRound.Text));
                Com.Parameters.AddWithValue("@GrandTotal", Convert.ToDecimal(txtGrand.Text));
                Com.Parameters.AddWithValue("@PayType", cbPayType.Text);
                Com.ExecuteNonQuery();
             
               
                // All three rebuild steps share OlTrSave, so a failure in any of them also undoes
                // the header update above.
                SaleTaxExcSAVE();

                SaleParLedSAVE();

                SaleDetailModifyNew();

                // Here the pay type is tested by its text, not its index. The receipt row posts
                // the grand total to CashCode in the fourth amount column.
                if (cbPayType.Text == "Cash" || cbPayType.Text == "Card" || cbPayType.Text == "Paytm")
                {
                    string Narration = " Ag.Sale Bill No. " + txtInvoice.Text;
                    AcTranType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" +
                        CashCode + "','" + txtInvoice.Text.Replace("'", "''") + "', '" + 0 + "','" + txtInvoice.Text.Replace("'", "''") +
                        "','" + DateInvoice + "'," + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "')";
                    Com.CommandText = SQL;
                    Com.Parameters.Clear();
                    Com.Parameters.AddWithValue("@Grand", Convert.ToDecimal(txtGrand.Text));
                    Com.ExecuteNonQuery();
                }

                // The commit happens only after every statement has succeeded; the form is then
                // refreshed.
                OlTrSave.Commit();
                MessageBox.Show(" BILL Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                RefreshForm();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                OlTrSave.Rollback();
            }

        }
        /// <summary>
        /// Clears the invoice's detail, product-ledger and bundle rows, then calls SaleDetailSAVE
        /// to write them again. It must run inside the open OlTrSave transaction.
        /// </summary>
        private void SaleDetailModifyNew()
        {

            //******  Entry In DataBase **************
            OleDbCommand Com = new OleDbCommand();
            Com.Connection = GeneralClass.con;
            Com.Transaction = OlTrSave;

            SQL = " Delete from tSaleDetail Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "'" +
                " and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            Com.CommandText = SQL;
            Com.ExecuteNonQuery();


            SQL = " Delete from tProductLedger Where PrdlTranNo='" + txtInvoice.Text.Replace("'", "''") + "'" +
                " and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            Com.CommandText = SQL;
            Com.ExecuteNonQuery();

            SQL = " Delete from tSaleBundleDetail Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "'" +
              " and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            Com.CommandText = SQL;
            Com.ExecuteNonQuery();
            SaleDetailSAVE();
        }
        #endregion

        #region DELETE
       
        /// <summary>
        /// Performs no deletion itself. After confirmation and the rights check, it reveals the
        /// reason box only when the invoice date is later than DataFreezUpto. Dates on or before
        /// the freeze date raise the freeze message.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult Dr = MessageBox.Show("Are you sure to Delete SALE BILL ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dr == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow DRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().
                                Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (!Convert.ToBoolean(DRow["OpDelete"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                        {
                            lblReasonOfDeletion.Visible = true;
                            txtReasonOfDelete.Visible = true;
                            txtReasonOfDelete.Focus();
                        }
                        else throw new Exception("Data Freez Can't SAVE/MODIFY");
                    }


                }
                else MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Set to false when DeleteSaleCh starts and to true only after its commit, so DeleMainFunc
        /// can tell whether the delete succeeded.
        /// </summary>
        private bool SaleDeleteDone;
        private void DeleMainFunc()
        {
            // DeleteSaleCh commits or rolls back on its own and shows any error itself; the
            // message and history row below are written only when that delete was committed.
            DeleteSaleCh();
            if (!SaleDeleteDone) return;
            MessageBox.Show(" SALE BILL Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Each history value is encrypted separately with CryptorEngine.Encrypt. The row is
            // written through InsUpDeleCall after the delete has committed, outside that
            // transaction.
            SQL = " Insert Into tMainDeleHis Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '"
            + CryptorEngine.Encrypt(txtInvoice.Text, true) + "', '" + CryptorEngine.Encrypt(dtpInvoiceDate.Value.ToString("dd/MM/yyyy"), true)
            + "', '" + CryptorEngine.Encrypt("Sale Invoice", true) + "', '" + CryptorEngine.Encrypt(txtGrand.Text, true) + "', '"
            + CryptorEngine.Encrypt(txtReasonOfDelete.Text, true)
            + "',  '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), true) + "') ";
            
            GeneralClass.InsUpDeleCall(SQL); 
                                 
            // The form is reset only after the history row is written.
            RefreshForm();
        }
        private void DeleteSaleCh()
        {

            try
            {

                SaleDeleteDone = false;
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand Com = new OleDbCommand();
                Com.Connection = GeneralClass.con;
                Com.Transaction = OlTrSave;

                // In cancel mode the tSale header row is kept while all its dependent rows are
                // removed.
                if (!CancelMode)
                {
                    SQL = " Delete from tSale where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "'" +
                        " and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    Com.CommandText = SQL;
                    Com.ExecuteNonQuery();
                }

                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tProductLedger where PrdlTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tSaleDetail where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                // This delete binds its values by position. The parameters are cleared afterwards
                // so the later concatenated statements on the same command get no stray
                // parameters.
                SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                Com.CommandText = SQL;
                Com.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                Com.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                Com.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                Com.ExecuteNonQuery();
                Com.Parameters.Clear();

                SQL = " Delete from tTaxSale where SalTaxInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tExcSale where SalExcInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID
                 + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                Com.CommandText = SQL;
                Com.ExecuteNonQuery();


                // SaleDeleteDone becomes true only after a successful commit; a failure leaves it
                // false and rolls everything back.
                OlTrSave.Commit();
                SaleDeleteDone = true;
            }
            catch (Exception ExMain)
            {
                MessageBox.Show(ExMain.Message);
                OlTrSave.Rollback();
            }
        }
        #endregion


        #region LIST

        /// <summary>
        /// Closes the form; declared public as part of the ICommon operations alongside MODIFY,
        /// DELETE and LIST.
        /// </summary>
        public void CLOSE()
        {
            Close();
        }
        /// <summary>
        /// Because FillList clears the entry grid, confirmation is asked only when dgv1 holds more
        /// than one row.
        /// </summary>
        public void LIST()
        {
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult Dr = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dr == DialogResult.Yes)
                        FillList();
                }
                else FillList();
        }
        /// <summary>
        /// Hides the ledger panel and clears the item, tax and excise grids. It then places dgvList
        /// at the top at 987 by 555, fills it through fillGrid and gives it focus.
        /// </summary>
        private void FillList()
        {
            pnlLedger.Visible = false;
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();

            dgvList.Visible = true;
            dgvList.Top = 0;
            dgvList.Height = 555;
            dgvList.Width = 987;
            fillGrid();
            dgvList.Focus();
        }
        #endregion
    }
}
