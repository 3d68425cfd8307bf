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
    }
}
