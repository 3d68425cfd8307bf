/*
 * Handles the keyboard steps of the voucher entry form: printing or previewing a voucher through
 * Crystal Reports, splitting an amount across HSN codes, type-ahead search in the voucher list,
 * matching the voucher against pending bills, and checking cheque numbers for duplicates.
 * GeneralClass.repvar carries the chosen voucher number into whichever report runs. The static
 * AmtForAdjst carries the amount still left to match between dgvDueSelected_PreviewKeyDown, which
 * sets it and opens the pending grid on "Adj Ref" or "New Ref", and dgvDuePending_KeyPress, which
 * spends it one bill at a time. searchvalue builds up in dgvList_KeyPress and is cleared whenever
 * the list's current cell changes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Pressing Enter in the print-format combo runs the chosen output for one voucher. It
        /// builds the database logon, decides which voucher number to use, and then branches on
        /// Preview, Print or Cheque Print. Any other text in the combo does nothing.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the Enter key sends.
            if (e.KeyChar == (char) 13)
            {
                CrystalDecisions.CrystalReports.Engine.Database Databases;
                CrystalDecisions.CrystalReports.Engine.Tables Tables;

                // This logon is applied to every table of a loaded report, so the report reads
                // from the server and database in GeneralClass and not from the connection saved
                // inside the .rpt file.
                ConnectionInfo connectionInfo = new ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;

                #region Show

                // If the list grid is hidden, the voucher open in the form is printed. Otherwise
                // the first cell of the selected list row is used. If the list is shown with no
                // current row, the handler returns and prints nothing.
                if (!dgvList.Visible)
                    GeneralClass.repvar = txtVoucherNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                switch (cbPrintFormat.Text)
                {
                    #region Preview

                    // Preview opens RptVouchers as a child of this form's MDI parent with no
                    // printer dialog. The form gets no argument, so the voucher number only
                    // reaches it through GeneralClass.repvar, which was set just above.
                    case "Preview":
                    {
                        RptVouchers rep = new RptVouchers();
                        rep.MdiParent = MdiParent;
                        rep.Show();
                    }
                        break;

                    #endregion

                    #region Print

                    case "Print":
                    {
                        string printer, reportfilePath, repName;
                        // The report file depends on the voucher type. Both receipt kinds map to
                        // Receipt.rpt, "Contra" maps to Contra.rpt and "Debit Note" maps to
                        // DebitNote.rpt. Payment and every type not listed keep the default,
                        // Payment.rpt.
                        repName = "Payment.rpt";
                        if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Receipt (Other)")
                            repName = "Receipt.rpt";
                        else if (cbVoucherType.Text == "Contra")
                            repName = "Contra.rpt";
                        else if (cbVoucherType.Text == "Debit Note")
                            repName = "DebitNote.rpt";
                        // The dialog edits printDocument1's settings, so the printer name read
                        // after OK is the one the user picked. Cancel skips loading and printing
                        // entirely.
                        printDialog1.Document = printDocument1;

                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            printer = printDocument1.PrinterSettings.PrinterName;
                            ReportDocument Crd = new ReportDocument();

                            reportfilePath = Application.StartupPath + "\\" + repName;
                            // Loaded from the startup folder held in reportfilePath.
                            Crd.Load(reportfilePath);
                            Databases = Crd.Database;
                            Tables = Databases.Tables;
                            // Logon details are set table by table because each table in a Crystal
                            // report keeps its own connection.
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in Tables)
                            {
                                CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(tableLogonInfo);
                            }

                            // The selection formula limits the report to this one voucher. Single
                            // quotes are doubled so the number stays a single Crystal string
                            // literal; for example AB'1 becomes 'AB''1'. Receipts are tested
                            // first, then the Payment.rpt test catches Payment and any type that
                            // fell back to the payment layout.
                            if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Receipt (Other)")
                                Crd.RecordSelectionFormula = "{V_RecRep.RecNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            else if (repName == "Payment.rpt")
                                Crd.RecordSelectionFormula = "{V_PayRep.PayNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            else if (cbVoucherType.Text == "Contra")
                                Crd.RecordSelectionFormula = "{V_ConRep.ConNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            else if (cbVoucherType.Text == "Debit Note")
                            {
                                Crd.RecordSelectionFormula = "{V_DbnRep.DnNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                                // Debit notes also pass GeneralClass.TaxPattern into the report's
                                // TaxPattern formula field, wrapped in quotes so the report reads
                                // it as a text literal.
                                Crd.DataDefinition.FormulaFields["TaxPattern"].Text = "'" + GeneralClass.TaxPattern +
                                                                                      "'";
                            }
                            Crd.PrintOptions.PrinterName = printer;
                            // Prints one collated copy. Start and end pages of 0 print the whole
                            // report.
                            Crd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                        break;

                    #endregion
                    #region Cheque Print

                    case "Cheque Print":
                    {
                        string printer, reportfilePath, repName;
                        // Debit notes have no cheque report of their own and fall through to the
                        // payment cheque layout, which is then limited to the voucher's number.
                        repName = "ChequePayment.rpt";
                        // This follows the same mapping as Print but with cheque layouts. Receipts
                        // use ChequeReceipt.rpt, Contra uses ChequeContra.rpt and everything else
                        // uses ChequePayment.rpt.
                        if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Receipt (Other)")
                            repName = "ChequeReceipt.rpt";
                        else if (cbVoucherType.Text == "Contra")
                            repName = "ChequeContra.rpt";

                        printDialog1.Document = printDocument1;

                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            printer = printDocument1.PrinterSettings.PrinterName;
                            ReportDocument Crd = new ReportDocument();

                            reportfilePath = Application.StartupPath + "\\" + repName;
                            Crd.Load(reportfilePath);
                            Databases = Crd.Database;
                            Tables = Databases.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in Tables)
                            {
                                CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(tableLogonInfo);
                            }

                            // The ChequePayment.rpt test sits second, so any voucher type that
                            // fell back to the payment cheque layout gets the PayNo filter.
                            if (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Receipt (Other)")
                                Crd.RecordSelectionFormula = "{V_RecRep.RecNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            else if (repName == "ChequePayment.rpt")
                                Crd.RecordSelectionFormula = "{V_PayRep.PayNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            else if (cbVoucherType.Text == "Contra")
                                Crd.RecordSelectionFormula = "{V_ConRep.ConNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            Crd.PrintOptions.PrinterName = printer;
                            Crd.PrintToPrinter(1, true, 0, 0);
                        }
                    }
                        break;

                    #endregion
                }
                #endregion
            }
        }
        /// <summary>
        /// Hides the print panel. RefreshForm runs only when StatusCheck is false and the list grid
        /// is hidden, so closing the panel from the list view leaves the form as it is.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            if (!StatusCheck && !dgvList.Visible) RefreshForm();
        }

        #region Private Functions

        /// <summary>
        /// Loads HSN names into cbHsn and keeps the full table in dtHsn, so cbHsn_KeyDown can later
        /// map a name to its code. It then loads purchase GST tax rates into cbTaxPerHsn.
        /// </summary>
        private void fillHsnCodes()
        {
            SQL = " Select HsnName, HsnCode from mHsn Order By HsnName ";
            dtHsn = SelectionQuery(SQL);
            cbHsn.Items.Clear();
            for (int i = 0; i < dtHsn.Rows.Count; i++)
                cbHsn.Items.Add(dtHsn.Rows[i].ItemArray.GetValue(0).ToString());
            // Rates are filtered to the current company unless JointMastersReqrd is exactly the
            // string "False". In that case rates from every company are listed.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxPer from mTax Where TaxType='Purchase' and TaxName like '%GST%' ";
            else
                SQL = " Select TaxPer from mTax Where TaxType='Purchase' and TaxName like '%GST%' and CompId='" +
                      GeneralClass.CompID + "' ";
            DataTable dtTaxPer = GeneralClass.SelectionQuery(SQL);
            cbTaxPerHsn.Items.Clear();
            // The first rate is preselected when any exist. An empty result leaves the combo with
            // no items.
            if (dtTaxPer.Rows.Count > 0)
            {
                for (int i = 0; i < dtTaxPer.Rows.Count; i++)
                    cbTaxPerHsn.Items.Add(dtTaxPer.Rows[i]["TaxPer"].ToString());
                cbTaxPerHsn.SelectedIndex = 0;
            }
        }

        private void cbGstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter on the GST type always preselects the second registration type, index 1,
                // before moving focus to that combo.
                cbGstRegType.SelectedIndex = 1;
                cbGstRegType.Focus();
            }
        }

        private void cbGstRegType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpVoucherDate.Focus();
        }

        private void cbTaxPerHsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbHsn.Focus();
        }

        /// <summary>
        /// Enter on the HSN combo adds one split line for the ledger selected in dgvHsnList, using
        /// the amount, tax rate and HSN typed in. It then totals all split lines to decide where
        /// focus goes next.
        /// </summary>
        private void cbHsn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                ValidationInHsnRowAdd();
                string HsnCd = "";
                // The HSN code is looked up by exact name match in dtHsn. A blank HSN leaves the
                // code empty. First throws if the typed text matches no loaded name.
                if (!String.IsNullOrEmpty(cbHsn.Text.Trim()))
                    HsnCd =
                        dtHsn.AsEnumerable()
                            .Where(r => r["HsnName"].ToString() == cbHsn.Text)
                            .Select(d => d["HsnCode"].ToString())
                            .First();

                dgvHsnAdded.Rows.Add();
                // Column 0 of the HSN ledger list holds the ledger name and column 5 holds its
                // code. Both are copied into the new split row.
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcLedger"].Value =
                    dgvHsnList.CurrentRow.Cells[0].Value.ToString();
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcLedgAmount"].Value = txtHsnAmt.Text;
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcTaxPerHsn"].Value = cbTaxPerHsn.Text;
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcLedgCode"].Value =
                    dgvHsnList.CurrentRow.Cells[5].Value.ToString();
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcHsn"].Value = cbHsn.Text;
                dgvHsnAdded.Rows[dgvHsnAdded.RowCount - 1].Cells["DcHsnCode"].Value = HsnCd;

                // Sums every split amount, counting empty cells as 0. If the sum is below
                // txtTotalCr, the remainder is prefilled for the next line. For example, a total
                // of 1000 with lines of 600 leaves 400 in txtHsnAmt. Once the sum reaches or
                // passes the total, focus moves to btnProceedHsn.
                decimal hsnSplitTotal = 0;
                for (int i = 0; i < dgvHsnAdded.RowCount; i++)
                {
                    hsnSplitTotal = hsnSplitTotal + Convert.ToDecimal(dgvHsnAdded.Rows[i].Cells["DcLedgAmount"].Value);
                }
                if (hsnSplitTotal < Convert.ToDecimal(txtTotalCr.Text))
                {
                    txtHsnAmt.Text = (Convert.ToDecimal(txtTotalCr.Text) - hsnSplitTotal).ToString();
                    txtHsnAmt.Focus();
                }
                else
                    btnProceedHsn.Focus();
            }
        }
        /// <summary>
        /// Moving to another cell starts a fresh type-ahead search, so letters typed earlier do not
        /// carry into the new column.
        /// </summary>
        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }
        /// <summary>
        /// Each key press is added to searchvalue. The first row whose current-column text contains
        /// the whole accumulated string, ignoring case, is selected and scrolled to the top. Typing
        /// 'a' then 'b' searches for "ab". Any error, such as an empty cell in that column, is
        /// shown in a message box.
        /// </summary>
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow row in dgvList.Rows)
                {
                    if (row.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(
                        searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void txtSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpVoucherDate.Focus();
            // Only digits and control keys such as Backspace reach the box. All other characters
            // are marked handled and dropped.
            if (!(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
                e.Handled = true;
        }
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            // fillSeries runs on every key down in the serial box, not only on Enter.
            fillSeries();
        }
        /// <summary>
        /// For TPT companies, entering a pending-bill cell shows extra details of that bill in
        /// lblAdvance. The label is cleared first, so it stays blank for other company types, for
        /// cases with no match, and when the lookup throws.
        /// </summary>
        private void dgvDuePending_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            lblAdvance.Text = "";
            if (GeneralClass.CompType == "TPT")
            {
                try
                {
                    // The party's TptType decides which lookup applies. Comparisons trim it and
                    // convert it to upper case, so "broker " and "BROKER" match the same way.
                    string DebtorOrCreditor = GeneralClass.FindCode("Select TptType from mLedger Where LdgCode='" + Convert.ToString(CodeParty).Replace("'", "''") + "' ", "mLedger");
                    DataTable dtTotal;
                    string bookingNo;
                    // For Logistics, brokers get their advance from the challan view. That advance
                    // is the sum of the vehicle advance, the cash advance and the fuel paid, shown
                    // with vehicle and destination. Consignees get the booking number linked to
                    // the docket.
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        if (DebtorOrCreditor.Trim().ToUpper().CompareTo("BROKER") == 0)
                        {
                            SQL = " Select tSchAdvanceVeh+tSchAdvanceVehCash+tSchFeulPaid as Advance, Vehicle, ToStn from V_TptDocChallanRep Where tSchChallanNo='" + dgvDuePending.CurrentRow.Cells[0].Value.ToString().Replace("'", "''") + "' and CompId='" +
                                  GeneralClass.CompID + "' ";

                            dtTotal = GeneralClass.SelectionQuery(SQL);
                            lblAdvance.Text = "Advance : " + dtTotal.Rows[0]["Advance"].ToString() + ", " + "Vehicle : " +
                                              dtTotal.Rows[0]["Vehicle"].ToString() + ", " + "To : " +
                                              dtTotal.Rows[0]["ToStn"].ToString();
                        }
                        else if (DebtorOrCreditor.Trim().ToUpper().CompareTo("CONSIGNEE") == 0)
                        {
                            bookingNo = GeneralClass.FindCode(" Select DorBookingNo from tptBookingRecvdDocketDelvDet Where DorUrNo='" + dgvDuePending.CurrentRow.Cells[0].Value.ToString().Replace("'", "''") + "' and CompId='" +
                                  GeneralClass.CompID + "' ", "tptBookingRecvdDocketDelvDet");
                            lblAdvance.Text = "Booking No. : " + bookingNo.ToString();
                        }
                    }
                    else if (dgvDuePending.CurrentRow.Cells[0].Value.ToString().StartsWith("B"))
                    {
                        if (DebtorOrCreditor.Trim().ToUpper().CompareTo("BROKER") == 0 ||

                            DebtorOrCreditor.Trim().ToUpper().CompareTo("VEHICLE") == 0)
                        {
                            SQL =
                                "Select AdvancePaid, BookingNo, Vehicle, ToStn from V_TptBooking Where BookingNo='" + dgvDuePending.CurrentRow.Cells[0].Value.ToString().Replace("'", "''") +
                                "' and CompId='" + GeneralClass.CompID + "' ";
                            dtTotal = GeneralClass.SelectionQuery(SQL);
                            lblAdvance.Text = "Advance : " + dtTotal.Rows[0][0].ToString() + ", \t\t Vehicle : " +
                                              dtTotal.Rows[0]["Vehicle"].ToString() + "," + " To :  " +
                                              dtTotal.Rows[0]["ToStn"].ToString();
                        }
                        
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void dgvDuePending_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Next is Page Down. It jumps straight to btnProceed from the pending list.
            if (e.KeyData == Keys.Next)
                btnProceed.Focus();
        }
        /// <summary>
        /// Enter in the pending grid moves one bill into the current row of dgvDueSelected. It
        /// adjusts the lesser of the bill's amount and what is left to match, then either opens a
        /// new "Adj Ref" row or finishes the matching.
        /// </summary>
        private void dgvDuePending_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The amount to match starts from column 5 of the voucher's first line when
                    // that is non-zero, and from column 4 otherwise.
                    if (Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value) != 0)
                        AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value);
                    else
                        AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value);

                    // Amounts already matched in every selected row except the last are taken off.
                    // The last row is the one being filled now.
                    if (dgvDueSelected.Rows.Count > 1)
                    {
                        for (int i = 0; i < dgvDueSelected.Rows.Count - 1; i++)
                        {
                            AmtForAdjst = AmtForAdjst - Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value);
                        }
                    }
                    // The bill taken is the row just above the current one, or row 0 when the
                    // current row is the first.
                    int rn = 0;
                    if (dgvDuePending.CurrentRow.Index > 0)
                        rn = dgvDuePending.CurrentRow.Index - 1;

                    //select the current row value in pending and update into selected grid
                    dgvDueSelected.CurrentRow.Cells[1].Value = dgvDuePending.Rows[rn].Cells[0].Value;
                    dgvDueSelected.CurrentRow.Cells[2].Value = dgvDuePending.Rows[rn].Cells[2].Value;
                    // Only as much as is still left is matched. With 700 left, a bill of 900 is
                    // matched for 700 and a bill of 500 is matched for 500, leaving 200.
                    if (Convert.ToDecimal(dgvDuePending.Rows[rn].Cells[4].Value) <= AmtForAdjst)
                        dgvDueSelected.CurrentRow.Cells[3].Value = dgvDuePending.Rows[rn].Cells[4].Value;
                    else
                        dgvDueSelected.CurrentRow.Cells[3].Value = AmtForAdjst;

                    AmtForAdjst = AmtForAdjst - Convert.ToDecimal(dgvDueSelected.CurrentRow.Cells[3].Value);

                    dgvDueSelected.CurrentRow.Cells[4].Value = dgvDuePending.Rows[rn].Cells[5].Value;

                    // The bill is removed from the pending list so it cannot be matched twice.
                    dgvDuePending.Rows.RemoveAt(rn);

                    dgvDueSelected.Focus();
                    // The type and reference cells of the filled row are locked so the moved bill
                    // is not retyped.
                    dgvDueSelected.CurrentRow.Cells[0].ReadOnly = true;
                    dgvDueSelected.CurrentRow.Cells[1].ReadOnly = true;
                    // While any amount remains, a new "Adj Ref" row is started and focus goes back
                    // to the pending list. At 0 or below, AdjustProcessCompleted runs.
                    if (AmtForAdjst > 0)
                    {
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.CurrentCell = dgvDueSelected.Rows[dgvDueSelected.RowCount - 1].Cells[0];
                        dgvDueSelected.CurrentCell.Value = "Adj Ref";
                        dgvDuePending.Focus();
                    }
                    else
                    {
                        AdjustProcessCompleted();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Enter in the selected-bills grid acts on the reference type in column 0 of the current
        /// row. That type can be "Adj Ref", "New Ref", "Clear" or "Done". Errors, including a
        /// current row with no type, are silently ignored.
        /// </summary>
        private void dgvDueSelected_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    // Totals column 3 over all rows, skipping empty cells. The total is compared
                    // with DrAmt to tell whether the voucher is fully matched.
                    decimal Amt = 0;
                    for (int i = 0; i < dgvDueSelected.Rows.Count; i++)
                    {
                        if (dgvDueSelected.Rows[i].Cells[3].Value != null)
                            Amt = Amt + Convert.ToDecimal(dgvDueSelected.Rows[i].Cells[3].Value);
                    }
                    // "Clear" is handled before the total check. The grid is reset to one row
                    // whose type is the combo's first item, so the branches below read that new
                    // value.
                    if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                    {
                        dgvDueSelected.Rows.Clear();
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.Focus();
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvDueSelected.CurrentRow.Cells[0];
                        cell.Value = cell.Items[0].ToString();
                    }

                    // A full match with more than one row goes straight to btnProceed, whatever
                    // the current row's type.
                    if (Amt == DrAmt && dgvDueSelected.Rows.Count > 1)
                        btnProceed.Focus();
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString() == "Adj Ref")
                    {
                        dgvDuePending.Visible = true;
                        // The pending list is loaded only when matching starts on the first row.
                        // Later rows reuse the list minus the bills already moved.
                        if (dgvDueSelected.CurrentRow.Index == 0)
                            fillDueList();

                        dgvDuePending.Focus();
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "New Ref")
                    {
                        // A new reference uses the manual voucher number and the voucher date in
                        // dd/MM/yyyy form. Its amount is AmtForAdjst when non-zero; otherwise the
                        // amount column is left editable.
                        dgvDueSelected.CurrentRow.Cells[1].Value = txtVouNoManual.Text;
                        dgvDueSelected.CurrentRow.Cells[2].Value = dtpVoucherDate.Value.ToString("dd/MM/yyyy");
                        if (AmtForAdjst != 0) dgvDueSelected.CurrentRow.Cells[3].Value = AmtForAdjst.ToString();
                        else dgvDueSelected.Columns[3].ReadOnly = false;
                        // The new reference takes the side opposite to the voucher's first line:
                        // Dr gives Cr, and anything else gives Dr.
                        if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                            dgvDueSelected.CurrentRow.Cells[4].Value = "Cr";
                        else dgvDueSelected.CurrentRow.Cells[4].Value = "Dr";
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                    {
                        dgvDueSelected.Rows.Clear();
                        dgvDueSelected.Rows.Add();
                        dgvDueSelected.Focus();
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) dgvDueSelected.CurrentRow.Cells[0];
                        cell.Value = cell.Items[0].ToString();
                    }
                    else if (dgvDueSelected.CurrentRow.Cells[0].Value.ToString().Trim() == "Done")
                    {
                        btnProceed.Focus();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enter in the cheque number box checks for a duplicate cheque, unless the box is blank,
        /// says NEFT, or duplicates are allowed in GeneralClass. With no duplicate, focus moves to
        /// the cheque date. With a duplicate, a warning shows and focus stays in the box.
        /// </summary>
        private void txtChNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    if (txtChNo.Text.Trim() != "" && txtChNo.Text.Trim().ToUpper() != "NEFT")
                    {
                        if (!GeneralClass.DuplicateChequeNosInVouchers)
                        {
                            bool duplicateFound;
                            // Receipts are checked only against the same party's ledger, taken
                            // from column 6 of the first line, and only among uncancelled receipts
                            // with other numbers. Payments are checked across the company and
                            // financial year for any party.
                            if (cbVoucherType.Text == "Receipt")
                                SQL = " Select RecChNo from vReceipt Where RecLdgCode='" +
                                      dgv1.Rows[0].Cells[6].Value.ToString().Replace("'", "''")
                                      + "' and CompID='" + GeneralClass.CompID + "'  and RecCancel=0 and RecChNo='" +
                                      txtChNo.Text.Replace("'", "''")
                                      + "' and RecNo != '" + txtVoucherNo.Text.Replace("'", "''") + "' ";
                            else if (cbVoucherType.Text == "Payment")
                                SQL = " Select PayChNo from vPayment Where CompID='" + GeneralClass.CompID + "' "
                                      + " and FnYrCode='" + GeneralClass.FnYrCode +
                                      "'  and PayCancel=0 and PayChNo='"
                                      + txtChNo.Text.Replace("'", "''") + "' and PayNo != '" + txtVoucherNo.Text.Replace("'", "''") + "' ";

                            // Voucher types other than Receipt and Payment have no duplicate
                            // query, so they are not checked.
                            duplicateFound = (cbVoucherType.Text == "Receipt" || cbVoucherType.Text == "Payment") &&
                                  GeneralClass.DataCheck(SQL);
                            if (duplicateFound)
                            {
                                if (cbVoucherType.Text == "Receipt")
                                    MessageBox.Show("This Cheque No. is Already Entered In Selected Party ", "Warning",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                else if (cbVoucherType.Text == "Payment")
                                {
                                    MessageBox.Show("Cheque with This Cheque No. is Already Paid",
                                                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                                dtpChDate.Focus();
                        }
                        else
                            dtpChDate.Focus();
                    }
                    else
                        dtpChDate.Focus();
                }
                catch (Exception ex)
                {
                }
            }
        }

        # endregion

        #region Public Variables
        /// <summary>
        /// These fields are static, so every instance of frmVoucherEntry shares them and their
        /// values outlive a single form.
        /// </summary>
        private static decimal DrTotal = 0;
        private static decimal CrTotal = 0;
        private static string BalType = "";
        /// <summary>
        /// AmtForAdjst holds the amount still left to match against bills. dgvDuePending_KeyPress
        /// recomputes it on every Enter and lowers it as each bill is taken. The "New Ref" branch
        /// of dgvDueSelected_PreviewKeyDown reads it.
        /// </summary>
        private static decimal AmtForAdjst = 0;
        private static string AcGroupName = string.Empty;
        #endregion
    }

}
