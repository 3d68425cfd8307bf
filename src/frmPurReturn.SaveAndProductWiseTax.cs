/*
 * Saves a purchase return inside one database transaction, then decides what the screen does next.
 * SaveData first derives a Local or Central tax type and looks up ledger, tax and excise codes
 * from the form's combo texts. It then inserts the return header, a party ledger entry, the item
 * details and optional freight, other and misc charge entries. Tax entries are written by
 * ProdWiseTaxSave, BillWiseTaxSave or SaveTaxExcGST, depending on the tax pattern. ProdWiseTaxSave
 * reads the shared OlTrSave field, so it must run after SaveData has begun the transaction. Any
 * exception rolls back the transaction; after a commit the code either opens dues adjustment or
 * offers printing.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;

using System.Linq;
using DRATAVIO;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form, ICommon
    {
        //******Save Data
        private void SaveData( )
        {
            // The first three characters of the selected tax name are compared with this value.
            // For example, "VAT 5%" gives Local and "CST 2%" gives Central. The text needs at
            // least three characters, or Substring throws before the transaction starts.
            string strToState = "VAT";
            bool flag = false;

            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // With product-wise tax, the tax name is read from cell 16 of the first item
                    // row, so the grid must hold at least one row here.
                    if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(strToState) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(strToState) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
            }
            else
            {
                // Outside the VAT pattern, the tax type follows the state: a party state number
                // equal to the company's state number gives Local, any other gives Central.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    TaxType = "Local";
                else
                    TaxType = "Central";
            }

            string SDate, PDate, BDate, LRDate;
            // The dates are built as year-month-day with no zero padding, so month 3 and day 5 end
            // in "-3-5". These strings are placed directly into the SQL text below.
            SDate = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
            PDate = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;
            BDate = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
            LRDate = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
            string CodeTax = "", CodeExc = "", CodeFright = "", CodeOther = "", CodeMisc = "";

            // Each ledger name has its single quotes doubled so that it can sit inside a quoted
            // SQL literal.
            CodeFright = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbFreight.Text.Replace("'", "''") + "'", "mLedger");
            CodeOther = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbOther.Text.Replace("'", "''") + "'", "mLedger");
            CodeMisc = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbMisc.Text.Replace("'", "''") + "'", "mLedger");

            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
            CodeTax = GeneralClass.FindCode("select TaxCode from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");

            // Excise codes are looked up only outside the GST pattern; under GST, CodeExc stays
            // empty and is inserted as an empty string.
            if (GeneralClass.TaxPattern != "GST")
                CodeExc = GeneralClass.FindCode("select ExcCode from mExcise where ExciseName='" + cbExcise.Text.Replace("'", "''") + "'", "mTaxExcise");

            // find Paymnet Date
            DateTime DT;
            // DT starts at the invoice date and keeps that value if the due-date lookup throws or
            // returns text that is not a date, because the catch below is empty.
            DT = dtpInvoiceDate.Value;
            try
            {
                DT = Convert.ToDateTime(GeneralClass.FindCode("Select PlaDueDate from tParLedgBillAdjust Where PlaInvoiceNo='" + txtInvoiceNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tParLedgBillAdjust"));
            }
            catch (Exception)
            {
            }


            try
            {
                OlTrSave = null;
                // Every insert from here to the commit runs on this transaction. ProdWiseTaxSave
                // attaches its own command to the same OlTrSave field, so those inserts commit or
                // roll back together with the header.
                OlTrSave = GeneralClass.con.BeginTransaction();
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // insert tPurReturn
                SQL = " Insert into tPurReturn  values ('" + GeneralClass.CompID + "', ?, ?, '" + PDate + "', ?, ?,'" + SDate + "','" + CodeParty + "', ?,'"
                    + BDate + "','" + CodeTpt + "', ?, ?, ?, ?,'" + LRDate + "', ?,"
                    + " ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'" + CodeExc + "','" + CodeTax + "', '" + CodeFright + "','" + CodeOther + "','" + CodeMisc + "',' ' ,'" + GeneralClass.FnYrCode + "','" + TaxType + "')";

                // OleDb binds "?" placeholders by position, not by name, so the twenty
                // AddWithValue calls must stay in the same order as the twenty "?" marks in the
                // SQL. Adding or moving a column means updating both. The values are passed as raw
                // text box strings.
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", txtSno.Text.Trim());
                cmd.Parameters.AddWithValue("?", txtPurRetNo.Text);
                cmd.Parameters.AddWithValue("?", cbAgainstInward.Text);
                cmd.Parameters.AddWithValue("?", txtInvoiceNo.Text);
                cmd.Parameters.AddWithValue("?", txtChallanNo.Text);
                cmd.Parameters.AddWithValue("?", txtWayBill.Text);
                cmd.Parameters.AddWithValue("?", txtCase.Text);
                cmd.Parameters.AddWithValue("?", txtWeight.Text);
                cmd.Parameters.AddWithValue("?", txtLRNo.Text);
                cmd.Parameters.AddWithValue("?", txtRemarks.Text);
                cmd.Parameters.AddWithValue("?", txtDiscountPer.Text);
                cmd.Parameters.AddWithValue("?", txtDiscountBill.Text);
                cmd.Parameters.AddWithValue("?", txtTotalAmount.Text);
                cmd.Parameters.AddWithValue("?", txtExcise.Text);
                cmd.Parameters.AddWithValue("?", txtTax.Text);
                cmd.Parameters.AddWithValue("?", txtFreight.Text);
                cmd.Parameters.AddWithValue("?", txtOther.Text);
                cmd.Parameters.AddWithValue("?", txtMisc.Text);
                cmd.Parameters.AddWithValue("?", txtRound.Text);
                cmd.Parameters.AddWithValue("?", txtGrand.Text);
                cmd.ExecuteNonQuery();

                // Insert Entry in ledger table for PARTY CREDIT
                AcTranType = "Purchase Return";
                // The C# double 0.00 is concatenated as its string form, so the SQL receives plain
                // zeros. The grand total fills the column after the three zeros. The charge
                // entries below put their amount one column earlier instead.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "', ?, ?, ?,'"
                    + PDate + "'," + 0.00 + ", " + 0.00 + "," + 0.00 + ", ?,'"+GeneralClass.FnYrCode+"' ) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", txtInvoiceNo.Text.Trim());
                cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                cmd.Parameters.AddWithValue("?", txtPurRetNo.Text);
                cmd.Parameters.AddWithValue("?", txtGrand.Text);
                cmd.ExecuteNonQuery();

                // SaveDetails runs inside the same try block, so any exception it throws reaches
                // the catch and rolls back the header and party entries above.
                SaveDetails();

                // A charge entry is written only when a ledger is chosen and the amount is above
                // zero. An empty or non-numeric amount text makes Convert.ToDecimal throw, which
                // rolls back the whole save.
                if (cbFreight.Text != "")
                {
                    if (Convert.ToDecimal(txtFreight.Text) > 0)
                    {
                        AcTranType = "Freight (Pur/Ret)";
                        // The parameters are the return number, the inward reference, the return
                        // number again and the amount. Here the amount goes into the tenth column,
                        // with zero in the eleventh column that the party entry fills.
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeFright + "', ?, "
                            + "?, ?, '" + PDate + "'," + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtFreight.Text);
                        cmd.ExecuteNonQuery();
                    }
                }

                if (cbOther.Text != "")
                {
                    if (Convert.ToDecimal(txtOther.Text) > 0)
                    {
                        // This follows the same layout as the freight entry, using the
                        // other-charges ledger code and txtOther as the amount.
                        AcTranType = "Other (Pur/Ret)";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeOther + "', ?, "
                            + "?, ?, '" + PDate + "'," + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtOther.Text);
                        cmd.ExecuteNonQuery();
                    }
                }

                if (cbMisc.Text != "")
                {
                    if (Convert.ToDecimal(txtMisc.Text) > 0)
                    {
                        // This follows the same layout as the freight entry, using the misc ledger
                        // code and txtMisc as the amount.
                        AcTranType = "Misc (Pur/Ret)";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeMisc + "', ?, "
                            + "?, ?, '" + PDate + "'," + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                        cmd.Parameters.AddWithValue("?", txtMisc.Text);
                        cmd.ExecuteNonQuery();
                    }
                }

                // If Tax pattern is VAT and For PROD Wise Tax
                if (GeneralClass.TaxPattern == "VAT")
                {
                    // Under VAT, CompTaxType picks between product-wise and bill-wise tax posting.
                    // Every other pattern goes to SaveTaxExcGST. All three run before the commit,
                    // inside the open transaction.
                    if (GeneralClass.CompTaxType == "PROD")
                        ProdWiseTaxSave();
                    else
                        BillWiseTaxSave();
                }
                else 
                    SaveTaxExcGST();

                // The commit happens only after every insert has succeeded. flag is set just
                // afterwards, so the follow-up UI below runs only for a committed save.
                OlTrSave.Commit();
                flag = true;

            }
            catch (Exception ex)
            {
                // Any failure shows its message and undoes all inserts. flag stays false, so no
                // dues panel, print prompt or form reset follows.
                MessageBox.Show(ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                OlTrSave.Rollback();
            }

            if (flag)
            {
                // For Bill By Bill balances, the dues adjustment grid receives a new row. Its
                // first combo cell is set to the first item, so that combo needs at least one
                // item. Amtt holds the grand total for the adjustment.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    pnlDuesAdjustment.Visible = true;
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Focus();
                    DataGridViewComboBoxCell cs = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                    cs.Value = cs.Items[0].ToString();
                    Amtt = Convert.ToDecimal(txtGrand.Text);
                }
                else
                {
                    if (GeneralClass.AskForPrintAfterPurchaseSaveReqrd )
                    {
                        // When AskPrintDetailReqrd holds the text "True", the print-format panel
                        // opens and the return number is stored in repvar. Otherwise the return
                        // prints at once and the form is reset.
                        if (GeneralClass.AskPrintDetailReqrd == "True")
                        {
                            GeneralClass.repvar = txtPurRetNo.Text;
                            panelPrint.Visible = true;
                            cbPrintFormat.SelectedIndex = 0;
                            cbPrintFormat.Focus();
                        }
                        else
                        {
                            this.PRINT();
                            this.FormReset();
                        }
                    }
                    else
                    {
                        // Without the print prompt, the user only sees a confirmation, and the
                        // form is cleared for the next entry.
                        MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormReset();
                    }
                }
            }
        }

        //Save Tax file and TaxLedger if tax pattern is VAT and Tax is Issued by product wise 
        private void ProdWiseTaxSave()
        {
            // The command reuses the shared connection and the OlTrSave transaction opened by
            // SaveData. Calling this method without that open transaction would fail or write
            // outside it.
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            string ADate;
            // The date uses the same unpadded year-month-day form as PDate in SaveData.
            ADate = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;
            string AcTranType = "";
            // Each tax row with a taxable amount above zero produces two ledger entries. A null
            // cell converts to 0 and is skipped.
            for (int i = 0; i < dgvTaxDetails.RowCount; i++)
            {
                if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                {
                    DataRow dr;
                    // Single throws when no master row, or more than one, has this TaxName. Inside
                    // SaveData's try, that rolls back the whole return.
                    dr = dtTaxMasters.AsEnumerable().Where(row => row.Field<string>("TaxName") == dgvTaxDetails.Rows[i].Cells["TaxName"].Value.ToString()).Single();

                    // The master row's Amount and Tax values are placed in the ledger-code
                    // position of the two inserts. The grid's cell 1 and cell 2 supply the
                    // amounts.
                    string Amt = dr["Amount"].ToString();
                    string TAmt = dr["Tax"].ToString();
                    AcTranType = "Pur/Ret Amount";

                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Amt + "', ?, "
                                           + "?, ?,'" + ADate + "', "
                                           + 0.00 + "," + 0.00 + ", ?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value));
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret Tax";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TAmt + "', ?, "
                        + "?, ?,'" + ADate + "', "
                        + 0.00 + "," + 0.00 + ", ?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    // The tax entry takes its amount from cell 2, while the amount entry above
                    // used cell 1 of the same row.
                    cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value));
                    cmd.ExecuteNonQuery();
                }
            }

            for (int i = 0; i < dgvExciseDetails.RowCount; i++)
            {
                // Each excise row with an amount above zero produces three ledger entries: excise,
                // cess and HE cess. Each uses the ledger code from the matching excise master row.
                if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                {
                    DataRow dr;
                    dr = dtExcMasters.AsEnumerable().Where(row => row.Field<string>("ExciseName") == dgvExciseDetails.Rows[i].Cells["ExciseType"].Value.ToString()).Single();

                    string ExcAmt = dr["ExciseAmount"].ToString();
                    string CessAmt = dr["CessAmount"].ToString();
                    string HECessAmt = dr["HECessAmount"].ToString();
                    string ExcPer = dr["ExcisePer"].ToString();

                    // Excise is the row amount times the master ExcisePer divided by 100. Cess is
                    // 2% of that excise, and HE cess is 1% of it. For example, an amount of 1000
                    // at 12 percent gives excise 120, cess 2.4 and HE cess 1.2.
                    decimal ExcTaxable = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ExcPer) / 100;
                    decimal CessTaxable = ExcTaxable * 2 / 100;
                    decimal HECessTaxable = ExcTaxable * 1 / 100;

                    // The transaction type includes the excise type from cell 0 and a trailing
                    // space. It is bound as the first parameter, so this insert has four "?" marks
                    // rather than three.
                    AcTranType = "Pur/Ret Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    // Here the computed decimal is concatenated into the SQL text in the tenth
                    // column, while the eleventh column gets zero.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "', ?,'" + ExcAmt + "', ?, "
                                           + "?, ?,'" + ADate + "', "
                                           + 0.00 + "," + 0.00 + "," + ExcTaxable + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", AcTranType);
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "', ?,'" + CessAmt + "', ?, "
                        + "?, ?,'" + ADate + "', "
                        + 0.00 + "," + 0.00 + "," + CessTaxable + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", AcTranType);
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.ExecuteNonQuery();

                    AcTranType = "Pur/Ret HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "', ?,'" + HECessAmt + "', ?, "
                        + "?, ?,'" + ADate + "', "
                        + 0.00 + "," + 0.00 + "," + HECessTaxable + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("?", AcTranType);
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text);
                    cmd.Parameters.AddWithValue("?", cbAgainstInward.Text.Trim());
                    cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                    cmd.ExecuteNonQuery();
                }
            }

            // RowCount - 1 leaves out the grid's last row. Unlike the ledger loop above, rows are
            // not filtered by amount. The loop index i is stored as the row's serial number,
            // starting at 0.
            for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
            {
                // The grid's TaxName cell is matched against the master's TaxType column here.
                // First throws when nothing matches, which rolls back the save.
                TaxCode = dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("TaxType") == dgvTaxDetails.Rows[i].Cells["TaxName"].Value.ToString().Trim()).Select(d => d["TaxCode"].ToString()).First().ToString();

                // Each row stores the return number, the serial, the tax code and the two amounts
                // from cells 1 and 2.
                SQL = " Insert into tTaxPurRet values ('" + GeneralClass.CompID + "', ?," + i + ", '"
                    + TaxCode + "', ?"
                    + ", ?,'" + GeneralClass.FnYrCode + "')";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value));
                cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value));
                cmd.ExecuteNonQuery();
            }

            //To Save Excise Details in tExcPurRet Table
            for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
            {
                // The excise code comes from the first master row whose ExciseType equals the
                // grid's ExciseType cell. An empty match makes First throw and rolls the
                // transaction back.
                ExciseCode =  dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseType") == dgvExciseDetails.Rows[i].Cells["ExciseType"].Value.ToString().Trim()).Select(d => d["ExcCode"].ToString()).First().ToString();

                // The layout matches tTaxPurRet: return number, serial i, excise code and the
                // amounts from cells 1 and 2.
                SQL = " Insert into tExcPurRet values ('" + GeneralClass.CompID + "', ?," + i + ", '"
                    + ExciseCode + "', ?"
                    + ", ?,'" + GeneralClass.FnYrCode + "')";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", txtPurRetNo.Text.Trim());
                cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value));
                cmd.Parameters.AddWithValue("?", Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[2].Value));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
