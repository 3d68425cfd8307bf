/*
 * Edits a product's formula, which is a header with the finished product and its base quantity
 * plus a grid of raw materials and their quantities. The class fills in MfgEntryBase's overridable
 * steps: masters, clearing, validation, writing, deleting, opening and listing. The constructor
 * passes the title, the "FRM/" prefix, the header table and its serial column to the base.
 * AddMaterial keeps one grid row per material code. Validation rejects a second formula for a
 * product that already has one.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Formula: a finished product's bill of materials (tPrnFormulation, FRM/0001
    /// …): the raw materials and their quantities (tPrnFormulationDetails) for FrmBaseQty of the
    /// product made. One formula a product; job card approval (frmPrintingJobCardApproveAndIssue)
    /// works the quantities to issue out of it.
    /// </summary>
    public partial class frmPrintingFormulations : MfgEntryBase
    {
        public frmPrintingFormulations() : base("Formula", "FORMULA", "FRM/", "tPrnFormulation", "FrmSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            // Both pickers draw on the same product list, so any product can be chosen as a raw
            // material.
            fillProducts(cbProduct, cbMaterial);
        }

        protected override void ClearEntry()
        {
            cbProduct.Text = "";
            // By default the material quantities are for one unit of the finished product.
            txtBaseQty.Text = "1";
            cbMaterial.Text = "";
            txtQty.Text = "";
        }

        /// <summary>
        /// If a material is added again, its row's quantity is replaced, not added to. With X
        /// already at 5, adding X with 3 leaves X at 3. A bad material name or a quantity of zero
        /// or less shows a warning and leaves the inputs as they were.
        /// </summary>
        private void AddMaterial()
        {
            string code = ProductCode(cbMaterial.Text);
            if (code == "" || Dec(txtQty.Text) <= 0)
            {
                MessageBox.Show("Check Product/Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataGridViewRow there = dgv1.Rows.Cast<DataGridViewRow>().FirstOrDefault(g => g.Cells["DcPrdCode"].Value.ToString() == code);
            if (there != null)
                there.Cells["DcQty"].Value = Dec(txtQty.Text);
            else
                dgv1.Rows.Add(cbMaterial.Text.Trim(), Dec(txtQty.Text), code);
            // The inputs are cleared and focus goes back to the material picker, ready for the
            // next line.
            cbMaterial.Text = "";
            txtQty.Text = "";
            cbMaterial.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddMaterial();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                AddMaterial();
        }

        /// <summary>
        /// The checks run in order and the first failure throws, with its message as the text.
        /// </summary>
        protected override void Validation()
        {
            string code = ProductCode(cbProduct.Text);
            if (code == "")
                throw new Exception("Select Finished Product Properly");
            if (Dec(txtBaseQty.Text) <= 0)
                throw new Exception("Check Base Quantity");
            if (dgv1.Rows.Count == 0)
                throw new Exception("No Item Added");
            // The duplicate check covers the whole company across all financial years. When an
            // entry is open (StatusCheck), its own number is excluded, so saving it again does not
            // clash with itself. On a new entry, every existing formula of the product counts.
            if (Query(" Select FrmNo from tPrnFormulation Where FrmFinPrdCode=? and CompId=? and FrmNo<>? ", code, GeneralClass.CompID, StatusCheck ? txtNo.Text.Trim() : "").Rows.Count > 0)
                throw new Exception("Formula Already Exists For " + cbProduct.Text.Trim());
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            Exec(cmd, " Insert into tPrnFormulation (CompId, FnYrCode, FrmSno, FrmNo, FrmDate, FrmFinPrdCode, FrmBaseQty) Values (?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, Sno, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), ProductCode(cbProduct.Text), Dec(txtBaseQty.Text));
            // The quantity is read back from the grid cell, so edits made directly in the Qty
            // column are saved.
            foreach (DataGridViewRow g in dgv1.Rows)
                Exec(cmd, " Insert into tPrnFormulationDetails (FrmPrdCode, FrmQty, CompId, FnYrCode, FrmNo) Values (?, ?, ?, ?, ?) ",
                    g.Cells["DcPrdCode"].Value.ToString(), Dec(g.Cells["DcQty"].Value), GeneralClass.CompID, GeneralClass.FnYrCode, txtNo.Text.Trim());
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // The detail rows are removed before their header, and both are matched on number,
            // company and year.
            Exec(cmd, " Delete from tPrnFormulationDetails Where FrmNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnFormulation Where FrmNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select FrmSno, FrmDate, FrmFinPrdCode, FrmBaseQty from tPrnFormulation Where FrmNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Sno is restored from the stored row so that saving again keeps the same serial.
            Sno = Convert.ToInt32(dt.Rows[0]["FrmSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["FrmDate"]);
            cbProduct.Text = ProductName(dt.Rows[0]["FrmFinPrdCode"].ToString());
            txtBaseQty.Text = dt.Rows[0]["FrmBaseQty"].ToString();
            foreach (DataRow r in Query(" Select FrmPrdCode, FrmQty from tPrnFormulationDetails Where FrmNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgv1.Rows.Add(ProductName(r["FrmPrdCode"].ToString()), r["FrmQty"], r["FrmPrdCode"]);
        }

        protected override DataTable ListRows()
        {
            // Lists only the current company and year, newest serial first.
            return Query(" Select FrmNo as FormulaNo, FrmDate as Date, Product, FrmBaseQty as BaseQty from tPrnFormulation Join V_ProMas on tPrnFormulation.FrmFinPrdCode=V_ProMas.PrdCode "
                + " Where tPrnFormulation.CompId=? and tPrnFormulation.FnYrCode=? Order By FrmSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
