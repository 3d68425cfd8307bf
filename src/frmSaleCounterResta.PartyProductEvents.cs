/*
 * Event handlers for a counter sale form that look up parties and products as the user types, show
 * the matches in pop-up grids, and move focus from party to invoice date, pay type, company and
 * product with Enter. Typing in the party box runs a ledger-balance query and binds it to
 * dgvPartyDetails inside pnlLedger. Typing in the product box runs a stock-balance query and binds
 * it to dgvProductDetails. Pressing Enter on the product resolves CodePrd, fills details and
 * batches, and raises schedule and minimum-stock warnings. The handlers share form fields: the SQL
 * text, Pname, CodePrd, PrdName, StorCodeForSelect and the AllLedgerSelect, RetailRunning and
 * ProdCodeWiseSearch flags. Every typed value goes through SqlEsc before it is joined into a query
 * string.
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
    public partial class frmSaleCounterResta : Form, ICommon
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; for
        /// example Ram's becomes Ram''s. A null input returns null rather than an empty string.
        /// </summary>
        private static string SqlEsc(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the party pick list on each text change, unless RetailRunning is set, in which
        /// case the typed text is only copied to Pname. The query always filters on a prefix of
        /// cbCashParty.Text and sums ledger rows per party.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!RetailRunning)
                {
                    DataTable dt;
                    DataRow dr;
                    // Without AllLedgerSelect, only parties in the Sundry Debtors group are
                    // listed. Pressing F7 switches to all ledgers, and the handlers here only ever
                    // set the flag to true.
                    if (!AllLedgerSelect)
                    {
                        // Any value other than the exact string "False" takes the else branch,
                        // which adds a V_ParMas.CompId filter for the current company.
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // Balance is (sales total + debit) minus (purchase total + credit).
                            // The last, unnamed column turns it into text: sums of 500, 100, 200
                            // and 50 give 350, shown as "350 Dr", while -120 is shown as "120 Cr".
                            // A balance of exactly zero fails the > 0 test and shows as "0 Cr".
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  Party like '" + SqlEsc(cbCashParty.Text) + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  V_ParMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' and party like '" + SqlEsc(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                        }

                    }
                    else
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + SqlEsc(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                        else
                        {
                            SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' and Party like '" + SqlEsc(cbCashParty.Text) + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                        }
                    }


                    // Only when rows come back is the panel shown and the grid rebound. With no
                    // rows the panel is hidden, but the grid keeps its previous data source.
                    dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        // A blank row is added after the last match, so the bound table has one
                        // row more than the query returned.
                        dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        pnlLedger.Visible = true;
                        dgvPartyDetails.DataSource = dt;
                    }
                    else
                    {
                        pnlLedger.Visible = false;
                    }
                    // Column indexes follow the select list: 0 Party, 1 Place, 2 District, 3
                    // numeric Balance, 4 PlLdgCode, 5 Address, 6 Mobile, 7 Tin and 8 the Dr/Cr
                    // text. If the grid was never bound it has no columns, so indexing throws and
                    // the empty catch swallows the exception.
                    dgvPartyDetails.Columns[0].Width = 380  ;
                    dgvPartyDetails.Columns[1].Width = 101;
                    // Columns 3 to 7 are hidden, so the user sees name, place, district and the
                    // formatted Dr/Cr balance. The raw number and the ledger code stay in the
                    // hidden cells.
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
                    // In retail mode no lookup runs; the typed text itself becomes the party name.
                    // F3 clears RetailRunning, so later keystrokes query the ledger.
                    Pname = cbCashParty.Text;
                }
            }
            catch (Exception)
            {
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Down moves into the pick list so the user can choose with the arrow keys. F2 opens the
        /// ledger master as a sibling MDI child.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
            else if (e.KeyData == Keys.F3) RetailRunning = false;
        }

        /// <summary>
        /// Enter fills cbTax with the tax name found for a sale whose SalLdgCode matches CodeParty.
        /// CodeParty is not set in these handlers. The party pick list is then closed and focus
        /// moves to the invoice date.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTax.Text =GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='"+SqlEsc(CodeParty)+"' ","tSale");
                pnlLedger.Visible = false;
                dtpInvoiceDate.Focus();
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter skips pay type when that combo is disabled and goes straight to product entry.
        /// </summary>
        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbPayType.Enabled) cbPayType.Focus();
                else txtProduct.Focus();
            }
        }

        private void cbPayType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbCompany.Focus();
        }

        /// <summary>
        /// Setting a space and then an empty string makes the text really change twice. The final
        /// change to "" raises TextChanged with an empty prefix, which lists all products even when
        /// the box was already blank or held only spaces.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "") { txtProduct.Text = " "; txtProduct.Text = ""; }

        }

        /// <summary>
        /// F6 switches between name search and product-code search. In code search TextChanged
        /// builds no pick list, and Enter looks up the typed code instead.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvProductDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster frm = new frmProductMaster();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            else if (e.KeyData == Keys.F6) ProdCodeWiseSearch = !ProdCodeWiseSearch;
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Code search needs an exact match on ProdUsrCode. The first matching row supplies
                // the shown product name and CodePrd. When nothing matches the user is warned and
                // the handler returns before any details are filled.
                if (ProdCodeWiseSearch)
                {
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='" + SqlEsc(txtProduct.Text) + "' ";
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
                else txtProduct.Text = PrdName;
                // In code search, fillProductDetails is reached only when the code matched a
                // product, so CodePrd holds that product's code.
                fillProductDetails(CodePrd);
                // After details are filled, name mode shows "name - pack size", which reads
                // lblPackSize. If both are empty the text is " - ", which trims to "-"; that is
                // why the check below also treats "-" as no product.
                if (!ProdCodeWiseSearch) txtProduct.Text = PrdName + " - " + lblPackSize.Text;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtProduct.Focus();
                }
                else
                {
                    String Schedule;
                    // The schedule is read from mProduct by CodePrd. Only the exact value "H1"
                    // raises the prescription reminder, and the entry still goes on.
                    Schedule = GeneralClass.FindCode("Select Schedule from mProduct where PrdCode='" + SqlEsc(CodePrd)+ "' ", "mProduct");
                    
                    if (Schedule.CompareTo ("H1") == 0) MessageBox.Show("Scheduled H1 Drug, '" + PrdName + "' Please Reconfirm Prescription of RMP", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    dgvProductDetails.Visible = false;
                    if (txtProduct.Text != "") { dgvBatchDetails.Visible = true; fillBatch(); }
                    else dgvBatchDetails.Visible = false;
                    // For the Icecream and Woolen company sub-types the remark field comes before
                    // quantity; for every other sub-type focus goes to quantity.
                    if (GeneralClass.CompSubType == "Icecream" || GeneralClass.CompSubType == "Woolen") cbRemark.Focus();
                    else txtQty.Focus();
                    dgvBatchDetails.Visible = false;



                    try
                    {
                        // A minimum level of zero turns the check off. Otherwise the Balance cell
                        // (column 3) of the product grid's current row is compared with the level:
                        // with MinQty 10 and a balance of 4, "Product Crossed Min. Level = 10" is
                        // shown. A missing current row or text that does not parse as a number
                        // lands in the empty catch, so no warning appears.
                        string MinQty = GeneralClass.FindCode("Select MinQty from mProduct Where PrdCode='" + SqlEsc(CodePrd) + "'", "mProduct");
                        if (Convert.ToSingle(MinQty) != 0)
                        {
                            if (Convert.ToSingle(dgvProductDetails.CurrentRow.Cells[3].Value) < Convert.ToSingle(MinQty))
                                MessageBox.Show("Product Crossed Min. Level = " + MinQty);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (e.KeyChar == '(') dgvPartyDetails.Focus();
        }

        /// <summary>
        /// On leaving a non-blank product box, the code warns if the product is already in the bill
        /// and then refreshes the sale rate. The duplicate check runs only after the pick list has
        /// closed.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                {
                    if (dgvProductDetails.Visible == false)
                    {
                        // RowCount - 1 skips the grid's last row. Cell 17 holds each row's product
                        // code, and a match gives a 1-based row number: a match at j = 2 reports
                        // "Row No. 3". Only the first duplicate is reported, and fillSaleRate
                        // still runs afterwards.
                        for (int j = 0; j < dgv1.RowCount-1; j++)
                        {
                            // A row whose cell 17 is null throws on ToString. The catch then ends
                            // the handler, so fillSaleRate is not called.
                            if (dgv1.Rows[j].Cells[17].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                            {
                                MessageBox.Show("This Product already selected on Row No. " + (j + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
        /// Builds the product pick list from the text prefix, but only in name-search mode. Company
        /// and category filters apply when their combos are not on index 0, which the queries treat
        /// as "all".
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            if (!ProdCodeWiseSearch)
            {
                try
                {
                    String myquery = string.Empty;
                    DataTable dt = new DataTable();
                    DataRow dr;
                    // When negative stock is allowed, the query starts from V_ProMas with a left
                    // join, so products that have no ledger rows are listed too. Their bal is
                    // NULL, and there is no store filter and no positive-balance condition.
                    if (GeneralClass.NegativeStockReqrd == "True")
                    {
                        if (GeneralClass.JointMastersReqrd == "False")
                        {
                            // With a second unit required, this branch assigns no query, so
                            // myquery stays the empty string it started as.
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                            }
                            else
                            {
                                if (cbCompany.SelectedIndex == 0)
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%'   Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                    else myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%'   and Category='" + SqlEsc(cbCategory.Text) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                }
                                else
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%'   and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                    else myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%'   and Category='" + SqlEsc(cbCategory.Text) + "' and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";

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
                                if (cbCompany.SelectedIndex == 0)
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%' and  V_ProMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                    else myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%' and  V_ProMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' and Category='" + SqlEsc(cbCategory.Text) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                }
                                else
                                {
                                    if (cbCategory.SelectedIndex == 0)
                                        myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%' and  V_ProMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                                    else myquery = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where  Product like '" + SqlEsc(txtProduct.Text) + "%' and  V_ProMas.CompId='" + SqlEsc(GeneralClass.CompID) + "' and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' and Category='" + SqlEsc(cbCategory.Text) + "'  Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";

                                }
                            }
                        }
                    }
                    else
                    {
                        // When negative stock is not allowed, an inner join and HAVING bal > 0
                        // keep only products with stock on hand in the company and in the store
                        // picked in cbStoreSelection. For example, 120 purchased and 45 sold gives
                        // bal 75, so the product is listed; 45 and 45 gives 0, so it is dropped.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            // The second-unit variant joins mUnit on UntCode2, so the Unit column
                            // shows the product's second unit name instead of its main unit.
                            if (cbCompany.SelectedIndex == 0)
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    myquery = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + SqlEsc(txtProduct.Text) + "%'  and tProductLedger.CompId='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "'  Group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";
                                else myquery = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + SqlEsc(txtProduct.Text) + "%'  and tProductLedger.CompId='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "' and Category='" + SqlEsc(cbCategory.Text) + "'  group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";

                            }
                            else
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    myquery = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + SqlEsc(txtProduct.Text) + "%'  and tProductLedger.CompId='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "'  and CompanyMkt='" + SqlEsc(cbCompany.Text) + "'  Group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";
                                else myquery = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + SqlEsc(txtProduct.Text) + "%'  and tProductLedger.CompId='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "' and Category='" + SqlEsc(cbCategory.Text) + "'  and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";

                            }
                        }
                        else
                        {
                            if (cbCompany.SelectedIndex == 0)
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    myquery = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + SqlEsc(txtProduct.Text) + "%' and  tProductLedger.CompID='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "' group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";
                                else myquery = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + SqlEsc(txtProduct.Text) + "%' and Category='" + SqlEsc(cbCategory.Text) + "' and  tProductLedger.CompID='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "' group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";

                            }
                            else
                            {
                                if (cbCategory.SelectedIndex == 0)
                                    myquery = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + SqlEsc(txtProduct.Text) + "%' and  tProductLedger.CompID='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "'  and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";
                                else myquery = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + SqlEsc(txtProduct.Text) + "%' and Category='" + SqlEsc(cbCategory.Text) + "' and  tProductLedger.CompID='" + SqlEsc(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + SqlEsc(StorCodeForSelect) + "'  and CompanyMkt='" + SqlEsc(cbCompany.Text) + "' group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";

                            }
                        }
                    }


                    dt = GeneralClass.SelectionQuery(myquery);
                    if (dt.Rows.Count > 0)
                    {
                        // As with parties, a blank row is appended after the matches before
                        // binding, and an empty result only hides the grid.
                        dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dt;
                    }
                    else
                    {
                        dgvProductDetails.Visible = false;
                    }
                    // Columns follow the select list: 0 CompanyMkt (hidden), 1 Product, 2
                    // PackSize, 3 bal shown as Balance, 4 Unit, 5 QtyBox and 6 PrdCode (both
                    // hidden). The minimum-stock check in KeyPress reads column 3.
                    dgvProductDetails.Columns[0].Visible = false;
                    dgvProductDetails.Columns[1].Width = 350; dgvProductDetails.Columns[1].HeaderText = "Product";
                    dgvProductDetails.Columns[2].Width = 90; dgvProductDetails.Columns[2].HeaderText = "Pack Size";
                    dgvProductDetails.Columns[3].Width = 90; dgvProductDetails.Columns[3].HeaderText = "Balance";
                    dgvProductDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvProductDetails.Columns[4].Width = 70; dgvProductDetails.Columns[4].HeaderText = "Unit";
                    dgvProductDetails.Columns[5].Width = 70; dgvProductDetails.Columns[5].HeaderText = "QtyBox";
                    dgvProductDetails.Columns[6].Width = 70; dgvProductDetails.Columns[6].HeaderText = "ProdCode";
                    dgvProductDetails.Columns[5].Visible = false;
                    dgvProductDetails.Columns[6].Visible = false;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Resolves the picked store name to its code. The product lookup then uses that code to
        /// filter stock by store, and the same name is mirrored into cbStore.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlEsc(cbStoreSelection.Text) + "' ", "mStore");
            cbStore.Text = cbStoreSelection.Text;
            
           
        }

        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the header row, so it is ignored. Double-clicking the appended
            // blank row gives an empty Pname, because a DBNull value converts to an empty string.
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
                
            }
        }
               
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Remembers the row index of the most recently entered cell in the party grid.
            RowNoforDgvParty = e.RowIndex;
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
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
                    frmPartyLedger frm = new frmPartyLedger();
                    frm.MdiParent = this.MdiParent;
                    DateTime finYearStart = GeneralClass.FinYrSt;
                    // The date text uses an unpadded month and day in year-month-day order.
                    // Convert.ToDateTime parses it back to today at midnight, so the current time
                    // of day is dropped.
                    string today = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;
                    frm.Show();
                    frm.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString() , finYearStart, Convert.ToDateTime( today));
                }
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
        }
    }

}
