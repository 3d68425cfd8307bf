/*
 * Deletes purchase, challan and replacement records for the company (CompID) and financial year
 * (FnYrCode) in GeneralClass, and rewrites the tax and replacement data when a record is modified.
 * DELETE is the entry point. It confirms the delete, checks the user's rights and the data-freeze
 * date, blocks the delete when a sale or a replacement issue exists, and then sends the work to a
 * delete routine chosen by the header text. DelePurchase first writes linked challan stock back
 * into tProductLedger. It then opens OlTrSave on GeneralClass.con and removes every purchase row
 * inside that transaction. ModifyTaxExc and ModifyReplacDeleAndSave clear the old rows and then
 * call save routines to write them again. All of these methods share the SQL, AcTranType and
 * OlTrSave fields.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        /// <summary>
        /// Removes the tax, excise and party-ledger rows for the current inward number and then
        /// calls SaveTaxExcVAT to write them again. Each statement goes through its own
        /// InsUpDeleCall, and each filters by company and financial year. Single quotes in the
        /// inward number are doubled so that it fits inside the SQL literal.
        /// </summary>
        private void ModifyTaxExc()
        {
            //Delete tTaxPur, tExcPur
            SQL = " Delete from tTaxPur where PurTaxInwardNo='" + txtInwardNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            SQL = " Delete from tExcPur where PurExcInwardNo='" + txtInwardNo.Text.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            //Delete tPartyLedger
            AcTranType = "Purchase Amount ";
            // Unlike the tTaxPur and tExcPur deletes, this one trims the inward number. LIKE with
            // AcTranType followed by % matches any ledger type that starts with that prefix, so
            // "Purchase Amount " removes every "Purchase Amount ..." row.
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            AcTranType = "Purchase Tax ";
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            AcTranType = "Purchase Ex";  // Blank Applied on Ex to have All
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%'  and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            // LIKE anchors the match at the start of the text, so "Cess on " does not match rows
            // typed "HE Cess on ...". The next delete removes those rows.
            AcTranType = "Cess on ";
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%'   and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            AcTranType = "HE Cess on ";
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            // The prefix "Purchase Cess" does not cover "Purchase HE Cess", because the characters
            // differ after "Purchase ". A separate delete follows for that type.
            AcTranType = "Purchase Cess";
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            AcTranType = "Purchase HE Cess";
            SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim().Replace("'", "''") + "' and PlTranType like '" + AcTranType + "%' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            InsUpDeleCall(SQL);

            // The rows are written again only after every old row is gone, so the new tax and
            // ledger entries cannot be caught by the deletes above.
            SaveTaxExcVAT();
        }


        /// <summary>
        /// Runs the whole delete for the record on screen. Every failure it throws, including a
        /// missing right or the freeze date, is caught at the end and shown as a Stop message. In
        /// that case the form is not reset.
        /// </summary>
        public void DELETE()
        {
            DialogResult Result;
            try
            {
                // When StatusCheck is false, the user only gets the "SAVE Mode" warning and
                // nothing is deleted.
                if (StatusCheck == true)
                {
                    Result = MessageBox.Show("Are you sure to DELETE " + lblHeader.Text + " " + cbPurcType.Text + " ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Result == DialogResult.Yes)
                    {
                        // The user name is trimmed and upper-cased before the compare, so "admin "
                        // also skips the rights check. Every other user needs OpDelete set on the
                        // row for this form.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when no row, or more than one row, has this form's
                            // Name. That exception ends up in the catch below.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpDelete"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // This becomes true when any batch or serial on the bill has been sold,
                        // and that blocks the delete.
                        bool MyCheck = false;

                        if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                        {
                            // If the first grid row has no DcCompany value, the sale check is
                            // skipped and MyCheck stays false.
                            if (dgv1.Rows[0].Cells["DcCompany"].Value == null)
                                MyCheck = false;
                            else if (dgv1.Rows[0].Cells["DcCompany"].Value.ToString().CompareTo("") != 0)
                            {
                                // SerialNosReqrd is a string, so only the exact text "False"
                                // selects the batch-based check.
                                if (GeneralClass.SerialNosReqrd == "False")
                                {
                                    string SQLDe;
                                    // The loop stops before the last grid row, while the serial
                                    // loop below walks every row. It breaks at the first batch
                                    // that has a sale.
                                    for (int k = 0; k < dgv1.RowCount - 1; k++)
                                    {
                                        // Joins tSaleDetail to tProductLedger on product code and
                                        // looks for this row's batch and product. Only the ledger
                                        // side is filtered by company.
                                        SQLDe = " Select SalBatch from tSaleDetail join tProductLedger on tSaleDetail.SalPrdCode=tProductLedger.PrdlPrdCode where  SalBatch='" + dgv1.Rows[k].Cells["DcBatch"].Value.ToString().Trim().Replace("'", "''") + "' and SalPrdCode='" + Convert.ToString(dgv1.Rows[k].Cells["DcPrdCode"].Value).Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' ";
                                        MyCheck = GeneralClass.DataCheck(SQLDe);
                                        if (MyCheck == true) { break; }
                                    }
                                }
                                else
                                {
                                    string SQLDe;
                                    for (int k = 0; k < dgvSerialNoS.RowCount ; k++)
                                    {
                                        // Columns 2 and 3 of the serial grid supply the batch and
                                        // the product code.
                                        SQLDe = " Select SalBatch from tSaleDetail Where SalBatch='" + dgvSerialNoS.Rows[k].Cells[2].Value.ToString().Trim().Replace("'", "''") + "' and  SalPrdCode='" + Convert.ToString(dgvSerialNoS.Rows[k].Cells[3].Value).Replace("'", "''") + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' ";
                                        MyCheck = GeneralClass.DataCheck(SQLDe);
                                        if (MyCheck == true) { break; }
                                    }
                                }

                            }
                        }

                        if (MyCheck == false)
                        {
                            // The invoice date must be strictly later than DataFreezUpto. A date
                            // equal to the freeze date is rejected.
                            if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                            {

                                if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") == 0)
                                {
                                    // Index 0 of the purchase type selects a full purchase; any
                                    // other index is treated as a challan.
                                    if (cbPurcType.SelectedIndex == 0)
                                        DelePurchase();
                                    else
                                        DelePurchaseChallan();
                                    MessageBox.Show(lblHeader.Text + " " + cbPurcType.Text + " Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    FormReset();
                                }
                                else if (lblHeader.Text.CompareTo("REPLACEMENT(RECEIVE FROM CUSTOMER)") == 0)
                                {
                                    // Any tReplReceiveDetail row whose RprOrderNo equals this
                                    // inward number means the replacement has gone to a dealer,
                                    // and the delete is refused.
                                    SQL = " Select RprInwardNo from tReplReceiveDetail Where tReplReceiveDetail.CompId='" + GeneralClass.CompID + "' and   tReplReceiveDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                                        " and RprOrderNo='" + InwardNoForOpen + "' ";

                                    DataTable dt1 = GeneralClass.SelectionQuery(SQL);

                                    if (dt1 == null || dt1.Rows.Count == 0)
                                    {
                                        // A tReplacement row that points to this receipt means an
                                        // issue to the customer exists, and that also refuses the
                                        // delete.
                                        SQL = " Select RepIssTranNo from tReplacement Where RepRecTranNo='" + InwardNoForOpen + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                                        DataTable dt2 = GeneralClass.SelectionQuery(SQL);

                                        if (dt2 == null || dt2.Rows.Count == 0)
                                        { DeleReplRec(); MessageBox.Show(lblHeader.Text + " " + cbPurcType.Text + " Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information); FormReset(); }
                                        else
                                            MessageBox.Show("This Replacement Has been Issued To Customer, " + '\n' + '\n' + " You Can't Delete It !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    else
                                    {
                                        MessageBox.Show("This Replacement Has been Issued To Dealer, " + '\n' + '\n' + " You Can't Delete It !!", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Stop);
                                    }
                                }
                                else if (lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") == 0)
                                {
                                    // Issues to a dealer are deleted without the two checks above.
                                    DeleReplRec(); MessageBox.Show(lblHeader.Text + " " + cbPurcType.Text + " Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information); FormReset();
                                }
                            }
                            else
                                throw new Exception("Data Freez Can't SAVE/MODIFY");
                        }
                        else
                            MessageBox.Show("Sale Exists against this Bill", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else MessageBox.Show("Running in SAVE Mode ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Deletes a full purchase. When a challan number is filled in, the challans linked by
        /// invoice number are first detached and their stock is written back into tProductLedger.
        /// Then one transaction removes every purchase table for the inward number and returns the
        /// quantities to the purchase orders.
        /// </summary>
        private void DelePurchase()
        {
            if (txtChallanNo.Text.Trim() != "")
            {
                // The linked challans are found by invoice number and year only. The company
                // filter is applied later, in the update.
                SQL = "Select PchInwardNo from tPurChallan Where  PchInvoiceNo='" + txtInvoiceNo.Text.Replace("'", "''") + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtRes = SelectionQuery(SQL);

                for (int j = 0; j < dtRes.Rows.Count; j++)
                {
                    // Sets the challan's invoice number to a single space, so the challan no
                    // longer points to this bill.
                    SQL = " Update tPurChallan Set PchInvoiceNo= ' ' Where PchInwardNo='" + dtRes.Rows[j][0].ToString() + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    InsUpDeleCall(SQL);

                    // The quantity read here is paid plus free, so 10 bought and 2 free writes 12
                    // units back to stock.
                    SQL = " Select PchPrdCode, PchBatch, PchMfg, PchExp, (PchQty+PchFree) as PchQty, PchRate, PchMRP, PchStoreCode from tPurChallanDetail  Where PchInwardNo='" + dtRes.Rows[j][0].ToString() + "' ";
                    DataTable dtBatch = SelectionQuery(SQL);

                    for (int i = 0; i < dtBatch.Rows.Count; i++)
                    {
                        SQL = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + dtBatch.Rows[i][0].ToString() + "' and PrdlBatchNo='" + dtBatch.Rows[i][1].ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                        // Takes the cost from an existing ledger row for the same product and
                        // batch. When FindCode returns empty, it falls back to grid cell 11 of row
                        // j.
                        string Cost = GeneralClass.FindCode(SQL, "tProductLedger");
                        decimal ExCost = 0;
                        if (Cost != "") ExCost = Convert.ToDecimal(Cost);
                        else ExCost = Convert.ToDecimal(dgv1.Rows[j].Cells[11].Value.ToString().Trim());

                        String PRTProductLedger = "Pur Challan";
                        // The insert lists no columns, so the values must follow tProductLedger's
                        // column order. The order is quantity, 0, quantity, then batch,
                        // manufacture and expiry dates, rate twice, cost, MRP, party, the type
                        // "Pur Challan" twice, store, a blank and the year.
                        SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "','" + dtBatch.Rows[i][0].ToString() + "', '" + dtRes.Rows[j][0].ToString() + "'," +
                            "'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "'," + dtBatch.Rows[i][4].ToString() + ",  " + 0 + " ," + dtBatch.Rows[i][4].ToString() + ",'" + dtBatch.Rows[i][1].ToString() + "','" + dtBatch.Rows[i][2].ToString() + "', '" + dtBatch.Rows[i][3].ToString() + "'," + dtBatch.Rows[i][5].ToString() + ", " + dtBatch.Rows[i][5].ToString() + "," +
                            "" + ExCost + ",  " + dtBatch.Rows[i][6].ToString() + ",'" + CodeParty + "','" + PRTProductLedger + "','" + PRTProductLedger + "', '" + dtBatch.Rows[i][7].ToString() + "',' ' ,'" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);

                    }
                }

            }
            try
            {
                // All commands from here to the commit are bound to OlTrSave on the shared
                // connection, so they succeed or fail together.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand oleDbcmd = new OleDbCommand();
                oleDbcmd.Connection = GeneralClass.con;
                oleDbcmd.Transaction = OlTrSave;
                // OleDb binds ? placeholders by position. This single inward-number parameter
                // serves every delete until the order-detail loop replaces it.
                oleDbcmd.Parameters.AddWithValue("?", txtInwardNo.Text);

                SQL = " Delete from tPurSerialDetail Where PurInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurchase where PurInwardNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurchaseDetail where PurInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurchaseDetail2 where PurInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                // Removes the stock rows whose transaction number is this inward number.
                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurSerialDetail Where PurInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                //Update OrderDetail
                for (int j = 0; j < dgv1.RowCount - 1; j++)
                {
                    // Adds the row's quantity back to the ordered quantity, so PoPQty 40 with a
                    // row quantity of 10 becomes 50. The two parameters are added as product first
                    // and order second, which matches the order of the ? marks.
                    SQL = " Update tPurOrderDetail set PoPQty=PoPQty+(" + Convert.ToSingle(dgv1.Rows[j].Cells["DcQuantity"].Value.ToString().Trim()) + ")" +
                       "  Where PoPrdCode=? and PoOrderNo =?  and CompId='" + GeneralClass.CompID + "' ";
                    oleDbcmd.Parameters.Clear();
                    oleDbcmd.Parameters.AddWithValue("?", dgv1.Rows[j].Cells["DcPrdCode"].Value.ToString().Trim());
                    oleDbcmd.Parameters.AddWithValue("?", dgv1.Rows[j].Cells["DcOrderNo"].Value.ToString().Trim());
                    oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();
                }

                // The parameter list goes back to just the inward number, which the remaining
                // deletes expect.
                oleDbcmd.Parameters.Clear();
                oleDbcmd.Parameters.AddWithValue("?", txtInwardNo.Text);

                //Delete Ledger Details
                SQL = " Delete from tPartyLedger where PLTranNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tTaxPur where PurTaxInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tExcPur where PurExcInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurchaseDetailBLLPL where PurInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                // Only bill adjustments typed 'Purchase' are removed.
                SQL = " Delete from tParLedgBillAdjust where PlaInwardNo=? and PlaTranType='Purchase' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tPurchaseOtherCharges Where PurOthInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                // The commit comes only after every delete and order update has succeeded.
                OlTrSave.Commit();
            }
            catch (Exception)
            {
                // Rolls back and rethrows, so DELETE shows the message and skips the "Deleted"
                // notice and FormReset.
                OlTrSave.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Rewrites a replacement receipt. It shows the warranty-details prompt, opens OlTrSave,
        /// clears the dealer flags, deletes the old receipt rows and then saves the form's data
        /// again before committing.
        /// </summary>
        private void ModifyReplacDeleAndSave()
        {
            try
            {

                ClassForLocVar.MessageBoxCallType = "Replacement Recd From Customer";
                // The prompt appears before the transaction opens, so the transaction is not held
                // open while the user reads it.
                DialogResult QwQ = frmMessageBox.DisplayForm("Please Enter Warranty Details !!! ");

                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand oleDbcmd = new OleDbCommand();
                oleDbcmd.Connection = GeneralClass.con;
                oleDbcmd.Transaction = OlTrSave;


                //Update Replacement Details
                if (cbPurcType.SelectedIndex != 0) //For Not Witten Off
                {
                    // AcTranType set in this branch also decides which bill-adjustment rows the
                    // delete further down removes.
                    AcTranType = "Replacement (Issue)";
                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        // Resets RprSentToDealer to 0 for each product and batch in the grid, with
                        // the parameters bound in the same order as the ? marks.
                        SQL = " Update tReplReceiveDetail Set RprSentToDealer=0 Where RprPrdCode=?" +
                            " and  RprBatch=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleDbcmd.Parameters.Clear();
                        oleDbcmd.Parameters.AddWithValue("?", dgv1.Rows[j].Cells["DcPrdCode"].Value.ToString());
                        oleDbcmd.Parameters.AddWithValue("?", dgv1.Rows[j].Cells["DcBatch"].Value.ToString());
                        oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();
                    }
                }
                else //For Witten Off
                {
                    AcTranType = "RepCust(Receive)";
                }

                // From here on, every delete takes the single inward-number parameter.
                oleDbcmd.Parameters.Clear();
                oleDbcmd.Parameters.AddWithValue("?", txtInwardNo.Text);

                SQL = " Delete from tRprSerialDetail Where RprInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tReplReceive where RprInwardNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tReplReceiveDetail where RprInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                //Delete Ledger Details
                SQL = " Delete from tPartyLedger where PLTranNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tTaxReplRec where RprTaxInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                SQL = " Delete from tExcReplRec where RprExcInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                //Delete Serial No
                SQL = " Delete from tRprSerialDetail Where RprInwardNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();

                // Removes only the adjustments whose type matches the AcTranType chosen above:
                // "Replacement (Issue)" or "RepCust(Receive)".
                SQL = " Delete from tParLedgBillAdjust where PlaInwardNo=? and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                oleDbcmd.CommandText = SQL; oleDbcmd.ExecuteNonQuery();


                // The save calls run after all the deletes and before the commit, so the rows
                // written again are not removed.
                SaveReplRecv();
                SaveReplRecvDetail();
                SaveTaxExcRepl();
                OlTrSave.Commit();

                MessageBox.Show(" " + lblHeader.Text + " " + cbPurcType.Text + " Updated ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormReset();
            }
            catch (Exception ex)
            {
                // The error is shown before the rollback. It is not rethrown, so the caller
                // carries on as usual.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }
    }
}
