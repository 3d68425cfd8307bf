/*
 * Handles the edit, delete, close, list and print actions of a transport purchase form, plus
 * keyboard handling for the party box. MODIFY and DELETE both check the user's rights and ask for
 * confirmation. They then do all database writes in one OleDb transaction, held in the OlTrSave
 * field on the shared GeneralClass.con connection. MODIFY compares the LR numbers already saved
 * for the receive number with the rows now in dgv1. From that it updates matching detail rows,
 * inserts new ones and deletes the ones that are gone. DeletePurchase relies on DELETE having
 * opened the transaction first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmTptPurchase : Form, ICommon
    {
        /// <summary>
        /// Saves edits to an existing purchase, identified by txtReceiveNo, the company and the
        /// financial year. Errors before the transaction opens go to the outer catch; errors inside
        /// it are shown and rolled back by the inner catch.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // StatusCheck false means the form is entering a new purchase, so the else branch
                // throws and the outer catch shows "Running in Save Mode".
                if (StatusCheck == true)
                {
                    DialogResult dlgRes;
                    dlgRes = MessageBox.Show("Are you sure to Update Purchase ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Any user other than ADMIN must have exactly one rights row for this
                        // form; Single throws if there are none or several, and the outer catch
                        // reports it.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            {
                                if (Convert.ToBoolean(dr["OpModify"]) == false)
                                {
                                    throw new Exception("You Are Not Authorised To Use This Option");
                                }
                            }
                        }

                        //..................LR Numbers already saved for this purchase

                        SQL = " Select ThrGrNo as LRNo from tptPurchaseDetail Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        // The LR numbers stored for this receive number before the edit; the
                        // detail loop uses them to choose between update and insert.
                        DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                        List<string> Titems1 = dt1.AsEnumerable().Select(d => d["LRNo"].ToString()).ToList();

                        // Collects the saved LR numbers that are still in the grid, so the ones
                        // left out can be found later.
                        List<string> TCheckItems = new List<string>();


                        //..................Party Selected
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";

                        // If no ledger row matches the party name, PartyCode, BalType and StateNo
                        // keep whatever values they held before.
                        DataTable dt = new DataTable();
                        dt = GeneralClass.SelectionQuery(SQL);

                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][0].ToString() != "")
                            {
                                PartyCode = dt.Rows[0][0].ToString();
                                BalType = dt.Rows[0][2].ToString();

                                // A missing state in the party's ledger stops the update here,
                                // because StateNo decides between local and central tax below.
                                if (dt.Rows[0]["SttNo"] is DBNull == false)
                                    StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                                else
                                    throw new Exception("Please Select State In Ledger of " + txtParty.Text);
                            }
                        }

                        //..................Tax Selected
                        if (cbTax.Text.Trim() != "")
                        {
                            // First throws if no tax master has exactly the selected name; the
                            // outer catch shows the error.
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();
                        }

                        string NG = "VAT", TaxType = "";
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            // Under the VAT pattern, a tax name that starts with "VAT" counts as
                            // Local and any other name as Central. A name shorter than three
                            // characters, including an empty one, makes Substring throw before
                            // this comparison.
                            if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(NG) == 0)
                                TaxType = "Local";
                            else
                                TaxType = "Central";
                        }
                        else
                        {
                            // Otherwise the tax type comes from the state: if the company's state
                            // number is 9 and the party's StateNo is 9 the tax is Local, and if
                            // the party's is 27 it is Central.
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo) == true)
                                TaxType = "Local";
                            else
                                TaxType = "Central";
                        }


                        // Runs before the transaction exists, so anything it throws reaches the
                        // outer catch with nothing to roll back.
                        ValidationCheck();

                        OlTrSave = null;
                        // The transaction is kept in the OlTrSave field, which is also the one
                        // DeletePurchase binds its command to.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            // An OleDb command on a connection with an open transaction has to
                            // carry that transaction, or ExecuteNonQuery fails.
                            cmd.Transaction = OlTrSave;


                            //................DELETE PARTY LEDGER
                            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtReceiveNo.Text + "' and  CompId='" + GeneralClass.CompID +
                                "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            // The existing party ledger rows and bill adjustments for this receive
                            // number are removed before SavePartyLedger and SaveTaxExcGST run in
                            // the same transaction, so a rollback restores them.
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtReceiveNo.Text + "'  and  CompId='" + GeneralClass.CompID +
                                "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // These two calls run before the header update, inside the same
                            // transaction, so a failure in either undoes the deletes above.
                            SavePartyLedger();
                            SaveTaxExcGST();



                            //.............UPDATE MASTER
                            SQL = " Update tptPurchase Set ThrPurRecvDate='" + dtpReceive.Value.ToString("yyyy-MM-dd") + "', ThrPurInvoiceNo='" + txtInvoiceNo.Text.Replace("'", "''") + "', " +
                                "ThrPurInvoiceDate='" + dtpChallan.Value.ToString("yyyy-MM-dd") + "', ThrPurLdgCode='" + Pcode + "', ThrPurTotBox='" + txtTotalCase.Text + "', " +
                                " ThrPurWeight=" + txtTotalWeight.Text +
                                ",  ThrPurRemarks='" + txtRemarks.Text.Replace("'", "''") + "', ThrPurTotalAmount=" + txtTotalAmount.Text + ",  ThrPurTax=" + txtTax.Text + ", ThrPurRoundOff=" + txtRound.Text + ", " +
                                " ThrPurGrandTotal=" + txtGrandTotal.Text + " ,  ThrPurTaxCode='" + TaxCode + "',  ThrPurTaxType='" + TaxType + "', " +
                                " ThrPurTotalFreight=" + txtTotalFreight.Text + ", ThrPurTotalAdvance=" + txtTotalAdvance.Text + "  Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and " +
                                " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            // Numeric text boxes are added to the SQL unquoted and dates are
                            // written as yyyy-MM-dd. The ledger code saved comes from the Pcode
                            // field.
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            //..............UPDATE DETAIL
                            for (int i = 0; i < (dgv1.RowCount - 1); i++)
                            {
                                // The loop stops one short of RowCount, so the grid's last row is
                                // left out. A row whose column-1 value is among the saved LR
                                // numbers is updated in place, and any other row is inserted. For
                                // example, with A and B saved and rows A and C in the grid, A is
                                // updated, C is inserted and B is deleted after the loop.
                                if (Titems1.Contains(dgv1.Rows[i].Cells[1].Value.ToString()))
                                {
                                    TCheckItems.Add(dgv1.Rows[i].Cells[1].Value.ToString());

                                    // ThrSerial is renumbered from the row position, starting at
                                    // 1. The grid date must be in dd/MM/yyyy form; any other form
                                    // makes ParseExact throw, and the inner catch rolls everything
                                    // back.
                                    SQL = " Update tptPurchaseDetail Set ThrSerial=" + (i + 1) +
                                        ", ThrGrNo='" + dgv1.Rows[i].Cells["DcGrNo"].Value.ToString() + "', " +
                                        "ThrGrDate='" + DateTime.ParseExact(dgv1.Rows[i].Cells["DcGrDate"].Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd") + "', " +
                                        "ThrParty='" + dgv1.Rows[i].Cells["DcPartyCode"].Value.ToString() + "', " +
                                        "ThrVehicle='" + dgv1.Rows[i].Cells["DcVehCode"].Value.ToString() + "', " +
                                        "ThrConsignor='" + dgv1.Rows[i].Cells["DcConsignorCode"].Value.ToString() + "', " +
                                        "ThrConsignee='" + dgv1.Rows[i].Cells["DcConsigneeCode"].Value.ToString() + "', " +
                                        "ThrFromStn='" + dgv1.Rows[i].Cells["DcFronStnCode"].Value.ToString() + "', " +
                                        "ThrToStn='" + dgv1.Rows[i].Cells["DcToStnCode"].Value.ToString() + "', " +
                                        " ThrToStn2='" + dgv1.Rows[i].Cells["DcToStnCode2"].Value.ToString() + "', " +
                                        "ThrCategory='" + dgv1.Rows[i].Cells["DcCategoryCode"].Value.ToString() + "', " +
                                        " ThrRate=" + dgv1.Rows[i].Cells["DcRate"].Value + ", " +
                                        "ThrFreight=" + dgv1.Rows[i].Cells["DcAmount"].Value + ", " +
                                        "ThrNoOfCase=" + dgv1.Rows[i].Cells["DcNoOfCase"].Value + ", " +
                                        "ThrActualWeight=" + dgv1.Rows[i].Cells["DcActWeight"].Value + ", " +
                                        " ThrChargedWeight=" + dgv1.Rows[i].Cells["DcChargedWeight"].Value + ", ThrUnit='"
                                        + dgv1.Rows[i].Cells["DcUnitCode"].Value.ToString() + "', " +
                                        "ThrBillingOn='" + dgv1.Rows[i].Cells["DcBillingOn"].Value.ToString() + "', " +
                                        "ThrPayMode='" + dgv1.Rows[i].Cells["DcPayMode"].Value.ToString() + "', " +
                                         " ThrDeleveryMode='" + dgv1.Rows[i].Cells["DcDelvMode"].Value.ToString()
                                        + "' , ThrImpExpType='" + dgv1.Rows[i].Cells["DcType"].Value.ToString() + "', " +
                                        " ThrContainerNo='" + dgv1.Rows[i].Cells["DcContainerNo"].Value.ToString().Replace("'", "''") + "', " +
                                        "ThrSealNo='" + dgv1.Rows[i].Cells["DcSealNo"].Value.ToString().Replace("'", "''") + "', " +
                                        " ThrAdvance=" + dgv1.Rows[i].Cells["DcAdvance"].Value + "  Where ThrGrNo='" + dgv1.Rows[i].Cells["DcGrNo"].Value.ToString()
                                        + "' and ThrPurRecvNo='" + txtReceiveNo.Text + "' and CompId='" + GeneralClass.CompID + "' and   FnYrCode='" +
                                        GeneralClass.FnYrCode + "' ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                                else //.........New Row Added
                                {
                                    // The insert lists values by position with no column names, so
                                    // their order must match the table's column order. It includes
                                    // a single-space value after the unit and three fixed
                                    // 1900-01-01 dates before the booking number.
                                    SQL = " Insert Into tptPurchaseDetail Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "','" + txtReceiveNo.Text +
                                        "', " + (i + 1) + ", '" + dgv1.Rows[i].Cells["DcGrNo"].Value.ToString() + "','" +
                                        DateTime.ParseExact(dgv1.Rows[i].Cells["DcGrDate"].Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd") + "', '" + dgv1.Rows[i].Cells["DcPartyCode"].Value.ToString() +
                                        "','" + dgv1.Rows[i].Cells["DcVehCode"].Value.ToString()
                                        + "', '" + dgv1.Rows[i].Cells["DcConsignorCode"].Value.ToString() + "','" +
                                        dgv1.Rows[i].Cells["DcConsigneeCode"].Value.ToString()
                                        + "', '" + dgv1.Rows[i].Cells["DcFronStnCode"].Value.ToString() + "','" + dgv1.Rows[i].Cells["DcToStnCode"].Value.ToString()
                                        + "',  '" + dgv1.Rows[i].Cells["DcToStnCode2"].Value.ToString()
                                        + "', '" + dgv1.Rows[i].Cells["DcCategoryCode"].Value.ToString() + "',   " + dgv1.Rows[i].Cells["DcRate"].Value + ", "
                                        + dgv1.Rows[i].Cells["DcAmount"].Value + "," + dgv1.Rows[i].Cells["DcAdvance"].Value + ",  " + dgv1.Rows[i].Cells["DcNoOfCase"].Value + ", " + dgv1.Rows[i].Cells["DcActWeight"].Value + ",   " +
                                        dgv1.Rows[i].Cells["DcChargedWeight"].Value + ", '" + dgv1.Rows[i].Cells["DcUnitCode"].Value.ToString() + "',  ' ','" + dgv1.Rows[i].Cells["DcBillingOn"].Value.ToString() + "', '" +
                                        dgv1.Rows[i].Cells["DcPayMode"].Value.ToString() + "',  '" + dgv1.Rows[i].Cells["DcDelvMode"].Value.ToString() + "' , '" +
                                        dgv1.Rows[i].Cells["DcType"].Value.ToString() + "',  '" + dgv1.Rows[i].Cells["DcContainerNo"].Value.ToString().Replace("'", "''") + "', '" +
                                        dgv1.Rows[i].Cells["DcSealNo"].Value.ToString().Replace("'", "''") + "',  '1900-01-01','1900-01-01','1900-01-01', '" + dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString() + "' )";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();


                                    // A tptLRdetailThrPur row with the value 1 is added only for
                                    // newly inserted rows whose booking number is blank; rows that
                                    // are only updated get no such row here.
                                    if (dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString().Trim() == "")
                                    {
                                        SQL = " Insert Into tptLRdetailThrPur Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "',  '" +
                                            dgv1.Rows[i].Cells["DcPartyCode"].Value.ToString() + "', '" + txtReceiveNo.Text + "', '" +
                                            dgv1.Rows[i].Cells["DcGrNo"].Value.ToString() + "',  '', " + 1 + ", '" + dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString() + "' ) ";
                                        cmd.CommandText = SQL;
                                        cmd.ExecuteNonQuery();
                                    }
                                }

                            }


                            //....................DELETTION OF ROW REMOVED
                            List<string> RRemove = new List<string>();
                            // Except gives the saved LR numbers with no match in the grid, each
                            // listed once.
                            RRemove = Titems1.Except(TCheckItems).ToList();

                            for (int i = 0; i < RRemove.Count; i++)
                            {
                                // For each LR number dropped from the grid, both its purchase
                                // detail row and its tptLRdetailThrPur row for this receive number
                                // are deleted.
                                SQL = " Delete from tptPurchaseDetail Where ThrGrNo='" + RRemove[i].ToString() + "' and   ThrPurRecvNo='" + txtReceiveNo.Text +
                                    "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();


                                SQL = " Delete from tptLRdetailThrPur Where LRNo='" + RRemove[i].ToString() + "' and   ThrPurRecvNo='" + txtReceiveNo.Text +
                                    "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }


                            // Commit happens only after every write above has succeeded;
                            // RefreshForm then resets the form.
                            OlTrSave.Commit();
                            MessageBox.Show("Successfully Updated", "Update", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            RefreshForm();

                        }
                        catch (Exception ex)
                        {
                            // The message is shown before Rollback, which undoes the ledger
                            // deletes, the header update and every detail change together.
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                {
                    // The outer catch turns this into the warning message box.
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Unlike MODIFY, this checks the user's rights before the mode check and before asking for
        /// confirmation.
        /// </summary>
        public void DELETE()
        {
            try
            {

                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    {
                        if (Convert.ToBoolean(dr["OpDelete"]) == false)
                        {
                            throw new Exception("You Are Not Authorised To Use This Option");
                        }
                    }
                }


                if (StatusCheck == true)
                {
                    DialogResult dlgRes;
                    dlgRes = MessageBox.Show("Are you sure to Delete Purchase ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        OlTrSave = null;
                        // DeletePurchase runs on this transaction through the OlTrSave field, so
                        // it has to be opened first.
                        OlTrSave = GeneralClass.con.BeginTransaction();

                        DeletePurchase();

                        OlTrSave.Commit();
                        MessageBox.Show("Purchase Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        RefreshForm();
                    }
                }
                else
                {
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // OlTrSave is null if nothing was begun. A transaction that was already committed
                // or rolled back reports a null Connection, so this check skips it.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Must be called with OlTrSave already open. The grid still has to show the purchase being
        /// deleted, because its rows supply the LR numbers for the challan update.
        /// </summary>
        private void DeletePurchase()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;


            //..........Updation of tptDocChallanDetails When Delete
            for (int i = 0; i < (dgv1.RowCount - 1); i++)
            {
                // Only rows with a booking number point back to a challan detail; for those, the
                // link to this receive number is cleared instead of deleted. This filter is
                // matched on company only, not on financial year.
                if (dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString().Trim() != "")
                {
                    SQL = " Update tptDocChallanDetails set tSchPurInwNo='' Where tSchPurInwNo='" + txtReceiveNo.Text +
                        "' and  tSchLrNo='" + dgv1.Rows[i].Cells["DcGrNo"].Value.ToString() + "' and CompId='" + GeneralClass.CompID + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
            }


            // The header, detail, party ledger, bill adjustment, LR detail and tax rows for this
            // receive number are deleted, each filtered by company and financial year.
            SQL = " Delete from tptPurchase Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tptPurchaseDetail Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tPartyLedger Where PlTranNo='" + txtReceiveNo.Text + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + txtReceiveNo.Text + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SQL = " Delete from tptLRdetailThrPur Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();


            SQL = " Delete from tTaxPurTpt Where ThrPurRecvNo='" + txtReceiveNo.Text + "' and  CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Asks for confirmation only when the grid has more than one row, meaning at least one row
        /// besides its last one.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult dlgRes;
                dlgRes = MessageBox.Show("Are you sure to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Shows the saved purchases for the current company and year, newest receive number first,
        /// as a list over the form, and empties the entry grid.
        /// </summary>
        public void LIST()
        {
            dgvList.Visible = true;

            dgvList.DataSource = null;

            dgvList.Top = 1;
            dgvList.Width = 1070;
            dgvList.Height = 536;

            SQL = " Select ThrPurRecvNo as RecvNo, ThrPurRecvDate as Date, ThrPurInvoiceNo as InvoiceNo, ThrPurInvoiceDate as InvDate, Party, Place, ThrPurGrandTotal as Amount" +
                "  from tptPurchase Join V_ParMas on tptPurchase.ThrPurLdgCode=V_ParMas.LdgCode  Where tptPurchase.CompID='" + GeneralClass.CompID + "' and tptPurchase.FnYrCode='" + GeneralClass.FnYrCode + "' Order By ThrPurRecvNo Desc ";

            dgvList.DataSource = GeneralClass.SelectionQuery(SQL);

            // The seven widths match the seven columns in the SELECT above; reordering those
            // columns would give these widths to the wrong fields.
            dgvList.Columns[0].Width = 125;
            dgvList.Columns[1].Width = 90;
            dgvList.Columns[2].Width = 125;
            dgvList.Columns[3].Width = 90;
            dgvList.Columns[4].Width = 400;
            dgvList.Columns[5].Width = 120;
            dgvList.Columns[6].Width = 115;

            dgv1.Rows.Clear();
            pnlLedger.Visible = false;
            dgvList.Focus();
        }

        /// <summary>
        /// Empty body; calling it does nothing.
        /// </summary>
        public void SHOW()
        {
        }

        /// <summary>
        /// The report uses the receive number in the text box when the list is hidden, or the first
        /// cell of the selected list row when the list is shown.
        /// </summary>
        public void PRINT()
        {
            DialogResult dlgRes;
            dlgRes = MessageBox.Show("Do you want to Print Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dlgRes == System.Windows.Forms.DialogResult.Yes)
            {
                GeneralClass.RepVoucName = "TptChallanRecv";
                // With the list visible but no row selected, the method returns without opening
                // the report; RepVoucName has already been set by then.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtReceiveNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                // RptVouchers is opened as a child of the same MDI parent.
                RptVouchers Rvouc = new RptVouchers();
                Rvouc.MdiParent = this.MdiParent;
                Rvouc.Show();
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // Setting a space and then an empty string makes Text change twice, so any TextChanged
            // handler runs even though the box stays empty.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus into the party lookup grid, and F2 opens the ledger form as
            // another MDI child.
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ldg = new frmLedger();
                ldg.MdiParent = this.MdiParent;
                ldg.Show();
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter puts the name held in Pname into the box, hides the lookup panel and moves on
            // to the receive date.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                dtpReceive.Focus();
            }
        }

    }
}
