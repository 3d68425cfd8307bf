/*
 * Runs the quote-sale form's product search, its tax and excise look-ups, its keyboard moves
 * between fields, and the printing of a quotation. Typing in txtProduct builds one of several SQL
 * queries, chosen by GeneralClass settings and the company combo, and shows the rows in
 * dgvProductDetails. Enter on that grid copies the product's name and code into the form fields
 * PrdName and CodePrd, then calls fillProductDetails and fillLastTrans. Enter in cbPrintFormat
 * puts the quote number in GeneralClass.repvar, then either opens RptQuoteSale or prints or
 * exports a Crystal report itself. The other handlers move focus on Enter, fill rate fields from
 * dtTax and dtExcise, or check the quote date.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.OleDb;
namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        /// <summary>
        /// Rebuilds the product list on every text change. Three settings and the company choice
        /// give eight query shapes. SecondUnitReqrd "True" reads V_ProMas and gives the balance in
        /// the second unit. JointMastersReqrd "True" adds a company test on the product row in most
        /// branches. Company index 0 means any company. ProductSearchingStyle2Reqrd picks a
        /// contains match or a starts-with match.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Any exception anywhere in the handler, a failed query included, is caught and
            // dropped with no message. The grid then keeps whatever it showed before.
            try
            {
                // Doubling single quotes keeps a typed apostrophe from ending the SQL string
                // literal: O'Neil is sent as O''Neil. The company text gets the same treatment on
                // the next line.
                string product = txtProduct.Text.Replace("'", "''");
                string company = cbCompany.Text.Replace("'", "''");
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // Index 0 of cbCompany stands for no company filter, so this branch leaves
                        // out the CompanyMkt test. cbCompany_Enter also resets the combo to this
                        // index.
                        if (cbCompany.SelectedIndex == 0)
                        {
                            // false gives a prefix pattern ('abc%'), which matches only names that
                            // start with the typed text. true gives '%abc%', which matches the
                            // text anywhere in the name.
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                // The balance is purchases times QtyBox minus sales. If PrdlPurQty
                                // sums to 3, QtyBox is 10 and PrdlSaleQty sums to 12, then bal is
                                // 3*10-12 = 18, counted in the unit joined through UntCode2. The
                                // CompID test on tProductLedger sits in WHERE, so only products
                                // with ledger rows for the current company appear.
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where Product like '" + product + "%' and PrdStatus='Active' and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                            else
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where Product like '%" + product + "%' and PrdStatus='Active' and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                        else
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                // Same query as the branch above, with an extra test that
                                // CompanyMkt equals the selected company's text.
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                              " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                              " Where CompanyMkt='" + company + "' and Product like '" + product + "%' and PrdStatus='Active'  and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                              " Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                            else
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                             " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                             " Where CompanyMkt='" + company + "' and Product like '%" + product + "%' and PrdStatus='Active'  and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                             " Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                // With joint masters, the product row in V_ProMas must also belong
                                // to the current company (V_ProMas.CompId), as well as its ledger
                                // rows.
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and Product like '" + product + "%' and PrdStatus='Active'  and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                                " Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                            else
                            {
                                // This contains-match branch tests only the ledger's CompID and
                                // not V_ProMas.CompId.
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where Product like '%" + product + "%' and PrdStatus='Active' and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                                " Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                        else
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where V_ProMas.CompId='" + GeneralClass.CompID + "' and CompanyMkt='" + company + "' and  Product like '" + product + "%' and PrdStatus='Active' and tProductLedger.CompID='" + GeneralClass.CompID + "'   " +
                                " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                            else
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode from V_ProMas " +
                                " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " +
                                " Where CompanyMkt='" + company + "' and Product like '%" + product + "%' and PrdStatus='Active'  and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                                " Group by Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                    }
                }
                else
                {
                    // Without a second unit, the balance is plain purchased quantity minus sold
                    // quantity. It is read from mProduct, joined to the company and unit tables.
                    // In the mProduct branches the ledger rows are not limited to one company. A
                    // product with no ledger rows still appears, because of the left join, and its
                    // bal is NULL because SUM over no rows gives NULL.
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                      " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                      " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where Product Like '" + product + "%'  and PrdStatus='Active'   Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            else
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                      " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                      " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where Product Like '%" + product + "%'  and PrdStatus='Active'   Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                        }
                        else
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                      " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                      " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where CompanyMkt='" + company + "' and  Product like '" + product + "%' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            }
                            else
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                      " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                      " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where CompanyMkt='" + company + "' and  Product like '%" + product + "%' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            }
                        }
                    }
                    else
                    {
                        if (cbCompany.SelectedIndex == 0)
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                // Joint masters here limit the product row by mProduct.CompId, and
                                // the ledger sum covers rows of every company.
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                        " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                        " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where mProduct.CompId='" + GeneralClass.CompID + "'  and Product like '" + product + "%' and PrdStatus='Active' Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            }
                            else
                            {
                                // This branch reads V_ProMas instead of mProduct. It limits ledger
                                // rows to the current company and joins no unit table.
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas " +
                               " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  " +
                               " Where Product like '%" + product + "%' and PrdStatus='Active' and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                               " Group by Product, PackSize, Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                        else
                        {
                            if (GeneralClass.ProductSearchingStyle2Reqrd == false)
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct " +
                                        " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode Join mUnit on mProduct.UntCode=mUnit.UntCode " +
                                        " Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where mProduct.CompId='" + GeneralClass.CompID + "'  and CompanyMkt='" + company + "' and Product like '" + product + "%' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
                            }
                            else
                            {
                                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas " +
                              " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode  " +
                              " Where CompanyMkt='" + company + "' and Product like '%" + product + "%' and PrdStatus='Active'  and tProductLedger.CompID='" + GeneralClass.CompID + "'  " +
                              " Group by Product, PackSize, Unit, QtyBox, PrdCode, CompanyMkt Order By Product ";
                            }
                        }
                    }
                }
                // Every branch selects the same seven columns in the same order. The fixed indexes
                // used below depend on that order: 0 company, 1 product, 2 pack size, 3 balance, 4
                // unit, 5 QtyBox, 6 product code.
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // Appends one empty row after the results. In a DataGridView, Enter moves the
                    // current cell down a row before KeyPress runs. So the Enter handler reads
                    // Rows[i - 1], and this trailing row gives the last real result a row to move
                    // onto.
                    var row = dt.NewRow();
                    dt.Rows.InsertAt(row, dt.Rows.Count);

                    dgvProductDetails.Visible = true;
                    dgvProductDetails.DataSource = dt;

                }
                else
                {
                    // When nothing matches, both grids are hidden, but the grid's old DataSource
                    // stays bound. The column setup below then still applies to the earlier
                    // columns. If the grid was never bound, indexing Columns[0] throws, and the
                    // empty catch swallows the error.
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
                }
                // Widths and headers are set again after each rebind. A DataGridView that
                // generates its columns from a DataTable starts them from the table's column
                // names.
                dgvProductDetails.Columns[0].Width = 165;
                dgvProductDetails.Columns[0].HeaderText = "Company";
                dgvProductDetails.Columns[1].Width = 325;
                dgvProductDetails.Columns[1].HeaderText = "Product";
                dgvProductDetails.Columns[2].Width = 90;
                dgvProductDetails.Columns[2].HeaderText = "Pack Size";
                dgvProductDetails.Columns[3].Width = 90;
                dgvProductDetails.Columns[3].HeaderText = "Balance";
                dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvProductDetails.Columns[4].Width = 70;
                dgvProductDetails.Columns[4].HeaderText = "Unit";


                dgvProductDetails.Columns[5].Width = 70;
                dgvProductDetails.Columns[5].HeaderText = "QtyBox";//QtyBox
                dgvProductDetails.Columns[6].Width = 70;
                dgvProductDetails.Columns[6].HeaderText = "ProdCode";
                // QtyBox and the product code are hidden but stay in each row, because the Enter
                // and RowEnter handlers read the code from cell 6.
                dgvProductDetails.Columns[5].Visible = false;
                dgvProductDetails.Columns[6].Visible = false;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Escape only hides the list and returns focus to the search box. PrdName and CodePrd keep
        /// whatever RowEnter last stored.
        /// </summary>
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
        }


        /// <summary>
        /// Enter picks a product. Example: Enter on row index 2 moves the grid to index 3, so i is
        /// 3 and the handler reads row 2. PrdTxtChngCheck is set before txtProduct.Text changes.
        /// That change fires txtProduct_TextChanged, which searches again on the full name and
        /// rebinds the grid, and the flag stops RowEnter from overwriting the chosen name and code
        /// during that rebind. The grid is then hidden and focus moves to quantity.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Int32 i = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[i - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[i - 1].Cells[6].Value.ToString();
                fillProductDetails(CodePrd);
                fillLastTrans();
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                txtQty.Focus();
            }
        }

        /// <summary>
        /// While the user browses the list, this keeps PrdName and CodePrd in step with the
        /// highlighted row. It stops once a product has been picked, as long as PrdTxtChngCheck
        /// stays true. A negative RowIndex, as for header events, is skipped.
        /// </summary>
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        /// <summary>
        /// Entering the combo opens its list and selects index 0, the "any company" choice the
        /// product search tests for.
        /// </summary>
        private void cbCompany_Enter(object sender, EventArgs e)
        {
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 leaves the excise rate as it was. Any other choice takes TaxPer from the first
        /// dtExcise row whose ExciseName equals the displayed text. First() throws if no row
        /// matches.
        /// </summary>
        private void cbExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbExcise.SelectedIndex > 0)
            {
                txtExcisePer.Text = dtExcise.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["TaxPer"]).First().ToString();
            }
        }

        /// <summary>
        /// Besides the rate, this recomputes the tax amount and rounds it to two places. With a
        /// total of 1250.00 at 18 percent: 1250.00*18/100 = 225.00. Convert.ToDecimal throws if the
        /// total box is empty or not a number.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTax.SelectedIndex > 0)
            {
                txtTaxPer.Text = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"]).First().ToString();
                txtTax.Text = Math.Round(((Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(txtTaxPer.Text)) / 100), 2).ToString();
            }
        }

        /// <summary>
        /// Unlike cbTax, this has no index check, so every change looks up both the rate and the
        /// tax code. Text with no matching TaxName row makes First() throw. CodeOfPrdTax holds the
        /// TaxCode of the match.
        /// </summary>
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductTax.Text = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"]).First().ToString();
            CodeOfPrdTax = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxCode"]).First().ToString();
        }

        /// <summary>
        /// The excise twin of the product tax handler. It takes TaxPer into the rate box and
        /// ExcCode into CodeOfPrdExc, from the first dtExcise row with that name.
        /// </summary>
        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductExcise.Text = dtExcise.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"]).First().ToString();
            CodeOfPrdExc = dtExcise.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["ExcCode"]).First().ToString();
        }

        /// <summary>
        /// Enter moves focus along the product charges: product tax, then product excise (next
        /// handler), then manufacturer.
        /// </summary>
        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbProductExcise.Focus();
        }

        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbMfgBy.Focus();
        }

        /// <summary>
        /// Enter opens a quote from the list. Because of the same Enter row move, it uses the row
        /// above the current one when the list has more than one row. Example: current index 4
        /// opens row 3. Any other key extends an incremental search in the current column.
        /// </summary>
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                Int32 RowNumber = 0;
                if (dgvList.Rows.Count > 1)
                    RowNumber = dgvList.CurrentRow.Index - 1;
                QuoteOpen(dgvList.Rows[RowNumber].Cells[0].Value.ToString());
            }
            else
            {
                try
                {
                    dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    // searchvalue grows with each key and is never cleared in this handler. Typing
                    // "a" then "b" searches for "ab". The first row whose cell contains it,
                    // ignoring case, is selected and scrolled to the top. A null cell value
                    // throws, and the error is shown as a message.
                    searchvalue = searchvalue + e.KeyChar;
                    foreach (DataGridViewRow row in dgvList.Rows)
                    {
                        if (row.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                        {
                            row.Selected = true;
                            dgvList.FirstDisplayedScrollingRowIndex = row.Index;
                            break;

                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void dgvList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Hides the print-format panel without printing.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        /// <summary>
        /// The Crystal connection details are built on every key press, but only the "Single" and
        /// "Create Pdf" branches use them. On Enter, the quote number comes from txtQuoteNo when
        /// the list is hidden, otherwise from the first cell of the current list row. With the list
        /// shown and no current row, nothing happens.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            ConnectionInfo crConnectionInfo = new ConnectionInfo();
            crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
            crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
            crConnectionInfo.UserID = GeneralClass.DataBaseUser;
            crConnectionInfo.Password = GeneralClass.DataBasePassword;
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtQuoteNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                // "01", "02" and "Single (Preview)" only set GeneralClass.RepSaleInvoiceType and
                // open RptQuoteSale as a child of this form's MDI parent. That form is given
                // nothing else: the format and GeneralClass.repvar must already be set, as they
                // are here, before it is created. A format text that matches no case does nothing.
                switch (cbPrintFormat.Text)
                {
                    case "01":
                        GeneralClass.RepSaleInvoiceType = "01";
                        RptQuoteSale RQS = new RptQuoteSale();
                        RQS.MdiParent = this.MdiParent;
                        RQS.Show();
                        break;

                    case "02":
                        GeneralClass.RepSaleInvoiceType = "02";
                        RQS = new RptQuoteSale();
                        RQS.MdiParent = this.MdiParent;
                        RQS.Show();
                        break;

                    // Prints straight to the printer picked in the dialog, with no preview.
                    // Cancelling the dialog prints nothing.
                    case "Single":
                        string CopyType = "";
                        printDialog1.Document = printDocument1;
                        if (this.printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            CopyType = "'ORIGINAL'";
                            string printer = printDocument1.PrinterSettings.PrinterName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument RPDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            RPDoc.Load(GeneralClass.QuotationSaleReportFileName);
                            // The formula text is 'ORIGINAL' with its quotes, so the report reads
                            // it as a string literal.
                            RPDoc.DataDefinition.FormulaFields["PrintType"].Text = CopyType;
                            CrystalDecisions.CrystalReports.Engine.Database oDb;
                            CrystalDecisions.CrystalReports.Engine.Tables oTables;
                            oDb = RPDoc.Database;
                            oTables = oDb.Tables;

                            // Every table in the report gets the application's server, database
                            // and credentials. Without this, the report would use the log-on
                            // details stored in the .rpt file.
                            foreach (CrystalDecisions.CrystalReports.Engine.Table oDbTable in oTables)
                            {
                                TableLogOnInfo oLog = oDbTable.LogOnInfo;
                                oLog.ConnectionInfo = crConnectionInfo;
                                oDbTable.ApplyLogOnInfo(oLog);
                            }
                            // Limits the report to the chosen quote number, with apostrophes
                            // doubled inside the formula string.
                            RPDoc.RecordSelectionFormula = "{V_QtsSaleRep.QtsQuoteSrNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            RPDoc.PrintOptions.PrinterName = printer;
                            // One copy, collated. Start and end page 0 mean all pages.
                            RPDoc.PrintToPrinter(1, true, 0, 0);
                        }
                        break;

                    case "Single (Preview)":
                        GeneralClass.RepSaleInvoiceType = "QuoteSaleSinglePreview";
                        RQS = new RptQuoteSale();
                        RQS.MdiParent = this.MdiParent;
                        RQS.Show();
                        break;

                    // Exports the same report to a PDF at the path the user picks. No PrintType
                    // formula is set on this path. The report document is disposed after export.
                    case "Create Pdf":
                        SaveFileDialog savefileDialog = new SaveFileDialog();
                        // Filter text is a display name, a bar, then the file pattern.
                        savefileDialog.Filter = "PDF Files (*.pdf), | *.pdf";
                        if (savefileDialog.ShowDialog() == DialogResult.OK)
                        {
                            CrystalDecisions.CrystalReports.Engine.ReportDocument RPDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            RPDoc1.Load(GeneralClass.QuotationSaleReportFileName);
                            CrystalDecisions.CrystalReports.Engine.Database oDb1;
                            CrystalDecisions.CrystalReports.Engine.Tables oTables1;
                            oDb1 = RPDoc1.Database;
                            oTables1 = oDb1.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table oDbTable1 in oTables1)
                            {
                                TableLogOnInfo oLog = oDbTable1.LogOnInfo;
                                oLog.ConnectionInfo = crConnectionInfo;
                                oDbTable1.ApplyLogOnInfo(oLog);
                            }
                            RPDoc1.RecordSelectionFormula = "{V_QtsSaleRep.QtsQuoteSrNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            RPDoc1.ExportToDisk(ExportFormatType.PortableDocFormat, savefileDialog.FileName);
                            RPDoc1.Dispose();
                            MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// From here on, Enter chains focus through the terms fields. The second terms box goes to
        /// the waybill box, and the waybill box goes to the freight box.
        /// </summary>
        private void txtTerms2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtWayBill.Focus();
        }

        private void txtWayBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtFreight.Focus();
        }

        /// <summary>
        /// Enter moves focus along freight terms, delivery, validity, pay days, excise terms and
        /// remarks, one handler per step.
        /// </summary>
        private void txtFreightTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDeleveryTerms.Focus();
        }

        private void txtDeleveryTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtValidityTerms.Focus();
        }

        private void txtValidityTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtPayDays.Focus();
        }

        private void txtPayDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtExciseTerms.Focus();
        }

        private void txtExciseTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarks.Focus();
        }

        /// <summary>
        /// Runs only while StatusCheck is false. A date after FinyrEnd is first clamped to
        /// FinyrEnd. A date before FinYrSt or after LimitEndDate then brings up a warning, but the
        /// date is not changed.
        /// </summary>
        private void dtpQuote_Leave(object sender, EventArgs e)
        {
            if (StatusCheck == false)
            {
                DateTime dtres = GeneralClass.FinYrSt;
                DateTime dtres2 = GeneralClass.LimitEndDate;
                if (dtpQuote.Value > GeneralClass.FinyrEnd)
                    dtpQuote.Value = GeneralClass.FinyrEnd;
                if (dtres > dtpQuote.Value || dtres2 < dtpQuote.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' \n" +
                        "Call for assistance 09000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Space clears the manufacturer choice by setting the index to -1.
        /// </summary>
        private void cbMfgBy_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
                cbMfgBy.SelectedIndex = -1;
        }
    }
}
