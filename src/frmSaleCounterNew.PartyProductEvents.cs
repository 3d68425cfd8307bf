/*
 * Drives the party and product pickers on a sale counter form through keyboard, text and grid
 * events. Typing in the party box runs a prefix search over party ledger totals and shows the
 * matches in dgvPartyDetails inside pnlLedger. Typing in the product box runs a stock balance
 * search and shows the matches in dgvProductDetails. Enter moves focus along party, invoice date,
 * pay type, company, product and then quantity or remark. The handlers share form state: SQL,
 * RetailRunning, AllLedgerSelect, ProdCodeWiseSearch, CodePrd, PrdName, StorCodeForSelect and
 * Pname. A key such as F7 or F6 changes what the next search returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        /// <summary>
        /// Searches on the text of cbCashParty, not on a text box of its own. One of four queries
        /// is chosen by AllLedgerSelect and JointMastersReqrd. Each query groups ledger rows per
        /// party and computes the balance as (sales total + debits) − (purchase total + credits).
        /// For example, 500 + 100 − (200 + 50) gives 350, shown as "350 Dr". A result of −120 is
        /// shown as "120 Cr". A balance of exactly 0 falls to the ELSE branch and shows as "0 Cr".
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // While RetailRunning is true, no search runs and the typed text only goes into
                // Pname. F3 in the party box clears the flag.
                if (RetailRunning == false)
                {
                    DataTable DtTemp;

                    // With AllLedgerSelect false, only parties whose group is 'Sundry Debtors' are
                    // listed. F7 sets the flag, and from then on every ledger matching the prefix
                    // is listed.
                    if (AllLedgerSelect == false)
                    {
                        // The setting is compared with the exact string "False". Any other value,
                        // including a different letter case, takes the branch that also filters on
                        // V_ParMas.CompId.
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // The typed text becomes a LIKE prefix, and its single quotes are
                            // doubled so the quote stays inside the literal: O'N becomes O''N%.
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,"
                                + "PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + " from tPartyLedger " 
                                + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN"
                                + "(select Party from V_ParMas where GroupName='Sundry Debtors') and "
                                + " Party like '" + cbCashParty.Text.Replace("'", "''") + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,"
                                + "PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + " from tPartyLedger " 
                                + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN"
                                + "(select Party from V_ParMas where GroupName='Sundry Debtors') and "
                                + " V_ParMas.CompId='" +GeneralClass.CompID + "' and party like '" + cbCashParty.Text.Replace("'", "''") 
                                + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }
                    }
                    else
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,"
                                + "PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + " from tPartyLedger " 
                                + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + cbCashParty.Text.Replace("'", "''") 
                                + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,"
                                + "PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + " from tPartyLedger " 
                                + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + GeneralClass.CompID 
                                + "' and Party like '" + cbCashParty.Text.Replace("'", "''") + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                    }

                    // The columns come back in SELECT order: 0 Party, 1 Place, 2 District, 3
                    // Balance, 4 PlLdgCode, 5 Address, 6 Mobile, 7 Tin, 8 the Dr/Cr text. The
                    // column setup below depends on this order.
                    DtTemp = GeneralClass.SelectionQuery(SQL);

                    if (DtTemp.Rows.Count > 0)
                    {
                        // A blank row is appended after the matches, so three hits show as four
                        // rows with the last one empty.
                        DataRow DtrTemp = DtTemp.NewRow();
                        DtTemp.Rows.InsertAt(DtrTemp, DtTemp.Rows.Count);
                        pnlLedger.Visible = true;
                        dgvPartyDetails.DataSource = DtTemp;
                    }
                    else
                    {
                        // With no match the panel is hidden, but the grid keeps its earlier
                        // DataSource. The column setup below still applies to those old columns.
                        pnlLedger.Visible = false;
                    }
                    // If the grid has never been bound, these index lookups throw, and the empty
                    // catch ends the handler without a message.
                    dgvPartyDetails.Columns[0].Width = 380;
                    dgvPartyDetails.Columns[1].Width = 101;

                    // Only Party, Place and the Dr/Cr text in column 8 stay visible. Column 3
                    // holds the signed numeric Balance and is hidden in favour of the text form.
                    dgvPartyDetails.Columns[3].Visible = false;
                    dgvPartyDetails.Columns[4].Visible = false;
                    dgvPartyDetails.Columns[5].Visible = false;
                    dgvPartyDetails.Columns[6].Visible = false;
                    dgvPartyDetails.Columns[7].Visible = false;
                    dgvPartyDetails.Columns[8].HeaderText = "Balance";
                    dgvPartyDetails.Columns[8].Width = 121;
                    dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    Pname = cbCashParty.Text;
                }
            }
            catch (Exception) { }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// KeyData must equal the key alone, so a combination such as Shift+Down does not match. F2
        /// opens the ledger master as a child of this form's MDI parent. F7 and F3 only set the
        /// flags that the next party text change reads.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger f = new frmLedger();
                f.MdiParent = this.MdiParent;
                f.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F3)
                RetailRunning = false;
        }

        /// <summary>
        /// On Enter, cbTax is filled with the tax name of a sale recorded for CodeParty. The second
        /// argument of FindCode names the table. The ledger list is then closed and focus moves to
        /// the invoice date.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale"); 
                pnlLedger.Visible = false;
                dtpInvoiceDate.Focus();
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// When cbPayType is disabled, Enter skips both pay type and company and goes straight to
        /// the product box.
        /// </summary>
        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                    if (cbPayType.Enabled)
                        cbPayType.Focus();
                    else
                        txtProduct.Focus();
        }

        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                    cbCompany.Focus();
        }

        /// <summary>
        /// When the box is blank, its text is set to a space and then back to empty. Each change
        /// raises TextChanged, so entering a blank product box runs the product search with an
        /// empty LIKE prefix. In name mode this lists every product that the active filters allow.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        /// <summary>
        /// F6 toggles between name search and user code search. While code search is on,
        /// txtProduct_TextChanged does nothing, and Enter looks the product up by its ProdUsrCode.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvProductDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster f = new frmProductMaster();
                f.MdiParent = this.MdiParent;
                f.Show();
            }
            else if (e.KeyData == Keys.F6)
                ProdCodeWiseSearch = !ProdCodeWiseSearch;                
        }

        /// <summary>
        /// In code mode the text must equal a ProdUsrCode exactly. The first matching row supplies
        /// the product name and CodePrd. With no match, a warning is shown and the handler returns
        /// before any details load. In name mode the text is replaced with PrdName, which raises
        /// TextChanged and reruns the name search with that prefix.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (ProdCodeWiseSearch == true)
                {
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + txtProduct.Text.Replace("'", "''") + "' ";
                    DataTable DtTemp = GeneralClass.SelectionQuery(SQL);
                    if (DtTemp.Rows.Count > 0)
                    {
                        txtProduct.Text = DtTemp.Rows[0][0].ToString();
                        CodePrd = DtTemp.Rows[0][1].ToString();
                    }
                    else
                    {
                        MessageBox.Show("Please Select Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtProduct.Focus();
                        return;
                    }
                }
                else
                    txtProduct.Text = PrdName;
                // fillProductDetails runs with CodePrd in both modes, before the name and pack
                // size are combined below.
                fillProductDetails(CodePrd);

                if (ProdCodeWiseSearch == false)
                {
                    // The display text joins the name and pack size. PrdName "ABC" with pack size
                    // "10" gives "ABC - 10". If both are empty the result is " - ", which trims to
                    // "-" and is rejected by the next check as no selection.
                    txtProduct.Text = PrdName + " - " + lblPackSize.Text; 
                }

                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim()=="-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    // Only a Schedule value of exactly "H1" raises the prescription reminder. The
                    // reminder is a message only and does not stop the entry.
                    string schedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + CodePrd +"' ", "mProduct");
                    if (schedule.CompareTo("H1") == 0)
                        MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The product list is hidden, and fillBatch runs while the batch grid is
                    // visible. The batch grid is hidden again once focus has moved to remark or
                    // quantity.
                    dgvProductDetails.Visible = false;
                    
                    if (txtProduct.Text != "")
                    {
                        dgvBatchDetails.Visible = true;
                        fillBatch();
                    }
                    else
                        dgvBatchDetails.Visible = false;

                    // For companies of sub type "Icecream" or "Woolen", focus goes to cbRemark
                    // instead of the quantity box.
                    if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen")
                        cbRemark.Focus();
                    else
                        txtQty.Focus();
                    
                    dgvBatchDetails.Visible = false;

                    try
                    {
                        // A MinQty of 0 turns the check off. Otherwise the Balance cell (column 3)
                        // of the current row in dgvProductDetails is compared with it. For
                        // example, MinQty 10 and a balance of 4 show the message. A non-numeric
                        // value or a missing current row throws, and the catch skips the message.
                        string minQty = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + CodePrd + "'", "mProduct");
                        if (Convert.ToSingle (minQty) != 0)
                        {
                            if (Convert.ToSingle (dgvProductDetails.CurrentRow.Cells[3].Value) < Convert.ToSingle (minQty))
                                MessageBox.Show("Product Crossed Min. Level = " + minQty);
                        }
                    }
                    catch (Exception) { }
                }
            }
            else if (e.KeyChar == '(')
                dgvPartyDetails.Focus();
        }

        /// <summary>
        /// When the product list is already hidden, every row of dgv1 except the last is scanned
        /// for the same product code in column 17. Only the first match is reported, as a 1-based
        /// number, so a match at index 2 shows "Row No. 3". The duplicate is still allowed, and
        /// fillSaleRate runs afterwards.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            { 
                // Check whether the product is already selected or not.
                if (txtProduct.Text.Trim() != "")
                {
                    if (dgvProductDetails.Visible == false)
                    {
                        for (int i = 0; i < dgv1.RowCount - 1; i++)
                        {
                            // An empty cell in column 17 makes Value null, and the call on it
                            // throws. The outer catch then ends the handler, and fillSaleRate does
                            // not run for that leave.
                            if (dgv1.Rows[i].Cells[17].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                            {
                                MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                    }

                    fillSaleRate();
                }
            }
            catch (Exception) { }
         
        }

        /// <summary>
        /// Runs only in name mode. Three settings (NegativeStockReqrd, JointMastersReqrd,
        /// SecondUnitReqrd) and the company and category combos choose the query. Index 0 in either
        /// combo means no filter on that field. Balance is total purchased quantity minus total
        /// sold quantity per product.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (ProdCodeWiseSearch == false)
            {
                try
                {
                    string sql = string.Empty;
                    DataTable dtProducts;

                    // The negative stock variants start from V_ProMas with a left join. Products
                    // with no ledger rows are still listed, with NULL sums and so a NULL balance,
                    // and no HAVING removes zero or negative stock.
                    if (GeneralClass.NegativeStockReqrd == "True")
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // With second unit on, this branch builds no query text, so sql stays
                            // string.Empty when it reaches SelectionQuery.
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                            }
                            else
                            {
                                if (cbCompany.SelectedIndex == 0)
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%'  " 
                                            + " group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                    else
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and Category='" + cbCategory.Text.Replace("'", "''") + "' "
                                            + " group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                }
                                else
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' " 
                                            + "  and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' "
                                            + " group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit " 
                                            + " Order By Product ";
                                    else
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' " 
                                            + " and Category='" + cbCategory.Text.Replace("'", "''") + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' "
                                            + " group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit " 
                                            + " Order By Product ";
                                }
                            }
                        }
                        else
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                            } 
                            else
                            {
                                // The joint master variants add a V_ProMas.CompId filter so that
                                // only the current company's products match.
                                if (cbCompany.SelectedIndex == 0)
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  V_ProMas.CompId='" + GeneralClass.CompID 
                                            + "' group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                    else
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  V_ProMas.CompId='" + GeneralClass.CompID 
                                            + "' and Category='" + cbCategory.Text.Replace("'", "''") + "' group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                }
                                else
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  V_ProMas.CompId='" + GeneralClass.CompID 
                                            + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                    else
                                        sql = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas "
                                            + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where "
                                            + " Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  V_ProMas.CompId='" + GeneralClass.CompID
                                            + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' and Category='" + cbCategory.Text.Replace("'", "''") + "' group by Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit "
                                            + "  Order By Product ";
                                }
                            }
                        }
                    }
                    else //Non Negative
                    {
                        // The non-negative variants start from the ledger, filter by company and
                        // by StorCodeForSelect, and keep only groups with a balance above 0. A
                        // product bought 20 and sold 20 has balance 0 and is left out.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            // With second unit on, mUnit is joined on UntCode2, so the Unit column
                            // shows the second unit's name.
                            if (cbCompany.SelectedIndex == 0)
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger "
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " 
                                        + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where "
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " Group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode "
                                        + " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By Product ";
                                else
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger "
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " 
                                        + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where "
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " and Category='" + cbCategory.Text.Replace("'", "''") + "' "
                                        + " group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode "
                                        + " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By Product ";
                            }
                            else
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode  from tProductLedger "
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " 
                                        + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where "
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' "
                                        + " group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode "
                                        + " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By Product ";
                                else
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger "
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " 
                                        + " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where "
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'  and tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " and Category='" + cbCategory.Text.Replace("'", "''") + "'  and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' "
                                        + " group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode "
                                        + " having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By Product ";
                            }
                        }
                        else
                        {
                            if (cbCompany.SelectedIndex == 0)
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " 
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where " 
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%' and  tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId "
                                        + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order By Product ";
                                else
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " 
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where " 
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'" 
                                        + " and Category='" + cbCategory.Text.Replace("'", "''") + "' and  tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "' "
                                        + " group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId "
                                        + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order By Product ";
                            }
                            else
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " 
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where " 
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'" 
                                        + " and  tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect 
                                        + "' and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' group by Product,CompanyMkt, tProductLedger.StoreCode, " 
                                        + " PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId " 
                                        + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order By Product ";
                                else
                                    sql = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger "
                                        + " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where " 
                                        + "Product like '" + txtProduct.Text.Replace("'", "''") + "%'" 
                                        + " and Category='" + cbCategory.Text.Replace("'", "''") + "' " 
                                        + " and  tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect 
                                        + "'  and CompanyMkt='" + cbCompany.Text.Replace("'", "''") + "' group by Product,CompanyMkt, tProductLedger.StoreCode, " 
                                        + " PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId "
                                        + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order By Product ";
                            }
                        }
                    }

                    // As with the party list, a blank row is appended after the matches. With no
                    // match, the grid is hidden but keeps its previous rows.
                    dtProducts = GeneralClass.SelectionQuery(sql);
                    if (dtProducts.Rows.Count > 0)
                    {
                        DataRow DtrTemp = dtProducts.NewRow();
                        dtProducts.Rows.InsertAt(DtrTemp, dtProducts.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dtProducts;
                    }
                    else
                    {
                        dgvProductDetails.Visible = false;
                    }

                    // The column indexes follow the SELECT order: 0 CompanyMkt, 1 Product, 2
                    // PackSize, 3 bal, 4 Unit, 5 QtyBox, 6 PrdCode. Columns 0, 5 and 6 end up
                    // hidden. Column 3 is the balance that txtProduct_KeyPress checks against
                    // MinQty.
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
                catch (Exception) { }
            }
        }

        /// <summary>
        /// The store code is looked up by the selected store name and copied to cbStore. The
        /// non-negative product queries read StorCodeForSelect, so the change takes effect on the
        /// next product text change.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + cbStoreSelection.Text.Replace("'", "''") + "' ", "mStore");
            cbStore.Text = cbStoreSelection.Text;
        }

        /// <summary>
        /// Clicks on the header row have RowIndex −1 and are ignored. A double-click takes the
        /// Party column into Pname. On the appended blank row the cell holds DBNull, which gives an
        /// empty Pname.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            pnlLedger.Visible = false;
        }

        /// <summary>
        /// Records the row index of the cell that gets focus in the party grid, so RowNoforDgvParty
        /// follows keyboard and mouse moves.
        /// </summary>
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = e.RowIndex;
        }

        /// <summary>
        /// Escape closes the ledger list without choosing a party. F2 opens the ledger master, and
        /// F7 works as it does in the party box.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger f = new frmLedger();
                f.MdiParent = this.MdiParent;
                f.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // With no rows in the grid, F4 does nothing.
                if (dgvPartyDetails.Rows.Count < 1)
                {
                    return;
                }
                // F4 opens the party ledger for the party in the current row, covering the period
                // from the financial year start to today.
                frmPartyLedger ledgerForm = new frmPartyLedger();
                ledgerForm.MdiParent = this.MdiParent;
                DateTime finYearStart = GeneralClass.FinYrSt;
                // Today is built as year, month and day joined by hyphens with no zero padding,
                // such as month 3 and day 7 giving "-3-7". Convert.ToDateTime parses it back, so
                // the end date has no time of day.
                string today = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                ledgerForm.Show();

                // The ledger form is shown first and only then filled, using the Party column of
                // the current grid row.
                ledgerForm.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), finYearStart, Convert.ToDateTime (today));
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
        }
    }
}
