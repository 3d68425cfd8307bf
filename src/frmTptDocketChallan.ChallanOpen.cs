/*
 * Loads a saved transport challan into the form so it can be viewed or modified. ChallanOpen calls
 * fillChallan to read the header row into the entry controls, then fillModifiedGrid to fill dgv1
 * with the challan's GR/LR lines, and then switches the form to modify state. Each query is chosen
 * by branch-transfer mode and by whether the company subtype is "Logistics". The key handlers move
 * focus from field to field on Enter. The txtProdRemarks handler appends a GR/LR from dtProducts
 * to the grid and recomputes every total, and Enter in txtRemarks calls SAVE or MODIFY according
 * to StatusCheck.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.SqlTypes;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan : Form,
        ICommon
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. A null input
        /// returns null, and concatenating null into the query adds nothing between the quotes.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// fillChallan must run before fillModifiedGrid, because the grid query in Logistics mode
        /// branches on cbEntryType.Text, and fillChallan sets that text from tSchrChallanEntryType.
        /// </summary>
        public void ChallanOpen(string BlNo)
        {
            fillChallan(BlNo);
            fillModifiedGrid(BlNo);
            dgvList.Visible = false;
            // StatusCheck set to true makes Enter in txtRemarks call MODIFY instead of SAVE for
            // this loaded challan.
            StatusCheck = true;
            // When the challan was not opened by a double-click, the cancelled flag is read as a
            // boolean from cell 9 of dgvList's current row. This still works after the list is
            // hidden, because CurrentRow remains set.
            if (!GeneralClass.isfromDoubleclick)
            {
                if (Convert.ToBoolean(dgvList.CurrentRow.Cells[9].Value) == true)
                {
                    // The cancel marker is written into the consignee column of the first grid
                    // line, so it relies on fillModifiedGrid having added at least one row. Party
                    // and product entry are disabled so a cancelled challan cannot gain lines.
                    dgv1.Rows[0].Cells[3].Value = "  C  A  N  C  E  L  L  E  D ";
                    CancelMode = true;
                    txtParty.Enabled = false;
                    txtProduct.Enabled = false;
                }
            }
            if (TptChallanInBranchTransferModeLocal)
                pnlBranch.Visible = true;
        }

        /// <summary>
        /// ChallanBookingType is cleared first, so it stays empty unless the Logistics branch below
        /// sets it. The three queries differ only in where the party and broker come from. Branch
        /// mode shows the company as "cName - cShortName". Logistics takes the broker from mLedger.
        /// The remaining mode takes the broker from mDoctors through a left join, so a missing
        /// broker gives a null name instead of dropping the row.
        /// </summary>
        private void fillChallan(string ChNo)
        {
            ChallanBookingType = "";
            if (TptChallanInBranchTransferModeLocal)
                SQL = " Select tSchSno, tSchChallanNo, tSchChallanDate, tSchGrandTotal, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, " +
                        " tSchAdvanceVeh, cName +' - '+ cShortName as Party, mLedger.PrintAs as Vehicle,tSchChequeNo,tSchChequeDate, tSchVasuli, tSchTotToPay, tSchTotPaid, tSchTotToBB, " +
                        " BrokerLed.Party as Broker , tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchRemarks, tSchExpecDelv, tSchLateDays, tSchFine, tSchAdvanceVehCash, " +
                        " tSchBookingType, tSchVasuliRecdType, tSchrChallanEntryType, tSchBaseOn, tSchChargedWeight, tSchRate, tSchFeulPaid, tSchDeductionVeh, " +
                        " tSchTdsCode, tSchTdsVeh, mLedger.TdsType AS TdsType, tSchDoorDelvChrgsTot, tSchOtherChrgsTot, tSchCommPer, tSchComission, tSchCommBaseOn " +
                        " from tptDocChallan join Company on tptDocChallan.tSchLdgCode=Company.CompId " +
                        " join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode " +
                        " Join mLedger as BrokerLed on tptDocChallan.tSchBrokCode=BrokerLed.LdgCode " +
                        " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallan.CompID='" + EscapeSql(GeneralClass.CompID) + "' ";
            else if (GeneralClass.CompSubType == "Logistics")
                SQL = " Select tSchSno, tSchChallanNo, tSchChallanDate, tSchGrandTotal, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, " +
                        " tSchAdvanceVeh, V_ParMas.Party, mLedger.PrintAs as Vehicle,tSchChequeNo,tSchChequeDate, tSchVasuli, tSchTotToPay, tSchTotPaid, tSchTotToBB, " +
                        " BrokerLed.Party as Broker , tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchRemarks, tSchExpecDelv, tSchLateDays, tSchFine, tSchAdvanceVehCash, " +
                        " tSchBookingType, tSchVasuliRecdType, tSchrChallanEntryType, tSchBaseOn, tSchChargedWeight, tSchRate, tSchFeulPaid, tSchDeductionVeh, " +
                        " tSchTdsCode, tSchTdsVeh, mLedger.TdsType AS TdsType, tSchDoorDelvChrgsTot, tSchOtherChrgsTot, tSchCommPer, tSchComission, tSchCommBaseOn " +
                        " from tptDocChallan join V_ParMas on tptDocChallan.tSchLdgCode= V_ParMas.LdgCode " +
                        " join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode " +
                        " Join mLedger as BrokerLed on tptDocChallan.tSchBrokCode=BrokerLed.LdgCode " +
                        " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallan.CompID='" + EscapeSql(GeneralClass.CompID) + "' ";
            else
                SQL = " Select tSchSno, tSchChallanNo, tSchChallanDate, tSchGrandTotal, tSchRoadPermit, tSchTotalCase, tSchTotalWeight, tSchFreightVeh, " +
                        " tSchAdvanceVeh, V_ParMas.Party, mLedger.PrintAs as Vehicle,tSchChequeNo,tSchChequeDate, tSchVasuli, tSchTotToPay, tSchTotPaid, tSchTotToBB, " +
                        " BrokerLed.Doctor as Broker , tSchFromStn, tSchToStn, tSchVehBalanceMode, tSchRemarks, tSchExpecDelv, tSchLateDays, tSchFine, tSchAdvanceVehCash, " +
                        " tSchBookingType, tSchVasuliRecdType, tSchrChallanEntryType, tSchBaseOn, tSchChargedWeight, tSchRate, tSchFeulPaid, tSchDeductionVeh, " +
                        " tSchTdsCode, tSchTdsVeh, mLedger.TdsType AS TdsType, tSchDoorDelvChrgsTot, tSchOtherChrgsTot, tSchCommPer, tSchComission, tSchCommBaseOn" +
                        " from tptDocChallan Join V_ParMas on tptDocChallan.tSchLdgCode= V_ParMas.LdgCode " +
                        " Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode " +
                        " Left Join mDoctors as BrokerLed on tptDocChallan.tSchBrokCode=BrokerLed.DoctCode " +
                        " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallan.CompID='" + EscapeSql(GeneralClass.CompID) + "' ";
            // Reads from dt.Rows[0] assume the challan matched. An unknown number, or a party or
            // vehicle code missing from an inner join, leaves no row and throws here. Columns 0 to
            // 22 are read by position, so they must keep the SELECT order.
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            txtSno.Text = dt.Rows[0][0].ToString();
            txtChallanNo.Text = dt.Rows[0][1].ToString();
            // Convert.ToDateTime throws on a DBNull value, so the challan, cheque and
            // expected-delivery dates must be stored.
            dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][2]);
            txtGrandTotal.Text = dt.Rows[0][3].ToString();
            txtRoadPermitNo.Text = dt.Rows[0][4].ToString();
            txtTotalCase.Text = dt.Rows[0][5].ToString();
            txtTotalWeight.Text = dt.Rows[0][6].ToString();
            txtFreightVeh.Text = dt.Rows[0][7].ToString();
            txtAdvancePaid.Text = dt.Rows[0][8].ToString();
            // Column 9 is the aliased party column. In branch mode it holds the company name and
            // goes to the branch combo; otherwise it names the party.
            if (TptChallanInBranchTransferModeLocal)
                cbBranch.Text = dt.Rows[0][9].ToString();
            else
                txtParty.Text = dt.Rows[0][9].ToString();
            // The lookup panels for ledger and vehicle are hidden because their text boxes have
            // just been filled directly.
            pnlLedger.Visible = false;
            txtVehicleNo.Text = dt.Rows[0][10].ToString();
            pnlVehicle.Visible = false;
            txtChequeNo.Text = dt.Rows[0][11].ToString();
            dtpCheque.Value = Convert.ToDateTime(dt.Rows[0][12]);
            txtVasuli.Text = dt.Rows[0][13].ToString();
            txtToPay.Text = dt.Rows[0][14].ToString();
            txtPaid.Text = dt.Rows[0][15].ToString();
            txtToBB.Text = dt.Rows[0][16].ToString();
            cbBroker.Text = dt.Rows[0][17].ToString();
            try
            {
                // Station codes are turned into district names through dtStationsChallan. First
                // throws when a code is absent, and the empty catch swallows it, leaving the combo
                // text as it was. Both lookups share one try, so a missing from-station also skips
                // the to-station.
                cbFromStnChallan.Text = (from d in dtStationsChallan.AsEnumerable()
                                         where d["DstCode"].ToString() == dt.Rows[0][18].ToString()
                                         select d["District"].ToString()).First();
                cbToStnChallan.Text = (from d in dtStationsChallan.AsEnumerable()
                                       where d["DstCode"].ToString() == dt.Rows[0][19].ToString()
                                       select d["District"].ToString()).First();
            }
            catch (Exception)
            { }
            cbVehBalanceMode.Text = dt.Rows[0][20].ToString();
            txtRemarks.Text = dt.Rows[0][21].ToString();
            dtpExpectDelv.Value = Convert.ToDateTime(dt.Rows[0][22]);
            txtLateDays.Text = dt.Rows[0]["tSchLateDays"].ToString();
            txtFine.Text = dt.Rows[0]["tSchFine"].ToString();
            txtAdvInCashOnly.Text = dt.Rows[0]["tSchAdvanceVehCash"].ToString();
            cbBaseOnVeh.Text = dt.Rows[0]["tSchBaseOn"].ToString();
            txtWeightVeh.Text = dt.Rows[0]["tSchChargedWeight"].ToString();
            txtRateVeh.Text = dt.Rows[0]["tSchRate"].ToString();
            txtFeul.Text = dt.Rows[0]["tSchFeulPaid"].ToString();
            // Booking type is only read for Logistics companies. A "Full" booking disables the
            // product remarks box; any other value enables it.
            if (GeneralClass.CompSubType == "Logistics")
            {
                ChallanBookingType = dt.Rows[0]["tSchBookingType"].ToString();
                if (ChallanBookingType == "Full")
                    txtProdRemarks.Enabled = false;
                else
                    txtProdRemarks.Enabled = true;
            }
            cbVasuliRecdType.Text = dt.Rows[0]["tSchVasuliRecdType"].ToString();
            cbEntryType.Text = dt.Rows[0]["tSchrChallanEntryType"].ToString();
            txtDeduction.Text = dt.Rows[0]["tSchDeductionVeh"].ToString();
            txtTDS.Text = dt.Rows[0]["tSchTdsVeh"].ToString();
            try
            {
                // The stored TDS code is mapped to its tax name through dtTdsTax. If the code is
                // not found, First throws, the exception is swallowed, and cbTDS keeps its
                // previous text.
                cbTDS.Text = (from d in dtTdsTax.AsEnumerable()
                              where d["TaxACode"].ToString() == dt.Rows[0]["tSchTdsCode"].ToString()
                              select d["TaxName"].ToString()).First();
            }
            catch (Exception)
            { }
            // TdsType comes from the vehicle's ledger. After trimming, "Not Applicable" hides all
            // three TDS controls. Any other value shows them, with the label reading "TDS : "
            // followed by that type.
            string s = dt.Rows[0]["TdsType"].ToString();
            if (s.Trim().Equals("Not Applicable"))
            {
                lblTds.Visible = false;
                cbTDS.Visible = false;
                txtTDS.Visible = false;
            }
            else
            {
                lblTds.Visible = true;
                lblTds.Text = "TDS : " + s;
                cbTDS.Visible = true;
                txtTDS.Visible = true;
            }
            txtDoorDelvTotal.Text = dt.Rows[0]["tSchDoorDelvChrgsTot"].ToString();
            txtOtherChargesTotal.Text = dt.Rows[0]["tSchOtherChrgsTot"].ToString();
            txtCommPer.Text = dt.Rows[0]["tSchCommPer"].ToString();
            txtCommAmt.Text = dt.Rows[0]["tSchComission"].ToString();
            cbCommBaseOn.Text = dt.Rows[0]["tSchCommBaseOn"].ToString();
            // The cash or bank account is found from the party-ledger credit posted as 'Paid
            // Advance' against this challan number. When no such row exists (the ledger effect
            // waits for a POD), it is the one kept with the challan in tptDocChallanCashBank.
            SQL = " Select PLLdgCode, Party from tPartyLEdger join mLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode " +
            " Where PLTranType='Paid Advance' and PLCredit > 0 and PLTranNo='" + EscapeSql(ChNo) + "' and tPartyLedger.CompId='" + EscapeSql(GeneralClass.CompID) + "' ";
            dt = GeneralClass.SelectionQuery(SQL);
            // Column 1 of the first matching party-ledger row holds the account name.
            if (dt.Rows.Count > 0)
                cbCashBank.Text = dt.Rows[0][1].ToString();
            else
            {
                // This fallback query passes values as parameters, and unlike the ledger query it
                // also filters by financial year. The stored ledger code is turned into a name
                // through dtCashBank, and FirstOrDefault yields null when the code is not listed
                // there.
                dt = SelectWithParameters(" Select tSchCashBank from tptDocChallanCashBank Where tSchChallanNo=? and CompId=? and FnYrCode=? ", ChNo, GeneralClass.CompID, GeneralClass.FnYrCode);
                if (dt.Rows.Count > 0)
                    cbCashBank.Text = dtCashBank.AsEnumerable().Where(r => r["LdgCode"].ToString() == dt.Rows[0][0].ToString()).Select(d => d["Party"].ToString()).FirstOrDefault();
            }
        }

        /// <summary>
        /// Fills dgv1 from the challan's detail rows. All three queries alias their columns to the
        /// same names and order, so one loop reads them by position. The non-General Logistics
        /// query reads vehicle bookings: there, the party fills both consignee and consignor, the
        /// delivery mode stands in for Unit, and charged weight doubles as actual weight. The
        /// non-Logistics query likewise uses one Weight column for both weights.
        /// </summary>
        private void fillModifiedGrid(string ChNo)
        {
            DataTable dt1 = new DataTable();
            if (GeneralClass.CompSubType == "Logistics")
            {
                if (cbEntryType.Text == "General")
                {
                    SQL = " Select DocLrDate, DocLrNo,mLedger.Party as Consignee, mDistrict.District as Destination," +
                    " DocDeleveryMode,DocPayMode, DocNoOfCase, DocChargedWeight, Unit, DocBillingOn, tSchAmount, " +
                    " Consignor.ConName as Consignor, DocActualWeight, tSchRemarks, tSchEntType, " +
                    " tSchBookingNo, tSchFromPur, tSchDoorDelvChrgs, tSchOtherChrgs" +
                    " from tptDocChallanDetails  " +
                    " Join tptBookingDocket on tptDocChallanDetails.tSchLrNo=tptBookingDocket.DocLrNo " +
                    " Join mLedger on tptBookingDocket.DocConsignee=mLedger.LdgCode " +
                    " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                    " Join mUnit on tptBookingDocket.DocUntCode=mUnit.UntCode " +
                    " left Join mConsignee as Consignor on tptBookingDocket.DocConsignor=Consignor.ConCode " +
                    " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallanDetails.CompId='" + EscapeSql(GeneralClass.CompID) + "' ";
                    dt1 = GeneralClass.SelectionQuery(SQL);
                }
                else
                {
                    SQL = " Select VehBookingDdate as DocLrDate, VehGrNo as DocLrNo, mLedger.Party as Consignee, mDistrict.District as Destination, " +
                    " VehDeleveryMode as DocDeleveryMode, VehPayMode as DocPayMode, VehNoOfCase as DocNoOfCase, VehChargedWeight as DocChargedWeight, " +
                    " VehDeleveryMode as Unit, VehBillingOn as DocBillingOn, tSchAmount, mLedger.Party as Consignor, VehChargedWeight as DocActualWeight, " +
                    " tSchRemarks, tSchEntType, tSchBookingNo, tSchFromPur, tSchDoorDelvChrgs, tSchOtherChrgs " +
                    " from tptDocChallanDetails " +
                    " Join tptVehBookingSelf on tptDocChallanDetails.tSchLrNo=tptVehBookingSelf.VehGrNo " +
                    " Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode" +
                    " Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode " +
                    " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallanDetails.CompId='" + EscapeSql(GeneralClass.CompID) + "' ";
                    dt1 = GeneralClass.SelectionQuery(SQL);
                }
            }
            else
            {
                SQL = " Select LRDate as DocLrDate, LRNo as DocLrNo, mConsignee.ConName as Consignee, mDistrict.District as Destination, " +
                " DeleveryMode as DocDeleveryMode,PayMode as DocPayMode, NoOfCase as DocNoOfCase, Weight as DocChargedWeight,Unit, " +
                " BillingOn as DocBillingOn,tSchAmount,Consignor.ConName as Consignor, Weight as DocActualWeight,tSchRemarks, tSchEntType, " +
                " tSchBookingNo, tSchFromPur, tSchDoorDelvChrgs, tSchOtherChrgs " +
                " from tptDocChallanDetails " +
                " Join tptBookingRegister on tptDocChallanDetails.tSchLrNo=tptBookingRegister.LrNo " +
                " left Join mConsignee on tptBookingRegister.Consignee=mConsignee.ConCode " +
                " Join mDistrict on tptBookingRegister.ToStation=mDistrict.DstCode  " +
                " Join mUnit on tptBookingRegister.UntCode=mUnit.UntCode " +
                " left Join mConsignee as Consignor on tptBookingRegister.Consignor=Consignor.ConCode " +
                " Where tSchChallanNo='" + EscapeSql(ChNo) + "' and tptDocChallanDetails.CompId='" + EscapeSql(GeneralClass.CompID) + "' ";
                dt1 = GeneralClass.SelectionQuery(SQL);
            }
            int i = 0;
            // The loop writes to index i after each Rows.Add, which only lines up when dgv1 held
            // no data rows beforehand. Cell 0 gets the serial number starting at 1. Cells 1 to 14
            // take query columns 0 to 13 in order, with the date formatted as dd/MM/yyyy.
            for (; i < dt1.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgv1.Rows[i].Cells[1].Value = Convert.ToDateTime(dt1.Rows[i][0]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells[2].Value = dt1.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[3].Value = dt1.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[4].Value = dt1.Rows[i][3].ToString();
                dgv1.Rows[i].Cells[5].Value = dt1.Rows[i][4].ToString();
                dgv1.Rows[i].Cells[6].Value = dt1.Rows[i][5].ToString();
                dgv1.Rows[i].Cells[7].Value = dt1.Rows[i][6].ToString();
                dgv1.Rows[i].Cells[8].Value = dt1.Rows[i][7].ToString();
                dgv1.Rows[i].Cells[9].Value = dt1.Rows[i][8].ToString();
                dgv1.Rows[i].Cells[10].Value = dt1.Rows[i][9].ToString();
                dgv1.Rows[i].Cells[11].Value = dt1.Rows[i][10].ToString();
                dgv1.Rows[i].Cells[12].Value = dt1.Rows[i][11].ToString();
                dgv1.Rows[i].Cells[13].Value = dt1.Rows[i][12].ToString();
                dgv1.Rows[i].Cells[14].Value = dt1.Rows[i][13].ToString();

                // The named hidden-purpose columns carry entry type, booking number and the
                // per-line charges, which are summed later when lines are added.
                dgv1.Rows[i].Cells["DcEntryType"].Value = dt1.Rows[i]["tSchEntType"].ToString();
                dgv1.Rows[i].Cells["DcBookingNo"].Value = dt1.Rows[i]["tSchBookingNo"].ToString();
                dgv1.Rows[i].Cells["DcDoorDelvCharges"].Value = dt1.Rows[i]["tSchDoorDelvChrgs"].ToString();
                dgv1.Rows[i].Cells["DcOtherCharges"].Value = dt1.Rows[i]["tSchOtherChrgs"].ToString();
            }
            // The from-purchase flag is read from the first detail row only, and reading it throws
            // when the challan has no lines. A value of 1 only ever ticks the box; this method
            // never clears it.
            if (Convert.ToInt32(dt1.Rows[0]["tSchFromPur"]) == 1)
                chbFromPurcchaseNotEffectInLedger.Checked = true;
        }

        /// <summary>
        /// Finds the ledger group of the chosen account in dtCashBank. Accounts under "BANK
        /// ACCOUNTS" show the cheque number and date and set BankMode; any other group hides them
        /// and clears BankMode. First throws when the combo text matches no Party, and this handler
        /// does not catch it.
        /// </summary>
        private void cbCashBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((from r in dtCashBank.AsEnumerable()
                 where r["Party"].ToString() == cbCashBank.Text
                 select r["GroupName"].ToString()).First().ToString().CompareTo("BANK ACCOUNTS") == 0)
            {
                lblChequeNo.Visible = true;
                txtChequeNo.Visible = true;

                lblChequeDate.Visible = true;
                dtpCheque.Visible = true;

                BankMode = true;
            }
            else
            {
                lblChequeNo.Visible = false;
                txtChequeNo.Visible = false;

                lblChequeDate.Visible = false;
                dtpCheque.Visible = false;
                BankMode = false;
            }
        }

        /// <summary>
        /// After the cash or bank account, Enter moves to the cheque number when it is visible
        /// (bank mode), otherwise straight to product entry.
        /// </summary>
        private void cbCashBank_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtChequeNo.Visible)
                    txtChequeNo.Focus();
                else
                    txtProduct.Focus();
            }
        }

        private void txtChequeNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpCheque.Focus();
        }

        /// <summary>
        /// Enter skips the vasuli box when it is hidden and goes directly to the from-station.
        /// </summary>
        private void cbBroker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtVasuli.Visible)
                    txtVasuli.Focus();
                else
                    cbFromStnChallan.Focus();
            }
        }

        /// <summary>
        /// On Enter with a GR/LR typed in, this handler adds that line and recomputes the challan
        /// totals. Any failure, including the deliberate duplicate exception, ends up in the catch
        /// below and is shown as a warning.
        /// </summary>
        private void txtProdRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (txtProduct.Text.Trim() != "")
                    {
                        // The duplicate check runs over data rows only; the last grid row is
                        // excluded as the trailing new row. The comparison ignores case, while the
                        // dtProducts lookup below matches the exact text.
                        for (int i = 0; i < dgv1.Rows.Count-1; i++)
                        {
                            if (dgv1.Rows[i].Cells[2].Value.ToString().ToUpper().CompareTo(txtProduct.Text.ToUpper()) == 0)
                            {
                                throw new Exception("This GR/LR Already Selected");
                            }
                        } 
                        // Single throws if the number is not in dtProducts or appears there more
                        // than once, and the message is shown by the catch.
                        DataRow r = (from row in dtProducts.AsEnumerable() where row["DocLrNo"].ToString() == txtProduct.Text select row).Single();
                        // After Add, index Count-2 is the row just inserted above the trailing new
                        // row. For example, with 3 data rows Count is 4; after Add it is 5, the
                        // new line sits at index 3, and its serial is RowCount-1, which is "4".
                        dgv1.Rows.Add();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[0].Value = (dgv1.RowCount - 1).ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[1].Value = Convert.ToDateTime(r["DocLrDate"]).ToString("dd/MM/yyyy");
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[2].Value = r["DocLrNo"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[3].Value = r["Consignee"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[4].Value = r["Destination"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[5].Value = r["DocDeleveryMode"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[6].Value = r["DocPayMode"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[7].Value = r["DocNoOfCase"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[8].Value = r["DocChargedWeight"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[9].Value = r["Unit"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[10].Value = r["DocBillingOn"].ToString();
                        // The line amount comes from the docket's DocGrandTotal. Remarks, entry
                        // type, door-delivery charges and other charges come from the form's own
                        // inputs.
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[11].Value = r["DocGrandTotal"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[12].Value = r["Consignor"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[13].Value = r["DocActualWeight"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells[14].Value = txtProdRemarks.Text;

                        dgv1.Rows[dgv1.Rows.Count - 2].Cells["DcEntryType"].Value = cbEntryType.Text;
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells["DcBookingNo"].Value = r["BookingNo"].ToString();
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells["DcDoorDelvCharges"].Value = txtDoorDelvCharges.Text;
                        dgv1.Rows[dgv1.Rows.Count - 2].Cells["DcOtherCharges"].Value = txtOtherCharges.Text;

                        // Totals are rebuilt from every data row instead of being adjusted, so
                        // they stay consistent with the grid. Pay mode in cell 6 decides the
                        // bucket: "To Pay" goes to TotToPay, "Paid" to TotPaid, and anything else
                        // to TotToBeBill.
                        decimal GrandTotal = 0, CaseQty = 0, Weight = 0, DDelvCharges = 0, OtherCharges = 0;
                        TotToBeBill = 0;
                        TotPaid = 0; TotToPay = 0;
                        for (int i = 0; i < dgv1.RowCount - 1; i++)
                        {
                            GrandTotal = GrandTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                            CaseQty = CaseQty + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value);
                            Weight = Weight + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);

                            DDelvCharges = DDelvCharges + Convert.ToDecimal(dgv1.Rows[i].Cells["DcDoorDelvCharges"].Value);
                            OtherCharges = OtherCharges + Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherCharges"].Value);

                            if ((dgv1.Rows[i].Cells[6].Value.ToString()).CompareTo("To Pay") == 0)
                                TotToPay = TotToPay + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                            else if ((dgv1.Rows[i].Cells[6].Value.ToString()).CompareTo("Paid") == 0)
                                TotPaid = TotPaid + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                            else
                                TotToBeBill = TotToBeBill + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                        }
                        // Grand total adds both charge totals to the line amounts. For example,
                        // amounts 1000 (To Pay) and 500 (Paid) with door delivery 50 and other
                        // charges 20 give 1570, with To Pay 1000, Paid 500 and To-BB 0.
                        txtGrandTotal.Text = Math.Round(GrandTotal + DDelvCharges + OtherCharges, 2).ToString();
                        txtTotalCase.Text = Math.Round(CaseQty, 2).ToString();
                        txtTotalWeight.Text = Math.Round(Weight, 2).ToString();
                        txtToPay.Text = Math.Round(TotToPay, 2).ToString();
                        txtPaid.Text = Math.Round(TotPaid, 2).ToString();
                        txtToBB.Text = Math.Round(TotToBeBill, 2).ToString();

                        txtDoorDelvTotal.Text = Math.Round(DDelvCharges, 2).ToString();
                        txtOtherChargesTotal.Text = Math.Round(OtherCharges, 2).ToString();

                        // The entry boxes are reset and focus returns to the GR/LR box, ready for
                        // the next line.
                        txtProduct.Text = null; txtAmount.Text = "0"; txtProdRemarks.Text = "";
                        txtProduct.Focus();
                    }
                    else
                        MessageBox.Show("Please Select Any GR/LR to Add");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter in the remarks box finishes the form. It saves a new challan while StatusCheck is
        /// false and modifies an opened one once ChallanOpen has set it.
        /// </summary>
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            }
        }

        /// <summary>
        /// On Enter, focus goes from the from-station to the to-station and then to the road permit
        /// number.
        /// </summary>
        private void cbFromStnChallan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbToStnChallan.Focus();
            }
        }

        private void cbToStnChallan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRoadPermitNo.Focus();
            }
        }

        /// <summary>
        /// On Enter, the vehicle balance mode moves to remarks, which is the step that saves.
        /// </summary>
        private void cbVehBalanceMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRemarks.Focus();
            }
        }

        /// <summary>
        /// The vasuli box leads on to the from-station, the same target the broker uses when vasuli
        /// is hidden.
        /// </summary>
        private void txtVasuli_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbFromStnChallan.Focus();
        }

        /// <summary>
        /// On Enter, the loading slip number moves to the expected delivery date, which in turn
        /// moves to the vehicle balance mode.
        /// </summary>
        private void txtLoadingSlipNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpExpectDelv.Focus();
        }

        private void dtpExpectDelv_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbVehBalanceMode.Focus();
        }

        private void dtpChallanDate_Leave(object sender, EventArgs e)
        {
            // The allowed range runs from the year start up to midnight of the day after the year
            // end. This lets any time on the final day pass, while later dates show the warning
            // and send focus back to the date.
            if (dtpChallanDate.Value < GeneralClass.FinYrSt || dtpChallanDate.Value > GeneralClass.FinyrEnd.AddDays(1))
            {
                MessageBox.Show("Date is out of Financial Year, Please Correct It !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpChallanDate.Focus();
            }
        }

        private void dtpCheque_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown is used here instead of KeyPress. KeyData includes modifiers, so only a
            // plain Return with no Shift or Ctrl moves on to product entry.
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();
        }
    }
}
