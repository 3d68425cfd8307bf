/*
 * Implements the form's toolbar commands for a stock receipt and keeps per-tax and per-excise
 * running totals for its item grid. MODIFY and DELETE check user rights unless the user is ADMIN.
 * Then, in one OleDb transaction on GeneralClass.con, they delete the receipt's rows from five
 * tables keyed by receipt number, company and financial year; MODIFY then saves the receipt again
 * through SaveStRecAndDetail and SaveTaxExc before committing. fillTax and fillExcise load the
 * master lists, fill the combos and rebuild the Taxes and Excises arrays with zero totals, which
 * the add and remove helpers then adjust from grid cells.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form, ICommon
    {
        #region ICommon Members

        /// <summary>
        /// Runs only when StatusCheck is true; otherwise it warns that the form is in save mode.
        /// Any exception before the transaction starts comes from the rights check, a lookup or the
        /// checks and calculations. It lands in the outer catch and is shown, so nothing has been
        /// deleted at that point.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    System.Windows.Forms.DialogResult Result;
                    Result = System.Windows.Forms.MessageBox.Show("Are you sure to MODIFY Stock Receive ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Result == DialogResult.Yes)
                    {
                        #region User Rights Check
                        // The user name is trimmed and upper-cased first, so "admin " counts as
                        // ADMIN and skips every rights check, including the day limit.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = null;
                            // Single throws when the form has no rights row or more than one. The
                            // message is shown here and dr stays null, so the else branch below
                            // then throws. The user sees two messages and the modification stops.
                            try
                            {
                                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                    .Where(r => r["FormName"].ToString() == this.Name)
                                    .Single();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                            if (dr != null)
                            {
                                // OpShow, not a separate modify flag, decides whether the user may
                                // modify.
                                if (!(Convert.ToBoolean(dr["OpShow"])))
                                    throw new Exception("You Are Not Authorised To Use This Option");
                                #region OpModifyDays Calculation
                                int MDays = Convert.ToInt32(dr["OpModifyDays"]);
                                DateTime DT;
                                // OleDb binds the ? markers by position, so the parameters must be
                                // added in the order receipt number, company, financial year;
                                // their names play no part in matching.
                                using (OleDbCommand DtCmd = new OleDbCommand("Select StrStRecDate from tStockReceive Where StrStRecNo=? and CompId=? and FnYrCode=? ", GeneralClass.con))
                                {
                                    DtCmd.Parameters.AddWithValue("@StRecNo", txtStRecNo.Text);
                                    DtCmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
                                    DtCmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");
                                    // If no row matches, ExecuteScalar returns null and
                                    // Convert.ToString turns that into an empty string.
                                    // Convert.ToDateTime then throws, which ends the modification
                                    // through the outer catch.
                                    DT = Convert.ToDateTime(Convert.ToString(DtCmd.ExecuteScalar()));
                                }
                                // Days counts whole elapsed days and drops the remainder. With
                                // MDays 3, an entry made 3 days and 20 hours ago gives Diff 3 and
                                // is allowed, while one 4 days old gives 4 and is refused.
                                int Diff = (DateTime.Now - DT).Days;
                                if (Diff > MDays)
                                    throw new Exception(" Modification not allowed after " + MDays + " Day(s) From Entry Date ");
                                #endregion
                            }
                            else
                                throw new Exception("Please Set User Rights");
                        }
                        #endregion
                        // The dates are built as year-month-day with no zero padding, so a
                        // single-digit month or day stays one digit in the stored string.
                        DateStRec = dtpStRec.Value.Year + "-" + dtpStRec.Value.Month + "-" + dtpStRec.Value.Day;
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        // The codes are cleared first so that a combo left empty saves an empty
                        // code and not the value from an earlier record.
                        TaxCode = "";
                        ExciseCode = "";
                        FreightCode = "";
                        OtherCode = "";
                        MiscCode = "";
                        CodeTpt = "";

                        // Each optional combo is looked up by its exact display text. First throws
                        // if the text matches no row, which stops the modification in the outer
                        // catch before anything is deleted.
                        if (cbTransporter.Text.Trim() != "")
                        {
                            CodeTpt = (from d in dtTransporter.AsEnumerable()
                                       where d["Transporter"].ToString() == cbTransporter.Text
                                       select d["TptCode"]).First().ToString();

                        }
                        if (cbTax.Text.Trim() != "")
                        {
                            // The header tax is found in dtTaxMasters, so fillTax must have run
                            // before a modification.
                            TaxCode = (from d in dtTaxMasters.AsEnumerable()
                                       where d["TaxName"].ToString() == cbTax.Text
                                       select d["TaxCode"]).First().ToString();
                        }
                        if (cbExcise.Text.Trim() != "")
                        {
                            ExciseCode = (from d in dtExcMasters.AsEnumerable()
                                          where d["ExciseName"].ToString() == cbExcise.Text
                                          select d["ExcCode"]).First().ToString();
                        }
                        if (cbFreight.Text.Trim() != "")
                        {
                            FreightCode = (from d in dtLedgers.AsEnumerable()
                                           where d["Party"].ToString() == cbFreight.Text
                                           select d["LdgCode"]).First().ToString();
                        }
                        if (cbOther.Text.Trim() != "")
                        {
                            OtherCode = (from d in dtLedgers.AsEnumerable()
                                         where d["Party"].ToString() == cbOther.Text
                                         select d["LdgCode"]).First().ToString();
                        }
                        if (cbMisc.Text.Trim() != "")
                        {
                            MiscCode = (from d in dtLedgers.AsEnumerable()
                                        where d["Party"].ToString() == cbMisc.Text
                                        select d["LdgCode"]).First().ToString();
                        }

                        // The party lookup has no empty check, so an empty or unknown party name
                        // makes First throw and the modification stops.
                        CodeParty = (from d in dtLedgers.AsEnumerable()
                                     where d["Party"].ToString() == txtParty.Text
                                     select d["LdgCode"]).First().ToString();

                        // Discount and round-off ledger codes come from GeneralClass settings
                        // rather than from the form, so every receipt uses the same two ledgers.
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;

                        #region Select Products

                        // JointMastersReqrd is compared as a string. Only the exact value "False"
                        // loads every product; any other value, "false" included, limits the list
                        // to the current company. fillTax and fillExcise use the same rule.
                        if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Order By Product ";
                        else
                            SQL = " Select Product, PackSize, Unit, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, PurcRate, MRP, PrdCode, CompanyMkt,  QtyBox from V_ProMas Where CompId='" + GeneralClass.CompID + "' Order By Product ";
                        dtProducts = SelectionQuery(SQL);

                        #endregion
                        // ValidationCheck, DiscCalc and CostCalc run before the transaction
                        // begins. An exception from any of them is caught by the outer handler
                        // while the stored receipt is still intact.
                        ValidationCheck();
                        DiscCalc();

                        cCostOth = CostCalc();

                        OlTrSave = null;
                        // The transaction is kept in the form field OlTrSave. The deletes and both
                        // save calls run between BeginTransaction and Commit, so an exception from
                        // any of them reaches the Rollback below and the deletes are undone.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand OlCmd = new OleDbCommand();
                            OlCmd.Connection = GeneralClass.con;
                            // OleDb requires a command on a connection with an open transaction to
                            // carry that transaction, or execution fails.
                            OlCmd.Transaction = OlTrSave;
                            // These three parameters are added once and reused by all five
                            // deletes. Every statement has its markers in the same order, even
                            // though the receipt-number column is named differently in each table.
                            OlCmd.Parameters.AddWithValue("@StRecNo", txtStRecNo.Text);
                            OlCmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
                            OlCmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");

                            // The receipt is replaced by deleting its header, detail, product
                            // ledger, tax and excise rows and then saving the form's current data
                            // as new rows.
                            SQL = " Delete from tStockReceive where StrStRecNo=? and CompId=? and  FnYrCode=? ";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();

                            SQL = " Delete from tStockReceiveDetail where StrStRecNo=? and CompId=? and  FnYrCode=? ";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();

                            SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();

                            SQL = " Delete from tTaxStRec where StrTaxStRecNo=? and CompId=? and  FnYrCode=? ";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();

                            SQL = " Delete from tExcStRec where StrExcStRecNo=? and CompId=? and  FnYrCode=? ";
                            OlCmd.CommandText = SQL;
                            OlCmd.ExecuteNonQuery();

                            SaveStRecAndDetail();
                            SaveTaxExc();

                            OlTrSave.Commit();

                            System.Windows.Forms.MessageBox.Show(" Updated ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // RefreshForm runs only after a successful commit; on failure the form
                            // keeps what the user entered.
                            RefreshForm();
                        }

                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Rollback comes after the message box, so the transaction stays open
                            // until the user dismisses it.
                            OlTrSave.Rollback();
                        }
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
        /// When StatusCheck is false the method returns without any message. Deletion is refused
        /// when any item's batch and product already appear in tSaleDetail.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck == true)
                {
                    bool PrdFound = true;
                    // The loop stops before the last grid row and breaks at the first item found
                    // in a sale. PrdFound therefore ends false only when none of the checked items
                    // was sold. With three items where the second was sold, the loop stops at
                    // index 1.
                    for (int i = 0; i < dgv1.RowCount - 1; i++)
                    {
                        string CheckSQL = "Select SalBatch from tSaleDetail where SalBatch=? and SalPrdCode=? ";
                        using (OleDbCommand CheckCmd = new OleDbCommand(CheckSQL, GeneralClass.con))
                        {
                            // The batch goes through Value.ToString(), which throws on a null
                            // cell, while the product code goes through Convert.ToString, which
                            // turns null into an empty string. Any exception lands in the outer
                            // catch.
                            CheckCmd.Parameters.AddWithValue("@SalBatch", dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim());
                            CheckCmd.Parameters.AddWithValue("@SalPrdCode", Convert.ToString(dgv1.Rows[i].Cells["DcPrdCode"].Value));
                            using (OleDbDataReader CheckRdr = CheckCmd.ExecuteReader())
                            {
                                PrdFound = CheckRdr.HasRows;
                            }
                        }
                        if (PrdFound == true)
                        {
                            break;
                        }
                    }
                    if (PrdFound == false)
                    {

                        System.Windows.Forms.DialogResult Result;
                        Result = System.Windows.Forms.MessageBox.Show("Are you sure to Delete Stock Receive ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (Result == DialogResult.Yes)
                        {
                            #region User Rights Check
                            // Unlike in MODIFY, Single has no catch around it here. A missing or
                            // duplicated rights row throws straight to the outer catch, whose
                            // message is shown. Deletion has no day limit.
                            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                            {
                                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                .Where(r => r["FormName"].ToString() == this.Name)
                                .Single();

                                if (!(Convert.ToBoolean(dr["OpDelete"])))
                                    throw new Exception("You Are Not Authorised To Use This Option");
                            }
                            #endregion

                            try
                            {
                                OlTrSave = null;
                                OlTrSave = GeneralClass.con.BeginTransaction();
                                OleDbCommand OlCmd = new OleDbCommand();
                                OlCmd.Connection = GeneralClass.con;
                                OlCmd.Transaction = OlTrSave;
                                OlCmd.Parameters.AddWithValue("@StRecNo", txtStRecNo.Text);
                                OlCmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
                                OlCmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");

                                // These are the same five deletes as in MODIFY, with the
                                // parameters in the same positional order, committed or rolled
                                // back together.
                                SQL = " Delete from tStockReceive where StrStRecNo=? and CompId=? and  FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                OlCmd.ExecuteNonQuery();

                                SQL = " Delete from tStockReceiveDetail where StrStRecNo=? and CompId=? and  FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                OlCmd.ExecuteNonQuery();

                                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                OlCmd.ExecuteNonQuery();

                                SQL = " Delete from tTaxStRec where StrTaxStRecNo=? and CompId=? and  FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                OlCmd.ExecuteNonQuery();

                                SQL = " Delete from tExcStRec where StrExcStRecNo=? and CompId=? and  FnYrCode=? ";
                                OlCmd.CommandText = SQL;
                                OlCmd.ExecuteNonQuery();


                                OlTrSave.Commit();
                                System.Windows.Forms.MessageBox.Show("Stock Receive Deleted Successfully", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                RefreshForm();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                OlTrSave.Rollback();
                            }
                        }
                    }
                    else
                        MessageBox.Show("Sale Exists against this Bill", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CLOSE()
        {
            // With more than one grid row the user is asked to confirm; a grid holding one row or
            // none closes at once.
            if (dgv1.Rows.Count > 1)
            {
                System.Windows.Forms.DialogResult Result;
                Result = System.Windows.Forms.MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.Yes)
                    this.Close();
            }
            else
                this.Close();
        }

        public void LIST()
        {
            // RefreshForm clears any receipt shown. The list grid is then placed at a fixed
            // position over the form and filled by fillGrid. The ledger panel and the product and
            // last-transaction grids are hidden so they do not cover it.
            this.RefreshForm();
            dgvList.Visible = true;
            dgvList.Top = 18;
            dgvList.Height = 572;
            this.fillGrid();
            dgvList.Focus();
            this.pnlLedger.Visible = false;
            dgvProductDetails.Visible = false;
            dgvLastTranDetails.Visible = false;

        }

        /// <summary>
        /// Has no body, so the SHOW command does nothing on this form.
        /// </summary>
        public void SHOW()
        {
        }

        public void PRINT()
        {
            System.Windows.Forms.DialogResult Result = System.Windows.Forms.MessageBox.Show(" Are you sure to Take PRINT ? ", " Confirm Record for Print ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Result == DialogResult.Yes)
            {
                // The receipt number reaches the report through GeneralClass.repvar, which is set
                // before the report form is created. In edit view it is the text of txtStRecNo,
                // which may be empty.
                if (dgvList.Visible == false)
                {
                    GeneralClass.repvar = txtStRecNo.Text;
                    RptStockReceive RAG = new RptStockReceive();
                    RAG.MdiParent = this.MdiParent;
                    RAG.Show();
                }
                else
                {
                    // In list view the report is for the receipt of the current row, whichever
                    // of its cells is selected.
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                    RptStockReceive RAG = new RptStockReceive();
                    RAG.MdiParent = this.MdiParent;
                    RAG.Show();
                }
            }
        }

        #endregion

        #region Fill Tax

        /// <summary>
        /// Purchase taxes are listed by name in descending order. Each name goes into both the
        /// header combo cbTax and the product combo cbProductTax.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' Order by TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            int RowNo;
            for (RowNo = 0; RowNo < dtTaxMasters.Rows.Count; RowNo++)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[RowNo].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[RowNo].ItemArray.GetValue(0).ToString());
            }

            // Taxes holds one entry per tax: the name, then two running totals as strings, both
            // starting at "0", so calling fillTax again resets every total. Names are read back
            // from cbTax.Items by index, which lines up with the table rows because the items were
            // just added in row order.
            NoOfTaxes = dtTaxMasters.Rows.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int k = 0; k < NoOfTaxes; k++)
            {
                Taxes[k, 0] = cbTax.Items[k].ToString();
                Taxes[k, 1] = "0";
                Taxes[k, 2] = "0";
            }
        }

        //TaxMaster Details
        private void TaxDetails()
        {
            // Adds cells 20 and 14 of grid row rownotax to the totals of the tax named in
            // cbProductTax, so rownotax must be set before the call. Convert.ToSingle treats a
            // null cell as 0. For example, totals "10.5" and "100" with cells 2.5 and 50 become
            // "13" and "150".
            for (int i = 0; i < NoOfTaxes; i++)
            {
                // Matching is exact, as in TaxDetRemove, so a row goes into one entry only.
                if (Taxes[i, 0].Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[20].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }

        //TaxMaster Remove
        private void TaxDetRemove()
        {
            // Reverses TaxDetails for the current grid row by subtracting cells 20 and 14 from the
            // tax named in cell 13. The name comes from the cell, not the combo, and the stored
            // name is compared untrimmed against the trimmed cell text. rownotax keeps the current
            // row index afterwards; with no taxes loaded the loop never runs and rownotax is
            // unchanged.
            for (int i = NoOfTaxes - 1; i >= 0; i--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[20].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }
        #endregion

        #region Fill Excise

        /// <summary>
        /// Loads the excise masters sorted by name ascending, using the same company rule as
        /// fillTax. Each name fills cbExcise and cbProductExcise, and Excises is rebuilt with
        /// zeroed totals in the same three-column layout as Taxes.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            dtExcMasters = SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            int RowNo;
            for (RowNo = 0; RowNo < dtExcMasters.Rows.Count; RowNo++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[RowNo].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[RowNo].ItemArray.GetValue(0).ToString());
            }

            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int k = 0; k < NoOfExcise; k++)
            {
                Excises[k, 0] = cbExcise.Items[k].ToString();
                Excises[k, 1] = "0";
                Excises[k, 2] = "0";
            }
        }

        //ExciseMaster Details
        private void ExciseDetails()
        {
            // Adds cells 21 and 16 of grid row rownoexc to the totals of the excise named in
            // cbProductExcise, so rownoexc must be set before the call.
            for (int i = 0; i < NoOfExcise; i++)
            {
                // Exact match, as ExciseDetRemove compares against column 15.
                if (Excises[i, 0].Trim().Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[21].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        //ExciseMaster Remove
        private void ExciseDetRemove()
        {
            // Mirrors TaxDetRemove: subtracts cells 21 and 16 of the current row from the excise
            // named in cell 15, and leaves rownoexc set to that row.
            for (int i = NoOfExcise - 1; i >= 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[i, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[21].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }
        #endregion
    }
}
