/*
 * Fills the purchase return's bill-adjustment grids and handles their keys. fillDueList reads the
 * party's ledger for invoices with a positive outstanding balance, attaches each invoice's due
 * date, and lists them in dgvDuesList. Pressing Enter in that grid moves the chosen bill into
 * dgvDueAdjustList, adjusting no more than what is left of the grand total. Amtt is shared between
 * the two methods and is rebuilt from txtGrand and the rows already adjusted on each key press.
 * Other handlers recompute the total after a round-off edit, build the return number from the
 * configured series, and keep the serial box to digits.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurReturnManual : Form, ICommon
    {
        /// <summary>
        /// Reads CodeParty and txtGrand, so both must be set first; txtGrand must parse as a
        /// decimal.
        /// </summary>
        private void fillDueList()
        {
            DataTable dtDueList = new DataTable();

            // Holds the due dates of every credit row across all ledgers; later rows look their
            // due date up here by ledger code and invoice number.
            SQL = " Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 Order By PlaLdgCode ";
            dtPurDueDates = GeneralClass.SelectionQuery(SQL);

            // When StatusCheck is true, the query also drops ledger rows whose transaction number
            // equals the current return number, so balances are worked out without this return's
            // own postings.
            if (StatusCheck == false)
            {
                // Groups by invoice and keeps a row only when credits minus debits is positive:
                // credits 1000 and debits 400 list a balance of 600, while debits of 1000 drop the
                // invoice. The TPT query takes the bill amount as Freight plus LabourVeh and
                // selects BookingDate twice, so column 1 is a date in both shapes.
                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                    SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + SqlQuote(CodeParty) + "' and CompId='" + GeneralClass.CompID + "' Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                else
                    SQL = " Select BookingNo, BookingDate, BookingDate,(Freight+LabourVeh) as BillAmount,(SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode='" + SqlQuote(CodeParty) + "' and CompId='" + GeneralClass.CompID + "' group by PlaInvoiceNo, BookingNo,BookingDate, Freight,LabourVeh  having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 ";
            }
            else
            {

                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                    SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + SqlQuote(CodeParty) + "' and "+
                        " PlaTranNo!='" + SqlQuote(txtPurRetNo.Text) + "' and CompId='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                else
                    SQL = " Select BookingNo, BookingDate, BookingDate,(Freight+LabourVeh) as BillAmount,(SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode='" + SqlQuote(CodeParty) + "' and PlaTranNo!='" + SqlQuote(txtPurRetNo.Text) + "' and CompId='" + GeneralClass.CompID + "'  group by PlaInvoiceNo, BookingNo,BookingDate,  Freight,LabourVeh having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 ";
            }
            dtDueList = new DataTable();
            dtDueList = SelectionQuery(SQL);

            // The DueDate column starts empty, and TPT rows leave it unset.
            dtDueList.Columns.Add("DueDate", typeof(System.DateTime));
            for (int i = 0; i < dtDueList.Rows.Count; i++)
            {
                DataRow dr = dtDueList.Rows[i];
                // First throws InvalidOperationException when no row in dtPurDueDates (credit rows
                // only) matches the ledger code and invoice; for the TPT branch the result has no
                // PlaLdgCode column, so the lookup is skipped there.
                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                    dr["DueDate"] = dtPurDueDates.AsEnumerable().Where(d => Equals(d["PlaLdgCode"], dtDueList.Rows[i]["PlaLdgCode"]) && Equals(d["PlaInvoiceNo"], dtDueList.Rows[i]["PlaInvoiceNo"])).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First<DateTime>();
            }

            // DrAmt and Amtt both start at the grand total; Amtt is the amount still free to
            // adjust.
            DrAmt = 0;
            DrAmt = Convert.ToDecimal(txtGrand.Text);
            Amtt = Convert.ToDecimal(txtGrand.Text);
            if (dtDueList.Rows.Count > 0)
            {
                for (int i = 0; i < dtDueList.Rows.Count; i++)
                {

                    dgvDuesList.Rows.Add();
                    dgvDuesList.Rows[i].Cells[0].Value = dtDueList.Rows[i][0].ToString();
                    DateTime PairVal;
                    // Column 1 is PurInwardDate or BookingDate, depending on the query used.
                    PairVal = Convert.ToDateTime(dtDueList.Rows[i][1]);
                    string val, val1;
                    val = PairVal.Day.ToString();
                    val1 = PairVal.Month.ToString();
                    // Pads day and month to two digits, so day 5 and month 3 become 05/03.
                    if (PairVal.Day.ToString().Length == 1) val = "0" + val;
                    if (PairVal.Month.ToString().Length == 1) val1 = "0" + val1;
                    dgvDuesList.Rows[i].Cells[1].Value = "" + val + "/" + val1 + "/" + PairVal.Year + "";
                    // For TPT rows PairVal keeps the bill date, so cell 2 repeats cell 1.
                    if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics") PairVal = Convert.ToDateTime(dtDueList.Rows[i]["DueDate"]);
                    val = PairVal.Day.ToString();
                    val1 = PairVal.Month.ToString();
                    if (PairVal.Day.ToString().Length == 1) val = "0" + val;
                    if (PairVal.Month.ToString().Length == 1) val1 = "0" + val1;
                    dgvDuesList.Rows[i].Cells[2].Value = "" + val + "/" + val1 + "/" + PairVal.Year + "";
                    dgvDuesList.Rows[i].Cells[3].Value = dtDueList.Rows[i]["BillAmount"].ToString();
                    dgvDuesList.Rows[i].Cells[4].Value = dtDueList.Rows[i]["Balance"];
                    decimal value = Convert.ToDecimal(dtDueList.Rows[i]["Balance"]);
                    if (value > 0)
                        dgvDuesList.Rows[i].Cells[5].Value = "Cr";
                    else
                        dgvDuesList.Rows[i].Cells[5].Value = "Dr";

                    // Column 6 repeats the invoice or booking number from column 0.
                    dgvDuesList.Rows[i].Cells[6].Value = dtDueList.Rows[i][0].ToString();
                }
                // Adds a blank row after the bills, because the key press handler takes the row
                // above the current one.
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
            // Any exception, such as an unparsable total or no current row, ends the press
            // silently.
            try
            {
                // Rebuilds Amtt as the grand total minus each adjusted amount, skipping the last
                // row, which is the entry row. A total of 1000 with 300 already adjusted leaves
                // 700.
                Amtt = Convert.ToDecimal(txtGrand.Text);
                int i;
                if (dgvDueAdjustList.Rows.Count > 1)
                {
                    for (i = 0; i < dgvDueAdjustList.Rows.Count - 1; i++)
                    {
                        Amtt -= Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
                    }
                }
                int c = 0;
                // Uses the row above the current one (c), which is the row that was selected when
                // Enter moved the selection down.
                if (dgvDuesList.CurrentRow.Index > 0)
                    c = dgvDuesList.CurrentRow.Index - 1;
                if (e.KeyChar == '\r' && Amtt > 0)
                {
                    dgvDueAdjustList.CurrentRow.Cells[1].Value = dgvDuesList.Rows[c].Cells[0].Value;
                    dgvDueAdjustList.CurrentRow.Cells[2].Value = dgvDuesList.Rows[c].Cells[2].Value;
                    // Caps the adjustment at Amtt. A balance of 900 against 700 remaining adjusts
                    // 700, leaving Amtt at 0.
                    if (Convert.ToDecimal(dgvDuesList.Rows[c].Cells[4].Value) <= Amtt)
                        dgvDueAdjustList.CurrentRow.Cells[3].Value = dgvDuesList.Rows[c].Cells[4].Value;
                    else
                        dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt;

                    Amtt -= Convert.ToDecimal(dgvDueAdjustList.CurrentRow.Cells[3].Value);

                    dgvDueAdjustList.CurrentRow.Cells[4].Value = dgvDuesList.Rows[c].Cells[5].Value;
                    // Removing the bill from the dues list stops it from being picked twice.
                    dgvDuesList.Rows.RemoveAt(c);
                    // Opens another entry row only while money remains to be adjusted.
                    if (Amtt > 0)
                        dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Focus();
                    dgvDueAdjustList.CurrentRow.Cells[0].ReadOnly = true;
                    dgvDueAdjustList.CurrentRow.Cells[1].ReadOnly = true;
                }
            }
            catch (Exception)
            {
            }

        }

        private void txtRound_Leave(object sender, EventArgs e)
        {
            try
            {
                // A blank box becomes 0 so that GrandCalc and the Single conversion can parse it.
                // A value above 1 only triggers a warning and is kept.
                if (txtRound.Text.Trim() == "")
                    txtRound.Text = "0";
                GrandCalc();
                if (Convert.ToSingle(txtRound.Text) > 1)
                {
                    MessageBox.Show("Check Round off", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvBatchDetails_Leave(object sender, EventArgs e)
        {
            // Hides the batch grid as soon as focus leaves it.
            dgvBatchDetails.Visible = false;
        }

        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    // Reads the Purchase Return series for the current company and financial year
                    // and uses only its first row. With no row, or with a non-numeric txtSno, the
                    // exception shows the series-not-created message.
                    SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries "+
                          " Where type='Purchase Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dt = new DataTable();
                    dt = SelectionQuery(SQL);
                    txtPurRetNo.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                }
                catch (Exception)
                {
                    MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void txtSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpPurRetDate.Focus();

            // Rejects printable non-digits while letting control keys such as Backspace through.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container before handing off to the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
