/*
 * Saves a sale return's item lines, stock movements and party ledger entries, and resets,
 * validates and rounds the form around that save. SaveSaleReturnDetail and SavePartyLedger both
 * run their inserts on GeneralClass.con under the shared OlTrSave transaction, so that transaction
 * must be open before they are called. Both also read form-level fields such as CodeParty,
 * DateSaleRet and CodeExcise, and both overwrite AcTranType and SQL. FormReset reloads the lookup
 * tables and puts every control back to its default, and RefreshForm guards it with a
 * confirmation. AutoRound recomputes the grand total and moves its fraction into the round-off
 * box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
//------------

namespace DRATAVIO
{
    public partial class frmSaleReturn : System.Windows.Forms.Form , ICommon
    {
        /// <summary>
        /// Binds the values as positional parameters. OleDb matches "?" placeholders by order, not
        /// by name, so the argument order must follow the placeholder order in the command text.
        /// </summary>
        private static void SetCommandParameters(OleDbCommand Cmd, params object[] values)
        {
            // The same command object is reused for several inserts, so earlier parameters are
            // cleared before new ones are added.
            Cmd.Parameters.Clear();
            foreach (object v in values)
                Cmd.Parameters.AddWithValue("?", v ?? DBNull.Value);
        }

        /// <summary>
        /// Each grid row with a return quantity above zero becomes one tSaleReturnDetail row and
        /// one tProductLedger row, inserted in that order inside OlTrSave.
        /// </summary>
        private void SaveSaleReturnDetail()
        {
            OleDbCommand Cmd = new OleDbCommand();
            Cmd.Connection = GeneralClass.con;
            Cmd.Transaction = OlTrSave;
            string StoreCode;
            // Rows with a null quantity cell, such as the grid's new-row placeholder, convert to 0
            // and are skipped by the test below.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0)
                {
                    CodeExcise = "";
                    CodeTax = "";
                    // With any tax type other than "PROD", both codes stay empty strings and are
                    // stored that way.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            // The excise code is found by the line's excise name (cell 14). First()
                            // throws when no master row matches, which aborts the save.
                            CodeExcise = (from d in dtExcMasters.AsEnumerable() where (string)d["ExciseName"] == dgv1.Rows[i].Cells[14].Value.ToString() select d["ExcCode"].ToString()).First();
                        }
                        // The tax code is found by the line's tax name (cell 16).
                        CodeTax = (from d in dtTaxMasters.AsEnumerable() where d["TaxName"].ToString() == dgv1.Rows[i].Cells[16].Value.ToString() select d["TaxCode"].ToString()).First();
  
                    }
                    // Manufacture and expiry dates are entered as month/year text and are turned
                    // into year-month-day strings below.
                    mfg = dgv1.Rows[i].Cells[5].Value.ToString().Trim();
                    exp = dgv1.Rows[i].Cells[6].Value.ToString().Trim();
                    //------------------
                    if (mfg == "")
                        DateMfg = "1900/01/01";
                    else
                    {
                        // For a seven-character value such as "03/2024", the year comes from
                        // positions 3 to 6 and the month from positions 0 to 1, which gives
                        // "2024-03-1".
                        if (mfg.Length == 7)
                        {
                            DateMfg = mfg.Substring(3, 4) + "-" + mfg.Substring(0, 2) + "-" + 1;
                        }
                        else
                        {
                            // Any other non-empty length is read as a one-digit month, so "3/2024"
                            // gives "2024-3-1". A string shorter than six characters makes
                            // Substring throw.
                            DateMfg = mfg.Substring(2, 4) + "-" + mfg.Substring(0, 1) + "-" + 1;
                        }
                    }
                    //--------------
                    if (exp == "")
                        DateExp = "1900/01/28";
                    else if (exp.Length == 7)
                    {
                        // Expiry uses day 28 instead of day 1, so "03/2024" gives "2024-03-28".
                        DateExp = exp.Substring(3, 4) + "-" + exp.Substring(0, 2) + "-" + 28;
                    }
                    else
                    {
                        DateExp = exp.Substring(2, 4) + "-" + exp.Substring(0, 1) + "-" + 28;
                    }
                    //--------------
                    StoreCode = (from d in dtStores.AsEnumerable() where (string)d["Store"] == dgv1.Rows[i].Cells[24].Value.ToString() select d["StorCode"].ToString()).First();
                    // There are 29 placeholders, and the last two columns are fixed at 0.
                    SQL = " Insert into tSaleReturnDetail values (?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?, 0, 0)";
                    Cmd.CommandText = SQL;
                    // This list holds exactly 29 values in column order. Adding or moving a grid
                    // column means updating both the cell indexes here and the placeholder count.
                    SetCommandParameters(Cmd, GeneralClass.CompID, cbInvoiceType.Text, txtSaleRetNo.Text.Trim(), dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[18].Value.ToString().Trim(),
                         dgv1.Rows[i].Cells[4].Value.ToString().Trim(), DateMfg, DateExp, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[10].Value, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[12].Value,
                         dgv1.Rows[i].Cells[13].Value.ToString().Trim(), CodeExcise, dgv1.Rows[i].Cells[15].Value, CodeTax, dgv1.Rows[i].Cells[17].Value, dgv1.Rows[i].Cells[19].Value.ToString(), dgv1.Rows[i].Cells[20].Value.ToString().Trim(), dgv1.Rows[i].Cells[21].Value, dgv1.Rows[i].Cells[22].Value,
                         dgv1.Rows[i].Cells[23].Value.ToString().Trim(), StoreCode, GeneralClass.FnYrCode, dgv1.Rows[i].Cells[25].Value, dgv1.Rows[i].Cells[26].Value, dgv1.Rows[i].Cells[27].Value.ToString());
                    Cmd.ExecuteNonQuery();
                    //------------
                    float AddStkQty = Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[9].Value);
                    // The stock added back is the return quantity plus cell 9, so 5 returned with
                    // 1 in cell 9 adds 6. The balance written with the entry is that same figure.
                    float PTranBAL = AddStkQty;
                    AcTranType = "Sale Return";
                    //---
                    SQL = " Insert into tProductLedger values (?,?,?,?,?, 0, ?,?,?,?, ?,?,?,?,?, ?,?,?,?,?)";
                    //------------------------------
                    Cmd.CommandText = SQL;
                    // The SQL has 19 placeholders, and a literal 0 sits in the sixth column.
                    // AddStkQty therefore fills the fifth column and PTranBAL the seventh.
                    SetCommandParameters(Cmd, GeneralClass.CompID, dgv1.Rows[i].Cells[18].Value.ToString().Trim(), txtSaleRetNo.Text.Trim(), DateSaleRet, AddStkQty, PTranBAL,
                           dgv1.Rows[i].Cells[4].Value.ToString().Trim(), DateMfg, DateExp, dgv1.Rows[i].Cells[25].Value, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[26].Value, dgv1.Rows[i].Cells[10].Value, CodeParty, AcTranType,
                           dgv1.Rows[i].Cells[23].Value.ToString().Trim(), StoreCode, dgv1.Rows[i].Cells[27].Value.ToString().Trim(), GeneralClass.FnYrCode);
                    Cmd.ExecuteNonQuery();

                }
            }
        }

        /// <summary>
        /// Writes the party-side entries for the return: the main return amount and an optional
        /// bill-adjustment row when the pay type is at index 1, then one entry each for freight,
        /// other and misc charges.
        /// </summary>
        private void SavePartyLedger()
        {
            OleDbCommand Cmd = new OleDbCommand();
            Cmd.Connection = GeneralClass.con;
            Cmd.Transaction = OlTrSave;
            //----- 
            string InvoiceNoUsed = cbAgainstInvoice.Text;
            // When StatusCheck is set, the free-text invoice box replaces the against-invoice
            // combo as the reference number.
            if (StatusCheck)
                InvoiceNoUsed = txtInvoiceNo.Text;
            //------------------
            AcTranType = ""; 
            //------------------
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale Return";
                // The grand total is bound just before the three literal zeros. The charge entries
                // below bind their amount after those zeros, so they fill a different column.
                SQL = " Insert into tPartyLedger values (?,?,?,?,'0',?,?,?,0,0,0,?) ";
                Cmd.CommandText = SQL;
                SetCommandParameters(Cmd, GeneralClass.CompID, AcTranType, CodeParty, InvoiceNoUsed, txtSaleRetNo.Text, DateSaleRet, txtGrand.Text, GeneralClass.FnYrCode);
                Cmd.ExecuteNonQuery();
                //--------------------
                if (dtDueDates != null)
                {
                    // The adjustment row is written unless the balance type is exactly "Bill By
                    // Bill". It takes its two dates from the first row of dtDueDates, formatted as
                    // yyyy-MM-dd.
                    if (BalType.CompareTo("Bill By Bill") != 0 && dtDueDates.Rows[0][0]!=null)
                    {
                        SQL = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,?,0,'Cr','Adj Ref',?,?,0,?)";
                        Cmd.CommandText = SQL;
                        // Dates here are formatted as strings, while the main ledger insert above
                        // binds DateSaleRet as it is.
                        SetCommandParameters(Cmd, GeneralClass.CompID, AcTranType, CodeParty, InvoiceNoUsed, txtSaleRetNo.Text, dtpSaleRetDate.Value.ToString("yyyy-MM-dd"), txtGrand.Text,
                            Convert.ToDateTime(dtDueDates.Rows[0][0]).ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, Convert.ToDateTime(dtDueDates.Rows[0][1]).ToString("yyyy-MM-dd"));
                        Cmd.ExecuteNonQuery();
                    }
                }
  
            }
            //------------------
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                // Each charge entry is written only when its account combo has text and its amount
                // is above zero. Convert.ToDecimal throws on non-numeric text, which aborts the
                // save.
                AcTranType = "Freight (Sale Ret)";
                SQL = " Insert into tPartyLedger values (?,?,?,?,'0',?,?,0,0,0,?,? ) ";
                //-----------------------
                Cmd.CommandText = SQL;
                SetCommandParameters(Cmd, GeneralClass.CompID, AcTranType, FreightCode, InvoiceNoUsed, txtSaleRetNo.Text, DateSaleRet, txtFreight.Text, GeneralClass.FnYrCode);
                Cmd.ExecuteNonQuery();
            }
            //-----------------
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                AcTranType = "Other (Sale Ret)";
                SQL = " Insert into tPartyLedger values (?,?,?,?,'0',?,?,0,0,0,?,?) ";
                //-----------------------
                Cmd.CommandText = SQL;
                SetCommandParameters(Cmd, GeneralClass.CompID, AcTranType, OtherCode, InvoiceNoUsed, txtSaleRetNo.Text, DateSaleRet, txtOther.Text, GeneralClass.FnYrCode);
                Cmd.ExecuteNonQuery();
            }
            //-------------------
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                AcTranType = "Misc (Sale Ret)";
                SQL = " Insert into tPartyLedger values (?,?,?,?,'0',?,?,0,0,0,?,?) ";
                //-----------------------
                Cmd.CommandText = SQL;
                SetCommandParameters(Cmd, GeneralClass.CompID, AcTranType, MiscCode, InvoiceNoUsed, txtSaleRetNo.Text, DateSaleRet, txtMisc.Text, GeneralClass.FnYrCode);
                Cmd.ExecuteNonQuery();
            }
            //--------------------
        }

        /// <summary>
        /// Loads the field-staff creditor accounts into the MR combo. dtMRs keeps the matching
        /// ledger codes, and its row order is the same as the combo item order.
        /// </summary>
        private void fillMR()
        {
            // Only the exact string "False" skips the company filter. Any other value limits the
            // list to GeneralClass.CompID.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName= 'Sundry Creditors (Field Staff)' and CompId='" + GeneralClass.CompID + "' ";
            dtMRs = SelectionQuery(SQL);
            //----
            cbMR.Items.Clear();
            for (int i = 0; i < dtMRs.Rows.Count; ++i)
            {
                cbMR.Items.Add(dtMRs.Rows[i].ItemArray.GetValue(0).ToString());
            }
            //----
        }

        private void FormReset()
        {
            try
            {
                //------ For MR Combo        
                if (GeneralClass.MrReqrd == "False")
                {
                    // When MR is not required, both the combo and its label are hidden and the
                    // list is not loaded.
                    cbMR.Visible = false;
                    lblMR.Visible = false;
                }
                else
                {
                    fillMR();
                    cbMR.Visible = true;
                    lblMR.Visible = true;
                }
                panelPrint.Visible = false;
                pnlDuesAdjustment.Visible = false;
                dgvDueAdjustList.Rows.Clear();
                dgvDuesList.Rows.Clear();
                AllLedgerSelect = false;
                pnlBillDetails.Visible = true;
                pnlStoreSelection.Visible = false;
                // The store list is loaded before the selection index is set, and the index chosen
                // depends on whether multi-store is enabled.
                fillStore();
                if (GeneralClass.MultiStoreReqrd == "True")
                    cbStoreSelection.SelectedIndex = 1;
                else
                    cbStoreSelection.SelectedIndex = 0;

                StatusCheck = false;
                txtInvoiceNo.Visible = false;
                cbAgainstInvoice.Visible = true;
                pnlCashDetail.Visible = false;
                //------------------       
                //------------------
                fillLedger();
                // The lookup tables are reloaded here, so SaveSaleReturnDetail's First() lookups
                // see current tax, excise and store data.
                fillAllLedgers();
                fillMfgCompany();
                fillTax();
                fillExcise();
                fillSeries();               
                fillTransporter();
                txtSno.Visible = false;
                dgvList.Visible = false;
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
                txtParty.Text = "";
                cbAgainstInvoice.Text = "";
                txtPlace.Text = "";
                txtChallanNo.Text = "";
                txtCase.Text = "0";
                cbTransporter.Text = "";
                txtWayBill.Text = "";
                txtWeight.Text = "";
                txtLRNo.Text = "";
                txtRemarks.Text = "";
                cbInvoiceType.Enabled = false;
                cbPayType.Enabled = false; 
                //-----
                ClearGrid();
                cbAgainstInvoice.Items.Clear();
                // ClearGrid runs before any column visibility changes.
                dgv1.Columns[1].Visible = false;
                dgv1.Columns[5].Visible = false;
                // Bill-level tax uses the summary combos and hides the per-line tax and excise
                // columns. Product-level tax shows the per-line columns instead, and the excise
                // columns are shown only when the pattern is not GST.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    dgvTaxDetails.Visible = false;
                    dgvExciseDetails.Visible = false;
                    cbTax.SelectedIndex = 0;
                    cbExcise.SelectedIndex = 0;
                    cbTax.Enabled = true;
                    cbExcise.Enabled = true;
                    dgv1.Columns[14].Visible = false;
                    dgv1.Columns[15].Visible = false;
                    dgv1.Columns[16].Visible = false;
                    dgv1.Columns[17].Visible = false;
                    dgv1.Columns[21].Visible = false;
                    dgv1.Columns[22].Visible = false;
                }
                else
                {
                    dgvTaxDetails.Visible = true;                                     
                    cbTax.Enabled = false;
                    cbExcise.Enabled = false;
                    dgv1.Columns[16].Visible = true;
                    dgv1.Columns[17].Visible = true;
                    dgv1.Columns[21].Visible = true;
                    if (GeneralClass.TaxPattern != "GST")
                    {
                        dgv1.Columns[14].Visible = true;
                        dgv1.Columns[15].Visible = true;
                        dgv1.Columns[22].Visible = true;
                        dgvExciseDetails.Visible = true;
                    }
                }
                //----                    
                pnlLedger.Visible = false; 
                //-----         
                if (GeneralClass.FinyrEnd > DateTime.Now.Date)
                {
                    // The default dates are today, unless the financial year has already ended, in
                    // which case they are the year-end date. This keeps a new return within the
                    // year that Validations accepts.
                    dtpSaleRetDate.Value = DateTime.Now.Date;
                    dtpLRDate.Value = DateTime.Now.Date;
                    dtpChallanDate.Value = DateTime.Now.Date;
                }
                else
                {
                    dtpSaleRetDate.Value = GeneralClass.FinyrEnd;
                    dtpLRDate.Value = GeneralClass.FinyrEnd;
                    dtpChallanDate.Value = GeneralClass.FinyrEnd;
                }
                //-----
                if (GeneralClass.TaxPattern.Equals("GST"))
                {
                    // Under GST, the tax label is renamed, every excise control is hidden, and the
                    // tax details grid gets a fixed height.
                    lblTax.Text = "GST";
                    lblExcise.Visible = false;
                    cbExcise.Visible = false;
                    txtExcisePer.Visible = false;
                    txtExcise.Visible = false;
                    dgvTaxDetails.Height = 181;
                }
            }
            catch (Exception e)
            {
                // Any failure during the reset is shown to the user rather than raised to the
                // caller.
                MessageBox.Show(e.Message, "Error in Refresh", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets the form on request, but only when the dues adjustment panel is closed.
        /// </summary>
        public void RefreshForm()
        {
            if(!pnlDuesAdjustment.Visible)
            {
            // A count of 1 or less means only the new-row placeholder is present, so the form
            // resets without asking.
            if (dgv1.Rows.Count > 1)
            {
                DialogResult result = MessageBox.Show("Are you sure to Referesh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                    FormReset();
            }
            else
                FormReset();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        /// <summary>
        /// Throws on the first failed check, and the exception message is the text meant for the
        /// user. The checks cover the financial-year range, at least one item, a positive return
        /// quantity, a selected party and the data-freeze date.
        /// </summary>
        private void Validations()
        {
            if (dtpSaleRetDate.Value < GeneralClass.FinYrSt || dtpSaleRetDate.Value > GeneralClass.FinyrEnd)
                throw (new Exception("Sale Return Date is Out of Financial Year ! Can't Save !!"));
            // A row count of 1 means only the new-row placeholder exists.
            if (dgv1.RowCount == 1 || dgv1.Rows[0].Cells[0].Value==null)
                throw (new Exception("Please Check Item(s) Properly"));
            // The loop stops before the last row, which is the placeholder row, and it sets flag
            // when it finds any quantity above zero.
            for (int i = 0; i < dgv1.Rows.Count - 1; ++i)
            {
                if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0)
                {
                    flag = true;
                    break;
                }
            }
            //----
            if (!flag)
                throw (new Exception("Return Qty Not Entered"));
            if (txtParty.Text.Trim() == "" || CodeParty == "")
                throw (new Exception("Select Party Properly"));
            // A return dated on the freeze date itself is also rejected.
            if (dtpSaleRetDate.Value <= GeneralClass.DataFreezUpto)
                throw (new Exception("Data Freeze Can't Change"));
        }

        /// <summary>
        /// Runs only when SaleBillAutoRound is "True". It rebuilds the grand total from its parts,
        /// rounds it to a whole number and puts the difference in txtRound.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                // Grand total = total - bill discount + freight + other + misc + tax + excise.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                //--------
                float src = Convert.ToSingle(txtGrand.Text);
                src = (float)System.Math.Round(src, 2);
                // Convert.ToInt32 rounds halves to the nearest even number, so 100.5 gives 100 and
                // 101.5 gives 102.
                int res = Convert.ToInt32(src);
                // txtRound ends up negative when the total is rounded down and positive when it is
                // rounded up. For example, 100.30 gives res 100, Balance -0.30, round-off "-0.3"
                // and grand "100", while 100.70 gives res 101, Balance 0.30, round-off "0.3" and
                // grand "101".
                float Balance = Convert.ToSingle(txtGrand.Text) - res;
                //------
                if ((Balance) < 0)
                    Balance *= -1;
                else
                {
                    if (Convert.ToSingle(txtGrand.Text) > res)
                        Balance = (res) - Convert.ToSingle(txtGrand.Text);
                }
                //----                 
                if (Balance == -0.50)
                {
                    // This is the 100.5 case. ToInt32 rounded down to even, so the grand total is
                    // raised to res + 1 (101) and the round-off shows 0.5.
                    txtRound.Text = ((Balance) * -1).ToString();
                    txtGrand.Text = (res + 1).ToString();
                }
                else if (Balance < 0.50)
                {
                    Balance = (float)System.Math.Round(Balance, 2);
                    txtRound.Text = Balance.ToString();
                    txtGrand.Text = (res).ToString();
                }
                else
                {
                    // Only a Balance of 0.5 or more reaches this branch, as in 101.5, where res is
                    // already 102 and the round-off shows 0.5. In both half cases the total is
                    // rounded up.
                    Balance = (float)System.Math.Round(Balance, 2);
                    txtRound.Text = Balance.ToString();
                    txtGrand.Text = (res).ToString();
                }
            }
        }
    }
}
