/*
 * Handles product lookup and line entry on the stock receipt form. Typing in txtProduct fills
 * dgvProductDetails with matching active products and their stock balance. Moving through that
 * list stores the highlighted product in PrdName and CodePrd, and those fields are what
 * fillLastTrans and fillProductDetails read when a product is confirmed. Enter then moves focus to
 * batch or quantity, and PageDown hands the entry to AddProduct. The Leave handlers turn empty
 * numeric boxes into "0" so the later Convert calls get a number, and the receipt date is checked
 * against the financial year.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmStockReceive : Form, ICommon
    {
        #region global var
        /// <summary>
        /// These fields are static, so they are shared by every open instance of frmStockReceive
        /// rather than kept per form.
        /// </summary>
        static int rno = 0;
        /// <summary>
        /// rownotax and rownoexc are both set to the grid row index when a dgv1 line is opened for
        /// editing by double-click.
        /// </summary>
        static int rownotax = 0;
        static int rownoexc = 0;
        static float TaxT = 0; static float TaxTo = 0; static float excT = 0; static float excTo = 0;

        static float cCostOth = 0;
        /// <summary>
        /// Set only while dgvProductDetails_KeyPress writes the chosen name into txtProduct, so
        /// that RowEnter events raised by the list refresh do not overwrite PrdName and CodePrd.
        /// </summary>
        static bool PrdTxtChngCheck = false;

        #endregion
        #region txtProduct Events
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When F6 has switched to search by product code, typing does not query the list,
                // and Enter looks the code up instead.
                if (ProdCodeWiseSearch == false)
                {
                    DataTable dt; DataRow dr;


                    // Eight query variants come from three switches: a second unit (the unit name
                    // is joined from mUnit through UntCode2), all companies (index 0) or the one
                    // in cbCompany, and whether joint masters need a CompId filter. Each variant
                    // is a prefix match on Product with quotes doubled.
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            // Balance is total purchased minus total sold from tProductLedger.
                            // Because of the left join, a product with no ledger rows still
                            // appears, with a null Balance.
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CompanyMkt as Company, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit as Unit,  QtyBox, PrdCode from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Join mUnit on V_ProMas.UntCode2=mUnit.UntCode Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            else
                                SQL = " Select CompanyMkt as Company, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit as Unit,  QtyBox, PrdCode from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Join mUnit on V_ProMas.UntCode2=mUnit.UntCode Where V_ProMas.CompId='" + GeneralClass.CompID + "' and  Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        }
                        else
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CompanyMkt as Company, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit as Unit,  QtyBox, PrdCode from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Join mUnit on V_ProMas.UntCode2=mUnit.UntCode Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";

                            else
                                SQL = " Select CompanyMkt as Company, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, mUnit.Unit as Unit,  QtyBox, PrdCode from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Join mUnit on V_ProMas.UntCode2=mUnit.UntCode Where V_ProMas.CompId='" + GeneralClass.CompID + "' and  Product like '" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        }
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CompanyMkt as Company, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, Unit, QtyBox, PrdCode  from V_ProMas left join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'   Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            else
                                SQL = " Select CompanyMkt as Company, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, Unit, QtyBox, PrdCode  from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Where V_ProMas.CompId='" + GeneralClass.CompID + "' and  Product like '" + txtProduct.Text.Replace("'", "''") + "%' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";

                        }
                        else
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CompanyMkt as Company, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, Unit, QtyBox, PrdCode  from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Where Product like '" + txtProduct.Text.Replace("'", "''") + "%' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            else
                                SQL = " Select CompanyMkt as Company, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, Unit, QtyBox, PrdCode  from V_ProMas Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  Where V_ProMas.CompId='" + GeneralClass.CompID + "' and  Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and PrdStatus='Active' Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";

                        }
                    }
                    // An empty result leaves the previous DataSource bound and only hides the
                    // grids. The column settings below then apply to the old columns, and if the
                    // grid has none the index error is swallowed by the empty catch.
                    dt = SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        // A blank row is appended at the end. Enter in the list moves the current
                        // row down before KeyPress runs, so this row lets the last real product be
                        // picked at Index − 1.
                        dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dt;
                    }
                    else { dgvProductDetails.Visible = false; dgvLastTranDetails.Visible = false; }
                    dgvProductDetails.Columns[0].Width = 110;
                    dgvProductDetails.Columns[1].Width = 450;
                    dgvProductDetails.Columns[2].Width = 90;
                    dgvProductDetails.Columns[3].Width = 90;
                    dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvProductDetails.Columns[4].Width = 70;
                    dgvProductDetails.Columns[5].Width = 70;
                    dgvProductDetails.Columns[6].Width = 70;

                    // QtyBox and PrdCode stay in the data but are hidden. PrdCode is still read by
                    // index 6 in RowEnter and KeyPress.
                    dgvProductDetails.Columns[5].Visible = false;
                    dgvProductDetails.Columns[6].Visible = false;
                }
                else
                {
                    dgvProductDetails.Visible = false; dgvLastTranDetails.Visible = false;
                }
            }
            catch (Exception ) { }
        }
        
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                // An empty box skips loading entirely. Otherwise CodePrd must already hold a valid
                // code, because fillProductDetails reads Rows[0] and throws into the empty catch
                // when nothing is found.
                if (txtProduct.Text.Trim() != "")
                {
                    fillLastTrans();

                    fillProductDetails(CodePrd);
                    if (!GeneralClass.MultipleSaleOfSingleBatch)
                    {
                        // The duplicate check runs only once the list is closed. The loop stops
                        // before the last grid row, and it warns once, with a 1-based row number,
                        // for the first row holding the same product code.
                        if (!dgvProductDetails.Visible)
                        {
                            for (int i = 0; i < dgv1.RowCount - 1; i++)
                            {
                                if (dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                                {
                                    MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {


        }
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                // Down moves focus into the list and selects the product-name cell of the current
                // row.
                dgvProductDetails.Focus();
                if (dgvProductDetails.CurrentRow != null)
                    dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmProductMaster = new frmProductMaster();
                // F2 opens the product master as a sibling MDI child, so products can be added
                // without leaving this form.
                frmProductMaster.MdiParent = this.MdiParent; frmProductMaster.Show();
            }

            else if (e.KeyData == Keys.Escape)
            {
                dgvProductDetails.Visible = false; RowEditMode = false;

            }
            else if (e.KeyData == Keys.F6)
                ProdCodeWiseSearch = !ProdCodeWiseSearch;

            else if (e.KeyData == Keys.Return)
            {
                // In code mode the typed text is a user product code. A match replaces the text
                // with the product name and sets CodePrd, and no match returns before any focus
                // change.
                if (ProdCodeWiseSearch)
                {
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + txtProduct.Text.Replace("'", "''") + "' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        txtProduct.Text = dt.Rows[0][0].ToString();
                        CodePrd = dt.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information); txtProduct.Focus();
                        return;


                    }

                }
                else
                    txtProduct.Text = PrdName;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtProduct.Focus();
                }
                else
                {
                    dgvProductDetails.Visible = false;
                    // With automatic batches, entry skips the batch box and goes straight to
                    // quantity.
                    if (GeneralClass.AutoBatchReqrd == "False") txtBatchNo.Focus(); else txtQty.Focus();
                    String MaxQty = GeneralClass.FindCode("Select MaxQty from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "'", "mProduct");
                    // MaxQty must parse as a number, because this Convert is outside any try. Zero
                    // means no limit. For example, MaxQty 100 with a listed Balance of 120 shows
                    // the warning.
                    if (Convert.ToSingle(MaxQty) != 0)
                    {
                        // The balance check needs the list row, so it is skipped in code mode and
                        // when Balance is null.
                        if (!ProdCodeWiseSearch && dgvProductDetails.CurrentRow != null && !(dgvProductDetails.CurrentRow.Cells[3].Value is DBNull))
                        {
                            if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) > Convert.ToSingle(MaxQty))
                                MessageBox.Show("Product Crossed Max. Level = " + MaxQty);

                        }
                    }
                }
            }
        }

        private void fillLastTrans()
        {
            // Columns are removed and added again on every call, so the fixed indexes below always
            // match the seven columns added here.
            dgvLastTranDetails.Rows.Clear(); dgvLastTranDetails.Columns.Clear();
            dgvLastTranDetails.Visible = true;
            // Shows up to 10 earlier receipts of CodePrd for the current company, newest invoice
            // date first.
            SQL = " Select Top 10 Party,StrInvoiceNo,StrInvoiceDate,StrBatch,StrMRP,StrRate,StrFree from tStockReceiveDetail join V_ProMas on  tStockReceiveDetail.StrPrdCode=V_ProMas.PrdCode join tStockReceive on tStockReceiveDetail.StrStRecNo=tStockReceive.StrStRecNo join V_ParMas on  tStockReceive.StrLdgCode=V_ParMas.LdgCode where PrdCode='" + CodePrd.Replace("'", "''") + "' and tStockReceiveDetail.CompID='" + GeneralClass.CompID + "' Order By StrInvoiceDate Desc ";
            DataTable dt = SelectionQuery(SQL);
            dgvLastTranDetails.Columns.Add("Party", "Party");
            dgvLastTranDetails.Columns.Add("Invoice", "Invoice No");
            dgvLastTranDetails.Columns.Add("Date", "Date");
            dgvLastTranDetails.Columns.Add("Batch", "Batch No.");
            dgvLastTranDetails.Columns.Add("MRP", "M.R.P.");
            dgvLastTranDetails.Columns.Add("Rate", "Purc.Rate");
            dgvLastTranDetails.Columns.Add("Free", "Deal");
            dgvLastTranDetails.Columns[0].Width = 465;
            dgvLastTranDetails.Columns[1].Width = 100;
            dgvLastTranDetails.Columns[2].Width = 100;
            dgvLastTranDetails.Columns[3].Width = 100;
            dgvLastTranDetails.Columns[4].Width = 90;
            dgvLastTranDetails.Columns[5].Width = 90;
            dgvLastTranDetails.Columns[6].Width = 90;
            dgvLastTranDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLastTranDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgvLastTranDetails.Rows.Add();
                dgvLastTranDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                dgvLastTranDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                DateTime tDt = Convert.ToDateTime(dt.Rows[i][2]);
                // The date is built as day/month/year without zero padding.
                string sDate = tDt.Day + "/" + tDt.Month + "/" + tDt.Year;
                dgvLastTranDetails.Rows[i].Cells[2].Value = sDate;
                dgvLastTranDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                dgvLastTranDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                dgvLastTranDetails.Rows[i].Cells[5].Value = dt.Rows[i][5];
                dgvLastTranDetails.Rows[i].Cells[6].Value = dt.Rows[i][6];
            }
        }

        private void fillProductDetails(String PRDCODE)
        {
            // The query filters on the CodePrd field, not on the PRDCODE argument. The column
            // indexes below follow this select list.
            SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, Product, SerialNo from V_ProMas Where PrdCode = '" + CodePrd.Replace("'", "''") + "' ";

            DataTable dtprd = SelectionQuery(SQL);
            // CodePrd is rewritten with the code read back from the row.
            CodePrd = dtprd.Rows[0][0].ToString();
            txtUnit.Text = dtprd.Rows[0][1].ToString();
            cbProductTax.Text = dtprd.Rows[0][3].ToString();
            cbTaxOn.Text = dtprd.Rows[0][4].ToString();
            cbTaxMrpType.Text = dtprd.Rows[0][5].ToString();
            cbProductExcise.Text = dtprd.Rows[0][6].ToString();
            // Tax percentages are filled only when tax is per product. First throws if the
            // product's tax name is missing from dtTaxMasters, and that exception goes to the
            // caller's catch.
            if (GeneralClass.CompTaxType == "PROD")
            {
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
                // Under GST the excise percent is fixed at 0 and no excise lookup is done.
                if (GeneralClass.TaxPattern != "GST")
                {
                    txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                }
                else
                    txtProductExcise.Text = "0";
            }
            cbExciseOn.Text = dtprd.Rows[0][7].ToString();
            cbExciseMRPType.Text = dtprd.Rows[0][8].ToString();
            txtMRP.Text = dtprd.Rows[0][9].ToString();
            txtRate.Text = dtprd.Rows[0][10].ToString();
            // Blank MRP and rate become "0.00" so later float conversions succeed.
            if (txtMRP.Text == "") txtMRP.Text = "0.00";
            if (txtRate.Text == "") txtRate.Text = "0.00";
            PrdSerNoReq = dtprd.Rows[0]["SerialNo"].ToString();
            // For a serial-numbered product each line is a single unit, so quantity is forced to 1
            // and free to 0. txtQty_Leave enforces the same rule.
            if (PrdSerNoReq == "True")
            {
                txtQty.Text = "1"; txtFree.Text = "0";
            }
            lblProductWithPack.Text = dtprd.Rows[0][11].ToString() + " - " + dtprd.Rows[0][2].ToString();
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the text box and closes the list without changing the
            // tracked product.
            if (e.KeyData == Keys.Escape) { txtProduct.Focus(); dgvProductDetails.Visible = false; }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmProductMaster = new frmProductMaster();
                frmProductMaster.MdiParent = this.MdiParent; frmProductMaster.Show();
            }
        }

        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter has already moved the current row down by one, so the row above is the one
                // the user confirmed.
                int CurrentRow = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[CurrentRow - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[CurrentRow - 1].Cells[6].Value.ToString();
                fillLastTrans();
                fillProductDetails(CodePrd);
                // Setting txtProduct.Text raises TextChanged, which rebinds the list and fires
                // RowEnter on its first row. The flag stops that from replacing the chosen
                // product.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName; dgvProductDetails.Visible = false; PrdTxtChngCheck = false;
                // Focus goes to the batch box here even when automatic batches are on, unlike the
                // Enter path in txtProduct_KeyDown.
                txtBatchNo.Focus();
            }
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row index −1 (the header) is ignored. On the blank trailing row the DBNull cells
            // give empty strings, which clears PrdName and CodePrd.
            if (e.RowIndex >= 0)
            {
                if (!PrdTxtChngCheck)
                {
                    PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                    CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                }
            }
        }
        #endregion
        #region cbCompany Events
        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }

        private void cbCompany_Enter(object sender, EventArgs e)
        {
            // Entering the company box opens its dropdown and resets it to index 0, which the
            // product query treats as all companies.
            cbCompany.DroppedDown = true; cbCompany.SelectedIndex = 0;
        }
        #endregion
        #region txt Events
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting a space and then an empty string raises TextChanged even when the box is
            // already empty. For txtProduct this runs the search with an empty prefix, which lists
            // every active product.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }
        private void tabProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.PageDown)
            {
                if (txtProduct.Text != "")
                {
                    // txtQty must hold a number here. txtQty_Leave turns an empty box into "0",
                    // but other text makes Convert throw, since this handler has no catch.
                    if (Convert.ToSingle(txtQty.Text) > 0 && txtBatchNo.Text != "")
                        AddProduct();
                    else
                        MessageBox.Show("Check Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                { MessageBox.Show("Please Select Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); txtProduct.Focus(); }
                // Focus returns to the product box whether or not the line was added.
                txtProduct.Focus();
            }
        }

        private void txtQty_Leave(object sender, EventArgs e)
        {
            if (txtQty.Text.Trim() == "") txtQty.Text = "0";
            // Runs after the empty-to-0 step, so a serial-numbered product always ends with
            // quantity 1 and free 0, whatever was typed.
            if (PrdSerNoReq == "True")
            {
                txtQty.Text = "1"; txtFree.Text = "0";
            }
        }

        private void txtCase_Leave(object sender, EventArgs e)
        {
            if (txtCase.Text.Trim() == "") txtCase.Text = "0";
        }

        private void txtFree_Leave(object sender, EventArgs e)
        {
            if (txtFree.Text.Trim() == "") txtFree.Text = "0";
        }

        private void txtDisc_Leave(object sender, EventArgs e)
        {
            if (txtDisc.Text.Trim() == "") txtDisc.Text = "0";
        }

        private void txtMRP_Leave(object sender, EventArgs e)
        {
            if (txtMRP.Text.Trim() == "") txtMRP.Text = "0";
        }

        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (txtRate.Text.Trim() == "") txtRate.Text = "0";
        }

        private void dtpStRec_Leave(object sender, EventArgs e)
        {
            // A date past the financial year end is first pulled back to the year end without a
            // message.
            if (dtpStRec.Value > GeneralClass.FinyrEnd)
                dtpStRec.Value = GeneralClass.FinyrEnd;
            DateTime FinSt = GeneralClass.FinYrSt;
            DateTime buDtEnd = GeneralClass.LimitEndDate;
            // The range check uses FinYrSt and LimitEndDate. A date outside it only shows a
            // message and takes focus back, and the date value itself is not changed.
            if (dtpStRec.Value < FinSt || dtpStRec.Value > buDtEnd)

            {
                MessageBox.Show("Enter Date between " + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "'  and '" + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' ");
                dtpStRec.Focus();
            }
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking in the line grid closes the product list.
            dgvProductDetails.Visible = false;
        }

        #endregion txt Events
    }
}
