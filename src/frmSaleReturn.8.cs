using System.Data.OleDb;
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
        /// Works the lines out from the return quantity (cell 8) when the grid is left, as the
        /// purchase return works its own: amount (13) = quantity x rate (12) less the line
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
    }
}
