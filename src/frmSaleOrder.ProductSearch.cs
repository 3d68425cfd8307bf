/*
 * Handles product entry on the sale order form. Typing in the product box runs a prefix search
 * that fills dgvProductDetails with matching active products and their stock balance. Moving
 * through that grid keeps the shared fields PrdName and CodePrd pointing at the highlighted row,
 * and Enter loads that product's unit, pack, tax, excise, MRP and rate through fillProductDetails.
 * Enter then steps focus through quantity, free, discount, MRP and rate to the remarks, skipping
 * disabled boxes. Enter in the second remark hands the row to ProdRowAddModify. The file also
 * holds a decimal-only key filter, type-ahead search for dgvList and the tax combo handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleOrder : Form, ICommon
    {
        /// <summary>
        /// Stores the index of the party grid's current row in RowNoforDgvParty each time a row is
        /// left.
        /// </summary>
        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }

        /// <summary>
        /// Key filter for numeric boxes that allows control keys, digits and at most one dot, with
        /// two decimal places.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && ((e.KeyChar != '.')))
                e.Handled = true;
            // Rejects a second dot when the text already has one.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            string txt = (sender as TextBox).Text;
            String[] split = txt.Split('.');
            int SelIndex = (sender as TextBox).SelectionStart;
            // Control keys such as Backspace skip the decimal-place limit. A digit typed after the
            // dot is blocked once two decimals exist: with "12.34" and the caret at 5, the dot
            // sits at index 2, which is before the caret, and split[1] is "34", so the key is
            // dropped. With the caret at 1, "9" is still accepted and gives "192.34".
            if (!char.IsControl(e.KeyChar))
                if (txt.IndexOf('.') < SelIndex && split.Length > 1)
                {
                    if (split[1].Length == 2)
                    {
                        e.Handled = true;
                    }
                }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox Txt = sender as TextBox;
            Txt.Name = (sender as TextBox).Name;
            Txt.Text = (sender as TextBox).Text;

            // A blank or whitespace-only box is turned into "0", so the field always holds a
            // number after focus leaves.
            if (Txt.Text.Trim() == "") Txt.Text = "0";
        }

        /// <summary>
        /// Opens the list and resets it to index 0, which the product search treats as "no company
        /// filter".
        /// </summary>
        private void cbCompany_Enter(object sender, EventArgs e)
        {
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting a space and then clearing it changes Text twice, so txtProduct_TextChanged
            // runs with an empty prefix and lists every active product even though the box was
            // already empty.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
            // Hides the remarks panel that txtRate_KeyDown shows on Enter.
            pnlProductDetails.Visible = false;
        }

        /// <summary>
        /// Down moves into the match grid with the product-name cell selected. F2 opens the product
        /// master as a sibling MDI child. Escape hides the grid and clears flag.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvProductDetails.Focus();
                dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else
                if (e.KeyData == Keys.F2)
                {
                    frmProductMaster PMaster = new frmProductMaster();
                    PMaster.MdiParent = this.MdiParent;
                    PMaster.Show();
                }
                else
                    if (e.KeyData == Keys.Escape)
                    {
                        dgvProductDetails.Visible = false;
                        flag = false;
                    }
        }

        /// <summary>
        /// On Enter the typed text is replaced by PrdName, the name of the last highlighted grid
        /// row, so a partial prefix becomes the full name. A blank name or "-" counts as no
        /// selection, and the blank row appended to the match list gives an empty name.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Text = PrdName;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    dgvProductDetails.Visible = false;
                    txtQty.Focus();
                    // Loads the selected product's details using the code kept with PrdName by the
                    // grid handlers.
                    fillProductDetails(CodePrd);
                }
            }
        }

        private void txtProduct_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null is returned unchanged.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Loads one product by code and copies its fields into the entry controls. Columns are
        /// read by position, so the select list order must stay: 0 PrdCode, 1 Unit, 2 PackSize, 3
        /// TaxCodeS, 4 TaxOnS, 5 TaxMrpTypeS, 6 ExcCodeS, 7 ExciseOnS, 8 ExciseMrpTypeS, 9 Mrp, 10
        /// Product, 12 ProductType. If the code matches no row, Rows[0] throws out of this method
        /// uncaught.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, "
                + " Product, SerialNo, ProductType, QtyBox, SaleRate from V_ProMas where PrdCode = '" + SqlLiteral(PRDCODE) + "' ";

            DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);
            CodePrd = dt.Rows[0][0].ToString();
            UnitName = dt.Rows[0][1].ToString();
            PackSize = dt.Rows[0][2].ToString();
            CodeOfPrdTax = dt.Rows[0][3].ToString();

            // First throws when no tax code matches. In that case the combo is cleared and the
            // rate is set to 0.
            try
            {
                cbProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select(d => d["TaxName"].ToString()).First();
            }
            catch (Exception ex)
            {
                cbProductTax.Text = "";
            }
            try
            {
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == CodeOfPrdTax).Select(d => d["TaxPer"].ToString()).First();
            }
            catch (Exception ex)
            {
                txtProductTax.Text = "0";
            }

            cbTaxOn.Text = dt.Rows[0][4].ToString();
            cbTaxMrpType.Text = dt.Rows[0][5].ToString();
            CodeOfPrdExc = dt.Rows[0][6].ToString();
            try
            {
                // Excise name is matched on trimmed codes. If nothing matches, the combo keeps
                // whatever text it had before.
                cbProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString().Trim() == CodeOfPrdExc.Trim()).Select(d => d["ExciseName"].ToString()).First();
            }
            catch (Exception ex)
            {
            }
            try
            {
                // This lookup compares codes untrimmed. When nothing matches, txtProductExcise
                // keeps its previous value rather than being reset.
                txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == CodeOfPrdExc).Select(d => d["TaxPer"].ToString()).First();
            }
            catch (Exception ex)
            {
            }
            cbExciseOn.Text = dt.Rows[0][7].ToString();
            cbExciseMRPType.Text = dt.Rows[0][8].ToString();
            txtMRP.Text = dt.Rows[0][9].ToString();
            txtRate.Text = dt.Rows[0]["SaleRate"].ToString();
            // A null MRP reads as an empty string, so it defaults to "0.00".
            if (txtMRP.Text == "") txtMRP.Text = "0.00";

            // The setting is compared as the string "True". In that case the label reads e.g.
            // "Syrup - 100ml (Liquid)", otherwise "Syrup - 100ml".
            if (GeneralClass.ProdTypeReqrd == "True")
                lblProductWithPack.Text = dt.Rows[0][10].ToString() + " - " + dt.Rows[0][2].ToString() + " (" + dt.Rows[0][12].ToString() + ")";
            else
                lblProductWithPack.Text = dt.Rows[0][10].ToString() + " - " + dt.Rows[0][2].ToString();

            // Assigning a different name here raises txtProduct_TextChanged, which reruns the
            // product search.
            txtProduct.Text = dt.Rows[0][10].ToString();
            CodePrd = dt.Rows[0][0].ToString();
            if (txtMRP.Text == "") txtMRP.Text = "0.00";
            if (txtRate.Text == "") txtRate.Text = "0.00";
            try
            {
                // When the cached dtProducts holds exactly one row for the code, the label is
                // rebuilt with its Category. Single throws on zero or duplicate matches, and the
                // label built above is kept.
                DataRow dR = dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd).Single();
                lblProductWithPack.Text = dR["Product"].ToString() + " - " + dR["PackSize"].ToString() + " ( " + dR["Category"].ToString() + " )";
            }
            catch (Exception ex)
            {
            }

            // Optional override of the sale rate with a rate stored for this product type and
            // party. Each returned rate above zero replaces txtRate, so with several rows the last
            // positive one wins. Zero or negative rates leave SaleRate in place.
            if (GeneralClass.PartyWiseTypeWiseRateReqrd == "True")
            {
                SQL = " Select PtwrRate from mPartyWiseTypeWiseRate Join mProduct on mPartyWiseTypeWiseRate.PtwrPtyCode=mProduct.PtyCode "
                   + " Where PrdCode=? and PtwrLdgCode=? ";

                OleDbCommand cmd3 = new OleDbCommand(SQL, GeneralClass.con);
                cmd3.CommandType = CommandType.Text;
                // OleDb binds "?" placeholders by position, so these two parameters must stay in
                // the same order as in the Where clause. Null codes are sent as empty strings.
                cmd3.Parameters.AddWithValue("?", CodePrd ?? "");
                cmd3.Parameters.AddWithValue("?", CodeParty ?? "");
                OleDbDataReader dr3 = cmd3.ExecuteReader();
                if (dr3.HasRows)
                {
                    while (dr3.Read())
                    {
                        if (Convert.ToSingle(dr3.GetValue(0)) > 0) txtRate.Text = dr3.GetValue(0).ToString();
                    }
                }
                dr3.Close();
            }
        }

        /// <summary>
        /// Builds one of eight search queries from three switches. SecondUnitReqrd picks the
        /// balance formula and unit join, a JointMastersReqrd value other than "False" adds the
        /// CompId filter, and company index 0 drops the CompanyMkt filter. Products are matched by
        /// name prefix with LIKE 'text%', and only active ones are returned.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DataTable dt;
                string productText = SqlLiteral(txtProduct.Text);
                string companyText = SqlLiteral(cbCompany.Text);
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // In second-unit mode purchases are scaled by QtyBox before sales are
                        // subtracted. For example, 3 boxes bought at QtyBox 12 with 20 sold gives
                        // 3*12-20 = 16. The left join keeps products with no ledger rows in the
                        // list.
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas  "
                                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                + " Where Product like '" + productText + "%' and PrdStatus='Active' Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        else
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas  "
                                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                + " Where CompanyMkt='" + companyText + "' and Product like '" + productText
                                + "%' and PrdStatus='Active'  Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas  "
                                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                + " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and Product like '" + productText
                                + "%' and PrdStatus='Active'  Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                        else
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas  "
                                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                + " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and CompanyMkt='" + companyText + "' and Product like '" + productText
                                + "%' and PrdStatus='Active'  Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                    }
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger "
                                + " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where Product like '" + productText + "%' and PrdStatus='Active'  group by Product,CompanyMkt, PackSize, Unit,QtyBox,PrdCode Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger "
                                + " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where CompanyMkt='" + companyText + "' and  Product like '" + productText + "%'  and PrdStatus='Active' Group by Product,CompanyMkt, PackSize, Unit,QtyBox,PrdCode Order By Product ";
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger "
                                + " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where V_ProMas.CompId='" + GeneralClass.CompID + "' and Product like '" + productText + "%'  and PrdStatus='Active' Group by Product,CompanyMkt, PackSize, Unit,QtyBox,PrdCode Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger "
                                + " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where V_ProMas.CompId='" + GeneralClass.CompID + "' and CompanyMkt='" + companyText + "' and  Product like '" + productText + "%'  and PrdStatus='Active' Group by Product,CompanyMkt, PackSize, Unit,QtyBox,PrdCode Order By Product ";
                    }
                }

                // Result columns are CompanyMkt, Product, PackSize, bal, Unit, QtyBox, PrdCode in
                // every branch, and the grid setup below depends on that order.
                dt = SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {
                    // A blank row is appended after the matches. Enter in the grid moves the
                    // current row down before the KeyPress handler runs, which then reads RIndex -
                    // 1, so the blank row lets the last real product be chosen.
                    DataRow dR = dt.NewRow();
                    dt.Rows.InsertAt(dR, dt.Rows.Count);
                    dgvProductDetails.Visible = true;
                    dgvProductDetails.DataSource = dt;
                }
                else
                {
                    dgvProductDetails.Visible = false;
                }

                // Fixes widths and headers by column position. QtyBox and PrdCode are hidden but
                // stay in the grid, because PrdCode is read from cell 6. Any error here or in the
                // query is swallowed and the grid keeps its previous state.
                dgvProductDetails.Columns[0].Width = 110;
                dgvProductDetails.Columns[0].HeaderText = "Company";
                dgvProductDetails.Columns[1].Width = 450;
                dgvProductDetails.Columns[1].HeaderText = "Product";
                dgvProductDetails.Columns[2].Width = 90;
                dgvProductDetails.Columns[2].HeaderText = "Pack Size";
                dgvProductDetails.Columns[3].Width = 90;
                dgvProductDetails.Columns[3].HeaderText = "Balance";
                dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProductDetails.Columns[4].Width = 70;
                dgvProductDetails.Columns[4].HeaderText = "Unit";
                dgvProductDetails.Columns[5].Width = 70;
                dgvProductDetails.Columns[5].HeaderText = "QtyBox";
                dgvProductDetails.Columns[6].Width = 70;
                dgvProductDetails.Columns[6].HeaderText = "ProdCode";
                dgvProductDetails.Columns[5].Visible = false;
                dgvProductDetails.Columns[6].Visible = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Escape returns to the product box and hides the list. F2 opens the product master, as it
        /// does from the product box.
        /// </summary>
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else
                if (e.KeyData == Keys.F2)
                {
                    frmProductMaster PMaster = new frmProductMaster();
                    PMaster.MdiParent = this.MdiParent;
                    PMaster.Show();
                }
        }

        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Because Enter has already moved the current row one down, the chosen product is
                // in the row above it.
                int RIndex = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[RIndex - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[RIndex - 1].Cells[6].Value.ToString();
                fillProductDetails(CodePrd);
                // While this flag is true, dgvProductDetails_RowEnter stops overwriting PrdName
                // and CodePrd. This holds while the grid is rebound by the search that setting
                // txtProduct.Text can trigger. txtQty_KeyDown clears the flag on Enter.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                txtQty.Focus();
            }
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps PrdName and CodePrd tracking the highlighted row, so Enter in the product box
            // picks it up. The appended blank row sets both to empty strings.
            if (e.RowIndex >= 0 && !PrdTxtChngCheck)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        /// <summary>
        /// Enter moves to the next enabled field in the order Free, Disc, MRP, then Rate, which is
        /// always the last stop. Up returns to the product box. Clearing PrdTxtChngCheck re-enables
        /// row tracking for the next product.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                PrdTxtChngCheck = false;
                if (txtFree.Enabled == true) txtFree.Focus();
                else
                    if (txtDisc.Enabled == true) txtDisc.Focus();
                    else
                        if (txtMRP.Enabled == true) txtMRP.Focus();
                        else txtRate.Focus();
            }
            else
                if (e.KeyData == Keys.Up) txtProduct.Focus();
        }

        /// <summary>
        /// Same forward chain starting after Free. Up goes back to Qty.
        /// </summary>
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtDisc.Enabled == true) txtDisc.Focus();
                else
                    if (txtMRP.Enabled == true) txtMRP.Focus();
                    else txtRate.Focus();
            }
            else
                if (e.KeyData == Keys.Up) txtQty.Focus();
        }

        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtMRP.Enabled == true) txtMRP.Focus();
                else txtRate.Focus();
            }
            else
                if (e.KeyData == Keys.Up) txtFree.Focus();
        }

        /// <summary>
        /// Up walks backwards to the nearest enabled field among Disc, Free and Qty.
        /// </summary>
        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRate.Focus();
            else
                if (e.KeyData == Keys.Up)
                {
                    if (txtDisc.Enabled == true) txtDisc.Focus();
                    else
                        if (txtFree.Enabled == true) txtFree.Focus();
                        else txtQty.Focus();
                }
        }

        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Shows the remarks panel for the product line. txtProduct_Enter hides it again
                // when the next product is started.
                pnlProductDetails.Visible = true;
                txtProdRemark1.Focus();
            }
            else
                if (e.KeyData == Keys.Up)
                {
                    if (txtMRP.Enabled == true) txtMRP.Focus();
                    else
                        if (txtDisc.Enabled == true) txtDisc.Focus();
                        else
                            if (txtFree.Enabled == true) txtFree.Focus();
                            else txtQty.Focus();
                }
        }

        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the last remark box hands the entered line to ProdRowAddModify.
            if (e.KeyData == Keys.Return) ProdRowAddModify();
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
            try
            {
                // Takes the product code from cell 14 of the clicked order row and refreshes the
                // pack label from dtProducts. A null cell or a missing or duplicate product leaves
                // the label unchanged, since errors are swallowed.
                CodePrd = dgv1.CurrentRow.Cells[14].Value.ToString();
                DataRow dR = dtProducts.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd).Single();
                lblProductWithPack.Text = dR["Product"].ToString() + " - " + dR["PackSize"].ToString() + " ( " + dR["Category"].ToString() + " )";
            }
            catch (Exception ex)
            {
            }
        }

        private void txtPONo_Leave(object sender, EventArgs e)
        {
            // Only warns. Focus still moves on with the order number blank.
            if (txtPONo.Text.Trim() == "")
                MessageBox.Show("Party's Order No. Not Entered", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            // Starts a new type-ahead search whenever the current cell changes.
            searchvalue = "";
        }

        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Keystrokes accumulate, so typing "a" then "b" searches for "ab". Rows are
                // scanned in the current cell's column, and the first row whose text contains it,
                // ignoring case, is selected and scrolled into view. Rows before it are
                // deselected. A null cell value throws and ends the scan through the empty catch.
                searchvalue += e.KeyChar;
                foreach (DataGridViewRow r in dgvList.Rows)
                {
                    r.Selected = false;
                    if (r.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                    {
                        r.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = r.Index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #region Tax Pressing ENter
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Percent comes from the cached dtTaxMasters by exact tax name. First throws if the
            // name is not in the table, and nothing here catches it.
            txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
            // A tax name containing "M.R.P." or "MRP" marks the tax as included in the price, and
            // any other name marks it as added on top. The basis is "Trade" in both cases.
            if ((cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP")))
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }

        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter goes to the excise combo when it is shown, otherwise straight to the first
            // remark.
            if (e.KeyChar == (char)Keys.Enter)
                if (cbProductExcise.Visible) cbProductExcise.Focus();
                else txtProdRemark1.Focus();
        }

        private void cbProductTax_Leave(object sender, EventArgs e)
        {
            // On leaving, the percent is read again from mTax through GeneralClass.FindCode. This
            // also covers names typed rather than picked from the list, and the same MRP rule then
            // sets the tax type.
            txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlLiteral(cbProductTax.Text) + "'", "mTax");
            if ((cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP")))
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }
        #endregion Tax Pressing ENter

        #region Excise Pressing Enter
        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves from the excise combo to the first remark box, the same target the tax
            // combo uses when excise is hidden.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProdRemark1.Focus();
            }
        }
        #endregion Excise Pressing Enter
    }
}
