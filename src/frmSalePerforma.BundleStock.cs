using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        /// <summary>Each bundle line: the bundle's name (Bundle), its component's product code (PrdCode) and quantity (Qty).</summary>
        DataTable dtBundle
        {
            get
            {
                return GeneralClass.SelectionQuery(" Select BundleProduct as Bundle, ProdCode as PrdCode, ProdQty as Qty from mBundleProdDet join mBundleProduct on mBundleProdDet.BprdCode=mBundleProduct.BprdCode ");
            }
        }

        /// <summary>Each product's code (PrdCode) and stock in hand (Bal).</summary>
        DataTable dtProductMaster
        {
            get
            {
                var cmd = new System.Data.OleDb.OleDbCommand(" Select PrdlPrdCode as PrdCode, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Bal from tProductLedger Where CompId=? Group By PrdlPrdCode ", GeneralClass.con);
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                var dt = new DataTable();
                new System.Data.OleDb.OleDbDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        /// <summary>Adds the entry row (row 0, as AutoAdd filled it) to the grid as a line of its own.</summary>
        private void ProductDetailSave()
        {
            int r = dgv1.Rows.Add();
            for (int c = 0; c < dgv1.Columns.Count; c++)
                dgv1.Rows[r].Cells[c].Value = dgv1.Rows[0].Cells[c].Value;
        }
    }
}
