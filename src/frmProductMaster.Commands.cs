/*
 * Holds the product master's constructor, the loading of its pick lists, two OleDb helpers over
 * the shared GeneralClass.con, and the screen's save, modify, delete, list, show and print
 * actions. Load fills the unit, tax, division and product-mode lists before starting
 * backgroundWorker1. SAVE and MODIFY both take their parameters from ProductValues, whose order
 * must follow ProductColumns. Combo texts are turned into codes by lookup queries, and numeric
 * boxes that fail to parse are stored as 0. StatusCheck decides whether SAVE inserts or hands over
 * to MODIFY.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    // The constructor, the
    // lists' fills, the two query helpers and the ICommon actions.
    public partial class frmProductMaster : Form, ICommon
    {
        string SQL = string.Empty;
        /// <summary>
        /// When true, SAVE forwards to MODIFY; RefreshForm sets it back to false.
        /// </summary>
        bool StatusCheck = false;
        DataTable dtProducts = new DataTable();

        public frmProductMaster()
        {
            InitializeComponent();
        }

        private void frmProductMaster_Load(object sender, EventArgs e)
        {
            fillUnits(); fillTaxes(); fillDivisionMkt(); fillProductMode();
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so values must come in the same
        /// order as the placeholders in SQL1.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object v in values) cmd1.Parameters.AddWithValue("?", v);
            cmd1.ExecuteNonQuery();
        }

        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object v in values) Cmd.Parameters.AddWithValue("?", v);
            DataTable Dt = new DataTable();
            new OleDbDataAdapter(Cmd).Fill(Dt);
            return Dt;
        }

        /// <summary>
        /// Every query passed here must have exactly one placeholder, which takes CompID. Clearing
        /// the items first means any typed or selected text can be lost, so callers restore it when
        /// they need to keep it.
        /// </summary>
        private void fillCombo(ComboBox cb, string sql)
        {
            cb.Items.Clear();
            foreach (DataRow r in SelectionQuery(sql, GeneralClass.CompID).Rows) cb.Items.Add(r[0].ToString());
        }

        private void fillGeneric() { fillCombo(cbGeneric, "Select Generic from mGeneric Where CompId=? order by Generic"); }
        private void fillCompMkt() { fillCombo(cbMkt, "Select CompanyMkt from mCompanyMkt Where CompId=? order by CompanyMkt"); }
        private void fillCompMfg() { fillCombo(cbMfg, "Select CompanyMfg from mCompanyMfg Where CompId=? order by CompanyMfg"); }
        private void fillProductType() { fillCombo(cbType, "Select ProductType from mProductType Where CompId=? order by ProductType"); }
        private void fillCategory() { fillCombo(cbCategory, "Select Category from mCategory Where CompId=? order by Category"); }
        private void fillHsnCodes() { fillCombo(cbHsnCodes, "Select HsnName from mHsn Where CompId=? order by HsnName"); }
        /// <summary>
        /// Both unit combos are filled by the same query, so they offer the same choices.
        /// </summary>
        private void fillUnits() { fillCombo(cbUnit1, "Select Unit from mUnit Where CompId=? order by Unit"); fillCombo(cbUnit2, "Select Unit from mUnit Where CompId=? order by Unit"); }

        private void fillTaxes()
        {
            fillCombo(cbTax, "Select TaxName from mTax Where CompId=? order by TaxName");
            fillCombo(cbTaxSale, "Select TaxName from mTax Where CompId=? order by TaxName");
            fillCombo(cbExcise, "Select ExciseName from mExcise Where CompId=? order by ExciseName");
            fillCombo(cbExciseSale, "Select ExciseName from mExcise Where CompId=? order by ExciseName");
            // Both excise combos come from the same query and have the same count, so checking one
            // list is enough before setting index 0 on both.
            if (cbExcise.Items.Count > 0) { cbExcise.SelectedIndex = 0; cbExciseSale.SelectedIndex = 0; }
        }

        private void fillDivisionMkt()
        {
            cbDivision.Items.Clear();
            // The divisions are filtered by the marketing company text in cbMkt, so
            // cbMkt_SelectedIndexChanged calls this again when a company is picked.
            foreach (DataRow r in SelectionQuery("Select Division from mDivision join mCompanyMkt on mDivision.CompCode=mCompanyMkt.ComMktCode Where mDivision.CompID=? and CompanyMkt=?", GeneralClass.CompID, cbMkt.Text.Trim()).Rows)
                cbDivision.Items.Add(r[0].ToString());
        }

        private void fillProductMode() { fillCombo(cbProdMode, "Select ProductMode from mProductMode Where CompId=? order by ProductMode"); }
        private void fillProductModeAccordingToDivision() { fillProductMode(); }

        private void fillGridBySearch()
        {
            // The search is a prefix match: "Par" becomes "Par%" and matches "Paracetamol".
            // Cleared search text becomes "%", which lists every product of the company.
            dgv1.DataSource = SelectionQuery("Select PrdCode, ProdUsrCode, Product, PackSize, MRP, PurcRate, SaleRate from mProduct Where CompId=? and Product like ? order by Product", GeneralClass.CompID, txtSearch.Text.Trim() + "%");
        }

        private object[] ProductValues()
        {
            // The values must stay in ProductColumns order, 43 entries one for one. Unit, type,
            // marketing company, category, tax, HSN and excise are stored as looked-up codes, but
            // generic and manufacturer are stored as typed text. Flags are stored as the strings
            // "True" and "False", and an empty status becomes "Active".
            return new object[] {
                txtProductCode.Text.Trim(), cbProduct.Text.Trim(), txtPackSize.Text.Trim(),
                Code("Select UntCode from mUnit where Unit=?", cbUnit1),
                Code("Select PtyCode from mProductType where ProductType=?", cbType),
                cbGeneric.Text.Trim(),
                Code("Select ComMktCode from mCompanyMkt where CompanyMkt=?", cbMkt),
                cbMfg.Text.Trim(),
                Code("Select CatCode from mCategory where Category=?", cbCategory),
                Code("Select TaxCode from mTax where TaxName=?", cbTax),
                cbTaxOn.Text, cbTaxMrpType.Text,
                Code("Select TaxCode from mTax where TaxName=?", cbTaxSale),
                cbTaxOnSale.Text, cbTaxMrpTypeSale.Text,
                Num(txtPurRate.Text), Num(txtSaleRate.Text), Num(txtMRP.Text), Num(txtMinQty.Text), Num(txtMaxQty.Text),
                txtRack.Text.Trim(), Num(txtQtyInBox.Text), Num(txtQtyInCase.Text), cbDivision.Text.Trim(), cbProdMode.Text.Trim(),
                Num(txtMarginPer.Text), cbSchedule.Text.Trim(), rbtYes.Checked ? "True" : "False", txtBLLpl.Text.Trim(), txtMomentFee.Text.Trim(),
                Num(txtReorderQty.Text), chkSerialReqrd.Checked ? "True" : "False", txtTarrif.Text.Trim(),
                Code("Select HsnCode from mHsn where HsnName=?", cbHsnCodes),
                Num(txtShelfLife.Text), cbStatus.Text.Trim() == "" ? "Active" : cbStatus.Text.Trim(),
                Code("Select ExcCode from mExcise where ExciseName=?", cbExcise),
                cbExciseOn.Text, cbExciseMRPType.Text,
                Code("Select ExcCode from mExcise where ExciseName=?", cbExciseSale),
                cbExciseOnSale.Text, cbExciseMrpTypeSale.Text,
                Code("Select UntCode from mUnit where Unit=?", cbUnit2) };
        }

        private string Code(string sql, ComboBox name)
        {
            // The name is matched alone and the first row is taken. When no row matches, the code
            // is an empty string.
            DataTable dt = SelectionQuery(sql, name.Text.Trim());
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        /// <summary>
        /// For example, "12.5" gives 12.5, while "abc" or an empty box gives 0.
        /// </summary>
        private static decimal Num(string s) { decimal d; return decimal.TryParse(s, out d) ? d : 0; }

        const string ProductColumns = "ProdUsrCode, Product, PackSize, UntCode, PtyCode, Generic, CompMkt, CompMfg, CatCode, TaxCode, TaxOn, TaxMrpType, TaxCodeS, TaxOnS, TaxMrpTypeS, PurcRate, SaleRate, MRP, MinQty, MaxQty, RackNo, QtyBox, QtyCase, Division, ProductMode, MinMarginPer, Schedule, Narcotic, BLLPL, MomentFee, ReorderQty, SerialNo, Tarrif, HsnCode, ShelfLife, PrdStatus, ExcCode, ExciseOn, ExciseMrpType, ExcCodeS, ExciseOnS, ExciseMrpTypeS, UntCode2";

        public void SAVE()
        {
            if (StatusCheck) { MODIFY(); return; }
            if (cbProduct.Text.Trim() == "") { MessageBox.Show("Please Enter Product Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // a product picked from the list (cbProduct_Leave's test) is one already saved
            if (cbProduct.SelectedIndex >= 0) { MessageBox.Show("Product already exists", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // Max is taken across every company. The code is "PRD" plus a number, so Substring(3)
            // drops the prefix.
            DataTable dt = SelectionQuery("Select max(PrdCode) from mProduct");
            string last = dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
            // For example, a highest code of "PRD100041" gives "PRD100042". On an empty table
            // max() is NULL, which prints as nothing, so numbering starts at "PRD100001".
            string code = "PRD" + (last == "" ? 100001 : Convert.ToInt32(last.Substring(3)) + 1);
            // CompId and PrdCode lead to match the two columns named before ProductColumns, giving
            // 45 values for 45 placeholders.
            object[] v = new object[] { GeneralClass.CompID, code }.Concat(ProductValues()).ToArray();
            InsUpDeleCall("Insert into mProduct (CompId, PrdCode, " + ProductColumns + ") values (" + string.Join(", ", Enumerable.Repeat("?", v.Length)) + ")", v);
            txtCode.Text = code;
            MessageBox.Show("Product Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            RefreshForm();
        }

        public void MODIFY()
        {
            if (txtCode.Text.Trim() == "") return;
            // The key values go last because the WHERE placeholders follow the 43 SET
            // placeholders.
            object[] v = ProductValues().Concat(new object[] { txtCode.Text.Trim(), GeneralClass.CompID }).ToArray();
            // Splitting on commas and trimming turns the column list into "ProdUsrCode=?,
            // Product=?, …".
            InsUpDeleCall("Update mProduct Set " + string.Join(", ", ProductColumns.Split(',').Select(c => c.Trim() + "=?")) + " Where PrdCode=? and CompId=?", v);
            MessageBox.Show("Product Modified", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            RefreshForm();
        }

        public void DELETE()
        {
            if (txtCode.Text.Trim() == "") return;
            if (MessageBox.Show("Are you sure to Delete?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            InsUpDeleCall("Delete from mProduct Where PrdCode=? and CompId=?", txtCode.Text.Trim(), GeneralClass.CompID);
            RefreshForm();
        }

        public void RefreshForm()
        {
            StatusCheck = false;
            // this.Controls holds only the form's direct children, so text boxes inside panels or
            // group boxes keep their text.
            foreach (Control c in this.Controls)
                if (c is TextBox) c.Text = "";
            txtQtyInBox.Enabled = true; chkSerialReqrd.Enabled = true;
            fillDtProducts();
            cbProduct.Text = null;
        }

        public void LIST() { txtSearch.Text = ""; fillGridBySearch(); dgv1.Visible = true; }

        public void SHOW()
        {
            // Cell 0 holds PrdCode because fillGridBySearch lists that column first.
            if (dgv1.CurrentRow != null) fillProductDetailforModify(dgv1.CurrentRow.Cells[0].Value.ToString());
        }

        public void PRINT()
        {
            // The chosen format only takes effect when Enter is pressed in cbPrintFormat, which is
            // handled in cbPrintFormat_KeyDown.
            panelPrint.Visible = true;
            cbPrintFormat.SelectedIndex = 0;
            cbPrintFormat.Focus();
        }

        public void CLOSE() { this.Close(); }
    }
}
