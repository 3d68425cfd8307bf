/*
 * Converts the challans ticked in dgvChallanListForBill into one sale invoice inside a single
 * database transaction, then resets the hotel sale form. UpdateChallanToBill works in stages. It
 * first gathers the challan header rows and checks that all ticked challans share one tax code. It
 * then moves their stock ledger and detail rows onto the invoice number, totals the charges,
 * writes the invoice header and the party ledger postings, and commits. Any exception shows its
 * message and rolls the transaction back. RefreshForm runs after a successful commit and can also
 * run alone; it refills the lookup lists, clears the entry boxes and sets control visibility from
 * the GeneralClass settings.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;


#endregion

namespace DRATAVIO
{
    /// <summary>Declaring a Class named frmSaleHotel which inherits Form class
    /// </summary>
    public partial class frmSaleHotel : Form, ICommon
    {
        /// <summary>
        /// Reads txtInvoice, CodeParty, cbPayType, cbInvoiceType and the invoice date picker as
        /// they stand when called. The transaction opens first and is committed only after the last
        /// ledger insert, so an exception at any step in between lands in the catch, which rolls it
        /// back.
        /// </summary>
        private void UpdateChallanToBill()
        {
            try
            {
                // The transaction is kept in the OlTrSave field rather than a local so that the
                // catch block can reach it to roll it back.
                OlTrSave = GeneralClass.con.BeginTransaction();
                // TotDueamt sums cell 3 of the ticked rows. It is used only as the debit of the
                // bill-by-bill adjustment, not as the computed grand total.
                decimal TotDueamt = 0;
                // dt collects challan header rows only when CompTaxType is "BILL". In any other
                // mode it stays empty, so every charge total below stays 0.
                DataTable dt = new DataTable();
                // listtax accumulates the tax codes of every ticked challan so far, so the
                // distinct check below compares across challans. For example, challan C1 with code
                // T5 and C2 with code T12 give two distinct codes and the conversion is refused.
                List<string> listtax = new List<string>();
                foreach (DataGridViewRow row in dgvChallanListForBill.Rows)
                {
                    // Cell 0 is the tick box and cell 1 holds the challan number used in every
                    // lookup and update.
                    if (Convert.ToBoolean(row.Cells[0].Value) == true)
                    {
                        TotDueamt = TotDueamt + Convert.ToDecimal(row.Cells[3].Value);
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            SQL = "Select SchExcise,SchTax,SchFreight,SchOther,SchMisc,SchDiscAmt,SchExcCode,SchTaxCode,SchFreightCode,SchOtherCode,SchMiscCode,SchTotalAmount,SchBox from tSaleChallan Where SchChallanNo=? and CompId='" + GeneralClass.CompID + "' ";
                            // The challan number fills the ? placeholder of the header query.
                            DataTable dt1 = SelectionQuery(SQL, row.Cells[1].Value.ToString());
                            listtax.AddRange(dt1.AsEnumerable().Select(r => r["SchTaxCode"].ToString()).Distinct().ToList());
                            var distinctTaxes = listtax.Select(r => r).Distinct().ToList();
                            // First() throws InvalidOperationException when the challan number
                            // finds no header row, which aborts the whole conversion through the
                            // catch. These code fields are overwritten on each ticked row, so the
                            // codes of the last ticked challan are the ones written to the invoice
                            // and ledgers.
                            ExciseCode = dt1.AsEnumerable().Where(r => r["SchExcCode"].ToString() != null).Select(r => r["SchExcCode"].ToString()).Distinct().First();
                            TaxCode = dt1.AsEnumerable().Where(r => r["SchTaxCode"].ToString() != null).Select(r => r["SchTaxCode"].ToString()).Distinct().First();
                            FreightCode = dt1.AsEnumerable().Where(r => r["SchFreightCode"].ToString() != null).Select(r => r["SchFreightCode"].ToString()).Distinct().First();
                            MiscCode = dt1.AsEnumerable().Where(r => r["SchMiscCode"].ToString() != null).Select(r => r["SchMiscCode"].ToString()).Distinct().First();
                            OtherCode = dt1.AsEnumerable().Where(r => r["SchOtherCode"].ToString() != null).Select(r => r["SchOtherCode"].ToString()).Distinct().First();

                            // The header is merged into dt only while a single tax code exists
                            // across all challans seen so far.
                            if (distinctTaxes.Count() == 1)
                                dt.Merge(dt1);
                            else
                                throw new Exception("More Than 1 Tax are selected in Challan's");
                        }

                    }
                }

                string challanNo = string.Empty;
                // Second pass, reached only after every ticked challan has passed the tax check,
                // so no rows are rewritten before that check can fail.
                foreach (DataGridViewRow r in dgvChallanListForBill.Rows)
                {
                    // cnt is declared inside the loop, so SalSerial restarts at 1 for each
                    // challan. Two challans with 3 and 2 lines give serials 1, 2, 3 and then 1, 2.
                    Int32 cnt = 1;
                    if (Convert.ToBoolean(r.Cells[0].Value) == true)
                    {

                        // Moves the stock ledger entries recorded under the challan number onto
                        // the invoice number and marks them as Sale.
                        SQL = "update tProductLedger set prdlTranNo =?,PrdlTranType='Sale', PrdlOthTranType='Sale' where prdlTranNo =? and CompId='" + GeneralClass.CompID + "'";
                        InsUpDeleCall(SQL, txtInvoice.Text, r.Cells[1].Value.ToString());
                        // Links the challan to the invoice by storing the invoice number on it.
                        SQL = "update tSaleChallan set SchInvoiceNo =? where SchChallanNo =? and CompId='" + GeneralClass.CompID + "'";
                        InsUpDeleCall(SQL, txtInvoice.Text, r.Cells[1].Value.ToString());
                        // Details of Challan
                        SQL = "Select * from tSaleChallanDetail Where SchChallanNo =? and CompId='" + GeneralClass.CompID + "'";
                        DataTable dt1 = new DataTable();
                        dt1 = SelectionQuery(SQL, r.Cells[1].Value.ToString());
                        // Each number is prepended with a trailing comma, so ticking C1 then C2
                        // gives "C2,C1,". The whole string is stored as SalChallanNo, and the part
                        // before the first comma selects the header read below.
                        challanNo = r.Cells[1].Value.ToString() + "," + challanNo;
                        foreach (DataRow rw1 in dt1.Rows)
                        {
                            // Detail columns are read by position, so tSaleChallanDetail must keep
                            // this order: 5 product, 7 and 8 mfg and expiry, 9 to 18 quantity
                            // through tax amount, 21 to 25 the amounts without tax and excise,
                            // boxes, cases and store, and 26 the rupee discount. SalRate2 is
                            // written as 0.
                            SQL = " Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalOrderNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalRemark1, SalRemark2, AmtWoTax, AmtWoExc, SalNoOfBox, SalNoOfCase, SalStore, SalRate2, SalDiscRs, SalEntryType, FnYrCode) values ('" + GeneralClass.CompID + "','" + cbInvoiceType.Text + "',?, ?," + cnt + ",'" + rw1[5].ToString() + "',"
                                + "?,'" + rw1[7].ToString() + "','" + rw1[8].ToString() + "', '" + SqlNumber(rw1[9]) + "', '" + SqlNumber(rw1[10]) + "','" + SqlNumber(rw1[11]) + "', '" + SqlNumber(rw1[12]) + "',"
                               + SqlNumber(rw1[13]) + ", " + SqlNumber(rw1[14]) + ",'" + rw1[15].ToString() + "'," + SqlNumber(rw1[16]) + ",'" + rw1[17].ToString() + "'," + SqlNumber(rw1[18]) + ", ?,?,"
                               + SqlNumber(rw1[21]) + ", " + SqlNumber(rw1[22]) + "," + SqlNumber(rw1[23]) + ", " + SqlNumber(rw1[24]) + ", '" + rw1[25].ToString() + "'," + 0 + "," + SqlNumber(rw1[26]) + ",'Sale','" + GeneralClass.FnYrCode + "')";
                            // Placeholder values in order: invoice number, order number (column
                            // 3), batch (column 6), and the two remarks (columns 19 and 20).
                            InsUpDeleCall(SQL, txtInvoice.Text.Trim(), rw1[3].ToString(), rw1[6].ToString(), rw1[19].ToString(), rw1[20].ToString());
                            cnt = cnt + 1;
                        }
                    }

                }

                // All of these totals are built from the challan headers in dt, not from the
                // detail rows just copied.
                decimal DisAmt = 0, ExciseAmt = 0, TaxAmt = 0, FrgAmt = 0, OthAmt = 0, MisAmt = 0, NetTaxableAmtt = 0, DiscPer = 0, TotalAmtt = 0, Round = 0;
                decimal totBox = 0;
                // Runs over dt, which is empty outside "BILL" mode, so there every total and the
                // round-off stay 0.
                System.Array.ForEach(dt.Rows.Cast<DataRow>().ToArray(), j =>
                {
                    // The discount is summed unconditionally, while each charge below also needs
                    // its code to be non-empty.
                    DisAmt = DisAmt + Convert.ToDecimal(j["SchDiscAmt"]);
                    // Added Excise
                    if (ExciseCode.ToString() != "" && GeneralClass.CompTaxType == "BILL")
                    {
                        // Only positive charge values are added; zero or negative values are
                        // skipped. A charge is skipped entirely when its code, taken from the last
                        // ticked challan, is empty.
                        if (Convert.ToDecimal(j["SchExcise"]) > 0)
                            ExciseAmt += Convert.ToDecimal(j["SchExcise"]);
                    }
                    // Added Tax
                    if (TaxCode.ToString() != "" && GeneralClass.CompTaxType == "BILL")
                    {
                        if (Convert.ToDecimal(j["SchTax"]) > 0)
                            TaxAmt += Convert.ToDecimal(j["SchTax"]);
                    }
                    // Added Freight
                    if (FreightCode.ToString() != "" && GeneralClass.CompTaxType == "BILL")
                    {
                        if (Convert.ToDecimal(j["SchFreight"]) > 0)
                            FrgAmt += Convert.ToDecimal(j["SchFreight"]);
                    }
                    // Added Other
                    if (OtherCode.ToString() != "" && GeneralClass.CompTaxType == "BILL")
                    {
                        if (Convert.ToDecimal(j["SchOther"]) > 0)
                            OthAmt += Convert.ToDecimal(j["SchOther"]);
                    }
                    // Added Misc
                    if (MiscCode.ToString() != "" && GeneralClass.CompTaxType == "BILL")
                    {
                        if (Convert.ToDecimal(j["SchMisc"]) > 0)
                            MisAmt += Convert.ToDecimal(j["SchMisc"]);
                    }
                    // The sum of the challan totals becomes SalTotalAmount and serves as the base
                    // for the discount percentage.
                    NetTaxableAmtt = NetTaxableAmtt + Convert.ToDecimal(j["SchTotalAmount"]);
                    totBox = totBox + Convert.ToDecimal(j["SchBox"]);

                }
                    );
                // Guards the division for challans totalling zero. A discount of 50 on 1000 gives
                // 5.
                if (NetTaxableAmtt != 0)
                    DiscPer = DisAmt * 100 / (NetTaxableAmtt);
                else
                    DiscPer = 0;
                // Net plus charges minus discount, kept to two decimals. For example, 1000 + 84.50
                // tax − 50 discount = 1034.50.
                TotalAmtt = Math.Round((NetTaxableAmtt + TaxAmt + ExciseAmt + FrgAmt + OthAmt + MisAmt - DisAmt), 2);
                // Math.Round on decimal rounds halves to even. 1034.50 gives 1034, Round 0.50, and
                // the branch makes 1035. 1035.50 gives 1036 and Round −0.50. 1034.40 gives Round
                // 0.40 and total 1034, and 1034.60 gives Round −0.40 and total 1035. Round keeps
                // the difference computed here and is what gets stored as SalRoundOff and in the
                // round-off ledger.
                Round = TotalAmtt - Math.Round(TotalAmtt);
                if (Round >= Convert.ToDecimal(0.50))
                    TotalAmtt = Math.Round(TotalAmtt) + 1;
                else
                    TotalAmtt = Math.Round(TotalAmtt);

                // Select Challan Details
                SQL = " Select * from tSaleChallan Where SchChallanNo =? and CompId='" + GeneralClass.CompID + "'";
                // Picks the header of the last ticked challan. With nothing ticked, challanNo is
                // empty, IndexOf returns −1 and Substring throws, so the catch rolls back before
                // any invoice header is written.
                DataTable dtChallan = SelectionQuery(SQL, challanNo.Substring(0, challanNo.IndexOf(',')));
                // The date pickers are overwritten from that challan, so the insert below and the
                // form both carry its order, challan and LR dates.
                dtpOrderDate.Value = Convert.ToDateTime(dtChallan.Rows[0]["SchOrderDate"]);
                dtpChallanDate.Value = Convert.ToDateTime(dtChallan.Rows[0]["SchChallanDate"]);
                dtpLRDate.Value = Convert.ToDateTime(dtChallan.Rows[0]["SchLRDate"]);
                // SalBox gets the summed box count, SalDueDate repeats the invoice date, and
                // SalTaxType comes from the chosen challan header.
                SQL = " Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalOrderNo, SalOrderDate, SalChallanNo, SalChallanDate, SalTptCode, SalWayBill, SalBox, SalWeight, SalLRNo, SalLRDate, SalRemarks, SalDiscPer, SalDiscAmt, SalTotalAmount, SalExcise, SalTax, SalFreight, SalOther, SalMisc, SalRoundOff, SalGrandTotal, SalExcCode, SalTaxCode, SalFreightCode, SalOtherCode, SalMiscCode, SalCashPName, SalCashAddress, SalSeries, SalTaxType, SalDoctCode, SalDueDate, SalMRCode, SalCashMobile, SalRetAmount, FnYrCode) values ( '" + GeneralClass.CompID + "'," + txtSno.Text.Trim() + ",'" + cbInvoiceType.Text.Trim() + "',  '" + cbPayType.Text.Trim() + "', "
              + "?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "','" + CodeParty + "', ?,"
              + "'" + dtpOrderDate.Value.ToString("yyyy-MM-dd") + "' ,?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "', '" + dtChallan.Rows[0]["SchTptCode"] + "',"
              + "?,'" + totBox + "',?,?, "
              + "'" + dtpLRDate.Value.ToString("yyyy-MM-dd") + "',?, " + SqlNumber(DiscPer) + "," + SqlNumber(DisAmt) + "," + SqlNumber(NetTaxableAmtt) + ","
              + "" + SqlNumber(ExciseAmt) + ", " + SqlNumber(TaxAmt) + "," + SqlNumber(FrgAmt) + "," + SqlNumber(OthAmt) + ", " + SqlNumber(MisAmt) + "," + SqlNumber(Round) + "," + SqlNumber(TotalAmtt) + ",'" + ExciseCode + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "', "
              + "'" + MiscCode + "',?,?,'" + cbBillSeries.Text + "','" + dtChallan.Rows[0]["SchTaxType"] + "', '" + DoctCode + "','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "','" + MRCode + "',?," + SqlNumber(txtReturnAmt.Text) + ",'" + GeneralClass.FnYrCode + "')";
                // Placeholder values in order: invoice number, order number, the full challan
                // list, way bill, weight, LR number, remarks, cash party name, cash address and
                // mobile.
                InsUpDeleCall(SQL, txtInvoice.Text, dtChallan.Rows[0]["SchOrderNo"].ToString(), challanNo, dtChallan.Rows[0]["SchWayBill"].ToString(), dtChallan.Rows[0]["SchWeight"].ToString(),
                    dtChallan.Rows[0]["SchLRNo"].ToString(), dtChallan.Rows[0]["SchRemarks"].ToString(), txtCashParty.Text, txtCashAddress.Text, txtMobile.Text);
                AcTranType = "Sale";
                // When the party has no ledger row, FirstOrDefault yields null and
                // Convert.ToString returns an empty string, so the bill-by-bill adjustment is
                // skipped.
                BalType = Convert.ToString(SelectionQuery("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ").AsEnumerable().Select(r => r[0]).FirstOrDefault());

                // The adjustment is written only when BalanceType matches "Bill By Bill" exactly.
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    // Debits TotDueamt against the invoice. The narration is the invoice number
                    // followed by " Dt. " and the invoice date as dd-MM-yyyy.
                    SQL = " Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "',?, "
                      + "'" + 0 + "',?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "'," + 0 + "," + SqlNumber(TotDueamt) + ", ?,' ','" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.ToString("dd-MM-yyyy"));
                }

                //Add Discount in PartyLedger    
                AcTranType = "Disc on Sale";
                string LdgCode;
                // The discount ledger is found by its party name. When no such ledger exists,
                // LdgCode is an empty string and the row is still inserted with it.
                LdgCode = Convert.ToString(SelectionQuery("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ").AsEnumerable().Select(r => r[0]).FirstOrDefault());
                // The discount is posted as a credit even when it is zero.
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + LdgCode + "',?,'"
                    + "" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "'," + 0 + "," + 0 + ","
                    + "" + SqlNumber(DisAmt) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim());

                //Add Round off in PartyLedger    
                AcTranType = "Round Off";
                string RndofLdgCode;
                // Found the same way as the discount ledger. The amount credited is Round as
                // computed above, which can be negative.
                RndofLdgCode = Convert.ToString(SelectionQuery("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ").AsEnumerable().Select(r => r[0]).FirstOrDefault());
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + RndofLdgCode + "',?,'"
                    + "" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "'," + 0 + "," + 0 + ","
                    + "" + SqlNumber(Round) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim());

                // Only for the pay type at index 1 is the invoice grand total posted to the party
                // as PLsTotal, with zero credit and debit.
                if (cbPayType.SelectedIndex == 1)
                {
                    AcTranType = "Sale";
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "',"
                        + "'" + CodeParty + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                        + "" + 0 + "," + SqlNumber(TotalAmtt) + "," + 0 + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text);
                }
                // Insert Freight Code
                AcTranType = "Freight (Sale)";
                // The freight, other and misc rows are inserted on every conversion, using the
                // codes of the last ticked challan, even when the code is empty or the amount is
                // zero.
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "',"
                    + "'" + FreightCode + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + "" + 0 + "," + 0 + "," + SqlNumber(FrgAmt) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text);
                //Insert Other Code
                AcTranType = "Other (Sale)";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "',"
                    + "'" + OtherCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + "" + 0 + "," + 0 + "," + SqlNumber(OthAmt) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text);
                //Insert Misc Code
                AcTranType = "Misc (Sale)";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "',"
                    + "'" + MiscCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + "" + 0 + "," + 0 + "," + SqlNumber(MisAmt) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text);

                // Clearing the field after the commit means the catch's null-conditional Rollback
                // does nothing if a later step in this try throws.
                OlTrSave.Commit();
                OlTrSave = null;
                MessageBox.Show("Challan(s) Converted to Invoice No. '" + txtInvoice.Text + "' ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // RefreshForm catches its own exceptions, so a failure while resetting the form
                // does not reach the rollback here.
                RefreshForm();
            }
            catch (Exception ex)
            {
                // The null-conditional call skips the rollback when no transaction is held.
                MessageBox.Show(ex.Message);
                OlTrSave?.Rollback();
                OlTrSave = null;
            }
        }

        /// <summary>
        /// The order of steps matters: each combo box is filled before index 0 is selected in it.
        /// Any exception, such as an empty tax master, jumps to the warning and skips every reset
        /// step after it.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                lblProductWithPack.Text = "";
                lblReplacement.Visible = false;
                txtReturnAmt.Visible = false;
                txtReturnAmt.Text = "0.00";
                pnlEntryType.Visible = false;
                cbEntryType.SelectedIndex = 0;
                // Settings are strings compared to "True" or "False". Any other value leaves these
                // controls as they already were.
                if (GeneralClass.DiscInRsReqrd == "False")
                {
                    lblDiscInRs.Visible = false;
                    txtDiscInRs.Visible = false;
                }
                // MRP stays editable only for the "RTL" company type.
                if (GeneralClass.CompType != "RTL")
                    txtMRP.Enabled = false;
                txtChallanNo.Enabled = true;
                cbCompany.Enabled = true;
                pnlChallanToBill.Visible = false;
                panelPrint.Visible = false;
                if (GeneralClass.MrReqrd == "False")
                {
                    cbMR.Visible = false;
                    lblMR.Visible = false;
                }
                else
                {
                    // The MR list is refilled only when the setting requires it.
                    fillMR();
                    cbMR.Visible = true;
                    lblMR.Visible = true;
                }

                // Resets the invoice date to today with no time part.
                dtpInvoiceDate.Value = DateTime.Now.Date;
                AllLedgerSelect = false;
                ClearGrid();
                lblPackSize.Text = "";
                ControlSettings();
                pnlBillDetails.Visible = true;
                lblPackSize.Visible = false;
                txtAvlQty.Visible = false;
                txtMfg.Visible = false;
                dgvExciseDetails.Visible = false;
                // Lists are filled before index 0 is set below. Setting SelectedIndex to 0 on an
                // empty ComboBox throws ArgumentOutOfRangeException, which ends in the warning.
                fillCompany();
                fillStore();
                StatusCheck = false;
                cbSaTypeBCH.SelectedIndex = 0;
                cbSaTypeBCH.Enabled = true;
                cbSaTypeBCH.Focus();
                chbAdditionalTax.Visible = false;
                txtAddTaxPer.Visible = false;
                txtAddTaxValue.Visible = false;
                pnlStoreSelection.Visible = false;
                cbStore.Enabled = false;
                cbStoreSelection.SelectedIndex = 0;
                cbStore.SelectedIndex = 0;

                if (GeneralClass.AdditionalTax == "True")
                    chbAdditionalTax.Enabled = true;
                else
                    chbAdditionalTax.Enabled = false;
                // With multiple series, the sale type combo is locked and the bill series list is
                // used; otherwise the plain series list is filled.
                if (GeneralClass.MultiSeries == "True")
                {
                    cbSaTypeBCH.Enabled = false;
                    cbBillSeries.Visible = true;
                    lblBillSeries.Visible = true;
                    cbBillSeries.Enabled = true;
                    fillSubSeries();
                    cbBillSeries.SelectedIndex = 0;
                }
                else
                {
                    cbBillSeries.Visible = false;
                    lblBillSeries.Visible = false;
                    fillSeries();
                }
                // Tax and excise lists are filled here so that the master checks below see the
                // current items.
                fillTax();
                fillExcise();
                fillTransporter();
                fillLedger();
                txtSerial.Visible = false;
                txtSno.Visible = false;
                txtMobile.Text = "";
                txtDiscInRs.Text = "0.00";
                txtRate2.Text = "0.00";
                txtOrderNo.Text = "";
                txtProdRemark1.Text = "";
                txtProdRemark2.Text = "";
                txtQty.Text = "0";
                txtFree.Text = "0";
                txtDisc.Text = "0.00";
                txtMRP.Text = "0.00";
                txtRate.Text = "0.00";
                txtPlace.Text = "";
                txtCashParty.Text = "";
                txtCashAddress.Text = "";
                txtProduct.Text = "";
                txtExp.Text = "";
                txtMfg.Text = "";
                txtAvlQty.Text = "0.00";
                txtBatchNo.Text = "";
                rtbPartyDetails.Text = "";
                txtProductExcise.Text = "0.00";
                txtProductTax.Text = "0.00";
                txtOrderNo.Text = "";
                txtChallanNo.Text = "";
                cbTransporter.Text = "";
                txtWayBill.Text = "";
                txtCase.Text = "0";
                txtLRNo.Text = "";
                txtRemarks.Text = "";
                txtDiscountPer.Text = "0.00";
                txtDiscountBill.Text = "0.00";
                txtTotalAmount.Text = "0.00";
                txtExcise.Text = "0.00";
                txtTax.Text = "0.00";
                txtFreight.Text = "0.00";
                txtOther.Text = "0.00";
                txtMisc.Text = "0.00";
                txtRound.Text = "0.00";
                txtGrand.Text = "0.00";
                cbFreight.Text = "";
                cbOther.Text = "";
                cbMisc.Text = "";

                tabControl1.Visible = false;
                dgvList.Visible = false;
                dgvProductDetails.Visible = false;
                pnlLedger.Visible = false;
                dgvBatchDetails.Visible = false;

                // In "BILL" mode, tax and excise are chosen once per bill through cbTax and
                // cbExcise, so the per-product combos are disabled and grid columns 13 to 16, 21
                // and 22 are hidden. Other modes do the reverse and show the tax details grid.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // An empty master throws here, which also skips the hotel and "WRB" settings
                    // that follow.
                    if (cbTax.Items.Count > 0)
                        cbTax.SelectedIndex = 0;
                    else
                        throw new Exception("Tax Master Not Created");

                    if (cbExcise.Items.Count > 0)
                        cbExcise.SelectedIndex = 0;
                    else
                        throw new Exception("Excise Master Not Crated");

                    cbProductExcise.Enabled = false;
                    cbProductTax.Enabled = false;
                    dgvTaxDetails.Visible = false;
                    dgvExciseDetails.Visible = false;

                    dgv1.Columns[13].Visible = false;
                    dgv1.Columns[14].Visible = false;
                    dgv1.Columns[15].Visible = false;
                    dgv1.Columns[16].Visible = false;
                    dgv1.Columns[21].Visible = false;
                    dgv1.Columns[22].Visible = false;
                }
                else
                {
                    if (cbProductTax.Items.Count > 0)
                        cbProductTax.SelectedIndex = 0;
                    else
                        throw new Exception("Tax Master Not Created");

                    if (cbProductExcise.Items.Count > 0)
                        cbProductExcise.SelectedIndex = 0;
                    else
                        throw new Exception("Excise Master Not Created");

                    cbTax.Enabled = false;
                    cbExcise.Enabled = false;
                    dgvTaxDetails.Visible = true;
                }
                cbDoctor.Text = "";
                // Applied after the earlier enabling, so "WRB" companies always end with the sale
                // type combo locked.
                if (GeneralClass.CompType == "WRB")
                {
                    cbSaTypeBCH.Enabled = false;
                }
                // Hotel
                if (GeneralClass.CompSubType == "HOTEL")
                {
                    // Hotel companies get the first entry of each type combo and no party panel.
                    cbSaTypeBCH.SelectedIndex = 0;
                    cbInvoiceType.SelectedIndex = 0;
                    cbPayType.SelectedIndex = 0;
                    pnlParty.Visible = false;
                }
            }
            catch (Exception ex)
            {

                // Shows the message of whichever step failed; the controls reset before that step
                // keep their new values.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }




    }
}
