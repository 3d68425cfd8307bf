/*
 * Resets, saves and prepares dues adjustment for the manual sale return form. FormReset sets
 * control visibility from the company settings in GeneralClass, refills the lookup lists and
 * zeroes every entry field, and RefreshForm guards it. SAVE works only outside modify mode: it
 * checks user rights, resolves names to codes, loads the party, then writes the return inside the
 * OlTrSave transaction. For a party whose balance type is "Bill By Bill" it opens the dues
 * adjustment panel instead of resetting, and fillDueList loads that party's open bills using the
 * shared CodeParty. RefreshForm refuses to reset while that panel is visible.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        #region Form Reset 
        /// <summary>
        /// Puts the form back to a blank new-entry state from the GeneralClass settings. It hides
        /// or shows controls, refills the combo sources, selects default indexes, zeroes amounts,
        /// clears the grids and sets the default dates.
        /// </summary>
        void FormReset()
        {      
            //==============For Sales Return Manual Form Reset Function=========================
            if (GeneralClass.MrReqrd == "False") { cbMR.Visible = false; lblMR.Visible = false; }
            else { fillMR(); cbMR.Visible = true; lblMR.Visible = true;}
            // The print panel, dues adjustment panel and both dues grids are cleared first, so an
            // adjustment left open by SAVE is dropped here.
            panelPrint.Visible = false;

            pnlDuesAdjustment.Visible = false;
            dgvDueAdjustList.Rows.Clear(); dgvDuesList.Rows.Clear();
            // When CompType is "GEN", the batch column and field are relabelled as lot or serial
            // number and widened to 173, and the expiry column and fields are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                lblBatch.Text = "   Lot/Serial No ";
                dgv1.Columns[3].HeaderText = "Lot/Sr No";
                dgv1.Columns[3].Width = 173; dgv1.Columns[5].Visible = false;
                txtExp.Visible = false; lblExp.Visible = false;
                txtBatchNo.Width = 173;
            }

            lblMfgBy.Visible = false; cbMfgBy.Visible = false;

            cbInvoiceType.Visible = false;
            cbPayType.Visible = false; lblPayment.Visible = false; lblSaleType.Visible = false;

            cbSaleRetProdType.SelectedIndex = 0;
            cbTaxMrpType.SelectedIndex = 0;
            cbTaxOn.SelectedIndex = 0;
            cbExciseMRPType.SelectedIndex = 0;
            cbExciseOn.SelectedIndex = 0;
            // These index resets come before fillDtProdMast, and PrdTxtChngCheck is then set to
            // false.
            fillDtProdMast();
            PrdTxtChngCheck = false;

            AllLedgerSelect = false;
          
            pnlBillDetails.Visible = true;
            pnlStoreSelection.Visible = false;
            fillCompany();

            fillStore();
            // MultiStoreReqrd "True" picks the second store-selection entry; any other value picks
            // the first.
            cbStore.SelectedIndex = 0;
            if (GeneralClass.MultiStoreReqrd == "True")  cbStoreSelection.SelectedIndex = 1;
            else cbStoreSelection.SelectedIndex = 0;

            // StatusCheck false means new-entry mode, which is the only mode in which SAVE will
            // insert.
            StatusCheck = false;

            pnlCashDetail.Visible = false;
                  
            fillLedger();
            fillAllLedgers();
            fillTax(); fillExcise();
            fillSeries();

            fillTransporter();
    
            txtSno.Visible = false;
            dgvList.Visible = false;
            rtbPartyDetails.Text = "";

            // Quantity fields reset to plain "0" and money fields to "0.00".
            txtQty.Text = "0"; txtFree.Text = "0"; txtDisc.Text = "0"; 
            txtMRP.Text = "0"; txtRate.Text = "0.00"; txtAmount.Text = "0.00";
  
            txtDiscountPer.Text = "0.00"; txtDiscountBill.Text = "0.00"; 
            txtTotalAmount.Text = "0.00"; txtExcisePer.Text = "0.00";
            txtExcise.Text = "0.00"; txtTaxPer.Text = "0.00"; 
            txtTax.Text = "0.00"; txtFreight.Text = "0.00";
            txtOther.Text = "0.00"; txtMisc.Text = "0.00";
            txtRound.Text = "0.00"; txtGrand.Text = "0.00";

            txtParty.Text = "";  
            txtInvoiceNo.Text="";
            txtPlace.Text = ""; txtChallanNo.Text = ""; txtCase.Text = "0";
            cbTransporter.Text = ""; txtWayBill.Text = ""; txtWeight.Text = "";
            txtLRNo.Text = ""; txtRemarks.Text = "";
            
            cbInvoiceType.Enabled = false; cbPayType.Enabled = false;
            // ClearGrid runs after all header fields are blank, so the product grid is emptied
            // last.
            ClearGrid();

            #region Tax & Excise Check/Uncheck
            //<================================= For TAX & Excise Check/Uncheck ============================>
            if (GeneralClass.CompTaxType == "BILL")
            {
                // With bill-level tax ("BILL"), tax and excise are picked once for the whole bill.
                // The product-level combos are disabled, and the per-line tax and excise columns
                // 12 to 16, 19 and 20 are hidden.
                dgvTaxDetails.Visible = false;
                dgvExciseDetails.Visible = false;
                cbTax.SelectedIndex = 0;
                cbExcise.SelectedIndex = 0;
                cbTax.Enabled = true;
                cbExcise.Enabled = true;
                cbProductTax.Enabled = false;
                cbProductExcise.Enabled = false;

                dgv1.Columns[14].Visible = false;
                dgv1.Columns[15].Visible = false;

                dgv1.Columns[12].Visible = false;
                dgv1.Columns[13].Visible = false;

                dgv1.Columns[16].Visible = false;
                dgv1.Columns[19].Visible = false;

                dgv1.Columns[20].Visible = false;
            }
            else
            { 
                // Otherwise tax is taken per product. Tax columns 14 and 15 are shown, and excise
                // columns 12 and 13 and the excise grid are shown only when TaxPattern is not
                // "GST".
                dgvTaxDetails.Visible = true; cbTax.Enabled = false; cbExcise.Enabled = false;
                cbProductExcise.Enabled = true; cbProductTax.Enabled = true;

                dgv1.Columns[14].Visible = true;
                dgv1.Columns[15].Visible = true;

                if (GeneralClass.TaxPattern != "GST")
                {
                    dgv1.Columns[12].Visible = true;
                    dgv1.Columns[13].Visible = true;

                    dgvExciseDetails.Visible = true;                    
                }
                   
            }
            pnlLedger.Visible = false; dgvProductDetails.Visible = false; tabConProdDetails.Visible = false;
            //<================================= For TAX & Excise Check/Uncheck ============================> 
            #endregion

            if (GeneralClass.CompTaxType == "RTL")
                cbInvoiceType.SelectedIndex = 0;
            else cbInvoiceType.SelectedIndex = 1;
            // A CompTaxType of "RTL" selects the first invoice type and any other value selects
            // the second. Pay type is always the second entry.
            cbPayType.SelectedIndex = 1;

            // Keeps the default dates inside the financial year. Before the year end they are
            // today; on or after it they are clamped to FinyrEnd.
            if (GeneralClass.FinyrEnd > DateTime.Now.Date)
            {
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

            // Under "GST" the tax label reads "GST", every excise control is hidden and the tax
            // grid is set to height 181.
            if (GeneralClass.TaxPattern.Equals("GST"))
            {
                lblTax.Text = "GST"; lblExcise.Visible = false; cbExcise.Visible = false; txtExcisePer.Visible = false; txtExcise.Visible = false;
                dgvTaxDetails.Height = 181;
                lblProdExcise.Visible = false; cbProductExcise.Visible = false; txtProductExcise.Visible = false;
                cbExciseOn.Visible = false; cbExciseMRPType.Visible = false;
            }
        }

        /// <summary>
        /// Resets the form on request, but not while a dues adjustment is pending after a save. A
        /// confirmation is asked only when dgv1 holds more than one row; otherwise it resets at
        /// once.
        /// </summary>
        public void RefreshForm()
        {
            if (!pnlDuesAdjustment.Visible)
            {
                if (dgv1.RowCount > 1)
                {
                    DialogResult dlgRes = MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRes == DialogResult.Yes) FormReset();
                }
                else FormReset(); 
            }
            else MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        #endregion

        
        /// <summary>
        /// Saves a new sale return. Rights, name-to-code lookups and the party are checked before
        /// any transaction starts, so failures there reach the outer catch with nothing written.
        /// </summary>
        public void SAVE()
        {
           //<=================== For A Valid Input And Finilalize To Insert Or Update ====================>
            try
            {
                // StatusCheck true means a loaded record is being modified, and this method
                // refuses to save in that case.
                if (!StatusCheck)
                {
                    DialogResult ADialogResult = MessageBox.Show("Are you sure to Save SALE RETURN ? ", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ADialogResult == DialogResult.Yes)
                    {
                        //<============================= Save Form Authentication ==========================>
                        DataRow dr = null;
                        // Users other than ADMIN (case-insensitive, trimmed) need exactly one
                        // rights row for this form's Name. Zero or several matches make Single
                        // throw, which becomes "User Rights Not Set".
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try { dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single(); }
                            catch (Exception){ throw new Exception("User Rights Not Set For Current User");}
                            if (!Convert.ToBoolean(dr["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Dates are built as year-month-day without zero padding. For example,
                        // month 3 and day 5 give "-3-5" at the end.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        DateSaleRet = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        // Each non-blank combo text is turned into its code by the first row with
                        // a matching name. If no row matches, First throws and the outer catch
                        // shows the message.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First();
                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"].ToString()).First();
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"].ToString()).First();
                        if (cbOther.Text.Trim() != "")
                            OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"].ToString()).First();
                        if (cbMisc.Text.Trim() != "")
                            MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"].ToString()).First();


                        // The party is looked up by exact name, with single quotes doubled, joined
                        // to its state for SttNo.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dt = GeneralClass.SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            CodeParty = dt.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dt.Rows[0][1]);
                            BalType = dt.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                            LedgerGstType = dt.Rows[0]["LdgGstType"].ToString();
                            // GST type collapses to two values: "REGISTERED" and "COMPOSITION"
                            // become "REGISTERED", and anything else, including blank, becomes
                            // "UNREGISTERED".
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION")) LedgerGstType = "REGISTERED";
                            else LedgerGstType = "UNREGISTERED";
                        }
                        else throw (new Exception("Select Party Properly"));

                        if (cbMR.Text.Trim() != "")
                            MRCode = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"]).First().ToString();

                        // Validation, discount calculation and rounding run before the
                        // transaction, so the amounts saved below are the recalculated ones.
                        validation();
                        DiscCalc();
                        AutoRound();

                        //<================== Main Sql Queries for Insert,or Some other Process ===============>
                        try
                        {
                            // One transaction on the shared GeneralClass.con covers the header,
                            // detail, party-ledger and tax writes, which run in that order.
                            OlTrSave = null; OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand cmd = new  OleDbCommand();
                            cmd.Connection = GeneralClass.con; cmd.Transaction = OlTrSave;

                            SaveSaleRetAndDetail();
                            SaveSaleRetParLedg();
                            // "GST" uses the GST tax save. Otherwise, "PROD" saves tax per product
                            // and any other CompTaxType saves it per bill.
                            if (GeneralClass.TaxPattern == "GST") SaveTaxExcGST();
                            else
                            {
                                if (GeneralClass.CompTaxType == "PROD") ProdWiseTaxSaving();
                                else BillWiseTaxSaving();
                            }

                            OlTrSave.Commit();
                            // "Bill By Bill" parties skip the reset and get the dues panel with
                            // one row and its combo set to the first item. Amtt holds the grand
                            // total to be adjusted.
                            if (BalType.CompareTo("Bill By Bill") == 0)
                            {
                                pnlDuesAdjustment.Visible = true;
                                dgvDueAdjustList.Rows.Add(); dgvDueAdjustList.Focus();
                                DataGridViewComboBoxCell dgcmb = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                                dgcmb.Value = dgcmb.Items[0].ToString();
                                Amtt = Convert.ToDecimal(txtGrand.Text);
                            }
                            else { MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); FormReset(); }
                        }
                        catch (Exception Ex)
                        {
                            // Any failure in the writes shows its message and rolls back the whole
                            // transaction.
                            MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            OlTrSave.Rollback();
                        }
                        //<================== Main Sql Queries for Insert,or Some other Process ===============>

                    }
                }
                else MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            }
            catch (Exception frm)
            {
                MessageBox.Show(frm.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            //<=================== For A Valid Input And Finilalize To Insert Or Update ====================>

        }

        /// <summary>
        /// Loads the party's bills that still have a positive debit-minus-credit balance into
        /// dgvDuesList, oldest invoice date first. It uses CodeParty set by SAVE and seeds DrAmt
        /// and Amtt with the grand total.
        /// </summary>
        void fillDueList()
        {
            DataTable dtduelst = new DataTable();
            // In modify mode, rows posted under the current sale return number are excluded, so
            // this return's own entries do not change the balances shown.
            if (!StatusCheck)
               SQL =" Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,"+
                    "  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty +"' "+
                    "and CompId='"+GeneralClass.CompID+"' Group By PlaInvoiceNo, PlaLdgCode "+ 
                    " Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
            else SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,"+
                        "  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='"+txtSaleRetNo.Text.Replace("'", "''")+"' "+
                        "and CompId='"+GeneralClass.CompID+"'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
            dtduelst = SelectionQuery(SQL);
            // Due dates come from debit rows only. Each listed invoice takes the first such row
            // with the same invoice number.
            OleDbCommand cmdDue = new OleDbCommand(" Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0 and PlaLdgCode=? and CompId=? Order By PlaLdgCode ", GeneralClass.con);
            SetCommandParameters(cmdDue, CodeParty, GeneralClass.CompID);
            dtSalDueDates = new DataTable();
            new OleDbDataAdapter(cmdDue).Fill(dtSalDueDates);
            dtduelst.Columns.Add("DueDate", typeof(DateTime));
            foreach (DataRow row in dtduelst.Rows)
                row["DueDate"] = dtSalDueDates.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString() == row[0].ToString()).Select(d =>Convert.ToDateTime(d["PlaDueDate"])).First();
            
            // DrAmt and Amtt both start at the grand total. For a grand total of 500.00, both are
            // 500.
            DrAmt = new decimal(0);
            DrAmt = Convert.ToDecimal(txtGrand.Text);
            Amtt = Convert.ToDecimal(txtGrand.Text);
            if (dtduelst.Rows.Count > 0)
            {
                for (int j = 0; j < dtduelst.Rows.Count; j++)
                {
                    dgvDuesList.Rows.Add(); 
                    // The invoice number goes in column 0 and again in column 6.
                    dgvDuesList.Rows[j].Cells[0].Value = dtduelst.Rows[j][0].ToString();
                    DateTime dt = Convert.ToDateTime(dtduelst.Rows[j][1]);

                    // Day and month are zero-padded to two digits, so day 5 of month 3 shows as
                    // "05/03/" followed by the year.
                    string dy = dt.Day.ToString(); string mn = dt.Month.ToString();
                    if (dt.Day.ToString().Length == 1) dy = "0" + dy;
                    if (dt.Month.ToString().Length == 1) mn = "0" + mn;
                    dgvDuesList.Rows[j].Cells[1].Value = dy + "/" + mn + "/" + dt.Year; 
                     
                    // The due-date column uses the stored due date unless CompType is "TPT" with a
                    // subtype other than "Logistics". In that case it repeats the invoice date.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        dt = Convert.ToDateTime(dtduelst.Rows[j]["DueDate"]);

                    dy = dt.Day.ToString(); mn = dt.Month.ToString();
                    if (dt.Day.ToString().Length == 1) dy = "0" + dy;
                    if (dt.Month.ToString().Length == 1) mn = "0" + mn;
                    dgvDuesList.Rows[j].Cells[2].Value = dy + "/" + mn + "/" + dt.Year;
                     
                    dgvDuesList.Rows[j].Cells[3].Value = dtduelst.Rows[j]["BillAmount"].ToString();
                    dgvDuesList.Rows[j].Cells[4].Value = dtduelst.Rows[j]["Balance"];
                    decimal ad = Convert.ToDecimal(dtduelst.Rows[j]["Balance"]);
                    // A positive balance is marked "Cr"; a zero or negative balance is marked
                    // "Dr".
                    if (ad > 0) dgvDuesList.Rows[j].Cells[5].Value = "Cr";
                    else dgvDuesList.Rows[j].Cells[5].Value = "Dr"; 
                    dgvDuesList.Rows[j].Cells[6].Value = dtduelst.Rows[j][0].ToString();
                }
                // After at least one bill is listed, a blank row is appended at the end of the
                // grid.
                dgvDuesList.Rows.Add();
            }
        }

    }
}
