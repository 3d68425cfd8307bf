/*
 * Enters a kitchen order for a table through overrides of MfgEntryBase. FillMasters loads the
 * product list, ClearEntry resets the header and line boxes, and AddLine builds the grid with one
 * line for each product. Validation checks the entry, and WriteRows and DeleteRows write or remove
 * tKot and tKotDetails through the command the base class passes in. OpenEntry loads a saved
 * order, and ListRows lists the orders with quantity left to bill. Each detail line starts with
 * KotSQty equal to KotPQty, and CheckInUse refuses any change once they differ.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Restaurant › KOT (and the main window's "K.O.T." button): a kitchen order of a table
    /// (tKot, KOT/0001 …, KotTableNo) with its items, quantities, rates and two remarks
    /// (tKotDetails, one line a product: KotSQty the quantity ordered, KotPQty what is still to be
    /// billed). The restaurant bill (frmSaleCounterResta) lists the tables with orders to bill,
    /// bills the ticked tables' pending lines and takes the billed quantity off KotPQty. LIST shows
    /// the orders still to be billed; an order billed in part or in full is no longer changed.
    /// </summary>
    public partial class frmKOT : MfgEntryBase
    {
        public frmKOT() : base("K.O.T.", "K.O.T.", "KOT/", "tKot", "KotSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            fillProducts(cbProduct);
        }

        protected override void ClearEntry()
        {
            // The table box offers every table number this company has used before, in any year,
            // sorted; a new number can still be typed.
            cbTable.Items.Clear();
            foreach (DataRow r in Query(" Select Distinct KotTableNo from tKot Where CompId=? Order By KotTableNo ", GeneralClass.CompID).Rows)
                cbTable.Items.Add(r["KotTableNo"].ToString());
            cbTable.Text = "";
            ClearLine();
        }

        private void ClearLine()
        {
            cbProduct.SelectedIndex = -1;
            cbProduct.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtRemark1.Text = "";
            txtRemark2.Text = "";
        }

        /// <summary>A product brings its sale rate.</summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches the box text exactly against the Product column. With no match the rate is
            // left as it was, so a typed rate stays.
            DataRow r = dtProducts.AsEnumerable().FirstOrDefault(p => p["Product"].ToString() == cbProduct.Text);
            if (r != null)
                txtRate.Text = Dec(r["SaleRate"]).ToString();
        }

        /// <summary>A product already on the order gets the quantity added: the bill takes one line a product.</summary>
        private void AddLine()
        {
            string code = ProductCode(cbProduct.Text);
            // A product not in the list gives an empty code, and the quantity must be above zero.
            if (code == "" || Dec(txtQty.Text) <= 0)
            {
                MessageBox.Show("Check Product/Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Lines are matched by product code. Example: adding 2 and then 3 of the same item
            // leaves one line of 5. The rate and remarks of the first entry stay, and the new ones
            // are dropped.
            DataGridViewRow existingRow = dgv1.Rows.Cast<DataGridViewRow>().FirstOrDefault(g => g.Cells["DcPrdCode"].Value.ToString() == code);
            if (existingRow != null)
                existingRow.Cells["DcQty"].Value = Dec(existingRow.Cells["DcQty"].Value) + Dec(txtQty.Text);
            else
                dgv1.Rows.Add(cbProduct.Text.Trim(), Dec(txtQty.Text), Dec(txtRate.Text), txtRemark1.Text.Trim(), txtRemark2.Text.Trim(), code);
            // Clearing the boxes and refocusing the product box lets the next item be entered
            // straight away.
            ClearLine();
            cbProduct.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddLine();
        }

        private void txtRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the last remark box adds the line, as the Add button does.
            if (e.KeyChar == (char)Keys.Enter)
                AddLine();
        }

        protected override void Validation()
        {
            if (cbTable.Text.Trim() == "")
                throw new Exception("Enter Table No.");
            if (dgv1.Rows.Count == 0)
                throw new Exception("No Item Added");
            // Quantities are checked again for each row because the grid's Qty cells stay editable
            // after a line is added.
            foreach (DataGridViewRow g in dgv1.Rows)
                if (Dec(g.Cells["DcQty"].Value) <= 0)
                    throw new Exception("Check Quantity : " + g.Cells["DcProduct"].Value);
        }

        protected override void CheckInUse()
        {
            // Any line whose pending quantity is below its ordered quantity shows that billing has
            // taken from it, so the order is refused.
            if (Query(" Select KotNo from tKotDetails Where KotNo=? and CompId=? and KotPQty < KotSQty ", txtNo.Text.Trim(), GeneralClass.CompID).Rows.Count > 0)
                throw new Exception("K.O.T. Already Billed");
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            // The date is written as yyyy-MM-dd text. Sno is the serial held by the base class,
            // which ListRows also sorts by.
            Exec(cmd, " Insert into tKot (KotNo, KotTableNo, CompId, FnYrCode, KotSno, KotDate) Values (?, ?, ?, ?, ?, ?) ",
                txtNo.Text.Trim(), cbTable.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode, Sno, dtpDate.Value.ToString("yyyy-MM-dd"));
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                // Both quantities start equal, so a new or rewritten order is fully pending;
                // CheckInUse relies on this equality.
                decimal qty = Dec(g.Cells["DcQty"].Value);
                Exec(cmd, " Insert into tKotDetails (KotNo, KotPQty, CompId, KotPrdCode, KotSQty, KotRate, KotRemark1, KotRemark2, FnYrCode) Values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                    txtNo.Text.Trim(), qty, GeneralClass.CompID, g.Cells["DcPrdCode"].Value.ToString(), qty, Dec(g.Cells["DcRate"].Value),
                    Convert.ToString(g.Cells["DcRemark1"].Value), Convert.ToString(g.Cells["DcRemark2"].Value), GeneralClass.FnYrCode);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // The lines are deleted before the header, and both deletes are limited to this
            // company and year.
            Exec(cmd, " Delete from tKotDetails Where KotNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tKot Where KotNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select KotSno, KotDate, KotTableNo from tKot Where KotNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Restoring Sno keeps the order's serial when it is written again.
            Sno = Convert.ToInt32(dt.Rows[0]["KotSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["KotDate"]);
            cbTable.Text = dt.Rows[0]["KotTableNo"].ToString();
            // The grid shows the quantity ordered, KotSQty, not what is left to bill.
            foreach (DataRow r in Query(" Select KotPrdCode, KotSQty, KotRate, KotRemark1, KotRemark2 from tKotDetails Where KotNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgv1.Rows.Add(ProductName(r["KotPrdCode"].ToString()), r["KotSQty"], r["KotRate"], r["KotRemark1"], r["KotRemark2"], r["KotPrdCode"]);
        }

        /// <summary>The orders with something still to be billed.</summary>
        protected override DataTable ListRows()
        {
            // Amount is the pending value. Example: a line of 2 at 50 still pending and a line of
            // 1 at 30 already billed (KotPQty 0) give 100. Having SUM(KotPQty) > 0 drops orders
            // billed in full, and the newest serial comes first.
            return Query(" Select tKot.KotNo, KotDate as Date, KotTableNo as TableNo, SUM(KotPQty*KotRate) as Amount from tKot "
                + " Join tKotDetails on tKotDetails.KotNo=tKot.KotNo and tKotDetails.CompId=tKot.CompId "
                + " Where tKot.CompId=? and tKot.FnYrCode=? Group By tKot.KotNo, KotDate, KotTableNo, KotSno Having SUM(KotPQty) > 0 Order By KotSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
