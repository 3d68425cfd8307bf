/*
 * Builds the list of a party's unsettled bills for the dues-adjustment grid and loads the bank
 * ledgers into a table. fillDueList chooses one of several grouped queries over tParLedgBillAdjust
 * from the voucher type, StatusCheck, the company type settings and the Dr/Cr side of the first
 * voucher row. It then attaches a due date to each bill from dtSalDueDates or dtPurDueDates,
 * writes the rows into dgvDuePending, and sets DrAmt and AmtForAdjst from that first row. Before
 * it is called, row 0 of dgv1 must hold the party line, with Dr/Cr in column 1 and amounts in
 * columns 4 and 5, and CodeParty must hold the party's ledger code. fillLedgDet only fills
 * dtLedgDet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Data.OleDb;
 







namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Each result row is one invoice with a positive outstanding balance for CodeParty in the
        /// current company. Any exception, including a failed due-date lookup, is caught at the end
        /// and shown in a message box, which leaves dgvDuePending partly filled.
        /// </summary>
        private void fillDueList()
        {
            try
            {
                // Clearing comes first, so a Contra voucher or a failed query still leaves an
                // empty grid rather than the previous party's bills.
                dgvDuePending.Rows.Clear();
                
                if (cbVoucherType.Text != "Contra")
                {
                    // SQLCmd stays empty for voucher types not named below, such as Journal (Tax
                    // Adjustment) or Receipt (Other).
                    string SQLCmd = "";

                    // When StatusCheck is false, adjustments from every voucher are counted. When
                    // it is true, every query also filters out rows whose PlaTranNo equals
                    // txtVoucherNo, so this voucher's own adjustments are not subtracted from the
                    // balances it shows.
                    if (StatusCheck == false)
                    { 
                        if (cbVoucherType.Text == "Receipt")
                        {
                              // Receivable side: balance is debits minus credits, and only
                              // invoices above zero are kept. For example, 5000 billed with 2000
                              // received gives 3000.
                              if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType=="Logistics")
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and CompID='"+GeneralClass.CompID+"' Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
                             else
                            {
                                // In the transport booking variant, column 0 is BookingNo and
                                // column 1 is BookingDate from tptBookingRegister, and BillAmount
                                // is built from the booking's charge fields. Column 0 is therefore
                                // what gets shown and matched as the bill number.
                                if (GeneralClass.TptLedgerEntryOn == "Booking")
                                    SQLCmd = " Select BookingNo, BookingDate, BookingDate,(GrossAmount+LabourTpt+UnloadingTpt) as BillAmount,(SUM(PlaDebit)-SUM(PlaCredit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode='" + CodeParty + "' and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "' Group by PlaInvoiceNo, BookingNo, BookingDate, GrossAmount, LabourTpt, UnloadingTpt  having (SUM(PlaDebit)-SUM(PlaCredit)) > 0 ";
                                else //LorryMemo
                                    SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "' Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
                            }
                        }
                        else if (cbVoucherType.Text == "Payment")
                        {
                            // Payable side: balance is credits minus debits, and PurInwardNo is
                            // the largest inward number recorded for the invoice.
                            if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                            else
                                SQLCmd = " Select BookingNo, BookingDate, BookingDate as PurInwardDate, (Freight+LabourVeh+EntryTaxVeh+UnloadingVeh) as BillAmount, (SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust Left Join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  Where PlaLdgCode='" + CodeParty + "' and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "'  Group by PlaInvoiceNo, BookingNo, BookingDate, Freight, LabourVeh, EntryTaxVeh, UnloadingVeh  Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";                            
                        }
                        else if (cbVoucherType.Text == "Journal" || cbVoucherType.Text == "Journal (GST Inward)" || cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                        {
                            // For journal-type vouchers the side of the first row picks the query.
                            // Dr uses the payable form and anything else uses the receivable form.
                            if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                            else
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "' Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";                            
                        }
                    }
                    else
                    {
                        // Same queries as above with the PlaTranNo exclusion added. The voucher
                        // number has its quotes doubled before insertion.
                        if (cbVoucherType.Text == "Receipt")
                        {
                            if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "'  and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
                            else if (GeneralClass.TptLedgerEntryOn == "Booking")
                                SQLCmd = " Select BookingNo, BookingDate, BookingDate,(GrossAmount+LabourTpt+UnloadingTpt) as BillAmount,(SUM(PlaDebit)-SUM(PlaCredit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "' and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "'  Group by PlaInvoiceNo, BookingNo, BookingDate, GrossAmount, LabourTpt, UnloadingTpt Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0 ";
                            else //LorryMemo
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "'  and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
                        }
                        else if (cbVoucherType.Text == "Payment")
                        {
                            if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                            else
                                SQLCmd = " Select BookingNo, BookingDate, BookingDate as PurInwardDate, (Freight+LabourVeh+EntryTaxVeh+UnloadingVeh) as BillAmount,(SUM(PlaCredit)-SUM(PlaDebit)) as Balance,  PlaInvoiceNo from tParLedgBillAdjust left join tptBookingRegister on tParLedgBillAdjust.PlaInvoiceNo=tptBookingRegister.BookingNo  Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "' and tParLedgBillAdjust.CompID='" + GeneralClass.CompID + "'  Group by PlaInvoiceNo, BookingNo, BookingDate, Freight, LabourVeh, EntryTaxVeh, UnloadingVeh Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By BookingDate ";                     
                        }
                        else if (cbVoucherType.Text == "Journal" || cbVoucherType.Text == "Journal (GST Inward)" || cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                        {   
                            if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Dr") == 0)
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                            else
                                SQLCmd = " Select PlaInvoiceNo, Min(PlaTranDate) as SalInvoiceDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaDebit)-SUM(PlaCredit) as Balance,  PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaDebit)-SUM(PlaCredit)) > 0  Order By SalInvoiceDate, PlaInvoiceNo ";
                        }
                    }

                   
                    // The transport booking results get no DueDate column. The display loop below
                    // checks the same company-type condition before it reads that column.
                    DataTable dtDueList = new DataTable();
                    dtDueList = SelectionQuery(SQLCmd);
                    
                    if (cbVoucherType.Text == "Receipt")
                    {
                        // Due dates are looked up per invoice by matching the ledger code and
                        // column 0. First() throws when no match exists, and that aborts the whole
                        // fill through the catch block.
                        if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        {
                            dtDueList.Columns.Add("DueDate", typeof(DateTime));
                            for (int i = 0; i < dtDueList.Rows.Count; i++)
                            {
                                dtDueList.Rows[i]["DueDate"] = (from DataRow d in dtSalDueDates.AsEnumerable()
                                                                where d["PlaLdgCode"].ToString() == CodeParty && d["PlaInvoiceNo"].ToString() == dtDueList.Rows[i][0].ToString()
                                                                select Convert.ToDateTime(d["PlaDueDate"])).First();
                            }
                        }
                    }
                    else if (cbVoucherType.Text == "Payment")
                    {
                        if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                        {
                            dtDueList.Columns.Add("DueDate", typeof(DateTime));
                            for (int i = 0; i < dtDueList.Rows.Count; i++)
                            {
                                dtDueList.Rows[i]["DueDate"] = (from DataRow d in dtPurDueDates.AsEnumerable()
                                                                where d["PlaLdgCode"].ToString() == CodeParty && d["PlaInvoiceNo"].ToString() == dtDueList.Rows[i][0].ToString()
                                                                select Convert.ToDateTime(d["PlaDueDate"])).First();
                            }
                        }
                    }
                    else if (cbVoucherType.Text == "Journal" || cbVoucherType.Text == "Journal (GST Inward)" || cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                    {
                        // For journal types the DueDate column is always added, and Cr on the
                        // first row takes dates from the sales table while other values take them
                        // from the purchase table.
                        dtDueList.Columns.Add("DueDate", typeof(DateTime));
                        if (dgv1.Rows[0].Cells[1].Value.ToString().Trim().CompareTo("Cr") == 0)
                        {
                            for (int i = 0; i < dtDueList.Rows.Count; i++)
                            {
                                dtDueList.Rows[i]["DueDate"] = (from DataRow d in dtSalDueDates.AsEnumerable()
                                                                where d["PlaLdgCode"].ToString() == CodeParty && d["PlaInvoiceNo"].ToString() == dtDueList.Rows[i][0].ToString()
                                                                select Convert.ToDateTime(d["PlaDueDate"])).First();
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dtDueList.Rows.Count; i++)
                            {
                                dtDueList.Rows[i]["DueDate"] = (from DataRow d in dtPurDueDates.AsEnumerable()
                                                                where d["PlaLdgCode"].ToString() == CodeParty && d["PlaInvoiceNo"].ToString() == dtDueList.Rows[i][0].ToString()
                                                                select Convert.ToDateTime(d["PlaDueDate"])).First();
                            }
                        }
                    }


                    
                    // Receipt takes the amount from column 5 (credit) of the party row, and every
                    // other type takes it from column 4 (debit). This amount becomes AmtForAdjst,
                    // the total to be spread across the selected bills.
                    DrAmt = 0;
                    if (cbVoucherType.Text == "Receipt")
                    {                        
                        DrAmt = Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value);
                        AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[5].Value);   
                    }
                    else
                    {
                        DrAmt = Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value);
                        AmtForAdjst = Convert.ToDecimal(dgv1.Rows[0].Cells[4].Value);
                    }

                    // An empty result leaves the grid with no rows at all, not even the trailing
                    // blank row added after the loop.
                    if (dtDueList.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtDueList.Rows.Count; i++)
                        {
                            dgvDuePending.Rows.Add();

                            // Row i of the grid corresponds to row i of the table because the grid
                            // was cleared at the start.
                            dgvDuePending.Rows[i].Cells[0].Value = dtDueList.Rows[i][0].ToString();

                            DateTime dt;
                            string p1;
                            string p2;

                            // Dates are padded by hand to dd/MM/yyyy. For example, day 5 and month
                            // 3 give "05/03/" followed by the four-digit year.
                            dt = Convert.ToDateTime(dtDueList.Rows[i][1]);
                            p1 = dt.Day.ToString();
                            p2 = dt.Month.ToString();

                            if (dt.Day.ToString().Length == 1) p1 = "0" + p1;
                            if (dt.Month.ToString().Length == 1) p2 = "0" + p2;

                            dgvDuePending.Rows[i].Cells[1].Value = p1 + "/" + p2 + "/" + dt.Year;

                            // For transport booking rows the due date column repeats the booking
                            // date, because dt keeps the value from column 1.
                            if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                                dt = Convert.ToDateTime(dtDueList.Rows[i]["DueDate"]);

                            p1 = dt.Day.ToString();
                            p2 = dt.Month.ToString();

                            if (dt.Day.ToString().Length == 1) p1 = "0" + p1;
                            if (dt.Month.ToString().Length == 1) p2 = "0" + p2;

                            dgvDuePending.Rows[i].Cells[2].Value = p1 + "/" + p2 + "/" + dt.Year;

                            dgvDuePending.Rows[i].Cells[3].Value = dtDueList.Rows[i]["BillAmount"].ToString();
                            // Balance is stored as the raw database value, while BillAmount above
                            // is stored as text.
                            dgvDuePending.Rows[i].Cells[4].Value = dtDueList.Rows[i]["Balance"];

                            decimal amt = 0;                                               

                            // Every query keeps only groups whose balance is above zero, so rows
                            // coming from these queries are labelled Cr.
                            amt = Convert.ToDecimal(dtDueList.Rows[i]["Balance"]);

                            if (amt > 0)
                                dgvDuePending.Rows[i].Cells[5].Value = "Cr";
                            else
                                dgvDuePending.Rows[i].Cells[5].Value = "Dr";

                            // Column 6 holds the reference carried into the adjustment. For
                            // Payment outside the transport booking case it is the inward number,
                            // and everywhere else it is the value from column 0.
                            if (cbVoucherType.Text == "Payment")
                            {
                                if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics")
                                    dgvDuePending.Rows[i].Cells[6].Value = dtDueList.Rows[i]["PurInwardNo"].ToString();
                                else
                                    dgvDuePending.Rows[i].Cells[6].Value = dtDueList.Rows[i][0].ToString();
                            }
                            else
                                dgvDuePending.Rows[i].Cells[6].Value = dtDueList.Rows[i][0].ToString();

                        }
                        // Adds one blank row after the bills.
                        dgvDuePending.Rows.Add();
                    }                    
                }//Contra
            }
            catch (Exception ex)
            {
                // Any failure, such as a bad cell value, a missing due date or a query error, ends
                // here with only a message.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
      
        /// <summary>
        /// Ledgers in the two bank groups are loaded with Party repeated under three names (Party,
        /// LdgName, PLedgName), so the same table can be used by code that reads any of those
        /// column names.
        /// </summary>
        private void fillLedgDet()
        {
            SQL = " Select BalanceType, GroupName, LdgCode, Party, Party as LdgName, Party as PLedgName from V_ParMas Where GroupName IN ('BANK ACCOUNTS','BANK OD A/c') ";

            // This calls GeneralClass.SelectionQuery directly, while fillDueList calls the form's
            // own SelectionQuery. The result replaces dtLedgDet on every call.
            dtLedgDet = GeneralClass.SelectionQuery(SQL);
        }
    }
}
