/*
 * Keeps the state of one restaurant counter bill, resets the form and saves the shown bill as a
 * new retail sale. Loading the form calls RefreshForm, which clears the grid and totals, reloads
 * the masters and lists the tables whose kitchen orders still have quantity pending. SAVE confirms
 * with the user, recomputes discount and rounding, and fills the ledger codes and dates. It then
 * validates and picks Local or Central tax from the tax name, and hands off to SaleBillChhSave.
 * SaleBillChhSave writes the header, lines, tax, party ledger and, for paid bills, a receipt row
 * in one transaction, rolling it all back if any step fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The restaurant counter sale's fields, the constructor and load, RefreshForm, SAVE (the codes
    /// as MODIFY sets them) with the bill's header (SaleDetailSAVE writes the lines), and the
    /// small helpers SAVE and MODIFY call.
    /// </summary>
    public partial class frmSaleCounterResta
    {
        /// <summary>
        /// Per-bill codes and dates: SAVE fills them just before writing, and SaleBillChhSave reads
        /// them into the header parameters.
        /// </summary>
        private string AcTranType = "";
        private float amount;
        private string BalType = "";
        private bool CancelMode;
        private string CashCode = "";
        private string CodeExcise = "";
        private string CodeOfPrdExc = "";
        private string CodeOfPrdTax = "";
        private string CodeParty = "";
        private string CodePrd = "";
        private string CodeTax = "";
        private string CodeTpt = "";
        private string DateChallan = "";
        private string DateExp = "";
        private string DateInvoice = "";
        private string DateLR = "";
        private string DateMfg = "";
        private string DateOrder = "";
        /// <summary>
        /// Credit days of the chosen party; set only in the Woolen branch of SAVE.
        /// </summary>
        private int dday;
        private string DiscCode = "";
        private string DoctCode = "";
        private System.Data.DataTable dtExcMasters;
        private System.Data.DataTable dtLedgers;
        private System.Data.DataTable dtStores;
        private System.Data.DataTable dtTaxMasters;
        private string ExciseCode = "";
        private string[,] Excises;
        private int ExcNo;
        private float ExcTot;
        private string Exp = "";
        private string ExtraCode = "";
        private bool EditingRow;
        private string FreightCode = "";
        private string LedgerGstType = "";
        private string Mfg = "";
        private string MiscCode = "";
        private string MRCode = "";
        private int NoOfExcise;
        private int NoOfTaxes;
        /// <summary>
        /// Transaction opened by SaleBillChhSave; kept in a field so it is reachable outside that
        /// method while the bill is being written.
        /// </summary>
        private System.Data.OleDb.OleDbTransaction OlTrSave;
        private string OrdNoForModify = "";
        private string OrNo = "";
        private string OtherCode = "";
        private string Pname = "";
        private string PrdName = "";
        private bool ProdCodeWiseSearch;
        private bool RetailRunning;
        private string RoffCode = "";
        private int rowcount;
        private int rowno;
        private int RowNoforDgvParty;
        private int rr = 1;
        private string SQL = "";
        /// <summary>
        /// True while a bill is loaded for modification; SAVE refuses to run in that state.
        /// </summary>
        private bool StatusCheck;
        private string StorCodeForSelect = "";
        private string StrCode = "";
        private string TaxCode = "";
        private string[,] Taxes;
        private int TaxNo;
        private float TaxTot;
        /// <summary>
        /// Sum of item-wise discounts; stored in SalItemWiseTotDisc and reset to zero by
        /// RefreshForm.
        /// </summary>
        private float TotItmWiseDisc;
        private string Unit = "";

        public frmSaleCounterResta()
        {
            InitializeComponent();
        }

        private void frmSaleCounterResta_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>Clears the bill and fills the masters and the next invoice number.</summary>
        public void RefreshForm()
        {
            ClearGrid();
            ControlEmptyAfterRowAddModi();
            // Returns the form to new-sale mode with no row being edited, so the next SAVE is not
            // blocked.
            rno = 0; rr = 1; OrNo = ""; amount = 0; TotItmWiseDisc = 0; StatusCheck = false; EditingRow = false;
            txtInvoice.ReadOnly = false; dgvList.Visible = false;
            dtpInvoiceDate.Value = DateTime.Now.Date;
            txtCashAddress.Text = txtMobile.Text = txtRegTinNo.Text = txtTableNos.Text = "";
            // Every amount box starts at "0.00", so later reads of these boxes see a number rather
            // than an empty string.
            foreach (TextBox t in new[] { txtTotalAmount, txtDiscountPer, txtDiscountBill, txtFreight, txtTax, txtExcise, txtCess, txtRound, txtGrand, txtOldTotal, txtCashRecd, txtCashReturn })
                t.Text = "0.00";
            // Ledger names and codes loaded here are what SAVE searches when it turns the freight
            // party name into a code.
            dtLedgers = GeneralClass.SelectionQuery("Select Party, LdgCode from mLedger");
            fillStore(); fillLedger(); fillTax(); fillExcise(); fillSeries(); ControlSettings(); fillTables();
            // Guarded because with no stores, setting SelectedIndex to 0 would throw.
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = cbStoreSelection.SelectedIndex = 0;
            CounterBill.FillCompanyCategory(cbCompany, cbCategory);
        }

        /// <summary>The tables whose kitchen orders (frmKOT) have something still to bill.</summary>
        private void fillTables()
        {
            // Distinct table numbers of the current company whose order lines still have KotPQty
            // above zero, sorted by table number.
            OleDbCommand cmd = new OleDbCommand(" Select Distinct KotTableNo from tKot Join tKotDetails on tKotDetails.KotNo=tKot.KotNo Where KotPQty > 0 and tKotDetails.CompId=? Order By KotTableNo ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            chlTable.Items.Clear();
            foreach (DataRow r in dt.Rows)
                chlTable.Items.Add(r["KotTableNo"].ToString());
        }

        /// <summary>Saves the shown bill as a new sale: the codes as MODIFY sets them, then SaleBillChhSave.</summary>
        public void SAVE()
        {
            try
            {
                // A new sale is never inserted while a bill is open for modification.
                if (StatusCheck) { MessageBox.Show("Running in MODIFY mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                if (MessageBox.Show("Are you sure to SAVE SALE ? ", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // Discount and rounding are recomputed first, so the txtGrand and txtRound values
                // written below match them.
                DiscCalc();
                AutoRound();
                LedgerGstType = txtRegTinNo.Text.Trim() != "" ? "REGISTERED" : "UNREGISTERED";
                // Built without zero padding: month 3, day 5 gives "-3-5". The invoice, order,
                // challan and LR dates all share this one value.
                DateInvoice = DateOrder = DateChallan = DateLR = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // Pay type index 2 maps to the card ledger and 3 to the Paytm ledger; any other
                // index uses the cash sale ledger.
                CashCode = cbPayType.SelectedIndex == 2 ? GeneralClass.CardSaleLedgerCode : cbPayType.SelectedIndex == 3 ? GeneralClass.PaytmSaleLedgerCode : GeneralClass.CashSaleLedgerCode;
                CodeParty = GeneralClass.CashSaleLedgerCode;
                BalType = "On Account";
                // Only for Woolen companies is the party looked up by name and its code, credit
                // days and balance type used; otherwise the bill stays on the cash sale ledger "On
                // Account".
                if (GeneralClass.CompSubType == "Woolen")
                {
                    OleDbCommand cmdParty = new OleDbCommand(" Select LdgCode, CrDays, BalanceType from mLedger Where Party=? ", GeneralClass.con);
                    cmdParty.Parameters.AddWithValue("?", cbCashParty.Text);
                    DataTable dt = new DataTable();
                    new OleDbDataAdapter(cmdParty).Fill(dt);
                    if (dt.Rows.Count == 0) throw new Exception("Select Party Properly");
                    CodeParty = dt.Rows[0][0].ToString();
                    dday = Convert.ToInt32(dt.Rows[0][1]);
                    BalType = dt.Rows[0][2].ToString();
                }
                // Cleared so codes from an earlier bill never carry into this one.
                CodeTpt = DoctCode = MRCode = ExtraCode = OtherCode = MiscCode = FreightCode = TaxCode = ExciseCode = "";
                if (cbFreight.Text.Trim() != "")
                    FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                DiscCode = GeneralClass.DiscountLedgerCode;
                RoffCode = GeneralClass.RoundOffLedgerCode;
                // An exception from validation ends the save here, before any row is written.
                validation();
                // PROD tax takes the tax name from column 13 of the first grid row; BILL tax takes
                // it from the tax combo.
                string TaxName = GeneralClass.CompTaxType == "PROD" ? dgv1.Rows[0].Cells[13].Value.ToString() : cbTax.Text.Trim();
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                    ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                }
                // Only a "VAT" prefix gives Local; for example "VAT 5%" is Local and "GST 18%" is
                // Central. A name shorter than three characters throws, and the catch turns that
                // into a message.
                SaleBillChhSave(TaxName.Substring(0, 3) == "VAT" ? "Local" : "Central");
            }
            catch (Exception e)
            {
                // SAVE itself writes nothing to the database, so there is nothing to roll back
                // here.
                MessageBox.Show(e.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Writes the bill in one transaction, the header with the fields SaleBillChhModify rewrites; its own SaleDetailSAVE writes the lines.</summary>
        private void SaleBillChhSave(string TaxType)
        {
            // Every insert below runs on this transaction, so a failure anywhere leaves no partial
            // bill.
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                // Placeholders are positional, so the value array below must follow this column
                // order exactly. SalSaleType is fixed to 'Retail', SalSeries to 'Sale Counter',
                // and SalRemarks receives the table numbers.
                SQL = " Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalOrderDate, SalChallanDate, SalTptCode, SalLRDate, SalRemarks, " +
                      " SalDiscPer, SalDiscAmt, SalTotalAmount, SalExcise, SalTax, SalFreight, SalRoundOff, SalGrandTotal, SalExcCode, SalTaxCode, SalFreightCode, " +
                      " SalOtherCode, SalMiscCode, SalCashPName, SalCashAddress, SalSeries, SalTaxType, SalDoctCode, SalDueDate, SalMRCode, SalCashMobile, FnYrCode, SalExtraCode, " +
                      " SalItemWiseTotDisc, SalCashTinNo, SalCashRecd, SalCashReturn, SalGstType, SalCessTot, SalInvoiceTime, SalEntryTime, SalExitTime) " +
                      " values (?,?,'Retail',?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?,?, ?,?,?,?,'Sale Counter',?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?) ";
                cmd.Parameters.Clear();
                // The due date is the invoice date as yyyy-MM-dd. Invoice time is the current
                // clock time, and the entry and exit times come from the two time pickers.
                foreach (object v in new object[] { GeneralClass.CompID, txtSno.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text, DateInvoice, CodeParty, DateOrder, DateChallan, CodeTpt, DateLR, txtTableNos.Text,
                    txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                    OtherCode, MiscCode, cbCashParty.Text, txtCashAddress.Text, TaxType, DoctCode, dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), MRCode, txtMobile.Text, GeneralClass.FnYrCode, ExtraCode,
                    TotItmWiseDisc, txtRegTinNo.Text, txtCashRecd.Text, txtCashReturn.Text, LedgerGstType, txtCess.Text, DateTime.Now.ToString("HH:mm:ss"),
                    dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss"), dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") })
                    AddParam(cmd, v);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // The header is inserted first; the detail, tax/excise and party-ledger writes
                // follow it in this order.
                SaleDetailSAVE();
                SaleTaxExcSAVE();
                SaleParLedSAVE();
                // Only Cash, Card and Paytm bills get a receipt against the ledger chosen in
                // CashCode; other pay types stay on account.
                if (cbPayType.Text == "Cash" || cbPayType.Text == "Card" || cbPayType.Text == "Paytm")
                {
                    AcTranType = "Receipt Ag. Sale";
                    // No column list is given, so the eight values must match tPartyLedger's own
                    // column order. The invoice number fills two positions, and the grand total is
                    // sent as a decimal.
                    cmd.CommandText = " Insert into tPartyLedger values ( ?,?,?,?,'0',?,?,0,0,0, ?,?)";
                    cmd.Parameters.Clear();
                    foreach (object v in new object[] { GeneralClass.CompID, AcTranType, CashCode, txtInvoice.Text, txtInvoice.Text, DateInvoice, Convert.ToDecimal(txtGrand.Text), GeneralClass.FnYrCode })
                        AddParam(cmd, v);
                    cmd.ExecuteNonQuery();
                }
                // The commit comes before the message and RefreshForm, so the form is cleared only
                // after the bill is stored.
                OlTrSave.Commit();
                MessageBox.Show(" SALE BILL SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Rolling back discards the header and every later row written in this
                // transaction.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Passes fillGrandTotal through so the grand total is recomputed after the discount
        /// changes.
        /// </summary>
        private void DiscCalc() => CounterBill.DiscCalc(txtTotalAmount, txtDiscountPer, txtDiscountBill, fillGrandTotal);

        private void AutoRound() => CounterBill.AutoRound(txtGrand, txtRound);

        /// <summary>
        /// Receives StatusCheck and the invoice number along with the grid, so the check can depend
        /// on the mode and the invoice.
        /// </summary>
        private void validation() => CounterBill.Validate(dgv1, StatusCheck, txtInvoice.Text);

        private void fillCustRetDetail() => CounterBill.FillRetailCustomer(cbCashParty.Text, txtCashAddress, txtMobile, txtRegTinNo);
    }
}
