/*
 * Keeps the counter sale form's working state and writes a new bill. RefreshForm clears the bill
 * and reloads the masters into the shared tables dtLedgers, dtStores, dtTaxMasters and
 * dtExcMasters. SAVE and SaleDetailSAVE later use those tables to turn the names picked in combos
 * and grid cells into codes. SAVE recomputes the discount and the rounding, validates, and sets
 * the ledger and tax codes. SaleBillChhSave then writes the header, the detail rows and the ledger
 * rows under the one transaction held in OlTrSave, and commits or rolls back as a whole. The short
 * helpers at the end pass this form's controls to CounterBill.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The counter sale's fields, the constructor and load, SAVE with the bill's header and detail
    /// rows, RefreshForm, and the small helpers SAVE and MODIFY call.
    /// </summary>
    public partial class frmSaleCounter
    {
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
        /// <summary>
        /// SAVE sets these four dates to the same year-month-day text, with month and day not
        /// zero-padded. SalDueDate gets the padded yyyy-MM-dd form instead.
        /// </summary>
        private string DateChallan = "";
        private string DateInvoice = "";
        private string DateLR = "";
        private string DateOrder = "";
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
        private string ExtraCode = "";
        private bool EditingRow;
        private string FreightCode = "";
        private string MiscCode = "";
        private string MRCode = "";
        private int NoOfExcise;
        private int NoOfTaxes;
        /// <summary>
        /// Opened in SaleBillChhSave. SaleDetailSAVE binds its own command to it, so its rows
        /// commit or roll back with the header.
        /// </summary>
        private System.Data.OleDb.OleDbTransaction OlTrSave;
        private string OrdNoForModify = "";
        private string OtherCode = "";
        private string Pname = "";
        private string PrdName = "";
        private bool ProdCodeWiseSearch;
        private bool RetailRunning;
        private string RoffCode = "";
        private int rowcount;
        private int rowno;
        private int RowNoforDgvParty;
        /// <summary>
        /// Shared scratch text that every method overwrites, so no method can rely on a value
        /// another one left here.
        /// </summary>
        private string SQL = "";
        /// <summary>
        /// True means MODIFY mode. SAVE refuses to run, and fillBatch lists every batch, not only
        /// those with stock left.
        /// </summary>
        private bool StatusCheck;
        private string StorCodeForSelect = "";
        private string TaxCode = "";
        private string[,] Taxes;
        private int TaxNo;
        private float TaxTot;
        private float TotItmWiseDisc;
        private string Unit = "";

        public frmSaleCounter()
        {
            InitializeComponent();
        }

        private void frmSaleCounter_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>Clears the bill and fills the masters and the next invoice number.</summary>
        public void RefreshForm()
        {
            ClearGrid();
            ControlEmptyAfterRowAddModi();
            // These must be reset here, because the same form instance is reused for the next bill
            // after each save.
            rno = 0; amount = 0; TotItmWiseDisc = 0; StatusCheck = false; EditingRow = false;
            txtInvoice.ReadOnly = false; dgvList.Visible = false;
            dtpInvoiceDate.Value = DateTime.Now.Date;
            txtCashAddress.Text = txtMobile.Text = txtRegTinNo.Text = "";
            foreach (TextBox t in new[] { txtTotalAmount, txtDiscountPer, txtDiscountBill, txtFreight, txtTax, txtExcise, txtRound, txtGrand, txtOldTotal, txtCashRecd, txtCashReturn })
                t.Text = "0.00";
            // Maps a party name to its LdgCode for SAVE's freight lookup. It reads all of mLedger,
            // whatever the joint-masters setting that fillLedger applies to the freight list.
            dtLedgers = GeneralClass.SelectionQuery("Select Party, LdgCode from mLedger");
            // fillStore has to run before the store selection below. fillTax and fillExcise
            // rebuild Taxes and Excises to the size of the current masters. fillSeries puts the
            // next invoice number in txtInvoice and txtSno.
            fillStore(); fillLedger(); fillTax(); fillExcise(); fillSeries(); ControlSettings();
            // Skipped when mStore has no rows, which leaves both store combos with no selection.
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = cbStoreSelection.SelectedIndex = 0;
        }

        /// <summary>Saves the shown bill as a new counter sale: the codes as MODIFY sets them, then SaleBillChhSave.</summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck) { MessageBox.Show("Running in MODIFY mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                if (MessageBox.Show("Are you sure to SAVE SALE ? ", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // The discount is recomputed before rounding, so the round-off is taken on the
                // discounted grand total. Validation then checks the recalculated bill. An
                // exception from here up to SaleBillChhSave is shown by the catch, and nothing is
                // written, because the transaction opens only in SaleBillChhSave.
                DiscCalc();
                AutoRound();
                validation();
                string TaxName = GeneralClass.CompTaxType == "PROD" ? dgv1.Rows[0].Cells[13].Value.ToString() : cbTax.Text.Trim();
                DateInvoice = DateOrder = DateChallan = DateLR = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                // Every counter bill is posted to the cash sale ledger, both as the party and as
                // the cash account.
                CashCode = CodeParty = GeneralClass.CashSaleLedgerCode;
                BalType = "On Account";
                // Cleared on each save, so codes from an earlier bill never carry into this one.
                CodeTpt = DoctCode = MRCode = ExtraCode = OtherCode = MiscCode = FreightCode = TaxCode = ExciseCode = "";
                if (cbFreight.Text.Trim() != "")
                    FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                DiscCode = GeneralClass.DiscountLedgerCode;
                RoffCode = GeneralClass.RoundOffLedgerCode;
                // Only bill-level tax stores one tax code and one excise code on the header. Under
                // product-level tax they stay empty, and SaleDetailSAVE stores the codes on each
                // line.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                    ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                }
                SaleBillChhSave(TaxName.Substring(0, 3) == "VAT" ? "Local" : "Central");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Writes the bill in one transaction, the header with the fields SaleBillChhModify rewrites.</summary>
        private void SaleBillChhSave(string TaxType)
        {
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;
                // SalSaleType ('Retail') and SalSeries ('Sale Counter') are literals. That leaves
                // 36 placeholders, and the values below must follow the column order with those
                // two columns skipped.
                SQL = " Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalOrderDate, SalChallanDate, SalTptCode, SalLRDate, " +
                      " SalDiscPer, SalDiscAmt, SalTotalAmount, SalExcise, SalTax, SalFreight, SalRoundOff, SalGrandTotal, SalExcCode, SalTaxCode, SalFreightCode, " +
                      " SalOtherCode, SalMiscCode, SalCashPName, SalCashAddress, SalSeries, SalTaxType, SalDoctCode, SalDueDate, SalMRCode, SalCashMobile, FnYrCode, SalExtraCode, " +
                      " SalItemWiseTotDisc, SalCashTinNo, SalCashRecd, SalCashReturn) " +
                      " values (?,?,'Retail',?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?,?, ?,?,?,?,'Sale Counter',?,?,?,?,?,?,?, ?,?,?,?) ";
                SetSqlParameters(cmd, GeneralClass.CompID, txtSno.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text, DateInvoice, CodeParty, DateOrder, DateChallan, CodeTpt, DateLR,
                    txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                    OtherCode, MiscCode, cbCashParty.Text, txtCashAddress.Text, TaxType, DoctCode, dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), MRCode, txtMobile.Text, GeneralClass.FnYrCode, ExtraCode,
                    TotItmWiseDisc, txtRegTinNo.Text, txtCashRecd.Text, txtCashReturn.Text);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // Each call below runs inside the try block. An exception in any of them reaches
                // the catch, and the rollback there also undoes the header insert.
                SaleDetailSAVE();
                SaleTaxExcSAVE();
                SaleParLedSAVE();
                // A cash bill also gets a receipt row in tPartyLedger against the cash ledger for
                // the grand total, with the invoice number given twice.
                if (cbPayType.Text == "Cash")
                {
                    AcTranType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger values ( ?,?,?,?,'0',?,?,0,0,0, ?,?)";
                    SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, CashCode, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtGrand.Text, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                // Commit comes only after every insert. RefreshForm then clears the form and loads
                // the next invoice number.
                OlTrSave.Commit();
                MessageBox.Show(" SALE BILL SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // After a rollback the form keeps what was entered, so the bill can be corrected
                // and saved again.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// One tSaleDetail row (the columns fillModifiedGrid reads back, grid cells 0-33) and one
        /// tProductLedger row per grid line.
        /// </summary>
        private void SaleDetailSAVE()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // Count - 1 leaves out the grid's trailing new-entry row.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                DataGridViewCellCollection c = dgv1.Rows[i].Cells;
                // A row with an empty cell 0 is skipped, but the serial is still i + 1. So if rows
                // 0 and 2 are filled and row 1 is empty, the serials saved are 1 and 3.
                if (c[0].Value == null) continue;
                string CodeExc = "", CodeTx = "";
                if (GeneralClass.CompTaxType == "PROD")
                {
                    // FirstOrDefault with ?? gives an empty code, with no exception, when a line's
                    // excise or tax name is not in the masters.
                    CodeExc = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == Convert.ToString(c[15].Value)).Select(d => d["ExcCode"].ToString()).FirstOrDefault() ?? "";
                    CodeTx = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Convert.ToString(c[13].Value)).Select(d => d["TaxCode"].ToString()).FirstOrDefault() ?? "";
                }
                string StrCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == Convert.ToString(c[25].Value)).Select(d => d["StorCode"].ToString()).FirstOrDefault() ?? "";
                string Lotno = Convert.ToString(c[4].Value).Trim();
                // A line with no batch uses the invoice number as its lot, in both the detail row
                // and the product ledger row.
                if (Lotno == "") Lotno = txtInvoice.Text;
                string DateMfg = MonthYearDate(Convert.ToString(c[5].Value), 1);
                // The manufacture date is placed on day 1 and the expiry on day 28, a day that
                // every month has.
                string DateExp = MonthYearDate(Convert.ToString(c[6].Value), 28);

                SQL = " Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalOrderNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, " +
                      " SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalRemark1, SalRemark2, AmtWoTax, AmtWoExc, SalNoOfBox, SalNoOfCase, SalStore, SalRate2, SalDiscRs, SalEntryType, FnYrCode, " +
                      " SalBundleType, SalPurRate, SalCost, SalMfgByCode) values (?,'Retail',?,?,?,?,?,?,?,?,?,?,?,?,?, ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?, ?,?,?,?) ";
                SetSqlParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), Convert.ToString(c[20].Value).Trim(), i + 1, Convert.ToString(c[17].Value).Trim(), Lotno, DateMfg, DateExp,
                    c[7].Value, c[8].Value, c[9].Value, c[10].Value, c[11].Value, c[12].Value,
                    CodeExc, c[16].Value, CodeTx, c[14].Value, Convert.ToString(c[18].Value).Trim(), Convert.ToString(c[19].Value).Trim(), c[21].Value, c[22].Value, c[23].Value, c[24].Value,
                    StrCode, c[26].Value, c[27].Value, Convert.ToString(c[28].Value), GeneralClass.FnYrCode,
                    Convert.ToString(c[29].Value), c[31].Value, c[32].Value, Convert.ToString(c[33].Value));
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                // The stock movement is quantity plus free goods (cells 7 and 8, the same cells
                // saved as SalQty and SalFree). For example, 10 sold plus 2 free puts 12 and -12
                // in the ledger row.
                decimal TQty = Convert.ToDecimal(c[7].Value) + Convert.ToDecimal(c[8].Value);
                AcTranType = "Sale";
                SQL = " Insert into tProductLedger values ( ?,?, ?,?,0,? ,?,?, ?, ?,?,?,   ?,?,?,?, ?,?,?,?)";
                SetSqlParameters(cmd, GeneralClass.CompID, Convert.ToString(c[17].Value).Trim(), txtInvoice.Text.Trim(), DateInvoice, TQty, -TQty,
                    Lotno, DateMfg, DateExp, c[31].Value, c[11].Value, c[32].Value, c[10].Value,
                    CodeParty, AcTranType, AcTranType, StrCode, Convert.ToString(c[33].Value), GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>"MM/yyyy" or "M/yyyy" as a date on the given day; an empty text gives January 1900.</summary>
        internal static string MonthYearDate(string my, int day)
        {
            // A blank or whitespace text gives "1900/01/" plus the day. The day is not
            // zero-padded, so day 1 gives "/1".
            if (my.Trim() == "") return "1900/01/" + day;
            // A seven-character text is read as MM/yyyy: characters 3-6 are the year and 0-1 the
            // month. Any other length is read as M/yyyy, with characters 2-5 as the year and
            // character 0 as the month. That is the unpadded month/year form fillBatch shows.
            if (my.Length == 7) return my.Substring(3, 4) + "/" + my.Substring(0, 2) + "/" + day;
            return my.Substring(2, 4) + "/" + my.Substring(0, 1) + "/" + day;
        }

        /// <summary>
        /// These pass the form's controls and state to CounterBill. DiscCalc also passes
        /// fillGrandTotal as a method reference.
        /// </summary>
        private void DiscCalc() => CounterBill.DiscCalc(txtTotalAmount, txtDiscountPer, txtDiscountBill, fillGrandTotal);

        private void AutoRound() => CounterBill.AutoRound(txtGrand, txtRound);

        private void validation() => CounterBill.Validate(dgv1, StatusCheck, txtInvoice.Text);

        private void fillCustRetDetail() => CounterBill.FillRetailCustomer(cbCashParty.Text, txtCashAddress, txtMobile, txtRegTinNo);
    }
}
