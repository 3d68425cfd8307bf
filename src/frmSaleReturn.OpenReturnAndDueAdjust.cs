using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        /// <summary>The grand total carried into the dues adjustment after a save.</summary>
        private static decimal Amtt = 0;

        /// <summary>
        /// Opens a saved return: the grids are cleared, then the lines, the header, the tax and
        /// excise rows and the bill adjustments are loaded, and the form is in modify mode.
        /// </summary>
        private void OpenSaleRet(string SRetNo)
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvDuesList.Rows.Clear();
            dgvDueAdjustList.Rows.Clear();

            StatusCheck = true;

            dgvList.Visible = false;

            fillModySRGrid(SRetNo);
            fillSaleReturn(SRetNo);
            fillTaxGrid(SRetNo);
            fillExciseGrid(SRetNo);

            OleDbCommand cmd = new OleDbCommand("Select BalanceType from mLedger where Ldgcode=? ", GeneralClass.con);
            SetCommandParameters(cmd, CodeParty);
            object bal = cmd.ExecuteScalar();
            BalType = bal == null || bal is System.DBNull ? "" : bal.ToString();

            SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust Where PlaTranNo=? and  PlaTranType='Sale Return' and CompId=? Order by PlaSerial ";
            cmd = new OleDbCommand(SQL, GeneralClass.con);
            SetCommandParameters(cmd, txtSaleRetNo.Text, GeneralClass.CompID);
            System.Data.DataTable ds = new System.Data.DataTable();
            new OleDbDataAdapter(cmd).Fill(ds);
            for (int i = 0; i < ds.Rows.Count; i++)
            {
                dgvDueAdjustList.Rows.Add();
                dgvDueAdjustList.Rows[i].Cells[0].Value = ds.Rows[i][0].ToString().Trim();
                dgvDueAdjustList.Rows[i].Cells[1].Value = ds.Rows[i][1].ToString();
                dgvDueAdjustList.Rows[i].Cells[2].Value = System.Convert.ToDateTime(ds.Rows[i][2]).ToString("dd/MM/yyyy");
                dgvDueAdjustList.Rows[i].Cells[3].Value = ds.Rows[i][3].ToString();
                dgvDueAdjustList.Rows[i].Cells[4].Value = "Cr";
            }
            txtParty.Focus();
            pnlLedger.Visible = false;
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSaleRet(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Works the lines out from the return quantity (cell 8) when the grid is left:
        /// amount (13) = quantity x rate (12) less the line
        /// discount (10). With product-wise tax each line's tax (17) is its tax's rate on that
        /// amount (taken out of quantity x MRP (11) where the tax name says MRP), its excise (15)
        /// its excise's rate on the amount, cells 22 and 21 the amounts they were worked on, and
        /// the tax and excise grids are built again; with bill-wise tax the bill's tax is worked
        /// on the total. The bill discount follows its percentage.
        /// </summary>
        private void dgv1_Leave(object sender, System.EventArgs e)
        {
            decimal total = 0, tax = 0, excise = 0;
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                DataGridViewCellCollection c = dgv1.Rows[i].Cells;
                decimal qty = System.Convert.ToDecimal(c[8].Value), amt = qty * System.Convert.ToDecimal(c[12].Value);
                amt -= amt * System.Convert.ToDecimal(c[10].Value) / 100;
                decimal t = 0, x = 0, onTax = amt;
                if (GeneralClass.CompTaxType == "PROD" && qty > 0)
                {
                    string name = System.Convert.ToString(c[16].Value);
                    decimal tPer = Rate("Select TaxPer from mTax where TaxName=?", name), ePer = Rate("Select TaxPer from mExcise where ExciseName=?", c[14].Value);
                    if (name.Contains("MRP") || name.Contains("M.R.P."))
                    {
                        decimal mrp = qty * System.Convert.ToDecimal(c[11].Value);
                        onTax = (mrp - mrp * System.Convert.ToDecimal(c[10].Value) / 100) * 100 / (tPer + 100);
                    }
                    t = onTax * tPer / 100;
                    x = amt * ePer / 100;
                }
                c[13].Value = System.Math.Round(amt, 2);
                c[17].Value = System.Math.Round(t, 2);
                c[15].Value = System.Math.Round(x, 2);
                c[22].Value = System.Math.Round(t == 0 ? 0 : onTax, 2);
                c[21].Value = System.Math.Round(x == 0 ? 0 : amt, 2);
                total += amt; tax += t; excise += x;
            }
            txtTotalAmount.Text = System.Math.Round(total, 2).ToString();
            if (GeneralClass.CompTaxType == "PROD")
            {
                txtTax.Text = tax.ToString();
                txtExcise.Text = excise.ToString();
                TaxDetRemove(); TaxDetails(); TaxGridFill();
                ExciseDetRemove(); ExciseDetails(); ExciseGridFill();
                DiscCalc();
            }
            else
            {
                DiscCalc();
                TaxCalcBillWise();
            }
        }

        /// <summary>The rate a tax or excise master holds under the name given; 0 where none.</summary>
        private static decimal Rate(string sql, object name)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Parameters.AddWithValue("?", System.Convert.ToString(name));
            object r = cmd.ExecuteScalar();
            return r == null || r is System.DBNull ? 0 : System.Convert.ToDecimal(r);
        }
        /// <summary>
        /// The party's open sale bills (debited more than credited in tParLedgBillAdjust, this
        /// return's own rows left out), listed for the return to be adjusted against.
        /// </summary>
        private void fillDueList()
        {
            OleDbCommand cmdDue = new OleDbCommand(" Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0 and PlaLdgCode=? and CompId=? Order By PlaLdgCode ", GeneralClass.con);
            SetCommandParameters(cmdDue, CodeParty, GeneralClass.CompID);
            dtSalDueDates = new System.Data.DataTable();
            new OleDbDataAdapter(cmdDue).Fill(dtSalDueDates);
            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance, PlaLdgCode from tParLedgBillAdjust" +
                  " Where PlaLdgCode=? and PlaTranNo!=? and CompId=? Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            SetCommandParameters(cmd, CodeParty, txtSaleRetNo.Text, GeneralClass.CompID);
            System.Data.DataTable dtduelst = new System.Data.DataTable();
            new OleDbDataAdapter(cmd).Fill(dtduelst);
            DrAmt = System.Convert.ToDecimal(txtGrand.Text);
            Amtt = DrAmt;
            foreach (System.Data.DataRow bill in dtduelst.Rows)
            {
                System.DateTime due = System.Convert.ToDateTime(dtSalDueDates.AsEnumerable().Where(r => r["PlaInvoiceNo"].ToString() == bill[0].ToString()).Select(d => d["PlaDueDate"]).First());
                dgvDuesList.Rows.Add(bill[0].ToString(), System.Convert.ToDateTime(bill[1]).ToString("dd/MM/yyyy"), due.ToString("dd/MM/yyyy"),
                    bill["BillAmount"].ToString(), bill["Balance"], "Cr", bill[0].ToString());
            }
            // A blank row follows the bills, so Enter on the last bill moves down from it.
            if (dtduelst.Rows.Count > 0) dgvDuesList.Rows.Add();
        }

        private void dgvDueAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next) btnSave.Focus();
        }

        /// <summary>
        /// Enter on the dues adjustment: Adj Ref lists the party's open
        /// sale bills to take one from, New Ref takes this return for what is left, and once the
        /// rows add up to the return the panel's Save is next.
        /// </summary>
        private void dgvDueAdjustList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            decimal AdjTotal = 0;
            foreach (DataGridViewRow r in dgvDueAdjustList.Rows) AdjTotal += System.Convert.ToDecimal(r.Cells[3].Value);
            string refType = System.Convert.ToString(dgvDueAdjustList.CurrentRow.Cells[0].Value).Trim();
            if (AdjTotal == DrAmt && dgvDueAdjustList.Rows.Count > 1) btnSave.Focus();
            else if (refType == "Adj Ref")
            {
                dgvDuesList.Visible = true;
                if (dgvDueAdjustList.CurrentRow.Index == 0) fillDueList();
                dgvDuesList.Focus();
            }
            else if (refType == "New Ref")
            {
                dgvDueAdjustList.CurrentRow.Cells[1].Value = txtSaleRetNo.Text;
                dgvDueAdjustList.CurrentRow.Cells[2].Value = dtpSaleRetDate.Value.ToString("dd/MM/yyyy");
                if (Amtt != 0) dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt.ToString();
                else dgvDueAdjustList.Columns[3].ReadOnly = false;
                dgvDueAdjustList.CurrentRow.Cells[4].Value = "Cr";
            }
        }

        private void dgvDuesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next) btnSave.Focus();
        }

        /// <summary>
        /// Enter in the open bills takes the bill it left (Enter has moved the list down a row) for
        /// as much of the return as is still to adjust, at most the bill's balance; a row for the
        /// rest follows while some is left.
        /// </summary>
        private void dgvDuesList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            Amtt = System.Convert.ToDecimal(txtGrand.Text);
            for (int i = 0; i < dgvDueAdjustList.Rows.Count - 1; i++) Amtt -= System.Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
            int index = System.Math.Max(dgvDuesList.CurrentRow.Index - 1, 0);
            DataGridViewRow bill = dgvDuesList.Rows[index], row = dgvDueAdjustList.CurrentRow;
            if (bill.Cells[0].Value == null) return;
            row.Cells[1].Value = bill.Cells[0].Value;
            row.Cells[2].Value = bill.Cells[2].Value;
            row.Cells[3].Value = System.Math.Min(System.Convert.ToDecimal(bill.Cells[4].Value), Amtt);
            Amtt -= System.Convert.ToDecimal(row.Cells[3].Value);
            row.Cells[4].Value = bill.Cells[5].Value;
            dgvDuesList.Rows.RemoveAt(index);
            if (Amtt > 0) dgvDueAdjustList.Rows.Add();
            dgvDueAdjustList.Focus();
            row.Cells[0].ReadOnly = true;
            row.Cells[1].ReadOnly = true;
        }

        /// <summary>
        /// The panel's Save: once the rows add up to the return, they are written to the party's
        /// bill adjustments (tParLedgBillAdjust), credited against the sale bills taken (Adj Ref)
        /// and this return (New Ref), and the screen says so and starts a new return.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                decimal AdjTotal = 0;
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows) AdjTotal += System.Convert.ToDecimal(r.Cells[3].Value);
                if (AdjTotal == 0 || AdjTotal != System.Convert.ToDecimal(txtGrand.Text)) throw new System.Exception("Please Do Adjustment Properly");
                OleDbCommand cmd = new OleDbCommand(" Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                SetCommandParameters(cmd, txtSaleRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                cmd.CommandText = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,?,0,?,?,?,?,?,?) ";
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows)
                {
                    if (System.Convert.ToDecimal(r.Cells[3].Value) <= 0) continue;
                    string day = System.Convert.ToDateTime(r.Cells[2].Value).ToString("yyyy-MM-dd");
                    SetCommandParameters(cmd, GeneralClass.CompID, "Sale Return", CodeParty, System.Convert.ToString(r.Cells[1].Value), txtSaleRetNo.Text,
                        dtpSaleRetDate.Value.ToString("yyyy-MM-dd"), System.Convert.ToDecimal(r.Cells[3].Value), System.Convert.ToString(r.Cells[5].Value),
                        System.Convert.ToString(r.Cells[0].Value), day, GeneralClass.FnYrCode, System.Convert.ToString(r.Cells[0].Value).Trim() == "New Ref" ? System.Convert.ToDecimal(txtGrand.Text) : 0, day);
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show(StatusCheck ? "Updated" : "SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormReset();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
