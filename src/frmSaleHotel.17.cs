using System;
using System.Data;
using System.Data.OleDb;

namespace DRATAVIO
{
    /// <summary>
    /// Members frmSaleHotel calls that stand in none of its pieces, written from their callers
    /// and the sibling sale screens: the batch pick fills the rate, leaving the quantity applies
    /// the product's date-wise scheme.
    /// </summary>
    public partial class frmSaleHotel
    {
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
