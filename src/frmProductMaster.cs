/*
 * Handles keyboard entry, input filtering and on-the-spot creation of lookup records for the
 * product master form. Enter and arrow keys move focus through the fields in an order that depends
 * on GeneralClass settings such as CompType and the various Reqrd flags. Some final fields end
 * entry by calling SAVE or MODIFY, chosen by the shared StatusCheck flag. When a generic,
 * marketing company or manufacturing company typed into its combo box is not on file, the Leave
 * handler offers to add it, numbers it from the highest stored code, inserts the row and refills
 * the list. Choosing an existing product loads its stored values for modification, relying on
 * cbProduct and dtProducts being filled together in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmProductMaster : Form, ICommon
    {
        /// <summary>
        /// Runs when focus leaves the generic combo box. If the trimmed text matches no Generic in
        /// mGeneric, the user is asked to confirm, and on Yes a new code is built and the row is
        /// inserted.
        /// </summary>
        private void cbGeneric_Leave(object sender, EventArgs e)
        {
            String Code = "";
            // Blank or whitespace-only text skips both the lookup and the add prompt.
            if (cbGeneric.Text.Trim() != "")
            {
                // Single quotes in the typed name are doubled, so a name containing an apostrophe
                // stays inside the SQL string literal.
                String ChkSQL = "Select Generic from mGeneric where Generic='" + cbGeneric.Text.Trim().Replace("'", "''") + "'";
                Boolean chk = GeneralClass.DataCheck(ChkSQL);

                // A new record is offered only when DataCheck reports the name as not found.
                if (chk == false)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Add this Generic ?", "Confirm Record Addition",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Maxcd is replaced by the reader below. A max() query always returns one
                        // row, and its value is NULL when mGeneric has no rows.
                        Single Maxcd = 1;
                        String sql;
                        try
                        {
                            // The last five characters of the highest GenCode form the numeric
                            // part. Example: a highest code of GEN10005 gives 10005, so the new
                            // code becomes GEN10006.
                            sql = "Select right(max(GenCode),5) from mGeneric";
                            OleDbCommand com = new OleDbCommand(sql, GeneralClass.con);
                            com.CommandType = CommandType.Text;
                            OleDbDataReader dr = com.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    // A NULL max means no generic exists yet, so numbering starts
                                    // at 10001 and the first code is GEN10001.
                                    if (dr.IsDBNull(0))
                                    {
                                        Maxcd = 10001;
                                    }
                                    else
                                    {
                                        // The suffix is parsed and incremented. Single holds
                                        // five-digit whole numbers exactly, so ToString below
                                        // prints them without a fraction.
                                        Maxcd = Convert.ToSingle(dr.GetValue(0).ToString());
                                        Maxcd = Maxcd + 1;
                                    }
                                }
                            }
                            // The reader is closed before the insert below uses the shared
                            // connection again.
                            dr.Close();
                            com.Dispose();
                            Code = "GEN" + Maxcd.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        // The trimmed name is kept here so it can be written back into the combo
                        // box after fillGeneric rebinds the list.
                        string CGen = cbGeneric.Text.Trim();
                        // The values are positional: company id, then the new code, then the name
                        // with its quotes doubled.
                        SQL = " Insert into mGeneric values ( '" + GeneralClass.CompID + "','" + Code + "',  '" + cbGeneric.Text.Trim().Replace("'", "''") + "' )";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Generic Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillGeneric();
                        cbGeneric.Text = CGen;

                    }
                }
            }

            Code = GeneralClass.FindCode("Select GenCode from mGeneric where Generic='" + cbGeneric.Text.Replace("'", "''") + "'", "mGeneric");
        }

        /// <summary>
        /// Follows the same add-on-leave flow as cbGeneric_Leave, but for marketing companies,
        /// using the CMKT prefix and four-digit numbering that starts at 1001. It also refreshes
        /// the divisions afterwards.
        /// </summary>
        private void cbMkt_Leave(object sender, EventArgs e)
        {
            String Code = "";
            if (cbMkt.Text.Trim() != "")
            {
                String ChkSQL = "Select CompanyMkt from mCompanyMkt where CompanyMkt='" + cbMkt.Text.Trim().Replace("'", "''") + "'";
                Boolean chk = GeneralClass.DataCheck(ChkSQL);

                if (chk == false)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Add this Company ?", "Confirm Record Addition",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        Single Maxcd = 1;
                        String sql;
                        try
                        {
                            // Example: a highest ComMktCode of CMKT1042 gives 1042, so the new
                            // code is CMKT1043. An empty table gives CMKT1001.
                            sql = "Select right(max(ComMktCode),4) from mCompanyMkt";
                            OleDbCommand com = new OleDbCommand(sql, GeneralClass.con);
                            com.CommandType = CommandType.Text;
                            OleDbDataReader dr = com.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                    {
                                        Maxcd = 1001;
                                    }
                                    else
                                    {
                                        Maxcd = Convert.ToSingle(dr.GetValue(0).ToString());
                                        Maxcd = Maxcd + 1;
                                    }
                                }
                            }
                            dr.Close();
                            com.Dispose();
                            Code = "CMKT" + Maxcd.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        string CGen = cbMkt.Text.Trim();
                        // Unlike the generic insert, this row carries a fourth value, the constant
                        // FINISH.
                        SQL = " Insert into mCompanyMkt values ( '" + GeneralClass.CompID + "','" + Code + "',  '" + cbMkt.Text.Trim().Replace("'", "''") + "', 'FINISH' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Company Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillCompMkt();
                        cbMkt.Text = CGen;

                    }
                    else if (res == System.Windows.Forms.DialogResult.No)
                        cbMkt.Focus();
                }
                // fillDivisionMkt is called for any non-blank entry, whether the company already
                // existed, was just added or was declined.
                fillDivisionMkt();
            }


        }

        /// <summary>
        /// Follows the same add-on-leave flow for manufacturing companies, using the CMFG prefix
        /// and four-digit numbering from 1001. It does not touch divisions.
        /// </summary>
        private void cbMfg_Leave(object sender, EventArgs e)
        {
            String Code = "";
            if (cbMfg.Text.Trim() != "")
            {
                String ChkSQL = "Select CompanyMfg from mCompanyMfg where CompanyMfg='" + cbMfg.Text.Trim().Replace("'", "''") + "'";
                Boolean chk = GeneralClass.DataCheck(ChkSQL);

                if (chk == false)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Add this Company ?", "Confirm Record Addition",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        Single Maxcd = 1;
                        String sql;
                        try
                        {
                            // Example: if CMFG1007 is the highest code, the new code is CMFG1008.
                            sql = "Select right(max(ComMfgCode),4) from mCompanyMfg";
                            OleDbCommand com = new OleDbCommand(sql, GeneralClass.con);
                            com.CommandType = CommandType.Text;
                            OleDbDataReader dr = com.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                        Maxcd = 1001;
                                    else
                                    {
                                        Maxcd = Convert.ToSingle(dr.GetValue(0).ToString());
                                        Maxcd = Maxcd + 1;
                                    }
                                }
                            }
                            dr.Close();
                            com.Dispose();
                            Code = "CMFG" + Maxcd.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        string CGen = cbMfg.Text.Trim();
                        // Three positional values are written, matching the generic insert rather
                        // than the marketing-company one.
                        SQL = " Insert into mCompanyMfg values ( '" + GeneralClass.CompID + "','" + Code + "',  '" + cbMfg.Text.Trim().Replace("'", "''") + "' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show("Company Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        fillCompMfg();
                        cbMfg.Text = CGen;
                    }
                    else if (res == System.Windows.Forms.DialogResult.No)
                        cbMfg.Focus();
                }
            }

        }
        private void txtProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbProduct.Focus();
        }

        private void txtProductName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtPackSize.Focus();
        }

        /// <summary>
        /// Enter moves on to the first unit. A typed single quote is discarded by marking the key
        /// as handled.
        /// </summary>
        private void txtPackSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbUnit1.Focus();
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtPurRate.Focus();
        }

        /// <summary>
        /// Enter skips the product type when ProdTypeReqrd is False or CompType is WRB, and goes to
        /// the type field otherwise. Space clears the category selection instead.
        /// </summary>
        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.ProdTypeReqrd == "False")
                    txtPurRate.Focus();
                else if (GeneralClass.CompType == "WRB")
                    txtPurRate.Focus();
                else
                    cbType.Focus();
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbCategory.SelectedIndex = -1;
        }

        private void cbProdMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }
       

        /// <summary>
        /// Accepts control keys, digits and a single decimal point, with at most three decimals.
        /// Enter is a control character, so it passes the filters below and only moves focus.
        /// </summary>
        private void txtPurRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtSaleRate.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            // A second decimal point is rejected once the text already contains one.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            // Example: with 12.345 the substring from the point is .345, length 4, so any further
            // character is blocked. With 12.34 the length is 3, so one more digit is allowed.
            if (!char.IsControl(e.KeyChar) && (txtPurRate.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtPurRate.Text.IndexOf('.') > -1) &&
                    (txtPurRate.Text.Substring(txtPurRate.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }

        }

        /// <summary>
        /// Uses the same filter as txtPurRate: digits, one point and at most three decimals.
        /// </summary>
        private void txtSaleRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMRP.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtSaleRate.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtSaleRate.Text.IndexOf('.') > -1) &&
                    (txtSaleRate.Text.Substring(txtSaleRate.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same three-decimal filter, and Enter continues to the discount field.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDiscPer.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtMRP.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtMRP.Text.IndexOf('.') > -1) &&
                    (txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Quantities use the same filter but stop at a length of 3 from the point, which allows
        /// two decimals. For example, 5.25 is accepted and a third decimal digit is blocked.
        /// </summary>
        private void txtMinQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMaxQty.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtMinQty.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtMinQty.Text.IndexOf('.') > -1) &&
                    (txtMinQty.Text.Substring(txtMinQty.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same two-decimal quantity filter as txtMinQty.
        /// </summary>
        private void txtMaxQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMarginPer.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtMaxQty.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtMaxQty.Text.IndexOf('.') > -1) &&
                    (txtMaxQty.Text.Substring(txtMaxQty.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }
        }

        private void txtRack_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtShelfLife.Focus();
        }

        /// <summary>
        /// Enter goes to the next visible field, trying the second unit first, then the generic
        /// field, then the marketing company. The value allows three decimals.
        /// </summary>
        private void txtQtyInBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbUnit2.Visible)
                    cbUnit2.Focus();
                else if (cbGeneric.Visible)
                    cbGeneric.Focus();
                else
                    cbMkt.Focus(); 
            }
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtQtyInBox.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtQtyInBox.Text.IndexOf('.') > -1) &&
                    (txtQtyInBox.Text.Substring(txtQtyInBox.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Case quantity allows two decimals, and Enter continues to the minimum quantity.
        /// </summary>
        private void txtQtyInCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtMinQty.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtQtyInCase.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtQtyInCase.Text.IndexOf('.') > -1) &&
                    (txtQtyInCase.Text.Substring(txtQtyInCase.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
            }
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTaxSale.Focus();
        }

        private void cbTaxOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTaxMrpType.Focus();
        }

        private void cbTaxMrpType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExcise.Focus();
        }

        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExciseOn.Focus();
        }

        private void cbExciseOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExciseMRPType.Focus();
        }

        private void cbExciseMRPType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTaxSale.Focus();
        }

        /// <summary>
        /// Enter ends entry here. When StatusCheck is false the form is adding a new product, so
        /// SAVE runs. When it is true, a product was loaded for modification, so MODIFY runs.
        /// </summary>
        private void cbTaxSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }

        private void cbTaxOnSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTaxMrpTypeSale.Focus();
        }

        private void cbExciseSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExciseOnSale.Focus();
        }

        private void cbExciseOnSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExciseMrpTypeSale.Focus();
        }
        /// <summary>
        /// Removes every column, then removes rows from the bottom up to index 1. Both loops count
        /// down so that each RemoveAt index stays valid while the collection shrinks.
        /// </summary>
        private void CleanGrid()
        {
            Int32 i;

            for (i = dgv1.ColumnCount; i > 0; i--)
            {
                dgv1.Columns.RemoveAt(i - 1);
            }

            for (i = dgv1.RowCount - 1; i > 0; i--)
            {
                dgv1.Rows.RemoveAt(i);
            }
        }
        private void cbTaxMrpTypeSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbExciseSale.Focus();
        }

        /// <summary>
        /// A second point where the sale-tax chain finishes with SAVE or MODIFY, chosen by
        /// StatusCheck in the same way.
        /// </summary>
        private void cbExciseMrpTypeSale_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }
        private void cbGeneric_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
                cbMkt.Focus();
        }

        private void cbMkt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                if (GeneralClass.DivisionMktReqrd == "False")
                    cbMfg.Focus();
                if (GeneralClass.CompType == "WRB")
                    txtMomentFee.Focus();
                else
                    cbDivision.Focus();
            }
        }

        /// <summary>
        /// When ProdModeReqrd is False, the product mode field is skipped and focus goes straight
        /// to the category.
        /// </summary>
        private void cbMfg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter)
            {
                if (GeneralClass.ProdModeReqrd == "False")
                    cbCategory.Focus();
                else
                    cbProdMode.Focus();
            }
        }

        /// <summary>
        /// Goes to the next visible field after the first unit: box quantity, then generic, then
        /// marketing company.
        /// </summary>
        private void cbUnit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtQtyInBox.Visible)
                    txtQtyInBox.Focus();
                else if (cbGeneric.Visible)
                    cbGeneric.Focus();
                else
                    cbMkt.Focus(); 
            }
        }

        /// <summary>
        /// WRB companies continue to txtBLLpl. Others go to the generic field if it is shown, or to
        /// the marketing company otherwise.
        /// </summary>
        private void cbUnit2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompType == "WRB")
                    txtBLLpl.Focus();
                else if (cbGeneric.Visible)
                    cbGeneric.Focus();
                else
                    cbMkt.Focus();
            }
        }

        /// <summary>
        /// Focus moves first. Then, when ProductModeAsSubDivision is set, the product modes are
        /// refilled for the division just entered.
        /// </summary>
        private void cbDivision_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbMfg.Visible)
                    cbMfg.Focus();
                else if (cbProdMode.Visible)
                    cbProdMode.Focus();
                else
                    cbCategory.Focus();
                
                    if (GeneralClass.ProductModeAsSubDivision)
                        fillProductModeAccordingToDivision();
               
            }
        }

        /// <summary>
        /// Margin percentage allows two decimals, and Enter continues to the reorder quantity.
        /// </summary>
        private void txtMarginPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtReorderQty.Focus();
            if (!char.IsControl(e.KeyChar)
             && !char.IsDigit(e.KeyChar)
             && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && (txtMarginPer.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtMarginPer.Text.IndexOf('.') > -1) &&
                    (txtMarginPer.Text.Substring(txtMarginPer.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;


            }
        }

        /// <summary>
        /// Only completely empty text is replaced with 0 when focus leaves. Whitespace stays as
        /// typed.
        /// </summary>
        private void txtMarginPer_Leave(object sender, EventArgs e)
        {
            if (txtMarginPer.Text == "")
                txtMarginPer.Text = "0";
        }

        /// <summary>
        /// Blocks the single quote in the product name, and Enter moves on to the pack size.
        /// </summary>
        private void cbProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtPackSize.Focus();
            if (e.KeyChar == '\'')
                e.Handled = true;
        }

       

        /// <summary>
        /// Choosing a listed product (SelectedIndex 0 or above) offers to load it for modification.
        /// Free text that matches no item leaves SelectedIndex at -1, and nothing here changes.
        /// </summary>
        private void cbProduct_Leave(object sender, EventArgs e)
        {
            if (cbProduct.SelectedIndex >= 0)
            {
                DialogResult res = MessageBox.Show("Are you sure you want to Modify?", "Confirm Record Modification",
           MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    StatusCheck = true;
                    // The list is built from dtProducts in the same order, so the selected index
                    // is also the row index, and column 2 of that row holds PrdCode.
                    PrdIndex = cbProduct.SelectedIndex;
                    fillProductDetailforModify(dtProducts.Rows[PrdIndex][2].ToString());
                }
                else
                    StatusCheck = false;
            }
        }

        /// <summary>
        /// Loads one product from V_ProMas into the form by column position and switches the form
        /// to modify mode. It reads Rows[0] directly, so CodePrd is expected to match a row in the
        /// view.
        /// </summary>
        public void fillProductDetailforModify(String CodePrd)
        {
            StatusCheck = true;
            SQL = " Select * from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "' ";
            DataTable dtProductDetails = SelectionQuery(SQL);
            // Positions 1 to 24 map directly onto fields, so the column order of the view has to
            // stay in step with these indexes.
            txtCode.Text = dtProductDetails.Rows[0][1].ToString();
            txtProductCode.Text = dtProductDetails.Rows[0][2].ToString();
            cbProduct.Text = dtProductDetails.Rows[0][3].ToString();
            txtPackSize.Text = dtProductDetails.Rows[0][4].ToString();
            cbUnit1.Text = dtProductDetails.Rows[0][5].ToString().Trim();
            cbType.Text = dtProductDetails.Rows[0][6].ToString();
            cbGeneric.Text = dtProductDetails.Rows[0][7].ToString();
            cbMkt.Text = dtProductDetails.Rows[0][8].ToString();
            cbMfg.Text = dtProductDetails.Rows[0][9].ToString();
            cbCategory.Text = dtProductDetails.Rows[0][10].ToString();
            cbTax.Text = dtProductDetails.Rows[0][11].ToString();
            cbTaxOn.Text = dtProductDetails.Rows[0][12].ToString();
            cbTaxMrpType.Text = dtProductDetails.Rows[0][13].ToString();
            cbExcise.Text = dtProductDetails.Rows[0][14].ToString();
            cbExciseOn.Text = dtProductDetails.Rows[0][15].ToString();
            cbExciseMRPType.Text = dtProductDetails.Rows[0][16].ToString();
            txtPurRate.Text = dtProductDetails.Rows[0][17].ToString();
            txtSaleRate.Text = dtProductDetails.Rows[0][18].ToString();
            txtMRP.Text = dtProductDetails.Rows[0][19].ToString();
            txtMinQty.Text = dtProductDetails.Rows[0][20].ToString();
            txtMaxQty.Text = dtProductDetails.Rows[0][21].ToString();
            txtRack.Text = dtProductDetails.Rows[0][22].ToString();
            txtQtyInBox.Text = dtProductDetails.Rows[0][23].ToString();
            txtQtyInCase.Text = dtProductDetails.Rows[0][24].ToString();
            // Sale tax, sale excise and the second unit are stored as codes. FindCode turns each
            // code into the name the combo box displays.
            cbTaxSale.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dtProductDetails.Rows[0][25].ToString().Replace("'", "''") + "' ", "mTax");
            cbTaxOnSale.Text = dtProductDetails.Rows[0][26].ToString();
            cbTaxMrpTypeSale.Text = dtProductDetails.Rows[0][27].ToString();
            cbExciseSale.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dtProductDetails.Rows[0][28].ToString().Replace("'", "''") + "'", "mExcise");
            cbExciseOnSale.Text = dtProductDetails.Rows[0][29].ToString();
            cbExciseMrpTypeSale.Text = dtProductDetails.Rows[0][30].ToString();
            cbUnit2.Text = GeneralClass.FindCode("Select Unit from mUnit where UntCode='" + dtProductDetails.Rows[0][31].ToString().Replace("'", "''") + "'", "mUnit").ToString().Trim();
            // Division is read from position 33 and product mode from position 32.
            cbDivision.Text = dtProductDetails.Rows[0][33].ToString();
            cbProdMode.Text = dtProductDetails.Rows[0][32].ToString();
            // A blank margin is shown as 0.00. txtBLLpl and txtMomentFee below get the same
            // treatment.
            if (dtProductDetails.Rows[0][34].ToString() == "")
                txtMarginPer.Text = "0.00";
            else
                txtMarginPer.Text = dtProductDetails.Rows[0][34].ToString();
            cbSchedule.Text = dtProductDetails.Rows[0][35].ToString();

            // Only the exact text False selects No. Any other value, including blank, selects Yes.
            if (dtProductDetails.Rows[0][36].ToString().CompareTo("False") == 0)
                rbtNo.Checked = true;
            else
                rbtYes.Checked = true;

            if (dtProductDetails.Rows[0][37].ToString() == "")
                txtBLLpl.Text = "0.00";
            else
                txtBLLpl.Text = dtProductDetails.Rows[0][37].ToString();

            if (dtProductDetails.Rows[0][38].ToString() == "")
                txtMomentFee.Text = "0.00";
            else
                txtMomentFee.Text = dtProductDetails.Rows[0][38].ToString();

            // Position 39 is not read. The reorder quantity comes from position 40.
            txtReorderQty.Text = dtProductDetails.Rows[0][40].ToString();

            // Only the exact text True ticks the serial-required box. Anything else, including
            // blank, clears it.
            if (dtProductDetails.Rows[0][41].ToString().CompareTo("True") == 0)
                chkSerialReqrd.Checked = true;
            else
                chkSerialReqrd.Checked = false;

            txtTarrif.Text = dtProductDetails.Rows[0][42].ToString();

            cbHsnCodes.Text = dtProductDetails.Rows[0][43].ToString();

            txtShelfLife.Text = dtProductDetails.Rows[0][44].ToString();

            cbStatus.Text = dtProductDetails.Rows[0][45].ToString();

            // If the product already has rows in tProductLedger for this company, the box quantity
            // and the serial flag are disabled. This means they cannot be changed once ledger rows
            // exist.
            SQL = " Select PrdlPrdCode from tProductLedger Where PrdlPrdCode='" + CodePrd.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
            DataTable dt1 = GeneralClass.SelectionQuery(SQL);
            if (dt1.Rows.Count > 0)
            {
                txtQtyInBox.Enabled = false;
                chkSerialReqrd.Enabled = false;
            }

            // The discount comes from the first mProductWiseRate row for this product and company.
            // If there is no such row, txtDiscPer keeps its current text.
            SQL = " Select ProdWrDisc from mProductWiseRate Where ProdWrPrdCode='" + CodePrd.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
            DataTable dtd = GeneralClass.SelectionQuery(SQL);
            if (dtd.Rows.Count > 0)
                txtDiscPer.Text = dtd.Rows[0][0].ToString();
        }


        /// <summary>
        /// Fills dtProducts and the cbProduct list together, and cbProduct_Leave depends on both
        /// having the same row order.
        /// </summary>
        private void fillDtProducts()
        {
            // When JointMastersReqrd is False, products of every company are listed; otherwise
            // only those with the current CompID. Each entry reads Product - PackSize; for
            // example, product Syrup with pack size 100ml shows as Syrup - 100ml.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Product, PackSize, PrdCode, Product + ' - ' + PackSize AS ProductWithPack from mProduct order by Product ";
            else
                SQL = " Select Product, PackSize, PrdCode, Product + ' - ' + PackSize AS ProductWithPack from mProduct Where CompId='" + GeneralClass.CompID + "' order by Product ";

            dtProducts = SelectionQuery(SQL);
            List<string> lstProducts = dtProducts.AsEnumerable().Select(r => r["ProductWithPack"].ToString()).ToList();
            // DataSource is cleared first so the combo box rebinds to the new list.
            cbProduct.DataSource = null;
            cbProduct.DataSource = lstProducts;
        }

        private void cbProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtPackSize.Focus();
        }

        /// <summary>
        /// Allows three decimals, and Enter continues to the marketing company.
        /// </summary>
        private void txtBLLpl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbMkt.Focus();
            if (!char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            if (!char.IsControl(e.KeyChar) && (txtBLLpl.SelectionLength == 0))
            {
                // if it no selection, check if adding a new char exceed limit
                if ((txtBLLpl.Text.IndexOf('.') > -1) &&
                    (txtBLLpl.Text.Substring(txtBLLpl.Text.IndexOf('.')).Length >= 4))
                    e.Handled = true;
            }
        }

        private void cbSchedule_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (GeneralClass.NarcoticReqrd == "True")
                rbtNo.Focus();
            else
                cbTax.Focus();
        }

        private void txtMomentFee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }

        /// <summary>
        /// Only completely empty text is replaced with 0.00.
        /// </summary>
        private void txtMomentFee_Leave(object sender, EventArgs e)
        {
            if (txtMomentFee.Text == "")
                txtMomentFee.Text = "0.00";
        }

        private void txtBLLpl_Leave(object sender, EventArgs e)
        {

            if (txtBLLpl.Text == "WRB")
                txtBLLpl.Text = "0.00";
        }

        /// <summary>
        /// A purchase tax whose name contains M.R.P. or MRP is set to Inclusive; any other tax is
        /// set to Exclusive. Tax On is set to Trade either way. Example: a tax named VAT on MRP
        /// gives Trade and Inclusive.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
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

        /// <summary>
        /// Applies the same name-based rule to the sale-side tax fields.
        /// </summary>
        private void cbTaxSale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTaxSale.Text.Contains("M.R.P.") || cbTaxSale.Text.Contains("MRP"))
            {
                cbTaxOnSale.Text = "Trade";
                cbTaxMrpTypeSale.Text = "Inclusive";
            }
            else
            {
                cbTaxOnSale.Text = "Trade";
                cbTaxMrpTypeSale.Text = "Exclusive";
            }
        }

        

        /// <summary>
        /// Down goes to the schedule when ScheduleReqrd is True. For CompTaxType BILL it saves or
        /// modifies at once. Otherwise it moves to purchase tax. Up goes back to the maximum
        /// quantity.
        /// </summary>
        private void txtMarginPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
                txtMaxQty.Focus();
            else if (e.KeyData == Keys.Down)
            {
                if (GeneralClass.ScheduleReqrd == "True")
                    cbSchedule.Focus();
                else if (GeneralClass.CompTaxType == "BILL")
                {
                    if (StatusCheck == false)
                        SAVE();
                    else
                        MODIFY();
                }
                else
                    cbTax.Focus();
            }
        }

        /// <summary>
        /// Up and Down step between the quantity fields and select the target's text, so the next
        /// keystroke replaces it.
        /// </summary>
        private void txtMaxQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtMinQty.Focus();
                txtMinQty.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtMarginPer.Focus();
                txtMarginPer.SelectAll();
            }
        }

        private void txtMinQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtQtyInCase.Focus();
                txtQtyInCase.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtMaxQty.Focus();
                txtMaxQty.SelectAll();
            }
        }

        private void txtQtyInCase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtDiscPer.Focus();
                txtDiscPer.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtMinQty.Focus();
                txtMinQty.SelectAll();
            }
        }

        private void txtRack_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtReorderQty.Focus();
                txtReorderQty.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtShelfLife.Focus();
                txtShelfLife.SelectAll();
            }
        }

        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtSaleRate.Focus();
                txtSaleRate.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtDiscPer.Focus();
                txtDiscPer.SelectAll();
            }
        }

        private void txtSaleRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
            {
                txtPurRate.Focus();
                txtPurRate.SelectAll();
            }
            else if (e.KeyData == Keys.Down)
            {
                txtMRP.Focus();
                txtMRP.SelectAll();
            }
        }

        private void txtPurRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Up)
                cbType.Focus();
            else if (e.KeyData == Keys.Down)
            {
                txtSaleRate.Focus();
                txtSaleRate.SelectAll();
            }
        }

        /// <summary>
        /// Invoke runs every list fill on the thread that owns the form, because the fills bind
        /// data to controls. The worker thread only waits for that call to return.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke((MethodInvoker)delegate
            {
                fillDtProducts();
                fillHsnCodes();
                fillGeneric();
                fillCompMkt();
                fillCompMfg();
                fillProductType();
                fillCategory();
            });
        }

        /// <summary>
        /// Only the exact text 0 or blank text is replaced with 1 when focus leaves.
        /// </summary>
        private void txtQtyInCase_Leave(object sender, EventArgs e)
        {
            if (txtQtyInCase.Text == "0"  || txtQtyInCase.Text.Trim()=="" || txtQtyInCase.Text==null)
                txtQtyInCase.Text = "1";
        }

        /// <summary>
        /// The box quantity uses the same rule: the exact text 0 or blank text becomes 1.
        /// </summary>
        private void txtQtyInBox_Leave(object sender, EventArgs e)
        {
            if (txtQtyInBox.Text == "0" || txtQtyInBox.Text.Trim() == "" || txtQtyInBox.Text == null)
                txtQtyInBox.Text = "1";
        }
    }

}
