/*
 * Supplies the search pop-ups and master lists for the pro-forma sale form. Typing in the party
 * box queries party-ledger balances and shows matches in dgvPartyDetails; entering a row stores
 * its name and place in Pname and Pplace, and Enter in the party box copies them back and resolves
 * the ledger code and credit days. The product box works the same way through dgvProductDetails,
 * PrdName and CodePrd, either by SQL over tProductLedger or, for bundles, over in-memory tables.
 * The fill methods load ledgers, transporters, taxes and excises into DataTables and combo boxes,
 * and MODIFY later uses those tables to turn chosen names back into codes. fillTax and fillExcise
 * also size the Taxes and Excises arrays, which the detail and remove methods keep as per-name
 * totals of grid lines, while fillSeries proposes the next invoice number and serial.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        #region -------------------   txtParty_TextChanged  --------------------

        /// <summary>
        /// Runs a new query on every change of the party text and shows the matching parties, with
        /// their ledger balance, in dgvPartyDetails inside pnlLedger. Any error while building or
        /// binding the list is caught and ignored, so the panel keeps whatever state it had.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // By default the pattern matches names that begin with the typed text. Quotes are
                // doubled because the pattern sits inside a SQL literal, so typing O'Neil gives
                // O''Neil%.
                string party = txtParty.Text.Replace("'", "''") + "%";

                // The second search style also matches the text anywhere in the name, so %abc%
                // finds both abcd and xabc.
                if (PartySearchingStyle2) party = "%" + txtParty.Text.Replace("'", "''") + "%";

                DataTable dtPartyTxtChng;

                // Unless all ledgers are allowed, only parties in the Sundry Debtors group are
                // listed. When JointMastersReqrd is anything other than "False", the list is also
                // limited to the current CompId.
                if (AllLedgerSelect == false)
                {
                    // Balance is the sales total plus debits, minus the purchase total plus
                    // credits, summed over the party's ledger rows. The CASE column turns it into
                    // text: 1000 sales + 200 debit - 300 purchases - 100 credit gives 800, shown
                    // as "800 Dr". A result of -150 is negated and shown as "150 Cr", and exactly
                    // zero falls into the ELSE branch as "0 Cr".
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, CASE " +
                              " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' " +
                              " ELSE " +
                              " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                              " END " +
                              " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                              " Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  party like '" + party + "' group by Party,Place,District," +
                              "PLLdgCode,Address,Mobile,Tin Order by Party ";
                    else
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin," +
                              "CASE " +
                              "WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'  " +
                              "ELSE " +
                              " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                              "END " +
                              " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                              " Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + party + "' " +
                              " group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party ";
                }
                else
                {
                    // These are the same balance queries without the Sundry Debtors limit. Because
                    // of the inner join, in this and every other variant, a party with no
                    // tPartyLedger rows never appears.
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE " +
                              " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                              " END " +
                              " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party " +
                              " like '" + party + "'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                    else
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE " +
                              "WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'  " +
                              " ELSE " +
                              " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr'  " +
                              " END " +
                              " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where " +
                              " V_ParMas.CompId='" + GeneralClass.CompID + "' and Party like '" + party + "'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                }

                dtPartyTxtChng = GeneralClass.SelectionQuery(SQL);
                // A non-empty result always gets one blank row appended at the end. Its cells hold
                // DBNull, which dgvPartyDetails_RowEnter turns into empty text.
                if (dtPartyTxtChng.Rows.Count > 0)
                {
                    DataRow newRow = dtPartyTxtChng.NewRow();
                    dtPartyTxtChng.Rows.InsertAt(newRow, dtPartyTxtChng.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtPartyTxtChng;
                }
                else
                {
                    // With no match, the panel is hidden and the details box cleared, but the
                    // grid's data source is left unchanged, so the column setup below still works
                    // on the previous columns.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
                // Column positions follow the SELECT list: 0 Party, 1 Place, 2 District, 3 numeric
                // Balance, 4 ledger code, 5 Address, 6 Mobile, 7 Tin and 8 the unnamed Dr/Cr text.
                // Only name, place, district and the Dr/Cr text stay visible, and column 8 is
                // relabelled Balance because the CASE expression has no alias.
                dgvPartyDetails.Columns[0].Width = 540;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 121;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception) { }
        }

        #endregion

        //--------------------------------   txtParty_KeyPress   -------------------

        #region  --------------------------   txtParty_KeyPress   -------------------

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter confirms the grid row last entered, not what was typed, because Pname and
            // Pplace are set by the row-enter and double-click handlers. Writing txtParty.Text
            // raises txtParty_TextChanged again, which can reopen the panel, so the panel is
            // hidden only at the end.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;

                // CodeParty and the due days come from an exact-name match in mLedger. If nothing
                // matches, CodeParty keeps its previous value and txtDueDays is left unchanged.
                SQL = " Select LdgCode, CrDays from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dtTpp = GeneralClass.SelectionQuery(SQL);
                if (dtTpp.Rows.Count > 0)
                {
                    CodeParty = dtTpp.Rows[0][0].ToString();
                    txtDueDays.Text = dtTpp.Rows[0][1].ToString();
                }


                // The tax box is set to whatever tax name FindCode returns for this party's rows
                // in tSale joined to mTax.
                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale");


                CreditFollowUp();
                // Focus goes to the MR box when it is shown. Otherwise the company box gets focus
                // and is reset to its first entry, which makes the product search run without a
                // company filter.
                if (cbMR.Visible == false)
                {
                    cbCompany.Focus();
                    cbCompany.SelectedIndex = 0;
                }
                else cbMR.Focus();
                pnlLedger.Visible = false;
            }
        }

        #endregion
        
        #region  -------------------    dgvPartyDetails_CellEnter   -----------------

        /// <summary>
        /// This only stores the row index; the chosen party itself is taken in
        /// dgvPartyDetails_RowEnter.
        /// </summary>
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = e.RowIndex;
        } 

        #endregion

        #region  ---------------------   dgvPartyDetails_RowEnter   ---------------------

        /// <summary>
        /// Rows with a negative index are skipped. The entered row's name and place go to Pname and
        /// Pplace for txtParty_KeyPress to apply, and the box and labels show address, place with
        /// district, mobile and Tin. On the appended blank row every value is DBNull, so Pname
        /// becomes empty and a following Enter empties the party box.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();

                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";


                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();

            }
        }

        #endregion

        #region ---------------------   fillSeries   -------------------------

        /// <summary>
        /// Proposes the next invoice number and serial from the Performa Invoice series of the
        /// current company and year. Any exception, such as a missing mSeries row or a non-numeric
        /// starting value, ends in the "Series Not Created" message; the bill series controls are
        /// then left as they were.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                string selUid = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Performa Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                DataTable dtseries = new DataTable();
                // The dtseries columns are Prefix, Suffix, Digit, Starting and Preview, in that
                // order; makeSeries below receives the first three.
                dtseries = SelectionQuery(selUid);

                // Only the first sale type entry generates a number; any other selection leaves
                // the number boxes untouched.
                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    #region  ------------  Sales  ----------

                    // An aggregate without GROUP BY always returns one row, so Rows[0] exists. Its
                    // value is DBNull only when tSalePerf has no serial for this company and year.
                    // For example, a highest SalpSno of 41 gives 42.
                    string maxSnoSql = "Select max(SalpSno)+1 as maxid from tSalePerf Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtMaxSno = new DataTable();
                    dtMaxSno = SelectionQuery(maxSnoSql);
                    // For the first invoice of the year, the serial starts at the series' Starting
                    // value, for example 1. An empty or non-numeric value makes Convert.ToInt32
                    // throw, which leads to the error message.
                    if (dtMaxSno.Rows[0][0] is System.DBNull)
                    {
                        string seriesStartSql = "Select starting from mSeries where Type='Performa Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        string start = GeneralClass.FindCode(seriesStartSql, "mSeries");
                        dtMaxSno.Rows[0][0] = Convert.ToInt32(start);
                    }
                    if (dtMaxSno.Rows[0][0] is System.DBNull)
                    {
                        if (dtMaxSno.Rows.Count > 0)
                        {
                            txtInvoice.Text = dtMaxSno.Rows[0][4].ToString();
                            txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                        }
                    }
                    else
                    {
                        // The displayed number is built by makeSeries from the prefix, the suffix
                        // and the digit count together with the serial, while txtSno keeps the
                        // bare serial.
                        txtInvoice.Text = GeneralClass.makeSeries(dtseries.Rows[0][0].ToString(),
                            dtseries.Rows[0][1].ToString(), dtseries.Rows[0][2].ToString(), Convert.ToInt32(dtMaxSno.Rows[0][0]));
                        txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                    }

                    #endregion
                }
                lblBillSeries.Visible = false;
                cbBillSeries.Visible = false;
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        #endregion

        #region  --------------------   fillLedger   -----------------------

        /// <summary>
        /// Loads every ledger outside the listed groups into dtLedgers, limited to the current
        /// company when JointMastersReqrd is not "False". The freight, other, misc and extra boxes
        /// all get the same names in the same order. MODIFY maps the chosen names back to LdgCode
        /// through dtLedgers, so this must run before a modify.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            else
                SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            dtLedgers = GeneralClass.SelectionQuery(SQL);
            // The boxes are cleared first so that a reload does not add duplicate entries.
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();
            cbExtra.Items.Clear();

            int i = 0;
            while (i < dtLedgers.Rows.Count)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbExtra.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }

        #endregion

        #region -------------------  fillTransporter  --------------------

        /// <summary>
        /// Transporters are not filtered by company. dtTransporter is kept so MODIFY can map the
        /// chosen name back to TptCode, taking the first match if names repeat.
        /// </summary>
        private void fillTransporter()
        {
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

        #endregion

        #region ------------------   fillTax   -------------------------

        /// <summary>
        /// Loads sales taxes, sorted by name in descending order, into dtTaxMasters and both tax
        /// boxes, then builds the Taxes table used for per-name totals.
        /// </summary>
        private void fillTax()
        {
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

            // Taxes has one row per tax, in cbTax order. Column 0 holds the tax name; columns 1
            // and 2 start at "0" and later hold, as text, the sums of grid cells 21 and 14 for
            // lines with that tax. A reload resets every total to zero.
            NoOfTaxes = dtTaxMasters.Rows.Count;

            Taxes = new string[NoOfTaxes, 3];
            int j = 0;
            while (j < NoOfTaxes)
            {
                Taxes[j, 0] = cbTax.Items[j].ToString();
                Taxes[j, 1] = "0";
                Taxes[j, 2] = "0";
                j++;
            }

        }

        #endregion
        #region ----------  TaxDetails  ------------------

        /// <summary>
        /// Recomputes the totals for the tax named in cbProductTax. Whatever the first additions
        /// from row rownotax give, the values stored after the loop are the sums over every grid
        /// line whose cell 13 equals that name. For example, two such lines with cell 21 values 5
        /// and 7.5 and cell 14 values 100 and 150 store 12.5 and 250.
        /// </summary>
        private void TaxDetails()
        {
            // The sums are kept as float, so the stored text carries single-precision rounding.
            float TotTax = 0, Total = 0;
            int j = 0;

            for (j = 0; j < NoOfTaxes; j++)
            {
                if (Taxes[j, 0].Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[j, 1] = (Convert.ToSingle(Taxes[j, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[j, 2] = (Convert.ToSingle(Taxes[j, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();

                    // Count - 1 leaves out the last row, which is the grid's blank new row.
                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (Taxes[j, 0].Trim().Equals(dgv1.Rows[i].Cells[13].Value.ToString().Trim()))
                        {
                            TotTax += Convert.ToSingle(dgv1.Rows[i].Cells[21].Value);
                            Total += Convert.ToSingle(dgv1.Rows[i].Cells[14].Value);
                        }
                    }
                    break;
                }
            }
            // A tax name that matches none of the loaded taxes leaves j past the array.
            if (j == NoOfTaxes) return;
            Taxes[j, 1] = TotTax.ToString();
            Taxes[j, 2] = Total.ToString();
        }

        #endregion
        #region  ---------  ExciseDetails  ----------

        /// <summary>
        /// Unlike TaxDetails, this adds to the running totals instead of recomputing them. ExcTot
        /// goes into column 1, and cell 16 of row rownoexc into column 2, of every Excises entry
        /// named in cbProductExcise, since there is no break. Calling it twice for one line counts
        /// that line twice.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Trim().Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        #endregion
        #region ----------------  RemoveTax  ------------------

        /// <summary>
        /// Takes the current grid line back out of the tax totals by subtracting its cells 21 and
        /// 14 from each Taxes entry whose name equals the line's trimmed cell 13. It reads
        /// dgv1.CurrentRow, so it must run while the line being removed is still current, and a
        /// current row must exist.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int j = NoOfTaxes; j > 0; j--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[j - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {
                    Taxes[j - 1, 1] = (Convert.ToSingle(Taxes[j - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[j - 1, 2] = (Convert.ToSingle(Taxes[j - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }

        #endregion
        #region  ---------------------   fillExcise   ---------------------

        /// <summary>
        /// Same pattern as fillTax for excise: it fills dtExcMasters and both excise boxes, and
        /// builds Excises with one zeroed row per excise, in cbExcise order.
        /// </summary>
        private void fillExcise()
        {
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
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            int j = 0;
            while (j < NoOfExcise)
            {
                Excises[j, 0] = cbExcise.Items[j].ToString();
                Excises[j, 1] = "0";
                Excises[j, 2] = "0";
                j++;
            }
        }

        #endregion
        #region  -------------  ExciseDetRemove  ---------

        /// <summary>
        /// Excise counterpart of TaxDetRemove. The line's excise name is in cell 15, and cells 22
        /// and 16 are subtracted from columns 1 and 2 of each matching Excises entry.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int j = NoOfExcise; j > 0; j--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[j - 1, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    Excises[j - 1, 1] = (Convert.ToSingle(Excises[j - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[22].Value)).ToString();
                    Excises[j - 1, 2] = (Convert.ToSingle(Excises[j - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        #endregion


        #region -----------------------   dgvPartyDetails_CellDoubleClick   -----------------

        /// <summary>
        /// Picks a party straight from the grid. The details box here gets place, the numeric
        /// balance and the ledger code (cells 1, 3 and 4). Setting txtParty.Text starts a new
        /// search through txtParty_TextChanged, which can show the panel again, so the panel is
        /// hidden after it. CodeParty and the due days are set only by Enter in txtParty_KeyPress.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
            }
        } 

        #endregion


        #region --------------------------   txtProduct_TextChanged   ---------------------

        /// <summary>
        /// Lists products as the user types, showing company, name, pack size, stock balance and
        /// unit in dgvProductDetails, with QtyBox and PrdCode in hidden columns. Each SQL branch
        /// matches names that begin with the typed text and takes the balance as purchase quantity
        /// minus sale quantity. Any error is caught and ignored, so the grid stays as it was.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sqlProduct = string.Empty;
                DataTable dtPrdltCng = new DataTable();
                Boolean ModelGet = false;
                string product = txtProduct.Text.Replace("'", "''");
                string company = cbCompany.Text.Replace("'", "''");

                // The first company entry searches across all companies; any other entry filters
                // on CompanyMkt equal to the box text.
                if (cbCompany.SelectedIndex == 0)
                {
                    // Entry type 0 lists stock for the current company and the store in
                    // StorCodeForSelect, leaving the replacement transaction types out of the
                    // balance.
                    if (cbEntryType.SelectedIndex == 0)
                    {
                        // With a second unit, the unit name comes from mUnit through UntCode2, and
                        // only products with a positive balance are listed.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas " +
                                         " on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + product + "%'  and tProductLedger.CompId='" + 
                                         GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect +
                                         "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                         " group by Product,PackSize,  mUnit.Unit,QtyBox,PrdCode,CompanyMkt,tProductLedger.CompId,tProductLedger.StoreCode " +
                                         "having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order by Product ";
                        }
                        else
                        {
                            // When flag is false, only products with stock above zero are shown.
                            // When it is true, the HAVING clause is dropped and products at zero
                            // or below are listed too.
                            if (flag == false)
                            {
                                sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " +
                                             " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + product + "%' and " +
                                             " tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect +
                                             "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                             " group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId " +
                                             "having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order by Product ";
                            }
                            else
                            {
                                sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " +
                                             " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + product + "%' and " +
                                             " tProductLedger.CompID='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect +
                                             "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                             " group by Product,CompanyMkt, tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode,tProductLedger.CompId " +
                                             " Order by Product ";
                            }
                        }
                    }
                    else
                    {
                        // Other entry types list every matching product from the master. The
                        // balance sums ledger rows of every company and store, and a product with
                        // no ledger rows gets a NULL balance from the left join.
                        sqlProduct = "select CompanyMkt,Product,PackSize,((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger " +
                                     " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where  Product like '" + product +
                                     "%'   group by Product,PackSize,QtyBox,PrdCode,CompanyMkt,Unit Order By Product ";

                    }
                }
                else
                {

                    // With bundles enabled, the second company entry builds the list in memory
                    // instead of through SQL. It takes the rows of dtBundleProducts whose
                    // BundleProduct begins with the typed text, ignoring case, and ImportRow
                    // copies their values into the columns with matching names.
                    if ((GeneralClass.BundleReqrd == "True") && (cbCompany.SelectedIndex == 1))
                    {
                        ModelGet = true;
                        dtPrdltCng.Columns.Add("Bundle", typeof(string));
                        dtPrdltCng.Columns.Add("Product", typeof(string));
                        dtPrdltCng.Columns.Add("PackSize", typeof(string));
                        dtPrdltCng.Columns.Add("Bal", typeof(int));
                        dtPrdltCng.Columns.Add("Unit", typeof(string));
                        dtPrdltCng.Columns.Add("QtyBox", typeof(int));
                        dtPrdltCng.Columns.Add("PrdCode", typeof(string));

                        var test = (from DataRow smb in dtBundleProducts.Rows
                                    where Convert.ToString(smb["BundleProduct"]).ToUpper().StartsWith(txtProduct.Text.ToUpper())
                                    select smb).ToArray();

                        Array.ForEach(test, P =>
                        {
                            dtPrdltCng.ImportRow((DataRow)P);
                            // Each component of the bundle is found in dtBundle and its stock in
                            // dtProductMaster by PrdCode. Bal is then lowered to the number of
                            // whole bundles that component's stock covers. For example, an
                            // imported Bal of 10 with component stocks 25 and 7 at quantities 2
                            // and 1 gives floor(25/2) = 12, which keeps 10, then 7, so the bundle
                            // shows 7.
                            var account = (from a in dtBundle.AsEnumerable()
                                           where a.Field<string>("Bundle") == Convert.ToString(P["BundleProduct"])
                                           select a).ToList();
                            account.ForEach(A =>
                            {
                                var accountProduct = (from a in dtProductMaster.AsEnumerable()
                                                      where a.Field<string>("PrdCode") == Convert.ToString(A["PrdCode"])
                                                      select a).ToList();

                                accountProduct.ForEach(AP =>
                                {
                                    // Rows.Count - 1 is the bundle row imported just above, so
                                    // each component only lowers its own bundle's balance.
                                    dtPrdltCng.Rows[dtPrdltCng.Rows.Count - 1]["Bal"] = Convert.ToInt32(dtPrdltCng.Rows[dtPrdltCng.Rows.Count - 1]["Bal"]) < Convert.ToInt32(Math.Floor(Convert.ToSingle(AP["Bal"]) / Convert.ToSingle(A["Qty"]))) ? Convert.ToInt32(dtPrdltCng.Rows[dtPrdltCng.Rows.Count - 1]["Bal"]) : Convert.ToInt32(Math.Floor(Convert.ToSingle(AP["Bal"]) / Convert.ToSingle(A["Qty"])));
                                });
                            });
                        });
                    }
                    else
                    {
                        // These are the same SQL variants as the all-company branch, each with the
                        // extra CompanyMkt filter; company already has its quotes doubled for the
                        // literal.
                        if (cbEntryType.SelectedIndex == 0)
                        {
                            if (GeneralClass.SecondUnitReqrd == "True")
                            {
                                sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as bal,mUnit.Unit,QtyBox,PrdCode from tProductLedger join V_ProMas " +
                        " on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode where Product like '" + product +
                        "%' and  CompanyMkt='" + company + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' and  tProductLedger.StoreCode='" + StorCodeForSelect +
                        "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                             " group by Product,PackSize, mUnit.Unit,QtyBox,PrdCode,CompanyMkt, tProductLedger.CompId,tProductLedger.StoreCode " +
                                             "having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0 Order by Product  ";
                            }
                            else
                            {
                                if (flag == false)
                                {
                                    sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " +
                                                 " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + product +
                                                 "%' and CompanyMkt='" + company + "' and  tProductLedger.CompId='" + GeneralClass.CompID +
                                                 "' and tProductLedger.StoreCode='" + StorCodeForSelect +
                                                 "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                                 " group by Product,CompanyMkt, tProductLedger.CompId,tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode " +
                                                 "having (SUM(PrdlPurQty)-SUM(PrdlSaleQty))>0  Order By Product ";
                                }
                                else
                                {
                                    sqlProduct = " Select CompanyMkt,Product,PackSize,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal,Unit,QtyBox,PrdCode from tProductLedger " +
                                                 " join V_ProMas  on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where Product like '" + product +
                                                 "%' and CompanyMkt='" + company + "' and  tProductLedger.CompId='" + GeneralClass.CompID +
                                                 "' and tProductLedger.StoreCode='" + StorCodeForSelect +
                                                 "'  and PrdlTranType NOT IN ('Replacement (Receive)','Replacement (Issue)','RepCust(Receive)','RepCust(Issue)') " +
                                                 " group by Product,CompanyMkt, tProductLedger.CompId,tProductLedger.StoreCode, PackSize, Unit,QtyBox,PrdCode " +
                                                 "Order By Product ";
                                }
                            }
                        }
                        else
                        {
                            sqlProduct = " Select CompanyMkt,Product,PackSize,((SUM(PrdlPurQty))-SUM(PrdlSaleQty)) as bal, Unit,QtyBox,PrdCode from V_ProMas left join tProductLedger " +
                                " on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where  CompanyMkt='" + company + "' and Product like '" + product +
                                "%'   group by Product,PackSize, Unit,QtyBox,PrdCode,CompanyMkt Order by Product ";
                        }
                    }

                }
                // The SQL runs only when the bundle branch has not already built the table.
                if (ModelGet == false)
                {
                    dtPrdltCng = new DataTable();
                    dtPrdltCng = SelectionQuery(sqlProduct);
                }

                // As with parties, a non-empty result gets a blank row appended. An empty result
                // hides both the product grid and the last-transaction grid.
                if (dtPrdltCng.Rows.Count > 0)
                {
                    DataRow newRow = dtPrdltCng.NewRow();
                    dtPrdltCng.Rows.InsertAt(newRow, dtPrdltCng.Rows.Count);
                    dgvProductDetails.Visible = true;
                    dgvProductDetails.DataSource = dtPrdltCng;
                }
                else
                {
                    dgvProductDetails.Visible = false;
                    dgvLastTranDetails.Visible = false;
                }
                // Columns are set by position, so every query and the bundle table must keep this
                // order: company or bundle, product, pack size, balance, unit, QtyBox, PrdCode.
                // PrdCode is hidden, but the row-enter and double-click handlers still read it
                // from cell 6.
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
                dgvProductDetails.Columns[5].Visible = false;
                dgvProductDetails.Columns[6].Visible = false;
            }
            catch (Exception) { }
        }

        #endregion

        #region   ----------------  dgvProductDetails_RowEnter  ------------------

        /// <summary>
        /// Takes the product name and code from the entered row only while PrdTxtChngCheck is
        /// false; rows entered while it is true leave PrdName and CodePrd unchanged. On the
        /// appended blank row, both become empty text.
        /// </summary>
        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && PrdTxtChngCheck == false)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        } 

        #endregion

        #region  -------------  dgvProductDetails_CellDoubleClick  ---------------

        /// <summary>
        /// Picks the product and puts its name in txtProduct. That change reruns
        /// txtProduct_TextChanged, which can show the grid again, so the grid is hidden after it.
        /// </summary>
        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
            }
        } 

        #endregion
    }
}
