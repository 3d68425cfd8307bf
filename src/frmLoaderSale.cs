/*
 * Builds, saves, changes and deletes loader machine bills from one form. RefreshForm readies a new
 * bill with the next number, and Calculate keeps the line amounts and totals in step with the grid
 * and the chosen tax. SAVE and MODIFY each run CheckRights, then Validation, which loads the
 * party's ledger settings into the form's fields, then WriteBill, which reads those fields and the
 * totals inside one transaction. DELETE runs DeleteBill in a transaction of its own. LIST and
 * BillOpen bring a saved bill back onto the form.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Transport › Loader Machine Billing: a bill of loader machine work (tptSaleLoader, one
    /// tptSaleLoaderDetail row a line, amount = qty × days × rate), posted to the party ledger as
    /// "Sale (Others)". StatusCheck false means a new bill; true means a saved bill is open, which
    /// allows MODIFY and DELETE and blocks SAVE. Opened on a bill by the day book, party ledger and
    /// transport reports through GeneralClass.isfromDoubleclick and BillChhNoForOpen.
    /// </summary>
    public partial class frmLoaderSale : Form, ICommon
    {
        /// <summary>
        /// Ledger code of the party. Validation sets it from the name in txtParty and BillOpen from
        /// the saved bill; WriteBill posts the bill to it.
        /// </summary>
        private string CodeParty = "";
        /// <summary>
        /// Set by WriteBill and used as the type of both the party's ledger row and the open-bill
        /// record, so the two carry the same value.
        /// </summary>
        private string AcTranType = "";
        /// <summary>
        /// The party's balance type from mLedger; WriteBill writes an open-bill record only when it
        /// is "Bill By Bill".
        /// </summary>
        private string BalType = "";
        /// <summary>
        /// "Local" or "Central" as Validation decides it. It picks which tax ledgers WriteBill
        /// credits and is stored on the bill header.
        /// </summary>
        private string TaxType = "Local";
        /// <summary>
        /// Validation folds the ledger's GST type into REGISTERED or UNREGISTERED before WriteBill
        /// stores it.
        /// </summary>
        private string LedgerGstType = "REGISTERED";
        /// <summary>
        /// Days added to the invoice date to give the open bill's due date; 0 when the ledger has
        /// none.
        /// </summary>
        private int creditDays = 0;
        private bool StatusCheck = false;
        /// <summary>
        /// The GST tax rows from mTax; Calculate and WriteBill find a row by the name shown in
        /// cbTax.
        /// </summary>
        private DataTable dtTaxMasters;
        /// <summary>
        /// The transaction of the write under way, shared between WriteBill or DELETE and the
        /// commands they run.
        /// </summary>
        private OleDbTransaction OlTrSave = null;

        public frmLoaderSale()
        {
            InitializeComponent();
        }

        private static void SetParameters(OleDbCommand command, params object[] values)
        {
            command.Parameters.Clear();
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i]);
        }

        /// <summary>
        /// Runs a read on the shared connection outside any transaction and returns the rows, an
        /// empty table when none match.
        /// </summary>
        private static DataTable Query(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            SetParameters(cmd, values);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// fillTax must come before RefreshForm, which selects the first tax and needs the list
        /// filled. A bill asked for from another screen is opened after the refresh, so its values
        /// replace the fresh ones.
        /// </summary>
        private void frmLoaderSale_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            fillTax();
            RefreshForm();
            if (GeneralClass.isfromDoubleclick)
                BillOpen(GeneralClass.BillChhNoForOpen);
        }

        /// <summary>
        /// A handled shortcut returns true so the key goes no further; any other key goes to the
        /// base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.S | Keys.Control: SAVE(); break;
                case Keys.M | Keys.Control: MODIFY(); break;
                case Keys.D | Keys.Control: DELETE(); break;
                case Keys.X | Keys.Control: CLOSE(); break;
                case Keys.L | Keys.Control: LIST(); break;
                case Keys.P | Keys.Control: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void fillTax()
        {
            // With JointMastersReqrd "False" the GST taxes of every company are listed, otherwise
            // only this company's.
            if (GeneralClass.JointMastersReqrd == "False")
                dtTaxMasters = Query(" Select TaxName, TaxCode, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode from mTax Where TaxType='GST' Order by TaxName ");
            else
                dtTaxMasters = Query(" Select TaxName, TaxCode, TaxPer, Amount, Tax, CgstTaxCode, IgstAmtCode, IgstTaxCode from mTax Where TaxType='GST' and CompId=? Order by TaxName ", GeneralClass.CompID);
            cbTax.Items.Clear();
            foreach (DataRow r in dtTaxMasters.Rows)
                cbTax.Items.Add(r["TaxName"].ToString());
        }

        /// <summary>
        /// The next bill is max(tpSalSno)+1 for this company and year, or the series' starting
        /// number for the first bill, made into a number by makeSeries.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                DataTable dtSerie = Query(" Select Prefix, Suffix, Digit, Starting, Preview from mSeries Where Type='Tpt Sale (Loader)' and CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                DataTable dtCode = Query(" Select max(tpSalSno)+1 as maxid from tptSaleLoader Where CompID=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // When the company and year have no bill yet, max() gives DBNull and the series'
                // Starting number is used; otherwise the number after the highest is used, so 41
                // gives 42.
                int sno = dtCode.Rows[0][0] is DBNull ? Convert.ToInt32(dtSerie.Rows[0]["Starting"]) : Convert.ToInt32(dtCode.Rows[0][0]);
                // Columns 0, 1 and 2 are Prefix, Suffix and Digit, in the order of the select.
                txtInvoiceNo.Text = GeneralClass.makeSeries(dtSerie.Rows[0][0].ToString(), dtSerie.Rows[0][1].ToString(), dtSerie.Rows[0][2].ToString(), sno);
                txtSno.Text = sno.ToString();
            }
            catch (Exception)
            {
                // Any failure above, such as no mSeries row for this type, company and year, ends
                // in this message and leaves the number boxes as they were.
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void RefreshForm()
        {
            fillSeries();
            txtParty.Text = "";
            CodeParty = "";
            // The default date is today, but not past the year's end, so a new bill opened after
            // the year closes still falls inside the range Validation allows.
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpInvoiceDate.Value = DateTime.Now;
            else
                dtpInvoiceDate.Value = GeneralClass.FinyrEnd;
            if (cbTax.Items.Count > 0)
                cbTax.SelectedIndex = 0;
            dgv1.Rows.Clear();
            txtTotalAmount.Text = "0";
            txtTax.Text = "0";
            txtGrandTotal.Text = "0";
            dgvList.Visible = false;
            // Back to new-bill mode, in which SAVE works and MODIFY and DELETE refuse.
            StatusCheck = false;
        }

        /// <summary>
        /// Each line's amount is qty × days × rate; the tax is the total at the chosen tax's rate.
        /// For example, 8 hours × 2 days × 500 gives 8000, and 18% of it 1440.
        /// </summary>
        private void Calculate()
        {
            decimal total = 0;
            // The grid's last row is left out; Validation likewise treats a grid of one row as
            // having no items.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                DataGridViewRow r = dgv1.Rows[i];
                // An empty quantity or rate counts as 0 and an empty day count as 1, so 8 hours
                // with no days at 500 gives 4000. Math.Round on a decimal rounds halves to even,
                // so 2.345 becomes 2.34.
                decimal amt = Math.Round(Convert.ToDecimal(r.Cells["DcQty"].Value ?? 0) * Convert.ToDecimal(r.Cells["DcNoOfDays"].Value ?? 1) * Convert.ToDecimal(r.Cells["DcRate"].Value ?? 0), 2);
                r.Cells["DcAmount"].Value = amt;
                total += amt;
            }
            decimal taxPer = 0;
            // A tax name missing from the table leaves the rate at 0, so the grand total equals
            // the total.
            DataRow tax = dtTaxMasters.AsEnumerable().FirstOrDefault(r => r["TaxName"].ToString() == cbTax.Text);
            if (tax != null)
                taxPer = Convert.ToDecimal(tax["TaxPer"]);
            // The tax is rounded on its own before it is added, so 8000 at 18% gives a grand total
            // of 9440.
            decimal taxAmt = Math.Round(total * taxPer / 100, 2);
            txtTotalAmount.Text = total.ToString();
            txtTax.Text = taxAmt.ToString();
            txtGrandTotal.Text = (total + taxAmt).ToString();
        }

        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A value that won't convert, such as letters in a quantity, shows as a warning and
            // leaves the totals as they were.
            try { Calculate(); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the tax recalculates the totals; the check skips this while no tax table is
            // loaded. The null event data is never read.
            if (dtTaxMasters != null)
                dgv1_CellEndEdit(sender, null);
        }

        private void CheckRights(string op)
        {
            // The user named ADMIN, in any letter case and with spaces trimmed, passes every
            // check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                // Single needs exactly one rights row for this form; none or several throw, and
                // the caller shows that as a warning just as it shows a refusal. op names the
                // rights column: OpSave, OpModify or OpDelete.
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (Convert.ToBoolean(dr[op]) == false)
                    throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        /// <summary>
        /// The party's ledger code, credit days and balance type are read again from the name in
        /// the box; the tax is Local when the party is in the company's state, else Central.
        /// </summary>
        private void Validation()
        {
            // The lookup is by the party name as typed, and when several ledgers share that name
            // the first row returned is used. The left join keeps a party that has no state.
            DataTable dtParty = Query(" Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party=? ", txtParty.Text);
            if (txtParty.Text.Trim() == "" || dtParty.Rows.Count == 0)
                throw new Exception("Party Not Selected");
            // WriteBill reads these fields, so Validation must run before every write.
            CodeParty = dtParty.Rows[0]["LdgCode"].ToString();
            creditDays = dtParty.Rows[0]["CrDays"] is DBNull ? 0 : Convert.ToInt32(dtParty.Rows[0]["CrDays"]);
            BalType = dtParty.Rows[0]["BalanceType"].ToString();
            LedgerGstType = dtParty.Rows[0]["LdgGstType"].ToString().Trim();
            // A composition party is stored as REGISTERED; any other or empty type becomes
            // UNREGISTERED.
            if (LedgerGstType.Equals("REGISTERED") || LedgerGstType.Equals("COMPOSITION")) LedgerGstType = "REGISTERED"; else LedgerGstType = "UNREGISTERED";
            // A party with no state counts as Local, the same as one in the company's state.
            if (dtParty.Rows[0]["SttNo"] is DBNull || GeneralClass.MainCompanyStateNo == Convert.ToInt32(dtParty.Rows[0]["SttNo"])) TaxType = "Local"; else TaxType = "Central";
            if (cbTax.SelectedIndex < 0)
                throw new Exception("Tax Not Selected");
            if (dgv1.Rows.Count <= 1)
                throw new Exception("No Item Added");
            // Recalculating here makes the saved totals match the grid as it stands now.
            Calculate();
            if (Convert.ToDecimal(txtGrandTotal.Text) == 0)
                throw new Exception("Check Grand Total");
            // Both ends of the financial year are allowed.
            if (dtpInvoiceDate.Value.Date < GeneralClass.FinYrSt || dtpInvoiceDate.Value.Date > GeneralClass.FinyrEnd)
                throw new Exception("Invoice Date is Out of Financial Year ! Can't Save !!");
        }

        public void SAVE()
        {
            // A bill opened from the list can't be saved again as a new one; changes to it go
            // through MODIFY.
            if (StatusCheck)
            {
                MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to SAVE BILL ? ", "Confirmation for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                // Order matters: rights first, then Validation, which fills the party fields
                // WriteBill needs. Any throw stops the work before anything is written and is
                // shown below.
                CheckRights("OpSave");
                Validation();
                WriteBill(false, "Bill Saved successfully");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void MODIFY()
        {
            if (!StatusCheck)
            {
                MessageBox.Show("Running in Save mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to Update ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                CheckRights("OpModify");
                Validation();
                // Writing with modify true replaces the stored bill under the same number.
                WriteBill(true, "Successfully Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void DELETE()
        {
            if (!StatusCheck)
            {
                MessageBox.Show("Running in Save mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Are you sure to Delete ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                CheckRights("OpDelete");
                // All four deletes share one transaction, so on failure none of them stays; the
                // error is rethrown to the outer catch for display.
                OlTrSave = GeneralClass.con.BeginTransaction();
                try
                {
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    // OleDb refuses to run a command on a connection with an open transaction
                    // unless the command carries that transaction.
                    cmd.Transaction = OlTrSave;
                    DeleteBill(cmd);
                    OlTrSave.Commit();
                }
                catch (Exception)
                {
                    OlTrSave.Rollback();
                    throw;
                }
                MessageBox.Show("Successfully Deleted", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes everything WriteBill writes for the bill on screen.
        /// </summary>
        private void DeleteBill(OleDbCommand cmd)
        {
            // The lines go before the header, and the ledger and open-bill rows are matched by the
            // same invoice number, company and year. cmd must already carry the caller's
            // transaction.
            cmd.CommandText = " Delete from tptSaleLoaderDetail Where tpSalInvoiceNo=? and CompId=? and FnYrCode=? ";
            SetParameters(cmd, txtInvoiceNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            cmd.CommandText = " Delete from tptSaleLoader Where tpSalInvoiceNo=? and CompID=? and FnYrCode=? ";
            SetParameters(cmd, txtInvoiceNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            // PostLedger stores the invoice number as PLTranNo, so this matches each row posted
            // for the bill.
            cmd.CommandText = " Delete from tPartyLedger Where PLTranNo=? and CompId=? and FnYrCode=? ";
            SetParameters(cmd, txtInvoiceNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            cmd.CommandText = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
            SetParameters(cmd, txtInvoiceNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Writes the bill in one transaction: header, lines, the party's debit ("Sale (Others)"),
        /// the sale amount and tax credits (halved into two tax ledgers for Local, to the IGST
        /// ledgers for Central), and an open-bill record for bill-by-bill parties. A modify first
        /// removes what the bill had.
        /// </summary>
        private void WriteBill(bool modify, string message)
        {
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                // A modify deletes and reinserts in the same transaction, so a failure partway
                // through restores the old bill on rollback. txtSno still holds the number
                // BillOpen loaded, so the bill keeps its number.
                if (modify)
                    DeleteBill(cmd);
                string InvNo = txtInvoiceNo.Text.Trim();
                // The date is sent as yyyy-MM-dd text.
                string InvDate = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");
                // First throws when no tax has the chosen name, and the catch then rolls the write
                // back.
                DataRow tax = dtTaxMasters.AsEnumerable().First(r => r["TaxName"].ToString() == cbTax.Text);
                // The totals come from the boxes that Calculate filled during Validation.
                decimal total = Convert.ToDecimal(txtTotalAmount.Text);
                decimal taxAmt = Convert.ToDecimal(txtTax.Text);
                decimal grand = Convert.ToDecimal(txtGrandTotal.Text);

                cmd.CommandText = " Insert into tptSaleLoader (CompID, FnYrCode, tpSalSno, tpSalInvoiceNo, tpSalInvoiceDate, tpSalLdgCode, tpSalTaxCode, tpSalTotalAmount, tpSalTaxAmt, tpSalGrandTotal, tpSalTaxType, tpSalGstType) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, Convert.ToInt32(txtSno.Text), InvNo, InvDate, CodeParty, tax["TaxCode"].ToString(), total, taxAmt, grand, TaxType, LedgerGstType);
                cmd.ExecuteNonQuery();
                // The same rows Calculate summed; the serial i + 1 keeps the grid order, which
                // BillOpen restores by sorting on tpSalSerial.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    DataGridViewRow r = dgv1.Rows[i];
                    cmd.CommandText = " Insert into tptSaleLoaderDetail (tpSalInvoiceNo, tpSalSerial, tpSalProduct, tpSalQty, tpSalUnit, tpSalNoOfDays, tpSalRate, tpSalProdRemarks, tpSalAmount, CompId, FnYrCode) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                    SetParameters(cmd, InvNo, i + 1, Convert.ToString(r.Cells["DcProduct"].Value), Convert.ToDecimal(r.Cells["DcQty"].Value ?? 0), Convert.ToString(r.Cells["DcUnit"].Value),
                        Convert.ToDecimal(r.Cells["DcNoOfDays"].Value ?? 1), Convert.ToDecimal(r.Cells["DcRate"].Value ?? 0), Convert.ToString(r.Cells["DcProdRemarks"].Value), Convert.ToDecimal(r.Cells["DcAmount"].Value), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // tPartyLedger: CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLTranNo, PLInwardNo,
                // PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode.
                AcTranType = "Sale (Others)";
                // The party row carries the grand total, and the rows after it carry credits that
                // add up to it. For 8000 with 1440 tax, Local posts 8000 + 720 + 720 and Central
                // 8000 + 1440, 9440 either way.
                PostLedger(cmd, AcTranType, CodeParty, InvNo, InvDate, grand, 0);
                if (TaxType == "Local")
                {
                    PostLedger(cmd, "Sale Amount", tax["Amount"].ToString(), InvNo, InvDate, 0, total);
                    // Local tax is split evenly between the Tax and CgstTaxCode ledgers.
                    PostLedger(cmd, "Sale Tax", tax["Tax"].ToString(), InvNo, InvDate, 0, taxAmt / 2);
                    PostLedger(cmd, "Sale Tax", tax["CgstTaxCode"].ToString(), InvNo, InvDate, 0, taxAmt / 2);
                }
                else
                {
                    PostLedger(cmd, "Sale Amount", tax["IgstAmtCode"].ToString(), InvNo, InvDate, 0, total);
                    PostLedger(cmd, "Sale Tax", tax["IgstTaxCode"].ToString(), InvNo, InvDate, 0, taxAmt);
                }

                // Only "Bill By Bill" parties get an open-bill record, due after the ledger's
                // credit days.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    // Day and month are written without leading zeros, so day 3 of month 4 reads
                    // "Dt. 3-4-" followed by the four-digit year.
                    string narration = InvNo + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year;
                    // The values carry no column list, so their order must follow the table's
                    // columns. The grand total is given twice, and the last value is the due date:
                    // the invoice date plus the credit days.
                    cmd.CommandText = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, '0', ?, ?, 0, ?, ?, ' ', ?, ?, ?, ?) ";
                    SetParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, InvNo, InvNo, InvDate, grand, narration, InvDate, GeneralClass.FnYrCode, grand, dtpInvoiceDate.Value.AddDays(creditDays).ToString("yyyy-MM-dd"));
                    cmd.ExecuteNonQuery();
                }
                OlTrSave.Commit();
            }
            catch (Exception)
            {
                OlTrSave.Rollback();
                throw;
            }
            // The message and the refresh come only after a commit; on failure the rethrown error
            // reaches SAVE or MODIFY, which show it.
            MessageBox.Show(message, "Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            RefreshForm();
        }

        /// <summary>
        /// The values carry no column list and follow the order noted in WriteBill: the invoice
        /// number goes in three times, PLpTotal and PLDebit get 0, sTotal goes in PLsTotal and
        /// credit in PLCredit.
        /// </summary>
        private static void PostLedger(OleDbCommand cmd, string tranType, string ldgCode, string invNo, string invDate, decimal sTotal, decimal credit)
        {
            cmd.CommandText = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, 0, ?, ?, 0, ?) ";
            SetParameters(cmd, GeneralClass.CompID, tranType, ldgCode, invNo, invNo, invNo, invDate, sTotal, credit, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// This company's and year's bills, newest first; a double click opens one.
        /// </summary>
        public void LIST()
        {
            // The inner join with mLedger leaves out bills whose party ledger is gone. InvoiceNo
            // comes first because the double-click and PRINT read it as Cells[0].
            dgvList.DataSource = Query(" Select tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, Party, tpSalGrandTotal as GrandTotal from tptSaleLoader Join mLedger on tptSaleLoader.tpSalLdgCode=mLedger.LdgCode Where tptSaleLoader.CompID=? and tptSaleLoader.FnYrCode=? Order By tpSalSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
            dgvList.Visible = true;
            dgvList.BringToFront();
            dgvList.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing opens when no row is current.
            if (dgvList.CurrentRow != null)
                BillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Loads a saved bill and puts the form in opened-bill mode.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            try
            {
                // When no bill of that number exists for the company and year, dt is empty and
                // Rows[0] throws before any box changes; the message box shows the error.
                DataTable dt = Query(" Select tpSalSno, tpSalInvoiceNo, tpSalInvoiceDate, Party, tpSalLdgCode, TaxName, tpSalTotalAmount, tpSalTaxAmt, tpSalGrandTotal from tptSaleLoader Join mLedger on tptSaleLoader.tpSalLdgCode=mLedger.LdgCode Left Join mTax on tptSaleLoader.tpSalTaxCode=mTax.TaxCode Where tpSalInvoiceNo=? and tptSaleLoader.CompID=? and tptSaleLoader.FnYrCode=? ", BlNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                txtSno.Text = dt.Rows[0]["tpSalSno"].ToString();
                txtInvoiceNo.Text = dt.Rows[0]["tpSalInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["tpSalInvoiceDate"]);
                txtParty.Text = dt.Rows[0]["Party"].ToString();
                CodeParty = dt.Rows[0]["tpSalLdgCode"].ToString();
                // The left join with mTax leaves TaxName empty when the bill's tax code is no
                // longer in mTax.
                cbTax.Text = dt.Rows[0]["TaxName"].ToString();
                dgv1.Rows.Clear();
                DataTable dtDet = Query(" Select tpSalProduct, tpSalQty, tpSalUnit, tpSalNoOfDays, tpSalRate, tpSalProdRemarks, tpSalAmount from tptSaleLoaderDetail Where tpSalInvoiceNo=? and CompId=? and FnYrCode=? Order By tpSalSerial ", BlNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                // Values go in grid column order: product, quantity, unit, days, rate, remarks,
                // amount.
                foreach (DataRow r in dtDet.Rows)
                    dgv1.Rows.Add(r["tpSalProduct"], r["tpSalQty"], r["tpSalUnit"], r["tpSalNoOfDays"], r["tpSalRate"], r["tpSalProdRemarks"], r["tpSalAmount"]);
                // The totals are shown as stored, not recalculated.
                txtTotalAmount.Text = dt.Rows[0]["tpSalTotalAmount"].ToString();
                txtTax.Text = dt.Rows[0]["tpSalTaxAmt"].ToString();
                txtGrandTotal.Text = dt.Rows[0]["tpSalGrandTotal"].ToString();
                dgvList.Visible = false;
                StatusCheck = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void SHOW()
        {
        }

        /// <summary>
        /// Prints the bill on screen, or the one highlighted in the list, through RptTransport.
        /// </summary>
        public void PRINT()
        {
            // While the list is showing, the highlighted bill is printed; otherwise the number the
            // form holds is used.
            if (dgvList.Visible && dgvList.CurrentRow != null)
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
            else
                GeneralClass.repvar = txtInvoiceNo.Text;
            // The VAT pattern picks the TPT(OTHERS) layout, and any other pattern picks the GST
            // one.
            GeneralClass.RepVoucName = GeneralClass.TaxPattern == "VAT" ? "TPT(OTHERS)" : "TPT(OTHERS)GST";
            RptTransport rpt = new RptTransport();
            // The report opens under this form's MDI parent.
            rpt.MdiParent = this.MdiParent;
            rpt.Show();
        }
    }
}
