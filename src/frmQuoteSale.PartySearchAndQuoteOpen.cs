/*
 * Drives party lookup, quotation listing and reopening, and product-name entry on a quotation form
 * that handles sale or purchase quotes depending on whether lblHeader reads QUOTATION (SALE).
 * Typing in txtParty builds a ledger query, and its balances with Dr/Cr text appear in a pop-up
 * grid. Moving through that grid caches the highlighted name and place in Pname and Pplace, and
 * Enter copies them back and resolves CodeParty, from which tax, discount and transporter are
 * looked up. The flags AllLedgerSelect and PartySearchingStyle2, set by F7 and F8, shape the next
 * search. Double-clicking a listed quotation loads its line items into dgv1 and then its header
 * fields, and search and load queries are built in the shared SQL field and run through
 * GeneralClass.SelectionQuery.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, DRATAVIO.ICommon
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B, and null yields an empty string. Only the quote character changes, so %
        /// and _ in the value still act as LIKE wildcards.
        /// </summary>
        static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds and reruns the party search on every edit of txtParty. Three settings pick the
        /// query: PartySearchingStyle2 picks the pattern, AllLedgerSelect decides whether to limit
        /// the search to one ledger group, and GeneralClass.JointMastersReqrd decides whether to
        /// add a company filter. Results are bound to dgvPartyDetails inside pnlLedger.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sParty = "";
                // Style 2 matches the text anywhere in the name (abc gives %abc%), while the other
                // style requires the name to start with it (abc%). With empty text both patterns
                // match every name.
                if (PartySearchingStyle2 == true)
                    sParty = "%" + txtParty.Text + "%";
                else
                    sParty = txtParty.Text + "%";
                // Escaping runs after the wildcards are added, which leaves the % signs untouched
                // because only quotes change.
                sParty = SqlText(sParty);

                // When the search is not widened to all ledgers, the sale header limits it to the
                // Sundry Debtors group and any other header limits it to Sundry Creditors.
                if (AllLedgerSelect == false)
                {
                    if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    {
                        // The setting is compared with the exact string "False", so any other
                        // value, including another casing, adds the V_ParMas.CompId filter for
                        // GeneralClass.CompID. In every branch Balance is
                        // sum(PLsTotal)+sum(PLDebit) minus sum(PLpTotal)+sum(PLCredit), and the
                        // unnamed last column writes it with a side. For example, sums of 5000,
                        // 200, 1000 and 700 give 3500 and "3500 Dr", -300 gives "300 Cr", and
                        // exactly 0 falls to the ELSE and reads "0 Cr".
                        if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, "
                                + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                                + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                                + "Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') "
                                + "and  Party Like '" + sParty + "' and LdgStatus='Active' Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        else
                            SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, "
                                + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                                + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                                + "Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') "
                                + "and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + sParty + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    }
                    else
                    {
                        // Uses the same two query shapes as the debtor branch and differs only in
                        // the group name.
                        if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, "
                                + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                                + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                                + "Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors') "
                                + "and  Party Like '" + sParty + "' and LdgStatus='Active' Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                        else
                            SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, "
                                + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                                + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                                + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                                + "Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors') "
                                + "and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + sParty + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    }
                }
                else
                {
                    // This is the F7 path with no group restriction, so every active ledger
                    // matching the pattern is listed, with or without the company filter.
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, "
                            + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                            + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                            + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                            + "where Party like '" + sParty + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,  PlLdgCode, Address, Mobile, Tin, "
                            + "CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' "
                            + "ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  "
                            + "from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                            + "where V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party like '" + sParty + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                }

                // The query returns nine columns in a fixed order: Party, Place, District,
                // Balance, PlLdgCode, Address, Mobile, Tin and the Dr/Cr text. The column indexes
                // below and in dgvPartyDetails_RowEnter depend on that order.
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr;
                    dr = dt.NewRow();
                    // Appends one blank row after the last match before binding. Its cells hold
                    // DBNull, so reading them through ToString gives empty text.
                    dt.Rows.InsertAt(dr, dt.Rows.Count);

                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    // With no match, the panel is hidden and the details box is cleared, but the
                    // grid keeps its previous DataSource.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // The layout runs in both branches. Party and Place get fixed widths, the numeric
                // Balance and the code, address, mobile and Tin columns are hidden, and the Dr/Cr
                // text column is headed Balance and right-aligned. District stays visible at its
                // default width.
                dgvPartyDetails.Columns[0].Width = 440;
                dgvPartyDetails.Columns[1].Width = 121;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 121;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter accepts the party last highlighted in the grid, because Pname and Pplace hold the
        /// values cached by dgvPartyDetails_RowEnter rather than the typed text.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;

                // The ledger code must be found before the tax query, which filters tSale rows by
                // it. The tax name comes from the sale rows recorded for that ledger.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(txtParty.Text) + "'", "mLedger");

                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale");
                pnlLedger.Visible = false;

                // Moving focus away raises txtParty_Leave, which looks the code up again and fills
                // discount and transporter.
                dtpQuote.Focus();
            }
        }

        /// <summary>
        /// Runs whenever focus leaves the party box, whether by Enter, Tab or mouse. Discount
        /// percent and transporter are refreshed from whatever name the box holds at that moment,
        /// and CodeParty is recomputed first because both lookups filter on it.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(txtParty.Text) + "'", "mLedger");

            txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger");
            cbTransporter.Text = GeneralClass.FindCode("Select Transporter from V_ParMas where LdgCode='" + CodeParty + "'", "V_ParMas");
        }

        /// <summary>
        /// Enter on the second remark commits the current line through ProductAddModify and returns
        /// to txtProduct for the next item.
        /// </summary>
        private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                ProductAddModify();
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Enter on the first remark only moves focus to the second remark, so a line is committed
        /// from there.
        /// </summary>
        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtProdRemark2.Focus();
        }

        /// <summary>
        /// Lists the saved quotations for GeneralClass.CompID and GeneralClass.FnYrCode, newest
        /// serial date first and, within a date, highest serial number first. The header text picks
        /// the sale or purchase tables.
        /// </summary>
        private void fillGrid()
        {
            // Empties the line grid, which QuoteOpen relies on before adding rows by index.
            dgv1.Rows.Clear();

            if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                SQL = " Select QtsQuoteSrNo, QtsQuoteSrDate, QtsQuoteNo, QtsQuoteDate, Party, Place, District, QtsGrandTotal "
                    + "from tQuoteSale  Join V_ParMas on tQuoteSale.QtsLdgCode=V_ParMas.LdgCode "
                    + "Where tQuoteSale.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order By QtsQuoteSrDate desc, QtsQuoteSrNo desc ";
            else
                SQL = " Select QtpQuoteSrNo, QtpQuoteSrDate, QtpQuoteNo, QtpQuoteDate, Party, Place, District, QtpGrandTotal "
                    + "from tQuotePur  Join V_ParMas on tQuotePur.QtpLdgCode=V_ParMas.LdgCode "
                    + "Where tQuotePur.CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' Order By QtpQuoteSrDate desc, QtpQuoteSrNo desc";

            DataTable dt = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dt;

            // Column 0 holds the quote serial that dgvList_CellDoubleClick passes to QuoteOpen,
            // and column 3, the reference date, is hidden.
            dgvList.Columns[0].HeaderText = "Quote No.";
            dgvList.Columns[0].Width = 90;
            dgvList.Columns[1].HeaderText = "Quote Date";
            dgvList.Columns[1].Width = 75;
            dgvList.Columns[2].HeaderText = "Ref. No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Ref. Date";
            dgvList.Columns[3].Width = 75;
            dgvList.Columns[3].Visible = false;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 350;
            dgvList.Columns[5].HeaderText = "Place";
            dgvList.Columns[5].Width = 111;
            dgvList.Columns[6].HeaderText = "District";
            dgvList.Columns[6].Width = 111;
            dgvList.Columns[7].HeaderText = "Bill Amount";
            dgvList.Columns[7].Width = 90;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Loads one quotation header into the form fields. Select * is read by ordinal position,
        /// so these indexes assume the table's column order, and ordinals 0, 21, 22 and 28 are not
        /// read. With no matching row, Rows[0] throws and the catch shows the message.
        /// </summary>
        private void fillQuoteSale(string QtNo)
        {
            try
            {
                if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    SQL = " Select * from tQuoteSale Where QtsQuoteSrNo='" + SqlText(QtNo) + "' ";
                else
                    SQL = " Select * from tQuotePur Where QtpQuoteSrNo='" + SqlText(QtNo) + "' ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);

                txtSno.Text = dt.Rows[0][1].ToString();
                txtQuoteNo.Text = dt.Rows[0][2].ToString();
                // Convert.ToDateTime throws on a NULL date, which stops the load here. Fields set
                // before that point keep their new values.
                dtpQuote.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtRefNo.Text = dt.Rows[0][4].ToString();
                dtpRef.Value = Convert.ToDateTime(dt.Rows[0][5]);
                // CodeParty is kept as the raw ledger code, and the party name is resolved from it
                // further down.
                CodeParty = dt.Rows[0][6].ToString();
                txtWayBill.Text = dt.Rows[0][7].ToString();
                // Ordinal 8 holds a transporter code, which is displayed by its name from
                // mTransporter.
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + dt.Rows[0][8].ToString() + "'", "mTransporter");
                txtTerms.Text = dt.Rows[0][9].ToString();
                txtRemarks.Text = dt.Rows[0][10].ToString();
                txtDiscountPer.Text = dt.Rows[0][11].ToString();
                txtDiscountBill.Text = dt.Rows[0][12].ToString();
                txtTotalAmount.Text = dt.Rows[0][13].ToString();
                txtExcise.Text = dt.Rows[0][14].ToString();
                txtTax.Text = dt.Rows[0][15].ToString();
                txtFreight.Text = dt.Rows[0][16].ToString();
                txtOther.Text = dt.Rows[0][17].ToString();
                txtMisc.Text = dt.Rows[0][18].ToString();
                txtRound.Text = dt.Rows[0][19].ToString();
                txtGrand.Text = dt.Rows[0][20].ToString();
                // Ordinals 23 to 25 hold ledger codes for the freight, other and misc charges, and
                // each is displayed by its party name from mLedger.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][23].ToString() + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][24].ToString() + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dt.Rows[0][25].ToString() + "'", "mLedger");
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + CodeParty + "'", "mLedger");
                // Excise and tax are stored as names, so they go straight into the combos.
                cbExcise.Text = dt.Rows[0][26].ToString();
                cbTax.Text = dt.Rows[0][27].ToString();
                txtTerms2.Text = dt.Rows[0][29].ToString();
                txtFreightTerms.Text = dt.Rows[0][30].ToString();
                txtDeleveryTerms.Text = dt.Rows[0][31].ToString();
                txtValidityTerms.Text = dt.Rows[0][32].ToString();
                txtPayDays.Text = dt.Rows[0][33].ToString();
                txtExciseTerms.Text = dt.Rows[0][34].ToString();

                dtpQuote.Focus();
                pnlLedger.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills dgv1 with the quotation's line items, one grid row per distinct query row ordered
        /// by serial. Rows are added and then addressed by the loop index i, so the grid must start
        /// empty. rowcount keeps the number of lines loaded.
        /// </summary>
        private void fillModifiedGrid(string QtNo)
        {
            try
            {
                if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    SQL = " Select Distinct QtsSerial, CompanyMkt, Product, Unit, QtsQty, QtsFree, QtsDisc, QtsMRP, QtsRate, QtsAmount, QtsTaxCode, QtsTaxAmt,  "
                        + "QtsExcCode, QtsExciseAmt, QtsPrdCode, QtsRemark1, QtsRemark2, mCompanyMfg.CompanyMfg as CompMfgBy "
                        + "from tQuoteSaleDetail  Join V_ProMas on tQuoteSaleDetail.QtsPrdCode=V_ProMas.PrdCode "
                        + "Left Join mCompanyMfg on tQuoteSaleDetail.QtsMfgBy=mCompanyMfg.ComMfgCode  "
                        + "Where QtsQuoteSrNo='" + SqlText(QtNo) + "'  Order by QtsSerial";
                else
                    SQL = " Select Distinct QtpSerial, CompanyMkt, Product, Unit, QtpQty, QtpFree, QtpDisc, QtpMRP, QtpRate, QtpAmount, QtpTaxCode, QtpTaxAmt,  "
                        + "QtpExcCode, QtpExciseAmt, QtpPrdCode, QtpRemark1, QtpRemark2, mCompanyMfg.CompanyMfg as CompMfgBy "
                        + "from tQuotePurDetail  Join V_ProMas on tQuotePurDetail.QtpPrdCode=V_ProMas.PrdCode "
                        + "Left Join mCompanyMfg on tQuotePurDetail.QtpMfgBy=mCompanyMfg.ComMfgCode "
                        + "Where QtpQuoteSrNo='" + SqlText(QtNo) + "'  Order by QtpSerial";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    dgv1.Rows[i].Cells[5].Value = dt.Rows[i][5];
                    dgv1.Rows[i].Cells[6].Value = dt.Rows[i][6];
                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];

                    // A blank tax code leaves the tax name cell empty. Otherwise the code is
                    // mapped to its name through dtTax, and First() throws when no dtTax row has
                    // that code, which stops the load and shows the message.
                    if (dt.Rows[i][10].ToString().Trim() != "")
                    {
                        string sTaxCode = dt.Rows[i][10].ToString();
                        dgv1.Rows[i].Cells[10].Value = dtTax.AsEnumerable()
                            .Where(r => r["TaxCode"].ToString() == sTaxCode)
                            .Select(r => r["TaxName"])
                            .First().ToString();
                    }

                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];

                    // Excise codes are mapped the same way through dtExcise, with the same blank
                    // and no-match cases.
                    if (dt.Rows[i][12].ToString().Trim() != "")
                    {
                        string sExcCode = dt.Rows[i][12].ToString();
                        dgv1.Rows[i].Cells[12].Value = dtExcise.AsEnumerable()
                            .Where(r => r["ExcCode"].ToString() == sExcCode)
                            .Select(r => r["ExciseName"])
                            .First().ToString();
                    }

                    dgv1.Rows[i].Cells[13].Value = dt.Rows[i][13];
                    // Cell 14 keeps the product code, which txtProduct_KeyPress compares when
                    // checking for duplicates.
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][14];
                    dgv1.Rows[i].Cells[15].Value = dt.Rows[i][15].ToString();
                    dgv1.Rows[i].Cells[16].Value = dt.Rows[i][16].ToString();
                    // Cells 17 and 18 keep the raw tax and excise codes beside the names shown in
                    // cells 10 and 12.
                    dgv1.Rows[i].Cells[17].Value = dt.Rows[i][10].ToString();
                    dgv1.Rows[i].Cells[18].Value = dt.Rows[i][12].ToString();
                    // CompMfgBy comes from a left join, so a line with no matching maker gets
                    // empty text.
                    dgv1.Rows[i].Cells[19].Value = dt.Rows[i]["CompMfgBy"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the current row's first cell, the quote serial, whichever cell was
            // double-clicked.
            QuoteOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Opens a saved quotation: it hides the list, sets StatusCheck, loads the lines into dgv1
        /// and then the header fields. Neither step clears dgv1, so the grid must already be empty.
        /// </summary>
        private void QuoteOpen(string QtNo)
        {
            dgvList.Visible = false;
            StatusCheck = true;
            fillModifiedGrid(QtNo);
            fillQuoteSale(QtNo);
        }

        /// <summary>
        /// Handles keys while the party grid has focus. Escape returns to the box, F2 opens the
        /// ledger master under the same MDI parent, F4 opens the party ledger statement, and F7 and
        /// F8 change the search settings.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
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
                // With zero rows nothing happens. Otherwise the statement for the highlighted
                // party name is opened.
                if (dgvPartyDetails.Rows.Count < 1)
                {
                }
                else
                {
                    frmPartyLedger frm = new frmPartyLedger();
                    frm.MdiParent = this.MdiParent;

                    // The period runs from GeneralClass.FinYrSt to today. Today is built as
                    // unpadded year-month-day text (month 3, day 5 gives year-3-5) and converted
                    // back, so its time is midnight.
                    DateTime dtFrom = GeneralClass.FinYrSt;
                    string dtTo = (DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day);

                    // The form is shown before fillGridPartyDetail loads its rows.
                    frm.Show();
                    frm.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), dtFrom, Convert.ToDateTime(dtTo));
                }
            }
            else if (e.KeyData == Keys.F7)
            {
                // F7 widens the search to all ledgers, and F8 switches between starts-with and
                // contains matching. Both take effect at the next TextChanged, not on the list
                // already shown.
                AllLedgerSelect = true;
            }
            else if (e.KeyData == Keys.F8)
            {
                PartySearchingStyle2 = !PartySearchingStyle2;
            }
        }

        /// <summary>
        /// Enter in the grid copies the party name and the cached Pplace into the form. It then
        /// looks up the ledger code, tax name and discount percent in that order, because the last
        /// two filter on CodeParty.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                int row = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[row].Cells[0].Value.ToString();

                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;

                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + SqlText(txtParty.Text) + "'", "mLedger");
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale");
                txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty + "' ", "mLedger");
                dtpQuote.Focus();
            }
        }

        /// <summary>
        /// Fires as the highlight moves, caching Pname and Pplace for the Enter handlers. It also
        /// shows the address, place with district, and mobile in the details box, and the address,
        /// mobile and Tin in the labels. Row -1, the header, is ignored, and the appended blank row
        /// yields empty values.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();

                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += (dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n");
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                // Setting Text to a space and back changes it twice and raises TextChanged, so the
                // search runs with an empty pattern and lists every party allowed by the current
                // settings. A box holding only spaces is reset to empty the same way.
                txtParty.Text = " ";
                txtParty.Text = "";
            }

        }

        /// <summary>
        /// Down moves into the party grid. F2, F7 and F8 act as in dgvPartyDetails_KeyDown, so they
        /// work from either control.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyData == Keys.Down)
            { 
                dgvPartyDetails.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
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

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            {
                // Uses the same two-step reset as txtParty_Enter, raising TextChanged on an empty
                // txtProduct.
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                // Down moves into the product grid and selects column 1 of its current row.
                dgvProductDetails.Focus();
                dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                // F2 opens the product master as a child of the same MDI parent.
                frmProductMaster frm = new frmProductMaster();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Enter accepts the product cached in PrdName and CodePrd. A blank or "-" name gives a
        /// warning, and otherwise the details and last transactions are loaded for CodePrd.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProduct.Text = PrdName;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtProduct.Focus();
                }
                else
                {
                    fillProductDetails(CodePrd);
                    fillLastTrans();
                    dgvProductDetails.Visible = false;
                    txtQty.Focus();
                    dgvProductDetails.Visible = false;
                }

                // The duplicate check runs after either branch and skips the grid's last row. It
                // compares cell 14 with CodePrd and reports a 1-based number, so a match at i = 2
                // reads Row No. 3. Only the first match is reported, and the product stays
                // selected.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[14].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                    {
                        MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        break;
                    }
                }

                // These lines run after both branches, so focus ends on txtQty in each case.
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
                txtQty.Focus();
            }
        }

        private void txtProduct_Leave(object sender, EventArgs e)
        {
        }
    }
}
