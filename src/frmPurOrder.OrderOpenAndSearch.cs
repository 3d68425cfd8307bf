/*
 * Loads a saved purchase order back into the entry screen and runs the product and party pick
 * lists, keyboard moves, the order-date check and the bill-wise excise recalculation. OrderOpen
 * clears the grids, sets StatusCheck, and then fills the product lines, the order header and,
 * under tax type "PROD", the tax and excise summaries. StatusCheck later makes Enter on txtGrand
 * call MODIFY instead of SAVE. The pick lists hand the chosen row through shared fields: PrdName
 * and CodePrd for products, Pname, Pplace and CodeParty for parties. PrdTxtChngCheck stops a later
 * row entry from overwriting a product that has already been picked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form,ICommon 
    {
        //Modification Check
        private void fillModifiedGrid(string BlNo)
        {
            // Any failure in the query or in a master lookup shows the message below and keeps the
            // rows added so far.
            try
            {
                // The column order is fixed, and the positional reads below depend on it: 0 to 9
                // go to the same cells, 14 is PoPrdCode, 15 and 16 are the two remarks, and 17 is
                // PackSize. The order number, company and financial year are placed straight into
                // the SQL text.
                SQL = " Select Distinct PoSerial, CompanyMkt, Product, Unit, PoQty, PoFree, PoDisc, PoMRP, PoRate, PoAmount, PoExcCode,  PoExciseAmt, PoTaxCode, PoTaxAmt, PoPrdCode, PoRemark1, PoRemark2, PackSize, mCompanyMfg.CompanyMfg as MfgBy, PoAmtOnTax, PoAmtOnExc from tPurOrderDetail " +
                " Join V_ProMas on tPurOrderDetail.PoPrdCode=V_ProMas.PrdCode Left Join mCompanyMfg on tPurOrderDetail.PoMfgBy=mCompanyMfg.ComMfgCode " +
                " Where PoOrderNo='" + BlNo + "' and tPurOrderDetail.CompId='" + GeneralClass.CompID + "' and  tPurOrderDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PoSerial ";
                DataTable dt = SelectionQuery(SQL);
                // Each fill method overwrites rowcount. After OrderOpen under "PROD", it holds the
                // excise row count, not the line count.
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // OrderOpen has already cleared dgv1, so the i-th row added here sits at index
                    // i.
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // Product and pack size are joined with " - ", the same form ProdRowAdd
                    // builds, so "Syrup" and "100ml" show as "Syrup - 100ml".
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] + " - " + dt.Rows[i][17].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    dgv1.Rows[i].Cells[5].Value = dt.Rows[i][5];
                    dgv1.Rows[i].Cells[6].Value = dt.Rows[i][6];
                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                    // Under "PROD", the stored tax and excise codes are turned back into names
                    // from the master tables. First throws when a code has no master row, which
                    // ends the load at that line through the catch.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells[10].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i]["PoTaxCode"].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgv1.Rows[i].Cells[12].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[i]["PoExcCode"].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    }
                    else
                    {
                        // For other tax types the name cells are blank, but the tax and excise
                        // amounts are still copied.
                        dgv1.Rows[i].Cells[10].Value = "";
                        dgv1.Rows[i].Cells[12].Value = "";
                    }
                    // This follows the ProdRowAdd layout: 10 and 11 are tax name and amount, 12
                    // and 13 are excise name and amount, and 18 and 19 are their base values.
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i]["PoTaxAmt"].ToString();
                    dgv1.Rows[i].Cells[13].Value = dt.Rows[i]["PoExciseAmt"].ToString();
                    // Cell 14 keeps the product code that ProductAdd's duplicate check compares
                    // against CodePrd.
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][14];
                    dgv1.Rows[i].Cells[15].Value = dt.Rows[i][15].ToString();
                    dgv1.Rows[i].Cells[16].Value = dt.Rows[i][16].ToString();
                    dgv1.Rows[i].Cells[17].Value = dt.Rows[i]["MfgBy"].ToString();
                    dgv1.Rows[i].Cells[18].Value = dt.Rows[i]["PoAmtOnTax"].ToString();
                    dgv1.Rows[i].Cells[19].Value = dt.Rows[i]["PoAmtOnExc"].ToString();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error In Opening Product List \n\n" + exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the tax summary grid from the saved order and copies each loaded row into the
        /// matching entry of Taxes, so later line edits start from the stored totals. This query
        /// filters by order number only.
        /// </summary>
        private void fillTaxGrid(string BlNo)
        {
            try
            {
                SQL = " Select TaxName, PoTaxAmount, PoTaxTax from tTaxPo Join mTax on tTaxPo.PoTaxCode=mTax.TaxCode " +
                 " Where PoOrderNo='" + BlNo + "' Order by PoTaxSerial ";
                DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString();
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][2];
                    // Only the first NoOfTaxes entries are searched. A name that matches no entry
                    // is shown in the grid but not stored in Taxes.
                    for (int j = 0; j < NoOfTaxes; j++)
                    {
                        // CompareTo returning 0 means an exact, culture-aware match of the tax
                        // name. A null entry in Taxes[j, 0] would throw into the catch.
                        if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error In Opening Tax Details \n\n" + exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Works the same way as fillTaxGrid, using tExcPo, mExcise, dgvExciseDetails and the
        /// Excises array limited to NoOfExcise entries.
        /// </summary>
        private void fillExciseGrid(string BlNo)
        {
            try
            {
                SQL = " Select ExciseName, PoExcAmount, PoExcTax from tExcPo Join mExcise on tExcPo.PoExcCode=mExcise.ExcCode " +
                 "  Where PoOrderNo='" + BlNo + "' Order by PoExcSerial ";
                DataTable dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString();
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][1];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][2];
                    for (int j = 0; j < NoOfExcise; j++)
                    {
                        if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error In Opening Excise Details \n\n" + exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The grids are cleared first because every fill method adds rows and writes them at
        /// indexes starting from 0.
        /// </summary>
        private void OrderOpen(string BlNo)
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            // Setting this before the fills marks the form as editing a saved order. Enter on
            // txtGrand then calls MODIFY, and picking a party no longer overwrites txtPayDays.
            StatusCheck = true;
            fillModifiedGrid(BlNo); // Opening all the saved Bill Details to Datagridview in productdetails column
            fillPurOrder(BlNo);
            // Tax and excise summaries exist only under "PROD", which matches the name lookups in
            // fillModifiedGrid.
            if (GeneralClass.CompTaxType == "PROD")
            {
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
            }
            dgvList.Visible = false;
        }

        /// <summary>
        /// Cell 0 of the double-clicked list row is taken as the order number. OrderOpen clears
        /// dgv1 again.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgv1.Rows.Clear();
            OrderOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        private void txtGrand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // StatusCheck is false for a new order, which is saved. It is true after OrderOpen,
            // and the existing order is modified.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            }
        }

        /// <summary>
        /// Rebuilds the product pick list on every keystroke. It uses one of eight queries, chosen
        /// by SecondUnitReqrd, JointMastersReqrd and whether a company is chosen. Any exception is
        /// ignored, so the list just stays as it was.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Marks the two queries that return the numeric CompMkt code in column 0 instead
                // of the company name. Those codes are swapped for names after the query.
                Boolean customRead = false;
                // Doubling quotes keeps a typed apostrophe inside the SQL string literal.
                string productText = txtProduct.Text.Replace("'", "''");
                string companyText = cbCompany.Text.Replace("'", "''");
                // With a second unit, the balance is purchases times QtyBox less sales. For
                // example, purchases of 3, QtyBox 10 and sales of 12 give 18. Without it, the
                // balance is purchases less sales. A product with no ledger rows gets a NULL
                // balance.
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    // The string "False" means no company filter on the masters. Any other value
                    // limits the list to GeneralClass.CompID.
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // Index 0 of cbCompany stands for no company filter. cbCompany_Enter
                        // resets the combo to index 0.
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox,PrdCode from V_ProMas " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where Product like '" + productText + "%' and PrdStatus='Active' Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product, PackSize ";
                        else
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where CompanyMkt='" + companyText + "' and Product Like '" + productText + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product, PackSize ";
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and Product Like '" + productText + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product, PackSize ";
                        else
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                            " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and CompanyMkt='" + companyText + "' and Product like '" + productText + "%' and PrdStatus='Active'  Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product, PackSize ";
                    }
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            customRead = true;
                            SQL = " Select CompMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from mProduct " +
                            " Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode where Product like '" + productText + "%' and PrdStatus='Active' " +
                            " Group by Product, CompMkt, PackSize, Unit, QtyBox, PrdCode Order By Product, PackSize ";
                        }
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from mProduct " +
                            " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode where CompanyMkt='" + companyText + "' and  Product like '" + productText + "%' and PrdStatus='Active'" +
                            " group by Product,CompanyMkt, PackSize, Unit,QtyBox,PrdCode Order By Product, PackSize ";
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            customRead = true;
                            SQL = " Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                            " Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where mProduct.CompId='" + GeneralClass.CompID + "' " +
                            " and Product Like '" + productText + "%' and PrdStatus='Active' Group by Product, CompMkt, PackSize, Unit, QtyBox, PrdCode Order By Product, PackSize ";
                        }
                        else
                            SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                            " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                            " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where mProduct.CompId='" + GeneralClass.CompID + "' " +
                            " and CompanyMkt='" + companyText + "' and Product like '" + productText + "%' and PrdStatus='Active' " +
                            " Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product, PackSize ";
                    }
                }
                // The results bind straight to the grid, so the column indexes used below and in
                // the handlers follow each SELECT list.
                DataTable dtProduct = SelectionQuery(SQL);
                if (dtProduct.Rows.Count > 0)
                {
                    if (customRead)
                    {
                        // Each code is looked up in dtCompanyMkt. A code that is not an integer,
                        // or that has no match, throws, and the empty catch leaves the value as it
                        // came.
                        for (int i = 0; i < dtProduct.Rows.Count; i++)
                        {
                            try
                            {
                                dtProduct.Rows[i][0] = dtCompanyMkt.AsEnumerable().Where(r => r.Field<int>("ComMktCode") == Convert.ToInt32(dtProduct.Rows[i][0].ToString())).Select(r => r["CompanyMkt"].ToString()).First();
                            }
                            catch (Exception) { }
                        }
                    }
                    // A blank row is appended after the results. The list's Enter handler reads
                    // the row above the current one, and this extra row gives the last product a
                    // row below it.
                    DataRow dr = dtProduct.NewRow();
                    dtProduct.Rows.InsertAt(dr, dtProduct.Rows.Count);
                    dgvProductDetails.Visible = true;
                    dgvProductDetails.DataSource = dtProduct;
                }
                else
                {
                    // With no match, both the product list and the last-transaction grid are
                    // hidden.
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
                }
                // The columns are set up even when nothing matched. If no DataSource was ever
                // bound, indexing Columns throws and the outer catch ignores it.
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

                // Columns 5 (QtyBox) and 6 (product code) are hidden but still read: RowEnter
                // takes CodePrd from cell 6.
                dgvProductDetails.Columns[5].Visible = false;
                dgvProductDetails.Columns[6].Visible = false;
            }
            catch (Exception) { }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Down)
            {
                // Down moves focus into the list and selects the product-name cell of its current
                // row.
                dgvProductDetails.Focus();
                dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmProduct = new frmProductMaster();
                frmProduct.MdiParent = this.MdiParent;
                frmProduct.Show();
            }
            else if (e.KeyData == Keys.Escape)
            {
                dgvProductDetails.Visible = false;
                flag = false;
            }
            else if (e.KeyData == Keys.Up)
            {
                cbCompany.Focus();
            }
            else if (e.KeyData == Keys.Return)
            {
                {
                    // PrdName comes from the last RowEnter on the list. Writing Text fires
                    // TextChanged, so the search runs again with that name.
                    txtProduct.Text = PrdName;
                    // An empty name or "-" counts as no product picked.
                    if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                    {
                        MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtProduct.Focus();
                    }
                    else
                    {
                        dgvProductDetails.Visible = false;
                        txtQty.Focus();
                        // MaxQty for the picked code must convert to a number. A value of 0 skips
                        // the check. Otherwise, with a maximum of 100 and a balance of 120 in list
                        // column 3, the warning appears. A NULL balance skips it.
                        string sqlQry = GeneralClass.FindCode("Select MaxQty from mProduct Where PrdCode='" + CodePrd + "'", "mProduct");
                        if (!(Convert.ToSingle(sqlQry) == 0))
                        {
                            if (!(dgvProductDetails.CurrentRow.Cells[3].Value is DBNull))
                            {
                                if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) > Convert.ToSingle(sqlQry))
                                    MessageBox.Show("Product Crossed Max. Level = " + sqlQry);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because KeyDown does not suppress this event, one Enter press runs both handlers. This
        /// one copies the name again, hides the list and moves to quantity.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                txtQty.Focus();
            }
        }

        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                // Product details and the last transactions load for CodePrd only when some text
                // is present. Errors from them are ignored.
                if (txtProduct.Text.Trim() != "")
                {
                    fillProductDetails(CodePrd);
                    fillLastTrans();
                }
            }
            catch (Exception) { }
        }


        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // After a pick, PrdTxtChngCheck is true, so the rebinding set off by changing
                // txtProduct.Text cannot replace PrdName and CodePrd with another row. The blank
                // trailer row gives empty strings for both.
                if (!PrdTxtChngCheck)
                {
                    PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                    CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                }
            }
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Escape returns focus to the text box and hides the list without changing the
                // picked product.
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmProduct = new frmProductMaster();
                frmProduct.MdiParent = this.MdiParent;
                frmProduct.Show();
            }
        }

        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The row above CurrentRow is read, which assumes the grid has already moved down
                // one row when Enter arrives. CurrentRow must therefore be at least 1 here.
                int k = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[k-1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[k-1].Cells[6].Value.ToString();
                fillProductDetails(CodePrd);
                fillLastTrans();
                // The flag must be set before txtProduct.Text changes, because that change reruns
                // the search and fires RowEnter on the new list.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                txtQty.Focus();
            }
            
        }

        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible=false;
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {

            // F7 only sets AllLedgerSelect and F8 only flips PartySearchingStyle2. Neither reruns
            // a search in this handler.
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frmLedg = new frmLedger();
                frmLedg.MdiParent = this.MdiParent;
                frmLedg.Show();
            }
            else if (e.KeyData == Keys.F7)
            {
                AllLedgerSelect = true;
            }
            else if (e.KeyData == Keys.F8)
            {
                PartySearchingStyle2 = !PartySearchingStyle2;
            }

        }

        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // The list columns used here are 0 party, 1 and 2 place lines, 5 address, 6 mobile
                // and 7 TIN.
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                // The preview is rebuilt from empty: the address, then cells 1 and 2 joined by "
                // ,", then the mobile number, each on its own line.
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // This uses the same one-row-back read as the product list, so the current row
                // must be at least 1. Pplace is whatever the last RowEnter stored.
                int j = dgvPartyDetails.CurrentRow.Index-1;
                Pname = dgvPartyDetails.Rows[j].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;

                // With several series enabled, focus goes to the series combo. Otherwise it goes
                // straight to the order date.
                if(!GeneralClass.MultiSeriesInPurOrderReqrd)
                    dtpOrderDate.Focus();
                else
                    cbSeries.Focus();
                string partyText = txtParty.Text.Replace("'", "''");
                // When masters are shared, the ledger code lookup is also limited to the current
                // company.
                if (GeneralClass.JointMastersReqrd == "False")
                    CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + partyText + "'", "mLedger");
                else
                    CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + partyText + "' and CompId='" + GeneralClass.CompID + "' ", "mLedger");
                // Credit days fill txtPayDays only for a new order, so an opened order keeps its
                // saved pay days.
                if (!StatusCheck)
                    txtPayDays.Text = GeneralClass.FindCode("Select CrDays from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger");
            }
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if(e.KeyData==Keys.F8)
            {
                PartySearchingStyle2 = !PartySearchingStyle2;
            }
        }

      

        private void cbCompany_Enter(object sender, EventArgs e)
        {
            // Opening the list and picking index 0 resets the product search to all companies each
            // time the combo is entered.
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting " " and then "" fires TextChanged twice, ending with empty text, even though
            // the box was already blank. For products, this lists every active product.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // The same trick raises TextChanged on the party box, ending with empty text.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void dtpOrderDate_Leave(object sender, EventArgs e)
        {
            // Dates after FinyrEnd are pulled back to it without a message. The check below then
            // uses LimitEndDate as its upper bound.
            if (dtpOrderDate.Value > GeneralClass.FinyrEnd) { dtpOrderDate.Value = GeneralClass.FinyrEnd; }
            DateTime _Start = GeneralClass.FinYrSt;
            DateTime _End = GeneralClass.LimitEndDate;
            // A date outside the range keeps focus on the picker, so the user cannot move on until
            // it is fixed.
            if ((dtpOrderDate.Value < _Start) || (dtpOrderDate.Value > _End))
            {
                MessageBox.Show("Enter Date between " + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "'  and '" + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' ");
                dtpOrderDate.Focus();
            }
        }

        private void cbFreight_KeyDown(object sender, KeyEventArgs e)
        {
            // Space clears the account choice, and the Leave handlers treat empty combo text as no
            // account chosen.
            if (e.KeyData == Keys.Space)
                cbFreight.SelectedIndex = -1;
        }

        private void cbOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
                cbOther.SelectedIndex = -1;
        }

        private void cbMisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Space)
                cbMisc.SelectedIndex = -1;
        }

        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            float j, k;
            // Index 0 is treated as no excise. The recalculation below runs only for bill-wise tax
            // and a company type other than "WRB".
            if (cbExcise.SelectedIndex > 0)
            {
                // First throws when no excise master has this name. This handler has no catch.
                txtExcisePer.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                if (GeneralClass.CompTaxType == "BILL" && GeneralClass.CompType != "WRB")
                {
                    // Excise is the percentage of the total less the bill discount plus other
                    // charges. At 5% on a total of 1000, with a discount of 100 and other charges
                    // of 50, it is 5 * 950 / 100 = 47.5.
                    txtExcise.Text = (Convert.ToDecimal(txtExcisePer.Text) * (
                                            Convert.ToDecimal(txtTotalAmount.Text) - 
                                            Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtOther.Text)
                                     ) / 100).ToString();
                    txtGrand.Text = "0.00";
                    // This sum adds freight, other, misc, round, tax and the new excise to the
                    // total. It does not subtract txtDiscountBill.
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtFreight.Text) +
                        Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text)
                        + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                    // Excise and grand total are rounded to 2 places through float after the sum,
                    // and then TaxCalcBillWise runs on those values.
                    j = Convert.ToSingle(txtExcise.Text);
                    j = (float)(Math.Round(j, 2));
                    k = Convert.ToSingle(txtGrand.Text);
                    k = (float)(Math.Round(k, 2));
                    txtExcise.Text = j.ToString();
                    txtGrand.Text = k.ToString();
                    TaxCalcBillWise();
                }
            }
        }
    }

}
