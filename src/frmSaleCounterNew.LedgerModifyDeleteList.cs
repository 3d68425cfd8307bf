/*
 * Modifies, deletes and lists counter sale bills for the invoice number in txtInvoice, within the
 * current company and financial year. MODIFY and DELETE ask for confirmation and check user rights
 * and date limits. They then hand off to SaleBillChhModify or DeleteSaleCh, which open one
 * transaction on GeneralClass.con and keep it in the OlTrSave field. A modify deletes the bill's
 * ledger, tax, excise and detail rows, updates the tSale header, and rebuilds the rows through
 * SaleTaxExcSAVE, SaleParLedSAVE and SaleDetailModifyNew before Commit. Form fields such as
 * CodeParty, CashCode, BalType, DateInvoice and the ledger codes are set by MODIFY and read by the
 * later steps, so the order of these steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;
using Microsoft.VisualBasic;


namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        /// <summary>
        /// Writes the party-ledger rows for the bill on the open transaction held in OlTrSave. It
        /// must therefore run after SaleBillChhModify has begun that transaction and deleted this
        /// invoice's old rows. It reads fields set beforehand: BalType, CodeParty, DiscCode,
        /// RoffCode, FreightCode and DateInvoice. The discount and round-off rows are written
        /// unconditionally, even for zero amounts; the bill-adjust, party sale and freight rows
        /// depend on the conditions below.
        /// </summary>
        private void SaleParLedSAVE()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // An OleDb command on a connection with a pending transaction must be given that
            // transaction. Each insert here then commits or rolls back together with the rest of
            // the modify.
            cmd.Transaction = OlTrSave;

            AcTranType = "Sale";
            // Only a BalType of exactly "Bill By Bill" gets a bill-adjust row. The non-Woolen path
            // in MODIFY sets "On Account", so those bills skip it.
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                // Built from unpadded parts, so a single-digit month or day stays one digit,
                // unlike the zero-padded yyyy/MM/dd used for BillDate below.
                string dday1 = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // OleDb binds ? markers by position, not by the @ names, so the AddWithValue calls
                // must keep the same order as the markers. The concatenation turns 0.00 into the
                // text 0, so the fixed slots get the literals '0', 0 and ' '. With no column list,
                // each value fills the table column at the same position.
                SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + ",?, ?,' ', ?,?,?,?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@TranType", AcTranType);
                cmd.Parameters.AddWithValue("@LdgCode", CodeParty);
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text.Trim());
                cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text.Trim());
                cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
                cmd.Parameters.AddWithValue("@Amount", txtGrand.Text);
                // The narration puts the day first with unpadded parts, so day 5 of month 3 gives
                // the invoice number, then " Dt. 5-3-", then the year.
                cmd.Parameters.AddWithValue("@Narration", txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year);
                cmd.Parameters.AddWithValue("@BillDate", dtpInvoiceDate.Value.ToString("yyyy/MM/dd"));
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                // The open balance is seeded with the same grand total text that is used as the
                // amount.
                cmd.Parameters.AddWithValue("@Balance", txtGrand.Text);
                cmd.Parameters.AddWithValue("@EntryDate", dday1);
                cmd.ExecuteNonQuery();
            }
            AcTranType = "Disc on Sale";
            // Here the amount fills the tenth slot, after two fixed zeros, while the party sale
            // row below puts it in the ninth. Which amount column receives it is set only by its
            // position in the values list.
            SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + ",?," + 0.00 + ", ?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", AcTranType);
            cmd.Parameters.AddWithValue("@LdgCode", DiscCode);
            cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text.Trim());
            cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
            // Amounts are passed as the raw text box strings, not as parsed numbers. If the insert
            // fails, SaleBillChhModify's catch rolls back the whole modify.
            cmd.Parameters.AddWithValue("@Amount", txtDiscountBill.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            AcTranType = "Round Off";
            SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + ",?," + 0.00 + ", ? ) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@TranType", AcTranType);
            cmd.Parameters.AddWithValue("@LdgCode", RoffCode);
            cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text.Trim());
            cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text.Trim());
            cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
            cmd.Parameters.AddWithValue("@Amount", txtRound.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            // The payment type is tested by list index 1, not by its text, so reordering
            // cbPayType's items changes which payment type posts this party sale row.
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale";
                SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + ",?," + 0.00 + "," + 0.00 + ",?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@TranType", AcTranType);
                cmd.Parameters.AddWithValue("@LdgCode", CodeParty);
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
                cmd.Parameters.AddWithValue("@Amount", txtGrand.Text);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }

            // The && skips parsing txtFreight when no freight ledger is chosen. Convert.ToDecimal
            // throws on non-numeric text such as an empty box, and a zero or negative freight
            // writes no row.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Sale)";
                SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + ",?," + 0.00 + ",?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@TranType", AcTranType);
                // MODIFY sets FreightCode only when cbFreight has text, so the ?? fallback covers
                // a FreightCode that was never assigned.
                cmd.Parameters.AddWithValue("@LdgCode", FreightCode ?? "");
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
                cmd.Parameters.AddWithValue("@Amount", txtFreight.Text);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Entry point for changing the loaded bill: it runs the checks and field setup in order,
        /// then hands off to SaleBillChhModify. Any exception raised here, including those from
        /// LINQ Single or First and from Convert, ends in a single Stop message. Nothing is written
        /// in that case, because the transaction has not yet begun.
        /// </summary>
        public void MODIFY()
        {
            DialogResult result;
            try
            {
                // When StatusCheck is false the form is in save mode, and only a warning is shown.
                if (StatusCheck)
                {
                    result = MessageBox.Show("Are you sure to MODIFY SALE ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // The ADMIN check ignores case and surrounding spaces. Any other user
                        // needs exactly one rights row whose FormName equals this form's Name,
                        // because Single throws on zero or several matches and the catch then
                        // shows that error.
                        if (GeneralClass.CurrUser.ToUpper().Trim() != "ADMIN")
                        {
                            DataRow row = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                            if (!Convert.ToBoolean(row["OpModify"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                            // The allowed window counts from the invoice date stored in tSale, not
                            // the date on screen. TimeSpan.Days drops the fraction: with
                            // OpModifyDays 3, a bill three and a half days old gives Dday 3 and
                            // passes, while four days gives 4 and is refused.
                            int DtAllow = Convert.ToInt32(row["OpModifyDays"]);
                            DateTime FDate = DateTime.Now;
                            OleDbCommand cmdBillDate = new OleDbCommand("Select SalInvoiceDate from tSale Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                            cmdBillDate.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                            cmdBillDate.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            cmdBillDate.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            // If no tSale row matches, ExecuteScalar returns null and
                            // Convert.ToDateTime turns it into DateTime.MinValue. Dday then
                            // becomes very large, so the change is refused.
                            FDate = Convert.ToDateTime(cmdBillDate.ExecuteScalar());
                            int Dday = (System.DateTime.Now - FDate).Days;
                            if (Dday > DtAllow)
                                throw new Exception(" Modification not allowed after " + DtAllow + " Day(s) From Entry Date ");
                        }
                        // DiscCalc and AutoRound run before any total box is read below, so the
                        // saved totals are the on-screen values after both have run.
                        DiscCalc();
                        AutoRound();
                        String TaxType = "";
                        // In PROD mode the tax kind comes from column 13 of the first grid row;
                        // otherwise it comes from the bill-level tax combo. In both cases only a
                        // leading "VAT" gives Local, and anything else gives Central. Substring(0,
                        // 3) needs at least three characters, so a shorter value throws and stops
                        // the modify.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else
                                TaxType = "Central";
                        }
                        else
                        {
                            if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else
                                TaxType = "Central";
                        }
                        // A blank registration number, including whitespace only because of Trim,
                        // marks the ledger as unregistered.
                        if (txtRegTinNo.Text.Trim() != "")
                            LedgerGstType = "REGISTERED";
                        else
                            LedgerGstType = "UNREGISTERED";
                        // Unpadded year-month-day text. It is reused as the order, challan and LR
                        // dates, and as the transaction date of the ledger rows written during the
                        // modify.
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;

                        DateOrder = DateInvoice;
                        DateChallan = DateInvoice;
                        DateLR = DateInvoice;

                        // Cash is the default ledger, and only the exact texts "Card" or "Paytm"
                        // switch it. SaleBillChhModify later uses CashCode for the receipt row and
                        // as the bill's party.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        if (cbPayType.Text.Trim().Equals("Card"))
                            CashCode = GeneralClass.CardSaleLedgerCode;
                        else if (cbPayType.Text.Trim().Equals("Paytm"))
                            CashCode = GeneralClass.PaytmSaleLedgerCode;
                        // Outside the Woolen sub-type, the bill posts to the cash sale ledger as
                        // "On Account". For Woolen, the party is looked up by the cbCashParty name
                        // with single quotes doubled. The first matching row supplies the code,
                        // the credit days into dday and the balance type; no match stops the
                        // modify.
                        if (GeneralClass.CompSubType != "Woolen")
                        {
                            CodeParty = GeneralClass.CashSaleLedgerCode;
                            BalType = "On Account";
                        }
                        else
                        {
                            SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + cbCashParty.Text.Replace("'", "''") + "' ";
                            DataTable dt = GeneralClass.SelectionQuery(SQL);
                            if (dt.Rows.Count > 0)
                            {
                                CodeParty = dt.Rows[0][0].ToString();
                                dday = Convert.ToInt32(dt.Rows[0][1]);
                                BalType = dt.Rows[0][2].ToString();
                            }
                            else
                                throw new Exception("Select Party Properly");
                        }
                        CodeTpt = "";

                        DoctCode = "";
                        MRCode = "";
                        ExtraCode = "";

                        // First throws when no ledger in dtLedgers has exactly this Party name,
                        // which stops the modify before anything is written.
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = (from r in dtLedgers.AsEnumerable() where r["Party"].ToString() == cbFreight.Text select r["LdgCode"]).First().ToString();
                        OtherCode = "";
                        MiscCode = "";
                        // Company-wide ledgers for the discount and round-off rows that
                        // SaleParLedSAVE writes on every modify.
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;

                        validation();
                        // Only in BILL mode are the tax and excise codes taken from the combos by
                        // exact name, and First throws if either name is missing. Other modes save
                        // empty codes.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["TaxCode"]).First().ToString();
                            ExciseCode = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = "";
                            ExciseCode = "";
                        }
                        // Example: an old total of 1000 and a grand total of 1050 give DiffAmt 50
                        // and a second confirmation. Answering No leaves the stored bill
                        // untouched, and equal totals skip the question. The dialog shows both
                        // totals rounded to two places, but DiffAmt unrounded.
                        double DiffAmt = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);
                        if (DiffAmt != 0)
                        {
                            result = MessageBox.Show(" Old   Total = " + System.Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " +
                                System.Math.Round(Convert.ToDecimal(txtGrand.Text), 2) + " \n\n D I F F E R E N C E = " + DiffAmt + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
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
                else
                    MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Rewrites the stored bill in one transaction. It deletes the old ledger, bill-adjust, tax
        /// and excise rows, adds the receipt row and updates tSale. It then rebuilds the rest
        /// through three helpers before Commit. Failures are shown and rolled back here and are not
        /// passed back, so MODIFY cannot tell success from failure.
        /// </summary>
        private void SaleBillChhModify(String TaxType)
        {
            try
            {
                OlTrSave = null;
                // The transaction is kept in the OlTrSave field, not a local variable, so the
                // helper methods called below can attach their commands to it.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // Old rows are matched on invoice number, company and year only, whatever their
                // transaction type. Every posting under this number in the year is therefore
                // replaced by the rebuilt set.
                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                // Cash, Card and Paytm bills get a receipt row on CashCode for the grand total,
                // and CodeParty then becomes CashCode. This switch must come before the tSale
                // update and SaleParLedSAVE, because both read CodeParty.
                if (cbPayType.Text.Trim() == "Cash" || cbPayType.Text.Trim() == "Card" || cbPayType.Text.Trim() == "Paytm")
                {
                    AcTranType = "Receipt Ag. Sale";
                    // Here the amount fills the eleventh slot, a different column from the sale,
                    // discount and round-off rows.
                    SQL = " Insert into tPartyLedger values ( ?,?,?,?, '" + 0 + "',?,?," + 0.00 + ", " + 0.00 + "," + 0.00 + ", ?,?)";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@TranType", AcTranType);
                    cmd.Parameters.AddWithValue("@LdgCode", CashCode);
                    cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                    cmd.Parameters.AddWithValue("@RefNo", txtInvoice.Text);
                    cmd.Parameters.AddWithValue("@TranDate", DateInvoice);
                    cmd.Parameters.AddWithValue("@Amount", txtGrand.Text);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    CodeParty = CashCode;
                }
                // The series is fixed, and the due date equals the invoice date, zero-padded as
                // yyyy-MM-dd.
                String Series = "Sale Counter";
                String DueDt = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");
                // The ? order must match the AddWithValue order below, ending with the three WHERE
                // keys. The database increments SalModifyNo itself, so each committed modify adds
                // one to the stored count.
                SQL = " Update tSale set SalInvoiceDate=?, SalLdgCode=?, SalOrderDate=?, SalChallanDate=?, SalTptCode=?, " +
                    "SalLRDate=?,  SalDiscPer=?,  SalDiscAmt=?, SalTotalAmount=?, " +
                    "SalExcise=?,  SalTax=?, SalFreight=?,  SalRoundOff=?, " +
                    "SalGrandTotal=?, SalExcCode=?, SalTaxCode=?, SalFreightCode=?, " +
                    "SalOtherCode=?, SalMiscCode=?, SalCashPName=?,  SalSeries=?, " +
                    "SalTaxType=?, SalDoctCode=? , SalDueDate=?, SalMRCode=?,  SalModifyNo=SalModifyNo+1 , SalExtraCode=?,  SalItemWiseTotDisc=?, " +
                    "SalEntryTime=? ,  SalExitTime=?  Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceDate", DateInvoice);
                cmd.Parameters.AddWithValue("@LdgCode", CodeParty);
                cmd.Parameters.AddWithValue("@OrderDate", DateOrder);
                cmd.Parameters.AddWithValue("@ChallanDate", DateChallan);
                cmd.Parameters.AddWithValue("@TptCode", CodeTpt);
                cmd.Parameters.AddWithValue("@LRDate", DateLR);
                cmd.Parameters.AddWithValue("@DiscPer", txtDiscountPer.Text);
                cmd.Parameters.AddWithValue("@DiscAmt", txtDiscountBill.Text);
                cmd.Parameters.AddWithValue("@TotalAmount", txtTotalAmount.Text);
                cmd.Parameters.AddWithValue("@Excise", txtExcise.Text);
                cmd.Parameters.AddWithValue("@Tax", txtTax.Text);
                cmd.Parameters.AddWithValue("@Freight", txtFreight.Text);
                cmd.Parameters.AddWithValue("@RoundOff", txtRound.Text);
                cmd.Parameters.AddWithValue("@GrandTotal", txtGrand.Text);
                cmd.Parameters.AddWithValue("@ExcCode", ExciseCode);
                cmd.Parameters.AddWithValue("@TaxCode", TaxCode);
                cmd.Parameters.AddWithValue("@FreightCode", FreightCode ?? "");
                cmd.Parameters.AddWithValue("@OtherCode", OtherCode);
                cmd.Parameters.AddWithValue("@MiscCode", MiscCode);
                cmd.Parameters.AddWithValue("@CashPName", cbCashParty.Text);
                cmd.Parameters.AddWithValue("@Series", Series);
                cmd.Parameters.AddWithValue("@TaxType", TaxType);
                cmd.Parameters.AddWithValue("@DoctCode", DoctCode);
                cmd.Parameters.AddWithValue("@DueDate", DueDt);
                cmd.Parameters.AddWithValue("@MRCode", MRCode);
                cmd.Parameters.AddWithValue("@ExtraCode", ExtraCode);
                cmd.Parameters.AddWithValue("@ItemWiseTotDisc", TotItmWiseDisc);
                cmd.Parameters.AddWithValue("@EntryTime", dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@ExitTime", dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                // These run in this order after the header update and before Commit. An exception
                // from any of them reaches the catch below, which also undoes the deletes and the
                // header update.
                SaleTaxExcSAVE();
                SaleParLedSAVE();
                SaleDetailModifyNew();
                OlTrSave.Commit();
                MessageBox.Show(" BILL Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // RefreshForm runs only after a successful commit; after a failure the form keeps
                // the edited values.
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Rollback brings back the rows deleted above, so the stored bill stays as it was
                // before the modify.
                OlTrSave.Rollback();
            }
        }
        /// <summary>
        /// Deletes the bill's line, product ledger and bundle rows on the open OlTrSave
        /// transaction, then calls SaleDetailSAVE once the old rows are gone. It depends on
        /// SaleBillChhModify having begun OlTrSave first.
        /// </summary>
        private void SaleDetailModifyNew()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            SQL = " Delete from tSaleDetail Where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            // Like the party ledger delete, product ledger rows match on transaction number,
            // company and year only, not on transaction type.
            SQL = " Delete from tProductLedger Where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            SQL = " Delete from tSaleBundleDetail Where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            SaleDetailSAVE();
        }
        /// <summary>
        /// Deletes the loaded bill after the confirmation, the OpDelete right and the freeze-date
        /// check; unlike MODIFY, there is no day limit. Errors from DeleteSaleCh arrive here
        /// through its rethrow, so the success message and RefreshForm are skipped when deletion
        /// fails.
        /// </summary>
        public void DELETE()
        {
            DialogResult result;
            try
            {
                if (StatusCheck)
                {
                    result = MessageBox.Show("Are you sure to Delete SALE BILL ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim() != "ADMIN")
                        {
                            DataRow row = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                            if (!Convert.ToBoolean(row["OpDelete"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // The invoice date must be later than DataFreezUpto, compared as full
                        // DateTime values including any time part.
                        if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                        {
                            DeleteSaleCh();
                            MessageBox.Show(" SALE BILL Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        else
                            throw new Exception("Data Freez Can't SAVE/MODIFY");
                    }
                }
                else
                    MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Removes the stored rows for the invoice number in one transaction. When CancelMode is
        /// true, the tSale header row is kept and only the ledger, detail, bundle, tax, excise and
        /// bill-adjust rows are removed. The bill number then stays on file with nothing posted
        /// against it.
        /// </summary>
        private void DeleteSaleCh()
        {
            try
            {
                OlTrSave = null;
                // The transaction is kept in OlTrSave so every delete below shares it and commits
                // together.
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                if (CancelMode == false)
                {
                    SQL = " Delete from tSale where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                    cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tSaleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@TranNo", txtInvoice.Text);
                cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                OlTrSave.Commit();
            }
            catch (Exception)
            {
                // Any failed delete rolls back all the earlier deletes, so the bill stays whole.
                // The error is passed on, so DELETE shows it and does not report the bill as
                // deleted.
                OlTrSave.Rollback();
                throw;
            }
        }
        public void CLOSE()
        {
            this.Close();
        }
        /// <summary>
        /// Shows the bill list after checking the OpShow right. A missing or duplicated rights row
        /// is reported as "User Rights Not Set" instead of Single's own error text. The outer catch
        /// prefixes every message with "Error In List".
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow row = null;
                if (GeneralClass.CurrUser.ToUpper().Trim() != "ADMIN")
                {
                    try
                    {
                        row = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where r["FormName"].ToString() == this.Name select r).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    if (Convert.ToBoolean(row["OpShow"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                // FillList clears dgv1, so when the entry grid has more than one row the user is
                // asked first; otherwise the list opens at once.
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult result = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)                    
                       FillList();                   
                }
                else
                    FillList();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Swaps the entry view for the list. It hides the ledger panel, empties the item, tax and
        /// excise grids, and places dgvList at the top with a fixed 987 by 555 size before fillGrid
        /// loads it. The cleared grids are not restored, so a bill still on screen is lost from the
        /// form.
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
    }

}
