using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The product search and rates: the product box lists the products and Enter in the list
    /// picks one; the batch pick fills the rate, leaving the quantity applies the product's
    /// date-wise scheme.
    /// </summary>
    public partial class frmSaleHotel
    {
        /// <summary>
        /// Lists the products whose name starts with the typed text, of the company picked ("All":
        /// any), with their balance in the bill's store: those in stock for a sale line, all of the
        /// store's for a line reopened or a replacement. A blank row follows, as Enter picks the row above.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (txtProduct.Text == " ") { dgvProductDetails.Visible = false; return; }
            bool company = cbCompany.SelectedIndex > 0;
            SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from tProductLedger Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
                  " Where Product like ? and tProductLedger.CompId=? and tProductLedger.StoreCode=? and PrdStatus='Active' " + (company ? " and CompanyMkt=? " : "") +
                  " Group By CompanyMkt, Product, PackSize, Unit, QtyBox, PrdCode " + (cbEntryType.SelectedIndex == 0 && !flag ? " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 " : "") + " Order by Product, PackSize ";
            DataTable dt = company ? SelectionQuery(SQL, txtProduct.Text + "%", GeneralClass.CompID, StorCodeForSelect, cbCompany.Text) : SelectionQuery(SQL, txtProduct.Text + "%", GeneralClass.CompID, StorCodeForSelect);
            dgvProductDetails.Visible = dt.Rows.Count > 0;
            if (dt.Rows.Count == 0) return;
            dt.Rows.Add(dt.NewRow());
            dgvProductDetails.DataSource = dt;
            foreach (var c in new[] { Tuple.Create(0, "Company", 110), Tuple.Create(1, "Product", 450), Tuple.Create(2, "Pack Size", 90), Tuple.Create(3, "Balance", 90), Tuple.Create(4, "Unit", 70) })
            {
                dgvProductDetails.Columns[c.Item1].HeaderText = c.Item2;
                dgvProductDetails.Columns[c.Item1].Width = c.Item3;
            }
            dgvProductDetails.Columns[5].Visible = dgvProductDetails.Columns[6].Visible = false;
        }

        /// <summary>
        /// Enter in the product list picks the row above the current one (the grid has moved down
        /// by then): its product, unit and balance, and its own sale tax and excise with their rates
        /// and bases, as frmSale's product details; then its last sales and its batches are shown.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            DataGridViewRow row = dgvProductDetails.Rows[Math.Max(dgvProductDetails.CurrentRow.Index - 1, 0)];
            PrdName = row.Cells[1].Value.ToString();
            CodePrd = row.Cells[6].Value.ToString();
            Unit = row.Cells[4].Value.ToString();
            txtAvlQty.Text = row.Cells[3].Value.ToString();
            txtProduct.Text = PrdName;
            DataRow prd = SelectionQuery(" Select TaxName, mTax.TaxPer, TaxOnS, TaxMrpTypeS, ExciseName, mExcise.TaxPer, ExciseOnS, ExciseMrpTypeS from mProduct Left Join mTax on mTax.TaxCode=mProduct.TaxCodeS " +
                                         " Left Join mExcise on mExcise.ExcCode=mProduct.ExcCodeS Where PrdCode=? ", CodePrd).Rows[0];
            Control[] boxes = { cbProductTax, txtProductTax, cbTaxOn, cbTaxMrpType, cbProductExcise, txtProductExcise, cbExciseOn, cbExciseMRPType };
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Text = prd[i].ToString();
            fillLastTrans();
            fillBatch();
            dgvProductDetails.Visible = false;
            dgvBatchDetails.Visible = true;
            dgvBatchDetails.Focus();
        }

        /// <summary>Puts the product's sale rate (product master) in txtRate.</summary>
        private void fillSaleRate()
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("Select SaleRate from V_ProMas where PrdCode=? ", GeneralClass.con);
                cmd.Parameters.AddWithValue("?", CodePrd);
                object rate = cmd.ExecuteScalar();
                if (rate != null && rate != DBNull.Value)
                    txtRate.Text = rate.ToString();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Splits the entered quantity into billed and free by the product's date-wise deal
        /// (buy DwrDealQty, get DwrDealFree) valid on the invoice date.
        /// </summary>
        private void fillSaleScheme()
        {
            OleDbCommand cmd = new OleDbCommand("Select DwrDealQty, DwrDealFree from mDateWiseRate where DwrPrdCode=? and DwrFromDate<=? and DwrToDate>=? ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", CodePrd);
            cmd.Parameters.AddWithValue("?", dtpInvoiceDate.Value.Date);
            cmd.Parameters.AddWithValue("?", dtpInvoiceDate.Value.Date);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0 || Convert.ToSingle(dt.Rows[0][0]) == 0)
                return;
            int x = Convert.ToInt32(dt.Rows[0][0]);
            int y = Convert.ToInt32(dt.Rows[0][1]);
            txtFree.Text = ((Convert.ToInt32(txtQty.Text) / (x + y)) * y).ToString();
            txtQty.Text = (Convert.ToInt32(txtQty.Text) - Convert.ToInt32(txtFree.Text)).ToString();
        }
    }
}
