/*
 * Runs the product, batch and party pickers of the sale counter and reloads a saved invoice into
 * the form. Typing in the product box rebinds a stock search grid; choosing a row there, or
 * pressing Enter in the box, sets PrdName and CodePrd, fills product details and the batch grid,
 * and moves focus on to quantity and rate. These handlers share form fields such as CodePrd,
 * PrdName, CodeParty, StorCodeForSelect, PrdTxtChngCheck, StatusCheck and EditingRow, so the order
 * in which the events fire matters. BillOpen clears the grids and fills the bill's header, item
 * rows, tax and excise in turn, then marks the form as showing a saved bill.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        /// <summary>
        /// Doubles each single quote so text typed by the user can sit inside a quoted SQL literal;
        /// for example Baby's Oil becomes Baby''s Oil. A null value is returned as it is.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the product. The text is either a product user code, looked up here,
            // or a name already picked from the search grid.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (ProdCodeWiseSearch == true)
                {
                    // Code-wise mode looks the typed user code up in mProduct. On a match, the box
                    // shows the product name and CodePrd takes the internal product code. Only the
                    // first row is used.
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + EscapeSqlLiteral(txtProduct.Text) + "' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        txtProduct.Text = dt.Rows[0][0].ToString();
                        CodePrd = dt.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtProduct.Focus();
                        return;
                    }
                }
                else
                    txtProduct.Text = PrdName;

                // Runs only after the code lookup found a product, or in name-wise mode, with the
                // product code held in CodePrd.
                fillProductDetails(CodePrd);

                // The box ends up showing name and pack size, for example Syrup - 100ml. Setting
                // the text also raises TextChanged, which searches again in name-wise mode.
                if (ProdCodeWiseSearch == false)
                    txtProduct.Text = PrdName + " - " + lblPackSize.Text;

                // The check catches a name-wise pick where both parts are empty. Empty name plus
                // empty pack size gives " - ", which trims to "-".
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    string schedule;
                    // Products whose Schedule is exactly H1 raise a prescription warning before
                    // batch selection. Any other value, including an empty one, passes without a
                    // message.
                    schedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + CodePrd + "' ", "mProduct");
                    if ((schedule.CompareTo("H1") == 0))
                        MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The text change above may have rebound and shown the search grid again, so
                    // it is hidden before the batch list is filled.
                    dgvProductDetails.Visible = false;
                    if (txtProduct.Text != "")
                    {
                        dgvBatchDetails.Visible = true;
                        fillBatch();
                    }       
                    else
                        dgvBatchDetails.Visible = false;
                    
                    // After fillBatch the batch grid is hidden again and focus goes to quantity,
                    // so this path goes straight to quantity entry.
                    txtQty.Focus();
                    dgvBatchDetails.Visible = false;
                    
                    try
                    {
                        //Condition For Showing minimum Quantity Level of Selected Product (only message if qty. is crossed...)
                        string MinQTY = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + CodePrd + "'", "mProduct");
                        // A MinQty of 0 turns the minimum-level check off. Otherwise the balance
                        // in column 3 of the search grid's current row is compared with it.
                        // Conversion failures and a missing current row are swallowed by the empty
                        // catch.
                        if (Convert.ToSingle(MinQTY) != 0)
                        {
                            if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) < Convert.ToSingle(MinQTY))
                            {
                                MessageBox.Show("Product Crossed Min. Level = " + MinQTY);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (e.KeyChar == '(' )
            {
                // The ( key jumps from product entry to the party grid.
                dgvPartyDetails.Focus();
            }
        }

        /// <summary>
        /// Leaving the product box warns about a duplicate line and refreshes the sale rate.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                {
                    // The duplicate scan runs only once the search grid is hidden, that is, after
                    // a product has been chosen.
                    if (dgvProductDetails.Visible == false)
                    {
                        // RowCount - 1 skips the grid's last row. Column 17 holds the product
                        // code, which fillModifiedGrid also writes there. The warning names the
                        // first matching row, counted from 1, but does not stop the product from
                        // being added again.
                        for (int i = 0; i < dgv1.RowCount - 1; i++)
                        {
                            if ((dgv1.Rows[i].Cells[17].Value.ToString().Trim().CompareTo(CodePrd)) == 0)
                            {
                                MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                    }

                    fillSaleRate();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// In name-wise mode each keystroke reruns a prefix search on product name and rebinds the
        /// search grid. Code-wise mode does no live search.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (ProdCodeWiseSearch == false)
            {
                try
                {
                    string sSQLSel = string.Empty; ;
                    DataTable dt = new DataTable();

                    // With negative stock allowed, the query starts from V_ProMas and left-joins
                    // the ledger. Products with no ledger entries still appear, and there is no
                    // balance filter or store filter.
                    if (GeneralClass.NegativeStockReqrd == "True")
                    {
                        // Joint masters off lists products of every company. Joint masters on
                        // limits the list to the current CompId.
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                            }
                            else
                            {
                                sSQLSel = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + EscapeSqlLiteral(txtProduct.Text) + "%'   Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                            }
                        }
                        else
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                            }
                            else
                            {
                                sSQLSel = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + EscapeSqlLiteral(txtProduct.Text) + "%' and  V_ProMas.CompId='" + GeneralClass.CompID + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                            }
                        }
                    }
                    else
                    {
                        // Without negative stock, the ledger is inner-joined and filtered to the
                        // current company and to the store in StorCodeForSelect. HAVING keeps only
                        // products whose purchases minus sales is above zero.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            // The second-unit variant joins mUnit on UntCode2, so the Unit column
                            // shows the product's second unit name instead of its main unit.
                            sSQLSel = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode" +
                                      " where Product like '" + EscapeSqlLiteral(txtProduct.Text) + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                      " group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode" +
                                      " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";
                        }
                        else
                        {
                            sSQLSel = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" +
                                      " where Product like '" + EscapeSqlLiteral(txtProduct.Text) + "%' and  tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' " +
                                      " group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";
                        }
                    }

                    dt = GeneralClass.SelectionQuery(sSQLSel);
                    // A blank row is appended after the results. Pressing Enter in a DataGridView
                    // moves the selection down one row before KeyPress runs, and the grid's Enter
                    // handler reads the row above the current one, so the last real result needs a
                    // row beneath it.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow d = dt.NewRow();
                        dt.Rows.InsertAt(d, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dt;
                    }
                    else
                    {
                        dgvProductDetails.Visible = false;
                    }
                    // Column order comes from the SELECT list. 0 CompanyMkt, 5 QtyBox and 6
                    // PrdCode are hidden, but other handlers read 1 as the name, 3 as the balance
                    // and 6 as the code, so the query columns must keep these positions.
                    dgvProductDetails.Columns[0].Visible = false;
                    dgvProductDetails.Columns[1].Width = 350;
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
                catch (Exception)
                {
                }
            }
        
    }

        /// <summary>
        /// Changing the store selection resolves its StorCode, which the in-stock product search
        /// filters on. The store combo then mirrors the chosen name.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + EscapeSqlLiteral(cbStoreSelection.Text) + "' ","mStore");
            cbStore.Text = cbStoreSelection.Text;
        }

        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click picks a party. Header rows, with index -1, are ignored.
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
            }
        }
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowNoforDgvParty tracks the row last entered. RowLeave also updates it.
            RowNoforDgvParty = e.RowIndex;
        }
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the party panel, F2 opens the ledger master, F4 opens the ledger
            // statement for the current party, and F7 sets AllLedgerSelect.
            if (e.KeyData == Keys.Escape)
            {
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    frmPartyLedger f = new frmPartyLedger();
                    DateTime finYearStart = GeneralClass.FinYrSt;
                    // Today's date is built as year-month-day without zero padding and parsed back
                    // with Convert.ToDateTime, which gives today at midnight as the end of the
                    // statement period. The start is the financial year start.
                    string today = System.DateTime.Now.Year.ToString() + "-" + System.DateTime.Now.Month.ToString() + "-" + System.DateTime.Now.Day.ToString();
                    f.MdiParent = this.MdiParent;
                    f.Show();
                    // The statement is filled after Show, using the party name in column 0 of the
                    // current row.
                    f.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), finYearStart, Convert.ToDateTime(today));
                }
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter has already moved the current row down by the time KeyPress runs, so index
                // minus one points at the row the user pressed Enter on.
                int RowCount = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[RowCount].Cells[0].Value.ToString();

                pnlLedger.Visible = false;
                // The tax combo is preset to a tax name found through the party's sale records,
                // looked up with CodeParty as it stands at this point.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale");
                // These optional settings warn, without blocking, when the party has an empty D.L.
                // number or TIN.
                if (GeneralClass.DLNoCheckReqrd == "True")
                {
                    string s = GeneralClass.FindCode("Select DLNo from V_ParMas where LdgCode='" + CodeParty + "'","V_ParMas");
                    if(s.Trim().CompareTo("") == 0)
                        MessageBox.Show("D.L.No. not Available of Selected Party","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                }
                if (GeneralClass.TinCheckReqrd == "True")
                {
                    string s = GeneralClass.FindCode("Select Tin from V_ParMas where LdgCode='" + CodeParty + "'", "V_ParMas");
                    if (s.Trim().CompareTo("") == 0)
                        MessageBox.Show("Tin No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
            }
        }
        private void dgvPartyDetails_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a row records the index of the grid's current row.
            RowNoforDgvParty = dgvPartyDetails.CurrentRow.Index;
        }


        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Column 1 is the product name and column 6 the product code, matching the search
                // query's column order.
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
            }
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the product box and hides the list. F2 opens the product
            // master.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster f = new frmProductMaster();
                f.MdiParent = this.MdiParent;
                f.Show();
            }
        }

        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The row above the current one is read, for the same Enter-moves-down reason as
                // in the party grid. The blank row added under the results makes this work for the
                // last product.
                int RowCount = dgvProductDetails.CurrentRow.Index;
                PrdName = dgvProductDetails.Rows[RowCount - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[RowCount - 1].Cells[6].Value.ToString();
                string schedule;
                schedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + CodePrd + "' ", "mProduct");
                if ((schedule.CompareTo("H1") == 0))
                    MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fillProductDetails(CodePrd);

                // PrdTxtChngCheck stops RowEnter from overwriting PrdName and CodePrd while the
                // text change below rebinds the grid. The batch grid's Enter handler clears it
                // again.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName + " - ";
                dgvBatchDetails.Visible = true;
                fillSaleRate();
                fillBatch();
                // Without serial numbers, focus goes to the batch grid for batch choice. With
                // serial numbers, batch choice is skipped and focus goes straight to quantity.
                if (GeneralClass.SerialNosReqrd == "False")
                    dgvBatchDetails.Focus(); 
                else
                {
                    dgvBatchDetails.Visible = false;
                    txtQty.Focus();
                }

                string MinQTY = "0";
                GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + CodePrd + "'", "mProduct");
                if (Convert.ToSingle(MinQTY) != 0)
                {
                    if (Convert.ToSingle(dgvProductDetails.Rows[RowCount - 1].Cells[3].Value) < Convert.ToSingle(MinQTY))
                    {
                        MessageBox.Show("Product Crossed Min. Level = " + MinQTY);
                    }
                }
                dgvProductDetails.Visible = false;

                // With negative stock allowed and no batches listed, the empty batch grid is
                // skipped and quantity is entered directly.
                if (GeneralClass.NegativeStockReqrd == "True" && dgvBatchDetails.Rows.Count == 0)
                {
                    dgvBatchDetails.Visible = false;
                    txtQty.Focus();
                }
            }
        }

        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// Moving through the search list keeps PrdName and CodePrd on the highlighted product, so
        /// Enter in the product box can confirm it. Header rows and rows reached while
        /// PrdTxtChngCheck is set are ignored.
        /// </summary>
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                int RowNo = 0;
                if (e.KeyChar == (char)Keys.Enter)
                {
                    PrdTxtChngCheck = false;
                    dgvProductDetails.Visible = false;
                    // As in the other grids, the row above the current one is used. On the first
                    // row, index 0, that row itself is used instead.
                    if (dgvBatchDetails.CurrentRow.Index > 0)
                    {
                        RowNo = dgvBatchDetails.CurrentRow.Index - 1;
                    }
                    // Batch grid columns are used as 0 batch, 1 expiry, 2 MRP, 4 available
                    // quantity and 5 manufacture date.
                    txtBatchNo.Text = dgvBatchDetails.Rows[RowNo].Cells[0].Value.ToString();
                    txtExp.Text = dgvBatchDetails.Rows[RowNo].Cells[1].Value.ToString();
                    txtMRP.Text = dgvBatchDetails.Rows[RowNo].Cells[2].Value.ToString();

                    string BatchNo = dgvBatchDetails.Rows[RowNo].Cells[0].Value.ToString().Trim();
                    string BatchNo2="";
                    if(EditingRow == true)
                        BatchNo2 = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();
                    // When a saved bill is open (StatusCheck), a line is being edited
                    // (EditingRow), and the same batch is chosen again, the line's own quantity
                    // and free quantity are added back. For example, a batch balance of 10 with a
                    // saved line of qty 5 and free 1 gives 16 available. rowno is the dgv1 row
                    // being edited.
                    if(StatusCheck == true && EditingRow == true && BatchNo.CompareTo(BatchNo2) == 0 )
                        txtAvlQty.Text = (Convert.ToSingle(dgvBatchDetails.Rows[RowNo].Cells[4].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[rowno].Cells[8].Value)).ToString();
                    else
                        txtAvlQty.Text = dgvBatchDetails.Rows[RowNo].Cells[4].Value.ToString();
                    txtMfg.Text = dgvBatchDetails.Rows[RowNo].Cells[5].Value.ToString();

                    fillSaleRate();

                    dgvBatchDetails.Visible = false;
                    //Condition For Serial Nos Reqruired for barcode scaning...
                    if (GeneralClass.SerialNosReqrd == "True")
                    {
                        txtQty.Text = "1";
                        txtRate.Focus();
                    }
                    else
                        txtQty.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shared numeric filter: it allows digits, control keys and one decimal point, and at most
        /// two digits after the point.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1)) e.Handled = true;
            string[] splittext = (sender as TextBox).Text.Split('.');
            int selectionStart = (sender as TextBox).SelectionStart;
            // For example, with text 12.34 and the caret at the end, typing 5 is blocked because
            // two decimals already follow the point. With the caret before the point, digits are
            // still accepted.
            if (!char.IsControl(e.KeyChar) && ((sender as TextBox).Text).IndexOf('.') < selectionStart && splittext.Length > 1
           && splittext[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            t.Name = (sender as TextBox).Name;
            t.Text = (sender as TextBox).Text;
            // A blank numeric box becomes 0 when it loses focus, so later numeric conversions of
            // its text have a value to read.
            if (t.Text.Trim() == "")
                t.Text = "0";
        }


        /// <summary>
        /// Return moves from quantity to rate and Up moves back to the product box. Return on the
        /// rate adds or updates the line through ProductRowAddModify.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRate.Focus();
            else if (e.KeyData == Keys.Up)
                txtProduct.Focus();
        }

        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                ProductRowAddModify();
            else if (e.KeyData == Keys.Up)
                txtQty.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opening from the bill list sets the mode to Invoice. The bill number is taken from
            // the first selected cell.
            GeneralClass.BillChallanMode = "Invoice";
            BillNoForOpen = dgvList.SelectedCells[0].Value.ToString();
            
            BillOpen(BillNoForOpen);
        }
        public void BillOpen(string BlNo)
        {
            try
            {
                AllLedgerSelect = true;
                // All three grids are cleared before loading. The tax and excise masters are
                // filled before the item rows, because fillModifiedGrid looks names up in
                // dtTaxMasters, dtExcMasters and dtStores.
                dgv1.Rows.Clear();
                dgvTaxDetails.Rows.Clear();
                dgvExciseDetails.Rows.Clear();
                fillTax();
                fillExcise();
                fillSale(BlNo);
                fillModifiedGrid(BlNo);
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
                // StatusCheck marks the form as showing a saved bill, and the batch handler relies
                // on it. Pay type, serial and invoice number are then locked.
                StatusCheck = true;
                cbPayType.Enabled = false;
                txtSno.Visible = false;
                txtSno.ReadOnly = true;
                txtInvoice.ReadOnly = true;
                dgvList.Visible = false;
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                // Exceptions from BillOpen's own steps are shown here. fillSale and
                // fillModifiedGrid catch and report their own.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void fillSale(string BlNo)
        {
            try
            {
            // Select * is read by position, so the indexes below depend on tSale's column order: 1
            // serial, 2 status, 3 pay type, 4 invoice, 5 date, 6 party, 18 and 19 discounts, 20
            // total, 21 excise, 22 tax, 23 freight, 26 round, 27 grand, 28 excise code, 29 tax
            // code, 30 freight ledger, 33 cash party, 49 item discount.
            SQL = " Select * from tSale Where SalInvoiceNo='" + EscapeSqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            // When no bill matches, Rows[0] throws and the catch shows the message, leaving the
            // form partly filled.
            txtSno.Text = dt.Rows[0][1].ToString();
            string status = dt.Rows[0][2].ToString().Trim();
            // A cancelled bill writes a spaced CANCELLED marker into the first grid row's product
            // cell and disables product entry.
            if (status.Trim().CompareTo("CANCEL") == 0)
            {
                dgv1.Rows[0].Cells[2].Value = "    C   A   N   C   E   L   L   E   D    ";
                txtProduct.Enabled = false;
            }
            string PayType = dt.Rows[0][3].ToString().Trim();
            // Only the exact text Cash selects index 0. Any other pay type selects index 1.
            if (PayType.CompareTo("Cash") == 0)
                cbPayType.SelectedIndex = 0;
            else
                cbPayType.SelectedIndex = 1;
            txtInvoice.Text = dt.Rows[0][4].ToString();
            dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
            CodeParty = dt.Rows[0][6].ToString();
            txtDiscountPer.Text = dt.Rows[0][18].ToString();
            txtDiscountBill.Text = dt.Rows[0][19].ToString();
            // With bill-level tax, the excise and tax combos are set by name. A name not in the
            // list gives IndexOf -1, which clears the selection.
            if(GeneralClass.CompTaxType == "BILL")
            {
                string ExcCode = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dt.Rows[0][28].ToString() + "'", "mExcise");
                cbExcise.SelectedIndex = cbExcise.Items.IndexOf(ExcCode);
                string TaxCode = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[0][29].ToString() + "'", "mTax");
                cbTax.SelectedIndex = cbTax.Items.IndexOf(TaxCode);
            }
            txtExcise.Text = dt.Rows[0][21].ToString();
            txtTax.Text = dt.Rows[0][22].ToString();
            txtFreight.Text = dt.Rows[0][23].ToString();
            txtRound.Text = dt.Rows[0][26].ToString();
            cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][30].ToString() + "'", "mLedger");
            cbCashParty.Text = dt.Rows[0][33].ToString();
            txtTotalAmount.Text = dt.Rows[0][20].ToString();
            txtGrand.Text = dt.Rows[0][27].ToString();
            // txtOldTotal keeps the grand total as saved, while txtGrand can change as the bill is
            // edited.
            txtOldTotal.Text = dt.Rows[0][27].ToString();
            dtpInvoiceDate.Focus();
            TotItmWiseDisc = Convert.ToSingle(dt.Rows[0][49]);
            txtInvoice.Text = dt.Rows[0][4].ToString();
            txtCashRecd.Text = dt.Rows[0]["SalCashRecd"].ToString();
            txtCashReturn.Text = dt.Rows[0]["SalCashReturn"].ToString();
            pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void fillModifiedGrid(string BlNo)
        {
            try
            {
                // Item rows come back ordered by SalSerial. The grid's column 0 is renumbered from
                // 1 instead of using the stored serial. rowcount keeps the number of loaded rows.
                SQL = " Select SalSerial,CompanyMkt,Product,Unit,SalBatch,SalMfg,SalExp,SalQty,SalFree,SalDisc,SalMRP,SalRate,SalAmount,  SalExcCode,SalExciseAmt,SalTaxCode,SalTaxAmt,SalPrdCode,SalRemark1,SalRemark2,SalOrderNo,AmtWoTax,AmtWoExc,SalNoOfBox,  SalNoOfCase,PackSize,SalStore,SalRate2,SalDiscRs,SalEntryType,SalBundleType, SalPurRate, SalCost, SalMfgByCode  from tSaleDetail  join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceNo='" + EscapeSqlLiteral(BlNo) + "' and tSaleDetail.CompId='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order by SalSerial";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] + " - " + dt.Rows[i]["PackSize"].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    DateTime MfgDt = Convert.ToDateTime(dt.Rows[i][5]);
                    // Manufacture and expiry dates are shown as month/year with the month padded
                    // to two digits. For example, month 3 gives 03/ followed by the year, and
                    // month 11 gives 11/ followed by the year.
                    if (MfgDt.Month < 10)
                        dgv1.Rows[i].Cells[5].Value = "0" + MfgDt.Month + "/" + MfgDt.Year;
                    else
                        dgv1.Rows[i].Cells[5].Value = MfgDt.Month + "/" + MfgDt.Year;

                    DateTime Exp = Convert.ToDateTime(dt.Rows[i][6]);
                    if (Exp.Month < 10)
                        dgv1.Rows[i].Cells[6].Value = "0" + Exp.Month + "/" + Exp.Year;
                    else
                        dgv1.Rows[i].Cells[6].Value = Exp.Month + "/" + Exp.Year;

                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                    // Grid column 14 gets the tax amount (query column 16) and column 16 the
                    // excise amount (query column 14). The code columns 13 and 15 become names
                    // under product-level tax.
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][16];
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // First() throws when a code has no match in the master table. The catch
                        // then reports the error and the remaining rows are not loaded.
                        dgv1.Rows[i].Cells[13].Value = dtTaxMasters.AsEnumerable().Where(x => x["TaxCode"].ToString() == dt.Rows[i][15].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgv1.Rows[i].Cells[15].Value = dtExcMasters.AsEnumerable().Where(x => x["ExcCode"].ToString() == dt.Rows[i][13].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    }
                    else
                    {
                        dgv1.Rows[i].Cells[13].Value = "";
                        dgv1.Rows[i].Cells[15].Value = "";
                    }
                    dgv1.Rows[i].Cells[16].Value = dt.Rows[i][14];
                    dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                    dgv1.Rows[i].Cells[18].Value = dt.Rows[i][18];
                    dgv1.Rows[i].Cells[19].Value = dt.Rows[i][19];
                    dgv1.Rows[i].Cells[20].Value = dt.Rows[i][20];
                    dgv1.Rows[i].Cells[21].Value = dt.Rows[i][21];
                    dgv1.Rows[i].Cells[22].Value = dt.Rows[i][22];
                    dgv1.Rows[i].Cells[23].Value = dt.Rows[i][23];
                    dgv1.Rows[i].Cells[24].Value = dt.Rows[i][24];
                    // Column 25 shows the store name resolved from the line's store code through
                    // dtStores.
                    dgv1.Rows[i].Cells[25].Value = dtStores.AsEnumerable().Where(x => x["StorCode"].ToString() == dt.Rows[i][26].ToString()).Select(d => d["Store"].ToString()).First();
                    dgv1.Rows[i].Cells[26].Value = dt.Rows[i][27];
                    dgv1.Rows[i].Cells[27].Value = dt.Rows[i][28];
                    dgv1.Rows[i].Cells[28].Value = dt.Rows[i][29];
                    // Lines whose entry type is Replacement are shown in white on blue.
                    if (dgv1.Rows[i].Cells[28].Value.ToString().Trim().CompareTo("Replacement") == 0)
                    {
                        dgv1.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                        dgv1.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    // Grid column 29 takes the bundle type and column 30 is not filled here.
                    // Columns 31 to 33 take the purchase rate, cost and manufacturer code.
                    dgv1.Rows[i].Cells[29].Value = dt.Rows[i][30].ToString();
                    dgv1.Rows[i].Cells[31].Value = dt.Rows[i][31].ToString();
                    dgv1.Rows[i].Cells[32].Value = dt.Rows[i][32].ToString();
                    dgv1.Rows[i].Cells[33].Value = dt.Rows[i][33].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Open " + ex.Message);
            }
        }
    }
}
