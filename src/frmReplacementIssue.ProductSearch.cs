/*
 * Runs the product and batch lookup for a replacement line and writes the chosen values back into
 * the main grid. As txtProduct changes, a stock query fills dgvProductDetails; Enter there stores
 * PrdName and CodePrd, loads batches into dgvBatchDetails and fills txtPackSize. Enter on a batch
 * row copies its batch number, expiry and manufacture month into the panel boxes. Enter in
 * txtRemarksPnl then copies the panel values into the dgv1 row whose index is in txtSnoPnl. The
 * handlers depend on each other through the shared fields PrdName, CodePrd, searchvalue and the
 * static PrdTxtChngCheck.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.OleDb;
using System.Text.RegularExpressions;
namespace DRATAVIO
{
    public partial class frmReplacementIssue : Form,ICommon
    {
        /// <summary>
        /// Chooses one of twelve SQL texts from three switches: whether a company is picked,
        /// SecondUnitReqrd, and RowEditMode/ProductSearchingStyle2Reqrd. It runs the query, turns
        /// company and unit codes into names where needed, and binds the result to
        /// dgvProductDetails. Each query returns seven columns in the same order, and the grid
        /// setup below depends on that order.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Only text that is exactly one space hides the grid. An empty box still runs a
            // search, and its pattern like '%' matches every active product in the store.
            if (txtProduct.Text != " ")
            {
                // Pr is set only for queries that return raw CompMkt and UntCode values instead of
                // joined names. It tells the loop after the query to look those codes up in
                // dtCompanyMkt and dtUnitMast.
                bool Pr = false;
                try
                {
                    string MySQL = "";
                    // Doubling single quotes keeps a name such as O'Neil inside the SQL string
                    // literal. For example O'Neil becomes O''Neil.
                    string product = txtProduct.Text.Replace("'", "''");
                    string company = cbCompany.Text.Replace("'", "''");
                    DataTable dt;
                    dt = new DataTable();
                    // Index 0 of the company combo applies no company filter. These queries only
                    // restrict by product text, CompID, store and active status.
                    if (cbCompany.SelectedIndex == 0)
                    {
                        // SecondUnitReqrd is a string flag and matches only the exact text "True".
                        // This query joins no name tables, so column 0 and column 4 hold codes and
                        // Pr is set.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            Pr = true;
                            // bal is total purchases minus total sales per product in this store.
                            // Having > 0 keeps only products in stock: purchases 100 and sales 40
                            // give bal 60 and the row is listed, while purchases 100 and sales 100
                            // give 0 and the row is dropped.
                            MySQL = " Select CompMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger " +
                               "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                               "  Where Product like '" + product + "%'  " +
                               " and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                               " Group by Product, CompMkt, PackSize, UntCode, QtyBox, PrdCode," +
                               " tProductLedger.CompId, tProductLedger.StoreCode " +
                               " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) > 0 Order by Product, PackSize ";
                        }
                        else
                        {
                            // Outside row-edit mode only in-stock products are listed, and codes
                            // are translated afterwards.
                            if (!RowEditMode)
                            {
                                Pr = true;
                                // The default style matches names that start with the typed text
                                // ('cal%'). Style 2 matches names that contain it anywhere
                                // ('%cal%'), so "Tricalm" is found only in style 2.
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    MySQL = " Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger " +
                                    "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode  " +
                                    "  Where Product like '" + product + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                    " and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active'" +
                                   " Group By Product, CompMkt, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode, tProductLedger.CompId " +
                                   " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 Order by Product, PackSize ";
                                }
                                else
                                {
                                    // The style 2 queries have no Order By, so row order is
                                    // whatever the database returns.
                                    MySQL = "  Select CompMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger  " +
                               " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                               " Where Product like '%" + product + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                               " and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                               " Group By Product, CompMkt, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode, tProductLedger.CompId " +
                               " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 ";
                                }
                            }
                            else
                            {
                                // Row-edit queries join mCompanyMkt and mUnit to return names
                                // directly, so Pr stays false. They drop the Having clause, so
                                // products with zero or negative balance are listed too.
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode " +
                                    " from tProductLedger " +
                                    "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                    " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                                    " Join mUnit on mProduct.UntCode=mUnit.UntCode   where Product like '" + product + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                    " and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                    " Group By Product, CompanyMkt, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode, tProductLedger.CompId " +
                                    " Order by Product, PackSize ";
                                }
                                else
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode " +
                                    " from tProductLedger " +
                                    "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                    " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                                    " Join mUnit on mProduct.UntCode=mUnit.UntCode   where Product like '%" + product + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "' " +
                                    " and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                    " Group By Product, CompanyMkt, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode, tProductLedger.CompId ";
                                }
                            }
                        }
                    }
                    else
                    {
                        // A specific company is selected here, so the queries filter on it. With
                        // SecondUnitReqrd, mUnit is joined through UntCode2, and the Unit column
                        // shows the product's second unit, not its primary one.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!RowEditMode)
                            {

                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    // CompanyMkt is compared with the escaped combo text, so the
                                    // join to mCompanyMkt is what makes the name filter possible.
                                    MySQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,"+
                                    "mUnit.Unit,QtyBox,PrdCode from tProductLedger  " +
                                    " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                    " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                                    " Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                    "Where Product like '" + product + "%' and  CompanyMkt='" + company + "' " +
                                    "and tProductLedger.CompId='" + GeneralClass.CompID + "' and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                    " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode " +
                                    " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 Order by Product, PackSize";
                                }
                                else
                                {
                                    MySQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,"+
                                    "mUnit.Unit,QtyBox,PrdCode from tProductLedger  " +
                                    " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                    " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                                    " Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                    " Where Product like '%" + product + "%' and  CompanyMkt='" + company + "' " +
                                    " and tProductLedger.CompId='" + GeneralClass.CompID + "' and  tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                    " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode " +
                                    " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 ";
                                }
                            }
                            else
                            {
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode  " +
                                   " from tProductLedger" +
                                   " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode" +
                                   " Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                   " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode   " +
                                   " Where Product like '" + product + "%' and CompanyMkt='" + company + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and " +
                                   " tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                   " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode" +
                                   " Order by Product,PackSize  ";
                                }
                                else
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal, mUnit.Unit, QtyBox, PrdCode  " +
                                   " from tProductLedger" +
                                   " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode" +
                                   " Join mUnit on mProduct.UntCode2=mUnit.UntCode " +
                                   " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode   " +
                                   " Where Product like '%" + product + "%' and CompanyMkt='" + company + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and " +
                                   " tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active' " +
                                   " Group By Product, PackSize, mUnit.Unit, QtyBox, PrdCode, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode";

                                }
                            }
                        }
                        else
                        {
                            // Without the second-unit setting, the selected company name is first
                            // turned into its ComMktCode from the cached dtCompanyMkt table. The
                            // comparison is trimmed and case-insensitive, so this query can filter
                            // on CompMkt without joining mCompanyMkt.
                            if (!RowEditMode)
                            {
                                Pr = true;
                                var query = from r in dtCompanyMkt.AsEnumerable()
                                            where r["CompanyMkt"].ToString().Trim().ToUpper() == cbCompany.Text.Trim().ToUpper()
                                            select r["ComMktCode"].ToString();
                                // If no cached company matches the combo text, First throws, and
                                // the outer catch ends the search without changing the grid.
                                string IdNo = query.First();
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    MySQL = " Select CompMkt , Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger "+
                                    "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode  " +
                                    "  Where Product like '" + product + "%' and CompMkt='" + IdNo + "' and " +
                                    " tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active'" +
                                   " Group by Product, CompMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode " +
                                   " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 Order By Product, PackSize ";
                                }
                                else
                                {
                                    MySQL = " Select CompMkt , Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, UntCode as Unit, QtyBox, PrdCode from tProductLedger "+
                                    "  Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode  " +
                                    "  Where Product like '%" + product + "%' and CompMkt='" + IdNo + "' and " +
                                    " tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and PrdStatus='Active'" +
                                   " Group by Product, CompMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, UntCode, QtyBox, PrdCode " +
                                   " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 ";
                                }
                            }
                            else
                            {
                                if (!GeneralClass.ProductSearchingStyle2Reqrd)
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode  " +
                               " from tProductLedger " +
                               " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                               " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                               " Join mUnit on mProduct.UntCode=mUnit.UntCode  Where Product like '" + product + "%' and CompanyMkt='" + company + "' " +
                               " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and " +
                               " PrdStatus='Active' " +
                               " Group By Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode" +
                               " Order By Product,PackSize ";
                                }
                                else
                                {
                                    MySQL = "  Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode " +
                                " from tProductLedger " +
                                " Join mProduct on mProduct.PrdCode=tProductLedger.PrdlPrdCode " +
                                " Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  " +
                                " Join mUnit on mProduct.UntCode=mUnit.UntCode  Where Product like '%" + product + "%' and CompanyMkt='" + company + "' " +
                                " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' and " +
                                " PrdStatus='Active' " +
                                " Group By Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode ";
                                }
                            }
                        }
                    }
                    // After this call dt holds seven columns: company, product, pack size, bal,
                    // unit, QtyBox and PrdCode. The lookups and grid setup below address them by
                    // position.
                    dt = GeneralClass.SelectionQuery(MySQL);
                    // Each row's company code in column 0 and unit code in column 4 are replaced
                    // in place with display names taken from the cached tables.
                    if (Pr)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // A code with no match makes First throw. The empty catch leaves that
                            // row's remaining codes untranslated and moves on to the next row.
                            try
                            {
                                // Overwriting column 0 needs the column to accept a string. This
                                // matches the name value that the joined queries return in the
                                // same position.
                                dt.Rows[i][0] = (from r in dtCompanyMkt.AsEnumerable()
                                                 where r["ComMktCode"].ToString() == dt.Rows[i][0].ToString()
                                                 select r["CompanyMkt"].ToString()).First();
                                dt.Rows[i][4] = (from r in dtUnitMast.AsEnumerable()
                                                 where r["UntCode"].ToString() == dt.Rows[i][4].ToString()
                                                 select r["Unit"].ToString()).First();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // A blank row is appended after the results. The Enter handler reads the row
                    // above the current one, so this extra row lets the last real product be
                    // picked.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow dr;
                        dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dt;
                    }
                    else
                    {
                        // When no rows match, the grid is only hidden and keeps its previous
                        // DataSource, so the column setup below still applies to the old columns.
                        dgvProductDetails.Visible = false;
                    }
                    // The column layout is set by position after every search, because a new
                    // DataSource rebuilds the columns. A query that changed its select order would
                    // put these headers on the wrong data.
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
                    // QtyBox and PrdCode are hidden but still in the grid. The selection handlers
                    // read PrdCode from cell 6.
                    dgvProductDetails.Columns[5].Visible = false;
                    dgvProductDetails.Columns[6].Visible = false;

                }
                catch (Exception) { }
            }
            else dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// A double-click picks the product under the pointer. Unlike the Enter handler, it does
        /// not load batches or fill the pack size.
        /// </summary>
        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header row, which holds no product.
            if (e.RowIndex < 0)
                return;
            else
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                // Setting the text raises TextChanged and runs a fresh search, which can show the
                // grid again. The grid is therefore hidden only after this assignment.
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
            }
        }

        /// <summary>
        /// Escape sends focus back to the product box and closes the list. F2 opens the product
        /// master form as another child of the same MDI parent, leaving this form open.
        /// </summary>
        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frmProductMaster = new frmProductMaster();
                frmProductMaster.MdiParent = this.MdiParent;
                frmProductMaster.Show();
            }
        }

        /// <summary>
        /// Enter confirms the highlighted product: it stores name and code, loads its batches, puts
        /// the name back in the search box and looks up the pack size.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // DataGridView handles Enter on KeyDown and moves to the next row before KeyPress
                // fires, so the row the user chose is the one before the current row. The blank
                // trailing row gives the last real product a row below it.
                int j = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[j - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[j - 1].Cells[6].Value.ToString();
                dgvBatchDetails.Visible = true;
                // Batches are loaded for every company except the one named BUNDLE; the check is
                // trimmed and case-insensitive.
                if (cbCompany.Text.Trim().ToUpper().CompareTo("BUNDLE") != 0)
                {
                    fillBatch();
                }
                // When serial numbers are required both globally and for this product, the batch
                // grid is hidden again right after being shown.
                if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
                {
                    dgvBatchDetails.Visible = false;
                }
                else
                {
                    dgvBatchDetails.Focus();
                }
                // As in the double-click handler, the text is set before the list is hidden, so
                // the search this triggers cannot leave the list visible.
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                // This focus call runs even when the batch grid was just hidden for
                // serial-numbered products.
                dgvBatchDetails.Focus();
                // Pack size is read fresh from mProduct by the chosen code, with quotes doubled as
                // in the search query.
                txtPackSize.Text = GeneralClass.FindCode("Select PackSize from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
            }
        }

        /// <summary>
        /// Moving focus anywhere else closes the product list.
        /// </summary>
        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }
        /// <summary>
        /// The flag is static, so every open instance of this form shares it. While it is true,
        /// RowEnter leaves PrdName and CodePrd unchanged; the handlers here only set it back to
        /// false.
        /// </summary>
        static bool PrdTxtChngCheck = false;
        /// <summary>
        /// Moving the highlight with arrows or the mouse updates PrdName and CodePrd at once, so
        /// the shared fields always follow the highlighted product.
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
        /// Copies one batch row into the panel: cell 0 is the batch number, cell 1 the expiry and
        /// cell 5 the manufacture date.
        /// </summary>
        private void DgvBatchDetKeyPress(int dgvbatchrow)
        {
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
            txtBatchNo.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[0].Value.ToString();
            // Dates are shown as two-digit month, slash, four-digit year, dropping the day. A null
            // cell value makes Convert throw, and the calling handler's catch absorbs it.
            txtExp.Text = Convert.ToDateTime(dgvBatchDetails.Rows[dgvbatchrow].Cells[1].Value).ToString("MM/yyyy");
            txtMfg.Text = Convert.ToDateTime(dgvBatchDetails.Rows[dgvbatchrow].Cells[5].Value).ToString("MM/yyyy");
            dgvBatchDetails.Visible = false;
        }
        /// <summary>
        /// The first block confirms a batch on Enter. The second block is a type-ahead search that
        /// runs on every key, Enter included.
        /// </summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    int dgvbatchrow = 0;
                    // As with the product grid, Enter has already moved down one row, so the
                    // previous row is used. At row 0 the index stays 0 and cannot go negative.
                    if (dgvBatchDetails.CurrentRow.Index > 0) dgvbatchrow = dgvBatchDetails.CurrentRow.Index - 1;
                    DgvBatchDetKeyPress(dgvbatchrow);
                    txtRemarksPnl.Focus();
                }
            }
            catch (Exception) { }
            // Each typed character is added to searchvalue, which is kept between key presses.
            // Typing "a" and then "b" searches for "ab".
            try
            {
                dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow row in dgvBatchDetails.Rows)
                {
                    row.Selected = false;
                    // Matching is case-insensitive and looks in the current cell's column. The
                    // first row containing the text is selected and scrolled to the top. Rows
                    // after the match keep their earlier selection because the loop stops there.
                    if (row.Cells[dgvBatchDetails.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgvBatchDetails.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Leaving the batch grid also closes the product list and clears the shared flag.
        /// </summary>
        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            PrdTxtChngCheck = false;
            dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// Enter in the company combo moves straight to product entry, so the next search runs
        /// under the newly chosen company.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();

        }
        /// <summary>
        /// Enter commits the panel into the main grid, but only when both product and batch are
        /// filled. Otherwise a warning is shown and nothing is written.
        /// </summary>
        private void txtRemarksPnl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtProduct.Text.Trim() != "" && txtBatchNo.Text.Trim() != "")
                {
                    // txtSnoPnl holds the target row index in dgv1. Convert.ToInt16 throws on
                    // non-numeric text or values above 32767, and this handler has no catch.
                    int rowIdx = Convert.ToInt16(txtSnoPnl.Text);
                    // The product cell gets the name and pack size joined by " - ": product ABC
                    // with pack 10 gives "ABC - 10".
                    dgv1.Rows[rowIdx].Cells["ProductSelect"].Value = txtProduct.Text + " - " + txtPackSize.Text;
                    // fillBatch runs for the target row before its batch cell is assigned. The
                    // remaining cells, including the product code in CodePrd, are written after
                    // it.
                    fillBatch(rowIdx);
                    dgv1.Rows[rowIdx].Cells["BatchSelect"].Value = txtBatchNo.Text;
                    dgv1.Rows[rowIdx].Cells["DcRemarks"].Value = txtRemarksPnl.Text;
                    dgv1.Rows[rowIdx].Cells["DcMfgSelect"].Value = txtMfg.Text;
                    dgv1.Rows[rowIdx].Cells["DcExpSelect"].Value = txtExp.Text;
                    dgv1.Rows[rowIdx].Cells["DcProdCodeSelect"].Value = CodePrd;
                    pnlProductDetails.Visible = false;
                }
                else
                    MessageBox.Show("Please Select Product & Batch No. Properly !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
