/*
 * Records a transport sale bill in the ledger and detail tables. BillByBillEntry writes the bill
 * to the bill-adjustment table in one of two ways. It either adds a new outstanding bill, or sets
 * the invoice off against the party's open bills held in dtPlaAdjst and then adds whatever is
 * left. SaleDetailSave and SaleTaxExcSaveGST run their statements on the OleDb transaction
 * OlTrSave over GeneralClass.con, so that transaction must already be open when they are called.
 * Every method overwrites the shared SQL and AcTranType fields statement by statement and reads
 * the invoice number, party code and date straight from the form controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Security.Cryptography;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Linq;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        // ***************************** BILL BY BILL
        private void BillByBillEntry()
        {
            // GrAmtBillPer starts as the grand total. When TptBillingGrAmtPer is positive it
            // becomes that percentage of the total, so a total of 10000 at 25 gives 2500. The
            // value is written into every row this method inserts.
            double GrAmtBillPer = Convert.ToDouble(txtGrandTotal.Text);
            if (Convert.ToSingle(GeneralClass.TptBillingGrAmtPer) > 0) GrAmtBillPer = Convert.ToDouble(txtGrandTotal.Text) * Convert.ToDouble(GeneralClass.TptBillingGrAmtPer) / 100;

            // With auto adjustment off, the bill is recorded only if the party has no open
            // balance. With it on, the else branch spreads the bill over the rows of dtPlaAdjst.
            if (GeneralClass.AutoAdjustmentInAccountForOldBalance == false)
            {
                AcTranType = "Sale";

                // Both queries group the party's rows by invoice and keep invoices whose credits
                // exceed their debits, oldest first. When StatusCheck is true, rows whose
                // PlaTranNo equals the current invoice are left out, so this invoice's own earlier
                // rows do not count as open.
                if (StatusCheck == false)
                    SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + QuoteText(CodeParty) + "' and CompId='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";
                else
                    SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + QuoteText(CodeParty) + "' and PlaTranNo!='" + QuoteText(txtInvoice.Text) + "'  and CompId='" + GeneralClass.CompID + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PurInwardDate, PlaInvoiceNo ";

                DataTable dt = new DataTable();
                dt = GeneralClass.SelectionQuery(SQL);
                // When open bills exist, this branch inserts nothing into tParLedgBillAdjust. It
                // only places the bill's total, party, invoice number and date in ClassForLocVar
                // and opens the transport message form with call type "BillByBillAdjustOpen". The
                // dialog result is not read.
                if (dt.Rows.Count > 0)
                {
                    ClassForLocVar.SaleGrandTotal = System.Convert.ToDecimal(txtGrandTotal.Text);
                    ClassForLocVar.CodePartyOfBillByBillAdj = CodeParty;
                    ClassForLocVar.InvoiceNoOfBillByBillAdj= txtInvoice.Text;
                    ClassForLocVar.InvoiceDateOfBillByBillAdj= dtpInvoiceDate.Value;
                    ClassForLocVar.MessageBoxCallTypeForTpt = "BillByBillAdjustOpen";

                    DialogResult result = frmMessageBoxForTransport.DisplayForm("PLEASE ENTER CASH RECD. VALUE !!! ");
                }
                else
                {
                    // The due date is the invoice date plus dday days, built without zero padding,
                    // so month 3 and day 5 appear as "3" and "5".
                    DateTime dtnew = dtpInvoiceDate.Value.AddDays(dday);
                    string PlaPayDueDate = dtnew.Year + "-" + dtnew.Month + "-" + dtnew.Day;
                    // Inserts a "Sale" row whose two amount columns are 0.00 and the full grand
                    // total, with the narration "<invoice> Dt. d-m-yyyy". The computed due date
                    // goes in the last column.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + QuoteText(CodeParty) + "','" + QuoteText(txtInvoice.Text.Trim()) +
                       "', '" + 0 + "','" + QuoteText(txtInvoice.Text.Trim()) + "','" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + 0.00 + "," + Convert.ToDouble(txtGrandTotal.Text) + ", '" + QuoteText(txtInvoice.Text) + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" +
                       dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + GrAmtBillPer + ",'" + PlaPayDueDate + "') ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }
            else
            {
                // Walks dtPlaAdjst by position, where column 0 is the invoice number, column 1 the
                // bill date and column 3 the balance. GridGrandTot holds the amount still to
                // place.
                AcTranType = "Adjust In Sale";
                Double GridGrandTot = Convert.ToDouble(txtGrandTotal.Text);
                for (int iRow = 0; iRow < dtPlaAdjst.Rows.Count; iRow++)
                {
                    if (GridGrandTot > 0)
                    {
                        Double BillAmt = 0;
                        // BillAmt is the smaller of the amount still to place and the row's
                        // balance. With 5000 left, a balance of 3000 gives 3000, while with 2000
                        // left it gives 2000.
                        if (GridGrandTot >= Convert.ToDouble(dtPlaAdjst.Rows[iRow][3])) BillAmt = Convert.ToDouble(dtPlaAdjst.Rows[iRow][3]); else BillAmt = GridGrandTot;
                        DateTime dt = Convert.ToDateTime(dtPlaAdjst.Rows[iRow][1]);

                        // A row carrying the current invoice number is passed over, so the bill is
                        // never adjusted against itself.
                        if (iRow < dtPlaAdjst.Rows.Count && dtPlaAdjst.Rows[iRow][0].ToString() != txtInvoice.Text)
                        {
                            // The adjustment row is tagged "Adj Ref" and carries -BillAmt as a
                            // negative amount. Both of its date columns use the adjusted bill's
                            // own date, not the invoice date.
                            SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + QuoteText(CodeParty) + "', '" +
                             QuoteText(dtPlaAdjst.Rows[iRow][0].ToString()) + "', '" + 0 + "','" + QuoteText(txtInvoice.Text.Trim()) + "','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',  " + 0.00 + "," + -BillAmt + " , '','Adj Ref', '" + dt.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "'," + GrAmtBillPer + ",'" + dt.ToString("yyyy-MM-dd") + "') ";
                            GeneralClass.InsUpDeleCall(SQL);
                            GridGrandTot = GridGrandTot + (BillAmt);
                        }
                    }
                }

                // A positive amount still left after the loop is booked as a "New Ref" Sale row
                // for this invoice, dated on the invoice date.
                if (GridGrandTot > 0)
                {
                    AcTranType = "Sale";
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + QuoteText(CodeParty) + "', '" +
                      QuoteText(txtInvoice.Text) + "', '" + 0 + "','" + QuoteText(txtInvoice.Text.Trim()) + "','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',  " + 0.00 + "," + GridGrandTot + " , '','New Ref', '" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "','" + GeneralClass.FnYrCode + "'," + GrAmtBillPer + ",'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "') ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a quoted SQL literal; A'B becomes
        /// A''B. A null value comes back as null.
        /// </summary>
        private static string QuoteText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name. The values must therefore be
        /// passed in exactly the order their placeholders appear in CommandText. Clearing first
        /// lets one command object be reused across statements.
        /// </summary>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
        }

        /// <summary>
        /// Writes one detail row per grid row and, on the automatic path, marks the linked booking
        /// as invoiced. The loop stops at Count - 1, so the last grid row is never saved.
        /// </summary>
        private void SaleDetailSave()
        {
            // The command joins OlTrSave. Every insert and update below commits or rolls back with
            // the rest of the bill save.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            for (int index = 0; index < dgv1.Rows.Count - 1; index++)
            {
                // Column 1 must convert to a date; a value that cannot convert throws and stops
                // the save partway through the transaction.
                string strExpcDelevDate = Convert.ToDateTime(dgv1.Rows[index].Cells[1].Value).ToString("yyyy-MM-dd");
                // The setting is compared as the text "False". Any other value, including a
                // different casing, takes the manual-billing table path.
                if (GeneralClass.TptManualBillingReqrd == "False")
                {
                    // Company id and financial year are concatenated into the text; the remaining
                    // 21 values are bound in order. The first twelve placeholders come before the
                    // financial-year literal, so the thirteenth value (column 14) lands just after
                    // it.
                    SQL = " Insert Into tptSaleBdetail Values('" + GeneralClass.CompID + "', ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,'" + GeneralClass.FnYrCode + "', ?, ?, ?, ?, ?, ?, ?, ?, ? ) ";
                    cmd.CommandText = SQL;
                    SetParameters(cmd, txtInvoice.Text, dgv1.Rows[index].Cells[2].Value.ToString(), strExpcDelevDate,
                     dgv1.Rows[index].Cells[12].Value.ToString(), dgv1.Rows[index].Cells[13].Value.ToString(), dgv1.Rows[index].Cells[5].Value.ToString(), dgv1.Rows[index].Cells[6].Value.ToString(), dgv1.Rows[index].Cells[8].Value.ToString(),
                     dgv1.Rows[index].Cells[10].Value.ToString(), dgv1.Rows[index].Cells[11].Value.ToString(), dgv1.Rows[index].Cells[7].Value.ToString(), dgv1.Rows[index].Cells[9].Value.ToString(), dgv1.Rows[index].Cells[14].Value.ToString(),
                     dgv1.Rows[index].Cells[18].Value, dgv1.Rows[index].Cells[19].Value.ToString(), dgv1.Rows[index].Cells[20].Value, dgv1.Rows[index].Cells[21].Value, dgv1.Rows[index].Cells["DcOther"].Value, dgv1.Rows[index].Cells["DcOther2"].Value, dgv1.Rows[index].Cells["DcEntryType"].Value.ToString(), dgv1.Rows[index].Cells["DcBookingNo"].Value.ToString());
                    cmd.ExecuteNonQuery();

                    // The entry type decides which booking table is updated. "General" uses
                    // tptLRdetail, plus tptBookingDocket for Logistics companies, "VehBookSelf"
                    // uses tptLrDetailVehBookSelf, and any other type uses tptLRdetailThrPur. Each
                    // update stamps the invoice number and sets Available to 0 for the booking
                    // number and party.
                    if (dgv1.Rows[index].Cells["DcEntryType"].Value.ToString().Equals("General"))
                    {
                        SQL = " Update tptLRdetail set InvoiceNo=?, Available=" + 0 + " Where BookingNo=?  and Party=? and CompId='" + GeneralClass.CompID + "' ";
                        cmd.CommandText = SQL;
                        SetParameters(cmd, txtInvoice.Text, dgv1.Rows[index].Cells["DcBookingNo"].Value.ToString(), CodeParty);
                        cmd.ExecuteNonQuery();

                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            SQL = " Update tptBookingDocket Set DocInvoice=1 Where DocBookingNo=? and  DocParty=? and CompId='" + GeneralClass.CompID + "' ";
                            cmd.CommandText = SQL;
                            SetParameters(cmd, dgv1.Rows[index].Cells["DcBookingNo"].Value.ToString(), CodeParty);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else if (dgv1.Rows[index].Cells["DcEntryType"].Value.ToString().Equals("VehBookSelf"))
                    {
                        SQL = " Update tptLrDetailVehBookSelf set InvoiceNo=?, Available=" + 0 + " Where VehBookingNo=?  and Party=? and CompId='" + GeneralClass.CompID + "' ";
                        cmd.CommandText = SQL;
                        SetParameters(cmd, txtInvoice.Text, dgv1.Rows[index].Cells["DcBookingNo"].Value.ToString(), CodeParty);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        SQL = " Update tptLRdetailThrPur set InvoiceNo=?, Available=" + 0 + " Where ThrPurBookingNo=?  and Party=? and CompId='" + GeneralClass.CompID + "' ";
                        cmd.CommandText = SQL;
                        SetParameters(cmd, txtInvoice.Text, dgv1.Rows[index].Cells["DcBookingNo"].Value.ToString(), CodeParty);
                        cmd.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Manual billing writes to tptSaleBdetailM instead, with the serial index + 1
                    // (1, 2, 3 and so on) placed as a literal. The invoice number binds before the
                    // serial and every other value after it, read by column name. No booking table
                    // is updated on this path.
                    SQL = " Insert Into tptSaleBdetailM Values ( '" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', ?," + (index + 1) + ", ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ) ";
                    cmd.CommandText = SQL;
                    SetParameters(cmd, txtInvoice.Text, dgv1.Rows[index].Cells["DcGrNo"].Value.ToString(), strExpcDelevDate,
                     dgv1.Rows[index].Cells["DcVehicleNo"].Value.ToString(), dgv1.Rows[index].Cells["DcFrom"].Value.ToString(), dgv1.Rows[index].Cells["DcDestination"].Value.ToString(), dgv1.Rows[index].Cells["DcCase"].Value, dgv1.Rows[index].Cells["DcWeight"].Value, dgv1.Rows[index].Cells["DcRate"].Value, dgv1.Rows[index].Cells["DcLabour"].Value,
                     dgv1.Rows[index].Cells["DcExtra"].Value, dgv1.Rows[index].Cells["DcDetentionDays"].Value, dgv1.Rows[index].Cells["DcDetention"].Value, dgv1.Rows[index].Cells["DcGRCharges"].Value, dgv1.Rows[index].Cells["DcDoorDeliveryCharges"].Value, dgv1.Rows[index].Cells["DcFreightAmt"].Value, dgv1.Rows[index].Cells["DcBillingOn"].Value.ToString(), dgv1.Rows[index].Cells["DcRemarks"].Value.ToString(), Convert.ToDateTime(dgv1.Rows[index].Cells["DcExpcDelevDate"].Value).ToString("yyyy-MM-dd"),
                     Convert.ToDateTime(dgv1.Rows[index].Cells["DcArrivalDate"].Value).ToString("yyyy-MM-dd"), Convert.ToDateTime(dgv1.Rows[index].Cells["DcUnloadingDate"].Value).ToString("yyyy-MM-dd"), dgv1.Rows[index].Cells["DcInvoiceNo"].Value.ToString());
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Posts the sale's ledger and tax rows on OlTrSave, choosing accounts from the tax master
        /// row selected in cbTax.
        /// </summary>
        private void SaleTaxExcSaveGST()
        {
            OleDbCommand cmdTax = new OleDbCommand();
            cmdTax.Connection = GeneralClass.con;
            cmdTax.Transaction = OlTrSave;

            decimal GrandTotal, NetAmt, Amount, Cgst, Sgst, Igst, Cess;
            // Single throws unless exactly one tax master row has the selected tax name. The
            // account codes used below all come from that row.
            DataRow DataRow = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();
            string AmountCode = DataRow["Amount"].ToString();
            string TaxCode = DataRow["Tax"].ToString();
            string CgstAmtCode = DataRow["CgstAmtCode"].ToString();
            string CgstTaxCode = DataRow["CgstTaxCode"].ToString();
            string IgstAmtCode = DataRow["IgstAmtCode"].ToString();
            string IgstTaxCode = DataRow["IgstTaxCode"].ToString();
            string CessTaxCode = DataRow["CessTaxCode"].ToString();

            // GrandTotal leaves tax out: total plus other charges minus deductions. For example,
            // 10000 + 500 - 200 gives 10300.
            GrandTotal = Convert.ToDecimal(txtTotalAmount.Text) + Convert.ToDecimal(txtOtherCharges.Text) - Convert.ToDecimal(txtDeductionTotal.Text);
            NetAmt = Convert.ToDecimal(0);

            // The cess row is always posted with NetAmt, which is 0 here, under the cess account
            // code.
            AcTranType = "Sale Cess";
            SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                  "', " + 0.00 + "," + 0.00 + "," + NetAmt + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
            cmdTax.CommandText = SQL;
            SetParameters(cmdTax, CessTaxCode, txtInvoice.Text, txtInvoice.Text);
            cmdTax.ExecuteNonQuery();

            // When the party's state number equals the company's own, the tax is split in two
            // equal halves. A tax of 1800 posts 900 under the account from the Tax column and 900
            // under CgstTaxCode, with the amount under AmountCode.
            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
            {
                Amount = Convert.ToDecimal(0);
                Cgst = Convert.ToDecimal(0);
                Sgst = Convert.ToDecimal(0);
                Igst = Convert.ToDecimal(0);
                Cess = Convert.ToDecimal(0);

                Amount = Convert.ToDecimal(GrandTotal);
                Cgst = Convert.ToDecimal(txtTax.Text) / 2;
                Sgst = Convert.ToDecimal(txtTax.Text) / 2;

                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                 "', " + 0.00 + "," + 0.00 + "," + Amount + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, AmountCode, txtInvoice.Text, txtInvoice.Text);
                cmdTax.ExecuteNonQuery();

                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                   "', " + 0.00 + "," + 0.00 + "," + Cgst + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, TaxCode, txtInvoice.Text, txtInvoice.Text);
                cmdTax.ExecuteNonQuery();

                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                   "', " + 0.00 + "," + 0.00 + "," + Sgst + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, CgstTaxCode, txtInvoice.Text, txtInvoice.Text);
                cmdTax.ExecuteNonQuery();
            }
            else
            {
                // For a party in another state, the amount is posted under IgstAmtCode and the
                // whole tax under IgstTaxCode, with the tax bound as a parameter.
                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', " + 0.00 + ","
                 + 0.00 + "," + GrandTotal + "," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, IgstAmtCode, txtInvoice.Text, txtInvoice.Text);
                cmdTax.ExecuteNonQuery();

                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                   "', " + 0.00 + "," + 0.00 + ", ?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, IgstTaxCode, txtInvoice.Text, txtInvoice.Text, Convert.ToDecimal(txtTax.Text));
                cmdTax.ExecuteNonQuery();
            }

            // This sets the form field TaxCode from the master's TaxCode column. It is a different
            // value from the local TaxCode above, which came from the Tax column. First throws if
            // no row matches.
            this.TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
            // The tax register row holds the invoice, the tax code, GrandTotal, the tax amount and
            // NetAmt (0).
            SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "', ?," + 0 + ", ?," + GrandTotal + ", ?,'" + GeneralClass.FnYrCode + "'," + NetAmt + ")";
            cmdTax.CommandText = SQL;
            SetParameters(cmdTax, txtInvoice.Text.Trim(), this.TaxCode, Convert.ToDecimal(txtTax.Text));
            cmdTax.ExecuteNonQuery();

            // Any failure in the TDS posting is caught and reported only by the message below.
            // That includes no matching TDS master row, a txtTds value that will not parse, or a
            // failed insert. The rows already inserted stay on the transaction, and the caller
            // sees no exception.
            try
            {
                AcTranType = "TDS";
                string strTdsAc = dtTdsMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTds.Text).Select(d => d["Tax"].ToString()).First();
                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "', ?, ?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") +
                   "', " + 0.00 + "," + 0.00 + "," + 0.00 + ", ?,'" + GeneralClass.FnYrCode + "') ";
                cmdTax.CommandText = SQL;
                SetParameters(cmdTax, strTdsAc, txtInvoice.Text, txtInvoice.Text, Convert.ToDecimal(txtTds.Text));
                cmdTax.ExecuteNonQuery();
            }
            catch (Exception) { MessageBox.Show("Tds Heads Not Selected In TDS Master"); }
        }
    }
}
