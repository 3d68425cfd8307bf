/*
 * Updates and deletes sale return records, and drives the party search on the sale return form.
 * The update and delete paths both run on the shared connection in GeneralClass.con. The update
 * uses the transaction already held in OlTrSave, which it neither begins nor commits, and DELETE
 * begins and commits its own. Every parameterised statement is built by assigning the shared SQL
 * field first and then calling SetSqlCommand, so that order must hold. Party selection runs
 * through the handlers: typing fills a lookup grid, a double-click stores Pname and Pplace, Enter
 * copies them into the text boxes and loads the ledger code and state number, and leaving the
 * invoice box reloads the sale lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        /// <summary>
        /// Copies the shared SQL field into the command and binds each value to one "?" marker by
        /// position, because OleDb matches markers by order, not by name. A null value is bound as
        /// an empty string. Clearing the parameters first lets one command object be reused for
        /// each statement in a sequence.
        /// </summary>
        private void SetSqlCommand(OleDbCommand cmd, params object[] values)
        {
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into "". For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Rewrites an existing sale return. It first picks the tax type, then deletes the detail,
        /// stock, bill-adjust, party-ledger, tax and excise rows for the number. Next it updates
        /// the header row and finally re-creates the detail through SaveSaleReturnDetail.
        /// </summary>
        private void UpdateSaleRetAndDetail()
        {
            string TaxOrCess = "VAT";
            string VATorGST;
            // Under the VAT pattern, the first three characters of the tax text decide the type.
            // For example, "VAT 5%" gives "VAT", which is Local, and "CST 2%" is Central. The text
            // must be at least three characters long for Substring.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                // With PROD tax the text comes from the first grid row's DcTax cell; otherwise it
                // comes from the cbTax combo.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(TaxOrCess) == 0)
                        VATorGST = "Local";
                    else
                        VATorGST = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(TaxOrCess) == 0)
                        VATorGST = "Local";
                    else
                        VATorGST = "Central";
                }
            }
            else
            {
                // Under any other pattern, the company's state number is compared with StateNo,
                // which txtParty_KeyPress fills from the party's ledger state. A match gives
                // Local, otherwise Central.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    VATorGST = "Local";
                else
                    VATorGST = "Central";
            }

            OleDbCommand cmd;
            cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // Every statement below joins OlTrSave, so a commit or rollback by the caller covers
            // the deletes, the header update and the detail inserts together.
            cmd.Transaction = OlTrSave;

            // AcTranType is the type filter for the stock ledger and bill-adjust deletes below.
            AcTranType = "Sale Return";

            //Delete from tSaleReturnDetail Table
            SQL = " Delete from tSaleReturnDetail Where SrtSaleRetNo=? " +
                  "and CompId=? and  FnYrCode=? ";
            // Detail rows are removed first because SaveSaleReturnDetail inserts the current grid
            // lines again at the end.
            SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Delete from tProductLedger Table
            SQL = " Delete from tProductLedger Where PrdlTranNo=? and PrdlTranType=? " +
                   "and CompId=? and  FnYrCode=? ";
            SetSqlCommand(cmd, txtSaleRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Delete from tParLedgBillAdjust Table
            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? " +
                   "and CompId=? and  FnYrCode=? ";
            SetSqlCommand(cmd, txtSaleRetNo.Text, AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Delete from tPartyLedger Table
            SQL = " Delete from tPartyLedger Where PlTranNo=? " +
                 "and CompId=? and  FnYrCode=? ";
            // This party-ledger delete filters on the number, company and year only, not on a
            // transaction type.
            SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Delete from tTaxSaleRet Table
            SQL = " Delete from tTaxSaleRet Where SrtTaxSaleRetNo=? " +
                 "and CompId=? and  FnYrCode=? ";
            SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Delete from tExcSaleRet Table
            SQL = " Delete from tExcSaleRet Where SrtExcSaleRetNo=? " +
                 "and CompId=? and  FnYrCode=? ";
            SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            // Updates the header with 35 markers, matched by position to the 35 values below.
            // SrtModifyNo is raised by one on each update. Cash discount, other discount and cess
            // totals are written as the literal 0.
            SQL = " Update tSaleReturn Set SrtSaleRetDate=?,SrtInvoiceNo=?, SrtLdgCode=?,SrtChallanNo=?,SrtChallanDate=?, " +
                                    "SrtTptCode=?, SrtWayBill=?,SrtBox=?, SrtWeight=?,SrtLRNo=?,SrtLRDate=?, " +
                                    " SrtRemarks=?, SrtDiscPer=?,SrtDiscAmt=?,SrtTotalAmount=?,SrtExcise=?,SrtTax=?,SrtFreight=?,SrtOther=?,SrtMisc=?,SrtRoundOff=?,SrtGrandTotal=?, SrtExcCode=?, " +
                                    " SrtTaxCode=?, SrtFreightCode=?,SrtOtherCode=?, " +
                                    " SrtMiscCode=?, SrtCashPName=?, SrtCashAddress=?, " +
                                    " SrtMRCode=?, SrtTaxType=?, " +
                                    " SrtModifyNo=SrtModifyNo+1, SrtCashDiscPer=" + 0 + ", SrtCashDiscAmt=" + 0 + ", " +
                                    " SrtOtherDiscPer=" + 0 + ", SrtOtherDiscAmt=" + 0 + ", SrtGstType=?, SrtCessTot="+0+"   Where SrtSaleRetNo=? " +
                                    " and CompId=? and FnYrCode=? ";
            // VATorGST is bound into SrtTaxType and LedgerGstType into SrtGstType. A column added
            // to the statement needs its value inserted at the same position in this list.
            SetSqlCommand(cmd, DateSaleRet, txtInvoiceNo.Text, CodeParty, txtChallanNo.Text, DateChallan,
                                    CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text, DateLR,
                                    txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode,
                                    TaxCode, FreightCode, OtherCode,
                                    MiscCode, txtCashParty.Text, txtCashAddress.Text,
                                    MRCode, VATorGST,
                                    LedgerGstType, txtSaleRetNo.Text,
                                    GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

            //Save To tSaleReturnDetail Table
            SaveSaleReturnDetail();
        }

        /// <summary>
        /// Deletes the sale return shown on the form. This requires StatusCheck to be true;
        /// otherwise it reports SAVE mode. It also needs a Yes confirmation, delete rights for
        /// non-ADMIN users and a date after the freeze date.
        /// </summary>
        public void DELETE()
        {
            DialogResult dlgRes;
            DataRow dr;

            try
            {
                if (StatusCheck == true)
                {

                    dlgRes = MessageBox.Show("Are you sure to Delete SALE RETURN?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);

                    if (dlgRes == DialogResult.Yes)
                    {
                        // The ADMIN check is case-insensitive and ignores surrounding spaces.
                        // Other users need exactly one rights row for this form's Name. Single
                        // throws on none or several, and the outer catch shows that as an error.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpDelete"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // The comparison is strict, so a return dated exactly on DataFreezUpto is
                        // refused.
                        if (dtpSaleRetDate.Value > GeneralClass.DataFreezUpto)
                        {
                            try
                            {
                                OlTrSave = null;
                                // A new transaction on the shared connection holds every statement
                                // below, so a failure anywhere leaves all tables unchanged after
                                // the rollback.
                                OlTrSave = GeneralClass.con.BeginTransaction();

                                OleDbCommand cmd;
                                cmd = new OleDbCommand();
                                cmd.Connection = GeneralClass.con;
                                cmd.Transaction = OlTrSave;

                                SQL = " Delete from tSaleReturn where SrtSaleRetNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // Receipt rows whose RecNo equals the return number are removed as
                                // well.
                                SQL = " Delete from vReceipt where RecNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // Unlike the update path, this bill-adjust delete does not filter
                                // on the transaction type.
                                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // The loop leaves out the grid's last row.
                                for (int i = 0; i < dgv1.RowCount - 1; i++)
                                {
                                    // Subtracts each line's quantity (cell 8) from the running
                                    // balance of the product code (cell 18) and batch (cell 4)
                                    // within the company, across all years. For example, a balance
                                    // of 50 with a quantity of 5 becomes 45. Text that is not
                                    // numeric throws and sends control to the rollback.
                                    SQL = " Update tProductLedger set PrdlBalQty=PrdlBalQty - (?)  Where PrdlPrdCode=? and PrdlBatchNo=?  and CompId=? ";
                                    SetSqlCommand(cmd, Convert.ToSingle(dgv1.Rows[i].Cells[8].Value.ToString().Trim()), dgv1.Rows[i].Cells[18].Value.ToString().Trim(), dgv1.Rows[i].Cells[4].Value.ToString().Trim(), GeneralClass.CompID);
                                    cmd.ExecuteNonQuery();
                                }
                                SQL = " Delete from tSaleReturnDetail where SrtSaleRetNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // As in the update path, the stock ledger delete filters on the
                                // number and the Sale Return type. The tax and excise deletes
                                // filter on the number only, within the same company and year.
                                SQL = " Delete from tProductLedger where PrdlTranNo=? and PrdlTranType=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, "Sale Return", GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                SQL = " Delete from tTaxSaleRet where SrtTaxSaleRetNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                SQL = " Delete from tExcSaleRet where SrtExcSaleRetNo=? and CompId=? and FnYrCode=? ";
                                SetSqlCommand(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();

                                // The commit is reached only after every statement succeeds. The
                                // form is reset only after a successful commit.
                                OlTrSave.Commit();

                                MessageBox.Show("Sale Return Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                FormReset();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // The message is shown first, then every statement in the
                                // transaction is undone.
                                OlTrSave.Rollback();
                            }
                        }
                        else
                            MessageBox.Show("Data Freeze Can't Delete", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Delete", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Closing is blocked while the dues adjustment panel is open. Confirmation is asked only
        /// when the grid has more than one row.
        /// </summary>
        public void CLOSE()
        {
            if (pnlDuesAdjustment.Visible == false)
            {
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult dlgResult = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                        this.Close();
                }
                else
                    this.Close();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Shows the saved returns list for users with the OpShow right. Here a missing rights row
        /// gives its own message. The list is then filled and placed at a fixed top and height.
        /// </summary>
        public void LIST()
        {
            DataRow dr = null;

            try
            {
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }

                    if (!Convert.ToBoolean(dr["OpShow"]))
                        throw new Exception("You Are Not Authorised To Use This Option");
                }

                dgvList.Visible = true;
                fillGrid();
                dgvList.Top = 18;
                dgvList.Height = 551;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List " + "\n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void SHOW()
        {
        }

        /// <summary>
        /// Yes prints the sale return, No prints the credit note voucher, and Cancel does nothing.
        /// The number comes from the form, or from the list's current row when the list is visible;
        /// an open list with no row selected returns at once.
        /// </summary>
        public void PRINT()
        {
            if (dgvList.Visible && dgvList.CurrentRow == null)
                return;
            DialogResult resp = MessageBox.Show("For Print Sale Return Select YES \n\n\t OR \n\n For Credit Note Select NO ", "Confirm for PRINT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (resp == DialogResult.Yes)
            {
                // The setting is compared with the text "False". In that case the report opens
                // directly; otherwise the print format panel is shown for a choice.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    if (!dgvList.Visible)
                        GeneralClass.repvar = txtSaleRetNo.Text;
                    else
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                    GeneralClass.RepVoucName = "Sale Return";

                    RptPurReturn RP = new RptPurReturn();
                    RP.MdiParent = MdiParent;
                    RP.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }

                // The print count rises on every Yes answer, including when only the format panel
                // was opened. The number is escaped because it sits inside a quoted literal.
                if (!dgvList.Visible)
                {
                    SQL = " Update tSaleReturn set SrtPrintNo=SrtPrintNo+1 Where SrtSaleRetNo='" + EscapeSql(txtSaleRetNo.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tSaleReturn set SrtPrintNo=SrtPrintNo+1 Where SrtSaleRetNo='" + EscapeSql(dgvList.CurrentRow.Cells[0].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }

            }
            else if (resp == DialogResult.No)
            {
                // The credit note branch does not change the print count.
                if (!dgvList.Visible)
                    GeneralClass.repvar = txtSaleRetNo.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                // The voucher name chooses between the VAT and GST layouts.
                if (GeneralClass.TaxPattern == "VAT")
                    GeneralClass.RepVoucName = "Sale Return(Voucher)";
                else
                    GeneralClass.RepVoucName = "Sale Return(Voucher)-GST";

                RptPurReturn RP = new RptPurReturn();
                RP.MdiParent = MdiParent;
                RP.Show();
            }
        }


        /// <summary>
        /// Refreshes the party lookup as the user types. By default the pattern is a prefix match,
        /// and PartySearchingStyle2 makes it a contains match. For example, "Ra" gives "Ra%" or
        /// "%Ra%". Any exception, including one from the query, is caught and ignored, leaving the
        /// panel as it was.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string Str = EscapeSql(txtParty.Text) + "%";
                if (PartySearchingStyle2)
                    Str = "%" + EscapeSql(txtParty.Text) + "%";

                // Without AllLedgerSelect, only parties in the Sundry Debtors or Cash-In-Hand
                // groups are listed. When JointMastersReqrd is "False", parties are not filtered
                // by company; otherwise they are limited to the current CompId.
                if (!AllLedgerSelect)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // Balance is (sales total + debits) - (purchase total + credits). The
                        // ninth column shows the size with Dr when positive and Cr otherwise, so
                        // zero shows as "0 Cr". For example, 1000 + 200 - (300 + 400) = 500 gives
                        // "500 Dr".
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit)))" +
                              " as Balance, PlLdgCode,   Address, Mobile, Tin," +
                              " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                              " from tPartyLedger " + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                              " Where Party IN(select Party from V_ParMas " + " Where GroupName='Sundry Debtors' or GroupName='Cash-In-Hand') and " +
                              " Party Like '" + Str + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address," +
                              " Mobile, Tin Order By Party ";
                    }
                    else
                    {
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit)))" +
                        " as Balance, PlLdgCode,  Address, Mobile, Tin," +
                              " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                              " from tPartyLedger " + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                              " Where Party IN(select Party from V_ParMas " + " Where GroupName='Sundry Debtors' or GroupName='Cash-In-Hand') and " +
                              " V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party Like '" + Str + "' and LdgStatus='Active' " +
                              " Group By Party, Place, District, PLLdgCode, Address," +
                              " Mobile, Tin Order By Party ";
                    }
                }


                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, " +
                                      " Address,Mobile,Tin,CASE " +
                                      " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  " +
                                      " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " + " ELSE  " +
                                      " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                                      " END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  Where Party like '" + Str +
                                      "' and LdgStatus='Active'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin " +
                                      "Order By Party ";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, " +
                                      " Address,Mobile,Tin,CASE " +
                                      " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  " +
                                      " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                                      " ELSE  " +
                                      " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                                      " END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  Where Party like '" + Str + "' and" +
                                      "  V_ParMas.CompId='" + GeneralClass.CompID + "' and LdgStatus='Active'  Group by Party, Place, District, PLLdgCode, Address,Mobile,Tin " +
                                      "Order By Party ";
                    }

                }

                // When parties are found, one blank row is added after them before binding. With
                // no match the panel is hidden and the details box is cleared.
                DataTable dt = SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr;
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);

                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // Indexes follow the query's nine columns: Party, Place, District, Balance,
                // PlLdgCode, Address, Mobile, Tin and the Dr/Cr text. Columns 3 to 7 are hidden,
                // and the unnamed Dr/Cr column is titled Balance.
                dgvPartyDetails.Columns[0].Width = 521;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the ledger code by the exact party name, then that ledger's transporter into
        /// cbTransporter. The invoice list is then refilled for the party.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + EscapeSql(txtParty.Text) + "'", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + EscapeSql(CodeParty) + "'", "V_ParMas");

            fillInvoices();
        }

        /// <summary>
        /// On Enter, the values stored by the last grid double-click are copied into the party and
        /// place boxes. The ledger code is taken from the first matching ledger row, and StateNo
        /// from that ledger's state, which the update path uses for Local or Central. If the state
        /// lookup does not convert to a number, a warning is shown and StateNo keeps its old value.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                SQL = " Select LdgCode, CrDays, CalcType, SttCode from mLedger Where Party='"+EscapeSql(txtParty.Text)+"' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    CodeParty = dt.Rows[0][0].ToString();
                    try
                    {
                        int i = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState Where SttCode='" + EscapeSql(dt.Rows[0]["SttCode"].ToString()) + "' ", "mState"));
                        StateNo = i;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("State Not Selected In Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                cbAgainstInvoice.Focus();
            }
        }

        /// <summary>
        /// A double-click on the header row (index -1) is ignored. Pname takes Party (cell 0), and
        /// Pplace takes cell 2, which is District in the query. The details box lists cells 1, 3
        /// and 4, which are Place, Balance and PlLdgCode.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
            rtbPartyDetails.Text = "";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
            txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            pnlLedger.Visible = false;
            txtPlace.Text = Pplace;
        }

        /// <summary>
        /// Checks whether a Sale Return party-ledger entry already names this invoice in the
        /// current company and year. A true result stops with a warning. Otherwise all totals are
        /// reset to "0.00" and the grid is cleared before fillSale and then fillModifiedGrid reload
        /// the lines.
        /// </summary>
        private void cbAgainstInvoice_Leave(object sender, EventArgs e)
        {
            string SaleReturnType = "Sale Return";
            string Query =" Select PLInvoiceNo from tPartyLedger where PLTranType='" + SaleReturnType+"' and PLInvoiceNo='" + EscapeSql(cbAgainstInvoice.Text) + "' and "+
                          " CompId='"+GeneralClass.CompID+"' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            bool Check = GeneralClass.DataCheck(Query);
            if (Check == false)
            {
                txtDiscountPer.Text = "0.00";
                txtDiscountBill.Text = "0.00";
                txtTotalAmount.Text = "0.00";
                txtExcisePer.Text = "0.00";
                txtExcise.Text = "0.00";
                txtTaxPer.Text = "0.00";
                txtTax.Text = "0.00";
                txtFreight.Text = "0.00";
                txtOther.Text = "0.00";
                txtMisc.Text = "0.00";
                txtRound.Text = "0.00";
                txtGrand.Text = "0.00";
                ClearGrid();

                fillSale();
                fillModifiedGrid();
            }
            else
            {
                MessageBox.Show("Sales Return Already Available", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
