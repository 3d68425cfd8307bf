/*
 * Modifies a saved purchase entry, a purchase challan or a replacement record. MODIFY checks the
 * mode, asks for confirmation and checks user rights and the edit-day limit. It then turns
 * combo-box names into codes held in form fields, validates, and sends the work to the path chosen
 * by the header text. Purchase and challan changes run inside the shared transaction OlTrSave. It
 * is begun here and must exist before ModifyPurChallanNew and SaveTaxExcChallan run, since both
 * attach their commands to it. The three static helpers bind values by position to the "?"
 * placeholders of OleDb SQL.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;

using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ServiceProcess;

namespace DRATAVIO
{
    public partial class frmPurchase : Form,ICommon
    {
        private static void SetCommandParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            for (int p = 0; p < values.Length; p++)
                command.Parameters.AddWithValue("@p" + p, values[p] ?? string.Empty);
        }

        /// <summary>
        /// Runs a parameterised SELECT on the shared connection and returns every row in a new
        /// DataTable. An empty result gives a table with no rows rather than null. No transaction
        /// is set on the command, and MODIFY calls it only before OlTrSave is begun.
        /// </summary>
        private static DataTable SelectWithParameters(string sql, params object[] values)
        {
            using (OleDbCommand command = new OleDbCommand(sql, GeneralClass.con))
            {
                SetCommandParameters(command, values);
                DataTable table = new DataTable();
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Returns the first column of the first row of a parameterised query. The caller converts
        /// the object it gets back, so a missing row makes that conversion fail.
        /// </summary>
        private static object ScalarWithParameters(string sql, params object[] values)
        {
            using (OleDbCommand command = new OleDbCommand(sql, GeneralClass.con))
            {
                SetCommandParameters(command, values);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Writes one tax row and one excise row for each grid row, using the open transaction
        /// OlTrSave. ModifyPurChallanNew has already deleted the old rows, so these inserts replace
        /// them instead of adding to them.
        /// </summary>
        private void SaveTaxExcChallan()
        {
            OleDbCommand cmmd = new OleDbCommand();
            cmmd.Connection = GeneralClass.con;
            cmmd.Transaction = OlTrSave;
            // For "PROD" companies each grid row carries its own code and amounts. For other
            // companies the code comes from the combo box and the amounts from form totals.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Stops one short of RowCount, so the final row of the grid is never written.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // Looks up the cell value in the tax master and returns that same code.
                    // First() throws if the code is not in the master, which stops the save and
                    // leads to a rollback in MODIFY.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == dgvTaxDetails.Rows[i].Cells[1].Value.ToString()).
                             Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxPurCh values (?,?,?,?, ?, ?,?)";
                    cmmd.CommandText = SQL;
                    // Seven values in column order: company, inward number, row index i as the
                    // line number, code, the amount from cell 1, the amount from cell 2, and the
                    // financial year.
                    SetCommandParameters(cmmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), i, CodeTax,
                        dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmmd.ExecuteNonQuery();
                }
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == dgvExciseDetails.Rows[i].Cells[1].Value.ToString()).
                             Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcPurCh values (?,?,?,?, ?, ?,?)";
                    cmmd.CommandText = SQL;
                    SetCommandParameters(cmmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), i, CodeExcise,
                        dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmmd.ExecuteNonQuery();
                }
            }
            else
            {
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // The same combo-selected tax code is used on every iteration, so rows differ
                    // only in the index i.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).
                             Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxPurCh values (?,?,?,?, ?, ?,?)";
                    cmmd.CommandText = SQL;
                    // The amounts come from form totals, not from grid cells, so every row
                    // inserted in this loop has the same values.
                    SetCommandParameters(cmmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), i, CodeTax,
                        txtTotalAmount.Text, txtTax.Text, GeneralClass.FnYrCode);
                    cmmd.ExecuteNonQuery();
                }
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text.ToString()).
                             Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcPurCh values (?,?,?,?, ?, ?,?)";
                    cmmd.CommandText = SQL;
                    SetCommandParameters(cmmd, GeneralClass.CompID, txtInwardNo.Text.Trim(), i, CodeExcise,
                        txtTotalAmount.Text, txtExcise.Text, GeneralClass.FnYrCode);
                    cmmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Replaces a challan in place. It deletes the challan's detail, product-ledger, serial,
        /// tax and excise rows, updates the header row, and then writes the detail and tax/excise
        /// rows again. Every statement runs on OlTrSave, so if any step fails the caller rolls back
        /// all of them together.
        /// </summary>
        private void ModifyPurChallanNew()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tPurChallanDetail where PchInwardNo=?  and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            SetCommandParameters(cmd, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // Product-ledger rows are matched on PrdlTranNo equal to the inward number, so any
            // ledger entries this challan posted are removed before the save writes them again.
            SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            SetCommandParameters(cmd, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tPurSerialDetail Where PurInwardNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            SetCommandParameters(cmd, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tTaxPurCh Where PchInwardNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            SetCommandParameters(cmd, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tExcPurCh Where PchInwardNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            SetCommandParameters(cmd, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // The statement has 35 placeholders: 32 SET columns, then inward number, company and
            // year in the WHERE clause. The argument list below must keep exactly that order.
            SQL = " Update tPurChallan set PchInwardDate=?, PchChallanNo=?, PchChallanDate=?, " +
               " PchLdgCode=?, PchOrderNo=?, PchOrderDate=?, PchChNo=?, PchChDate=?, " +
               " PchTptCode=?, PchWayBill=?, PchBox=?,  PchWeight=?, PchLRNo=?, " +
               " PchLRDate=?, PchRemarks=?,  PchDiscPer=?, PchDiscAmt=?, PchTotalAmount=?, " +
               " PchExcise=?, PchTax=?, PchFreight=?, PchOther=?,  PchMisc=?, PchRoundOff=?, PchGrandTotal=?, " +
               "PchExcCode=?,  PchTaxCode=?, PchFreightCode=?, PchOtherCode=?, PchMiscCode=?, " +
               "  PchTcsCode=?, PchTcs=?  Where PchInwardNo=? and CompId=?  and FnYrCode=? ";

            cmd.CommandText = SQL;
            SetCommandParameters(cmd, DateInward, txtInvoiceNo.Text.Trim(), DateInvoice,
                CodeParty, txtOrderNo.Text, DateOrder, txtChallanNo.Text, DateChallan,
                CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text,
                DateLR, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text,
                txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text,
                ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode,
                CodeTcs, txtTaxTCS.Text, txtInwardNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            // Runs after the header update and the deletes, so the new detail rows go into tables
            // already cleared for this inward number.
            SavePurChallanDetail();
            SaveTaxExcChallan();
        }

        /// <summary>
        /// Entry point for the modify action. Any exception thrown before a transaction starts,
        /// including the rights and lock checks, is shown by the outer catch with a "Stop" title.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // StatusCheck false means the form holds a new, unsaved entry, so there is nothing
                // to modify.
                if (StatusCheck == false)
                {
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    DialogResult res = DialogResult.Yes;
                    // In AllBillsReSaveMode res stays Yes, so a batch re-save runs with no prompt.
                    if(AllBillsReSaveMode==false) res = MessageBox.Show("Are you sure to MODIFY  " + lblHeader.Text + " ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // Only a user named ADMIN, compared after trimming and upper-casing, skips
                        // the rights and day-limit checks.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws unless there is exactly one rights row for this
                            // form's name, and that blocks the change.
                            DataRow dR1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dR1["OpModify"])==false) throw new Exception("You Are Not Authorised To Use This Option");
                            int LockDt=Convert.ToInt32(dR1["OpModifyDays"]);
                            DateTime dtBillDate= DateTime.Now ;
                            // dtBillDate is read from the stored record only for goods receipts.
                            // For other headers it stays at the current time, so dtDiff is 0.
                            if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                            {
                                if (cbPurcType.SelectedIndex == 0)
                                    dtBillDate = Convert.ToDateTime(ScalarWithParameters("Select PurInwardDate from tPurchase Where PurInwardNo=? ", txtInwardNo.Text));
                                else
                                    dtBillDate = Convert.ToDateTime(ScalarWithParameters("Select PchInwardDate from tPurChallan Where PchInwardNo=? ", txtInwardNo.Text));
                            }
                            // TimeSpan.Days drops the partial day. With OpModifyDays = 7, a bill
                            // entered 10 days ago gives 10 > 7 and is refused, while one entered 7
                            // days ago is allowed.
                            int dtDiff = (System.DateTime.Now - dtBillDate).Days;
                            if (dtDiff > LockDt) throw new Exception(" Modification not allowed after " + LockDt + " Day(s) From Entry Date ");
                        }

                        // Discounts and costs are recalculated before any value is read for
                        // saving, so the stored totals match the grid.
                        DiscCalc();
                        cCostOth = CostCalc();
                        AcTranType = "";
                        // Builds year-month-day text with no zero padding, so month 3, day 5 gives
                        // "-3-5" after the year. These strings are later bound as the date
                        // parameters.
                        DateInward = dtpInwardDate.Value.Year + "-" + dtpInwardDate.Value.Month + "-" + dtpInwardDate.Value.Day;
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                        // Each code is looked up only when its combo box has text. When the box is
                        // blank, the field keeps whatever value it already held. First() throws if
                        // the text matches no master row.
                        if (cbTransporter.Text.Trim() != "")
                            CodeTpt = dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString().Trim() == cbTransporter.Text.Trim()).Select(d => d["TptCode"]).First().ToString();

                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString().Trim() == cbTax.Text.Trim()).Select(d => d["TaxCode"]).First().ToString();

                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString().Trim() == cbExcise.Text.Trim()).Select(d => d["ExcCode"]).First().ToString();
                        
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString().Trim() == cbFreight.Text.Trim()).Select(d => d["LdgCode"]).First().ToString();
                        
                        if (cbOther.Text.Trim() != "")
                            OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString().Trim() == cbOther.Text.Trim()).Select(d => d["LdgCode"]).First().ToString();
                        
                        if (cbMisc.Text.Trim() != "")
                            MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString().Trim() == cbMisc.Text.Trim()).Select(d => d["LdgCode"]).First().ToString();
                        
                        if (cbTCS.Text.Trim() != "") 
                            CodeTcs = dtTcsTaxMas.AsEnumerable().Where(r =>  r["TaxName"].ToString() == cbTCS.Text).Select(d => d["TaxCode"].ToString()).First();

                        // A normal party must exist in mLedger, or Rows[0] throws. In RetCustMode
                        // the cash-sale ledger is used instead, and BalType is not changed.
                        if (RetCustMode == false)
                        {
                            if (txtParty.Text.Trim() != "")
                            {
                                SQL = " Select LdgCode, BalanceType from mLedger Where Party=? ";
                                DataTable dtbl = SelectWithParameters(SQL, txtParty.Text);
                                CodeParty = dtbl.Rows[0][0].ToString();
                                BalType = dtbl.Rows[0][1].ToString();
                            }                             
                        }
                        else 
                            CodeParty = GeneralClass.CashSaleLedgerCode;

                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;

                        ValidationCheck();

                        // The setting is compared as the exact string "True".
                        if (GeneralClass.PurcBillAutoRoundReqrd == "True") AutoRound();

                        fillDtProdMast(true);

                        if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                        {
                          // Index 0 of the purchase type updates tPurchase through
                          // ModifyPurchaseNew. Any other index updates the challan tables through
                          // ModifyPurChallanNew.
                          if (cbPurcType.SelectedIndex == 0)
                          {
                              // Reads the order-linked detail lines (PurOrderNo not 'NA') before
                              // the transaction starts, while they still hold their stored values.
                              SQL = " Select PurPrdCode,PurQty,PurFree,PurOrderNo from tPurchaseDetail Where PurOrderNo!='NA' and PurInwardNo=? and  " +
                                  "CompID=? and FnYrCode=? ";
                              dtOrderAdjust = SelectWithParameters(SQL, txtInwardNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                              double dDiff = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);
                              if (dDiff != 0)
                              {
                                  res = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrand.Text), 2) +
                                      " \n\n D I F F E R E N C E = " + (dDiff) + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                  if (res == DialogResult.Yes)
                                  {
                                      // The transaction is begun only after all lookups, prompts
                                      // and validation, so it stays open just for the database
                                      // writes.
                                      OlTrSave = GeneralClass.con.BeginTransaction();
                                      try
                                      {
                                          ModifyPurchaseNew();
                                          OlTrSave.Commit();
                                          MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                          FormReset();
                                      }
                                      catch (Exception ex)
                                      {
                                          MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                          // After a successful Commit the transaction's Connection
                                          // is null. This check stops Rollback from being called
                                          // when the error came from the message box or FormReset
                                          // after the commit.
                                          if (OlTrSave.Connection != null) OlTrSave.Rollback();
                                      }
                                  }
                              }
                              else
                              {
                                  OlTrSave = GeneralClass.con.BeginTransaction();
                                  try
                                  {
                                      ModifyPurchaseNew();
                                      OlTrSave.Commit();
                                      // The confirmation message is suppressed in
                                      // AllBillsReSaveMode so a batch re-save is not interrupted.
                                      if (AllBillsReSaveMode == false) MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                      FormReset();
                                  }
                                  catch (Exception exe)
                                  {
                                      MessageBox.Show(exe.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                      if (OlTrSave.Connection != null) OlTrSave.Rollback();
                                  }
                              }
                          }
                          else
                          {
                              // Challans skip the total-difference prompt and always show the
                              // "Updated" message.
                              OlTrSave = GeneralClass.con.BeginTransaction();
                              try
                              {
                                  ModifyPurChallanNew();
                                  OlTrSave.Commit();
                                  MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                  FormReset();
                              }
                              catch (Exception ex)
                              {
                                  MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                  if (OlTrSave.Connection != null) OlTrSave.Rollback();
                              }                        
                          }
                        }
                        else if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
                        {
                            // A receipt is locked once any tReplReceiveDetail row for this company
                            // and year refers to it through RprOrderNo.
                            SQL = " Select RprInwardNo from tReplReceiveDetail Where tReplReceiveDetail.CompId=? and " +
                                "  tReplReceiveDetail.FnYrCode=? and RprOrderNo=? ";
                            DataTable dtRet = SelectWithParameters(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, InwardNoForOpen);
                            if (dtRet == null || dtRet.Rows.Count == 0)
                            {
                                // A receipt is also locked once a tReplacement row links it
                                // through RepRecTranNo.
                                SQL = " Select RepIssTranNo from tReplacement Where RepRecTranNo=? and  " +
                                    "CompId=? and FnYrCode=? ";
                                dtRet = SelectWithParameters(SQL, InwardNoForOpen, GeneralClass.CompID, GeneralClass.FnYrCode);
                                if (dtRet == null || dtRet.Rows.Count == 0)
                                {
                                    // Runs only when neither lock query returns a row. It is
                                    // called without OlTrSave being begun here.
                                    ModifyReplacDeleAndSave();
                                }
                                else
                                {
                                    MessageBox.Show("This Replacement Has been Issued To Customer, \n\n You Can't Change !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else
                            {
                                MessageBox.Show("This Replacement Has been Issued To Dealer, \n\n You Can't Change !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") == 0)
                        {
                            // This lock check filters on company and RepRecTranNo only, not on the
                            // financial year.
                            SQL = " Select RepIssTranNo from tReplacement Where CompId=?  and RepRecTranNo=? ";
                            DataTable dtRet = SelectWithParameters(SQL, GeneralClass.CompID, InwardNoForOpen);
                            if (dtRet == null || dtRet.Rows.Count == 0)
                            {
                                ModifyReplacDeleAndSave();
                            }
                            else
                            {
                                DialogResult dR = MessageBox.Show("Receiving from Dealer (Supplier) has been done against this Issue, \n\n You Can't Change !! If you want to Open for View Only Select Yes !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                // Shows the messages of all exceptions not caught by the inner transaction
                // handlers, including rights and lock refusals and lookup failures.
                MessageBox.Show(exe.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
