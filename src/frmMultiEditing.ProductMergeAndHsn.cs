/*
 * Merges one product into another across the database and assigns HSN and tax codes to whole lists
 * of products. The merge handler checks the current user and a typed confirmation word. Inside one
 * transaction on GeneralClass.con it then points every listed table from the source product code
 * to the target code and deletes the source row from mProduct. fillCombosForHsn loads the company,
 * category, HSN and tax masters into DataTable fields and fills each combo from its table in the
 * same row order. Picking a company or category loads matching products into dgvForHsn, and
 * picking an HSN or tax writes its name into every grid row. btnProceedHsn_Click turns those names
 * back into codes through the same DataTables and updates each product.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmMultiEditing : Form, ICommon
    {
        #region Common Functions
        /// <summary>
        /// Moves every reference of the product picked in cbProductSelect onto the product picked
        /// in cbProductMergeWith, then removes the first product. Any failure rolls back the whole
        /// set, so no table is left pointing at a half-merged product.
        /// </summary>
        private void btnProceedMerge_Click(object sender, EventArgs e)
        {
            // The user name is trimmed and upper-cased before the comparison, so any casing of the
            // admin account passes. Every other user gets only a message.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") == 0)
            {
                string sPrdCode = "";
                string dPrdCode = "";
                // The confirmation word is compared after trimming but with case kept, so it must
                // be typed exactly.
                if (txtPasswordMerge.Text.Trim().CompareTo("MERGE") == 0)
                {
                    DialogResult res = MessageBox.Show("Are You Sure to Merge Products ??? \n\n Rememeber !!! It will not be Revert !!! ", "CONFIRMATION", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                    if (res == DialogResult.Yes)
                    {
                        // Combo indexes are used directly as row indexes of dtProductsMerge, so
                        // both combos must list their items in that table's row order. With either
                        // combo unselected, both codes stay empty and the guard below rejects the
                        // merge.
                        if (cbProductSelect.SelectedIndex >= 0 && cbProductMergeWith.SelectedIndex >= 0)
                        {
                            sPrdCode = dtProductsMerge.Rows[cbProductSelect.SelectedIndex]["PrdCode"].ToString();
                            dPrdCode = dtProductsMerge.Rows[cbProductMergeWith.SelectedIndex]["PrdCode"].ToString();
                        }
                        // Requiring two different codes stops a product from being merged into
                        // itself. That case would change nothing and then delete the product.
                        if (sPrdCode.Trim() != "" && dPrdCode.Trim() != "" && sPrdCode != dPrdCode)
                        {
                            try
                            {
                                // The transaction is kept in the shared OlTrSave field so that the
                                // catch block below can roll it back.
                                OlTrSave = null;
                                OlTrSave = GeneralClass.con.BeginTransaction();

                                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                                cmd.Connection = GeneralClass.con;
                                cmd.Transaction = OlTrSave;
                                // OleDb binds "?" placeholders by position, not by name. The
                                // target code must therefore be added first for the Set clause and
                                // the source code second for the Where clause. Swapping them would
                                // move rows the wrong way.
                                cmd.Parameters.AddWithValue("?", dPrdCode);
                                cmd.Parameters.AddWithValue("?", sPrdCode);

                                // The same two parameters stay attached to cmd for every Update
                                // that follows. Only CommandText changes between statements, so
                                // each statement must keep the Set-then-Where order.
                                SQL = " Update mOpStock Set PrdCode=? Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update mProductLastRate Set PrdCode=? Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update mProductWiseRate Set ProdWrPrdCode=? Where ProdWrPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update mPartyWiseRate Set PwrPrdCode=? Where PwrPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPrnFinishTransferDetails Set FgtPrdCode=? Where FgtPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPrnFormulationDetails Set FrmPrdCode=? Where FrmPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPrnIssueDetails Set IssPrdCode=? Where IssPrdCode=?  ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPrnJobCardDetails Set JcPrdCode=? Where JcPrdCode=?  ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPrnReturnDetails Set RetPrdCode=? Where RetPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tProductLedger Set PrdlPrdCode=? Where PrdlPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurChallanDetail Set PchPrdCode=? Where PchPrdCode=?  ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurchaseDetail Set PurPrdCode=? Where PurPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurOrderDetail Set PoPrdCode=? Where PoPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurReturnChallanDetail Set PrcPrdCode=? Where PrcPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurReturnDetail Set PrtPrdCode=? Where PrtPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tQuotePurDetail Set QtpPrdCode=? Where QtpPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tPurSerialDetail Set PrdCode=? Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tQuoteSaleDetail Set QtsPrdCode=? Where QtsPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tRepIssueDetail Set RpiPrdCode=? Where RpiPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tReplReceiveDetail Set RprPrdCode=? Where RprPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tRprSerialDetail Set PrdCode=? Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();


                                SQL = " Update tSaleChallanDetail Set SchPrdCode=? Where SchPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();


                                SQL = " Update tSaleDetail Set SalPrdCode=? Where SalPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tSaleOrderDetail Set SoPrdCode=? Where SoPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();


                                SQL = " Update tSalePerfDetail Set SalpPrdCode=? Where SalpPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tSaleReturnDetail Set SrtPrdCode=? Where SrtPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tStockIssueDetail Set StiPrdCode=? Where StiPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tStockReceiveDetail Set StrPrdCode=? Where StrPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update mOpStock Set PrdCode=? Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tSaleDetailSerialOnRetail Set SalPrdCode=? Where SalPrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();



                                // The Delete has a single placeholder, so the parameter list is
                                // rebuilt with only the source code. It runs after all referencing
                                // rows have been moved to the target product.
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("?", sPrdCode);
                                SQL = " Delete from mProduct Where PrdCode=? ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                // Nothing written above becomes permanent until this commit, so a
                                // failure in any statement leaves every table unchanged.
                                OlTrSave.Commit();

                                MessageBox.Show("Product Merged Successfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The exception text is shown first and then the whole transaction
                                // is rolled back, undoing any updates already run.
                                OlTrSave.Rollback();
                            }
                        }
                        else
                            MessageBox.Show("Select Products", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                    MessageBox.Show("Password Not Correct ");
            }
            else
                MessageBox.Show("This Option Can be Used Only By Admin");
        }

        /// <summary>
        /// Hands every change of the company selection to fillProducts.
        /// </summary>
        private void cbCompMkt_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillProducts();
        }
        #endregion

        #region fillCombosForHsn
        /// <summary>
        /// Loads the masters used for HSN and tax editing. Each DataTable is kept in a field
        /// because later handlers turn the chosen display names back into codes through these same
        /// tables.
        /// </summary>
        private void fillCombosForHsn()
        {
            // When JointMastersReqrd is the string "False", masters of all companies are listed.
            // Any other value limits the list to rows of GeneralClass.CompID.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order By CompanyMkt";
            else
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order By CompanyMkt";

            dtCompMktForHsn = GeneralClass.SelectionQuery(SQL);

            // Combo items are added in DataTable row order, so a combo's text can be matched back
            // to exactly one row of its table.
            cbCompanyMkt.Items.Clear();
            for (int i = 0; i < dtCompMktForHsn.Rows.Count; i++)
            {
                cbCompanyMkt.Items.Add(dtCompMktForHsn.Rows[i]["CompanyMkt"].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Category, CatCode from mCategory Order By Category ";
            else
                SQL = " Select Category, CatCode from mCategory Where CompId='" + GeneralClass.CompID + "' Order By Category ";
            dtCategory = GeneralClass.SelectionQuery(SQL);

            cbCategoryForHsn.Items.Clear();
            for (int i = 0; i < dtCategory.Rows.Count; i++)
            {
                cbCategoryForHsn.Items.Add(dtCategory.Rows[i]["Category"].ToString());
            }
            SQL = " Select HsnName, HsnCode from mHsn Order By HsnName ";
            dtHsn = GeneralClass.SelectionQuery(SQL);
            cbHsn.Items.Clear();
            // "Not Required" sits at index 0 ahead of the dtHsn names. This shifts every HSN entry
            // by one, which is why the HSN handlers check SelectedIndex > 0.
            cbHsn.Items.Add("Not Required");

            for (int i = 0; i < dtHsn.Rows.Count; i++)
            {
                cbHsn.Items.Add(dtHsn.Rows[i]["HsnName"].ToString());
            }

            // Purchase and sales taxes come from the same mTax table, split by TaxType into two
            // DataTables and two combos.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode from mTax where TaxType='Purchase' Order By TaxName  ";
            else
                SQL = " Select TaxName, TaxCode from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order By TaxName  ";
            dtTaxPurForHsn = GeneralClass.SelectionQuery(SQL);

            cbPurcTax.Items.Clear();
            for (int i = 0; i < dtTaxPurForHsn.Rows.Count; i++)
            {
                cbPurcTax.Items.Add(dtTaxPurForHsn.Rows[i]["TaxName"].ToString());
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode from mTax where TaxType='Sales' Order By TaxName  ";
            else
                SQL = " Select TaxName, TaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order By TaxName  ";

            dtTaxSaleForHsn = GeneralClass.SelectionQuery(SQL);

            cbSaleTax.Items.Clear();
            for (int i = 0; i < dtTaxSaleForHsn.Rows.Count; i++)
            {
                cbSaleTax.Items.Add(dtTaxSaleForHsn.Rows[i]["TaxName"].ToString());
            }

        }

        #endregion

        #region cbCompanyMkt_KeyDown
        /// <summary>
        /// Reloads the grid with every product of the chosen marketing company when Enter is
        /// pressed on cbCompanyMkt.
        /// </summary>
        private void cbCompanyMkt_KeyDown(object sender, KeyEventArgs e)
        {
            if (cbCompanyMkt.SelectedIndex >= 0 && e.KeyData == Keys.Return)
            {
                dgvForHsn.Rows.Clear();
                // The company's display name is turned back into its code through dtCompMktForHsn.
                // First() needs a row whose name equals the combo text exactly.
                string CompMktCode = dtCompMktForHsn.AsEnumerable().Where(r => r["CompanyMkt"].ToString() == cbCompanyMkt.Text).Select(d => d["ComMktCode"].ToString()).First();
                // Products are always limited to the current company, whatever the
                // JointMastersReqrd setting.
                SQL = " Select PrdCode, Product, PackSize from mProduct Where CompMkt='" + CompMktCode + "' and CompID='" + GeneralClass.CompID + "' ";
                DataTable dt3 = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    // The grid was cleared just above, so the row added here has index i.
                    dgvForHsn.Rows.Add();
                    dgvForHsn.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgvForHsn.Rows[i].Cells[1].Value = dt3.Rows[i]["PrdCode"].ToString();
                    dgvForHsn.Rows[i].Cells[2].Value = dt3.Rows[i]["Product"].ToString();
                    dgvForHsn.Rows[i].Cells[3].Value = dt3.Rows[i]["PackSize"].ToString();
                    // Grid columns 4 to 6 hold the HSN name, purchase tax name and sales tax name.
                    // They start empty and are filled by the HSN and tax handlers.
                    dgvForHsn.Rows[i].Cells[4].Value = "";
                    dgvForHsn.Rows[i].Cells[5].Value = "";
                    dgvForHsn.Rows[i].Cells[6].Value = "";
                }
            }
        }

        #endregion

        #region cbCategoryForHsn_KeyDown
        /// <summary>
        /// Enter on cbCategoryForHsn narrows the grid to products of both the chosen company and
        /// the chosen category.
        /// </summary>
        private void cbCategoryForHsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (cbCategoryForHsn.SelectedIndex >= 0 && e.KeyData == Keys.Return)
            {
                dgvForHsn.Rows.Clear();
                // The company code is read from cbCompanyMkt.Text, so a company must be chosen
                // first. Otherwise First() finds no match and throws.
                string CompMktCode = dtCompMktForHsn.AsEnumerable().Where(r => r["CompanyMkt"].ToString() == cbCompanyMkt.Text).Select(d => d["ComMktCode"].ToString()).First();
                string CatCode = dtCategory.AsEnumerable().Where(r => r["Category"].ToString() == cbCategoryForHsn.Text).Select(d => d["CatCode"].ToString()).First();
                SQL = " Select PrdCode, Product, PackSize from mProduct Where CompMkt='" + CompMktCode + "' and CatCode='" + CatCode + "' and CompID='" + GeneralClass.CompID + "' ";
                DataTable dt3 = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    dgvForHsn.Rows.Add();
                    dgvForHsn.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgvForHsn.Rows[i].Cells[1].Value = dt3.Rows[i]["PrdCode"].ToString();
                    dgvForHsn.Rows[i].Cells[2].Value = dt3.Rows[i]["Product"].ToString();
                    dgvForHsn.Rows[i].Cells[3].Value = dt3.Rows[i]["PackSize"].ToString();
                    dgvForHsn.Rows[i].Cells[4].Value = "";
                    dgvForHsn.Rows[i].Cells[5].Value = "";
                    dgvForHsn.Rows[i].Cells[6].Value = "";
                }
            }
        }
        #endregion

        #region cbHsn_KeyDown
        /// <summary>
        /// Enter on cbHsn copies the chosen HSN name into column 4 of every grid row.
        /// </summary>
        private void cbHsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Index 0 is "Not Required", so choosing it leaves the column 4 values as they
                // were.
                if (cbHsn.SelectedIndex > 0)
                {
                    for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                    {
                        dgvForHsn.Rows[i].Cells[4].Value = cbHsn.Text;
                    }
                }
            }
        }
        #endregion

        #region cbPurcTax_KeyDown
        /// <summary>
        /// Enter on cbPurcTax copies the purchase tax name into column 5 of every row. Unlike the
        /// HSN handler, this one has no index check.
        /// </summary>
        private void cbPurcTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    dgvForHsn.Rows[i].Cells[5].Value = cbPurcTax.Text;
                }
            }
        }
        #endregion

        #region cbSaleTax_KeyDown

        /// <summary>
        /// Enter on cbSaleTax copies the sales tax name into column 6 of every row.
        /// </summary>
        private void cbSaleTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    dgvForHsn.Rows[i].Cells[6].Value = cbSaleTax.Text;
                }
            }
        }
        #endregion

        #region btnProceedHsn_Click
        /// <summary>
        /// Writes the grid's HSN and tax choices to mProduct, one Update per grid row, after the
        /// user confirms.
        /// </summary>
        private void btnProceedHsn_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show("Are You Sure To Update Products ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                string HsnCode = "";
                string PurTax = "";
                string SalTax = "";
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    // The HSN name in column 4 is looked up only when a real HSN is chosen. With
                    // "Not Required", HsnCode is neither read nor sent.
                    if (cbHsn.SelectedIndex > 0)
                        HsnCode = dtHsn.AsEnumerable().Where(a => a["HsnName"].ToString() == dgvForHsn.Rows[i].Cells[4].Value.ToString()).Select(d => d["HsnCode"].ToString()).First();
                    // Both tax lookups run for every row, so columns 5 and 6 must hold names that
                    // exist in the purchase and sales tax tables before proceeding.
                    PurTax = dtTaxPurForHsn.AsEnumerable().Where(a => a["TaxName"].ToString() == dgvForHsn.Rows[i].Cells[5].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    SalTax = dtTaxSaleForHsn.AsEnumerable().Where(a => a["TaxName"].ToString() == dgvForHsn.Rows[i].Cells[6].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();

                    System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    // Placeholders are bound by position. With an HSN the values go HsnCode,
                    // PurTax, SalTax, PrdCode, CompId for five placeholders. Without one, the
                    // first value is PurTax and the Update has four placeholders.
                    if (cbHsn.SelectedIndex > 0)
                    {
                        SQL = " Update mProduct Set HsnCode=?, TaxCode=?, TaxCodeS=?  Where PrdCode=? and CompId=? ";
                        cmd.Parameters.AddWithValue("?", HsnCode);
                    }
                    else
                        SQL = " Update mProduct Set TaxCode=?, TaxCodeS=?  Where PrdCode=? and CompId=? ";
                    cmd.Parameters.AddWithValue("?", PurTax);
                    cmd.Parameters.AddWithValue("?", SalTax);
                    cmd.Parameters.AddWithValue("?", dgvForHsn.Rows[i].Cells[1].Value.ToString());
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID.ToString());
                    cmd.CommandText = SQL;
                    // Each row's Update runs on its own, outside any transaction. If a later row
                    // fails, earlier rows stay updated.
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show("Updated Successfully", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid is emptied after the loop, so the next batch must be loaded again
                // through the company or category combo.
                dgvForHsn.Rows.Clear();
            }
        }
        #endregion

        #region cbPurcTax_SelectedIndexChanged
        /// <summary>
        /// Copies the purchase tax name into every row as soon as the selection changes, so
        /// pressing Enter is not needed.
        /// </summary>
        private void cbPurcTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPurcTax.SelectedIndex >= 0)
            {
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    dgvForHsn.Rows[i].Cells[5].Value = cbPurcTax.Text;
                }
            }
        }
        #endregion

        #region cbHsn_SelectedIndexChanged
        /// <summary>
        /// Copies the HSN name into column 4 on any change to a real HSN, skipping the "Not
        /// Required" entry at index 0.
        /// </summary>
        private void cbHsn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbHsn.SelectedIndex > 0)
            {
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    dgvForHsn.Rows[i].Cells[4].Value = cbHsn.Text;
                }
            }
        }
        #endregion

        #region cbSaleTax_SelectedIndexChanged
        /// <summary>
        /// Copies the sales tax name into column 6 of every row whenever a tax is selected.
        /// </summary>
        private void cbSaleTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSaleTax.SelectedIndex >= 0)
            {
                for (int i = 0; i < dgvForHsn.Rows.Count; i++)
                {
                    dgvForHsn.Rows[i].Cells[6].Value = cbSaleTax.Text;
                }
            }
        }
        #endregion

        #region cbCategoryForHsn_SelectedIndexChanged
        /// <summary>
        /// Reloads the grid for the chosen company and category on selection change, with the same
        /// query and column layout as the Enter handler.
        /// </summary>
        private void cbCategoryForHsn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCategoryForHsn.SelectedIndex >= 0 )
            {
                // Clearing the grid before adding rows keeps row i in line with dt3 row i while
                // the cells are filled.
                dgvForHsn.Rows.Clear();
                string CompMktCode = dtCompMktForHsn.AsEnumerable().Where(r => r["CompanyMkt"].ToString() == cbCompanyMkt.Text).Select(d => d["ComMktCode"].ToString()).First();
                string CatCode = dtCategory.AsEnumerable().Where(r => r["Category"].ToString() == cbCategoryForHsn.Text).Select(d => d["CatCode"].ToString()).First();
                SQL = " Select PrdCode, Product, PackSize from mProduct Where CompMkt='" + CompMktCode + "' and CatCode='" + CatCode + "' and CompID='" + GeneralClass.CompID + "' ";
                DataTable dt3 = GeneralClass.SelectionQuery(SQL);
                for (int i = 0; i < dt3.Rows.Count; i++)
                {
                    dgvForHsn.Rows.Add();
                    dgvForHsn.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgvForHsn.Rows[i].Cells[1].Value = dt3.Rows[i]["PrdCode"].ToString();
                    dgvForHsn.Rows[i].Cells[2].Value = dt3.Rows[i]["Product"].ToString();
                    dgvForHsn.Rows[i].Cells[3].Value = dt3.Rows[i]["PackSize"].ToString();
                    dgvForHsn.Rows[i].Cells[4].Value = "";
                    dgvForHsn.Rows[i].Cells[5].Value = "";
                    dgvForHsn.Rows[i].Cells[6].Value = "";
                }
            }
        }
        #endregion
    }
}
