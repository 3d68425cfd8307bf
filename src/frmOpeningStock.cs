/*
 * Keeps opening stock entries for the current company and year. RefreshForm loads the product and
 * store lookups, proposes the next OPS code and lists the year's openings. Double-clicking a
 * listed opening loads it into the fields under its own code and locks the product. SAVE, MODIFY
 * and DELETE validate where needed and then write or remove the mOpStock row and its ledger row
 * together through InTransaction. StatusCheck stops a product pick from overwriting rates while a
 * listed opening loads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The year's opening stock per product, batch and store, written as the settings screen's
    /// product opening writes it: an mOpStock row (OPS code), its 'Opening Stock' receipt in
    /// tProductLedger on the year's first day, and the product's last rates. The grid lists the
    /// year's openings; a double click opens one to modify or delete.
    /// </summary>
    public partial class frmOpeningStock : RateFormBase
    {
        /// <summary>
        /// The product-pick handler reads dtProducts.Rows by the combo's index, so the combo items
        /// must keep the table's row order.
        /// </summary>
        DataTable dtProducts, dtStores;

        public frmOpeningStock()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            // Cleared so that picking a product fills the rates again after a double click has set
            // it.
            StatusCheck = false;
            dtProducts = Products();
            FillItems(dtProducts, cbProduct.Items);
            dtStores = Query(" Select Store, StorCode from mStore Order By Store");
            FillItems(dtStores, cbStore.Items);
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = 0;
            cbProduct.Text = txtBatchNo.Text = "";
            txtQty.Text = "0";
            txtRate.Text = txtMRP.Text = txtSaleRate.Text = "0.00";
            dtpMfg.Value = dtpExp.Value = GeneralClass.FinYrSt;
            // A fresh code for a new entry. A double click replaces it, so MODIFY and DELETE act
            // on the opened opening.
            txtCode.Text = NextCode("OPS", "mOpStock", "OpsCode");
            // Undoes the lock a double click puts on the product.
            cbProduct.Enabled = true;
            LIST();
            cbProduct.Focus();
        }

        /// <summary>The openings of this company's year.</summary>
        public override void LIST()
        {
            // The inner join on the 'Opening Stock' ledger row supplies the store, so an opening
            // without that row is not listed. The left join keeps rows whose store is not found.
            // The Code column is hidden but kept for the double click.
            dgv1.DataSource = Query(" Select mOpStock.OpsCode as Code, Product+' - '+PackSize as Product, BatchNo, Store, Qty, Rate, mOpStock.MRP, mOpStock.SaleRate, Mfg, Exp from mOpStock " +
                " Join mProduct on mOpStock.PrdCode=mProduct.PrdCode Join tProductLedger on tProductLedger.prdlTranNo=mOpStock.OpsCode and tProductLedger.CompId=mOpStock.CompId and PrdlTranType='Opening Stock' " +
                " Left Join mStore on tProductLedger.StoreCode=mStore.StorCode Where mOpStock.CompId=? and mOpStock.FnYrCode=? Order By Product, BatchNo", GeneralClass.CompID, GeneralClass.FnYrCode);
            dgv1.Columns["Code"].Visible = false;
        }

        void Validation()
        {
            // An empty code means the typed text matched no entry in the lookup.
            if (CodeOf(dtProducts, cbProduct.Text) == "")
            {
                cbProduct.Focus();
                throw new Exception("Select Product Properly");
            }
            if (CodeOf(dtStores, cbStore.Text) == "")
                throw new Exception("Select Store Properly");
            if (Num(txtQty.Text) <= 0)
            {
                txtQty.Focus();
                throw new Exception("Check Quantity");
            }
            // Rejects a second opening with the same product, batch and store in this company and
            // year. Excluding the current code lets an opening be modified without clashing with
            // itself; an empty batch counts as a batch.
            if (Convert.ToInt32(Query(" Select count(*) from tProductLedger Where PrdlPrdCode=? and PrdlBatchNo=? and StoreCode=? and PrdlTranType='Opening Stock' and prdlTranNo<>? and CompId=? and FnYrCode=?",
                CodeOf(dtProducts, cbProduct.Text), txtBatchNo.Text.Trim(), CodeOf(dtStores, cbStore.Text), txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode).Rows[0][0]) > 0)
                throw new Exception(cbProduct.Text + " with Batch No. " + txtBatchNo.Text + " is Already Entered");
        }

        /// <summary>The opening under txtCode, in the column order the settings screen's product opening writes.</summary>
        void WriteOpening()
        {
            string PrdCd = CodeOf(dtProducts, cbProduct.Text), batch = txtBatchNo.Text.Trim(), trtype = "Opening Stock";
            // The pickers show only month and year. Mfg is stored as the 1st and Exp as the 28th
            // of the chosen month, and the entry is dated on the year's first day.
            string mfg = dtpMfg.Value.ToString("yyyy-MM-01"), exp = dtpExp.Value.ToString("yyyy-MM-28"), Date = GeneralClass.FinYrSt.ToString("yyyy-MM-dd");
            decimal stock = Num(txtQty.Text), rate = Num(txtRate.Text), MRP = Num(txtMRP.Text), srate = Num(txtSaleRate.Text);
            // Values are positional, so their order must follow the table's columns. For example,
            // rate fills two places here.
            Exec(" Insert into mOpStock values (?,?,?,?, ?,?,?,?,?,?, 0,0,?,?,? )", GeneralClass.CompID, txtCode.Text, PrdCd, batch, mfg, exp, stock, MRP, rate, srate, Date, GeneralClass.FnYrCode, rate);
            Exec(" Insert into tProductLedger values(?,?,?,?, ?,0,?,?,?,?, ?,?,?,?,?,?, ?,?, ?,?)", GeneralClass.CompID, PrdCd, txtCode.Text, Date, stock, stock, batch, mfg, exp,
                rate, srate, rate, MRP, "", trtype, trtype, CodeOf(dtStores, cbStore.Text), "", GeneralClass.FnYrCode);
            // This is only an UPDATE, so a product with no last-rate row for the year is left
            // unchanged.
            Exec(" Update mProductLastRate Set PrdPurRate=?, PrdCost=?, PrdSaleRate=?  Where PrdCode=? and FnYrCode=? and CompId=? ", rate, rate, srate, PrdCd, GeneralClass.FnYrCode, GeneralClass.CompID);
        }

        void DeleteOpening()
        {
            // Removes both rows under the code. MODIFY runs this before WriteOpening so the
            // rewrite does not duplicate them.
            Exec(" Delete from mOpStock Where OpsCode=? and CompId=? and FnYrCode=?", txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(" Delete from tProductLedger Where prdlTranNo=? and PrdlTranType='Opening Stock' and CompId=? and FnYrCode=?", txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            Save("Opening Stock", () =>
            {
                // Validation runs before InTransaction, so a rejected entry writes nothing.
                Validation();
                InTransaction(WriteOpening);
            });
        }

        /// <summary>The opening's rows are written again under its code.</summary>
        public override void MODIFY()
        {
            Modify("Opening Stock", () =>
            {
                Validation();
                // Delete and rewrite share one transaction, so a failed rewrite cannot leave the
                // opening deleted.
                InTransaction(() => { DeleteOpening(); WriteOpening(); });
            });
        }

        public override void DELETE()
        {
            Delete("Opening Stock", () => InTransaction(DeleteOpening));
        }

        /// <summary>A product picked brings its purchase rate, MRP and sale rate.</summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a listed opening loads, its stored rates must not be replaced by the product's
            // current ones.
            if (cbProduct.SelectedIndex < 0 || StatusCheck) return;
            DataRow r = dtProducts.Rows[cbProduct.SelectedIndex];
            txtRate.Text = r["PurcRate"].ToString();
            txtMRP.Text = r["MRP"].ToString();
            txtSaleRate.Text = r["SaleRate"].ToString();
        }

        /// <summary>Opens the opening of the row to modify or delete it.</summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double click has row index -1.
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dgv1.Rows[e.RowIndex];
            // Set before the product text changes so the product-pick handler skips the rate fill.
            StatusCheck = true;
            txtCode.Text = r.Cells["Code"].Value.ToString();
            cbProduct.Text = r.Cells["Product"].Value.ToString();
            cbProduct.Enabled = false;
            txtBatchNo.Text = r.Cells["BatchNo"].Value.ToString();
            cbStore.Text = r.Cells["Store"].Value.ToString();
            txtQty.Text = r.Cells["Qty"].Value.ToString();
            txtRate.Text = r.Cells["Rate"].Value.ToString();
            txtMRP.Text = r.Cells["MRP"].Value.ToString();
            txtSaleRate.Text = r.Cells["SaleRate"].Value.ToString();
            DateTime date;
            // Text that fails to parse leaves the picker's current date unchanged.
            if (DateTime.TryParse(r.Cells["Mfg"].Value.ToString(), out date)) dtpMfg.Value = date;
            if (DateTime.TryParse(r.Cells["Exp"].Value.ToString(), out date)) dtpExp.Value = date;
            txtQty.Focus();
        }
    }
}
