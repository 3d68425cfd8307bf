/*
 * Handles updating and deleting a transport general purchase entry, identified by its inward
 * number within the current company and financial year. MODIFY checks the mode, asks for
 * confirmation, checks user rights, resolves the party and vehicle ledger codes and compares the
 * new and old totals, then calls UpdatePurchaseGenTpt. UpdatePurchaseGenTpt opens a transaction on
 * the shared connection and stores it in OlTrSave. It deletes every stored row for the inward
 * number and re-inserts them through SaveData, SaveTaxExcGST and SaveParty, which all attach their
 * commands to OlTrSave. DELETE runs the same deletes alone, and SetParams binds the positional
 * values for each statement.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptPurchaseGeneral : Form, ICommon
    {
        /// <summary>
        /// Posts one group of tPartyLedger rows for each tax grid row with a positive taxable
        /// amount, then writes one tTaxPur row for each grid row except the last. It must run
        /// inside the transaction held in OlTrSave, after the old rows for the inward number have
        /// been deleted.
        /// </summary>
        private void SaveTaxExcGST()
        {
            string Naration = "";
            // The inward date is embedded in the SQL text as a yyyy-MM-dd literal rather than
            // passed as a parameter.
            string FormatedDate = dtpInwardDate.Value.ToString("yyyy-MM-dd");
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // OleDb refuses to run a command on a connection with a pending transaction unless the
            // command's Transaction is set, so every command here is bound to OlTrSave.
            cmd.Transaction = OlTrSave;
            string strCessTaxCode, strIgstTaxCode, strCstTaxCode, strCstAmtCode, strIgstAmtCode, strStaxAmtCode, strAmount;
            decimal dblTaxableAmt, dblLocalCGSTAmt, dblLocalSGSTAmt, dblCessAmt, dblIGSTAmt;

            for (int i = 0; i < dgvTaxDetails.RowCount; i++)
            {
                // Convert.ToSingle turns a null cell into 0, so blank rows are skipped, while a
                // DBNull cell throws and aborts the save.
                if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                {
                    // Column 0 holds the tax's name (TaxDetails fills it from cbTax). Single() throws
                    // when the name is missing from dtTaxMasters or appears more than once. Either
                    // case aborts the save inside the open transaction.
                    DataRow r = (from p in dtTaxMasters.AsEnumerable()
                                 where p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()
                                 select p).Single();
                    strAmount = r["Amount"].ToString();
                    strStaxAmtCode = r["Tax"].ToString();
                    strCstAmtCode = r["CgstAmtCode"].ToString();
                    strCstTaxCode = r["CgstTaxCode"].ToString();
                    strIgstAmtCode = r["IgstAmtCode"].ToString();
                    strIgstTaxCode = r["IgstTaxCode"].ToString();
                    strCessTaxCode = r["CessTaxCode"].ToString();
                    // "Local" splits the tax amount into two equal ledger postings. Any other
                    // TaxType posts the whole tax amount to the IGST tax ledger.
                    if (TaxType == "Local")
                    {
                        dblTaxableAmt = new decimal(0);
                        dblLocalCGSTAmt = new decimal(0);
                        dblLocalSGSTAmt = new decimal(0);
                        dblCessAmt = new decimal(0);
                        dblTaxableAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                        // Worked example: with taxable amount 1000, tax 180 and cess 10, the four
                        // inserts carry 1000, 90, 90 and 10.
                        dblLocalCGSTAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                        dblLocalSGSTAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                        dblCessAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);
                        Naration = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        // The ? placeholders are filled in order by SetParams: the narration fills
                        // the slot where SaveParty puts the transaction type, followed by the
                        // invoice number and the inward number twice. The amount itself is
                        // concatenated into the text.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strAmount + "',?,  ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ",  " + dblTaxableAmt + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                        cmd.ExecuteNonQuery();

                        Naration = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        // The first half of the tax goes to the ledger code read from the master's
                        // "Tax" column, and the second half goes to CgstTaxCode.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strStaxAmtCode + "',?, ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ",  " + dblLocalCGSTAmt + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                        cmd.ExecuteNonQuery();

                        Naration = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strCstTaxCode + "',?, ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ",  " + dblLocalSGSTAmt + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                        cmd.ExecuteNonQuery();

                        Naration = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strCessTaxCode + "',?, ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ",  " + dblCessAmt + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // On this path the taxable amount is posted to IgstAmtCode. With the same
                        // 1000/180/10 row, the three inserts carry 1000, 180 and 10.
                        dblIGSTAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                        Naration = "Purchase Amount " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strIgstAmtCode + "',?,  ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ",  " + dblIGSTAmt + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim());
                        cmd.ExecuteNonQuery();

                        Naration = "Purchase Tax " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        // Unlike the Local path, the tax amount here is bound as a fifth parameter
                        // taken straight from grid column 2, not concatenated into the SQL.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strIgstTaxCode + "',?, ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), dgvTaxDetails.Rows[i].Cells[2].Value);
                        cmd.ExecuteNonQuery();

                        Naration = "Purchase Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + strCessTaxCode + "',?, ?,?,'" + FormatedDate + "', " + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        SetParams(cmd, Naration, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), dgvTaxDetails.Rows[i].Cells[4].Value);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            // This loop stops one row short of RowCount and does not test for a positive taxable
            // amount, so rows with a zero amount still get a tTaxPur entry.
            for (int i = 0; i < (dgvTaxDetails.RowCount - 1); i++)
            {
                // First() throws if no tax master row matches the name in column 0, or if column 5
                // already contains its code. A throw here rolls back the whole update.
                CodeTax = (from p in dtTaxMasters.AsEnumerable()
                           where (p.Field<string>("TaxName") == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) && (!Convert.ToString(dgvTaxDetails.Rows[i].Cells[5].Value).Contains(p.Field<string>("TaxCode")))
                           select p["TaxCode"]).First().ToString();

                // The loop index i is stored as the row's serial number, so the tax rows are
                // numbered from 0 in grid order.
                SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "',?," + i + ",'" + CodeTax + "', ?, ?,'" + GeneralClass.FnYrCode + "', ?)";
                cmd.CommandText = SQL;
                // The values bind in order: inward number, then grid columns 1, 2 and 4 (taxable
                // amount, tax and cess).
                SetParams(cmd, txtInwardNo.Text.Trim(), dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, dgvTaxDetails.Rows[i].Cells[4].Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the party's side of the purchase, a bill-adjustment row, and round-off and
        /// other-charges ledger rows. All of them use OlTrSave and leave the field AcTranType set
        /// to "Other (Purchase)".
        /// </summary>
        private void SaveParty()
        {
            string FormatedDate = dtpInwardDate.Value.ToString("yyyy-MM-dd");
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            AcTranType = "Purchase";
            // The grand total goes in the eighth value position, whereas the tax, round-off and
            // other entries place their amount in the eleventh.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "',?, ?,?,'" + FormatedDate + "',?," + 0 + "," + 0 + ", " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
            cmd.CommandText = SQL;
            SetParams(cmd, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), txtGrandTotal.Text);
            cmd.ExecuteNonQuery();

            DateTime InvoiceDate = dtpInwardDate.Value;
            // The invoice date picker supplies the slash-formatted date. The final date value
            // comes from the inward date picker, the same date as FormatedDate, despite the
            // variable name.
            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "',?, ?,?,'" + FormatedDate + "',?," + 0 + ", ?,' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "', '" + GeneralClass.FnYrCode + "',?,'" + InvoiceDate.ToString("yyyy-MM-dd") + "') ";
            cmd.CommandText = SQL;
            // The description is built as the invoice number plus " Dt. " and day-month-year
            // without zero padding. The grand total is bound twice, for the fourth and sixth
            // placeholders.
            SetParams(cmd, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), txtGrandTotal.Text, txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year, txtGrandTotal.Text);
            cmd.ExecuteNonQuery();

            AcTranType = "Round Off";
            // The round-off row is inserted even when the round-off text is zero; the text box
            // value is handed to the provider as a string.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + GeneralClass.RoundOffLedgerCode + "',?, ?,?,'" + FormatedDate + "'," + 0 + "," + 0 + "," + 0 + ",  ?,'" + GeneralClass.FnYrCode + "') ";
            cmd.CommandText = SQL;
            SetParams(cmd, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), txtRound.Text);
            cmd.ExecuteNonQuery();

            AcTranType = "Other (Purchase)";
            // The other-charges row uses OtherCode and, like the round-off row, is inserted
            // unconditionally.
            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherCode + "',?, ?,?,'" + FormatedDate + "'," + 0 + "," + 0 + "," + 0 + ", ?,'" + GeneralClass.FnYrCode + "' ) ";
            cmd.CommandText = SQL;
            SetParams(cmd, txtInvoiceNo.Text.Trim(), txtInwardNo.Text.Trim(), txtInwardNo.Text.Trim(), txtOther.Text);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Each failure, whether a wrong mode, missing rights, a ledger without a state, an unknown
        /// vehicle or an unparsable total, is raised as an exception and shown by the single catch
        /// at the end.
        /// </summary>
        public void MODIFY()
        {
            DialogResult result1;
            try
            {
                // Updates are only allowed while StatusCheck is true; otherwise the message
                // "Running in Modify Mode" is shown and nothing is written.
                if (StatusCheck == true)
                {
                    result1 = MessageBox.Show("Are you sure to Update ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        //Checking user rights
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws when this form's name has no rights row or has more
                            // than one, and the catch reports that as an error.
                            DataRow dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                          where r["FormName"].ToString() == this.Name
                                          select r).Single();
                            if (Convert.ToBoolean(dr["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Single quotes in the party name are doubled so the name can be embedded
                        // as a SQL literal.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtParty = GeneralClass.SelectionQuery(SQL);
                        // When no ledger matches, CodeParty and StateNo keep whatever values they
                        // held before this call.
                        if (dtParty.Rows.Count > 0 && dtParty.Rows[0][0].ToString() != "")
                        {
                            CodeParty = dtParty.Rows[0][0].ToString();
                            if (dtParty.Rows[0]["SttNo"] is DBNull)
                                throw new Exception("Please Select State In Ledger of " + this.txtParty.Text);
                            else
                                StateNo = Convert.ToInt32(dtParty.Rows[0]["SttNo"]);
                        }
                        if (cbVehicle.Text.Trim() != "")
                        {
                            // First() throws when the chosen vehicle text matches no row in
                            // dtVehicle; an empty vehicle box skips the lookup and leaves VehCode
                            // unchanged.
                            VehCode = (from r in dtVehicle.AsEnumerable()
                                       where r["Party"].ToString() == cbVehicle.Text
                                       select r["LdgCode"].ToString()).First();
                        }
                        ValidationCheck();
                        // Worked example: a new total of 1050 against an old total of 1000 gives
                        // Diff 50 and asks for confirmation. Answering No ends the method without
                        // saving or showing any message.
                        double Diff = Convert.ToDouble(txtGrandTotal.Text) - Convert.ToDouble(txtOldTotal.Text);
                        if (Diff != 0)
                        {
                            result1 = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrandTotal.Text), 2) + " \n\n D I F F E R E N C E = " + Diff + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result1 == DialogResult.Yes)
                            {
                                UpdatePurchaseGenTpt();
                            }
                        }
                        else
                        {
                            UpdatePurchaseGenTpt();
                        }
                    }
                }
                else
                    throw new Exception("Running in Modify Mode");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the stored entry by deleting every row for the inward number and inserting it
        /// again, all in one transaction, so a failure in any step leaves the old data in place.
        /// </summary>
        private void UpdatePurchaseGenTpt()
        {
            OlTrSave = null;
            // The new transaction is kept in the field OlTrSave because SaveData, SaveTaxExcGST
            // and SaveParty read it from there.
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                // Each delete is limited to the current company and financial year, and the inward
                // number is bound as the only parameter.
                SQL = " Delete from tptPurchaseGen Where ThrgPurRecvNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                SetParams(cmd, this.txtInwardNo.Text);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tptPurchaseGenDetail Where ThrgPurRecvNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                SetParams(cmd, this.txtInwardNo.Text);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tPartyLedger Where PlTranNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                SetParams(cmd, txtInwardNo.Text);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                SetParams(cmd, txtInwardNo.Text);
                cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxPur Where PurTaxInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                SetParams(cmd, txtInwardNo.Text);
                cmd.ExecuteNonQuery();

                // The deletes must come first, because the save methods only insert; without them
                // the ledger and tax rows would be duplicated.
                SaveData();
                SaveTaxExcGST();
                SaveParty();
                OlTrSave.Commit();
                MessageBox.Show("Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rolling back also restores the rows deleted above, and RefreshForm is skipped,
                // so the form keeps the user's edits.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Removes the entry from the same five tables that UpdatePurchaseGenTpt clears, after the
        /// same mode, confirmation and rights checks.
        /// </summary>
        public void DELETE()
        {
            DialogResult result1;
            try
            {
                if (StatusCheck == true)
                {
                    result1 = MessageBox.Show("Are you sure to Delete ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        //Checking user rights
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                          where r["FormName"].ToString() == this.Name
                                          select r).Single();
                            if (Convert.ToBoolean(dr["OpDelete"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        OlTrSave = null;
                        // The inner try only covers the transactional deletes, so rights and mode
                        // errors reach the outer catch without any transaction being opened.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            SQL = " Delete from tptPurchaseGen Where ThrgPurRecvNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            SetParams(cmd, this.txtInwardNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tptPurchaseGenDetail Where ThrgPurRecvNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            SetParams(cmd, this.txtInwardNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tPartyLedger Where PlTranNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            SetParams(cmd, txtInwardNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            SetParams(cmd, txtInwardNo.Text);
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tTaxPur where PurTaxInwardNo=?  and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            SetParams(cmd, txtInwardNo.Text);
                            cmd.ExecuteNonQuery();
                            // Commit happens only after all five deletes succeed; a failure in any
                            // of them rolls back every one.
                            OlTrSave.Commit();
                            MessageBox.Show("Successfully Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }
                    }
                }
                else throw new Exception("Running in Modify Mode");
            }
            catch (Exception er)
            {
                // Reports the mode and rights errors raised before the transaction begins.
                MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void CLOSE()
        {
            this.Close();
        }

        private static void SetParams(OleDbCommand cmd, params object[] values)
        {
            // Clearing first lets one command object be reused for several statements without
            // carrying the previous statement's values; for example, SaveParty's four values
            // become @p0 to @p3.
            cmd.Parameters.Clear();
            for (int p = 0; p < values.Length; p++)
                cmd.Parameters.AddWithValue("@p" + p, values[p]);
        }

    }
}
