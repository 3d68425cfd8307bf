/*
 * A Windows Forms screen that matches purchase or sales invoices in a date range against numbered
 * tax forms, lets the user assign form numbers and dates to them, and records those assignments in
 * tFormsIssue. Choosing a type loads the form names and tax codes. Enter on the party box then
 * runs filldtTrans, ProcessData and InsData in that order: invoices are queried into dtTrans, laid
 * out one per grid row with any form already recorded for them, and copied into rFormRegister.
 * Form numbers are applied to rows with dtpFormDate_KeyPress and written by SAVE, which groups
 * rows by form number. DataTables held in fields, plus the SQL and CodeParty strings, carry state
 * between these handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace DRATAVIO
{
    public partial class frmFormRegisters : Form,ICommon
    {
        /// <summary>
        /// Scratch text for the statement being built; each method that queries or writes assigns
        /// it before use, so it carries nothing from one call to the next.
        /// </summary>
        private string SQL = String.Empty;
        /// <summary>
        /// Ledger code of the party the rows belong to. ProcessData sets it when a single party is
        /// chosen; when ALL is chosen, SAVE replaces it per form number with the ledger code of the
        /// first row carrying that number.
        /// </summary>
        private string CodeParty = "";
        /// <summary>
        /// Form name and tax code pairs from mTax for the chosen type, where one form name may
        /// repeat with several tax codes. It is null until cbType first changes, and filldtTrans
        /// needs it loaded.
        /// </summary>
        private DataTable dtFormDet = null;
        /// <summary>
        /// Parties of the two sundry groups, in the same order as cbParty after its leading ALL
        /// entry, so cbParty index i maps to row i-1.
        /// </summary>
        private DataTable dtLedgers = null;
        /// <summary>
        /// Invoices for the selected form's tax codes within the bill date range; its columns are
        /// Pur* or Sal* depending on the type chosen when filldtTrans ran.
        /// </summary>
        private DataTable dtTrans = null;
        /// <summary>
        /// tFormsIssue rows already used (Available=0), read to find which invoices already carry a
        /// form.
        /// </summary>
        private DataTable dtFormIssRecd = null;
        public frmFormRegisters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling each quote, e.g. A'B becomes
        /// A''B; null yields an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void frmFormRegisters_Load(object sender, EventArgs e)
        {
            // Fixed screen position, then a full reset through RefreshForm.
            this.Top = 3; this.Left = 65;
            RefreshForm();
        }
        /// <summary>
        /// Puts the screen back to its start state: empties rFormRegister, resets the bill range to
        /// run from the financial year start to today, clears the grid and form-number pickers,
        /// selects Taxable and reloads the party list. It does not reset cbType, so dtFormDet and
        /// dtFormIssRecd keep their last contents.
        /// </summary>
        public void RefreshForm()
        {
            SQL = " Delete from rFormRegister ";
            GeneralClass.InsUpDeleCall(SQL);
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            dtpBillsTo.Value = DateTime.Now;
            dgvDetail.Rows.Clear();
            cbFormNo.DataSource = null;
            cbInvoiceNo.Items.Clear();
            rbtnTaxable.Checked = true;
            // Only sundry creditors and debtors are listed, ordered by name; column 1 is Party,
            // read by position in the loop below.
            SQL = " Select LdgCode, Party, State, Address, Address2 from V_ParMas Where CompId='" + GeneralClass.CompID + "' and  GroupName IN ('SUNDRY CREDITORS','SUNDRY DEBTORS') Order by Party ";
            dtLedgers = GeneralClass.SelectionQuery(SQL);
            cbParty.Items.Clear();
            // ALL is added only when at least one ledger exists, so an empty result leaves cbParty
            // with no items; ProcessData and SAVE treat index 0 as ALL.
            if (dtLedgers.Rows.Count > 0)
            {
                cbParty.Items.Add("ALL");
                for (int i = 0; i < dtLedgers.Rows.Count; i++)
                {
                    cbParty.Items.Add(dtLedgers.Rows[i][1].ToString());
                }   
            }
        }
        /// <summary>
        /// Throws with a message that SAVE shows. It passes only when a form name is picked, the
        /// grid has rows and at least one row has a form number in column 6; the flag turns true at
        /// the first non-blank number, so one filled row is enough.
        /// </summary>
        private void Validation()
        {
            if (cbForms.Text.Trim() == "")
                throw new Exception("No Form Selected");
            if (dgvDetail.RowCount == 0)
                throw new Exception("No Form No's Entered");
            bool blankData = false;
            for (int i = 0; i < dgvDetail.RowCount; i++)
            {
                // ProcessData writes an empty string into column 6 when no form is found, which
                // lets ToString run on rows that have no number yet.
                if (dgvDetail.Rows[i].Cells[6].Value.ToString().Trim() != "")
                {
                    blankData = true; break;
                }
            }
            if (!blankData)
                throw new Exception("Any Form Serial No. Not Entered");
        }
        /// <summary>
        /// Writes one tFormsIssue record per distinct form number entered in the grid, after a Yes
        /// confirmation and Validation. Any exception, including the validation messages, is shown
        /// in a warning box. On success the screen is reset with RefreshForm, which clears the
        /// grid.
        /// </summary>
        public void SAVE()
        {
            try
            {
                DialogResult dlg = DialogResult.No;
                dlg = MessageBox.Show("Are you sure to update Form Details ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question); //Display Messege Box Yes/No.

                if (dlg == DialogResult.Yes)
                {
                    // Runs after the confirmation, so answering No skips the checks entirely.
                    Validation();
                    List<string> formsNo = new List<string>();
                    // Rows flagged in hidden column 9 already had their form when ProcessData
                    // loaded them, so only newly entered numbers are collected; Distinct then
                    // leaves one entry for a form that covers several invoices.
                    for (int i = 0; i < dgvDetail.RowCount; i++)
                    {        
                        // Repeated Form No.s omit while storing
                        if (dgvDetail.Rows[i].Cells[6].Value.ToString().Trim() != "" && !Convert.ToBoolean(dgvDetail.Rows[i].Cells[9].Value))
                            formsNo.Add(dgvDetail.Rows[i].Cells[6].Value.ToString());
                    }
                    string[] formNos = formsNo.Distinct().ToArray();
                    // For each form number, builds the invoice list and date from every grid row
                    // carrying it. With rows INV1 and INV2 under form F1, InvNos becomes "INV1,
                    // INV2, " with a trailing separator, which ProcessData's split later drops,
                    // and InvDate is the date of the last matching row.
                    Array.ForEach<String>(formNos, (string rw) =>
                    {
                        string InvNos = "", InvDate = "", VoValue = "Goods";
                        for (int i = 0; i < dgvDetail.RowCount; i++)
                        {
                            if (rw.ToString().CompareTo(dgvDetail.Rows[i].Cells[6].Value.ToString().Trim()) == 0 )
                            {
                                InvNos = InvNos + dgvDetail.Rows[i].Cells[3].Value.ToString().Trim() + ", ";
                                // Column 7 holds dd/MM/yyyy text written by ProcessData or
                                // dtpFormDate_KeyPress; Convert.ToDateTime parses it with the
                                // current culture before it is rewritten as yyyy-MM-dd.
                                InvDate = Convert.ToDateTime(dgvDetail.Rows[i].Cells[7].Value).ToString("yyyy-MM-dd");
                            }
                        }
                        // ValueOn records which of the two amounts the grid showed: Goods when
                        // that radio is checked, otherwise Taxable.
                        if (rbtnGoodsValue.Checked)
                            VoValue = "Goods";
                        else
                            VoValue = "Taxable";
                        // With ALL, rows from several parties share the grid, so the party is
                        // taken from hidden column 8 of the first row with this form number; with
                        // one party, CodeParty still holds the code ProcessData found.
                        if (cbParty.SelectedIndex == 0)
                        {
                            for (int i = 0; i < dgvDetail.RowCount; i++)
                            {
                                if (dgvDetail.Rows[i].Cells[6].Value.ToString().CompareTo(rw) == 0)
                                {
                                    CodeParty = dgvDetail.Rows[i].Cells[8].Value.ToString();
                                    break;
                                }
                            }
                        }
                        // Issuable forms come from existing stock rows (Available=1, see
                        // ProcessData). Saving marks the matching row used
                        // (Available=0) and attaches the invoices and party. Receivable forms are
                        // new numbers, so a new row is inserted directly with Available=0.
                        if (cbType.SelectedIndex == 0)
                            SQL = " Update tFormsIssue Set IssueDate='" + InvDate + "', " +
                                     "InvoiceNos ='" + SqlText(InvNos) + "', " +
                                     "ValueOn='" + VoValue + "', " +
                                     "Available=" + 0 + ", " +
                                     "LdgCode='" + SqlText(CodeParty) + "' " +
                                    "Where FormName='" + SqlText(cbForms.Text) + "' and FormNo='" + SqlText(rw.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        else
                        {
                            // Positional insert, so the value order must match the tFormsIssue
                            // column order; InvDate fills two positions and the 0 marks the number
                            // as used.
                            SQL = " Insert Into tFormsIssue Values ('"+ GeneralClass.CompID  + "','"+ GeneralClass.FnYrCode + "','"+SqlText(cbForms.Text)+"', '"+InvDate+"'," +
                                  "'"+SqlText(rw.ToString()) + "','"+InvDate+"','"+SqlText(InvNos)+"','"+VoValue+"',"+0+",'"+SqlText(CodeParty)+"')";
                        }
                        // Each form number is sent in its own call, in the order Distinct returned
                        // them.
                        GeneralClass.InsUpDeleCall(SQL);
                    });
                    MessageBox.Show("Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void MODIFY()
        {
        }
        public void DELETE()
        {
        }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        {

        }
        public void SHOW()
        {
        }
        /// <summary>
        /// Picks the report name from the party choice, FormRegisterAll for ALL and
        /// FormRegisterParty for a single party, stores it in GeneralClass.RepVoucName and opens
        /// RptVouchers under the same MDI parent. Nothing opens while the grid is empty.
        /// </summary>
        public void PRINT()
        {
            if (dgvDetail.RowCount > 0)
            {
                if (cbParty.SelectedIndex == 0)
                    GeneralClass.RepVoucName = "FormRegisterAll";
                else
                    GeneralClass.RepVoucName = "FormRegisterParty";
                RptVouchers frm = new RptVouchers();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }
        /// <summary>
        /// Switching between Issuable and Receivable clears the grid and reloads the form names and
        /// used forms for that side.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvDetail.Rows.Clear();
            if (cbType.SelectedIndex == 0) // Issuable
            {
                // Issuable forms are tied to purchase tax codes, and the form-number box becomes a
                // fixed list so a number can only be picked from the stock rows ProcessData loads.
                SQL = " Select Form, TaxCode from mTax Where TaxType='Purchase' and Form !='' ";
                cbFormNo.DropDownStyle = ComboBoxStyle.DropDownList;
                dtFormDet = GeneralClass.SelectionQuery(SQL);
                // Used forms are read with the same query in both branches; ProcessData matches
                // them to invoices by ledger code and invoice number.
                SQL = " Select FormNo,FormName,InvoiceNos,ValueOn,LdgCode,IssueDate from tFormsIssue Where Available=0 ";
                dtFormIssRecd = GeneralClass.SelectionQuery(SQL);
            }
            else
            { 
                // Receivable
                SQL = "Select Form, TaxCode from mTax Where TaxType='Sales' and Form !='' ";
                // Receivable numbers are new, so the box accepts typed text.
                cbFormNo.DropDownStyle = ComboBoxStyle.DropDown;
                dtFormDet = GeneralClass.SelectionQuery(SQL);
                SQL = " Select FormNo,FormName,InvoiceNos,ValueOn,LdgCode,IssueDate from tFormsIssue Where Available=0 ";
                dtFormIssRecd= GeneralClass.SelectionQuery(SQL);
            }
            // Clearing DataSource first drops the items set in the designer; the new list shows
            // each form name once even when several tax codes share it.
            cbForms.DataSource = null;
            if (dtFormDet.Rows.Count > 0)
            {
                var formslist = dtFormDet.AsEnumerable().Select(d => d["Form"].ToString()).Distinct().ToList();
                cbForms.DataSource = formslist;
            }
            else
            {
                cbForms.DataSource = null;
                // With no form names, cbForms stays empty and Validation later refuses to save.
                MessageBox.Show("No Forms in Tax Master");
            }
        }

        /// <summary>
        /// Runs one query per tax code of the selected form and merges the results into dtTrans,
        /// using the bill date range. It is rebuilt when the "To" date picker loses focus and
        /// before each grid load.
        /// </summary>
        private void filldtTrans()
        {
            // A fresh table on each call, so invoices from an earlier type, form or date range are
            // dropped; Merge into the empty table takes its columns from the first result.
            dtTrans = new DataTable();
            // All tax codes mapped to the selected form name. If there are none, dtTrans stays
            // empty with no columns and ProcessData adds no rows.
            List<string> taxCode = dtFormDet.AsEnumerable().Where(r => r["Form"].ToString() == cbForms.Text).Select(d => d["TaxCode"].ToString()).ToList();
            Array.ForEach<String>(taxCode.ToArray(), (string rw) =>
            {
                if (cbType.SelectedIndex == 0)
                {
                    // With BILL tax type the amounts come from the invoice header: Goods is the
                    // grand total less tax and Taxable is the grand total, e.g. a total of 1180
                    // with tax 180 gives 1000 and 1180.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        SQL = " Select PurInvoiceNo,PurInvoiceDate, (PurGrandTotal-PurTax) as Goods, PurGrandTotal as Taxable, PurLdgCode from tPurchase " +
                                " Where PurTaxCode='" + SqlText(rw) + "' and tPurchase.CompId='" + GeneralClass.CompID + "' and  " +
                                " PurInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " Order By PurLdgCode, PurInvoiceNo ";
                    }
                    else
                    {
                        // Otherwise each joined tax line is its own result row, with Goods from
                        // the line amount and Taxable the amount plus its tax rounded to zero
                        // decimals, e.g. 1000 and 180.4 give 1180.
                        SQL = " Select PurInvoiceNo,PurInvoiceDate, PurTaxAmount as Goods, round((PurTaxAmount+PurTaxTax),0) as Taxable, PurLdgCode from tPurchase " +
                          " Join tTaxPur on tPurchase.PurInwardNo=tTaxPur.PurTaxInwardNo Where tTaxPur.PurTaxCode='" + SqlText(rw) + "' " +
                          " and tPurchase.CompId='" + GeneralClass.CompID + "' and " +
                          " PurInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                          " Order By PurLdgCode, PurInvoiceNo ";
                    }
                }
                else
                {
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        // Sales version of the header-level query, ordered by ledger and then
                        // invoice number like the purchase one.
                        SQL = " Select SalInvoiceNo,SalInvoiceDate, (SalGrandTotal-SalTax) as Goods, SalGrandTotal as Taxable, SalLdgCode from tSale " +
                                " Where SalTaxCode='" + SqlText(rw) + "' and tSale.CompId='" + GeneralClass.CompID + "' and  " +
                                " SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " Order By SalLdgCode, SalInvoiceNo ";
                    }
                    else
                    {
                        // The sales join matches tTaxSale on the invoice number, while purchases
                        // join on the inward number.
                        SQL = " Select SalInvoiceNo,SalInvoiceDate, SalTaxAmount as Goods, round((SalTaxAmount+SalTaxTax),0) as Taxable, SalLdgCode from tSale " +
                              " Join tTaxSale on tSale.SalInvoiceNo=tTaxSale.SalTaxInvoiceNo Where tTaxSale.SalTaxCode='" + SqlText(rw) + "' " +
                              " and  tSale.CompId='" + GeneralClass.CompID + "' and " +
                              " SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                              " Order By SalLdgCode, SalInvoiceNo ";
                    }
                }
                // Merge has no key to match on, so rows are appended. An invoice returned twice,
                // under two codes or two tax lines, appears twice, and the Single lookups in
                // ProcessData then throw.
                dtTrans.Merge(GeneralClass.SelectionQuery(SQL));
            });
        }
        private void cbForms_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Rebuilds dtTrans as soon as focus leaves the To date; Enter on the party box rebuilds it
        /// again before the grid is loaded.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
                filldtTrans();
        }

        /// <summary>
        /// Fills the grid from dtTrans with one row per invoice, in four near-identical branches
        /// for ALL or one party and for purchase or sales columns. For each ledger a Hashtable maps
        /// every invoice number already listed in a used form to that form's number. Rows with a
        /// form get it in column 6, its issue date in column 7, and the hidden column 9 flag that
        /// makes SAVE skip them. Column 8 keeps the ledger code for SAVE and for the double-click
        /// lookup.
        /// </summary>
        private void ProcessData()
        {
           // Remove all items from cbInvo
            cbInvoiceNo.Items.Clear(); cbInvoiceNo.Items.Add("All");
            // The form-number list is refilled from stock only for Issuable; for Receivable it
            // stays empty so a number can be typed.
            cbFormNo.DataSource = null; cbFormNo.Items.Clear();  
            dgvDetail.Rows.Clear();
            if (cbParty.SelectedIndex == 0)
            {
                if (cbType.SelectedIndex == 0)
                {
                    // Distinct ledger codes in dtTrans order, which the query sorted by ledger, so
                    // the grid comes out grouped by party.
                    List<string> ledgerCodes = dtTrans.AsEnumerable().Select(r => r["PurLdgCode"].ToString()).Distinct().ToList();
                    Array.ForEach<String>(ledgerCodes.ToArray(), (string ledgerCode) =>
                    {
                        // Get All Invoices dtTrans
                        List<string> Invs = dtTrans.AsEnumerable().Where(r => r["PurLdgCode"].ToString() == ledgerCode).Select(d => d["PurInvoiceNo"].ToString()).ToList();

                    // Get All forms in  ISSUED
                    List<string> IssForms = dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["FormNo"].ToString()).Distinct().ToList();

                    // Unique To   Invoice Nos. .Keys    Form No. .Values
                    Hashtable ht = new Hashtable();
                    // SAVE stores InvoiceNos as "A, B, ". Splitting on commas gives A, " B" and a
                    // trailing " ", so stopping one short of Count skips the last piece and Trim
                    // strips the spaces. Hashtable.Add throws if one invoice appears in two forms
                    // of the ledger, and that exception reaches the catch in cbParty_KeyPress.
                    for (int x = 0; x < IssForms.Count; x++)
                    {
                        // First takes one row per form number; this lookup does not filter on form
                        // name, so a used form of any name counts.
                        string formInvoiceNos = dtFormIssRecd.AsEnumerable().Where(r => r["FormNo"].ToString() == IssForms[x].ToString() && r["LdgCode"].ToString() == ledgerCode).Select(d => d["InvoiceNos"].ToString()).First();
                        List<string> formInvoices = formInvoiceNos.Split(',').ToList();
                        for (int invIndex = 0; invIndex < formInvoices.Count - 1; invIndex++)
                        {
                            ht.Add(formInvoices[invIndex].ToString().Trim(), IssForms[x].ToString().Trim());
                        }
                    }

                    // Issue/Received and Value : Adding to DGV
                    for (int i = 0; i < Invs.Count; i++)
                    {
                        // Single throws when the same invoice and ledger pair appears in more than
                        // one dtTrans row.
                        DataRow invoiceRow = dtTrans.AsEnumerable().Where(r => r["PurInvoiceNo"].ToString() == Invs[i].ToString() && r["PurLdgCode"].ToString()== ledgerCode).Single();
                            dgvDetail.Rows.Add();
                            // The serial number is the 1-based row count taken after the add.
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dgvDetail.RowCount.ToString();
                            // Party and state come from dtLedgers by code; First throws if a
                            // transaction's ledger is outside the two sundry groups.
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["Party"]).First().ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["State"]).First().ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = Invs[i].ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = Convert.ToDateTime(invoiceRow["PurInvoiceDate"]).ToString("dd/MM/yyyy");
                            if (rbtnGoodsValue.Checked)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Goods"].ToString();
                            else
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Taxable"].ToString();
                            // A Hashtable returns null for a missing key, which marks an invoice
                            // that has no form yet.
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = ht[Invs[i]];
                            if (dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value == null)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = "";
                            else
                            {
                                // The form date is shown as dd/MM/yyyy, the same text format
                                // dtpFormDate_KeyPress writes and SAVE parses.
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Convert.ToDateTime(dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode && r["FormNo"].ToString() == ht[Invs[i]].ToString()).Select(d => d["IssueDate"]).First()).ToString("dd/MM/yyyy");
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[9].Value = true;
                            }
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[8].Value = ledgerCode;
                            cbInvoiceNo.Items.Add(Invs[i].ToString());
                        }
                    });
                    // Form numbers of this form name still in stock (Available=1), offered in
                    // cbFormNo so the user can assign them.
                    SQL = " Select FormNo from tFormsIssue Where FormName='" + SqlText(cbForms.Text.Trim()) + "' and Available=1 and CompId='" + GeneralClass.CompID + "' Order by FormNo ";
                    DataTable dtFNumrs = GeneralClass.SelectionQuery(SQL);
                    if (dtFNumrs.Rows.Count > 0)
                    {
                        var forms = dtFNumrs.AsEnumerable().Select(r => r["FormNo"].ToString()).ToList();
                        cbFormNo.DataSource = forms;
                    }
                }
                else
                {
                    // Sales mirror of the branch above, reading Sal* columns; no stock list is
                    // loaded for received forms.
                    List<string> ledgerCodes = dtTrans.AsEnumerable().Select(r => r["SalLdgCode"].ToString()).Distinct().ToList();
                    Array.ForEach<String>(ledgerCodes.ToArray(), (string ledgerCode) =>
                    {
                        // Get All Invoices dtTrans
                        List<string> Invs = dtTrans.AsEnumerable().Where(r => r["SalLdgCode"].ToString() == ledgerCode).Select(d => d["SalInvoiceNo"].ToString()).ToList();

                        // Get All forms in  ISSUED
                        List<string> IssForms = dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["FormNo"].ToString()).Distinct().ToList();

                        // Unique To   Invoice Nos. .Keys    Form No. .Values
                        Hashtable ht = new Hashtable();
                        for (int x = 0; x < IssForms.Count; x++)
                        {
                            string formInvoiceNos = dtFormIssRecd.AsEnumerable().Where(r => r["FormNo"].ToString() == IssForms[x].ToString() && r["LdgCode"].ToString() == ledgerCode).Select(d => d["InvoiceNos"].ToString()).First();
                            List<string> formInvoices = formInvoiceNos.Split(',').ToList();
                            for (int invIndex = 0; invIndex < formInvoices.Count - 1; invIndex++)
                            {
                                ht.Add(formInvoices[invIndex].ToString().Trim(), IssForms[x].ToString().Trim());
                            }
                        }

                        // Issue/Received and Value : Adding to DGV
                        for (int i = 0; i < Invs.Count; i++)
                        {
                            DataRow invoiceRow = dtTrans.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Invs[i].ToString() && r["SalLdgCode"].ToString() == ledgerCode).Single();
                            dgvDetail.Rows.Add();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dgvDetail.RowCount.ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["Party"]).First().ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode).Select(d => d["State"]).First().ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = Invs[i].ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = Convert.ToDateTime(invoiceRow["SalInvoiceDate"]).ToString("dd/MM/yyyy");
                            if (rbtnGoodsValue.Checked)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Goods"].ToString();
                            else
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Taxable"].ToString();
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = ht[Invs[i]];

                            if (dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value == null)
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = "";
                            else
                            {
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Convert.ToDateTime(dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == ledgerCode && r["FormNo"].ToString() == ht[Invs[i]].ToString()).Select(d => d["IssueDate"]).First()).ToString("dd/MM/yyyy");
                                dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[9].Value = true;
                            }
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[8].Value = ledgerCode;
                            cbInvoiceNo.Items.Add(Invs[i].ToString());
                        }
                    });
                }
            }
            else
            {
                // Maps the chosen party name back to its ledger code, taking the first row when
                // names repeat. The code stays in CodeParty for SAVE.
                CodeParty = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text ).Select(d => d["LdgCode"]).First().ToString();
                if (cbType.SelectedIndex == 0)
                {
                    // Get All forms in  ISSUED
                    List<string> IssForms = dtFormIssRecd.AsEnumerable().Where(r=> r["LdgCode"].ToString()==CodeParty) .Select(d => d["FormNo"].ToString()).Distinct().ToList();

                    // Unique To   Invoice Nos. .Keys    Form No. .Values
                    Hashtable ht = new Hashtable();
                    for (int x = 0; x < IssForms.Count; x++)
                    {
                        string formInvoiceNos = dtFormIssRecd.AsEnumerable().Where(r => r["FormNo"].ToString() == IssForms[x].ToString() && r["LdgCode"].ToString() == CodeParty).Select(d => d["InvoiceNos"].ToString()).First();
                        List<string> formInvoices = formInvoiceNos.Split(',').ToList();
                        for (int invIndex = 0; invIndex < formInvoices.Count - 1; invIndex++)
                        {
                            ht.Add(formInvoices[invIndex].ToString().Trim(), IssForms[x].ToString().Trim());
                        }
                    }

                    // Get All Invoices dtTrans
                    List<string> Invs = dtTrans.AsEnumerable().Where(r => r["PurLdgCode"].ToString()==CodeParty).Select(d => d["PurInvoiceNo"].ToString()).ToList();

                    // Issue/Received and Value : Adding to DGV
                    for (int i = 0; i < Invs.Count; i++)
                    {
                        DataRow invoiceRow = dtTrans.AsEnumerable().Where(r => r["PurInvoiceNo"].ToString() == Invs[i].ToString() && r["PurLdgCode"].ToString() == CodeParty).Single();
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dgvDetail.RowCount.ToString();
                        // The party column uses the combo text directly, because every row belongs
                        // to that party.
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = cbParty.Text;
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["State"]).First().ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = Invs[i].ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = Convert.ToDateTime(invoiceRow["PurInvoiceDate"]).ToString("dd/MM/yyyy");
                        if (rbtnGoodsValue.Checked)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Goods"].ToString();
                        else
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Taxable"].ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = ht[Invs[i]];
                        if (dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value == null)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = "";
                        else
                        {
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Convert.ToDateTime(dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty && r["FormNo"].ToString()==ht[Invs[i]].ToString()).Select(d => d["IssueDate"]).First()).ToString("dd/MM/yyyy");
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[9].Value = true;
                        }
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[8].Value = CodeParty;
                        cbInvoiceNo.Items.Add(Invs[i].ToString());
                    }
                    SQL = " Select FormNo from tFormsIssue Where FormName='" + SqlText(cbForms.Text.Trim()) + "' and Available=1 and CompId='" + GeneralClass.CompID + "' Order by FormNo ";
                    DataTable dtFNumrs = GeneralClass.SelectionQuery(SQL);
                    if (dtFNumrs.Rows.Count > 0)
                    {
                        var forms = dtFNumrs.AsEnumerable().Select(r => r["FormNo"].ToString()).ToList();
                        cbFormNo.DataSource = forms;
                    }
                }
                else
                {
                    // Get All forms in  ISSUED
                    List<string> IssForms = dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["FormNo"].ToString()).Distinct().ToList();

                    // Unique To   Invoice Nos. .Keys    Form No. .Values
                    Hashtable ht = new Hashtable();
                    for (int x = 0; x < IssForms.Count; x++)
                    {
                        string formInvoiceNos = dtFormIssRecd.AsEnumerable().Where(r => r["FormNo"].ToString() == IssForms[x].ToString() && r["LdgCode"].ToString() == CodeParty).Select(d => d["InvoiceNos"].ToString()).First();
                        List<string> formInvoices = formInvoiceNos.Split(',').ToList();
                        for (int invIndex = 0; invIndex < formInvoices.Count - 1; invIndex++)
                        {
                            ht.Add(formInvoices[invIndex].ToString().Trim(), IssForms[x].ToString().Trim());
                        }
                    }

                    // Get All Invoices dtTrans
                    List<string> Invs = dtTrans.AsEnumerable().Where(r => r["SalLdgCode"].ToString() == CodeParty).Select(d => d["SalInvoiceNo"].ToString()).ToList();

                    // Issue/Received and Value : Adding to DGV
                    for (int i = 0; i < Invs.Count; i++)
                    {
                        // Unlike the other branches, this lookup matches on invoice number alone,
                        // so the same number under another ledger in dtTrans makes Single throw.
                        DataRow invoiceRow = dtTrans.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString() == Invs[i].ToString()).Single();
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dgvDetail.RowCount.ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = cbParty.Text;
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["State"]).First().ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = Invs[i].ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = Convert.ToDateTime(invoiceRow["SalInvoiceDate"]).ToString("dd/MM/yyyy");
                        if (rbtnGoodsValue.Checked)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Goods"].ToString();
                        else
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = invoiceRow["Taxable"].ToString();
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = ht[Invs[i]];
                        if (dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value == null)
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = "";
                        else
                        {
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Convert.ToDateTime(dtFormIssRecd.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty && r["FormNo"].ToString() == ht[Invs[i]].ToString()).Select(d => d["IssueDate"]).First()).ToString("dd/MM/yyyy");
                            dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[9].Value = true;
                        }
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[8].Value = CodeParty;
                        cbInvoiceNo.Items.Add(Invs[i].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the contents of rFormRegister with one row per grid row: ids, form name, ledger
        /// code, invoice number and date, the displayed value, the form number (blank when none),
        /// the type text and the bill range. The dd/MM/yyyy text in column 4 is parsed with the
        /// current culture, and column 5 goes in unquoted as a numeric literal.
        /// </summary>
        private void InsData()
        {
            SQL = " Delete from rFormRegister ";
            GeneralClass.InsUpDeleCall(SQL);
            for (int rw = 0; rw < dgvDetail.RowCount; rw++)
            {
                SQL = " Insert Into rFormRegister Values ('"+GeneralClass.CompID+"','"+GeneralClass.FnYrCode+"','"+SqlText(cbForms.Text)+"', '" + SqlText(dgvDetail.Rows[rw].Cells[8].Value.ToString()) + "','" + SqlText(dgvDetail.Rows[rw].Cells[3].Value.ToString()) + "', " +
                      " '" + Convert.ToDateTime(dgvDetail.Rows[rw].Cells[4].Value).ToString("yyyy-MM-dd") + "', " + dgvDetail.Rows[rw].Cells[5].Value + ",  '" + SqlText(dgvDetail.Rows[rw].Cells[6].Value.ToString()) + "','" + cbType.Text + "','"+dtpBillsFrom.Value.ToString("yyyy-MM-dd")+"','"+dtpBillsTo.Value.ToString("yyyy-MM-dd")+"' )";
             
                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        /// <summary>
        /// Enter on the party box triggers loading. filldtTrans must run first because ProcessData
        /// reads dtTrans, and InsData copies the grid ProcessData has just built. Any failure, such
        /// as a throwing lookup, is shown, and the grid keeps the rows added before it.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    filldtTrans();
                    ProcessData();
                    InsData();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// KeyPreview is set, so the form sees each key before the focused control. Enter becomes
        /// Tab to move through the fields, and because the event is not marked handled, the
        /// controls' own Enter handlers still run.
        /// </summary>
        private void frmFormRegisters_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// Enter on the form date applies the cbFormNo text and the chosen date to the grid. Index
        /// 0 of cbInvoiceNo is the All entry ProcessData adds, which stamps every row, including
        /// rows already flagged with a form; any other choice updates only the first row whose
        /// invoice number matches.
        /// </summary>
        private void dtpFormDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dgvDetail.Rows.Count > 0)
                {
                    // Both a form number and an invoice choice are required before anything is
                    // written.
                    if ( cbFormNo.Text.Trim() != "" && cbInvoiceNo.Text.Trim() != "")
                    {
                        if (cbInvoiceNo.SelectedIndex == 0) // If Select Index 0 Only Single Form No Can be Entered
                        {
                            for (int rw = 0; rw < dgvDetail.Rows.Count; rw++)
                            { dgvDetail.Rows[rw].Cells[6].Value = cbFormNo.Text; dgvDetail.Rows[rw].Cells[7].Value = dtpFormDate.Value.ToString("dd/MM/yyyy"); }
                        }
                        else
                        {
                            for (int rw = 0; rw < dgvDetail.Rows.Count; rw++)
                            {
                                // A CompareTo result of 0 means the cell text and the selected
                                // invoice number compare as equal.
                                if (dgvDetail.Rows[rw].Cells[3].Value.ToString().CompareTo(cbInvoiceNo.Text) == 0)
                                {
                                    dgvDetail.Rows[rw].Cells[6].Value = cbFormNo.Text; 
                                    dgvDetail.Rows[rw].Cells[7].Value = dtpFormDate.Value.ToString("dd/MM/yyyy"); 
                                    break;
                                }
                            }
                        }
                    }
                    else
                        MessageBox.Show("Select Properly");
                }
                else
                    MessageBox.Show("No Bills Pending");
            }
        }

        /// <summary>
        /// Opens the invoice behind the current row. Purchases are looked up by invoice number and
        /// ledger code to get their inward number, while sales pass the invoice number as is. The
        /// GeneralClass fields are set before the form is created, and isfromDoubleclick is cleared
        /// right after Show returns, so it is true only while the new form is constructed and
        /// shown.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (cbType.SelectedIndex == 0)
            {
                // FindCode receives the query and a table name, and its result is passed on
                // unchanged as BillChhNoForOpen.
                string PurchaseInwardNo = GeneralClass.FindCode("Select PurInwardNo from tPurchase Where PurInvoiceNo='" + SqlText(dgvDetail.CurrentRow.Cells[3].Value.ToString()) + "' and PurLdgCode='" + SqlText(dgvDetail.CurrentRow.Cells[8].Value.ToString()) + "' ", "tPurchase");
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = PurchaseInwardNo;
                GeneralClass.isfromDoubleclick = true;
                frmPurchase frm = new frmPurchase();
                frm.MdiParent = this.MdiParent;
                frm.Show();
                GeneralClass.isfromDoubleclick = false;
            }
            else
            {
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[3].Value.ToString();
                GeneralClass.isfromDoubleclick = true;
                frmSale frm = new frmSale();
                frm.MdiParent = this.MdiParent;
                frm.Show();
                GeneralClass.isfromDoubleclick = false;
            }

        }
    }
}
