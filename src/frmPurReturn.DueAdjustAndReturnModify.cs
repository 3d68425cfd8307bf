/*
 * Handles the adjustment, printing and modification side of a purchase return form. When a return
 * is saved, its grand total is split across the party's open bills. Pressing Enter on an "Adj Ref"
 * row loads those bills into dgvDuesList through fillDueList. Enter on a bill there copies it into
 * dgvDueAdjustList and lowers the running remainder Amtt. btnSave_Click then deletes and rewrites
 * that return's rows in tParLedgBillAdjust. StatusCheck is false when saving and true when
 * updating, and it changes both the due queries and what happens after saving; ModifyPurRet and
 * ModifyPurRetDetail rewrite an existing return inside the transaction OlTrSave.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using System.Text.RegularExpressions;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form, ICommon
    {
        #region

        private ComboBox cbAgainstInward;
        private TextBox txtSno;
        private DateTimePicker dtpInvoiceDate;
        private TextBox txtInvoiceNo;
        private TextBox txtRemarks;
        private TextBox txtWayBill;
        private DateTimePicker dtpLRDate;
        private DateTimePicker dtpChallanDate;
        private TextBox txtChallanNo;
        private TextBox txtLRNo;
        private TextBox txtWeight;
        private TextBox txtCase;
        private DateTimePicker dtpPurRetDate;
        private TextBox txtPurRetNo;
        private DataGridView dgv1;
        private TextBox txtDiscountBill;
        private TextBox txtDiscountPer;
        private TextBox txtExcise;
        private TextBox txtRound;
        private ComboBox cbTax;
        private TextBox txtMisc;
        private TextBox txtFreight;
        private TextBox txtOther;
        private TextBox txtTax;
        private TextBox txtTotalAmount;
        private TextBox txtGrand;
        private DataGridView dgvList;
        private DataGridViewTextBoxColumn Value;
        private TextBox txtInwardNo;
        private DataGridView dgvSerialNoS;
        private Panel panelPrint;
        private ComboBox cbPrintFormat;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;

        #endregion
        private Panel pnlDuesAdjustment;
        private Button btnSave;
        private DataGridView dgvDuesList;
        private DataGridViewTextBoxColumn DueDate;
        private PMGrid dgvDueAdjustList;
        private DataGridViewTextBoxColumn DcTax;

        /// <summary>
        /// Amount the adjustment rows must add up to before Enter jumps to Save; fillDueList sets
        /// it to the grand total.
        /// </summary>
        private decimal DrAmt = 0;
        /// <summary>
        /// Remaining amount still to be spread over bills. It is static, so every open instance of
        /// this form shares one value. It is reset to the grand total in fillDueList, on "Clear"
        /// and on each key press in dgvDuesList, and it shrinks as bills are picked.
        /// </summary>
        private static decimal Amtt = 0;

        private void dgvSerialNoS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 works as a delete button: a click on any cell in it removes the whole
            // current row.
            if (dgvSerialNoS.CurrentCell.ColumnIndex == 4)
            {
                dgvSerialNoS.Rows.RemoveAt(dgvSerialNoS.CurrentRow.Index);
            }
        }


        #region print

        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.Database Db;
            CrystalDecisions.CrystalReports.Engine.Tables Tbls;
            //Variables for Passing Parameters to Report Table

            CrystalDecisions.Shared.ConnectionInfo Cinfo = new CrystalDecisions.Shared.ConnectionInfo();
            // Connection details are built on every key press and later applied to each table in
            // the loaded report, so the report logs on with the application's own database
            // settings.
            Cinfo.ServerName = GeneralClass.ServerNameReport;
            Cinfo.DatabaseName = GeneralClass.DataBaseName;
            Cinfo.UserID = GeneralClass.DataBaseUser;
            Cinfo.Password = GeneralClass.DataBasePassword;

            if (e.KeyChar == (char)Keys.Enter)
            {
                // Picks the return number to report: the current return when the list grid is
                // hidden, otherwise the first cell of the selected list row. With the list shown
                // but no row selected, nothing is printed.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtPurRetNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        {
                            // Preview only sets the shared values in GeneralClass and opens
                            // RptPurReturn as a child of the same MDI parent; no report is loaded
                            // here.
                            GeneralClass.RepVoucName = "Pur Return";
                            RptPurReturn Repwin = new RptPurReturn();
                            Repwin.MdiParent = this.MdiParent;
                            Repwin.Show();
                        }
                        break;

                    case "Print":
                        {
                            string PrintQuery;
                            PrintQuery = "";
                            // The dialog is bound to printDocument1, so the printer the user picks
                            // can be read back from its PrinterSettings.
                            this.printDialog1.Document = this.printDocument1;
                            //execute the print dialog and get result.
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                PrintQuery = "'ORIGINAL'";
                                //execute print job
                                string printerName = printDocument1.PrinterSettings.PrinterName;
                                ReportDocument cryRpt = new ReportDocument();
                                string ReportPath = Application.StartupPath + @"\PurchaseReturn.rpt";
                                // The report is loaded by its bare file name, which is resolved
                                // against the process's current directory.
                                cryRpt.Load("PurchaseReturn.rpt");
                                // The single quotes make 'ORIGINAL' a string literal in the
                                // Crystal formula.
                                cryRpt.DataDefinition.FormulaFields["PrintType"].Text = PrintQuery;
                                // Pass values to report table
                                Db = cryRpt.Database;
                                Tbls = Db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table Tbl in Tbls)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo Tinfo = Tbl.LogOnInfo;
                                    Tinfo.ConnectionInfo = Cinfo;
                                    Tbl.ApplyLogOnInfo(Tinfo);
                                }
                                // The selection formula keeps only the rows of the chosen return
                                // number, which is placed between single quotes.
                                cryRpt.RecordSelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + GeneralClass.repvar + "' ";
                                cryRpt.PrintOptions.PrinterName = printerName;
                                // Prints one collated copy; a start and end page of 0 mean all
                                // pages.
                                cryRpt.PrintToPrinter(1, true, 0, 0);

                            }
                        }
                        break;

                    case "Create Pdf":
                        {
                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.Filter = "PDF Files (*.pdf), | *.pdf";
                            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                            {

                                ReportDocument cryRpt = new ReportDocument();
                                string ReportPath = Application.StartupPath + @"\PurchaseReturn.rpt";
                                cryRpt.Load("PurchaseReturn.rpt");
                                // Pass values to report table
                                Db = cryRpt.Database;
                                Tbls = Db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table Tbl in Tbls)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo Tinfo = Tbl.LogOnInfo;
                                    Tinfo.ConnectionInfo = Cinfo;
                                    Tbl.ApplyLogOnInfo(Tinfo);
                                }
                                cryRpt.RecordSelectionFormula = "{V_PurRetRep.PrtPurRetNo}='" + GeneralClass.repvar + "' ";
                                // Exports the same filtered report to the chosen path as PDF and
                                // then disposes the report document.
                                cryRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, saveFileDialog1.FileName); cryRpt.Dispose();
                                MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;

                    default:
                        {
                        }
                        break;

                }
            }
        }
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            // The form is reset only when StatusCheck is false and the list grid is hidden. An
            // existing return being modified, or a list being browsed, stays on screen.
            panelPrint.Visible = false;
            if ((!StatusCheck) && (dgvList.Visible == false))
                FormReset();
        }

        #endregion

        private void dgvDueAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Down (Keys.Next) skips straight to Save.
            if (e.KeyData == Keys.Next)
                btnSave.Focus();
        }

        private void dgvDueAdjustList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                // On Enter, the action chosen in column 0 of the current row decides what happens
                // next. Any exception in this handler is swallowed, so a bad amount or empty cell
                // simply does nothing.
                if (e.KeyData == Keys.Return)
                {
                    // Adds up column 3, the adjusted amounts, across every row; empty cells are
                    // skipped.
                    decimal AdjTotal = 0;
                    for (int i = 0; i < dgvDueAdjustList.Rows.Count; i++)
                    {
                        if (dgvDueAdjustList.Rows[i].Cells[3].Value != null)
                            AdjTotal = AdjTotal + Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
                    }

                    // Moves to Save only once the adjustments equal DrAmt and more than one row
                    // exists. For example, with a grand total of 1000 and rows of 600 and 400, the
                    // sum is 1000 and focus goes to Save.
                    if (AdjTotal == DrAmt && dgvDueAdjustList.Rows.Count > 1)
                        btnSave.Focus();
                    else if ((dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString()=="Adj Ref"))
                    {
                        // The bill list is filled only from the first row. Later "Adj Ref" rows
                        // reuse the list already shown, from which earlier picks have been
                        // removed.
                        dgvDuesList.Visible = true;
                        if (dgvDueAdjustList.CurrentRow.Index == 0)
                            fillDueList();
                        dgvDuesList.Focus();

                    }
                    else
                    {
                        if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "New Ref")
                        {
                            // "New Ref" records this return itself as the reference, using its
                            // number and date.
                            dgvDueAdjustList.CurrentRow.Cells[1].Value = txtPurRetNo.Text;
                            dgvDueAdjustList.CurrentRow.Cells[2].Value = dtpPurRetDate.Value.ToString("dd/MM/yyyy");

                            // Fills in the remaining amount. When nothing remains, column 3 is
                            // left editable so an amount can be typed.
                            if (Amtt != 0)
                                dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt.ToString();
                            else
                                dgvDueAdjustList.Columns[3].ReadOnly = false;

                            // The side is the opposite of column 1 in dgv1's first row: "Dr" there
                            // gives "Cr", anything else gives "Dr".
                            if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr")==0)
                                dgvDueAdjustList.CurrentRow.Cells[4].Value = "Cr";
                            else
                                dgvDueAdjustList.CurrentRow.Cells[4].Value = "Dr";
                        }
                        else if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "Clear")
                        {
                            // "Clear" leaves a single fresh row, sets its combo to the first item
                            // and restores the full grand total as the amount to adjust.
                            dgvDueAdjustList.Rows.Clear();
                            dgvDueAdjustList.Rows.Add();
                            dgvDueAdjustList.Focus();
                            var cb = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                            cb.Value = cb.Items[0].ToString();

                            Amtt = Convert.ToDecimal(txtGrand.Text);
                        }
                        else if (dgvDueAdjustList.CurrentRow.Cells[0].Value.ToString().Trim() == "Done")
                        {
                            btnSave.Focus();
                        }
                    }
                }
            }
            catch
            {

            }

        }
        /// <summary>
        /// Loads the party's bills that still have a positive balance into dgvDuesList and resets
        /// DrAmt and Amtt to the grand total. Each call appends rows to the grid without clearing
        /// it first.
        /// </summary>
        private void fillDueList()
        {
            // Due dates for every ledger row with a credit, across all parties. They are matched
            // to each open bill by invoice number further down.
            SQL = " Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 Order By PlaLdgCode ";
            dtPurDueDates = GeneralClass.SelectionQuery(SQL);

            // When updating, each query gains PlaTranNo != ?, so rows recorded under this return's
            // own number are left out of the balances.
            if (StatusCheck==false)
            {
                // Non-TPT companies and the Logistics subtype group ledger rows by invoice:
                // earliest date, largest bill amount, and credit minus debit as the balance. The
                // other branch joins tptBookingRegister and uses Freight plus LabourVeh as the
                // bill amount. Both keep only balances above zero.
                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType=="Logistics")
                    this.SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode=? and CompId=?  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                else
                    this.SQL = " Select BookingNo, BookingDate, BookingDate,(Freight+LabourVeh) as BillAmount,(SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode=? and CompId=? group by PlaInvoiceNo, BookingNo,BookingDate, Freight,LabourVeh  having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 ";
            }
            else
            {
                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType=="Logistics")
                    this.SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode=? and  PlaTranNo!=? and CompId=?  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                else
                    this.SQL = " Select BookingNo, BookingDate, BookingDate,(Freight+LabourVeh) as BillAmount,(SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode=? and PlaTranNo!=? and CompId=?  group by PlaInvoiceNo, BookingNo,BookingDate,  Freight,LabourVeh having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 ";
            }

            DataTable dtDueList = new DataTable();
            // OleDb binds ? markers by position, so the values must follow the marker order:
            // party, then the return number when updating, then company.
            if (StatusCheck == false)
                dtDueList = SelectWithParameters(SQL, CodeParty ?? "", GeneralClass.CompID ?? "");
            else
                dtDueList = SelectWithParameters(SQL, CodeParty ?? "", txtPurRetNo.Text, GeneralClass.CompID ?? "");

            // Attaches to each bill the due date of the first dtPurDueDates row with the same
            // invoice number. First throws when no row matches, and the handler's catch then ends
            // the load.
            dtDueList.Columns.Add("DueDate", typeof(DateTime));

            foreach (DataRow dr in dtDueList.Rows)
            {
                dr["DueDate"] = dtPurDueDates.AsEnumerable().Where(r => dr["PlaInvoiceNo"].ToString() == r["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();
            }

            DrAmt = 0;
            // Convert.ToDecimal throws if the grand total box is empty or not numeric.
            DrAmt = Convert.ToDecimal(txtGrand.Text);
            Amtt = Convert.ToDecimal(txtGrand.Text);

            if (dtDueList.Rows.Count > 0)
            {
                for (int i = 0; i < dtDueList.Rows.Count; i++)
                {
                    // Column layout: 0 bill or booking number, 1 bill date, 2 due date, 3 bill
                    // amount, 4 balance, 5 side, 6 the bill number again.
                    dgvDuesList.Rows.Add();
                    dgvDuesList.Rows[i].Cells[0].Value = dtDueList.Rows[i][0].ToString();

                    // Dates are padded by hand into dd/MM/yyyy, so day 5 of month 3 becomes "05"
                    // and "03".
                    DateTime d = Convert.ToDateTime(dtDueList.Rows[i][1]);
                    string day = d.Day.ToString();
                    string month = d.Month.ToString();

                    if (d.Day.ToString().Length == 1)
                        day = "0" + day;

                    if (d.Month.ToString().Length == 1)
                        month = "0" + month;

                    dgvDuesList.Rows[i].Cells[1].Value = day + "/" + month + "/" + d.Year;

                    // For TPT companies other than Logistics, d is not replaced, so the due date
                    // column repeats the booking date.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType=="Logistics")
                        d = Convert.ToDateTime(dtDueList.Rows[i]["DueDate"]);

                    day = d.Day.ToString();
                    month = d.Month.ToString();

                    if (d.Day.ToString().Length == 1)
                        day = "0" + day;

                    if (d.Month.ToString().Length == 1)
                        month = "0" + month;

                    dgvDuesList.Rows[i].Cells[2].Value = day + "/" + month + "/" + d.Year;

                    dgvDuesList.Rows[i].Cells[3].Value = dtDueList.Rows[i]["BillAmount"].ToString();
                    dgvDuesList.Rows[i].Cells[4].Value = dtDueList.Rows[i]["Balance"];
                    decimal Balance = Convert.ToDecimal(dtDueList.Rows[i]["Balance"]);
                    // Every query keeps only balances above zero, so each row loaded here is
                    // marked "Cr".
                    if (Balance > 0)
                        dgvDuesList.Rows[i].Cells[5].Value = "Cr";
                    else
                        dgvDuesList.Rows[i].Cells[5].Value = "Dr";

                    dgvDuesList.Rows[i].Cells[6].Value = dtDueList.Rows[i][0].ToString();
                }
                // A blank row follows the last bill. The key-press handler reads the row above the
                // current one, so after Enter moves the selection down, the last real bill is
                // still reachable.
                dgvDuesList.Rows.Add();
            }
        }

        private void dgvDuesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next)
                btnSave.Focus();
        }

        private void dgvDuesList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Recomputes the remainder as the grand total minus the amounts in every
                // adjustment row except the last, which is the row being filled. For example, with
                // 1000 in total and an earlier row of 600, Amtt becomes 400.
                Amtt = Convert.ToDecimal(txtGrand.Text);
                if (dgvDueAdjustList.Rows.Count > 1)
                {
                    for (int i = 0; i < dgvDueAdjustList.Rows.Count - 1; i++)
                    {
                        Amtt -= Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
                    }
                }

                // Uses the row above the current one; on the first row it uses that row itself.
                int index = 0;
                if (dgvDuesList.CurrentRow.Index > 0)
                    index = dgvDuesList.CurrentRow.Index - 1;

                if (e.KeyChar == (char)Keys.Enter)
                {
                    dgvDueAdjustList.CurrentRow.Cells[1].Value = dgvDuesList.Rows[index].Cells[0].Value;
                    dgvDueAdjustList.CurrentRow.Cells[2].Value = dgvDuesList.Rows[index].Cells[2].Value;

                    // Adjusts the smaller of the bill balance and the remainder. With a balance of
                    // 250 and Amtt of 400, 250 is taken and 150 remains. With a balance of 700,
                    // 400 is taken and nothing remains.
                    if (Convert.ToDecimal(dgvDuesList.Rows[index].Cells[4].Value) <= Amtt)
                        dgvDueAdjustList.CurrentRow.Cells[3].Value = dgvDuesList.Rows[index].Cells[4].Value;
                    else
                        dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt;

                    Amtt = Amtt - Convert.ToDecimal(dgvDueAdjustList.CurrentRow.Cells[3].Value);
                    dgvDueAdjustList.CurrentRow.Cells[4].Value = dgvDuesList.Rows[index].Cells[5].Value;

                    // The chosen bill is removed from the list so it cannot be picked twice.
                    dgvDuesList.Rows.RemoveAt(index);

                    // A new adjustment row is added only while money remains; at zero, the user
                    // goes on to Save.
                    if (Amtt > 0)
                        dgvDueAdjustList.Rows.Add();

                    dgvDueAdjustList.Focus();
                    // The action and reference cells of a filled row are locked so the picked bill
                    // stays as it is.
                    dgvDueAdjustList.CurrentRow.Cells[0].ReadOnly = true;
                    dgvDueAdjustList.CurrentRow.Cells[1].ReadOnly = true;
                }

            }
            catch (Exception)
            {

            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty amount in the first row raises the warning message instead of saving.
                if (dgvDueAdjustList.Rows[0].Cells[3].Value != null)
                {
                    if (dgvDueAdjustList.Rows.Count > 0)
                    {
                        // Every adjustment row of this return in the current company and year is
                        // deleted first, so saving replaces the earlier rows rather than adding to
                        // them.
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                        ExecuteWithParameters(SQL, txtPurRetNo.Text, GeneralClass.CompID ?? "", GeneralClass.FnYrCode ?? "");
                        AcTranType = "Purchase Return";

                        for (int i = 0; i < dgvDueAdjustList.Rows.Count; i++)
                        {
                            // Convert.ToDecimal turns a null cell into 0, so blank rows and zero
                            // amounts are not written.
                            if (Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value) > 0)
                            {
                                // Only "New Ref" rows carry the grand total; every other row
                                // stores 0 here.
                                float Grand = 0;
                                if (dgvDueAdjustList.Rows[i].Cells[0].Value.ToString().Trim().Equals("New Ref"))
                                    Grand = Convert.ToSingle(txtGrand.Text);
                                DateTime day = Convert.ToDateTime(dgvDueAdjustList.Rows[i].Cells[2].Value);

                                // The insert depends on the table's column order. Two columns get
                                // literal zeros, and the 13 ? markers take the 13 values below in
                                // that order.
                                SQL = " Insert into tParLedgBillAdjust values (?,?,?, ?, '" + 0 + "',?,?,  " + 0 + ", ?,?, ?,?,?,   ?,? )";
                                ExecuteWithParameters(SQL,
                                    GeneralClass.CompID ?? "",
                                    AcTranType,
                                    CodeParty ?? "",
                                    Convert.ToString(dgvDueAdjustList.Rows[i].Cells[1].Value),
                                    txtPurRetNo.Text,
                                    dtpPurRetDate.Value.ToString("yyyy-MM-dd"),
                                    Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value),
                                    Convert.ToString(dgvDueAdjustList.Rows[i].Cells[5].Value),
                                    Convert.ToString(dgvDueAdjustList.Rows[i].Cells[0].Value),
                                    day.ToString("yyyy-MM-dd"),
                                    GeneralClass.FnYrCode ?? "",
                                    Grand,
                                    Convert.ToDateTime(dgvDueAdjustList.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd"));
                            }
                        }
                        // A new return hides the panel, prints and resets the form; an update only
                        // confirms and resets.
                        if (StatusCheck == false)
                        {
                            MessageBox.Show(this.Text + " Saved", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            pnlDuesAdjustment.Visible = false;
                            PRINT();
                            FormReset();
                        }
                        else
                        {
                            MessageBox.Show(this.Text + " Updated", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            FormReset();
                        }
                    }
                }
                else
                    throw new Exception("Please Do Adjustment Properly");
            }
            catch (Exception ex)
            {
                // Any failure while saving, including the warning for an empty first amount,
                // appears as a message box instead of escaping the handler.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataTable SelectWithParameters(string query, params object[] values)
        {
            DataTable dt = new DataTable();
            using (OleDbCommand cmd = new OleDbCommand(query, GeneralClass.con))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                    da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Opens the shared connection only if it is closed, and closes it only in that case. A
        /// caller's connection that is already open stays open even when the command fails.
        /// </summary>
        private void ExecuteWithParameters(string query, params object[] values)
        {
            using (OleDbCommand cmd = new OleDbCommand(query, GeneralClass.con))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                bool opened = false;
                if (GeneralClass.con.State != ConnectionState.Open)
                {
                    GeneralClass.con.Open();
                    opened = true;
                }
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    if (opened)
                        GeneralClass.con.Close();
                }
            }
        }

        private void txtSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the return date. Any character that is neither a digit nor a
            // control key is dropped, so keys like Backspace still work.
            if (e.KeyChar == (char)Keys.Enter)
                dtpPurRetDate.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// On Enter, builds the return number from the company's "Purchase Return" series for the
        /// current year, using the prefix, suffix and digit count plus the typed serial number.
        /// </summary>
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries Where type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dt = new DataTable();
                    dt = SelectionQuery(SQL);
                    txtPurRetNo.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                }
                catch (Exception)
                {
                    // Any failure, such as no series row or a serial that is empty or not a
                    // number, shows this message.
                    MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Works out whether the tax is local or central, then rewrites the party ledger and the
        /// return header through OlTrSave. GeneralClass.con must be open and OlTrSave begun on it
        /// before this is called.
        /// </summary>
        private void ModifyPurRet()
        {
            string VATMode = "VAT";
            string GSTMode = "";

            // Under VAT, the first three characters of the first row's DcTax (for PROD companies)
            // or of cbTax are compared with "VAT": a match means Local, anything else Central.
            // Substring throws if the text is shorter than three characters. Otherwise the
            // company's state is compared with the party's StateNo.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(VATMode)==0)
                        GSTMode = "Local";
                    else
                        GSTMode = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(VATMode) == 0)
                        GSTMode = "Local";
                    else
                        GSTMode = "Central";
                }
            }
            else
            {
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    GSTMode = "Local";
                else
                    GSTMode = "Central";
            }
            // The result is also kept in the form's TaxType field.
            TaxType = GSTMode;

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The return's party ledger rows are deleted before one fresh row is inserted below,
            // so a modification replaces the entry instead of duplicating it.
            SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=?  and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@PLTranNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");
            cmd.ExecuteNonQuery();

            // 33 SET markers followed by 3 WHERE markers. The AddWithValue calls must stay in
            // exactly this order because only position counts; the names are labels only.
            SQL = " Update tPurReturn  set CompID=?, PrtSno=?, PrtPurRetNo=?, PrtPurRetDate=?, PrtInwardNo=?, PrtInvoiceNo=?,  PrtInvoiceDate=?, PrtLdgCode=?, PrtChallanNo=?, PrtChallanDate=?, PrtTptCode=?,  PrtWayBill=?, PrtBox=?, PrtWeight=?, PrtLRNo=?,  PrtLRDate=?, PrtRemarks=?, PrtDiscPer=?, PrtDiscAmt=?,  PrtTotalAmount=?, PrtExcise=?, PrtTax=?, PrtFreight=?, PrtOther=?, PrtMisc=?, PrtRoundOff=?, PrtGrandTotal=?,  PrtExcCode=?, PrtTaxCode=?,PrtFreightCode=?, PrtOtherCode=?,  PrtMiscCode=?, PrtTaxType=?  Where PrtPurRetNo=? and CompId=? and FnYrCode=?  ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompID", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@PrtSno", txtSno.Text.Trim());
            cmd.Parameters.AddWithValue("@PrtPurRetNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@PrtPurRetDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@PrtInwardNo", txtInwardNo.Text);
            cmd.Parameters.AddWithValue("@PrtInvoiceNo", txtInvoiceNo.Text);
            cmd.Parameters.AddWithValue("@PrtInvoiceDate", dtpInvoiceDate.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@PrtLdgCode", CodeParty ?? "");
            cmd.Parameters.AddWithValue("@PrtChallanNo", txtChallanNo.Text);
            cmd.Parameters.AddWithValue("@PrtChallanDate", dtpChallanDate.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@PrtTptCode", CodeTpt ?? "");
            cmd.Parameters.AddWithValue("@PrtWayBill", txtWayBill.Text);
            cmd.Parameters.AddWithValue("@PrtBox", txtCase.Text);
            cmd.Parameters.AddWithValue("@PrtWeight", txtWeight.Text);
            cmd.Parameters.AddWithValue("@PrtLRNo", txtLRNo.Text);
            cmd.Parameters.AddWithValue("@PrtLRDate", dtpLRDate.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@PrtRemarks", txtRemarks.Text);
            cmd.Parameters.AddWithValue("@PrtDiscPer", txtDiscountPer.Text);
            cmd.Parameters.AddWithValue("@PrtDiscAmt", txtDiscountBill.Text);
            // The amount fields are passed as the raw text from their boxes.
            cmd.Parameters.AddWithValue("@PrtTotalAmount", txtTotalAmount.Text);
            cmd.Parameters.AddWithValue("@PrtExcise", txtExcise.Text);
            cmd.Parameters.AddWithValue("@PrtTax", txtTax.Text);
            cmd.Parameters.AddWithValue("@PrtFreight", txtFreight.Text);
            cmd.Parameters.AddWithValue("@PrtOther", txtOther.Text);
            cmd.Parameters.AddWithValue("@PrtMisc", txtMisc.Text);
            cmd.Parameters.AddWithValue("@PrtRoundOff", txtRound.Text);
            cmd.Parameters.AddWithValue("@PrtGrandTotal", txtGrand.Text);
            cmd.Parameters.AddWithValue("@PrtExcCode", ExciseCode ?? "");
            cmd.Parameters.AddWithValue("@PrtTaxCode", TaxCode ?? "");
            cmd.Parameters.AddWithValue("@PrtFreightCode", FreightCode ?? "");
            cmd.Parameters.AddWithValue("@PrtOtherCode", OtherCode ?? "");
            cmd.Parameters.AddWithValue("@PrtMiscCode", MiscCode ?? "");
            cmd.Parameters.AddWithValue("@PrtTaxType", GSTMode);
            cmd.Parameters.AddWithValue("@WherePurRetNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@WhereCompId", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@WhereFnYrCode", GeneralClass.FnYrCode ?? "");
            cmd.ExecuteNonQuery();

            AcTranType = "Purchase Return";

            // The insert depends on tPartyLedger's column order. Three columns get literal zeros,
            // and nine ? markers take the values that follow.
            SQL = " Insert into tPartyLedger values (?,?,?, ?,?,?,?," + 0 + ", " + 0 + "," + 0 + ",?,? ) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@TranType", AcTranType);
            cmd.Parameters.AddWithValue("@LdgCode", CodeParty ?? "");
            cmd.Parameters.AddWithValue("@InvoiceNo", txtInvoiceNo.Text.Trim());
            cmd.Parameters.AddWithValue("@AgainstInward", cbAgainstInward.Text.Trim());
            cmd.Parameters.AddWithValue("@TranNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@TranDate", dtpPurRetDate.Value.ToString("yyyy-MM-dd"));
            // The grand total text is the ledger amount.
            cmd.Parameters.AddWithValue("@Amount", txtGrand.Text);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Inside OlTrSave, deletes this return's detail rows and product ledger rows for the
        /// current company and year, then calls SaveDetails.
        /// </summary>
        private void ModifyPurRetDetail()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tPurReturnDetail where PrtPurRetNo=? and CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@PrtPurRetNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");
            cmd.ExecuteNonQuery();


            SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and FnYrCode=? ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@PrdlTranNo", txtPurRetNo.Text);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID ?? "");
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode ?? "");
            cmd.ExecuteNonQuery();

            SaveDetails();
        }
    }
}
