/*
 * Saves the sale on the form either as an invoice or as a challan, depending on whether
 * cbSaTypeBCH is at index 0, by building SQL text from the form's controls and fields. For an
 * invoice it first clears and rewrites incentive rows through GeneralClass.InsUpDeleCall, works
 * out TaxType, and opens a transaction on GeneralClass.con. Inside that transaction it writes
 * payment ledger rows, the tSale header and other-charge rows, calls the detail, tax and
 * party-ledger savers, writes credit-note rows and commits. After the commit it may open a
 * dues-adjustment panel, offer an automatic purchase in another branch, and ask about printing
 * before Form_Reset. For a challan it writes tSaleChallan with its detail, tax, optional ledger
 * and studio rows in one transaction, commits, and then asks about printing.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Data.Common;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Text.RegularExpressions;



namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Reads form-level fields such as MRCode, CodeParty, CashCode, DateInvoice, StateNo and
        /// the tax and charge codes, so these must already be set. Numeric text boxes go into the
        /// SQL unquoted, so each one needs valid number text. An empty box makes that statement
        /// fail, which sends control to the catch and rolls back.
        /// </summary>
        private void SaleBillChhSave()
        {
            // Index 0 is the invoice path, and only invoices carry incentive rows. Any other index
            // skips this block and later takes the challan branch.
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                // Clears earlier incentive rows for this invoice number so that saving the same
                // number again does not stack up entries. The ledger and bill-adjust deletes match
                // MRCode as it stands on entry, while the staff-wise table is cleared for the
                // whole invoice.
                AcTranType = "Incentive On Sale"; SQL = " Delete from tPartyLedger Where PlLdgCode='" + MRCode + "' and PlTranNo='" + txtInvoice.Text + "' and PlTranType='" + AcTranType + "'   and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; GeneralClass.InsUpDeleCall(SQL);
                SQL = " Delete from tParLedgBillAdjust Where PlaLdgCode='" + MRCode + "' and PlaTranNo='" + txtInvoice.Text + "' and PlaTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; GeneralClass.InsUpDeleCall(SQL);
                SQL = " Delete from tSaleDetailStaffWiseInc Where SalInvoiceNo='" + txtInvoice.Text + "' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "; GeneralClass.InsUpDeleCall(SQL);
                // The due date is the invoice date plus txtDueDays days. The year, month and day
                // are joined with no zero padding, so the third day of the third month comes out
                // as month 3 and day 3. Convert.ToInt16 throws on empty or non-numeric text, and
                // this runs before any try block.
                DateTime InvoiceDateddd = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                string invoiceduedate = InvoiceDateddd.Year + "-" + InvoiceDateddd.Month + "-" + InvoiceDateddd.Day;

                // IncentiveOnSaleInvoiceReqrd is a string compared with "True", while
                // IncentiveStaffWiseInSaleReqrd is a bool. A single MR incentive is written only
                // when the staff-wise option is off.
                if (GeneralClass.IncentiveOnSaleInvoiceReqrd == "True" && !(GeneralClass.IncentiveStaffWiseInSaleReqrd == true))
                {
                    SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MRCode + "',";
                    SQL = SQL + "'" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "', ";
                    SQL = SQL + "" + 0 + ",'" + 0 + "', " + txtIncentiveOfMR.Text + ", " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    GeneralClass.InsUpDeleCall(SQL);

                    // Opens a bill reference tagged 'New Ref' for the incentive. It carries
                    // txtGrand as the bill amount and the due date worked out above.
                    SQL = " Insert into tParLedgBillAdjust Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MRCode + "',";
                    SQL = SQL + "'" + txtInvoice.Text.Trim() + "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "',";
                    SQL = SQL + " " + txtIncentiveOfMR.Text + "," + 0 + ", ";
                    // The narration is the invoice number, " Dt. " and an unpadded day-month-year.
                    // For example, invoice 105 dated on the 7th of the fifth month gives "105 Dt.
                    // 7-5-" followed by the year.
                    SQL = SQL + " '" + txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',";
                    SQL = SQL + "'New Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + txtGrand.Text + ",'" + invoiceduedate + "') ";

                    GeneralClass.InsUpDeleCall(SQL);
                }
                else if (GeneralClass.IncentiveStaffWiseInSaleReqrd == true)
                {
                    // A null table, or one with zero rows, writes no staff-wise incentive at all.
                    if (ClassForLocVar.dtIncFromMsg != null)
                    {
                        for (int i = 0; i < ClassForLocVar.dtIncFromMsg.Rows.Count; i++)
                        {
                            // MRCode is overwritten on every row, so after the loop it holds the
                            // last row's LdgCode. That value is the one later stored in the tSale
                            // header.
                            MRCode = ClassForLocVar.dtIncFromMsg.Rows[i]["LdgCode"].ToString();

                            // Writes the same ledger and bill-adjust pair as the single-MR case,
                            // but uses this row's IncentiveAmount in place of txtIncentiveOfMR.
                            SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MRCode + "',";
                            SQL = SQL + "'" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "', ";
                            SQL = SQL + "" + 0 + ",'" + 0 + "', " + ClassForLocVar.dtIncFromMsg.Rows[i]["IncentiveAmount"] + ",  " + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                            GeneralClass.InsUpDeleCall(SQL);

                            SQL = " Insert into tParLedgBillAdjust Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MRCode + "',";
                            SQL = SQL + "'" + txtInvoice.Text.Trim() + "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "',";
                            SQL = SQL + " " + ClassForLocVar.dtIncFromMsg.Rows[i]["IncentiveAmount"] + "," + 0 + ", ";
                            SQL = SQL + " '" + txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',";
                            SQL = SQL + "'New Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + txtGrand.Text + ",'" + invoiceduedate + "') ";
                            GeneralClass.InsUpDeleCall(SQL);

                            // Records how the incentive was split: the row's SrNo, staff ledger
                            // code, percentage and amount, each inserted as quoted text.
                            SQL = " Insert Into tSaleDetailStaffWiseInc Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + txtInvoice.Text + "',  '" + ClassForLocVar.dtIncFromMsg.Rows[i]["SrNo"].ToString() + "', '" + ClassForLocVar.dtIncFromMsg.Rows[i]["LdgCode"].ToString() + "',  '" + ClassForLocVar.dtIncFromMsg.Rows[i]["IncentivePer"].ToString() + "', '" + ClassForLocVar.dtIncFromMsg.Rows[i]["IncentiveAmount"].ToString() + "')";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                    }
                }
            }
            // TaxType ends up as either "Local" or "Central" and is stored in the sale or challan
            // header.
            string VAT = "VAT";
            string TaxType = "";

            // Under the VAT pattern, the type is Local when the tax name starts with "VAT". PROD
            // companies read it from the first grid row's DcTax cell, and the others read it from
            // cbTax. Substring(0, 3) throws when the text is shorter than three characters, and
            // this also runs before any try block.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(VAT) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }

            }
            else
            {
                // Under any other pattern, the type is Local when the party's StateNo equals the
                // company's state.
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    TaxType = "Local";
                else
                    TaxType = "Central";
                // When cbInvoiceType is at index 0, the type is forced to Local whatever the state
                // comparison found.
                if (cbInvoiceType.SelectedIndex == 0)
                    TaxType = "Local";
            }

            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                try
                {
                    // OlTrSave and cmd are form fields. Binding cmd to the transaction matters
                    // because OleDb refuses to run a command on a connection with a pending
                    // transaction unless the command carries that transaction. Every
                    // ExecuteNonQuery below therefore commits or rolls back as one unit.
                    OlTrSave = null;
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;

                    DateTime InvoiceDateddd = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                    string invoiceduedate = InvoiceDateddd.Year + "-" + InvoiceDateddd.Month + "-" + InvoiceDateddd.Day;


                    // Only these four pay types count as paid at the time of sale. Any other pay
                    // type writes no receipt rows here and leaves CashReceived at 0.
                    if (cbPayType.Text.Trim() == "Cash" || cbPayType.Text.Trim() == "Card" || cbPayType.Text.Trim() == "Cheque" || cbPayType.Text.Trim() == "Paytm")
                    {
                        string Remarks = " Ag.Sale Bill No. " + txtInvoice.Text;

                        // For wholesale, the party ledger gets a "Sale" row for the grand total
                        // and then a "Receipt Ag. Sale" row. AcTranType is reassigned between
                        // them, and it is also what the bill-adjust row records.
                        if (cbInvoiceType.Text == "WholeSale")
                        {
                            AcTranType = "Sale";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "', ";
                            SQL = SQL + "" + 0 + ",'" + txtGrand.Text + "', " + 0 + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Receipt Ag. Sale";

                            // With cash, the receipt and its 'Adj Ref' adjustment use
                            // SaleCashReceived, not the grand total. For example, a grand total of
                            // 1000 with 600 received gives a sale row of 1000 and receipt and
                            // adjustment rows of 600, leaving 400 open on the bill.
                            if (cbPayType.Text.Trim().Equals("Cash"))
                            {
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "' ,'" + txtInvoice.Text + "','" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "', ";
                                SQL = SQL + "" + 0 + ",'" + 0 + "', " + ClassForLocVar.SaleCashReceived + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoice.Text.Trim() + "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "'," + ClassForLocVar.SaleCashReceived + ", " + 0 + ", ";
                                SQL = SQL + " '" + txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',";
                                SQL = SQL + "'Adj Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + ClassForLocVar.SaleCashReceived + ",'" + invoiceduedate + "') ";

                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {
                                // Card, Cheque and Paytm are taken as full payment, so the receipt
                                // and its adjustment both equal txtGrand.
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "' ,'" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "', ";
                                SQL = SQL + "" + 0 + ",'" + 0 + "', " + txtGrand.Text + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoice.Text.Trim() + "', '" + 0 + "','" + txtInvoice.Text.Trim() + "','" + DateInvoice + "'," + txtGrand.Text + ", " + 0 + ", ";
                                SQL = SQL + " '" + txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',";
                                SQL = SQL + "'Adj Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + txtGrand.Text + ",'" + invoiceduedate + "') ";


                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // CashCode gets the matching receipt row in the eleventh value slot. For
                        // wholesale cash the amount is what was actually received. In every other
                        // case inside this block, whether retail with any of the four types or
                        // wholesale by card, cheque or Paytm, the amount is the full grand total.
                        if (cbInvoiceType.Text == "WholeSale" && cbPayType.Text.Trim() == "Cash")
                        {
                            AcTranType = "Receipt Ag. Sale";
                            SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode + "','" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "',";
                            SQL = SQL + "" + 0 + "," + 0 + "," + 0 + ", ";
                            SQL = SQL + " " + ClassForLocVar.SaleCashReceived + ",'" + GeneralClass.FnYrCode + "')";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            AcTranType = "Receipt Ag. Sale";
                            SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode + "','" + txtInvoice.Text + "', '" + 0 + "','" + txtInvoice.Text + "','" + DateInvoice + "',";
                            SQL = SQL + "" + 0 + "," + 0 + "," + 0 + ", ";
                            SQL = SQL + " " + txtGrand.Text + ",'" + GeneralClass.FnYrCode + "')";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            // A cheque also adds a tBankReconciliation row with the cheque date,
                            // the grand total, 'Dr' and the cheque number. The two trailing values
                            // are a fixed date literal and empty text.
                            if (cbPayType.Text.Trim() == "Cheque")
                            {
                                SQL = " Insert Into tBankReconciliation Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', '" + CashCode + "','" + AcTranType + "', ";
                                SQL = SQL + "'" + txtInvoice.Text + "','" + dtpChequeDate.Value.ToString("yyyy-MM-dd") + "'," + txtGrand.Text + ",'Dr', '" + txtChequeNo.Text + "','1900-01-01','')";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }

                    }

                    DateTime InvoiceDate = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                    string InvoiceDueDate = InvoiceDate.Year + "-" + InvoiceDate.Month + "-" + InvoiceDate.Day;

                    // The header's type column is "Sale" unless multi-series is on, in which case
                    // it holds the selected bill series text.
                    string SalType = "Sale";
                    if (GeneralClass.MultiSeries == "True")
                        SalType = cbBillSeries.Text;

                    // CashReceived is the full grand total for the four paid types and stays 0
                    // otherwise. Wholesale cash then replaces it with the amount actually
                    // received. CashReturn is never changed here, so it is always stored as 0.
                    decimal CashReceived = new decimal(0);
                    decimal CashReturn = new decimal(0);

                    if (cbPayType.Text.Trim() == "Cash" || cbPayType.Text.Trim() == "Card" || cbPayType.Text.Trim() == "Cheque" || cbPayType.Text.Trim() == "Paytm")
                    {
                        CashReceived = Convert.ToDecimal(txtGrand.Text);
                    }

                    if (cbInvoiceType.Text == "WholeSale" && cbPayType.Text.Trim() == "Cash")
                        CashReceived = ClassForLocVar.SaleCashReceived;  // Cash Received in Whole Sale Case
                    // SezAppliedOnSelectedLedger is stored in the header as 1 or 0.
                    int SEZ = 0;
                    if (SezAppliedOnSelectedLedger)
                        SEZ = 1;

                    // The tSale header is written before the detail, tax and ledger rows, and all
                    // of them share the transaction. Its values are positional, so adding a column
                    // to tSale means adding a value in the same position here.
                    SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "'," + txtSno.Text.Trim() + ",'" + cbInvoiceType.Text.Trim() + "', '" + cbPayType.Text.Trim() + "', '" + txtInvoice.Text + "','" + DateInvoice + "','" + CodeParty + "','" + txtOrderNo.Text + "','" + DateOrder + "' ,'" + txtChallanNo.Text + "', '" + DateChallan + "','" + CodeTpt + "','" + txtWayBill.Text + "','" + txtCase.Text + "','" + txtWeight.Text + "','" + txtLRNo.Text + "','" + DateLR + "', '" + txtRemarks.Text + "', ";
                    SQL = SQL + "" + txtDiscountPer.Text + "," + txtDiscountBill.Text + "," + txtTotalAmount.Text + "," + txtExcise.Text + ",  " + txtTax.Text + "," + txtFreight.Text + "," + txtOther.Text + ", " + txtMisc.Text + "," + txtRound.Text + "," + txtGrand.Text + ", ";
                    SQL = SQL + " '" + ExciseCode + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "','" + cbCashParty.Text + "', '" + txtCashAddress.Text + "','" + SalType + "','" + TaxType + "','" + DoctCode + "','" + InvoiceDueDate + "','" + MRCode + "', '" + cbMobileCashParty.Text + "'," + txtReturnAmt.Text + ", " + 0 + "," + 0 + " ,'" + GeneralClass.FnYrCode + "','" + cbFreghtHead.Text + "', '" + ExtraCode + "'," + txtExtra.Text + " ," + txtTotalQty.Text + "," + TotItmWiseDisc + ",'" + txtRegTinNo.Text + "', '" + txtInvoiceIssueDateTime.Text + "','" + PrevBalance + "', " + txtIncentiveOfMR.Text + ", " + CashReceived + ", " + CashReturn + ",   '" + ServiceDueDate + "', " + txtCurrentReadingKM.Text + ", " + txtServiceDueOnKM.Text + ", " + txtCashDiscPer.Text + ",    " + txtCashDiscAmt.Text + "," + txtOtherDiscPer.Text + "," + txtOtherDiscAmt.Text + ",'" + LedgerGstType + "'," + txtCess.Text + ", '" + txtChequeNo.Text + "','" + dtpChequeDate.Value.ToString("yyyy-MM-dd") + "','" + DelvLdgCode + "' ,  '" + dtpInvoiceDate.Value.ToString("HH:mm:ss") + "', '" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "',  '" + dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + txtRemarksBills2.Text + "', '" + txtRemarksBills3.Text + "',  '" + txtRemarksBills4.Text + "','" + txtRemarksBills5.Text + "', '" + txtRemarksBills6.Text + "', '" + txtRemarksBills7.Text + "', '" + txtVehicleNo.Text + "', " + SEZ + ", '" + CodeTcs + "', " + txtTaxTCS.Text + " ) ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();


                    // Rows are read only when the first cell of the first row has a value. The
                    // loop stops before the last row, which in a grid that allows adding rows is
                    // the empty new row. The serial number starts at 1, and cells 4, 1, 5 and 3
                    // are read in that order.
                    if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
                    {
                        for (int i = 0; i < dgvOtherCharges.RowCount - 1; i++)
                        {
                            SQL = " Insert Into tSaleOtherCharges Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "','" + txtInvoice.Text + "',  " + (i + 1) + ", '" + dgvOtherCharges.Rows[i].Cells[4].Value.ToString() + "', " + dgvOtherCharges.Rows[i].Cells[1].Value + ",  '" + dgvOtherCharges.Rows[i].Cells[5].Value.ToString() + "', " + dgvOtherCharges.Rows[i].Cells[3].Value + "," + 0 + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }


                    // These run after the header and before the commit. If any of them throws,
                    // control reaches the catch and the header and every ledger row are rolled
                    // back too. The tax saver is chosen by the same pattern test used for TaxType.
                    SaleDetailSAVE();

                    if (GeneralClass.TaxPattern.Equals("VAT"))
                        SaleTaxExcSaveVAT();
                    else
                        SaleTaxExcSaveGST();

                    SaleParLedSAVE();



                    // Credit notes adjusted against this invoice are saved using the same
                    // first-cell check and the same skipped last row as the other-charges grid.
                    if (dgvCrNoteAdjust.Rows.Count > 1 && dgvCrNoteAdjust.Rows[0].Cells[0].Value != null)
                    {
                        for (int i = 0; i < dgvCrNoteAdjust.Rows.Count - 1; i++)
                        {
                            SQL = " Insert Into tSaleCrNotesAdjust Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + txtInvoice.Text + "', '" + dgvCrNoteAdjust.Rows[i].Cells[0].Value.ToString() + "', " + dgvCrNoteAdjust.Rows[i].Cells[1].Value + ",   " + dgvCrNoteAdjust.Rows[i].Cells[2].Value + ", " + dgvCrNoteAdjust.Rows[i].Cells[3].Value + " ) ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // SMSAfterSave and the optional party-wise rate update run only after the
                    // commit, so they work against saved data. DataSaved is set to true as soon as
                    // the commit succeeds.
                    if (DataSaved == false)
                    {
                        OlTrSave.Commit();
                        DataSaved = true;
                        SMSAfterSave();

                        if (GeneralClass.PartyWiseRateMasterAutoUpdateOnSaleReqrd)
                            PartyWiseRateMasterUpdate();
                    }


                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.SaleInvTypeWhsRtl = cbInvoiceType.Text;


                    // Bill-by-bill parties are checked for open bills. Rows in tParLedgBillAdjust
                    // are grouped by invoice number, and a bill is kept only when its credit total
                    // minus its debit total is above zero; for example, credits of 1000 and debits
                    // of 600 list that bill with a balance of 400. When StatusCheck is true, rows
                    // whose PlaTranNo is this invoice are left out.
                    if (BalType.CompareTo("Bill By Bill") == 0)
                    {
                        if (!StatusCheck)
                            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
                        else
                            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + CodeParty + "' and PlaTranNo!='" + txtInvoice.Text + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";

                        DataTable dtDueBills = new DataTable();
                        dtDueBills = GeneralClass.SelectionQuery(SQL);
                        // When open bills exist, the dues panel opens with one new row whose combo
                        // is set to its first item, and AmtForAdjst is set to the grand total.
                        // This path ends without the saved message, the print prompt or
                        // Form_Reset.
                        if (dtDueBills.Rows.Count > 0)
                        {
                            pnlDuesAdjustment.Visible = true;
                            dgvDueAdjustList.Rows.Add();
                            dgvDueAdjustList.Focus();
                            DataGridViewComboBoxCell adjustTypeCell = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                            adjustTypeCell.Value = adjustTypeCell.Items[0].ToString();
                            AmtForAdjst = Convert.ToDecimal(txtGrand.Text);
                        }
                        else
                        {
                            // Offers to book a matching purchase in another company when the
                            // party's name, trimmed and compared case-insensitively, equals that
                            // company's cName. First throws when there is no match; that exception
                            // is swallowed, so ToBranchForPur stays "" and no prompt appears.
                            if (GeneralClass.AskForAutoPurchaseInMultiBranchReqrd == "True")
                            {
                                try
                                {
                                    SQL = "  Select CompID, cName from Company Where CompId != '" + GeneralClass.CompID + "' ";
                                    DataTable dtOtherBranches = GeneralClass.SelectionQuery(SQL);
                                    if (dtOtherBranches.Rows.Count >= 2) // Because Two Branch are Min
                                    {
                                        string ToBranchForPur = "";
                                        try
                                        {
                                            ToBranchForPur = dtOtherBranches.AsEnumerable().Where(r => r["cName"].ToString().Trim().ToUpper() == txtParty.Text.Trim().ToUpper()).Select(d => d["CompId"].ToString()).First();
                                        }
                                        catch (Exception) { };

                                        if (ToBranchForPur != "")
                                        {
                                            System.Windows.Forms.DialogResult dialougeResultRefNo = MessageBox.Show("Do You Want Enter Auto Purchase in Your " + txtParty.Text + " Branch", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                            if (dialougeResultRefNo == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                PurCompId = ToBranchForPur;
                                                // The target year is the highest FinCode for that
                                                // company. This runs after the sale has committed,
                                                // so a failure here does not undo the sale: it is
                                                // shown as a warning and the flow goes on to the
                                                // saved message.
                                                PurFnYrCd = GeneralClass.FindCode(" Select Max(FinCode) from mFinYear Where CompId='" + PurCompId + "' ", "mFinYear");
                                                fillDtProdMast();
                                                cCostOth = CostCalc();
                                                SavePurchaseInAnotherBranch();

                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }



                            // This point is reached only when the party has no open bills.
                            MessageBox.Show("Sale " + cbSaTypeBCH.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            if (GeneralClass.AskForPrintAfterSaleSaveReqrd == "True")
                            {
                                System.Windows.Forms.DialogResult dialougeResult = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                if (dialougeResult == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // With the detail option on, the invoice number is passed
                                    // through GeneralClass.repvar and the print choice is made in
                                    // frmMessageBox. Otherwise PrintSale runs directly. Every
                                    // branch ends in Form_Reset.
                                    if (GeneralClass.AskPrintDetailReqrd == "True")
                                    {
                                        GeneralClass.repvar = txtInvoice.Text;
                                        ClassForLocVar.MessageBoxCallType = "Sale Bill Printing";
                                        System.Windows.Forms.DialogResult result1 = frmMessageBox.DisplayForm("PRINT SALE INVOICE !!! ");
                                        Form_Reset();
                                    }
                                    else
                                    {
                                        PrintSale();
                                        Form_Reset();
                                    }
                                }
                                else
                                    Form_Reset();
                            }
                            else
                                Form_Reset();
                        }
                    }
                    else
                    {
                        // Parties that are not bill-by-bill go through the same auto-purchase
                        // offer. Here CodeParty is also replaced by the ledger whose Party equals
                        // this company's own name.
                        if (GeneralClass.AskForAutoPurchaseInMultiBranchReqrd == "True")
                        {
                            try
                            {
                                SQL = "  Select CompID, cName from Company Where CompID != '" + GeneralClass.CompID + "' ";
                                DataTable dtOtherBranches = GeneralClass.SelectionQuery(SQL);
                                if (dtOtherBranches.Rows.Count >= 2) // Because Two Branch are Min
                                {
                                    string ToBranchForPur = "";
                                    try
                                    {
                                        ToBranchForPur = dtOtherBranches.AsEnumerable().Where(r => r["cName"].ToString().Trim().ToUpper() == txtParty.Text.Trim().ToUpper()).Select(d => d["CompId"].ToString()).First();
                                    }
                                    catch (Exception) { };

                                    if (ToBranchForPur != "")
                                    {
                                        System.Windows.Forms.DialogResult dialougeResultRefNo = MessageBox.Show("Do You Want Enter Auto Purchase in Your " + txtParty.Text + " Branch", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                        if (dialougeResultRefNo == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            PurCompId = ToBranchForPur;
                                            PurFnYrCd = GeneralClass.FindCode(" Select Max(FinCode) from mFinYear Where CompId='" + PurCompId + "' ", "mFinYear");
                                            fillDtProdMast();
                                            cCostOth = CostCalc();
                                            string CompName = GeneralClass.FindCode("Select cName from Company Where CompId='" + GeneralClass.CompID + "' ", "Company");
                                            CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + CompName + "' ", "mLedger");
                                            // When no ledger matches, the thrown exception is
                                            // caught by the handler just below and shown as a
                                            // warning. The sale itself stays saved.
                                            if (CodeParty != "")
                                                SavePurchaseInAnotherBranch();
                                            else
                                                throw new Exception("Ledger Master Not Matched");
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }

                        // Unlike the bill-by-bill path, the saved message and the print prompt are
                        // always reached here.
                        MessageBox.Show("Sale " + cbSaTypeBCH.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        if (GeneralClass.AskForPrintAfterSaleSaveReqrd == "True")
                        {
                            System.Windows.Forms.DialogResult dialougeResult = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                            if (dialougeResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                if (GeneralClass.AskPrintDetailReqrd == "True")
                                {
                                    GeneralClass.repvar = txtInvoice.Text;
                                    ClassForLocVar.MessageBoxCallType = "Sale Bill Printing";
                                    System.Windows.Forms.DialogResult result1 = frmMessageBox.DisplayForm("PRINT SALE INVOICE !!! ");
                                    Form_Reset();
                                }
                                else
                                {
                                    PrintSale();
                                    Form_Reset();
                                }
                            }
                            else
                                Form_Reset();
                        }
                        else
                            Form_Reset();
                    }
                }
                catch (Exception ex)
                {
                    // The message is shown before the rollback. Any failure before the commit
                    // undoes every insert made through cmd in this transaction.
                    MessageBox.Show(ex.Message);
                    OlTrSave.Rollback();
                }
            }
            else
            {
                // The challan path has no payment ledger rows, due date or MR code. "Sale Challan"
                // is stored in the type column.
                try
                {
                    OlTrSave = null;
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;

                    string InvoiceType = "Sale Challan";

                    // The tSaleChallan header's values are positional and in a different order
                    // from tSale. It shares the same text boxes, so the same numeric-text
                    // requirement applies.
                    SQL = " Insert into tSaleChallan values ( '" + GeneralClass.CompID + "'," + txtSno.Text.Trim() + ",'" + cbInvoiceType.Text.Trim() + "',  '" + cbPayType.Text.Trim() + "', '" + txtInvoice.Text + "','" + DateInvoice + "','" + CodeParty + "','" + txtOrderNo.Text + "','" + DateOrder + "', '" + txtChallanNo.Text + "','" + DateChallan + "','" + CodeTpt + "','" + txtWayBill.Text + "','" + txtCase.Text + "','" + txtWeight.Text + "', '" + txtLRNo.Text + "','" + DateLR + "','" + txtRemarks.Text + "','" + txtDiscountPer.Text + "'," + txtDiscountBill.Text + ",";
                    SQL = SQL + "" + txtTotalAmount.Text + ",  " + txtExcise.Text + "," + txtTax.Text + "," + txtFreight.Text + "," + txtOther.Text + ", " + txtMisc.Text + "," + txtRound.Text + "," + txtGrand.Text + ", ";
                    SQL = SQL + " '" + ExciseCode + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "','" + cbCashParty.Text + "', '" + txtCashAddress.Text + "','" + InvoiceType + "','" + TaxType + "',' ',";
                    SQL = SQL + "" + txtReturnAmt.Text + ",'" + GeneralClass.FnYrCode + "', '" + cbFreghtHead.Text + "','" + ExtraCode + "'," + txtExtra.Text + ",";
                    SQL = SQL + " " + txtTotalQty.Text + "," + TotItmWiseDisc + ", '" + txtInvoiceIssueDateTime.Text + "'," + txtCess.Text + ", '" + DelvLdgCode + "' ,  '" + dtpInvoiceDate.Value.ToString("HH:mm:ss") + "',  '" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "',  '" + txtRemarksBills2.Text + "', '" + txtRemarksBills3.Text + "', '" + txtRemarksBills4.Text + "','" + txtRemarksBills5.Text + "',  '" + txtRemarksBills6.Text + "','" + txtRemarksBills7.Text + "' ) ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    // Detail and tax rows follow the header inside the same transaction.
                    SaleChallanDetailSAVE();
                    SaleChallanTaxExcSAVE();

                    // Ledger and GST tax effects for challans are written only when
                    // PartyLedgerEffectReqInSaleChallan is on.
                    if (GeneralClass.PartyLedgerEffectReqInSaleChallan)
                    {
                        SaleChallanParLedSAVE();
                        SaleChallanTaxExcSaveGST();
                    }

                    // Studio companies also get a tSaleChallan2 row built from the form's
                    // work-order and output fields, which are inserted unquoted.
                    if (GeneralClass.CompSubType == "Studio")
                    {
                        SQL = " Insert Into tSaleChallan2 Values ( '" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + txtInvoice.Text + "', " + CardDataType + ",  " + DvcDataType + ", " + CardAndDvcDataType + ", " + RepairDataType + ", " + DubbingWorkOrder + ", " + CastingWorkOrder + ",  " + HighlightWorkOrder + ", " + DirectWorkOrder + ", " + HdOutput + ", " + DvdOutPut + ", " + HdAndDvdOutPut + ",  " + OnlyPdOutPut + ", " + DvdAndPdOutPut + ", " + OtherOutPut + ", " + WhatsAppDataSource + ", " + MailDataSource + ",  " + PaperDataSource + ", " + OtherDataSource + ", " + DataCollectionBySelfPD + ") ";

                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }

                    // This commit is unconditional, unlike the invoice path, which checks
                    // DataSaved.
                    OlTrSave.Commit();

                    MessageBox.Show("Sale " + cbSaTypeBCH.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The print prompt is always shown for challans, whatever
                    // AskForPrintAfterSaleSaveReqrd is set to. BillChallanMode is set to "Challan"
                    // only on the detail-print path.
                    System.Windows.Forms.DialogResult dialougeResultPr = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (dialougeResultPr == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (GeneralClass.AskPrintDetailReqrd == "True")
                        {
                            GeneralClass.repvar = txtInvoice.Text;
                            GeneralClass.BillChallanMode = "Challan";
                            ClassForLocVar.MessageBoxCallType = "Sale Bill Printing";
                            System.Windows.Forms.DialogResult result1 = frmMessageBox.DisplayForm("PRINT SALE Challan !!! ");
                            Form_Reset();
                        }
                        else
                        {
                            PrintSale();
                            Form_Reset();
                        }
                    }
                    else
                        Form_Reset();
                }
                catch (Exception ex)
                {
                    // A failure before the commit rolls back the challan header and every row
                    // written after it.
                    MessageBox.Show(ex.Message);
                    OlTrSave.Rollback();
                }
            }
        }

    }
}
