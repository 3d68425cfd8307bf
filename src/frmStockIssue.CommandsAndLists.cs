/*
 * Holds the stock issue form's toolbar commands and the lookups that feed its combos and search
 * grids. Most queries are built by concatenation into the shared SQL field, and JointMastersReqrd
 * decides whether masters are filtered by the current CompID. The party and product text boxes
 * drive pop-up grids: TextChanged runs the search, and Enter or a double-click copies the chosen
 * row into PrdName and CodePrd or the party fields. Taxes and Excises hold per-tax running totals
 * as strings, with row j matching combo item j. For that reason fillTax and fillExcise must run
 * before any add or remove call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace DRATAVIO
{
    public partial class frmStockIssue : Form,ICommon
    {
        /// <summary>
        /// The prompt appears only when dgv1 has more than one row, because its last row is the
        /// new-entry row, which ClearGrid also leaves in place.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult dlg = MessageBox.Show("Are you sure to Close ?", "Confirm for Close ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlg == DialogResult.Yes) { Close(); }
            }
            else { Close(); }
        }
        /// <summary>
        /// The list grid is stretched over the form and shown after RefreshForm. The print and
        /// party panels are hidden so they do not cover it.
        /// </summary>
        public void LIST()
        {
            RefreshForm();
            dgvList.Top = 18;
            dgvList.Height = 601;
            dgvList.Visible = true;
            panelPrint.Visible = false;
            fillGrid();
            dgvList.Focus();
            pnlLedger.Visible = false;
        }
        public void SHOW()
        {

        }
        /// <summary>
        /// When AskPrintDetailReqrd is the string "False", the report opens straight away.
        /// Otherwise the print panel is shown with its first format preselected, and the user
        /// chooses first.
        /// </summary>
        public void PRINT()
       {
           if (GeneralClass.AskPrintDetailReqrd == "False")
           {
               // With the list hidden, the number comes from the issue on screen. With the list
               // shown, it comes from the first cell of the selected row, and nothing prints if no
               // row is selected.
               if (!dgvList.Visible)
                   GeneralClass.repvar = txtStIssueNo.Text;
               else if (dgvList.CurrentRow == null)
                   return;
               else
                   GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

               // The report is opened as a sibling under the same MDI parent and reads the issue
               // number from GeneralClass.repvar, so that value is set before this line.
               RptStIssue repoObj = new RptStIssue();
               repoObj.MdiParent = this.MdiParent;
               repoObj.Show();
           }
           else
           {
               panelPrint.Visible = true;
               cbPrintFormat.SelectedIndex = 0;
               cbPrintFormat.Focus();
           }
       }
        //clear the grids
        private void ClearGrid()
        {
            // Each loop starts at Count-2 and walks down to 0, so the last, new-entry row is kept.
            // Removing from the end keeps the remaining indexes valid. For example, 4 rows removes
            // rows 2, 1 and 0.
            int i;
            if(dgv1.Rows.Count>1)
            {
            for (i = dgv1.Rows.Count - 2; i >= 0; i--)
            {
                dgv1.Rows.RemoveAt(i);
            }
             }
            if(dgvTaxDetails.Rows.Count>1)
            {
            for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
            {
                dgvTaxDetails.Rows.RemoveAt(i);
            }
           }
            if(dgvExciseDetails.Rows.Count>1)
            {
            for (i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
            {
                dgvExciseDetails.Rows.RemoveAt(i);
            }
            }
        }
           private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Doubling the quote keeps a name such as O'Neil inside the SQL literal. The
                // pattern matches the start of the name ("abc%"), or any part of it ("%abc%") when
                // PartySearchingStyle2 is set.
                string partyPattern = txtParty.Text.Replace("'", "''") + "%";
                if (PartySearchingStyle2) partyPattern = "%" + txtParty.Text.Replace("'", "''") + "%";
                    
                
                // Without AllLedgerSelect only Sundry Debtors are offered. JointMastersReqrd
                // "False" drops the CompId filter, so parties of every company appear.
                if (!AllLedgerSelect)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // Balance = (sales + debits) - (purchases + credits), and the last column
                        // shows its size with Dr when positive, else Cr. For example,
                        // 500+100-(200+50) = 350 gives "350 Dr", -120 gives "120 Cr", and 0 falls
                        // to the ELSE branch and shows "0 Cr".
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode,   Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where GroupName='Sundry Debtors') and Party Like '" + partyPattern + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    }
                    else
                    {
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode,  Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  Party IN (select Party from V_ParMas where GroupName='Sundry Debtors') and Party Like '" + partyPattern + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    }


                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode  where Party like '" + partyPattern + "' and LdgStatus='Active' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order By Party ";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  Party like '" + partyPattern + "' and LdgStatus='Active' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                    }

                }
                dt = SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // An empty row is appended after the results before binding, so the grid
                    // always ends in a blank line.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // These settings run whether or not rows were found. They hide the numeric
                // balance, code, address, mobile and Tin columns, and show only the Dr/Cr text
                // under the title Balance. Any error in this handler is caught and ignored, so
                // typing never raises a message.
                dgvPartyDetails.Columns[0].Width = 511;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch(Exception ex)
            {
            }
        }
       private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Pname and Pplace are filled elsewhere from the highlighted party row. Enter
                // copies them in, closes the panel, and moves on to the company combo, or to the
                // from-store combo when the store transfer panel is open.
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                if (!pnlStoreTransfer.Visible) cbCompany.Focus(); else cbFromStore.Focus();
            }
        }
        private void fillSeries()
        {
            try
            {
                // The series settings and the next serial number are both scoped to 'Stock Issue'
                // and to the current company and financial year.
                string seriesSql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Stock Issue' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSeries = SelectionQuery(seriesSql);
                string nextSnoSql = "Select max(StiSno)+1 as maxid from tStockIssue where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtNextSno = SelectionQuery(nextSnoSql);
                
                // With no issues yet MAX returns null, so numbering starts from the series'
                // Starting value.
                if (dtNextSno.Rows[0][0] is DBNull)
                {
                    string startingNo = GeneralClass.FindCode("Select starting from mSeries where Type='Stock Issue' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtNextSno.Rows[0][0] = Convert.ToInt32(startingNo);
                }
                if (dtNextSno.Rows[0][0] is DBNull)
                {
                    if (dtNextSno.Rows.Count > 0)
                    {
                        txtStIssueNo.Text = dtNextSno.Rows[0][4].ToString();
                        txtSno.Text = dtNextSno.Rows[0][0].ToString();
                    }
                }
                else
                { 
                    // The display number is built by makeSeries from prefix, suffix and digit
                    // count around the serial, while txtSno keeps the bare serial.
                    txtStIssueNo.Text =GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtNextSno.Rows[0][0]));
                    txtSno.Text = dtNextSno.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                // Any failure lands here, including a missing mSeries row, where dtSeries.Rows[0]
                // throws. The user is then told to create the series.
                MessageBox.Show("Series Not Created \n\n Make From Admin >> Series", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
               private void fillLedger()
        {
            // Banks, cash, duties and taxes, sales, purchase and both sundry groups are excluded,
            // which leaves expense-type ledgers for the charge combos.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            else
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            dtLedgers = GeneralClass.SelectionQuery(SQL);

            // The three combos are filled in the same order as dtLedgers rows, so an item index
            // also indexes the ledger row.
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();
            int i = 0;
            while (i < dtLedgers.Rows.Count)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }
        private void fillAllLedgers()
        {
            // The full ledger rows, with credit terms, Tin, discount and sale rate, are kept in
            // dtAllLedgers for lookups elsewhere; no combo is filled here.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Order By Party ";
            else
                SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Where CompID='" + GeneralClass.CompID + "' Order By Party ";
            dtAllLedgers = GeneralClass.SelectionQuery(SQL);
        }

        /* Transporter Details */
        private void fillTransporter()
        {
            // The transporter list has no company filter, and cbTransporter items follow
            // dtTransporter row order.
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter";
            dtTransporter = SelectionQuery(SQL);

            cbTransporter.Items.Clear();
            int i = 0;
            while (i < dtTransporter.Rows.Count)
            {
                cbTransporter.Items.Add(dtTransporter.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }

        /* Tax Details */
        private void fillTax()
        {
            // Only taxes of type 'Sales' are listed, in descending name order, and cbTax and
            // cbProductTax share that order.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            dtTaxMasters = SelectionQuery(SQL);

            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            int i = 0;
            while (i < dtTaxMasters.Rows.Count)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }

            // Taxes gets one row per tax: [name, total of OriginalExcOn, total of TaxOn], both
            // starting at "0". Calling fillTax again therefore resets all running totals.
            NoOfTaxes = dtTaxMasters.Rows.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int j = 0; j < NoOfTaxes; j++)
            {
                Taxes[j, 0] = cbTax.Items[j].ToString();
                Taxes[j, 1] = "0";
                Taxes[j, 2] = "0";
            }
        }
        /// <summary>
        /// The row at rownotax is added into the entry named by cbProductTax, so rownotax and the
        /// combo must be set first. Totals are kept as strings and pass through float each time;
        /// for example, "100" plus a cell of 50 becomes "150".
        /// </summary>
        private void TaxDetails()
        {
            for (int i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[(int)StockIssueEn.OriginalExcOn].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[(int)StockIssueEn.TaxOn].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// This removes a row's share from the entry matching that row's TaxApp cell, which undoes
        /// TaxDetails for that row. rownotax is reset to the current row on each pass of the loop.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int i = NoOfTaxes; i > 0; i--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[(int)StockIssueEn.TaxApp].Value.ToString().Trim()) == 0)
                {
                    Taxes[i - 1, 1] = (Convert.ToSingle(Taxes[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[(int)StockIssueEn.OriginalExcOn].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToSingle(Taxes[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[(int)StockIssueEn.TaxOn].Value)).ToString();
                }
            }
        }
        /* Excise Details */
        private void fillExcise()
        {
            // This is the same pattern as fillTax for excise, with cbExcise and cbProductExcise in
            // dtExcMasters order.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            dtExcMasters = SelectionQuery(SQL);

            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            int i = 0;
            while (i < dtExcMasters.Rows.Count)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }

            // Excises rows are [name, excise total, total of ExciseOn], and the index matches the
            // combo items.
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int j = 0; j < NoOfExcise; j++)
            {
                Excises[j, 0] = cbExcise.Items[j].ToString();
                Excises[j, 1] = "0";
                Excises[j, 2] = "0";
            }
        }
        /// <summary>
        /// ExcTot is a field set before this call. It goes into column 1, and the ExciseOn cell of
        /// row rownoexc goes into column 2 of the entry named by cbProductExcise.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[(int)StockIssueEn.ExciseOn].Value)).ToString();
                }
            }
        }
        private void ExciseDetRemove()
        {

            for (int i = NoOfExcise; i > 0; i--)
            {
                // rownoexc is taken from dgv1's current row, so a row must be selected. Both
                // totals of the entry named by its ExciseApp cell are reduced.
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[(int)StockIssueEn.ExciseApp].Value.ToString().Trim()) == 0)
                {
                    Excises[i - 1, 1] = (Convert.ToSingle(Excises[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[(int)StockIssueEn.OriginalExcOn].Value)).ToString();
                    Excises[i - 1, 2] = (Convert.ToSingle(Excises[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[(int)StockIssueEn.ExciseOn].Value)).ToString();
                }
            }
        }
       private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With ProdCodeWiseSearch on, typing only hides the grid, and the lookup waits for
                // Enter.
                if (!ProdCodeWiseSearch)
                {
                    string prdSearch = txtProduct.Text.Replace("'", "''");
                    string compSearch = cbCompany.Text.Replace("'", "''");
                    // Item 0 of cbCompany stands for all brands; any other item limits the search
                    // to that CompanyMkt.
                    if (cbCompany.SelectedIndex == 0)
                    {
                        // When negative stock is off, only products with a positive balance in
                        // StorCodeForSelect for this company are listed. With SecondUnitReqrd
                        // "True", purchases count in the second unit: for example, 5 boxes of
                        // QtyBox 12 minus 20 sold gives 40.
                        if (GeneralClass.NegativeStockReqrd == "False")
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                                SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  where Product like '"+ prdSearch + "%' and tProductLedger.CompId='" + GeneralClass.CompID + "' and  tProductLedger.StoreCode='"+StorCodeForSelect+"' and PrdStatus='Active'  group by Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode  having (SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty))>0 Order By Product";
                            else
                                SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '"+prdSearch+"%' and tProductLedger.CompID='"+GeneralClass.CompID+"'  and tProductLedger.StoreCode='"+StorCodeForSelect+"' and PrdStatus='Active' group by Product,CompanyMkt,tProductLedger.StoreCode,  PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 Order By Product";
                        }
                        else
                        {
                            // When negative stock is allowed, products come from the masters with
                            // a left join. Items with no ledger rows then also appear with an
                            // empty balance, and there is no store filter.
                            if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct  Join mUnit on mProduct.UntCode=mUnit.UntCode  Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode  Where Product like '"+ prdSearch + "%' and PrdStatus='Active'   Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                            else
                            SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from mProduct  Join mUnit on mProduct.UntCode=mUnit.UntCode  Join mCompanyMkt on mProduct.CompMkt=mCompanyMkt.ComMktCode  Left Join tProductLedger on tProductLedger.PrdlPrdCode=mProduct.PrdCode Where  Product like '"+prdSearch+"%' and  mProduct.CompId='"+GeneralClass.CompID+"' and PrdStatus='Active' Group By Product, PackSize, QtyBox, PrdCode, CompanyMkt, Unit Order By Product ";
                        }
                    }
                    else
                    {
                        if (GeneralClass.NegativeStockReqrd == "False")
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode  where Product like '"+prdSearch+"%' and CompanyMkt='"+compSearch+"' and tProductLedger.CompId='"+GeneralClass.CompID+"'  and tProductLedger.StoreCode='"+StorCodeForSelect+"' and PrdStatus='Active'  group by Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,  tProductLedger.CompId having (SUM((PrdlPurQty)*QtyBox)-SUM(PrdlSaleQty))>0 Order By Product";
                            else
                            SQL = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger  join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '"+prdSearch+"%' and CompanyMkt='"+compSearch+"' and  tProductLedger.CompId='"+GeneralClass.CompID+"' and tProductLedger.StoreCode='"+StorCodeForSelect+"' and PrdStatus='Active'   Group by Product, CompanyMkt, tProductLedger.CompId, tProductLedger.StoreCode, PackSize, Unit, QtyBox, PrdCode  having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0 Order By Product ";
                        }
                        else
                        {
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where CompanyMkt='"+compSearch+"' and  Product like '"+prdSearch+"%'  and PrdStatus='Active'  Group By Product, PackSize, Unit, QtyBox, PrdCode, CompanyMkt Order by Product ";
                            else
                                SQL = " Select CompanyMkt, Product, PackSize, ((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where CompanyMkt='"+compSearch+"' and  Product like '"+prdSearch+"%' and V_ProMas.CompId='"+GeneralClass.CompID+"' and PrdStatus='Active'  Group By Product, PackSize, Unit, QtyBox, PrdCode, CompanyMkt Order by Product ";


                        }
                    }
                    dt = SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        // A blank row is appended as in the party search. Its cells are empty, so
                        // choosing it leaves PrdName empty.
                        DataRow dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        dgvProductDetails.Visible = true;
                        dgvProductDetails.DataSource = dt;
                    }
                    else
                    {
                        dgvProductDetails.Visible = false;
                        dgvLastTranDetails.Visible = false;
                    }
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
                    // QtyBox and the product code are hidden, but they stay bound; RowEnter and
                    // the selection handlers read the code from Cells[6].
                    dgvProductDetails.Columns[5].Visible = false;
                    dgvProductDetails.Columns[6].Visible = false;
                }
                else
                {
                    dgvProductDetails.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // PrdTxtChngCheck stops this handler from overwriting the chosen product while the
                // grid is refreshed after a selection.
                if (!PrdTxtChngCheck)
                {
                    PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                    CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                }
            }
        }

        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
             if (e.RowIndex >= 0)
             {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                // Setting the text raises txtProduct_TextChanged, which reruns the search and can
                // show the grid again, so it is hidden after the assignment.
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
             }
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
             if (e.KeyChar == (char)Keys.Enter)
             {
                 if (ProdCodeWiseSearch)
                 {
                    // Code-wise search needs an exact ProdUsrCode match; with none, the user is
                    // warned and focus stays in the box.
                    SQL = " Select Product, PrdCode from mProduct Where ProdUsrCode='"+txtProduct.Text.Replace("'", "''")+"' ";
                    DataTable dtPrddatas=GeneralClass.SelectionQuery(SQL);
                 if(dtPrddatas.Rows.Count>0)
                 {
                     txtProduct.Text = dtPrddatas.Rows[0][0].ToString();
                     CodePrd = dtPrddatas.Rows[0][1].ToString();
                 }
                 else 
                 {
                     MessageBox.Show("Please Select Properly","Warning",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                     txtProduct.Focus();
                     return;
                 }
                 }
                 else 
                     txtProduct.Text = PrdName;
                // An empty product or "-" is refused. Otherwise the last transactions, the product
                // details and the batches are loaded for CodePrd.
                if (txtProduct.Text.Trim()=="" || txtProduct.Text.Trim()=="-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    fillLastTrans();
                    fillProductDetails(CodePrd);
                    fillBatch();
                }
                // With serial numbers in use the batch grid is skipped and focus goes to quantity;
                // otherwise the batch grid is shown for picking.
                if (GeneralClass.SerialNosReqrd == "True")
                {
                    txtQty.Focus();
                    dgvBatchDetails.Visible = false;
                    dgvBatchDetails.Visible = false;
                    
                }
                else
                {
                dgvBatchDetails.Visible = true;
                dgvBatchDetails.Focus();
                }
            }
        }
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                {
                    fillLastTrans();
                    fillProductDetails(CodePrd);
                    // For a Retail invoice the rate is the MRP just loaded by fillProductDetails,
                    // so that call must come first. Any other type takes fillSaleRate.
                    if (cbInvoiceType.Text.Trim().Equals("Retail"))
                        txtRate.Text = txtMRP.Text;
                    else
                        fillSaleRate();
                }
            }
            catch (Exception)
            {
            }
        }
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int row = dgvProductDetails.CurrentRow.Index;
                // The row above CurrentRow is read because the grid's current row has already
                // moved down when Enter is seen here. The appended blank row means Enter on the
                // last real product still works.
                PrdName = dgvProductDetails.Rows[row - 1].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[row - 1].Cells[6].Value.ToString();
                fillLastTrans();
                fillProductDetails(CodePrd);
                if (cbInvoiceType.Text.Trim().Equals("Retail"))
                    txtRate.Text = txtMRP.Text;
                else
                    fillSaleRate();
                fillBatch();
                // The flag is set before the text is assigned, so RowEnter, which can fire while
                // the text change rebinds the grid, leaves the chosen PrdName and CodePrd alone.
                PrdTxtChngCheck = true;
                txtProduct.Text = PrdName;
                dgvBatchDetails.Visible = true;
                dgvProductDetails.Visible = false;
                dgvBatchDetails.Focus();
            }
        }
    }
}
