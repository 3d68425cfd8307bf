/*
 * Keeps freight receipts against a G.R. number. Load fills the party and tax lists. Every edit of
 * freight or tax recomputes the tax and total. SAVE, MODIFY and DELETE write through ? parameters
 * inside InTransaction. StatusCheck separates a new entry from a receipt opened through LIST and
 * Enter: SAVE runs only while it is false, and MODIFY, DELETE and PRINT only while it is true.
 * cbTax's list is built from dtTax in row order, so its SelectedIndex is also the row index into
 * dtTax.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The freight receipt of a "ReceiptOnly" transport company against a G.R. number
    /// (tptMoneyReceipt): the party, the freight, the GST on it and the total. GSTR-1's B2B list
    /// (frmGSTR1B2B) reads the receipts as that company's invoices, so the tax code is a real
    /// one and the tax type and GST type are worked out as the sale bill does. PRINT shows the
    /// receipt through RptTransport's "TptMoneyReceipt".
    /// </summary>
    public partial class frmTptMoneyReceipt : frmTptEntryBase
    {
        /// <summary>
        /// False for a new entry and true once fillReceipt has loaded a stored receipt; RefreshForm
        /// sets it back to false.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// dtParty rows carry the LdgCode, state number and GST type that WriteReceipt needs. Each
        /// dtTax row lines up with the cbTax item at the same index.
        /// </summary>
        private DataTable dtParty, dtTax;

        public frmTptMoneyReceipt()
        {
            InitializeComponent();
        }

        private void frmTptMoneyReceipt_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            // Both Party and Consignee ledgers can be receipt parties. The left join keeps a
            // ledger that has no matching state.
            dtParty = SelectionQuery(" Select Party, mLedger.LdgCode, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where TptType IN ('Party','Consignee') Order By Party ");
            cbParty.DataSource = dtParty.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            dtTax = SelectionQuery(" Select TaxName, TaxCode, TaxPer from mTax Where CompId=? Order By TaxPer ", GeneralClass.CompID);
            cbTax.DataSource = dtTax.AsEnumerable().Select(r => r["TaxName"].ToString()).ToList();
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            cbMrcNo.DataSource = null;
            cbMrcNo.Items.Clear();
            // The combo is unbound and emptied first so its Text can be set. NextNo proposes the
            // next number with the MR- prefix from this company's and year's receipts.
            cbMrcNo.Text = NextNo("MR-", " Select MrcNo from tptMoneyReceipt Where CompID=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Defaults to today, but never past the financial year's end; a form opened after
            // FinyrEnd shows FinyrEnd.
            dtpMrcDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            txtGRNo.Text = "";
            cbParty.SelectedIndex = -1;
            cbParty.Text = "";
            // Guarded because setting SelectedIndex to 0 throws on an empty list, as happens when
            // mTax has no rows for the company.
            if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
            // Setting the same text again raises no TextChanged, so the explicit MakeTotal below
            // is what refreshes the tax and total.
            txtFreight.Text = "0.00";
            MakeTotal();
        }

        private decimal TaxPer
        {
            // No selection counts as 0%, so totals can still be worked out while no tax is chosen.
            get { return cbTax.SelectedIndex < 0 ? 0 : Dec(dtTax.Rows[cbTax.SelectedIndex]["TaxPer"]); }
        }

        private void MakeTotal()
        {
            // Tax is rounded to two places before it is added. For example, freight 333.33 at 5%
            // gives 16.6665, which rounds to 16.67, for a total of 350.00.
            decimal tax = Math.Round(Dec(txtFreight.Text) * TaxPer / 100, 2);
            txtTaxAmt.Text = tax.ToString("0.00");
            txtGrandTotal.Text = (Dec(txtFreight.Text) + tax).ToString("0.00");
        }

        private void txtFreight_TextChanged(object sender, EventArgs e)
        {
            MakeTotal();
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            MakeTotal();
        }

        /// <summary>Checks the entry and gives the party's row; the values go in as ? parameters.</summary>
        private DataRow Validation()
        {
            // The checks run in screen order and the first failure throws. The caller shows its
            // message. The party must match a loaded name exactly, because cbParty accepts free
            // text.
            if (txtGRNo.Text.Trim() == "") throw new Exception("Enter G.R. No.");
            DataRow party = dtParty.AsEnumerable().FirstOrDefault(r => r["Party"].ToString() == cbParty.Text);
            if (party == null) throw new Exception("Select Party Properly");
            if (cbTax.SelectedIndex < 0) throw new Exception("Select GST Properly");
            if (Dec(txtFreight.Text) <= 0) throw new Exception("Enter Freight");
            // Recomputed so the stored tax and total match the current freight and tax choice.
            MakeTotal();
            return party;
        }

        private void WriteReceipt(DataRow party)
        {
            string gstType = party["LdgGstType"].ToString().Trim();
            // COMPOSITION is filed as REGISTERED. Any other value, including blank, becomes
            // UNREGISTERED.
            gstType = gstType == "REGISTERED" || gstType == "COMPOSITION" ? "REGISTERED" : "UNREGISTERED";
            // A party in the main company's state gets Local; any other state gets Central.
            string taxType = Dec(party["SttNo"]) == GeneralClass.MainCompanyStateNo ? "Local" : "Central";
            // The tax and total are read from the read-only boxes that MakeTotal last filled. The
            // date is stored without its time part.
            InsUpDeleCall(" Insert into tptMoneyReceipt (LdgCode, MrcTaxCode, CompID, MrcGstType, FnYrCode, MrcNo, MrcDate, MrcGRNo, MrcTaxType, MrcFreight, MrcTaxAmt, MrcGrandTotal) " +
                          " values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                          party["LdgCode"], dtTax.Rows[cbTax.SelectedIndex]["TaxCode"], GeneralClass.CompID, gstType, GeneralClass.FnYrCode, cbMrcNo.Text.Trim(),
                          dtpMrcDate.Value.Date, txtGRNo.Text.Trim(), taxType, Dec(txtFreight.Text), Dec(txtTaxAmt.Text), Dec(txtGrandTotal.Text));
        }

        private void DeleteReceipt()
        {
            // Keyed by the number box's text within the current company and year.
            InsUpDeleCall(" Delete from tptMoneyReceipt Where MrcNo=? and CompID=? and FnYrCode=? ", cbMrcNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            try
            {
                // A receipt opened from LIST has to go through MODIFY.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Receipt ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                DataRow party = Validation();
                // Numbers must be unique within the company and year. An empty FindValue result is
                // taken as no match.
                if (FindValue(" Select MrcNo from tptMoneyReceipt Where MrcNo=? and CompID=? and FnYrCode=? ", cbMrcNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode) != "")
                    throw new Exception("Receipt No. Already Exists");
                InTransaction(() => WriteReceipt(party));
                MessageBox.Show("Receipt Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Open a Receipt First (List)");
                if (MessageBox.Show("Are you sure to Modify Receipt ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                DataRow party = Validation();
                // Modify removes the stored row and inserts the edited one, both within a single
                // InTransaction call.
                InTransaction(() => { DeleteReceipt(); WriteReceipt(party); });
                MessageBox.Show("Receipt Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void DELETE()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Open a Receipt First (List)");
                if (MessageBox.Show("Are you sure to Delete Receipt ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(DeleteReceipt);
                MessageBox.Show("Receipt Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's receipts in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            // Binding this list replaces the typed number. The drop-down opens only when there is
            // at least one receipt.
            DataTable dt = SelectionQuery(" Select MrcNo from tptMoneyReceipt Where CompID=? and FnYrCode=? Order By MrcDate, MrcNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbMrcNo.DataSource = dt.AsEnumerable().Select(r => r["MrcNo"].ToString()).ToList();
            cbMrcNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbMrcNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter loads whatever number the box holds, whether it was typed or picked.
            if (e.KeyChar == (char)Keys.Enter) fillReceipt(cbMrcNo.Text);
        }

        private void fillReceipt(string no)
        {
            // The view gives names rather than codes, because the party and tax boxes are filled
            // by their text.
            DataTable dt = SelectionQuery(" Select MrcNo, MrcDate, MrcGRNo, Party, TaxName, MrcFreight from V_TptMoneyReceipt Where MrcNo=? and CompID=? and FnYrCode=? ",
                                          no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Receipt Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unbinding first keeps the LIST data source from overriding the Text set next.
            cbMrcNo.DataSource = null;
            cbMrcNo.Text = dt.Rows[0]["MrcNo"].ToString();
            dtpMrcDate.Value = Convert.ToDateTime(dt.Rows[0]["MrcDate"]);
            txtGRNo.Text = dt.Rows[0]["MrcGRNo"].ToString();
            cbParty.Text = dt.Rows[0]["Party"].ToString();
            // cbTax is a DropDownList, so setting its Text selects the matching item. That raises
            // SelectedIndexChanged, which runs MakeTotal.
            cbTax.Text = dt.Rows[0]["TaxName"].ToString();
            txtFreight.Text = Dec(dt.Rows[0]["MrcFreight"]).ToString("0.00");
            MakeTotal();
            // Set last, so a load that throws partway leaves the previous mode unchanged.
            StatusCheck = true;
        }

        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                if (!StatusCheck) throw new Exception("Open a Receipt First (List)");
                // The viewer takes the report name and receipt number from these shared
                // GeneralClass fields, so both are set before OpenViewer.
                GeneralClass.RepVoucName = "TptMoneyReceipt";
                GeneralClass.repvar = cbMrcNo.Text.Trim();
                OpenViewer(new RptTransport());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
    }
}
