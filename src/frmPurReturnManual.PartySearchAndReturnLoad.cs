/*
 * Supports a manual purchase-return form. It searches creditor parties as the user types,
 * generates the next return number, lists existing manual returns, and reloads a saved return's
 * header and detail lines into the form's controls. The cbPurcType index picks the document kind:
 * 0 works on tPurReturn with the 'Purchase Return' series, and any other index works on
 * tPurReturnChallan with the 'Pur Return Challan' series. Every method shares the SQL field and
 * filters by GeneralClass.CompID, and most also filter by FnYrCode. fillModyPRGrid reads
 * dtExcMasters, dtTaxMasters and dtStores, so those tables must already be loaded before it runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// Rebuilds the party list on every keystroke with a starts-with match on the typed text.
        /// Balance is (sales total + debits) minus (purchase total + credits). A positive balance
        /// is shown as text with " Dr"; otherwise it is negated and shown with " Cr". For example,
        /// 500+100-(300+50)=250 gives "250 Dr", -250 gives "250 Cr", and zero falls into the ELSE
        /// branch as "0 Cr".
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // When AllLedgerSelect is false, only parties in the 'Sundry Creditors' group are
                // listed; when true, any active ledger whose name matches is listed.
                if (AllLedgerSelect == false)
                {
                    // JointMastersReqrd is a string compared to "False". Only that exact value
                    // skips the company filter; any other value adds tPartyLedger.CompId to the
                    // WHERE clause.
                    if(GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, Tin, " 
                            + " CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "
                            + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                            + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " 
                            + " from tPartyLedger " 
                            + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                            + " Where Party IN(select Party from V_ParMas "
                            + " Where GroupName='Sundry Creditors') and party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' "
                            + " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                    else
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,"
                                + " CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN"
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END "
                                + " from tPartyLedger "
                                + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "
                                + " Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and Party IN(select Party from V_ParMas "
                                + " Where GroupName='Sundry Creditors') and party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' "
                                + " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,"
                            + " CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  "
                            + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                            + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END "
                            + " from tPartyLedger "
                            + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode"
                            + " Where Party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' "
                            + " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party";
                    else
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,"
                                + " CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  "
                                + " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                + " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END "
                                + " from tPartyLedger "
                                + " join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode"
                                + " Where tPartyLedger.CompId='" + GeneralClass.CompID + "' and  Party like '" + txtParty.Text.Replace("'", "''") + "%' and LdgStatus='Active' "
                                + " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                }

                // Both branches of both conditions produce the same nine columns in the same
                // order, so the column formatting below applies to any of the four queries.
                DataTable dtPartyDetails = SelectionQuery(SQL);

                if (dtPartyDetails.Rows.Count > 0)
                {
                    // Appends an empty row after the matches. All of its cells are DBNull, which
                    // becomes an empty string when the double-click handler reads it.
                    DataRow drNew = dtPartyDetails.NewRow();
                    dtPartyDetails.Rows.InsertAt(drNew, dtPartyDetails.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtPartyDetails;
                }
                else
                {
                    // With no matches the panel is hidden and the details box is cleared, but the
                    // grid keeps whatever DataSource it had before.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Indexes follow the SELECT order: 0 Party, 1 Place, 2 District, 3 numeric
                // Balance, 4 PlLdgCode, 5 Address, 6 Mobile, 7 Tin, 8 the unnamed Dr/Cr text. The
                // numeric balance is hidden and the Dr/Cr text is shown under the "Balance"
                // header.
                dgvPartyDetails.Columns[0].Width = 521;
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
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// RowIndex below zero means the header row was clicked, which is ignored. Cell positions
        /// here are those of the search query's column order.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Pname takes column 0 (Party), and Pplace takes column 2, which the search query
                // fills with District.
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
                rtbPartyDetails.Text = "";
                // The details box receives columns 1, 3 and 4, which in the search query are
                // Place, the numeric Balance and PlLdgCode, one per line.
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";

                // Setting txtParty.Text raises TextChanged, so the search runs again with the full
                // chosen name before the grid is hidden below.
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                dgvPartyDetails.Visible = false;
            }
        }

        /// <summary>
        /// Fills the return number and serial for the selected document kind. The next serial is
        /// the highest stored serial for the company and financial year plus one, so a highest
        /// PrtSno of 41 gives 42. makeSeries then formats that serial using the series' Prefix,
        /// Suffix and Digit columns.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                if (cbPurcType.SelectedIndex == 0)
                {
                    SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtSeries = SelectionQuery(SQL);

                    // max() over no rows returns SQL NULL, which arrives as DBNull. That is how
                    // the check below detects a year with no returns yet.
                    SQL = " Select max(PrtSno)+1 as maxid from tPurReturn where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtget = SelectionQuery(SQL);

                    //If Vouchers not available 
                    if (dtget.Rows[0][0] is DBNull)
                    {
                        // For the first return of the year, the serial comes from the series'
                        // Starting value, read as a string through FindCode and converted to int.
                        // A value that is not a number throws and ends in the catch below.
                        SQL = "Select starting from mSeries where Type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        string sEmp = GeneralClass.FindCode(SQL, "mSeries");
                        dtget.Rows[0][0] = Convert.ToInt32(sEmp);
                    }
                    if (dtget.Rows[0][0] is DBNull)
                    {
                        if (dtget.Rows.Count > 0)
                        {
                            txtPurRetNo.Text = dtget.Rows[0][4].ToString();
                            txtSno.Text = dtget.Rows[0][0].ToString();
                        }
                    }
                    else
                    {
                        // dtSeries.Rows[0] throws when no matching mSeries row exists, which is
                        // the usual route to the "Series Not Created" message.
                        txtPurRetNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtget.Rows[0][0]));
                        txtSno.Text = dtget.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // Same steps as the branch above, but on the challan series and the PrcSno
                    // column of tPurReturnChallan.
                    SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Pur Return Challan' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtSeries = SelectionQuery(SQL);

                    SQL = " Select max(PrcSno)+1 as maxid from tPurReturnChallan where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtget = SelectionQuery(SQL);

                    //If Vouchers not available 
                    if (dtget.Rows[0][0] is DBNull)
                    {
                        SQL = "Select starting from mSeries where Type='Pur Return Challan' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        string sEmp = GeneralClass.FindCode(SQL, "mSeries");
                        dtget.Rows[0][0] = Convert.ToInt32(sEmp);
                    }
                    if (dtget.Rows[0][0] is DBNull)
                    {
                        if (dtget.Rows.Count > 0)
                        {
                            txtPurRetNo.Text = dtget.Rows[0][4].ToString();
                            txtSno.Text = dtget.Rows[0][0].ToString();
                        }
                    }
                    else
                    {
                        txtPurRetNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtget.Rows[0][0]));
                        txtSno.Text = dtget.Rows[0][0].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in either branch shows this one message, whatever its cause.
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads transporter names into the combo in name order. The full table, with TptCode
        /// beside each name, is kept in dtTransporters, and combo item i corresponds to row i.
        /// </summary>
        private void fillTransporter()
        {
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter ";
            dtTransporters = SelectionQuery(SQL);

            cbTransporter.Items.Clear();
            for (int i = 0; i < dtTransporters.Rows.Count; i++)
            {
                cbTransporter.Items.Add(dtTransporters.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Clears the item, tax and excise grids, then lists only returns whose type is 'Manual'
        /// for the current company and year, highest return number first.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            if (cbPurcType.SelectedIndex == 0)
            {
                SQL = " Select PrtPurRetNo, PrtInwardNo, PrtInvoiceNo, PrtInvoiceDate, Party, Place, District, PrtGrandTotal from tPurReturn " 
                    + " Join V_ParMas on tPurReturn.PrtLdgCode=V_ParMas.LdgCode Where PrtRetType='Manual' and tPurReturn.CompId='" + GeneralClass.CompID 
                    + "'  and tPurReturn.FnYrCode='" + GeneralClass.FnYrCode + "' order by PrtPurRetNo desc";
            }
            else
            {
                // The challan query returns its columns in the same order as the invoice query, so
                // one set of headers serves both. Challan number and date appear under "Bill No"
                // and "Bill Date".
                SQL = " Select  PrcPurRetNo, PrcInwardNo, PrcChallanNo, PrcChallanDate, Party, Place, District, PrcGrandTotal from tPurReturnChallan " 
                        + " Join V_ParMas on tPurReturnChallan.PrcLdgCode=V_ParMas.LdgCode Where PrcRetType='Manual' and tPurReturnChallan.CompId='" 
                        + GeneralClass.CompID + "'  and tPurReturnChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order By PrcPurRetNo desc";
            }
            DataTable dtgrid = SelectionQuery(SQL);
            // Headers and widths are set by position, so they depend on the eight-column order of
            // whichever query ran.
            dgvList.DataSource = dtgrid;
            dgvList.Columns[0].HeaderText = "Pur/Ret No.";
            dgvList.Columns[0].Width = 90;
            dgvList.Columns[1].HeaderText = "Inward No";
            dgvList.Columns[1].Width = 75;
            dgvList.Columns[2].HeaderText = "Bill No";
            dgvList.Columns[2].Width = 90;
            dgvList.Columns[3].HeaderText = "Bill Date";
            dgvList.Columns[3].Width = 85;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 345;
            dgvList.Columns[5].HeaderText = "Place";
            dgvList.Columns[5].Width = 110;
            dgvList.Columns[6].HeaderText = "District";
            dgvList.Columns[6].Width = 115;
            dgvList.Columns[7].HeaderText = "Bill Amount";
            dgvList.Columns[7].Width = 90;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Loads one return header matched by number, company and financial year. If no row
        /// matches, Rows[0] throws and the message box shows. Any exception stops the remaining
        /// assignments, leaving the controls partly filled.
        /// </summary>
        private void fillPurReturn(string BlNo)
        {
            try
            {
                SQL = " Select * from tPurReturn "
                    + " where PrtPurRetNo='" + BlNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtget = SelectionQuery(SQL);
                txtSno.Text = dtget.Rows[0]["PrtSno"].ToString();
                txtPurRetNo.Text = dtget.Rows[0]["PrtPurRetNo"].ToString();
                dtpPurRetDate.Value = Convert.ToDateTime(dtget.Rows[0]["PrtPurRetDate"]);
                txtInwardNo.Text = dtget.Rows[0]["PrtInwardNo"].ToString();
                txtInvoiceNo.Text = dtget.Rows[0]["PrtInvoiceNo"].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dtget.Rows[0]["PrtInvoiceDate"]);

                // The party code is kept in CodeParty, and the name shown is looked up from
                // V_ParMas. The transporter below follows the same pattern with CodeTpt.
                CodeParty = dtget.Rows[0]["PrtLdgCode"].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                txtChallanNo.Text = dtget.Rows[0]["PrtChallanNo"].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dtget.Rows[0]["PrtChallanDate"]);

                CodeTpt = dtget.Rows[0]["PrtTptCode"].ToString();
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + CodeTpt.Replace("'", "''") + "'", "mTransporter");
                txtWayBill.Text = dtget.Rows[0]["PrtWayBill"].ToString();
                txtCase.Text = dtget.Rows[0]["PrtBox"].ToString();
                txtWeight.Text = dtget.Rows[0]["PrtWeight"].ToString();
                txtLRNo.Text = dtget.Rows[0]["PrtLRNo"].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dtget.Rows[0]["PrtLRDate"]);
                txtRemarks.Text = dtget.Rows[0]["PrtRemarks"].ToString();
                txtDiscountPer.Text = dtget.Rows[0]["PrtDiscPer"].ToString();
                txtDiscountBill.Text = dtget.Rows[0]["PrtDiscAmt"].ToString();
                txtTotalAmount.Text = dtget.Rows[0]["PrtTotalAmount"].ToString();
                txtExcise.Text = dtget.Rows[0]["PrtExcise"].ToString();
                txtTax.Text = dtget.Rows[0]["PrtTax"].ToString();
                txtFreight.Text = dtget.Rows[0]["PrtFreight"].ToString();
                txtOther.Text = dtget.Rows[0]["PrtOther"].ToString();
                txtMisc.Text = dtget.Rows[0]["PrtMisc"].ToString();
                txtRound.Text = dtget.Rows[0]["PrtRoundOff"].ToString();
                txtGrand.Text = dtget.Rows[0]["PrtGrandTotal"].ToString();

                // Tax and excise names are filled at bill level only when CompTaxType is "BILL".
                // For "PROD", fillModyPRGrid resolves them per line instead.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    cbTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dtget.Rows[0]["PrtTaxCode"].ToString().Replace("'", "''") + "'", "mTax");
                    cbExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dtget.Rows[0]["PrtExcCode"].ToString().Replace("'", "''") + "'", "mExcise");
                }

                // Freight, other and misc charges each store a ledger code, which is turned back
                // into a party name from mLedger for the combos.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0]["PrtFreightCode"].ToString().Replace("'", "''") + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0]["PrtOtherCode"].ToString().Replace("'", "''") + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0]["PrtMiscCode"].ToString().Replace("'", "''") + "'", "mLedger");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Reads the challan number from the PurRetChallanNo field, not from a parameter. Columns
        /// are read by ordinal position (1 = serial through 31 = misc ledger code; 0 is not read),
        /// so adding or reordering a column in tPurReturnChallan shifts every mapping.
        /// </summary>
        private void fillPurReturnChallan()
        {
            try
            {
                SQL = " Select * from tPurReturnChallan "
                    + " where PrcPurRetNo='" + PurRetChallanNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtget = SelectionQuery(SQL);
                txtSno.Text = dtget.Rows[0][1].ToString();
                txtPurRetNo.Text = dtget.Rows[0][2].ToString();
                dtpPurRetDate.Value = Convert.ToDateTime(dtget.Rows[0][3]);
                txtInwardNo.Text = dtget.Rows[0][4].ToString();
                txtInvoiceNo.Text = dtget.Rows[0][5].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dtget.Rows[0][6]);

                CodeParty = dtget.Rows[0][7].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from V_ParMas where LdgCode='" + CodeParty.Replace("'", "''") + "'", "V_ParMas");
                txtChallanNo.Text = dtget.Rows[0][8].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dtget.Rows[0][9]);

                CodeTpt = dtget.Rows[0][10].ToString();
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + CodeTpt.Replace("'", "''") + "'", "mTransporter");
                txtWayBill.Text = dtget.Rows[0][11].ToString();
                txtCase.Text = dtget.Rows[0][12].ToString();
                txtWeight.Text = dtget.Rows[0][13].ToString();
                txtLRNo.Text = dtget.Rows[0][14].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dtget.Rows[0][15]);
                txtRemarks.Text = dtget.Rows[0][16].ToString();
                txtDiscountPer.Text = dtget.Rows[0][17].ToString();
                txtDiscountBill.Text = dtget.Rows[0][18].ToString();
                txtTotalAmount.Text = dtget.Rows[0][19].ToString();
                txtExcise.Text = dtget.Rows[0][20].ToString();
                txtTax.Text = dtget.Rows[0][21].ToString();
                txtFreight.Text = dtget.Rows[0][22].ToString();
                txtOther.Text = dtget.Rows[0][23].ToString();
                txtMisc.Text = dtget.Rows[0][24].ToString();
                txtRound.Text = dtget.Rows[0][25].ToString();
                txtGrand.Text = dtget.Rows[0][26].ToString();

                if (GeneralClass.CompTaxType == "BILL")
                {
                    cbTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dtget.Rows[0][27].ToString().Replace("'", "''") + "'", "mTax");
                    cbExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dtget.Rows[0][28].ToString().Replace("'", "''") + "'", "mExcise");
                }

                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0][29].ToString().Replace("'", "''") + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0][30].ToString().Replace("'", "''") + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + dtget.Rows[0][31].ToString().Replace("'", "''") + "'", "mLedger");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Appends the detail lines of one return from tPurReturnDetail to dgv1 in serial order.
        /// Writing to Rows[i] right after Rows.Add() assumes dgv1 had no data rows on entry;
        /// fillGrid clears it beforehand.
        /// </summary>
        private void fillModyPRGrid(string BlNo)
        {
            SQL = " Select Distinct PrtSerial, CompanyMkt, Product, Unit, PrtBatch, PrtMfg, PrtExp, PrtQty, PrtRetQty, PrtFree, PrtDisc, PrtMRP, PrtRate, " 
                + " PrtAmount, ExciseName, PrtExciseAmt, TaxName, PrtTaxAmt, PrtRemark1, PrtRemark2, PrtAmtOnExc, PrtAmtOnTax, PrtPrdCode, PrtStoreCode, PrtExcCode, PrtTaxCode " 
                + "  from tPurReturnDetail Join V_ProMas on tPurReturnDetail.PrtPrdCode=V_ProMas.PrdCode where PrtPurRetNo='" 
                + BlNo.Replace("'", "''") + "' and  tPurReturnDetail.CompId='" + GeneralClass.CompID + "' and tPurReturnDetail.FnYrCode='" 
                + GeneralClass.FnYrCode + "'  Order by PrtSerial ";
            // Query columns 0 to 16 go straight into cells 0 to 16. The later cells are mapped out
            // of order further down.
            DataTable dt = SelectionQuery(SQL);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4];
                // Mfg and Exp are shown as month/year with no leading zero, so month 3 gives "3/"
                // followed by the four-digit year.
                DateTime DteMfg = Convert.ToDateTime(dt.Rows[i][5]);
                dgv1.Rows[i].Cells[5].Value = DteMfg.Month + "/" + DteMfg.Year;
                DateTime DteExp = Convert.ToDateTime(dt.Rows[i][6]);
                dgv1.Rows[i].Cells[6].Value = DteExp.Month + "/" + DteExp.Year;
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                dgv1.Rows[i].Cells[12].Value = dt.Rows[i][12];
                dgv1.Rows[i].Cells[13].Value = dt.Rows[i][13];
                dgv1.Rows[i].Cells[14].Value = dt.Rows[i][14];
                dgv1.Rows[i].Cells[15].Value = dt.Rows[i][15];
                dgv1.Rows[i].Cells[16].Value = dt.Rows[i][16];
                // For per-product tax, cells 14 and 16 are overwritten with names found by the
                // line's own excise and tax codes (query columns 24 and 25). First() throws when
                // no code matches, and the catch leaves the cell empty.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    try
                    {
                        dgv1.Rows[i].Cells[14].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dt.Rows[i][24].ToString())
                                        .Select(d => d["ExciseName"].ToString()).First();
                    }
                    catch (Exception ex)
                    {
                        dgv1.Rows[i].Cells[14].Value = "";
                    }
                    try
                    {
                        dgv1.Rows[i].Cells[16].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dt.Rows[i][25].ToString())
                                        .Select(d => d["TaxName"].ToString()).First();
                    }
                    catch (Exception ex)
                    {
                        dgv1.Rows[i].Cells[16].Value = "";
                    }
                }
                // Cell 17 gets the tax amount, and cell 18 gets the product code (query column
                // 22). Cells 19 to 22 get Remark1, Remark2, AmtOnExc and AmtOnTax.
                dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                dgv1.Rows[i].Cells[18].Value = dt.Rows[i][22];
                dgv1.Rows[i].Cells[19].Value = dt.Rows[i][18];
                dgv1.Rows[i].Cells[20].Value = dt.Rows[i][19];
                dgv1.Rows[i].Cells[21].Value = dt.Rows[i][20];
                dgv1.Rows[i].Cells[22].Value = dt.Rows[i][21];
                // The store name is found by StorCode. This lookup has no catch, so a store code
                // missing from dtStores makes First() throw out of the method.
                dgv1.Rows[i].Cells[23].Value = dtStores.AsEnumerable().Where(d => d["StorCode"].ToString() == dt.Rows[i][23].ToString())
                                        .Select(d => d["Store"].ToString()).First();

                // Looks up cost data for the same product and batch within the company, across all
                // financial years, from opening-stock and purchase entries. An aggregate without
                // GROUP BY always returns one row, with DBNull in any column that had no matches.
                CodePrd = dt.Rows[i]["PrtPrdCode"].ToString();
                SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + CodePrd.Replace("'", "''")
                     + "' and PrdlBatchNo='" + dgv1.Rows[i].Cells[4].Value.ToString().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID 
                     + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
                DataTable dtGetCost = GeneralClass.SelectionQuery(SQL);
                // Purchase rate and cost default to 0 and the maker to empty when nothing is
                // found.
                float fCost = 0, fPurRate = 0;
                string sPurMfgBy = "";
                bool fgtPur = false;
                if (dtGetCost.Rows.Count > 0)
                {
                    // A missing purchase rate falls back to the line's DcRates cell, except for
                    // CompType "WRB", which keeps 0. Cost follows the same rule on the next line.
                    if (!(dtGetCost.Rows[0][0] is DBNull)) fPurRate = Convert.ToSingle(dtGetCost.Rows[0][0]);
                    else if (GeneralClass.CompType != "WRB") fPurRate = Convert.ToSingle(dgv1.Rows[i].Cells["DcRates"].Value);

                    // fgtPur becomes true only when the cost came from an opening-stock or
                    // purchase entry. That flag decides whether the stock-receive lookup runs.
                    if (!(dtGetCost.Rows[0][1] is DBNull)) { fCost = Convert.ToSingle(dtGetCost.Rows[0][1]); fgtPur = true; }
                    else if (GeneralClass.CompType != "WRB") fCost = Convert.ToSingle(dgv1.Rows[i].Cells["DcRates"].Value);

                    sPurMfgBy = dtGetCost.Rows[0][2].ToString();
                }

                // Without such a cost, the cost is taken from 'Stock Receive' entries instead,
                // falling back again to DcRates for non-"WRB" companies. The purchase rate and
                // maker keep the first query's values. For example, a batch with only a stock
                // receive at cost 12.5 gets DcPurCost 12.5.
                if (fgtPur == false)
                {
                    SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + CodePrd.Replace("'", "''")
                          + "' and PrdlBatchNo='" + dgv1.Rows[i].Cells[4].Value.ToString().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID 
                          + "' and PrdlTranType IN ('Stock Receive') ";
                    dtGetCost = GeneralClass.SelectionQuery(SQL);

                    fCost = 0;
                    if (dtGetCost.Rows.Count > 0)
                    {
                        if (!(dtGetCost.Rows[0][1] is DBNull)) fCost = Convert.ToSingle(dtGetCost.Rows[0][1]);
                        else if (GeneralClass.CompType != "WRB") fCost = Convert.ToSingle(dgv1.Rows[i].Cells["DcRates"].Value);
                    }
                }
                // The resolved rate, cost and maker are written to named columns rather than
                // numbered ones, so their position in dgv1 does not matter here.
                dgv1.Rows[i].Cells["DcPurRate"].Value = fPurRate;
                dgv1.Rows[i].Cells["DcPurCost"].Value = fCost;
                dgv1.Rows[i].Cells["DcPurMfgBy"].Value = sPurMfgBy;
            }
        }

    }
}
