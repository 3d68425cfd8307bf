/*
 * Clears and refills the counter-sale form on load, and saves a new bill by putting ledger codes,
 * dates and party details into shared fields that SaleBillChhSave then reads. RefreshForm resets
 * the totals and counters, loads dtLedgers and the master combos, and picks the first store. SAVE
 * stops in modify mode or if not confirmed. It then recomputes discount and rounding, resolves the
 * pay ledger, party, freight, discount and round-off codes, runs validation, and for bill-level
 * tax looks up the tax and excise codes before calling SaleBillChhSave.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The counter sale's fields, the constructor and load, RefreshForm, SAVE (the codes as MODIFY
    /// sets them; SaleBillChhSave writes the bill) and the small helpers SAVE and MODIFY call.
    /// </summary>
    public partial class frmSaleCounterNew
    {
        private string AcTranType = "";
        private string BalType = "";
        private bool CancelMode;
        private string CashCode = "";
        private string CodeExcise = "";
        private string CodeOfPrdExc = "";
        private string CodeOfPrdTax = "";
        private string CodeParty = "";
        private string CodeTax = "";
        private string CodeTpt = "";
        private string DateChallan = "";
        private string DateExp = "";
        private string DateInvoice = "";
        private string DateLR = "";
        private string DateMfg = "";
        private string DateOrder = "";
        /// <summary>
        /// Credit days, read from the ledger's CrDays column only for Woolen companies.
        /// </summary>
        private int dday;
        private string DiscCode = "";
        private string DoctCode = "";
        private System.Data.DataTable dtExcMasters;
        private System.Data.DataTable dtLedgers;
        private System.Data.DataTable dtStores;
        private string ExciseCode = "";
        private string Exp = "";
        private string ExtraCode = "";
        private string FreightCode = "";
        private string LedgerGstType = "";
        private string Mfg = "";
        private string MiscCode = "";
        private string MRCode = "";
        private System.Data.OleDb.OleDbTransaction OlTrSave;
        private string OtherCode = "";
        private string Pname = "";
        private string PrdName = "";
        private string PrevBalance = "";
        private bool ProdCodeWiseSearch;
        private bool RetailRunning;
        private string RoffCode = "";
        private int rowcount;
        private int RowNoforDgvParty;
        private int StateNo;
        /// <summary>
        /// True while a bill is being modified; SAVE refuses to run then, and RefreshForm clears
        /// it.
        /// </summary>
        private bool StatusCheck;
        private string StorCodeForSelect = "";
        private string StrCode = "";
        private string TaxCode = "";

        public frmSaleCounterNew()
        {
            InitializeComponent();
        }

        private void frmSaleCounterNew_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>Clears the bill and fills the masters and the next invoice number.</summary>
        public void RefreshForm()
        {
            ClearGrid();
            ControlEmptyAfterRowAddModi();
            rno = 0; amount = 0; TotItmWiseDisc = 0; StatusCheck = false; EditingRow = false;
            txtInvoice.ReadOnly = false; dgvList.Visible = false;
            dtpInvoiceDate.Value = DateTime.Now.Date;
            txtCashAddress.Text = txtMobile.Text = txtRegTinNo.Text = "";
            foreach (TextBox t in new[] { txtTotalAmount, txtDiscountPer, txtDiscountBill, txtFreight, txtTax, txtExcise, txtCess, txtCashDiscAmt, txtOtherDiscAmt, txtRound, txtGrand, txtOldTotal, txtCashRecd, txtCashReturn })
                t.Text = "0.00";
            // SAVE looks up the freight ledger code in this table, so it must be loaded before any
            // save.
            dtLedgers = GeneralClass.SelectionQuery("Select Party, LdgCode from mLedger");
            fillStore(); fillLedger(); fillTax(); fillExcise(); fillSeries(); ControlSettings();
            // Both store combos go to the first store, but only when any store exists; otherwise
            // setting index 0 would throw.
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = cbStoreSelection.SelectedIndex = 0;
            CounterBill.FillCompanyCategory(cbCompany, cbCategory);
        }

        /// <summary>Saves the shown bill as a new counter sale: the codes as MODIFY sets them, then SaleBillChhSave.</summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck) { MessageBox.Show("Running in MODIFY mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                if (MessageBox.Show("Are you sure to SAVE SALE ? ", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // AutoRound reads txtGrand, so it runs after DiscCalc, which is given
                // fillGrandTotal.
                DiscCalc();
                AutoRound();
                // Any non-blank registration number marks the buyer as registered.
                LedgerGstType = txtRegTinNo.Text.Trim() != "" ? "REGISTERED" : "UNREGISTERED";
                // Month and day are not zero-padded, so month 3, day 5 gives "year-3-5". All four
                // dates share the invoice date.
                DateInvoice = DateOrder = DateChallan = DateLR = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // Any pay type other than Card or Paytm, including an empty one, falls back to the
                // cash-sale ledger.
                CashCode = cbPayType.Text.Trim() == "Card" ? GeneralClass.CardSaleLedgerCode : cbPayType.Text.Trim() == "Paytm" ? GeneralClass.PaytmSaleLedgerCode : GeneralClass.CashSaleLedgerCode;
                // These defaults hold unless the Woolen branch below replaces them with the chosen
                // party's ledger.
                CodeParty = GeneralClass.CashSaleLedgerCode;
                BalType = "On Account";
                if (GeneralClass.CompSubType == "Woolen")
                {
                    OleDbCommand cmdParty = new OleDbCommand(" Select LdgCode, CrDays, BalanceType from mLedger Where Party=? ", GeneralClass.con);
                    SetSaveParameters(cmdParty, cbCashParty.Text);
                    DataTable dt = new DataTable();
                    new OleDbDataAdapter(cmdParty).Fill(dt);
                    // The throw is caught below and shown as a message, so nothing is saved.
                    if (dt.Rows.Count == 0) throw new Exception("Select Party Properly");
                    CodeParty = dt.Rows[0][0].ToString();
                    // A null CrDays makes Convert.ToInt32 throw, which ends the save with that
                    // message.
                    dday = Convert.ToInt32(dt.Rows[0][1]);
                    BalType = dt.Rows[0][2].ToString();
                }
                // Clears codes left from an earlier save so they do not carry into this bill.
                CodeTpt = DoctCode = MRCode = ExtraCode = OtherCode = MiscCode = FreightCode = TaxCode = ExciseCode = "";
                if (cbFreight.Text.Trim() != "")
                    FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                DiscCode = GeneralClass.DiscountLedgerCode;
                RoffCode = GeneralClass.RoundOffLedgerCode;
                // Validation runs after every code above is set and before the tax lookup.
                validation();
                // With bill-level tax, both names must match a master row, or First() throws and
                // the save stops.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                    ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                }
                SaleBillChhSave();
            }
            catch (Exception e)
            {
                // Every failure in SAVE ends here as a Stop message, and SaleBillChhSave is not
                // reached.
                MessageBox.Show(e.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void DiscCalc() => CounterBill.DiscCalc(txtTotalAmount, txtDiscountPer, txtDiscountBill, fillGrandTotal);

        private void AutoRound() => CounterBill.AutoRound(txtGrand, txtRound);

        private void validation() => CounterBill.Validate(dgv1, StatusCheck, txtInvoice.Text);

        private void fillCustRetDetail() => CounterBill.FillRetailCustomer(cbCashParty.Text, txtCashAddress, txtMobile, txtRegTinNo);
    }
}
