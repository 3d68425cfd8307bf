/*
 * Rebuilds the bill-by-bill adjustment records for one party ledger of the current company, and
 * also reacts to the ledger filter combo. The rebuild reads the party's ledger rows in date order
 * and deletes that ledger's existing rows in tParLedgBillAdjust. Then, inside one OleDb
 * transaction, it walks the rows while keeping an in-memory list of open bills, where positive
 * amounts are unpaid debits and negative amounts are unapplied credits. Each debit or credit
 * either opens a new reference or is matched against open bills of the opposite sign. Every write
 * goes through one reused insert command whose parameters SetBillAdjustParameters rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmMultiEditing : Form,ICommon
    {
        /// <summary>
        /// Thirteen positional ? placeholders, with the literal ' ' after the ninth and the 0
        /// before the last; OleDb binds by position, so SetBillAdjustParameters must add exactly
        /// thirteen values in this order.
        /// </summary>
        private const string BillAdjustInsertSQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, ?, ?, ?, ?, ?, ' ', ?, ?, ?, 0, ?)";

        /// <summary>
        /// The ledger lookup and the select run outside the try, so a failure there is not caught
        /// or rolled back here. With no ledger rows, the delete still runs and is committed,
        /// leaving the ledger with no adjustment rows.
        /// </summary>
        private void ProcessOnAcToBillByBillForDebtors()
        {
            // First() throws when no row's Party matches the combo text; when several rows match,
            // the first one's LdgCode is used.
            var PlaLdgCodeTmp = dtLedgerForLdgBal.AsEnumerable()
                                    .Where(r => r["Party"].ToString() == cbLedgerLdgBal.Text)
                                    .Select(d => d["LdgCode"].ToString()).First();

            // Credit and Debit each add two columns, so one row can carry both; within a date,
            // rows with lower PLCredit come first.
            SQL = " Select PLTranType, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, (PLpTotal+PLCredit) as Credit, (PLsTotal+PLDebit) as Debit, FnYrCode from tPartyLedger " +
                  " Where PLLdgCode='" + PlaLdgCodeTmp + "' and CompId='" + GeneralClass.CompID + "' Order by PLTranDate, PLCredit ";
            
            DataTable dt1 = GeneralClass.SelectionQuery(SQL);

            decimal DrAmountTot = 0;
            // Running receivable balance: debits raise it and credits lower it, and a negative
            // value means unapplied credit is outstanding. Its sign and size choose the branch
            // each row takes.
            decimal CrAmountTot = 0;
            // Bill number of the latest debit that opened a new reference.
            string SRefDr = "";
            // Open bills in ledger order, holding BillNo and the remaining Amount. The matching
            // loops scan this list front to back, so older bills are settled first.
            DataTable dtAdjustBillByBill = new DataTable();
            dtAdjustBillByBill.Columns.Add("BillNo",typeof(string));
            dtAdjustBillByBill.Columns.Add("Amount", typeof(decimal));
            try
            {
                // Shared transaction field: every delete and insert below enlists in it, so Commit
                // or Rollback applies to the whole rebuild.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand Cmd = new OleDbCommand();
                Cmd.Connection = GeneralClass.con;
                Cmd.Transaction = OlTrSave;

                // Clears this ledger's previous adjustment rows so the rebuild starts empty; the
                // parameters added here are removed by the first SetBillAdjustParameters call on
                // the reused command.
                SQL = " Delete from tParLedgBillAdjust Where CompId=? and PlaLdgCode=? ";
                Cmd.CommandText = SQL;
                Cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                Cmd.Parameters.AddWithValue("?", PlaLdgCodeTmp);
                Cmd.ExecuteNonQuery();

                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // Drops fully settled bills before each row; scanning backwards keeps RemoveAt
                    // from skipping the row that slides into the removed index.
                    for (int j = dtAdjustBillByBill.Rows.Count - 1; j >= 0; j--)
                    {
                        if (Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) == 0)
                            dtAdjustBillByBill.Rows.RemoveAt(j);
                    }

                    string PLTranType = dt1.Rows[i]["PLTranType"].ToString();
                    DateTime PLTranDate = Convert.ToDateTime(dt1.Rows[i]["PLTranDate"]);
                    string InvoiceNo = dt1.Rows[i]["PLInvoiceNo"].ToString();
                    string InwardNo = dt1.Rows[i]["PLInwardNo"].ToString();
                    // The bill number is the inward number unless that value is "0" after
                    // trimming, in which case it stays the invoice number.
                    string BillNo = dt1.Rows[i]["PLInvoiceNo"].ToString();
                    if (!dt1.Rows[i]["PLInwardNo"].ToString().Trim().Equals("0"))
                        BillNo = dt1.Rows[i]["PLInwardNo"].ToString();
                    decimal Credit = Convert.ToDecimal(dt1.Rows[i]["Credit"]);
                    decimal Debit = Convert.ToDecimal(dt1.Rows[i]["Debit"]);
                    string ref_ = "New Ref";

                    // IsFliter false means CrAmountTot already took this row's net just below, so
                    // the branches must not apply it a second time.
                    bool IsFliter = true;
                    DrAmountTot -= Credit;
                    DrAmountTot += Debit;
                    // When the balance is exactly zero, the row's net is applied at once. Example:
                    // a first row with debit 1000 makes CrAmountTot 1000, while a first row with
                    // credit 300 makes it -300 and sends that credit to the new-reference branch
                    // below.
                    if (CrAmountTot == 0)
                    {
                        CrAmountTot -= Credit;
                        CrAmountTot += Debit;
                        IsFliter = false;
                    }
                    // Rows whose credit equals debit, including all-zero rows, write nothing. Any
                    // nonzero debit takes the debit branch even when the row also has a credit,
                    // which is then only written as a column value.
                    if (Credit == Debit ) continue;

                    if (Debit != 0 )
                    {
                        
                        // No advance is outstanding, so the whole debit becomes a New Ref bill.
                        // Example: balance 0 and debit 1000 give a 1000 open bill and a balance of
                        // 1000.
                        if (CrAmountTot >= 0)
                        {
                            SQL = BillAdjustInsertSQL;
                            Cmd.CommandText = SQL;
                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, Credit, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                            Cmd.ExecuteNonQuery();
                            DrAmountTot = 0;
                            SRefDr = BillNo;
                            dtAdjustBillByBill.Rows.Add(new object[] { BillNo, Debit });
                            if (IsFliter) CrAmountTot += Debit;
                        }
                        else
                        {

                            // Advance credit is outstanding. Example: balance -300 and debit 1000
                            // give newDebitAmt 700, which becomes a New Ref bill, and the balance
                            // becomes 700; then 300 is written as Adj Ref against the -300 credit
                            // bill, bringing it to zero.
                            bool IsNewInvoice = false;
                            decimal newDebitAmt = Debit + CrAmountTot;

                            // Taken only when the debit is at least the advance, so the leftover
                            // newDebitAmt is zero or more.
                            if (-CrAmountTot <= Debit)
                            {
                                InvoiceNo = BillNo;
                                ref_ = "New Ref";

                                SQL = BillAdjustInsertSQL;
                                Cmd.CommandText = SQL;
                                SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, Credit, newDebitAmt, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                Cmd.ExecuteNonQuery();
                                SRefDr = InvoiceNo;
                                dtAdjustBillByBill.Rows.Add(new object[] { InvoiceNo, newDebitAmt });
                                if (IsFliter) CrAmountTot += Debit;
                                IsNewInvoice = true;
                            }
                            // Without a new bill the whole debit is applied to credits. Example:
                            // balance -500 and debit 200 give newEntry 200, written as Adj Ref
                            // against the -500 credit bill, which leaves that bill and the balance
                            // at -300.
                            decimal newEntry = 0;
                            if (-CrAmountTot <= Debit)
                            {
                                newEntry = newDebitAmt - Debit;
                                Debit = -CrAmountTot;
                                ref_ = "Adj Ref";
                            }
                            else
                            {
                                newEntry = Debit;
                                ref_ = "Adj Ref";
                            }
                            // After a new bill is opened, newEntry holds the absorbed amount negated,
                            // so it is turned positive here for the matching loop below.
                            if (IsNewInvoice) newEntry = -newEntry;
                            // Applies newEntry to unapplied credits in list order, each slice
                            // capped at both the credit's size and what is left. The balance is
                            // raised here only when no new bill was opened, since that path
                            // already added the whole debit.
                            for (int j = 0; j < dtAdjustBillByBill.Rows.Count; j++)
                            {
                                if (newEntry > 0 && Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) < 0)
                                {

                                    decimal EntryForSale = -Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]);
                                    if (EntryForSale > newEntry)
                                        EntryForSale = newEntry;
                                    // Both arms write the same Adj Ref row and lower the credit
                                    // bill by the slice; only the else arm cuts Debit by the
                                    // slice, so later credit bills are tested against the part
                                    // still unmatched.
                                    if (Debit <= EntryForSale)
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        newEntry -= EntryForSale;

                                        SQL = BillAdjustInsertSQL;
                                        Cmd.CommandText = SQL;
                                        SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, Credit, EntryForSale, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                        Cmd.ExecuteNonQuery();
                                        dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) + EntryForSale;
                                        if (!IsNewInvoice) CrAmountTot += EntryForSale;
                                    }
                                    else
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        newEntry -= EntryForSale;

                                        SQL = BillAdjustInsertSQL;
                                        Cmd.CommandText = SQL;
                                        SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, Credit, EntryForSale, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                        Cmd.ExecuteNonQuery();
                                        dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) + EntryForSale;
                                        if (!IsNewInvoice) CrAmountTot += EntryForSale;
                                        Debit -= EntryForSale;
                                    }

                                }
                            }
                        }
                    }
                    else if (Credit != 0)
                    {
                        // Part of this credit still to be spread across open debit bills.
                        decimal newCredit = Credit;
                        // The receivable covers the whole credit, so it is spread over positive
                        // bills from the oldest. Example: with bills of 1000 and 500 and a credit
                        // of 1200, 1000 settles the first bill and the remaining 200 leaves the
                        // second at 300.
                        if (Credit <= CrAmountTot)
                        {
                            if (IsFliter) CrAmountTot -= Credit;
                            InvoiceNo = SRefDr;
                            ref_ = "Adj Ref";
                            for (int j = 0; j < dtAdjustBillByBill.Rows.Count; j++)
                            {
                                // Only positive (debit) bills take a credit; a credit reference
                                // left open is passed over.
                                if (newCredit > 0 && Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) > 0)
                                {

                                    decimal EntryForSale = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]);
                                    if (EntryForSale > newCredit)
                                        EntryForSale = newCredit;
                                    // Whichever arm runs, the slice written in the credit column
                                    // is the bill amount capped at the credit still to spread, and
                                    // the bill is lowered by that slice.
                                    if (Credit <= EntryForSale)
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        newCredit -= EntryForSale;
                                        SQL = BillAdjustInsertSQL;
                                        Cmd.CommandText = SQL;
                                        SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, EntryForSale, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                        Cmd.ExecuteNonQuery();
                                        dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - EntryForSale;
                                    }
                                    else
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        if (EntryForSale <= newCredit)
                                        {
                                            SQL = BillAdjustInsertSQL;
                                            Cmd.CommandText = SQL;
                                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, EntryForSale, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                            Cmd.ExecuteNonQuery();
                                            dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - EntryForSale;
                                            newCredit -= EntryForSale;
                                        }
                                        else
                                        {
                                            SQL = BillAdjustInsertSQL;
                                            Cmd.CommandText = SQL;
                                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, newCredit, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                            Cmd.ExecuteNonQuery();
                                            dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - newCredit;
                                            newCredit = 0;
                                        }
                                    }

                                }
                                // Stops once the credit is used up, leaving later bills untouched.
                                if (newCredit == 0)
                                    break;
                            }
                        }
                        else
                        {
                            // The credit is larger than the receivable. Example: with one open
                            // bill of 400, balance 400 and credit 1000, 400 settles the bill as
                            // Adj Ref and the excess 600 becomes a New Ref credit bill of -600,
                            // leaving the balance at -600. When the balance was zero or negative,
                            // the whole credit becomes the new bill.
                            decimal NewInvoiceWithCr = Credit;
                            if (CrAmountTot > 0)
                                NewInvoiceWithCr = Credit - CrAmountTot;
                            // Only the old positive receivable is spread over open bills; when it
                            // is zero or negative, the loop below writes nothing.
                            newCredit = CrAmountTot;
                            if (IsFliter) CrAmountTot -= Credit;
                            InvoiceNo = SRefDr;
                            ref_ = "Adj Ref";
                            for (int j = 0; j < dtAdjustBillByBill.Rows.Count; j++)
                            {
                                if (newCredit > 0 && Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) > 0)
                                {

                                    decimal EntryForSale = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]);
                                    if (EntryForSale > newCredit)
                                        EntryForSale = newCredit;
                                    if (Credit <= EntryForSale)
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        newCredit -= EntryForSale;

                                        SQL = BillAdjustInsertSQL;
                                        Cmd.CommandText = SQL;
                                        SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, EntryForSale, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                        Cmd.ExecuteNonQuery();
                                        dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - EntryForSale;
                                    }
                                    else
                                    {
                                        InvoiceNo = dtAdjustBillByBill.Rows[j]["BillNo"].ToString();
                                        if (EntryForSale <= newCredit)
                                        {
                                            SQL = BillAdjustInsertSQL;
                                            Cmd.CommandText = SQL;
                                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, EntryForSale, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                            Cmd.ExecuteNonQuery();
                                            dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - EntryForSale;
                                            newCredit -= EntryForSale;
                                        }
                                        else
                                        {
                                            SQL = BillAdjustInsertSQL;
                                            Cmd.CommandText = SQL;
                                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, newCredit, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                                            Cmd.ExecuteNonQuery();
                                            dtAdjustBillByBill.Rows[j]["Amount"] = Convert.ToDecimal(dtAdjustBillByBill.Rows[j]["Amount"]) - newCredit;
                                            newCredit = 0;
                                        }
                                    }

                                }
                            }
                            // The excess credit opens its own reference under this row's bill
                            // number and is kept as a negative open bill, so later debits can
                            // absorb it.
                            InvoiceNo = BillNo;
                            ref_ = "New Ref";

                            SQL = BillAdjustInsertSQL;
                            Cmd.CommandText = SQL;
                            SetBillAdjustParameters(Cmd, PLTranType, PlaLdgCodeTmp, InvoiceNo, InwardNo, BillNo, PLTranDate, NewInvoiceWithCr, Debit, ref_, dt1.Rows[0]["FnYrCode"].ToString());
                            Cmd.ExecuteNonQuery();

                            dtAdjustBillByBill.Rows.Add(new object[] { BillNo, -NewInvoiceWithCr });
                            newCredit = 0;

                        }

                    }

                }
                // Commit happens only after every ledger row is processed; the success message
                // follows it.
                OlTrSave.Commit();
                MessageBox.Show("Successfully updated", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // A failure in the delete or any insert shows the exception text and undoes all of
                // this run's writes, so the previous adjustment rows stay in place.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }



        }

        /// <summary>
        /// Rebuilds the parameters for one BillAdjustInsertSQL row. Clearing first is needed
        /// because the same command is reused for every insert. The transaction date fills three
        /// slots as a yyyy-MM-dd string. Every caller passes the first ledger row's FnYrCode, so
        /// all rows of a rebuild carry that one value.
        /// </summary>
        private void SetBillAdjustParameters(OleDbCommand Cmd, string PLTranType, string PlaLdgCode, string InvoiceNo, string InwardNo, string BillNo, DateTime PLTranDate, decimal Credit, decimal Debit, string ref_, string FnYrCode)
        {
            string TranDate = PLTranDate.ToString("yyyy-MM-dd");
            Cmd.Parameters.Clear();
            Cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            Cmd.Parameters.AddWithValue("?", PLTranType);
            Cmd.Parameters.AddWithValue("?", PlaLdgCode);
            Cmd.Parameters.AddWithValue("?", InvoiceNo);
            Cmd.Parameters.AddWithValue("?", InwardNo);
            Cmd.Parameters.AddWithValue("?", BillNo);
            Cmd.Parameters.AddWithValue("?", TranDate);
            Cmd.Parameters.AddWithValue("?", Credit);
            Cmd.Parameters.AddWithValue("?", Debit);
            Cmd.Parameters.AddWithValue("?", ref_);
            Cmd.Parameters.AddWithValue("?", TranDate);
            Cmd.Parameters.AddWithValue("?", FnYrCode);
            Cmd.Parameters.AddWithValue("?", TranDate);
        }

        /// <summary>
        /// Clears the ledger grid on every change, then loads choices for the selected index; with
        /// no selection, or an index other than 0 or 1, only the clear happens.
        /// </summary>
        private void cbFilterOnLedg_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvLedger.Rows.Clear();
            if (cbFilterOnLedg.SelectedIndex < 0) return;
            // Index 0 binds the registration-style GST type list, calls fillAcGroupForLedger and
            // selects the first update type.
            if (cbFilterOnLedg.SelectedIndex == 0)
            {
                List<string> GstTypesList = new List<string>();
                GstTypesList.Add("REGISTERED");
                GstTypesList.Add("UNREGISTERED");
                GstTypesList.Add("COMPOSITION");
                GstTypesList.Add("OTHERS");
                DcGstType.DataSource = GstTypesList;
                fillAcGroupForLedger();
                cbUpdateTypeLedg.SelectedIndex = 0;
            }
            else if (cbFilterOnLedg.SelectedIndex == 1)
            {
                // Index 1 selects the second update type and replaces the account group items and
                // the GST type list with fixed values.
                cbUpdateTypeLedg.SelectedIndex = 1;
                cbAcGroup.Items.Clear();
                cbAcGroup.Items.Add("General");
                cbAcGroup.Items.Add("Party");
                cbAcGroup.Items.Add("Vehicle");
                cbAcGroup.Items.Add("Self Vehicle");
                cbAcGroup.Items.Add("Broker");
                cbAcGroup.Items.Add("Consignee");
                List<string> GstTypesList = new List<string>();
                GstTypesList.Add("Not Applicable");
                GstTypesList.Add("Individual");
                GstTypesList.Add("Company");

                DcGstType.DataSource = GstTypesList;
            }

        }
    }
}
