/*
 * Handles the party-ledger screen's keyboard flow, its report rebuild and its entry-detail
 * display. Pressing Enter moves focus from the party box to the From date, then to the To date,
 * then to the grid. Leaving the To date reloads the grid through SHOW and then copies every grid
 * row into the rParLedg report table through ForIns. Entering a grid cell looks up extra details
 * for that row's transaction type and shows them in three labels. All of these share the dgvDetail
 * column layout, the reused SQL field and the selected party code PCode, and text values placed
 * into SQL strings first pass through SqlSafe.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPartyLedger : Form,ICommon
    {
        /// <summary>
        /// Runs the reload first and the report copy second. ForIns reads dgvDetail as SHOW leaves
        /// it, so reversing the two calls would write the previous grid contents into rParLedg.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
            ForIns();
        }


        /// <summary>
        /// Empties dgvDetail by removing its columns and then its rows, each from the last index
        /// downward, so every RemoveAt targets an index that still exists after the earlier
        /// removals.
        /// </summary>
        private void CleanGrid()
        {
            int i = dgvDetail.ColumnCount;
            while (i > 0)
            {
                dgvDetail.Columns.RemoveAt(i - 1);
                i--;
            }
            // The row loop starts at RowCount - 1 and stops while i is still above 0, so it
            // removes indexes RowCount - 1 down to 1.
            i = dgvDetail.RowCount - 1;
            while (i > 0)
            {
                dgvDetail.Rows.RemoveAt(i);
                i--;
            }
        }

        /// <summary>
        /// Copies the place held in Pplace into the place box once focus leaves the party selector.
        /// </summary>
        private void cbParty_Leave(object sender, EventArgs e)
        {
            txtPlace.Text = Pplace;
        }
        /// <summary>
        /// Rebuilds the rParLedg report table from the grid. It deletes the table's rows first,
        /// then inserts one row per grid row with the company, the selected party, the From and To
        /// dates and the grid cells.
        /// </summary>
        public void ForIns()
        {
            try
            {
                // The delete has no WHERE clause, so it clears every row in rParLedg, not only the
                // rows for this company or party.
                SQL = " Delete from rParLedg ";
                InsUpDeleCall(SQL);

                // Stops one short of Rows.Count, so the grid's last row is never written.
                for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
                {
                    // With an opening balance in use, row 0 has its reference, bill, cheque,
                    // read-by and manual-number cells set to empty strings and its date set to the
                    // From date. The Value.ToString() calls in the insert then get strings, and
                    // ParseExact gets a dd/MM/yyyy date.
                    if (OpeningReqrd == true && (i == 0 || i == dgvDetail.Rows.Count - 1))
                    {
                        dgvDetail.Rows[i].Cells[2].Value = "";  // Bill No
                        dgvDetail.Rows[i].Cells[1].Value = "";  // Ref No
                        dgvDetail.Rows[i].Cells[0].Value = dtpBillsFrom.Value.ToString("dd/MM/yyyy");//Dat
                        dgvDetail.Rows[i].Cells[8].Value = "";  // Cheque Details
                        dgvDetail.Rows[i].Cells[9].Value = "";  // Read by
                        dgvDetail.Rows[i].Cells[10].Value = ""; // Manual No.
                    }
                    // The grid index i goes in as the second value, so the report keeps the grid
                    // order, with the opening row at 0. Column map: 0 date, 1 ref no, 2 bill no, 3
                    // type, 4 and 5 amounts, 7, 8 cheque details, 9 read by, 10 manual no. Dates
                    // are read in the screen's dd/MM/yyyy layout and written as yyyy-MM-dd, so
                    // the database does not misread them; for example 05/03/2024 goes in as
                    // 2024-03-05. Cells 1, 2,
                    // 8, 9 and 10 use Value.ToString(), so a null there throws. Cells 3, 4, 5 and
                    // 7 use Convert.ToString, which turns null into an empty string.
                    SQL = " Insert into rParLedg values ('" + SqlSafe(GeneralClass.CompID) + "', " + i + ", '" + SqlSafe(dgvDetail.Rows[i].Cells[2].Value.ToString().Trim()) + "','" + SqlSafe(dgvDetail.Rows[i].Cells[1].Value.ToString().Trim()) + "', '" + DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[0].Value), "dd/MM/yyyy", null).ToString("yyyy-MM-dd") + "'," +
                 " '" + SqlSafe(Convert.ToString(dgvDetail.Rows[i].Cells[3].Value)) + "', '" + SqlSafe(Convert.ToString(dgvDetail.Rows[i].Cells[4].Value)) + "', '" + SqlSafe(Convert.ToString(dgvDetail.Rows[i].Cells[5].Value)) + "'," +
                  " '" + SqlSafe(Convert.ToString(dgvDetail.Rows[i].Cells[7].Value)) + "', '" + SqlSafe(PCode) + "','" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "','" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "',  " +
                 "'" + SqlSafe(dgvDetail.Rows[i].Cells[8].Value.ToString().Trim()) + "', '" + SqlSafe(dgvDetail.Rows[i].Cells[9].Value.ToString().Trim()) + "',  '" + SqlSafe(dgvDetail.Rows[i].Cells[10].Value.ToString().Trim()) + "') ";


                    // Each row is sent as its own statement. If one row throws, the catch below
                    // ends the loop, the rows already inserted stay in the table, and later rows
                    // are not written.
                    InsUpDeleCall(SQL);
                }
            }
            catch (Exception Ex)
            {
                // Any failure, such as a null cell or a date that ParseExact rejects, is shown to
                // the user as a message and is not rethrown.
                MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills lblRecvNo, lblManualNo and lblNarration with details about the current row. The
        /// row's type text in cell 3 selects which tables are read. Cells 1 and 2 supply the
        /// transaction and bill numbers used as lookup keys.
        /// </summary>
        private void dgvDetail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dt = new DataTable();
            // Every exception in this handler is swallowed by the empty catch at its end. A lookup
            // that fails partway leaves the labels as far as they had been filled.
            try
            {
                if (dgvDetail.RowCount > 0)
                {
                    lblNarration.Text = "";
                    lblRecvNo.Text = "";
                    lblManualNo.Text = "";

                    // Convert.ToSingle turns a null cell into 0. A row with neither amount above
                    // zero, such as a blank row, keeps all three labels empty. A non-numeric
                    // amount throws and is swallowed.
                    if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[4].Value) > 0 || Convert.ToSingle(dgvDetail.CurrentRow.Cells[5].Value) > 0)
                    {
                        // Compares the trimmed type text exactly. A type that matches no case
                        // below leaves the labels empty.
                        switch (dgvDetail.CurrentRow.Cells[3].Value.ToString().Trim())
                        {

                            case "Sale":
                                {

                                    // For a sale, the bill number in cell 2 is the invoice key.
                                    // The invoice's remarks go into lblRecvNo.
                                    lblRecvNo.Text = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[2].Value.ToString()) + "' ", "tSale");


                                    // The narration shows the party on the credit side of the
                                    // ledger entries that share this bill number.
                                    lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[2].Value.ToString()) + "' ", "tPartyLedger");
                                    break;
                                }
                            case "Purchase":
                                {
                                    // For a purchase, the reference number in cell 1 is the
                                    // transaction key. The party shown is taken from the debit
                                    // side, the opposite side from a sale.
                                    lblRecvNo.Text = "Receiving No. " + dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                    lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");
                                    break;
                                }
                            case "Purchase Return":
                                {
                                    // A purchase return shows only cell 8 and makes no lookup.
                                    lblRecvNo.Text = dgvDetail.CurrentRow.Cells[8].Value.ToString();

                                    break;
                                }
                            // Builds lblRecvNo from parts: an optional "DD/Ch.No." prefix from
                            // cell 9, then cell 8, then each adjustment narration followed by "
                            // ,". For example, cell 9 "123", cell 8 "CHQ" and narrations "A" and
                            // "B" give "DD/Ch.No. 123 , CHQA ,B ,".
                            case "Payment":
                                {
                                    if (dgvDetail.CurrentRow.Cells[9].Value.ToString().Trim() != "")
                                    {
                                        lblRecvNo.Text = "DD/Ch.No. " + dgvDetail.CurrentRow.Cells[9].Value.ToString().TrimEnd() + " , ";
                                    }
                                    if (dgvDetail.CurrentRow.Cells[10].Value.ToString().Trim() != "")
                                    {
                                        lblManualNo.Text = "Voucher No. : " + dgvDetail.CurrentRow.Cells[10].Value.ToString().TrimEnd();
                                    }
                                    lblRecvNo.Text = lblRecvNo.Text + dgvDetail.CurrentRow.Cells[8].Value.ToString();
                                    // This reuses the form-level SQL field. dt is replaced by the
                                    // query result, so the empty table created at the top is never
                                    // read.
                                    SQL = "Select PlaNarration from tParLedgBillAdjust Where PlaTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ";
                                    dt = SelectionQuery(SQL);
                                    if (dt.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            lblRecvNo.Text = lblRecvNo.Text + dt.Rows[i][0].ToString() + " ,";
                                        }
                                    }
                                    // A payment names the party on the credit side of the entries
                                    // with this transaction number.
                                    lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");
                                    break;
                                }
                            // Builds its text like a payment, then appends the voucher manual
                            // number from vReceipt. The party is taken from the debit side
                            // instead.
                            case "Receipt":
                                {
                                    if (dgvDetail.CurrentRow.Cells[9].Value.ToString().Trim() != "")
                                    {
                                        lblRecvNo.Text = "DD/Ch.No. " + dgvDetail.CurrentRow.Cells[9].Value.ToString().TrimEnd() + " , ";
                                    }
                                    if (dgvDetail.CurrentRow.Cells[10].Value.ToString().Trim() != "")
                                    {
                                        lblManualNo.Text = "Voucher No. : " + dgvDetail.CurrentRow.Cells[10].Value.ToString().TrimEnd();
                                    }
                                    lblRecvNo.Text = lblRecvNo.Text + dgvDetail.CurrentRow.Cells[8].Value.ToString();
                                    // Uses a local query string and table, so the form-level SQL
                                    // field is left unchanged on this path.
                                    string SQL1 = "Select PlaNarration from tParLedgBillAdjust Where PlaTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ";
                                    DataTable dt1 = new DataTable();
                                    dt1 = SelectionQuery(SQL1);
                                    if (dt1.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < dt1.Rows.Count; i++)
                                        {
                                            lblRecvNo.Text = lblRecvNo.Text + dt1.Rows[i][0].ToString() + " ,";
                                        }
                                    }
                                    lblRecvNo.Text = lblRecvNo.Text + GeneralClass.FindCode("Select VouManNo from vReceipt Where RecNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "vReceipt");
                                    lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");
                                    break;
                                }
                            // Shows the manual voucher number, then the first journal narration
                            // for this number, limited to the current company and financial year.
                            case "Journal":
                                {
                                    if (dgvDetail.CurrentRow.Cells[10].Value.ToString().Trim() != "")
                                    {
                                        lblManualNo.Text = "Voucher No. : " + dgvDetail.CurrentRow.Cells[10].Value.ToString().TrimEnd();
                                    }

                                    SQL = " Select JorNarration from vJournal Where JorNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'  and CompID='" + SqlSafe(GeneralClass.CompID) + "' and FnYrCode='" + SqlSafe(GeneralClass.FnYrCode) + "' ";
                                    // Only row 0 of the result is used. If several narrations
                                    // match, the rest are not shown.
                                    DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                                    if (dt1.Rows.Count > 0)
                                    {
                                        lblRecvNo.Text = dt1.Rows[0][0].ToString();
                                    }

                                    // Which side's party to show depends on the row's amounts. A
                                    // value above zero in cell 5 selects the debit side of the
                                    // entry; otherwise the credit side is used.
                                    if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[5].Value) > 0)
                                    {
                                        lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");

                                    }
                                    else
                                    {
                                        lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");
                                    }
                                    break;
                                }
                            // Same lookups and same debit-or-credit choice as the plain Journal
                            // case.
                            case "Journal (Tax Adjustment)":
                                {
                                    if (dgvDetail.CurrentRow.Cells[10].Value.ToString().Trim() != "")
                                    {
                                        lblManualNo.Text = "Voucher No. : " + dgvDetail.CurrentRow.Cells[10].Value.ToString().TrimEnd();
                                    }

                                    SQL = " Select JorNarration from vJournal Where JorNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'  and CompID='" + SqlSafe(GeneralClass.CompID) + "' and FnYrCode='" + SqlSafe(GeneralClass.FnYrCode) + "' ";
                                    DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                                    if (dt1.Rows.Count > 0)
                                    {
                                        lblRecvNo.Text = dt1.Rows[0][0].ToString();
                                    }
                                    if (Convert.ToSingle(dgvDetail.CurrentRow.Cells[5].Value) > 0)
                                    {
                                        lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLDebit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");

                                    }
                                    else
                                    {
                                        lblNarration.Text = GeneralClass.FindCode("Select Party from mLedger join tPartyLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLCredit >0 and PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "tPartyLedger");
                                    }
                                    break;
                                }
                            // Reads only the row's own cells and queries nothing. Cell 10 fills
                            // the voucher label and cell 8 fills the narration; an empty cell
                            // leaves its label blank.
                            case "Journal (GST Inward)":
                                {
                                    if (dgvDetail.CurrentRow.Cells[10].Value.ToString().Trim() != "")
                                    {
                                        lblManualNo.Text = "Voucher No. : " + dgvDetail.CurrentRow.Cells[10].Value.ToString().TrimEnd();
                                    }
                                    if (dgvDetail.CurrentRow.Cells[8].Value.ToString().Trim() != "")
                                    {
                                        lblNarration.Text = dgvDetail.CurrentRow.Cells[8].Value.ToString().TrimEnd();
                                    }
                                    break;
                                }
                            // Finds the challan by the reference number in cell 1 within the
                            // current company. It shows the ledger name joined through the
                            // challan's vehicle code, after the "Vehicle No. : " prefix.
                            case "Purchase(Fuel)":
                                {

                                    lblRecvNo.Text = "Vehicle No. : " + GeneralClass.FindCode("Select Party as VehicleNo from tptDocChallan Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode Where tSchChallanNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'  and tptDocChallan.CompID='" + SqlSafe(GeneralClass.CompID) + "'", "tptDocChallan");

                                    break;
                                }
                            // Looks for the paired entry with the same transaction number but type
                            // "Freight Paid" and takes its ledger code. It also reads the
                            // booking's destination station code. lblRecvNo shows that ledger's
                            // name and the station's district. The narration uses the booking's
                            // RemarksTpt.
                            case "Freight Charges":
                                {
                                    // If no paired entry exists, the empty code still goes into
                                    // the mLedger lookup, and the label shows whatever FindCode
                                    // returns for it.
                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Freight Paid' ", "tPartyLedger");
                                    string toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                                    lblRecvNo.Text = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlSafe(toStation) + "' ", "mDistrict");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksTpt from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Same three lookups as Freight Charges, but the paired entry is the
                            // one typed "Labour Paid".
                            case "Labour Charges":
                                {
                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Labour Paid' ", "tPartyLedger");
                                    string toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                                    lblRecvNo.Text = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlSafe(toStation) + "' ", "mDistrict");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksTpt from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Same pattern again, paired with the entry typed "Paid Advance".
                            case "Received Advance":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Paid Advance' ", "tPartyLedger");
                                    string toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                                    lblRecvNo.Text = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlSafe(toStation) + "' ", "mDistrict");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksTpt from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Paired with the "Mamul Received" entry. This case shows only the
                            // paired ledger's name, with no station, and reads RemarksTpt.
                            case "Mamul Paid":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Mamul Received' ", "tPartyLedger");
                                    lblRecvNo.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksTpt from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // The paid-side types pair back to their charge types, here "Freight
                            // Charges". They show only the paired ledger name and read RemarksVeh
                            // instead of RemarksTpt.
                            case "Freight Paid":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Freight Charges' ", "tPartyLedger");
                                    lblRecvNo.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksVeh from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Paid side of labour, paired with "Labour Charges", using RemarksVeh.
                            case "Labour Paid":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Labour Charges' ", "tPartyLedger");
                                    lblRecvNo.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksVeh from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Paid side of an advance, paired with "Received Advance", using
                            // RemarksVeh.
                            case "Paid Advance":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Received Advance' ", "tPartyLedger");
                                    lblRecvNo.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksVeh from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                            // Paired with "Mamul Paid". Unlike Mamul Paid, this case reads
                            // RemarksVeh.
                            case "Mamul Received":
                                {

                                    string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' and PLTranType='Mamul Paid' ", "tPartyLedger");
                                    lblRecvNo.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlSafe(entryLedgerCode) + "' ", "mLedger");
                                    lblNarration.Text = "Remarks : " + GeneralClass.FindCode("Select RemarksVeh from V_TptBooking Where BookingNo='" + SqlSafe(dgvDetail.CurrentRow.Cells[1].Value.ToString()) + "' ", "V_TptBooking");
                                    break;
                                }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter in the party box moves focus to the From date.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpBillsFrom.Focus();
            }
        }

        /// <summary>
        /// On Enter, extends the To date up to the party's latest transaction date before moving
        /// focus on. The extension does not happen when the To date equals the financial year end
        /// exactly.
        /// </summary>
        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // This handler has no try block, so a lookup result that Convert.ToDateTime cannot
                // convert escapes it.
                DateTime MaxDate = Convert.ToDateTime(GeneralClass.FindCode("Select Max(PLTranDate) from tPartyLedger Where PLLdgCode='" + SqlSafe(PCode) + "' ", "tPartyLedger"));
                if (dtpBillsTo.Value != GeneralClass.FinyrEnd)
                {
                    // The date is only moved forward, never back. For example, a To date of 31/01
                    // with a last transaction on 15/02 becomes 15/02, while a To date of 28/02
                    // stays as it is.
                    if (dtpBillsTo.Value < MaxDate)
                        dtpBillsTo.Value = MaxDate;
                }

                dtpBillsTo.Focus(); 
            }       
        }

        /// <summary>
        /// Enter on the To date moves focus into the grid.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Moving focus off the picker raises its Leave event, which is the point where the
                // grid is reloaded and rParLedg is rebuilt.
                dgvDetail.Focus();  
            }   
        }

        /// <summary>
        /// Doubles each single quote so that a value placed inside a quoted SQL literal stays one
        /// literal; for example, it's becomes it''s.
        /// </summary>
        private static string SqlSafe(string value)
        {
            // Null is returned as null. String concatenation with + turns that null into an empty
            // string, so the SQL receives ''.
            return value == null ? null : value.Replace("'", "''");
        }

    }

}
