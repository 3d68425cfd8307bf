/*
 * Works out the tax for a date range and can post it as one journal. RefreshForm resets the range
 * to the year start through today, capped at the year end. SHOW reads the ledger totals, keeps
 * only the ledgers that TaxLedgers returns, and fills the grid with each head's figures and hidden
 * ledger code. SAVE reads the grid as SHOW last left it, without re-querying, so its posting
 * matches what is on screen. Pressing Enter on From moves to To, Enter on To runs SHOW, and
 * double-clicking a row opens that head's party ledger.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Final Accounts › Duties and Taxes: for a period, the output tax (credited on sales) and
    /// the input tax (debited on purchases) of each tax ledger — the GST ledgers of the tax
    /// master, or the ledgers of the VAT tax groups — leaving out the tax adjustments, and the
    /// net payable or credit. Save posts the adjustment as frmVoucherEntry's 'Journal (Tax
    /// Adjustment)': each head cleared against the Duties &amp; Tax Adjustment ledger of the
    /// settings.
    /// </summary>
    public partial class frmDutiesAndTaxes : AccountsFormBase
    {
        public frmDutiesAndTaxes()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // If today is past FinyrEnd, To stops at FinyrEnd, so a closed year still shows its
            // full range.
            dtpBillsTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            txtOutput.Text = "0";
            txtInput.Text = "0";
            txtNet.Text = "0";
        }

        /// <summary>The tax ledgers: mTax's tax codes for GST (as frmTaxClubbing reads them), the VAT tax groups' ledgers for VAT.</summary>
        private List<string> TaxLedgers()
        {
            // VAT has no tax master here, so the ledgers come from the four sales and purchase tax
            // groups instead.
            if (GeneralClass.TaxPattern == "VAT")
                return Select(" Select LdgCode from V_ParMas Where GroupName IN ('SALES TAX (LOCAL)','SALES TAX (CENTRAL)','PURCHASE TAX (LOCAL)','PURCHASE TAX (CENTRAL)') ")
                    .AsEnumerable().Select(r => r[0].ToString()).ToList();
            // The flag is compared as the text "False". With that value every mTax row is read;
            // otherwise only this company's rows are read.
            DataTable dt = GeneralClass.JointMastersReqrd == "False" ? Select(" Select Tax, CgstTaxCode, IgstTaxCode from mTax ")
                : Select(" Select Tax, CgstTaxCode, IgstTaxCode from mTax Where CompId=? ", GeneralClass.CompID);
            // Each mTax row gives three codes, which are flattened into one list. Blank codes are
            // dropped and repeats removed, so a code shared by rates is listed once.
            return dt.AsEnumerable().SelectMany(r => new[] { r[0].ToString(), r[1].ToString(), r[2].ToString() }).Where(c => c.Trim() != "").Distinct().ToList();
        }

        public override void SHOW()
        {
            try
            {
                CheckRights("OpShow");
                dgvDetail.Rows.Clear();
                List<string> ledgers = TaxLedgers();
                // The upper bound is the day after To and is exclusive, so all of To's entries
                // count. Tax adjustment journals are left out, so a posted adjustment does not net
                // the heads to nil.
                DataTable dt = Select(" Select PLLdgCode, Party, SUM(PlpTotal) as Output, SUM(PlsTotal) as Input from V_ParLed3 Join V_ParMas on V_ParLed3.PLLdgCode=V_ParMas.LdgCode " +
                    " Where V_ParLed3.CompId=? and PLTranDate >= ? and PLTranDate < ? and PLTranType != 'Journal (Tax Adjustment)' Group by PLLdgCode, Party Order by Party ",
                    GeneralClass.CompID, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date.AddDays(1));
                foreach (DataRow r in dt.Rows)
                {
                    // Tax ledgers are filtered here in memory, not in the SQL, so non-tax rows are
                    // read and then skipped.
                    if (!ledgers.Contains(r["PLLdgCode"].ToString())) continue;
                    decimal output = Dec(r["Output"]), input = Dec(r["Input"]);
                    // Sr counts up from 1. Net is output minus input, for example 1200.00 − 800.00
                    // = 400.00. Amounts are stored as "0.00" text, so later sums parse them back
                    // with Dec.
                    dgvDetail.Rows.Add(dgvDetail.RowCount + 1, r["Party"], output.ToString("0.00"), input.ToString("0.00"), (output - input).ToString("0.00"), r["PLLdgCode"]);
                }
                decimal totOutput = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[2].Value));
                decimal totInput = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[3].Value));
                txtOutput.Text = totOutput.ToString("0.00");
                txtInput.Text = totInput.ToString("0.00");
                // The sign becomes a word, for example output 500 and input 800 give "300.00
                // Credit". Equal totals show "0.00 Payable".
                txtNet.Text = Math.Abs(totOutput - totInput).ToString("0.00") + (totOutput >= totInput ? " Payable" : " Credit");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Posts the net of each head shown to the Duties &amp; Tax Adjustment ledger as one
        /// 'Journal (Tax Adjustment)' voucher dated To, once for a period.
        /// </summary>
        public override void SAVE()
        {
            try
            {
                if (MessageBox.Show("Are you sure to Post Tax Adjustment ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                CheckRights("OpSave");
                // A null setting becomes "", which finds no ledger and reaches the "Not Set"
                // message.
                string adjLdg = GeneralClass.DutiesAndTaxLdgCode ?? "";
                DataTable dtAdj = Select(" Select Party from mLedger Where LdgCode=? ", adjLdg);
                if (dtAdj.Rows.Count == 0)
                    throw new Exception("Duties & Tax Adjustment Ledger Not Set, Set It In Settings");
                // All returns true on an empty grid, so this also stops a post when nothing has
                // been shown.
                if (dgvDetail.Rows.Cast<DataGridViewRow>().All(r => Dec(r.Cells[4].Value) == 0))
                    throw new Exception("No Tax To Adjust");
                CheckVoucherDate(dtpBillsTo.Value);
                // Any tax adjustment journal dated within the period, for this company and year,
                // blocks a second post.
                if (Select(" Select JorNo from vJournal Where JournalType='Journal (Tax Adjustment)' and CompId=? and FnYrCode=? and JorDate >= ? and JorDate < ? ",
                    GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.Date, dtpBillsTo.Value.Date.AddDays(1)).Rows.Count > 0)
                    throw new Exception("Tax Adjustment Already Posted For This Period");

                decimal net = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells[4].Value));
                List<VoucherLine> lines = new List<VoucherLine>();
                // The adjustment ledger takes the opposite side to the net. For heads of +600 and
                // −200, the net is 400: the heads post Dr 600 and Cr 200, and this line posts Cr
                // 400, so both sides total 600.
                lines.Add(new VoucherLine { DrCr = net >= 0 ? "Cr" : "Dr", LdgCode = adjLdg, Party = dtAdj.Rows[0][0].ToString(), Amount = Math.Abs(net) });
                foreach (DataGridViewRow r in dgvDetail.Rows)
                {
                    decimal n = Dec(r.Cells[4].Value);
                    if (n != 0)
                        lines.Add(new VoucherLine { DrCr = n > 0 ? "Dr" : "Cr", LdgCode = r.Cells[5].Value.ToString(), Party = r.Cells[1].Value.ToString(), Amount = Math.Abs(n) });
                }
                int sno; string manualNo;
                // The number is taken before the transaction, and the same number is shown in the
                // confirmation.
                string no = NextVoucherNo("Journal (Tax Adjustment)", out sno, out manualNo);
                InTransaction(cmd => WriteVoucher(cmd, "Journal (Tax Adjustment)", no, sno, manualNo, dtpBillsTo.Value,
                    "TAX ADJUSTMENT " + dtpBillsFrom.Value.ToString("dd/MM/yyyy") + " TO " + dtpBillsTo.Value.ToString("dd/MM/yyyy"), "", dtpBillsTo.Value, lines, new List<BillLine>(), "SAVE"));
                MessageBox.Show("Tax Adjustment Posted, Journal No. " + no, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>A head opens its party ledger for the period.</summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click has row index −1 and is ignored.
            if (e.RowIndex < 0) return;
            frmPartyLedger frmPartyLed = new frmPartyLedger();
            frmPartyLed.MdiParent = this.MdiParent;
            frmPartyLed.Show();
            // The head's Party name is passed, not its ledger code. The form is shown before it is
            // filled.
            frmPartyLed.fillGridPartyDetail(dgvDetail.Rows[e.RowIndex].Cells[1].Value.ToString(), dtpBillsFrom.Value, dtpBillsTo.Value);
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // SHOW reloads the grid, and focus then moves to it so the rows can be browsed.
                SHOW();
                dgvDetail.Focus();
            }
        }
    }
}
