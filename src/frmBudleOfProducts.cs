/*
 * Keeps bundle records. RefreshForm loads the unit and product lookups and proposes a new code.
 * Validation checks the header and the grid and returns the filled rows. SAVE and MODIFY write the
 * header and then those rows through SaveDetails inside one InTransaction call. A double-click in
 * the list grid loads a stored bundle back into the form. StatusCheck is false after RefreshForm
 * and true after such a load. dtUnits and dtProducts are read by CodeOf when saving, so
 * RefreshForm must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A bundle of products sold as one (mBundleProduct: code, user code, name, unit, pack, sale
    /// rate) and its component products with their quantities (mBundleProdDet). The sale screen
    /// offers the bundles and takes the components' stock.
    /// </summary>
    public partial class frmBudleOfProducts : RateFormBase
    {
        /// <summary>
        /// Name-to-code lookups filled in RefreshForm; CodeOf turns the unit text and each grid
        /// product text into the code that is stored.
        /// </summary>
        DataTable dtUnits, dtProducts;

        public frmBudleOfProducts()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            // Only the exact string "False" loads the units of every company; any other value
            // limits them to the current CompId.
            if (GeneralClass.JointMastersReqrd == "False")
                dtUnits = Query(" Select Unit, UntCode from mUnit Order By Unit");
            else
                dtUnits = Query(" Select Unit, UntCode from mUnit Where CompId=? Order By Unit", GeneralClass.CompID);
            FillItems(dtUnits, cbUnit.Items);
            dtProducts = Products();
            FillItems(dtProducts, DcProduct.Items);
            // MODIFY and DELETE use txtCode.Text as the key, and the list double-click overwrites
            // it with the stored code.
            txtCode.Text = NextCode("BPR", "mBundleProduct", "BprdCode");
            txtUserCode.Text = txtBundle.Text = txtPackSize.Text = cbUnit.Text = "";
            txtSaleRate.Text = "0.00";
            dgv1.Rows.Clear();
            dgvList.Visible = false;
            txtBundle.Focus();
        }

        List<DataGridViewRow> Validation()
        {
            // Each failed check throws before SAVE or MODIFY reaches InTransaction, so nothing is
            // written.
            if (txtBundle.Text.Trim() == "")
            {
                txtBundle.Focus();
                throw new Exception("Enter Bundle Name");
            }
            if (CodeOf(dtUnits, cbUnit.Text) == "")
                throw new Exception("Select Unit Properly");
            // Excluding the current code lets a bundle being modified keep its own name, while
            // another bundle of this company with the same trimmed name is refused.
            if (Convert.ToInt32(Query(" Select count(*) from mBundleProduct Where BundleProduct=? and BprdCode<>? and CompId=?", txtBundle.Text.Trim(), txtCode.Text, GeneralClass.CompID).Rows[0][0]) > 0)
                throw new Exception("This Bundle Already Exists");
            // Blank product cells and the grid's new row are dropped; with three rows, one of them
            // blank, two are returned.
            List<DataGridViewRow> rows = dgv1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells[0].Value).Trim() != "").ToList();
            if (rows.Count == 0)
                throw new Exception("No Items Selected");
            // Product texts are compared exactly: two rows both holding the same product text give
            // two rows but one distinct value, so the check throws.
            if (rows.Select(r => r.Cells[0].Value.ToString()).Distinct().Count() != rows.Count)
                throw new Exception("This Product Already Added");
            return rows;
        }

        void SaveDetails(List<DataGridViewRow> rows)
        {
            // The insert has no column list, so the values must follow the table's column order:
            // product code, bundle code, then the quantity from the second cell.
            foreach (DataGridViewRow r in rows)
                Exec(" Insert into mBundleProdDet values (?, ?, ?)", CodeOf(dtProducts, r.Cells[0].Value), txtCode.Text, Num(r.Cells[1].Value));
        }

        public override void SAVE()
        {
            Save("Bundle", () =>
            {
                List<DataGridViewRow> rows = Validation();
                InTransaction(() =>
                {
                    Exec(" Insert into mBundleProduct (CompId, BprdCode, BprdUntCode, BprdUsrCode, BprdPackSize, BprdSaleRate, BundleProduct) values (?, ?, ?, ?, ?, ?, ?)",
                        GeneralClass.CompID, txtCode.Text, CodeOf(dtUnits, cbUnit.Text), txtUserCode.Text.Trim(), txtPackSize.Text.Trim(), Num(txtSaleRate.Text), txtBundle.Text.Trim());
                    SaveDetails(rows);
                });
            });
        }

        public override void MODIFY()
        {
            Modify("Bundle", () =>
            {
                List<DataGridViewRow> rows = Validation();
                InTransaction(() =>
                {
                    Exec(" Update mBundleProduct Set BprdUntCode=?, BprdUsrCode=?, BprdPackSize=?, BprdSaleRate=?, BundleProduct=? Where BprdCode=? and CompId=?",
                        CodeOf(dtUnits, cbUnit.Text), txtUserCode.Text.Trim(), txtPackSize.Text.Trim(), Num(txtSaleRate.Text), txtBundle.Text.Trim(), txtCode.Text, GeneralClass.CompID);
                    // All detail rows of the bundle are removed and the grid rows inserted again,
                    // so rows taken off the grid disappear from the bundle too.
                    Exec(" Delete from mBundleProdDet Where BprdCode=?", txtCode.Text);
                    SaveDetails(rows);
                });
            });
        }

        /// <summary>A bundle that a sale took stock for (its code in tProductLedger.PrdlOthTranType) stays.</summary>
        public override void DELETE()
        {
            Delete("Bundle", () =>
            {
                // This check runs before any delete, so a used bundle keeps both its header and
                // its details.
                if (Convert.ToInt32(Query(" Select count(*) from tProductLedger Where PrdlOthTranType=?", txtCode.Text).Rows[0][0]) > 0)
                    throw new Exception("This Bundle is Used in Sale, It Can't be Deleted");
                InTransaction(() =>
                {
                    // The details are removed before the header, both inside the same
                    // InTransaction call.
                    Exec(" Delete from mBundleProdDet Where BprdCode=?", txtCode.Text);
                    Exec(" Delete from mBundleProduct Where BprdCode=? and CompId=?", txtCode.Text, GeneralClass.CompID);
                });
            });
        }

        public override void LIST()
        {
            // The left join keeps bundles whose unit is missing, with an empty Unit. The column
            // aliases are the cell names the double-click handler reads.
            dgvList.DataSource = Query(" Select BprdCode as Code, BprdUsrCode as UserCode, BundleProduct as Bundle, BprdPackSize as Pack, Unit, BprdSaleRate as SaleRate from mBundleProduct " +
                " Left Join mUnit on mBundleProduct.BprdUntCode=mUnit.UntCode Where mBundleProduct.CompId=? Order By BundleProduct", GeneralClass.CompID);
            dgvList.Visible = true;
            dgvList.BringToFront();
            dgvList.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives RowIndex -1.
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgvList.Rows[e.RowIndex];
            txtCode.Text = row.Cells["Code"].Value.ToString();
            txtUserCode.Text = row.Cells["UserCode"].Value.ToString();
            txtBundle.Text = row.Cells["Bundle"].Value.ToString();
            txtPackSize.Text = row.Cells["Pack"].Value.ToString();
            // A missing unit arrives as DBNull, whose ToString is empty, so Validation would then
            // stop with "Select Unit Properly".
            cbUnit.Text = row.Cells["Unit"].Value.ToString();
            txtSaleRate.Text = row.Cells["SaleRate"].Value.ToString();
            dgv1.Rows.Clear();
            // Each row gives two values, product text and quantity, filling the first two grid
            // cells that SaveDetails reads.
            foreach (DataRow r in Query(" Select Product+' - '+PackSize as Product, ProdQty from mBundleProdDet Join mProduct on mBundleProdDet.ProdCode=mProduct.PrdCode Where BprdCode=?", txtCode.Text).Rows)
                dgv1.Rows.Add(r.ItemArray);
            dgvList.Visible = false;
            StatusCheck = true;
        }

        private void dgv1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Setting ThrowException false stops the grid from raising an exception for a cell
            // value it cannot handle.
            e.ThrowException = false;
        }
    }
}
