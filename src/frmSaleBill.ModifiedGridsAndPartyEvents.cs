/*
 * Loads a saved sale bill back into the form and runs the party lookup list. fillSale copies the
 * bill header from tptSale into the form's controls, while fillModifiedGridBothEntry or
 * fillModifiedGridManual fill dgv1 with the bill's detail rows and record their count in the
 * shared rowcount field. Typing in txtParty queries tPartyLedger for parties whose names start
 * with the typed text and shows them, with balances, in dgvPartyDetails inside pnlLedger. Moving
 * through that list keeps Pname and Pplace on the highlighted row, Enter copies Pname back into
 * txtParty, and leaving txtParty resolves CodeParty from the name. Every query is built in the
 * shared SQL field, so each one overwrites the previous.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form,ICommon
    {
        #region Methods

        #region Fielding Grid
        /// <summary>
        /// Runs three queries over tptSaleBdetail, each joined to a different source (booking
        /// docket, own-vehicle booking, third-party purchase) but selecting the same columns under
        /// the same aliases so the results can be merged. A detail row appears only in the query
        /// whose inner joins all match it.
        /// </summary>
        public void fillModifiedGridBothEntry(string BlNo)
        {
            try
            {
                // Doubling apostrophes keeps a bill number such as O'12 inside the SQL string
                // literal; a null bill number is treated as an empty string.
                string SafeBlNo = (BlNo ?? "").Replace("'", "''");

                //Auto Entry
                 SQL = " Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, " +
                       " SalbStnCode, BillingOn, DocDeleveryDate as ExpDelvDate, DocArrivalDate as ArrivalDate, DocUnloadingDate as UnloadingDate, SalbDetentionDays as DetentionDays, " +
                       " SalbRemarks, SalbLrCharges, SalbDoorDeliveryCharges, SalbOther1, SalbOther2, DocAdvParty as Advance, SalbEntType, SrNo, SalbBookingNo as BookingNo from tptSaleBdetail " +
                       " Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode " +
                       " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode " +
                       " Join tptBookingDocket on tptSaleBdetail.SalbLRNo=tptBookingDocket.DocLrNo " +
                       " Join tptLrDetail on tptSaleBDetail.SalbLRNo=tptLrDetail.LRNo and tptSaleBdetail.SalbInvoiceNo=tptLrDetail.InvoiceNo " +
                       " Where SalbInvoiceNo='" + SafeBlNo + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order By SrNo ";

                // Auto entries take their dates and advance from the booking docket, with the
                // advance from DocAdvParty.
                DataTable dt1 = SelectionQuery(SQL);

                //Vehicle Entry
                SQL = " Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, " +
                      " SalbStnCode, BillingOn, VehExpectDelivery as ExpDelvDate, VehArrivalDate as ArrivalDate, VehUnLoadingDate as UnloadingDate, SalbDetentionDays as DetentionDays, " +
                      " SalbRemarks, SalbLrCharges, SalbDoorDeliveryCharges, SalbOther1, SalbOther2, (VehAdvance+VehAdvanceCashOnly) as Advance, SalbEntType, " +
                      " tptSaleBdetail.SrNo as SrNo, SalbBookingNo as BookingNo from tptSaleBdetail " +
                      " Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode " +
                      " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode " +
                      " Join tptLrDetailVehBookSelf on tptSaleBDetail.SalbLRNo=tptLrDetailVehBookSelf.LRNo and tptSaleBdetail.SalbInvoiceNo=tptLrDetailVehBookSelf.InvoiceNo " +
                      " Join tptVehBookingSelf on tptSaleBdetail.SalbLRNo=tptVehBookingSelf.VehGrNo and tptVehBookingSelf.VehParty=tptLrDetailVehBookSelf.Party " +
                      " Where SalbInvoiceNo='" + SafeBlNo + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By tptSaleBdetail.SrNo ";

                // Own-vehicle entries add VehAdvance and VehAdvanceCashOnly; in SQL a NULL in
                // either makes the sum NULL, which the grid later shows as an empty string.
                DataTable dt2 = SelectionQuery(SQL);
              
                //Third Party Entry
                SQL = " Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, " +
                      " SalbStnCode, BillingOn, ThrExpectDelivery as ExpDelvDate, ThrArrivalDate as ArrivalDate, ThrUnloadingDate as UnloadingDate, SalbDetentionDays as DetentionDays, " +
                      " SalbRemarks, SalbLrCharges, SalbDoorDeliveryCharges, SalbOther1, SalbOther2, ThrAdvance as Advance, SalbEntType, " +
                      "  tptSaleBdetail.SrNo as SrNo, SalbBookingNo as BookingNo from tptSaleBdetail " +
                      " Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode" +
                      " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode " +
                      " Join tptLRdetailThrPur on tptSaleBDetail.SalbLRNo=tptLRdetailThrPur.LRNo and tptSaleBdetail.SalbInvoiceNo=tptLRdetailThrPur.InvoiceNo " +
                      " Join tptPurchaseDetail on tptSaleBdetail.SalbLRNo=tptPurchaseDetail.ThrGrNo and  tptPurchaseDetail.ThrParty=tptLRdetailThrPur.Party  " +
                      " Where SalbInvoiceNo='" + SafeBlNo + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By tptSaleBdetail.SrNo ";

                // Third-party entries take the advance from ThrAdvance; this query goes through
                // GeneralClass.SelectionQuery, while the other two use the form's SelectionQuery.
                DataTable dt3 = GeneralClass.SelectionQuery(SQL);

                #region Merging Tables & Filling Grid
                // Merge matches columns by name, so the aliases in all three queries must agree;
                // with no primary key set, the rows of dt2 and dt3 are appended to dt1.
                dt1.Merge(dt2);
                dt1.Merge(dt3);
                // Sorting on SrNo puts the three entry kinds back in saved order: merged SrNo 1,
                // 3, 2 becomes 1, 2, 3. ToTable is needed because dt1.Rows ignores the view's
                // order.
                dt1.DefaultView.Sort = "SrNo";
                dt1 = dt1.DefaultView.ToTable();
                // The shared rowcount field records how many detail rows were loaded.
                rowcount = dt1.Rows.Count;


                // Cells are written at index i right after Rows.Add, so the loop expects dgv1 to
                // start empty.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    // Column 0 is a 1-based display serial (1, 2, 3...), not the stored SrNo.
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    // Convert.ToDateTime throws on a NULL date; the catch then shows the message
                    // and leaves the grid filled only up to that row.
                    dgv1.Rows[i].Cells[1].Value = Convert.ToDateTime(dt1.Rows[i][0]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[2].Value = dt1.Rows[i][1];
                    dgv1.Rows[i].Cells[3].Value = dt1.Rows[i][2];
                    dgv1.Rows[i].Cells[4].Value = dt1.Rows[i][3];
                    dgv1.Rows[i].Cells[5].Value = dt1.Rows[i][4];
                    // Weight is rounded to the configured number of decimals. With 2 decimals,
                    // 12.3456 gives 12.35, and the midpoint 2.125 gives 2.12 because Math.Round
                    // rounds half to even by default.
                    dgv1.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt1.Rows[i][5]), GeneralClass.DecimalInWeightTptReqrd);
                    dgv1.Rows[i].Cells[7].Value = dt1.Rows[i][6];
                    dgv1.Rows[i].Cells[8].Value = dt1.Rows[i][7];
                    dgv1.Rows[i].Cells[9].Value = dt1.Rows[i][8];
                    dgv1.Rows[i].Cells[10].Value = dt1.Rows[i][9];
                    dgv1.Rows[i].Cells[11].Value = dt1.Rows[i][10];
                    dgv1.Rows[i].Cells[12].Value = dt1.Rows[i][11];
                    dgv1.Rows[i].Cells[13].Value = dt1.Rows[i][12];
                    dgv1.Rows[i].Cells[14].Value = dt1.Rows[i][13];
                    // Query columns 14 to 16 are the expected delivery, arrival and unloading
                    // dates, shown day/month/year.
                    dgv1.Rows[i].Cells[15].Value = Convert.ToDateTime(dt1.Rows[i][14]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[16].Value = Convert.ToDateTime(dt1.Rows[i][15]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[17].Value = Convert.ToDateTime(dt1.Rows[i][16]).ToString("dd/MM/yyyy");
                    // Detention days, remarks, LR charges and door delivery charges are stored as
                    // strings; a DBNull value becomes an empty string.
                    dgv1.Rows[i].Cells[18].Value = dt1.Rows[i][17].ToString();
                    dgv1.Rows[i].Cells[19].Value = dt1.Rows[i][18].ToString();
                    dgv1.Rows[i].Cells[20].Value = dt1.Rows[i][19].ToString();
                    dgv1.Rows[i].Cells[21].Value = dt1.Rows[i][20].ToString();
                    // These cells are filled by column name, not position, so they depend on the
                    // aliases Advance and BookingNo being the same in all three queries.
                    dgv1.Rows[i].Cells["DcOther"].Value = dt1.Rows[i]["SalbOther1"].ToString();
                    dgv1.Rows[i].Cells["DcOther2"].Value = dt1.Rows[i]["SalbOther2"].ToString();
                    dgv1.Rows[i].Cells["DcAdvance"].Value = dt1.Rows[i]["Advance"].ToString();
                    dgv1.Rows[i].Cells["DcEntryType"].Value = dt1.Rows[i]["SalbEntType"].ToString();
                    dgv1.Rows[i].Cells["DcBookingNo"].Value = dt1.Rows[i]["BookingNo"].ToString();
                }
                #endregion

            }
            catch (Exception ex)
            { MessageBox.Show("Error In Opening !!" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Manual bills come from the single table tptSaleBdetailM, with no joins and ordered by
        /// Serial, and fill 24 cells instead of the joined version's named extra columns.
        /// </summary>
        public void fillModifiedGridManual(string BlNo)
        {
            try
            {
                //Fill Modified Grid
                SQL = " Select SalGrDate, SalGrNo, SalVehicleNo, SalToStn, SalCase, SalWeight, SalRate, SalLabour, SalExtra, SalDetentionAmt, " +
                      " SalTotalAmt, SalVehicleNo, SalToStn, SalBillingOn, SalExpDelvDate, SalArrivalDate, SalUnloadingDate, SalDetentionDay, " +
                      " SalRemarks, SalGrCharges, SalDoorDelev, SalFromStn, SalInvoiceNoGR from tptSaleBdetailM " +
                      " Where SalbInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order By Serial ";

                DataTable dt = SelectionQuery(SQL);
                // Sets the shared rowcount the same way the joined loader does.
                rowcount = dt.Rows.Count;

                // As in the joined loader, rows are written by index, so dgv1 is expected to be
                // empty.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = Convert.ToDateTime(dt.Rows[i][0]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[2].Value = dt.Rows[i][1];
                    dgv1.Rows[i].Cells[3].Value = dt.Rows[i][2];
                    dgv1.Rows[i].Cells[4].Value = dt.Rows[i][3];
                    dgv1.Rows[i].Cells[5].Value = dt.Rows[i][4];
                    dgv1.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][5]), GeneralClass.DecimalInWeightTptReqrd);
                    dgv1.Rows[i].Cells[7].Value = dt.Rows[i][6];
                    dgv1.Rows[i].Cells[8].Value = dt.Rows[i][7];
                    dgv1.Rows[i].Cells[9].Value = dt.Rows[i][8];
                    dgv1.Rows[i].Cells[10].Value = dt.Rows[i][9];
                    dgv1.Rows[i].Cells[11].Value = dt.Rows[i][10];
                    dgv1.Rows[i].Cells[12].Value = dt.Rows[i][11];
                    dgv1.Rows[i].Cells[13].Value = dt.Rows[i][12];
                    dgv1.Rows[i].Cells[14].Value = dt.Rows[i][13];
                    // Positions 14 to 16 are the expected delivery, arrival and unloading dates; a
                    // NULL one throws and the catch stops filling.
                    dgv1.Rows[i].Cells[15].Value = Convert.ToDateTime(dt.Rows[i][14]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[16].Value = Convert.ToDateTime(dt.Rows[i][15]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[17].Value = Convert.ToDateTime(dt.Rows[i][16]).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[18].Value = dt.Rows[i][17].ToString();
                    dgv1.Rows[i].Cells[19].Value = dt.Rows[i][18].ToString();
                    dgv1.Rows[i].Cells[20].Value = dt.Rows[i][19].ToString();
                    dgv1.Rows[i].Cells[21].Value = dt.Rows[i][20].ToString();
                    // The last two cells take the from-station and SalInvoiceNoGR, which have no
                    // counterpart in the joined loader.
                    dgv1.Rows[i].Cells[22].Value = dt.Rows[i][21].ToString();
                    dgv1.Rows[i].Cells[23].Value = dt.Rows[i][22].ToString();
                }
            }
            catch (Exception ex)
            { MessageBox.Show("Error In Opening !!" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        #endregion Fielding Grid

        /// <summary>
        /// Reads the bill header and expects at least one row. With no row, Rows[0] throws and the
        /// catch shows the error. The inner join to mLedger drops a bill whose ledger code is
        /// missing there, while the left join to mTax keeps a bill with no tax code and leaves
        /// TaxName empty.
        /// </summary>
        public void fillSale(string BlNo)
        {
            try
            {
                #region Filling Controls

                SQL = " Select SalbSno, SalbInvoiceNo, SalbInvoiceDate, SalbGrandTotal, SalbLdgCode, Party, SalbTotalAmount, SalbOtherCharges, SalbOtherCode, " +
                      " SalbRoundOff, SalbRemarks, SalbTotalDeduction, SalbOuterBoxDamage, SalbShoratage, SalbDamage, SalbLateDelivery, SalbOtherDeduction, " +
                      " SalbDescOuterBoxDamage, SalbDescShortage, SalbDescDamage, SalbDescLateDelivery, SalbDescOtherDeduction, SalbType, " +
                      " TaxName, SalbTaxAmt, SalbMode, SalbTdsCode, SalbTdsAmt " +
                      " from tptSale Join mLedger on SalbLdgCode=mLedger.LdgCode Left Join mTax on tptSale.SalbTaxCode=mTax.TaxCode " +
                      " Where SalbInvoiceNo='" + (BlNo ?? "").Replace("'", "''") + "' and tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' ";

                // The first columns are read by position, so their order in the SELECT must match
                // the assignments below.
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtInvoice.Text = dt.Rows[0][1].ToString();
                dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0][2]);
                txtGrandTotal.Text = dt.Rows[0][3].ToString();
                // CodeParty keeps the ledger code, while txtParty shows the party name that goes
                // with it.
                CodeParty = dt.Rows[0][4].ToString();
                txtParty.Text = dt.Rows[0][5].ToString();
                txtTotalAmount.Text = dt.Rows[0][6].ToString();
                txtOtherCharges.Text = dt.Rows[0][7].ToString();
                // The other-charges ledger code is turned back into its party name through a
                // separate lookup on mLedger.
                cbOtherCharges.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0][8].ToString().Replace("'", "''") + "' ", "mLedger");
                txtRoundOff.Text = dt.Rows[0][9].ToString();
                txtRemarksBill.Text = dt.Rows[0][10].ToString();
                txtDeductionTotal.Text = dt.Rows[0][11].ToString();
                txtOuterBoxDamage.Text = dt.Rows[0][12].ToString();
                txtShortage.Text = dt.Rows[0][13].ToString();
                txtDamage.Text = dt.Rows[0][14].ToString();
                txtLateDelivery.Text = dt.Rows[0][15].ToString();
                txtOtherDeduction.Text = dt.Rows[0][16].ToString();
                // From here on, columns are read by name, so their position in the SELECT does not
                // matter.
                txtDesOuterBoxDamage.Text = dt.Rows[0]["SalbDescOuterBoxDamage"].ToString();
                txtDesShortage.Text = dt.Rows[0]["SalbDescShortage"].ToString();
                txtDesDamage.Text = dt.Rows[0]["SalbDescDamage"].ToString();
                txtDesLateDelivery.Text = dt.Rows[0]["SalbDescLateDelivery"].ToString();
                txtDesOtherDeduction.Text = dt.Rows[0]["SalbDescOtherDeduction"].ToString();
                cbType.Text = dt.Rows[0]["SalbType"].ToString();
                cbTax.Text = dt.Rows[0]["TaxName"].ToString();
                txtTax.Text = dt.Rows[0]["SalbTaxAmt"].ToString();
                // BillingMode keeps the stored bill mode in a field instead of a control.
                BillingMode = dt.Rows[0]["SalbMode"].ToString();
                txtTds.Text = dt.Rows[0]["SalbTdsAmt"].ToString();
                // First throws when no TDS master has a matching TaxCode, and Convert.ToInt32
                // throws on a NULL code. The empty catch keeps either case from aborting the load
                // and leaves cbTds with its earlier text.
                try
                {
                    cbTds.Text = dtTdsMasters.AsEnumerable().Where(d => Convert.ToInt32(d["TaxCode"]) == Convert.ToInt32(dt.Rows[0]["SalbTdsCode"])).Select(d => d["TaxName"].ToString()).First();
                }
                catch (Exception)
                { }
                dtpInvoiceDate.Focus();

                #endregion Filling Controls
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message + "\n\n Error In Bill Opening", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Methods

        #region Control Events

        /// <summary>
        /// When the box is blank, setting it to a space and then back to empty raises TextChanged,
        /// so the lookup runs with an empty prefix and lists every matching party.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            { txtParty.Text = " "; txtParty.Text = ""; }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pname holds whichever list row RowEnter last highlighted, so Enter here accepts that
            // row without going into the list.
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                dtpInvoiceDate.Focus();
            }
        }

        private void txtParty_Leave(object sender, EventArgs e)
        {
            // Resolves the ledger code by an exact match on the shown party name, so CodeParty
            // follows whatever text is left in the box.
            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
        }

        /// <summary>
        /// Builds one of four queries. AllLedgerSelect widens TptType from Party to Party and
        /// Consignee, and any JointMastersReqrd value other than "False" adds a CompId filter. The
        /// balance is (sales + debit) minus (purchases + credit). For example, sums of 500, 100,
        /// 200 and 50 give 350 and the text "Dr", while -120 shows as 120 with "Cr". Zero falls to
        /// the ELSE branch and is marked Cr.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string SafeParty = txtParty.Text.Replace("'", "''");

                //Filling DataGrid View
                if (!AllLedgerSelect)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                              " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                              " from tPartyLedger " +
                              " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                              " Where Party IN(select Party from V_ParMas " +
                              " Where TptType IN ('Party')) and Party Like '" + SafeParty + "%' " +
                              " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party";
                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                              " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                              " from tPartyLedger " +
                              " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                              " Where Party IN(select Party from V_ParMas " +
                              " Where TptType IN ('Party')) and Party Like '" + SafeParty + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                              " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                          " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                          " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                          " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                          " from tPartyLedger " +
                          " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                          " Where Party IN(select Party from V_ParMas " +
                          " Where TptType IN ('Party','Consignee')) and Party Like '" + SafeParty + "%' " +
                          " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party";
                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                              " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                              " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                              " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                              " from tPartyLedger " +
                              " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                              " Where Party IN(select Party from V_ParMas " +
                              " Where TptType IN ('Party','Consignee')) and Party Like '" + SafeParty + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                              " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                }

                // Uses the LIKE prefix built above, so typing "Ra" matches every party whose name
                // starts with Ra.
                DataTable dt = SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // Inserting at Rows.Count appends a blank row at the end. Enter in a
                    // DataGridView moves the current row down before KeyPress runs, so this gives
                    // the last real party a row to move onto.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    // With no match, the panel is hidden and the detail text is cleared, but the
                    // grid keeps its earlier DataSource.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Column settings run even when nothing matched. If the grid has never been bound,
                // indexing Columns throws and the empty catch below ends the handler.
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[2].Width = 150;
                // Hides the numeric Balance, PlLdgCode, Address and Mobile. Column 7 is the
                // unnamed Dr/Cr text, which gets a header here.
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter accepts a party, Escape returns to the text box, and a lowercase q opens the
        /// ledger master form as an MDI child.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Because Enter has already moved the current row down, subtracting one picks the
                // row the user saw: Enter on row 2 makes row 3 current, and pickedRow is 2.
                int pickedRow = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[pickedRow].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                dtpInvoiceDate.Focus();
            }
            else if (e.KeyChar == (char)Keys.Escape)
                txtParty.Focus();
            else if (e.KeyChar == 'q')
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Keeps Pname and Pplace in step with the highlighted row. On the appended blank row, the
        /// DBNull values turn into empty strings.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();

                rtbPartyDetails.Text = "";
                // The detail box shows the address, then the place and contact person, then the
                // mobile number, one per line.
                rtbPartyDetails.Text += dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
            }
        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the list, F7 sets AllLedgerSelect so later lookups also list
            // consignees, and F2 opens the ledger master form.
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F2) 
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Uses the same space-then-empty trick as txtParty_Enter to raise TextChanged on a blank
        /// product box.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (txtProduct.Text.Trim() == "")
            { txtProduct.Text = " "; txtProduct.Text = ""; }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the product list, and Escape hides it.
            if (e.KeyData == Keys.Down)
                dgvProductDetails.Focus();
            else if (e.KeyData == Keys.Escape)
                dgvProductDetails.Visible = false;

        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        #endregion Control Events
    }
}
