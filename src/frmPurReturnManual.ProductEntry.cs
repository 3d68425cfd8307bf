/*
 * Lets the user search the store's product ledger for stock, pick a product and batch from popup
 * grids, and enter the quantity, free, discount, M.R.P., rate and remark fields for one line item.
 * Typing in txtProduct runs a ledger search into dgvProductDetails. Choosing a row there sets the
 * shared CodePrd and PrdName fields, loads the product's tax and price defaults and fills
 * dgvBatchDetails with its batches. Enter then moves focus field by field until the second remark
 * hands the line to ProductRowAddModify. Every ledger query is scoped by StorCodeForSelect, so a
 * store has to be chosen before searching gives useful results.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
	public partial class frmPurReturnManual : Form, ICommon
	{
		/// <summary>
		/// Escapes a value for embedding inside a single-quoted SQL literal by doubling each
		/// apostrophe, so "O'Neil" becomes "O''Neil"; null becomes an empty string, so the literal
		/// is empty rather than failing.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

        #region Product Search
        /// <summary>
        /// Rebuilds the product search on every keystroke, picking one of eight query texts from
        /// three switches: company index 0 (no CompanyMkt filter) or a named company, second unit
        /// on (unit name from mUnit via UntCode2) or off, and search style 2 (matches anywhere in
        /// the name) or not (prefix match). All variants return the same seven columns in the same
        /// order, which the grid setup below relies on.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Keeps only products whose summed purchases exceed summed sales; when flag is set
				// the clause is dropped, so zero and negative balances are listed too.
				string HavingCls = " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 ";
				if (flag)
					HavingCls = "";

                if (cbCompany.SelectedIndex == 0)
                {
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " + " Where Product like '" + SqlText(txtProduct.Text) + "%' and tProductLedger.CompId='" + GeneralClass.CompID + "' and " + " tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + "Group By Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId, tProductLedger.StoreCode " + HavingCls + " Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " + " Where Product like '%" + SqlText(txtProduct.Text) + "%' and tProductLedger.CompId='" + GeneralClass.CompID + "' and " + " tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + "Group By Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId, tProductLedger.StoreCode " + HavingCls + " Order By Product ";
                    }
                    else
                    {
                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where Product like '" + SqlText(txtProduct.Text) + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active'" + " group by Product,CompanyMkt,tProductLedger.StoreCode,  PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId " + HavingCls + " Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where Product like '%" + SqlText(txtProduct.Text) + "%' and tProductLedger.CompID='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active'" + " group by Product,CompanyMkt,tProductLedger.StoreCode,  PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId " + HavingCls + " Order By Product ";
                    }
                }
                else
                {
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " + " Where Product like '" + SqlText(txtProduct.Text) + "%' and CompanyMkt='" + SqlText(cbCompany.Text) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + "group by Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId, tProductLedger.StoreCode " + HavingCls + " Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " + " Where Product like '%" + SqlText(txtProduct.Text) + "%' and CompanyMkt='" + SqlText(cbCompany.Text) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + "group by Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId, tProductLedger.StoreCode " + HavingCls + " Order By Product ";
                    }
                    else
                    {
                        if (!GeneralClass.ProductSearchingStyle2Reqrd)
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger" + " Join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where Product like '" + SqlText(txtProduct.Text) + "%' and CompanyMkt='" + SqlText(cbCompany.Text) + "' and " + " tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + " Group by Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode " + HavingCls + " Order By Product ";
                        else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger" + " Join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where Product like '%" + SqlText(txtProduct.Text) + "%' and CompanyMkt='" + SqlText(cbCompany.Text) + "' and " + " tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "' and PrdStatus='Active' " + " Group by Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode " + HavingCls + " Order By Product ";
                    }
                }

				DataTable Dt;
				if (cbCompany.SelectedIndex == 0)
				{
					Dt = SelectionQuery(SQL);
				}
				else
				{
					Dt = SelectionQuery(SQL);
				}


				// The grid is shown only when something matched; an empty result hides it instead
				// of showing an empty list.
				if (Dt.Rows.Count > 0)
				{
					// Appends a blank row after the last match, so the grid always ends in one
					// empty row. dgvProductDetails_KeyPress reads the row above the current one
					// and depends on this.
					DataRow DRow = Dt.NewRow();
					Dt.Rows.InsertAt(DRow, Dt.Rows.Count);
					var _with1 = dgvProductDetails;
					_with1.Visible = true;
					_with1.DataSource = Dt;
					_with1.Columns[0].Width = 110;
					_with1.Columns[0].HeaderText = "Company";
					_with1.Columns[1].Width = 450;
					_with1.Columns[1].HeaderText = "Product";
					_with1.Columns[2].Width = 90;
					_with1.Columns[2].HeaderText = "Pack Size";
					_with1.Columns[3].Width = 90;
					_with1.Columns[3].HeaderText = "Balance";
					_with1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					_with1.Columns[4].Width = 70;
					_with1.Columns[4].HeaderText = "Unit";
					_with1.Columns[5].Width = 70;
					_with1.Columns[5].HeaderText = "QtyBox";
					_with1.Columns[6].Width = 70;
					_with1.Columns[6].HeaderText = "ProdCode";
					// QtyBox and PrdCode stay bound but hidden; PrdCode in column 6 is what the
					// selection handlers read into CodePrd.
					_with1.Columns[5].Visible = false;
					_with1.Columns[6].Visible = false;
				}
				else
				{
					dgvProductDetails.Visible = false;
				}


			}
			catch (Exception Ex)
			{
			}
		}

		/// <summary>
		/// When the user leaves the product box with text in it, this loads the defaults for
		/// CodePrd and then warns if that code is already on a line of dgv1. Any exception,
		/// including no matching product, is caught and ignored.
		/// </summary>
		private void txtProduct_Leave(object sender, EventArgs e)
		{
			int i = 0;
			try
			{
				if (txtProduct.Text.Trim() != "")
				{
					fillProductDetails(CodePrd);
					// Stops one short of RowCount, so the grid's last row is skipped. The code is
					// compared against cell 17, and the message reports a 1-based row number; the
					// duplicate is only warned about, not removed.
					for (i = 0; i < dgv1.RowCount - 1; i++)
					{
						if (dgv1.Rows[i].Cells[17].Value.ToString().Trim().CompareTo(CodePrd) == 0)
						{
							MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
					}
				}
			}
			catch (Exception Ex)
			{
			}
		}

		/// <summary>
		/// On Enter an empty quantity becomes 0. The code then warns when the quantity is zero or
		/// above the available stock, but moves focus anyway. Retail and WRB company types skip
		/// straight to the rate; other types go to the free quantity first.
		/// </summary>
		private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				if (txtQty.Text == "")
					txtQty.Text = "0";
				if (Convert.ToSingle(txtAvlQty.Text) < Convert.ToSingle(txtQty.Text) || Convert.ToSingle(txtQty.Text) == 0)
					MessageBox.Show("Check Quantity Available Stock = " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (GeneralClass.CompType == "RTL" || GeneralClass.CompType == "WRB")
					txtRate.Focus();
				else
					txtFree.Focus();
			}
			// Accepts only digits, control keys and '.', then blocks a second decimal point.
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)'.')
				e.Handled = true;

			// only allow one decimal point
			if (e.KeyChar == (char)'.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				e.Handled = true;

			// Caps the text at three decimals when nothing is selected. For example, with "12.345"
			// the substring from '.' is ".345", length 4, so a further digit is refused; with a
			// selection, typing replaces it, so the check is skipped.
			if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
			{
				if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= 4)
					e.Handled = true;
			}
		}

		/// <summary>
		/// Normalises a blank quantity to 0 so later Convert.ToSingle calls on it have a number to
		/// parse.
		/// </summary>
		private void txtQty_Leave(object sender, EventArgs e)
		{
			if (txtQty.Text.Trim() == "")
				txtQty.Text = "0";
		}

		/// <summary>
		/// Same filter as quantity, with three decimals allowed; Enter moves to the discount box.
		/// </summary>
		private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				this.txtDisc.Focus();
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)'.')
				e.Handled = true;

			// only allow one decimal point
			if (e.KeyChar == (char)'.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				e.Handled = true;

			if (!char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
			{
				if (txtFree.Text.IndexOf('.') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 4)
					e.Handled = true;
			}
		}

		/// <summary>
		/// Warns when quantity plus free exceeds available stock, or when quantity is zero. For
		/// example, 10 available, 8 quantity and 3 free gives 11, which triggers the warning; the
		/// values are not changed.
		/// </summary>
		private void txtFree_Leave(object sender, EventArgs e)
		{
			if (txtFree.Text == "")
				txtFree.Text = "0";
			if (Convert.ToSingle(txtAvlQty.Text) < Convert.ToSingle(txtQty.Text) + Convert.ToSingle(txtFree.Text) || Convert.ToSingle(txtQty.Text) == 0)
				MessageBox.Show("Check Qty + Free should not exceed " + txtAvlQty.Text + " ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Discount input allows two decimals: a substring from '.' of length 3, such as ".25",
		/// blocks further digits. Enter moves to M.R.P.
		/// </summary>
		private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				txtMRP.Focus();
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)'.')
				e.Handled = true;

			// only allow one decimal point
			if (e.KeyChar == (char)'.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				e.Handled = true;

			if (!char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
			{
				// Two-decimal cap, as with M.R.P. and rate below.
				if (txtDisc.Text.IndexOf('.') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3)
					e.Handled = true;
			}
		}

		private void txtDisc_Leave(object sender, EventArgs e)
		{
			if (txtDisc.Text.Trim() == "")
				txtDisc.Text = "0";
		}

		/// <summary>
		/// M.R.P. input has two decimals; Enter moves on to the rate.
		/// </summary>
		private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				txtRate.Focus();
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)'.')
				e.Handled = true;

			// only allow one decimal point
			if (e.KeyChar == (char)'.' && ((TextBox)sender).Text.IndexOf('.') > -1)
				e.Handled = true;

			if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
			{
				if (txtMRP.Text.IndexOf('.') > -1 && txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 3)
					e.Handled = true;
			}
		}

		private void txtMRP_Leave(object sender, EventArgs e)
		{
			if (txtMRP.Text.Trim() == "")
				txtMRP.Text = "0";
		}

		/// <summary>
		/// Enter reveals the tab control holding the remark boxes before focusing the first remark.
		/// The same digit, single-point and two-decimal rules apply as for M.R.P.
		/// </summary>
		private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if (e.KeyChar == (char)Keys.Enter)
				{
					tabControl1.Visible = true;
					this.txtProdRemark1.Focus();
				}
				if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != (char)'.')
					e.Handled = true;

				// only allow one decimal point
				if (e.KeyChar == (char)'.' && ((TextBox)sender).Text.IndexOf('.') > -1)
					e.Handled = true;

				if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
				{
					if (txtRate.Text.IndexOf('.') > -1 && txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= 3)
						e.Handled = true;
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Looks up the percentage for the chosen tax name. A name containing "M.R.P." or "MRP"
		/// sets tax on M.R.P. inclusive; any other name sets tax on trade, exclusive.
		/// </summary>
		private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
		{
			txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbProductTax.Text) + "'", "mTax");
			if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
			{
				cbTaxOn.Text = "M.R.P.";
				cbTaxMrpType.Text = "Inclusive";
			}
			else
			{
				cbTaxOn.Text = "Trade";
				cbTaxMrpType.Text = "Exclusive";
			}
		}

		/// <summary>
		/// Opens the tax list as soon as the combo gets focus, so keyboard users see the choices at
		/// once.
		/// </summary>
		private void cbProductTax_Enter(object sender, EventArgs e)
		{
			cbProductTax.DroppedDown = true;
		}

		private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				txtProdRemark2.Focus();
		}

		/// <summary>
		/// Enter on the last remark commits the line through ProductRowAddModify and returns focus
		/// to the product box for the next item.
		/// </summary>
		private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				ProductRowAddModify();
				txtProduct.Focus();
			}
		}

		/// <summary>
		/// A mouse pick sets PrdName and CodePrd from the clicked row and hides the grid. Unlike
		/// the Enter path, it loads neither the product defaults nor the batches here; those follow
		/// when the product box is left.
		/// </summary>
		private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks report row -1 and are ignored.
			if (e.RowIndex < 0)
				return;
			PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
			CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
			txtProduct.Text = PrdName;
			dgvProductDetails.Visible = false;
		}

		/// <summary>
		/// Escape abandons the search and returns to the product box. F2 opens the product master
		/// as a sibling child window of the same MDI parent.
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
				frmProductMaster NewF = new frmProductMaster();
				NewF.MdiParent = MdiParent;
				NewF.Show();
			}
		}

		/// <summary>
		/// Fills the tax, excise, unit, pack size and M.R.P. controls from V_ProMas. The query
		/// reads the CodePrd field, which is what both callers pass. Only the first row is used; if
		/// no product matches, Rows[0] throws, and callers rely on their own handling.
		/// </summary>
		private void fillProductDetails(string PRDCODE)
		{
			SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp from V_ProMas where PrdCode = '" + SqlText(CodePrd) + "' ";
			DataTable dtProd = SelectionQuery(SQL);
			CodePrd = dtProd.Rows[0][0].ToString();
			txtUnit.Text = dtProd.Rows[0][1].ToString();
			lblPackSize.Text = dtProd.Rows[0][2].ToString();
			cbProductTax.Text = dtProd.Rows[0][3].ToString();
			// Tax and excise percentages are looked up again by name, so they follow the current
			// tax and excise masters.
			txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + SqlText(cbProductTax.Text) + "'", "mTax");
			cbTaxOn.Text = dtProd.Rows[0][4].ToString();
			cbTaxMrpType.Text = dtProd.Rows[0][5].ToString();
			cbProductExcise.Text = dtProd.Rows[0][6].ToString();
			txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExciseName='" + SqlText(cbProductExcise.Text) + "'", "mExcise");
			cbExciseOn.Text = dtProd.Rows[0][7].ToString();
			cbExciseMRPType.Text = dtProd.Rows[0][8].ToString();
			txtMRP.Text = dtProd.Rows[0][9].ToString();
			// A null or blank M.R.P. is shown as 0.00 so later numeric parsing has a value.
			if (txtMRP.Text == "")
				txtMRP.Text = "0.00";
		}

		/// <summary>
		/// By the time KeyPress sees Enter, the grid has already moved the current row down one, so
		/// the chosen product is at index i - 1. The blank row appended by the search makes this
		/// work for the last real product too.
		/// </summary>
		private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				int i;
				i = dgvProductDetails.CurrentRow.Index;
				PrdName = dgvProductDetails.Rows[i - 1].Cells[1].Value.ToString();
				CodePrd = dgvProductDetails.Rows[i - 1].Cells[6].Value.ToString();
				fillProductDetails(CodePrd);
				fillBatch();
				// The flag is raised before txtProduct.Text is set. Setting the text reruns the
				// search and rebinds the grid; with the flag set, the RowEnter events this causes
				// no longer overwrite CodePrd and PrdName.
				PrdTxtChngCheck = true;
				txtProduct.Text = PrdName;
				dgvBatchDetails.Visible = true;
				dgvBatchDetails.Focus();
				// Hidden last, after the text change has rerun the search, which may have made the
				// grid visible again.
				dgvProductDetails.Visible = false;
			}
		}
		private void dgvProductDetails_Leave(object sender, EventArgs e)
		{
			dgvProductDetails.Visible = false;
		}

		/// <summary>
		/// Tracks the highlighted row while the user arrows through results, so leaving the product
		/// box loads that product. This stops once PrdTxtChngCheck has been set.
		/// </summary>
		private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if ((e.RowIndex >= 0) && (!PrdTxtChngCheck))
			{
				PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
				CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
			}
		}

		/// <summary>
		/// Resolves the store name to its code, which scopes every ledger query in this file, and
		/// mirrors the choice into cbStore.
		/// </summary>
		private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
			cbStore.Text = cbStoreSelection.Text;
		}

		private void cbStoreSelection_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
			{
				// Same resolution as a selection change; Enter also closes the store selection
				// panel.
				StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(cbStoreSelection.Text) + "' ", "mStore");
				cbStore.Text = cbStoreSelection.Text;
				pnlStoreSelection.Visible = false;
			}
		}

		private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == (char)Keys.Enter)
				txtProduct.Focus();
		}

		/// <summary>
		/// Rebuilds dgvBatchDetails as an unbound grid for CodePrd in the selected store. Rows and
		/// columns are cleared first, so repeated calls do not pile up. One line per batch shows
		/// its net balance, earliest expiry first.
		/// </summary>
		private void fillBatch()
		{
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();
            SQL = "";

            // With StatusCheck off, only batches that still have stock are listed. With it on,
            // every batch is listed, including those with zero or negative balance.
            if (!StatusCheck)
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp, MRP, SaleRate, (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Where PrdCode= '" + SqlText(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'" + " Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, MRP, SaleRate, QtyBox, tProductLedger.CompId" + " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 ";


                    SQL = SQL + " Order By PrdlExp, PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp, MRP, SaleRate, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger " + " Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " Where PrdCode= '" + SqlText(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'" + " Group by PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, MRP, SaleRate, QtyBox, tProductLedger.CompId" + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 ";
                    SQL = SQL + " Order by PrdlExp, PrdlBatchNo ";
                }
            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,MRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where PrdCode= '" + SqlText(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'" + " group by PrdlBatchNo,tProductLedger.StoreCode, PrdlMfg,PrdlExp,MRP,SaleRate,QtyBox, tProductLedger.CompId";
                    SQL = SQL + " order by PrdlExp,PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,MRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger " + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" + " where PrdCode= '" + SqlText(CodePrd) + "' and tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'" + " group by PrdlBatchNo,tProductLedger.StoreCode, PrdlMfg,PrdlExp,MRP,SaleRate,QtyBox, tProductLedger.CompId";


                    SQL = SQL + " order by PrdlExp,PrdlBatchNo ";
                }
            }

            // The query returns seven columns, but only the first six are shown; QtyBox is not
            // copied into the grid.
            DataTable Dt = SelectionQuery(SQL);

            dgvBatchDetails.Columns.Add("Batch", "Batch No.");
            dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
            dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
            dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
            dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
            dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");

            dgvBatchDetails.Columns[0].Width = 105;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].Width = 85;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The batch column heading comes from GeneralClass.BatchHeading. For company type GEN,
            // the batch column is widened and the expiry and manufacture columns are hidden.
            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }
            // Adds the same trailing blank row as the product search, and only when batches exist.
            if (Dt.Rows.Count > 0)
            {
                DataRow DRow = Dt.NewRow();
                Dt.Rows.InsertAt(DRow, Dt.Rows.Count);
            }

            try
            {
                // The appended blank row has DBNull dates, so its date cells stay empty, which
                // leaves the grid ending in one empty row.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    dgvBatchDetails.Rows.Add();
                    dgvBatchDetails.Rows[i].Cells[0].Value = Dt.Rows[i][0];
                    // Expiry is shown as month/year with no leading zero, so a March expiry reads
                    // "3/" followed by the year; null or blank dates leave the cell empty.
                    if (Dt.Rows[i][1] != DBNull.Value && Dt.Rows[i][1].ToString().Trim() != "")
                    {
                        DateTime dt = Convert.ToDateTime(Dt.Rows[i][1]);
                        string Exp = dt.Month + "/" + dt.Year;
                        dgvBatchDetails.Rows[i].Cells[1].Value = Exp;
                    }
                    dgvBatchDetails.Rows[i].Cells[2].Value = Dt.Rows[i][2];
                    dgvBatchDetails.Rows[i].Cells[3].Value = Dt.Rows[i][3];
                    dgvBatchDetails.Rows[i].Cells[4].Value = Dt.Rows[i][4];
                    // Manufacture date uses the same month/year format and the same empty-cell
                    // rule as expiry.
                    if (Dt.Rows[i][5] != DBNull.Value && Dt.Rows[i][5].ToString().Trim() != "")
                    {
                        DateTime dt1 = Convert.ToDateTime(Dt.Rows[i][5]);
                        string Mfg = dt1.Month + "/" + dt1.Year;
                        dgvBatchDetails.Rows[i].Cells[5].Value = Mfg;
                    }
                }
            }
            catch (Exception Ex)
            {
            }
        #endregion
        }
	}
}
