/*
 * Records one own-vehicle expense entry. Load fills a fixed grid with one row per entry of Heads,
 * and every later step reads or writes those rows by the same index, so the array order and the
 * grid rows must stay in step. RefreshForm starts a new numbered entry, while LIST and Enter in
 * the number box load a saved one through fillExpenses, which sets StatusCheck. SAVE works only on
 * a new entry, and MODIFY and DELETE only on a loaded one. SAVE and MODIFY validate first, and
 * each of the three writes or removes the detail row and its ledger postings through
 * InTransaction, then returns to a fresh entry.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// An own vehicle's periodic expenses by head (insurance, permit, tyres, salary, fitness,
    /// EMI, road tax, maintenance, spare parts) with each head's expense ledger, one numbered
    /// entry a row of tptVehOtherDetailSelf. Each amount is debited to its ledger and the total
    /// credited to the cash or bank it was paid from, as the vehicle booking posts its expenses;
    /// the vehicle-wise gross profit counts them against the vehicle.
    /// </summary>
    public partial class frmTptVehOtherExpensesSelf : frmTptEntryBase
    {
        /// <summary>
        /// Tag passed with every posting of an entry; UnpostLedger is called with the same tag and
        /// the entry number, so posting and removal must agree on it.
        /// </summary>
        private const string AcTranType = "Vehicle Other Exp";
        // each head's caption, amount column and ledger column, in the grid's order
        private static readonly string[,] Heads =
        {
            { "Insurance", "VehInsurance", "InsurLdgCode" }, { "Permit", "VehPermit", "PermitLdgCode" }, { "Tyres", "VehTyre", "TyreLdgCode" },
            { "Salary", "VehSalary", "SalaryLdgCode" }, { "Fitness", "VehFitness", "FitnessLdgCode" }, { "E.M.I.", "VehEMI", "EmiLdgCode" },
            { "Road Tax", "VehRoadTax", "RoadTaxLdgCode" }, { "Maintenance", "VehMaintenance", "MaintenLdgCode" }, { "Spare Parts", "VehSpareParts", "VehSparParLdgCode" }
        };
        /// <summary>
        /// False while a new entry is on screen and true once fillExpenses has loaded a saved one.
        /// SAVE needs false, MODIFY and DELETE need true, and RefreshForm resets it.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Name-and-code tables loaded once in Load. The combo boxes hold only the Party names;
        /// Code maps a chosen name back to its LdgCode, and fillExpenses does the reverse.
        /// </summary>
        private DataTable dtVehicle, dtCashBank, dtLedger;

        public frmTptVehOtherExpensesSelf()
        {
            InitializeComponent();
        }

        private void frmTptVehOtherExpensesSelf_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            dtVehicle = SelectionQuery(" Select Party, LdgCode from mLedger Where TptType='Self Vehicle' Order By Party ");
            cbVehicle.DataSource = dtVehicle.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            dtCashBank = SelectionQuery(" Select Party, LdgCode from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') and CompId=? Order By Party ", GeneralClass.CompID);
            cbCashBank.DataSource = dtCashBank.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            // Expense ledgers are the company's ledgers not typed as a party, consignee, vehicle,
            // self vehicle or broker. The blank item put first in the grid's ledger column lets a
            // head carry no ledger, which fillExpenses relies on when a saved code has no match.
            dtLedger = SelectionQuery(" Select Party, LdgCode from mLedger Where CompID=? and Coalesce(TptType,'') NOT IN ('Party','Consignee','Vehicle','Self Vehicle','Broker') Order By Party ", GeneralClass.CompID);
            ((DataGridViewComboBoxColumn)dgvHeads.Columns["Ledger"]).Items.AddRange(new object[] { "" }.Concat(dtLedger.AsEnumerable().Select(r => (object)r["Party"].ToString())).ToArray());
            // One row per head, in Heads order, with a blank ledger. The grid allows no added or
            // deleted rows, so row i stays head i.
            for (int i = 0; i < Heads.GetLength(0); i++) dgvHeads.Rows.Add(Heads[i, 0], "", "0.00");
            RefreshForm();
        }

        public override void RefreshForm()
        {
            // Back to new-entry mode. The number box is unbound first because LIST may have bound
            // it to a list. The next number is built with the VE- prefix from this company and
            // year's existing VehExpNo values.
            StatusCheck = false;
            cbExpNo.DataSource = null;
            cbExpNo.Text = NextNo("VE-", " Select VehExpNo from tptVehOtherDetailSelf Where CompID=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Today's date unless it falls after the financial year's end. For example, a form
            // opened after FinyrEnd proposes FinyrEnd itself.
            dtpExpDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            cbVehicle.SelectedIndex = -1;
            cbVehicle.Text = "";
            cbCashBank.SelectedIndex = -1;
            cbCashBank.Text = "";
            // Only amounts are cleared; ledgers chosen in the grid carry over to the next entry.
            foreach (DataGridViewRow r in dgvHeads.Rows) r.Cells["Amount"].Value = "0.00";
            txtRemarks.Text = "";
            MakeTotal();
        }

        private void MakeTotal()
        {
            // Sum of the nine Amount cells, formatted to two places. For example, 1000 and 250.5
            // give 1250.50.
            txtTotal.Text = dgvHeads.Rows.Cast<DataGridViewRow>().Sum(r => Dec(r.Cells["Amount"].Value)).ToString("0.00");
        }

        private void dgvHeads_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the shown total current after each edited cell.
            MakeTotal();
        }

        private static string Code(DataTable dt, object party)
        {
            // Returns the LdgCode of the first row whose Party equals the given name, or null when
            // none matches. Validation uses this to tell a typed name that is not in the list from
            // a picked one.
            return dt.AsEnumerable().Where(r => r["Party"].ToString() == Convert.ToString(party)).Select(r => r["LdgCode"].ToString()).FirstOrDefault();
        }

        private void Validation()
        {
            // Checks run in order and the first failure throws. Its message becomes the warning
            // that SAVE or MODIFY shows, and nothing is written until all checks pass.
            if (Code(dtVehicle, cbVehicle.Text) == null) throw new Exception("Select Vehicle Properly");
            if (Code(dtCashBank, cbCashBank.Text) == null) throw new Exception("Select Cash / Bank Properly");
            // Recomputed here so the check and the saved VehTotal both use the current cells
            // rather than the last shown total.
            MakeTotal();
            if (Dec(txtTotal.Text) <= 0) throw new Exception("Enter Expenses");
            // Only heads with a nonzero amount need a ledger. For example, Insurance 1000 with no
            // ledger fails, while Permit 0 with none passes.
            foreach (DataGridViewRow r in dgvHeads.Rows)
                if (Dec(r.Cells["Amount"].Value) != 0 && Code(dtLedger, r.Cells["Ledger"].Value) == null)
                    throw new Exception("Select Ledger of " + r.Cells["Head"].Value);
        }

        private void WriteExpenses()
        {
            // Builds one insert whose column list and ? marks grow by two per head, so values must
            // be added in the same order. That order is six header values, then an amount and a
            // ledger per head, then total and remarks: 26 values for nine heads.
            string no = cbExpNo.Text.Trim();
            string cols = "", marks = "";
            var values = new System.Collections.Generic.List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, no, dtpExpDate.Value.Date, Code(dtVehicle, cbVehicle.Text), Code(dtCashBank, cbCashBank.Text) };
            for (int i = 0; i < Heads.GetLength(0); i++)
            {
                cols += ", " + Heads[i, 1] + ", " + Heads[i, 2];
                marks += ", ?, ?";
                values.Add(Dec(dgvHeads.Rows[i].Cells["Amount"].Value));
                // A head without a ledger stores an empty code.
                values.Add(Code(dtLedger, dgvHeads.Rows[i].Cells["Ledger"].Value) ?? "");
            }
            values.Add(Dec(txtTotal.Text));
            values.Add(txtRemarks.Text.Trim());
            InsUpDeleCall(" Insert into tptVehOtherDetailSelf (CompID, FnYrCode, VehExpNo, VehExpDate, VehVehicleNo, VehCashBank" + cols + ", VehTotal, VehRemarks) " +
                          " values (?, ?, ?, ?, ?, ?" + marks + ", ?, ?) ", values.ToArray());
            // Each nonzero head is posted to its ledger, then the cash or bank is posted once with
            // the total. The total is the sum of the amounts, so the sides agree: Insurance 1000
            // and Tyres 500 post 1000 and 500 against a single 1500.
            foreach (DataGridViewRow r in dgvHeads.Rows)
                if (Dec(r.Cells["Amount"].Value) != 0)
                    PostLedger(AcTranType, Code(dtLedger, r.Cells["Ledger"].Value), no, dtpExpDate.Value, 0, Dec(r.Cells["Amount"].Value), 0);
            PostLedger(AcTranType, Code(dtCashBank, cbCashBank.Text), no, dtpExpDate.Value, 0, 0, Dec(txtTotal.Text));
        }

        private void DeleteExpenses()
        {
            // Removes the detail row and the postings tagged with this entry number. MODIFY calls
            // this before WriteExpenses, so the entry is rewritten under the same number.
            InsUpDeleCall(" Delete from tptVehOtherDetailSelf Where VehExpNo=? and CompID=? and FnYrCode=? ", cbExpNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            UnpostLedger(AcTranType, cbExpNo.Text.Trim());
        }

        public override void SAVE()
        {
            try
            {
                // Steps run as mode check, confirmation, rights, validation, then write. Any
                // exception lands in the catch below and leaves the form's input in place, since
                // RefreshForm runs only on success.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Expenses ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpSave");
                Validation();
                InTransaction(WriteExpenses);
                MessageBox.Show("Expenses Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open an Entry First (List)");
                if (MessageBox.Show("Are you sure to Modify Expenses ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // Delete and rewrite run inside a single InTransaction call.
                InTransaction(() => { DeleteExpenses(); WriteExpenses(); });
                MessageBox.Show("Expenses Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                if (!StatusCheck) throw new Exception("Open an Entry First (List)");
                if (MessageBox.Show("Are you sure to Delete Expenses ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                // No Validation here: removing needs only the loaded number.
                InTransaction(DeleteExpenses);
                MessageBox.Show("Expenses Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's entries in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            // Entries of the current company and year, ordered by date then number. The list drops
            // down only when there is something to show.
            DataTable dt = SelectionQuery(" Select VehExpNo from tptVehOtherDetailSelf Where CompID=? and FnYrCode=? Order By VehExpDate, VehExpNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbExpNo.DataSource = dt.AsEnumerable().Select(r => r["VehExpNo"].ToString()).ToList();
            cbExpNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbExpNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter loads whatever number is in the box, whether picked from the list or typed.
            if (e.KeyChar == (char)Keys.Enter) fillExpenses(cbExpNo.Text);
        }

        private void fillExpenses(string no)
        {
            DataTable dt = SelectionQuery(" Select * from tptVehOtherDetailSelf Where VehExpNo=? and CompID=? and FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            // An unknown number leaves the form and StatusCheck as they were.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Entry Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataRow h = dt.Rows[0];
            // Unbound before Text is set, as in RefreshForm.
            cbExpNo.DataSource = null;
            cbExpNo.Text = h["VehExpNo"].ToString();
            dtpExpDate.Value = Convert.ToDateTime(h["VehExpDate"]);
            // Stored codes are turned back into names through the tables loaded in Load.
            cbVehicle.Text = dtVehicle.AsEnumerable().Where(r => r["LdgCode"].ToString() == h["VehVehicleNo"].ToString()).Select(r => r["Party"].ToString()).FirstOrDefault();
            cbCashBank.Text = dtCashBank.AsEnumerable().Where(r => r["LdgCode"].ToString() == h["VehCashBank"].ToString()).Select(r => r["Party"].ToString()).FirstOrDefault();
            for (int i = 0; i < Heads.GetLength(0); i++)
            {
                dgvHeads.Rows[i].Cells["Amount"].Value = Dec(h[Heads[i, 1]]).ToString("0.00");
                // Amount and ledger columns come from Heads by row index. A ledger code with no
                // match in dtLedger shows as the blank item.
                dgvHeads.Rows[i].Cells["Ledger"].Value = dtLedger.AsEnumerable().Where(r => r["LdgCode"].ToString() == h[Heads[i, 2]].ToString()).Select(r => r["Party"].ToString()).FirstOrDefault() ?? "";
            }
            txtRemarks.Text = h["VehRemarks"].ToString();
            MakeTotal();
            // Set last, once every field holds the saved entry, which enables MODIFY and DELETE.
            StatusCheck = true;
        }
    }
}
