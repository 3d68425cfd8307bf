using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region fillDtProdMast
        /// <summary>
        /// Loads the product list with each product's stock balance into dtProdMast, building one
        /// of four queries depending on the JointMastersReqrd and SerialNosReqrd settings.
        /// </summary>
        private void fillDtProdMast()
        {
            // Compares against the exact strings "False" and "True", so any other spelling of a
            // setting falls to the else branch.
            if (GeneralClass.JointMastersReqrd == "False")
            {
                // BALANCE is the sum of all purchased quantities minus the sum of all sold
                // quantities from the ledger, e.g. purchases of 10 and 5 with a sale of 3 give 12.
                // The left join keeps products that have no ledger rows.
                if (GeneralClass.SerialNosReqrd == "True")                    SQL = " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo from V_ProMas "
            + " Left join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode "
            + " Group by Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, "
            + " BLLPL, SerialNo Order By Product ";
                else SQL = " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode from V_ProMas "
+ " Left join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode "
+ " Group by Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, "
+ " BLLPL, SerialNo Order By Product ";
            }
            else
            {
                // Doubled single quotes let the company id sit inside the quoted SQL literal.
                string compId = Convert.ToString(GeneralClass.CompID).Replace("'", "''");
                if (GeneralClass.SerialNosReqrd == "True")
                SQL = " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode, SerialNo from V_ProMas "
                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode"
                + " Where V_ProMas.CompID='" + compId + "' "
                + " Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, BLLPL, SerialNo Order By Product ";
                else SQL = " Select CompanyMkt AS COMPANY, Product AS PRODUCT, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit AS UNIT, QtyBox, PrdCode from V_ProMas "
                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode"
                + " Where V_ProMas.CompID='" + compId + "' "
                + " Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode, BLLPL, SerialNo Order By Product ";
            }
            // Replaces whatever table dtProdMast held before with the new query result.
            dtProdMast = SelectionQuery(SQL);
        }
        #endregion

        #region Calculate Cost Cost
        /// <summary>
        /// Returns the extra charges spread per unit sold, e.g. charges of 150 over rows of 10+2
        /// free and 3+0 free give 15 units and 10 per unit. Text that is not numeric makes
        /// Convert.ToDecimal throw a FormatException.
        /// </summary>
        private decimal CostCalc()
        {
            decimal Qty = 0;
            decimal AvgCCost = 0;
            decimal oCost = 0;
            if (GeneralClass.CompTaxType == "PROD")
                oCost = System.Convert.ToDecimal(txtExcise.Text) + System.Convert.ToDecimal(txtFreight.Text) + System.Convert.ToDecimal(txtOther.Text) + System.Convert.ToDecimal(txtMisc.Text);
            else
                oCost = System.Convert.ToDecimal(txtExcise.Text) + System.Convert.ToDecimal(txtFreight.Text) + System.Convert.ToDecimal(txtOther.Text) + System.Convert.ToDecimal(txtMisc.Text);
            // The last row of the grid is left out of the total.
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // With a second unit, only the quantity is scaled by the product's QtyBox and the
                // free quantity is added as is, e.g. 2 boxes of 12 plus 1 free count as 25 units.
                if (GeneralClass.SecondUnitReqrd == "False")
                    Qty = Qty + System.Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) + System.Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                else
                {
                    // Runs one database lookup for each grid row.
                    decimal SecQty = System.Convert.ToDecimal(GeneralClass.FindCode("Select QtyBox from mProduct where PrdCode='" + dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim().Replace("'", "''") + "' ", "mProduct"));
                    Qty = Qty + System.Convert.ToDecimal(dgv1.Rows[i].Cells["DcQuantity"].Value) * SecQty + System.Convert.ToDecimal(dgv1.Rows[i].Cells["DcFree"].Value);
                }
            }
            // Divides the charges by the total units summed above; if no rows are entered, or all
            // quantities and free quantities are zero, Qty stays 0 and the average cost is left
            // at 0.
            if (Qty != 0)
                AvgCCost = oCost / Qty;
            return AvgCCost;
        }
        #endregion
        }
}
