using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        #region cbMfgBy
        private void cbMfgBy_KeyDown(object sender, KeyEventArgs e)
        {
           
                if (e.KeyData == (Keys.Return))
                    txtProdRemark1.Focus();
            
        }
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        private void cbTax_Leave(object sender, System.EventArgs e)
        {
            if (cbTax.SelectedIndex > 0)
            {
                txtTaxPer.Text = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"]).First().ToString();
                txtTax.Text = Math.Round((Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(txtTaxPer.Text)) / 100, 2).ToString();
            }
        }


        #endregion

        #region txtQty
        private void txtQty_Enter(object sender, System.EventArgs e)
        {
            PrdTxtChngCheck = false;
        }
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyData == (Keys.Up))
                txtProduct.Focus();
           
        } 
        #endregion

        #region txtFree
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyData == (Keys.Up))
                txtQty.Focus();
           
        }
        #endregion

        #region txtDisc
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
           
            if (e.KeyData == (Keys.Up))
                txtFree.Focus();
            

        }
        #endregion

        #region txtMRP
        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyData == (Keys.Up))
                    txtDisc.Focus();
            
        } 
        #endregion

        #region txtRate
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
                if (e.KeyData == (Keys.Up))
                    txtMRP.Focus();
        }
        #endregion

        #region txtProdRemark2
        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
           
                if (e.KeyData == (Keys.Up))
                    txtProdRemark1.Focus();
            
        } 
        #endregion

        #region txtProdRemark1
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
                if (e.KeyData == (Keys.Up))
                    cbMfgBy.Focus();
        }
        #endregion


        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

       
    }
}
