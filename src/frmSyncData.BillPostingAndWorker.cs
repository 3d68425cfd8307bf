/*
 * Posts a sale bill's GST split, party, round-off and bill-adjustment entries into the ledger
 * tables, cancels a bill by flagging its header and deleting its dependent rows, and runs a
 * timer-driven background upload. SaleTaxExcSaveGST and SaleParLedSAVE run their statements under
 * the static transaction OlTrSave on GeneralClass.con. They do not begin, commit or roll it back,
 * so the caller must do all three. They also read the static tables dtTaxDet and dtTaxMasters and
 * the static StateNo, and overwrite the static SQL and AcTranType strings.
 * DeleteBillsWhichAreCancelled begins and ends its own transaction in that same field. The timer
 * starts the worker only when it is idle; the worker waits, uploads and reports back to the UI
 * thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSyncData : Form, ICommon
    {
        /// <summary>
        /// OleDb binds parameters by position, not by name, so the values must come in the order of
        /// the ? marks in CommandText. Clearing first lets one command object be reused for each
        /// statement. A null becomes an empty string, while DBNull.Value is not null and passes
        /// through unchanged.
        /// </summary>
        private static void SetSqlParameters(System.Data.OleDb.OleDbCommand oCmd, params object[] values)
        {
            oCmd.Parameters.Clear();
            foreach (object value in values)
                oCmd.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        public static void SaleTaxExcSaveGST(string BillNo, string BillDate)
        {
            System.Data.OleDb.OleDbCommand oCmd = new System.Data.OleDb.OleDbCommand();
            oCmd.Connection = GeneralClass.con;
            // The connection holds a pending transaction, so the command must carry it or
            // ExecuteNonQuery throws. OlTrSave must already be begun on GeneralClass.con by the
            // caller.
            oCmd.Transaction = OlTrSave;

            // The comparison is exact and case-sensitive, so any value other than "PROD" posts
            // nothing.
            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int k = 0; k < dtTaxDet.Rows.Count; k++)
                {
                    // Tax detail row k is paired with the master row of its tax code. Single
                    // throws when no row or more than one row matches.
                    var saleTaxModel = from d in dtTaxMasters.AsEnumerable() where (d["TaxCode"].ToString() == dtTaxDet.Rows[k]["TaxCode"].ToString()) select d;
                    string AmountLedger = saleTaxModel.Single()["Amount"].ToString();
                    string TaxLedger = saleTaxModel.Single()["Tax"].ToString();
                    string _CgstAmtCode = saleTaxModel.Single()["CgstAmtCode"].ToString();
                    string _CgstTaxCode = saleTaxModel.Single()["CgstTaxCode"].ToString();
                    string _IgstAmtCode = saleTaxModel.Single()["IgstAmtCode"].ToString();
                    string _IgstTaxCode = saleTaxModel.Single()["IgstTaxCode"].ToString();
                    string _CessTaxCode = saleTaxModel.Single()["CessTaxCode"].ToString();

                    // When the company's state number equals StateNo, the tax is split into two
                    // halves plus cess. Otherwise the whole tax goes in one row against the Igst
                    // ledger codes.
                    if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    {
                        decimal TaxableAmt = 0, CgstAmt = 0, SgstAmt = 0, IgstAmt = 0, CessAmt = 0;
                        TaxableAmt = Convert.ToDecimal(dtTaxDet.Rows[k]["TaxOnAmt"]);
                        // Decimal halving is exact and nothing is rounded here. A TaxAmt of 180.05
                        // gives 90.025 for each half, and the two halves still add up to TaxAmt.
                        CgstAmt = Convert.ToDecimal(dtTaxDet.Rows[k]["TaxAmt"]) / 2;
                        SgstAmt = Convert.ToDecimal(dtTaxDet.Rows[k]["TaxAmt"]) / 2;
                        CessAmt = Convert.ToDecimal(dtTaxDet.Rows[k]["CessAmt"]);

                        AcTranType = "Sale Amount";
                        // With no column list, the values map by the table's column order. 0.00
                        // concatenates as "0", so the literals fill fixed columns and the amount
                        // is the tenth value. The eight ? marks match the eight arguments below.
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, AmountLedger, BillNo, BillNo, BillDate, TaxableAmt, GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?, " + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, TaxLedger, BillNo, BillNo, BillDate, CgstAmt, GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?, " + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        // The second half is posted against the ledger code from the master's
                        // CgstTaxCode column, while the first half went to the code in its Tax
                        // column.
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, _CgstTaxCode, BillNo, BillNo, BillDate, SgstAmt, GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                        // TaxName comes from the same master row, so each cess row is labelled
                        // with that tax's name.
                        AcTranType = "Sale Cess " + (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == dtTaxDet.Rows[k]["TaxCode"].ToString() select d["TaxName"].ToString()).First(); ;
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?, " + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, _CessTaxCode, BillNo, BillNo, BillDate, CessAmt, GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                    }
                    else
                    {
                        // The full TaxOnAmt goes to the IgstAmtCode ledger instead of the Amount
                        // ledger. The raw row objects are passed without conversion to decimal.
                        AcTranType = "Sale Amount";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, _IgstAmtCode, BillNo, BillNo, BillDate, dtTaxDet.Rows[k]["TaxOnAmt"], GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?, " + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, _IgstTaxCode, BillNo, BillNo, BillDate, dtTaxDet.Rows[k]["TaxAmt"], GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();

                        AcTranType = "Sale Cess " + (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == dtTaxDet.Rows[k]["TaxCode"].ToString() select d["TaxName"].ToString()).First(); ;
                        SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?, " + 0.00 + "," + 0.00 + "," +
                            "?,  " + 0.00 + ",?) ";
                        oCmd.CommandText = SQL;
                        SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, _CessTaxCode, BillNo, BillNo, BillDate, dtTaxDet.Rows[k]["CessAmt"], GeneralClass.FnYrCode);
                        oCmd.ExecuteNonQuery();
                    }
                }

                // One tTaxSale row is written per tax detail row. i is spliced in as a literal
                // zero-based serial, so a bill with three tax codes gets 0, 1 and 2. These rows
                // run after all ledger rows, in the same transaction.
                for (int i = 0; i < dtTaxDet.Rows.Count; i++)
                {
                    SQL = " Insert into tTaxSale values (?,?," + i + ",?, ?" +
                        ", ?,?, ?)";
                    oCmd.CommandText = SQL;
                    SetSqlParameters(oCmd, GeneralClass.CompID, BillNo, dtTaxDet.Rows[i]["TaxCode"].ToString(), dtTaxDet.Rows[i]["TaxOnAmt"],
                        dtTaxDet.Rows[i]["TaxAmt"], GeneralClass.FnYrCode, dtTaxDet.Rows[i]["CessAmt"]);
                    oCmd.ExecuteNonQuery();
                }

            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
            }
        }

        /// <summary>
        /// Writes a "New Ref" bill-adjustment row and a party sale row, both for GrandTot, plus a
        /// round-off row for Roff. Like SaleTaxExcSaveGST, it needs OlTrSave to be begun and left
        /// for the caller to commit.
        /// </summary>
        public static void SaleParLedSAVE(string BillNo, string BillDate, string CodePartyy, decimal GrandTot, decimal Roff)
        {
            System.Data.OleDb.OleDbCommand oCmd = new System.Data.OleDb.OleDbCommand();
            oCmd.Connection = GeneralClass.con;
            oCmd.Transaction = OlTrSave;

            AcTranType = "Sale";
            DateTime d = Convert.ToDateTime(BillDate);
            // Convert.ToDateTime parses with the current culture and throws FormatException before
            // any insert runs. Month and day are not zero-padded, so month 3 and day 5 end the
            // string in "-3-5".
            string TrnDate = d.Year + "-" + d.Month + "-" + d.Day;

            // The twelve ? marks take GrandTot twice. The narration is built as the bill number, "
            // Dt. " and the date in dd-MM-yyyy form.
            SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + ",?, ?,'New Ref', ?,?,?,?) ";
            oCmd.CommandText = SQL;
            SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, CodePartyy, BillNo, BillNo, BillDate, GrandTot,
                BillNo + " Dt. " + Convert.ToDateTime(BillDate).ToString("dd-MM-yyyy"), BillDate, GeneralClass.FnYrCode, GrandTot, TrnDate);
            oCmd.ExecuteNonQuery();

            AcTranType = "Round Off";
            SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 + "," + 0.00 + "," + 
                "?," + 0.00 + ",? ) ";
            oCmd.CommandText = SQL;
            // Roff sits in the tenth value like the sale and tax rows. It is posted to
            // RoundOffLedgerCode even when it is zero.
            SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, GeneralClass.RoundOffLedgerCode, BillNo, BillNo, BillDate, Roff, GeneralClass.FnYrCode);
            oCmd.ExecuteNonQuery();

            AcTranType = "Sale";
            // Here the amount is the ninth value, one position earlier than in the other
            // tPartyLedger inserts. That places the party's GrandTot in a different amount column
            // from the sale and tax rows.
            SQL = " Insert into tPartyLedger values (?,?,?,?, '" + 0 + "',?,?," + 0.00 +
                ",?," + 0.00 + "," + 0.00 + ",?) ";
            oCmd.CommandText = SQL;
            SetSqlParameters(oCmd, GeneralClass.CompID, AcTranType, CodePartyy, BillNo, BillNo, BillDate, GrandTot, GeneralClass.FnYrCode);
            oCmd.ExecuteNonQuery();
        }

        public static void DeleteBillsWhichAreCancelled(string BillNo)
        {
            try
            {
                // This overwrites the shared OlTrSave, so it must not run while a posting sequence
                // is still using that field.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                System.Data.OleDb.OleDbCommand oCmd = new System.Data.OleDb.OleDbCommand();
                oCmd.Connection = GeneralClass.con;
                oCmd.Transaction = OlTrSave;

                // The tSale header is kept and flagged as CANCEL, while every child table is
                // purged. Each statement is keyed by invoice number, company and financial year.
                SQL = " Update tSale Set SalSaleType='CANCEL' Where SalInvoiceNo=? and CompId=?  and FnYrCode=? ";

                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                AcTranType = "Receipt Ag. Sale";
                // Bank reconciliation rows are matched by the transaction type "Receipt Ag. Sale"
                // together with the bill number.
                SQL = " Delete from tBankReconciliation Where BrTranType=? and BrTranNo=? and  CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, AcTranType, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                // Only the transaction number is matched, so every tPartyLedger row for this bill
                // in this company and year is removed whatever its AcTranType. That includes the
                // sale, tax, cess and round-off rows from the posting methods.
                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                // The setting must be exactly the string "True" for serial rows to be deleted.
                if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                {
                    SQL = " Delete from tSaleDetailSerialOnRetail Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                    oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();
                }

                SQL = " Delete from tSaleCrNotesAdjust Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallment Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallmentDetails Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleOtherCharges Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                SQL = " Delete from tSaleDetailStaffWiseInc Where SalInvoiceNo=? and CompID=? and FnYrCode=? ";
                oCmd.CommandText = SQL; SetSqlParameters(oCmd, BillNo, GeneralClass.CompID, GeneralClass.FnYrCode); oCmd.ExecuteNonQuery();

                // The commit happens only after every statement has succeeded; any failure jumps
                // to the catch and rolls all of them back.
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, not rethrown, so the caller cannot tell a
                // failed cancel from a successful one.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }

        private void btnSaveBillsFromOnline_Click(object sender, EventArgs e)
        {
            DialogResult diag = MessageBox.Show("Do You Want To Save Bills from Online Server ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (diag == DialogResult.Yes)
            {
                // The success message appears whenever this call returns without throwing; no
                // result is checked.
                ShowBillsFromOnlineServerAndSaveAlso();
                MessageBox.Show("Bills Saved !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending. The sleep and upload never poll it, so
            // the current run finishes its work first, and DoWork then marks it as cancelled.
            if (backgroundWorker1.IsBusy && backgroundWorker1.WorkerSupportsCancellation) backgroundWorker1.CancelAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // The timer passes the int 2000. Starting the worker with anything that is not a boxed
            // int makes this cast throw InvalidCastException.
            int argument = (int)e.Argument;
            e.Result = BackgroundProcessLogicMethod(worker, argument);
            // Checking after the work lets a Stop pressed during the run end it as cancelled.
            // RunWorkerCompleted then reports the cancellation and never reads e.Result.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
        }

        private int BackgroundProcessLogicMethod(BackgroundWorker bw, int a)
        {
            int result = 0;
            // The twenty-second sleep blocks only the worker thread. The upload and the message
            // box that follow also run on that thread, not on the UI thread.
            System.Threading.Thread.Sleep(20000);
            ShowDataForUploadAndUploadAlso();								 
            MessageBox.Show("Data Uploaded");
            // The result is always 0, so a normal completion shows "0".
            return result;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result throws when the run was cancelled or failed, so Cancelled and Error
            // are tested first. An exception thrown in DoWork arrives here as e.Error.
            if (e.Cancelled) MessageBox.Show("Operation was canceled");
            else if (e.Error != null) MessageBox.Show(e.Error.Message);
            else MessageBox.Show(e.Result.ToString());
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws InvalidOperationException if the previous run is still busy; a
            // tick arriving within the twenty-second sleep plus upload time of the last run is
            // skipped.
            if (!backgroundWorker1.IsBusy) backgroundWorker1.RunWorkerAsync(2000);
        }

        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter matches; Shift+Enter does
            // nothing.
            if (e.KeyData == Keys.Enter) dtpBillsTo.Focus();
        }
      
        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            // Together with the From picker's handler, pressing Enter twice moves to this picker
            // and then runs the bill query.
            if (e.KeyData == Keys.Enter) ShowBillsFromOnlineServerForEvvaNex();
        }
    }
}
