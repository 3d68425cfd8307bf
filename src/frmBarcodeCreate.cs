/*
 * Builds a queue of barcode labels for the current company and financial year, then prints it.
 * SHOW fills dgvProducts either from a category's active products or from one purchase's lines.
 * SAVE checks every ticked row's label count before writing anything, gives a barcode to each
 * product that lacks one, and inserts rows into mProductBarCode, which LIST displays. PRINT
 * expands each queued row into as many rBarCode rows as its Labels count and opens RptMasters with
 * the chosen format name. DELETE empties the queue, and each command first calls CheckRight
 * against the user's assigned rights for this form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Barcode Creation: labels for products, or for a purchase's lines (with their batch,
    /// MRP and quantity as the label count). Ticked rows are queued in mProductBarCode (per
    /// company and year), each product without a barcode first given one: its product code, kept
    /// as mProduct.ProdUsrCode, the code the sale and purchase screens look a scanned barcode up
    /// by. PRINT puts one rBarCode row a label and opens the label report of the chosen format
    /// (RptMasters "BarCodes" or "BarCodes2"); DELETE empties the queue.
    /// </summary>
    public partial class frmBarcodeCreate : Form, ICommon
    {
        public frmBarcodeCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handled shortcuts return true so the key goes no further; any other key falls through to
        /// the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmBarcodeCreate_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        private void CheckRight(string option)
        {
            // The ADMIN user skips the check, whatever its case or surrounding spaces. Every other
            // user needs exactly one dtUsrAuthAssigned row for this form's Name; Single throws if
            // there is none or more than one, and the caller's catch shows that like a refused
            // right.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                // option is a column name such as "OpSave", "OpDelete" or "OpPrint"; a false value
                // there stops the calling command with this message.
                if (Convert.ToBoolean(dr[option]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        public void RefreshForm()
        {
            cbCategory.Items.Clear();
            cbCategory.Items.Add("All");
            // "All" goes first so the default selection lists every category; SHOW passes the text
            // twice so its query matches either "All" or one category.
            foreach (DataRow r in MisData.Query(" Select Category from mCategory Where CompId=? Order By Category ", GeneralClass.CompID).Rows)
                cbCategory.Items.Add(r[0].ToString());
            cbCategory.SelectedIndex = 0;
            cbPurchase.Items.Clear();
            // The newest purchases are listed first, by date and then by inward number.
            foreach (DataRow r in MisData.Query(" Select PurInwardNo from tPurchase Where CompId=? and FnYrCode=? Order By PurInwardDate Desc, PurInwardNo Desc ", GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                cbPurchase.Items.Add(r[0].ToString());
            // Index 0 is the category source; when the index changes,
            // cbSource_SelectedIndexChanged shows the category controls and clears the grid.
            cbSource.SelectedIndex = 0;
            cbFormat.SelectedIndex = 0;
            dgvProducts.Rows.Clear();
            // The waiting queue is shown at once, while the product grid stays empty until SHOW
            // runs.
            LIST();
        }

        private void cbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 means purchase. The grid is cleared so rows listed from one source are never
            // queued after switching to the other.
            bool purchase = cbSource.SelectedIndex == 1;
            lblCategory.Visible = !purchase; cbCategory.Visible = !purchase;
            lblPurchase.Visible = purchase; cbPurchase.Visible = purchase;
            dgvProducts.Rows.Clear();
        }

        /// <summary>Lists the category's active products (one label each) or the purchase's lines (a label a piece).</summary>
        public void SHOW()
        {
            DataTable dt;
            // Both queries return eight columns in the same order, so the loop below reads them by
            // position. The product query gives an empty batch and 1 label. The purchase query
            // gives the line's batch, MRP and quantity, so a line of 12 pieces yields 12 labels.
            if (cbSource.SelectedIndex == 0)
                dt = MisData.Query(" Select PrdCode, Product, PackSize, ProdUsrCode, '' as Batch, MRP, SaleRate, 1 as Labels from V_ProMas "
                    + " Where CompId=? and PrdStatus='Active' and (?='All' or Category=?) Order By Product ", GeneralClass.CompID, cbCategory.Text, cbCategory.Text);
            else
                dt = MisData.Query(" Select PurPrdCode, Product, PackSize, ProdUsrCode, PurBatch, PurMRP, SaleRate, PurQty from tPurchaseDetail "
                    + " Join V_ProMas on tPurchaseDetail.PurPrdCode=V_ProMas.PrdCode and V_ProMas.CompId=tPurchaseDetail.CompId "
                    + " Where PurInwardNo=? and tPurchaseDetail.CompId=? and FnYrCode=? Order By PurSerial ", cbPurchase.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            dgvProducts.Rows.Clear();
            // Name and pack size are joined and trimmed, so an empty pack leaves no trailing
            // space. MRP and sale rate are shown with two decimals.
            foreach (DataRow r in dt.Rows)
                dgvProducts.Rows.Add(false, r[0].ToString(), (r[1] + " " + r[2]).Trim(), r[3].ToString(), r[4].ToString(),
                    Convert.ToDecimal(r[5]).ToString("0.00"), Convert.ToDecimal(r[6]).ToString("0.00"), Convert.ToInt32(r[7]).ToString());
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>Queues labels for the ticked rows, giving a product without a barcode its code as one.</summary>
        public void SAVE()
        {
            try
            {
                // Convert.ToBoolean turns a null tick cell into false, so unvisited rows count as
                // unticked.
                var ticked = dgvProducts.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["DcSelect"].Value)).ToList();
                if (ticked.Count == 0) throw new Exception("No Product Selected");
                // The rights check comes after the empty-selection check, so "No Product Selected"
                // is reported first.
                CheckRight("OpSave");
                // All counts are validated before any write, so a bad count in a later row leaves
                // the database untouched. Values such as "0", "-2" or "2.5" stop the save.
                foreach (DataGridViewRow r in ticked)
                {
                    int labels;
                    if (!int.TryParse(Convert.ToString(r.Cells["DcLabels"].Value), out labels) || labels <= 0) throw new Exception("Check No. of Labels of " + r.Cells["DcProduct"].Value);
                }
                foreach (DataGridViewRow r in ticked)
                {
                    string code = r.Cells["DcPrdCode"].Value.ToString();
                    // A product without a barcode gets its own PrdCode as ProdUsrCode. The cell is
                    // updated too, so the queue row inserted next carries that code.
                    if (r.Cells["DcBarcode"].Value.ToString().Trim() == "")
                    {
                        MisData.Exec(" Update mProduct Set ProdUsrCode=? Where PrdCode=? and CompId=? ", code, code, GeneralClass.CompID);
                        r.Cells["DcBarcode"].Value = code;
                    }
                    // Inserts one new queue row per ticked line; no existing queue row is looked
                    // up or updated.
                    MisData.Exec(" Insert Into mProductBarCode (CompId, PrdCode, FnYrCode, Barcode, Product, Batch, MRP, SaleRate, Labels) Values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        GeneralClass.CompID, code, GeneralClass.FnYrCode, r.Cells["DcBarcode"].Value, r.Cells["DcProduct"].Value, r.Cells["DcBatch"].Value,
                        Convert.ToDecimal(r.Cells["DcMRP"].Value), Convert.ToDecimal(r.Cells["DcSaleRate"].Value), Convert.ToInt32(r.Cells["DcLabels"].Value));
                    // Unticking keeps a repeated SAVE from queuing the row again. If a later
                    // insert throws, the rows already inserted stay queued and unticked.
                    r.Cells["DcSelect"].Value = false;
                }
                MessageBox.Show("Labels Added", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SAVE();
        }

        /// <summary>The labels waiting to be printed.</summary>
        public void LIST()
        {
            // The grid is bound straight to the query result for the current company and year.
            dgvList.DataSource = MisData.Query(" Select Product, Barcode, Batch, MRP, SaleRate, Labels from mProductBarCode Where CompId=? and FnYrCode=? ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        /// <summary>Empties the queue of labels.</summary>
        public void DELETE()
        {
            try
            {
                // Any answer but Yes returns before the rights check.
                if (MessageBox.Show("Are you sure to Clear All Labels ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRight("OpDelete");
                // Only the current company and year's queue is removed.
                MisData.Exec(" Delete from mProductBarCode Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                LIST();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnClearLabels_Click(object sender, EventArgs e)
        {
            DELETE();
        }

        /// <summary>One rBarCode row a label of the queue, then the label report of the chosen format.</summary>
        public void PRINT()
        {
            try
            {
                CheckRight("OpPrint");
                DataTable queue = MisData.Query(" Select PrdCode, Barcode, Product, Batch, MRP, SaleRate, Labels from mProductBarCode Where CompId=? and FnYrCode=? ",
                    GeneralClass.CompID, GeneralClass.FnYrCode);
                if (queue.Rows.Count == 0) throw new Exception("No Labels For Print");
                // rBarCode is emptied entirely, with no company filter, then refilled with just
                // this run.
                MisData.Exec(" Delete from rBarCode ");
                // sno numbers labels across the whole run. For queued rows with 2 and 3 labels,
                // the first gets sno 1–2 and the second gets 3–5.
                int sno = 0;
                foreach (DataRow r in queue.Rows)
                    for (int i = 0; i < Convert.ToInt32(r["Labels"]); i++)
                        MisData.Exec(" Insert Into rBarCode Values (?, ?, ?, ?, ?, ?, ?, ?) ",
                            GeneralClass.CompID, ++sno, r["PrdCode"], r["Barcode"], r["Product"], r["Batch"], r["MRP"], r["SaleRate"]);
                // Index 0 picks "BarCodes", and any other index picks "BarCodes2". The name is set
                // in the shared GeneralClass.RepVoucName before RptMasters is created.
                GeneralClass.RepVoucName = cbFormat.SelectedIndex == 0 ? "BarCodes" : "BarCodes2";
                // The report opens as a child of this form's MDI parent.
                new RptMasters { MdiParent = this.MdiParent }.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PRINT();
        }

        public void MODIFY()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
