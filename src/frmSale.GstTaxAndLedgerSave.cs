/*
 * Posts a sale invoice's accounting entries through OleDb. SaleTaxExcSaveGST writes the GST
 * sale-amount, tax and cess credits plus the tTaxSale rows, and SaleParLedSAVE writes the
 * bill-adjustment row, the round-off credit, the party debit for credit sales and the freight,
 * other and misc credits. Most ledger rows go through InsertPartyLedger, which reads the
 * AcTranType field, so each caller sets AcTranType just before each call. Every insert uses a
 * command bound to GeneralClass.con and the OlTrSave transaction, so one save's rows belong to one
 * transaction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Inserts one tPartyLedger row with no column list, so the 12 positional values must match
        /// the table's column order. The transaction type comes from the AcTranType field and the
        /// date from DateInvoice, both read at call time, and null strings become empty. The
        /// invoice number fills two columns, and the fifth, eighth and eleventh values are fixed
        /// zeros. Clearing the parameters first lets one command be reused for a run of inserts.
        /// </summary>
        private void InsertPartyLedger(OleDbCommand cmd, string ledgerCode, string invoiceNo, decimal debit, decimal credit)
        {
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.CompID));
            cmd.Parameters.AddWithValue("?", AcTranType ?? "");
            cmd.Parameters.AddWithValue("?", ledgerCode ?? "");
            cmd.Parameters.AddWithValue("?", invoiceNo ?? "");
            cmd.Parameters.AddWithValue("?", "0");
            cmd.Parameters.AddWithValue("?", invoiceNo ?? "");
            cmd.Parameters.AddWithValue("?", DateInvoice ?? "");
            cmd.Parameters.AddWithValue("?", 0m);
            cmd.Parameters.AddWithValue("?", debit);
            cmd.Parameters.AddWithValue("?", credit);
            cmd.Parameters.AddWithValue("?", 0m);
            cmd.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.FnYrCode));
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts one tTaxSale row for the trimmed invoice number in txtInvoice, in positional
        /// column order. The tax code comes from the CodeTax field, so callers look it up first.
        /// Cess is the last value, after the financial year code.
        /// </summary>
        private void InsertTaxSale(OleDbCommand cmd, int serialNo, decimal amount, decimal tax, decimal cess)
        {
            SQL = " Insert into tTaxSale values (?,?,?,?,?,?,?,?)";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.CompID));
            cmd.Parameters.AddWithValue("?", txtInvoice.Text.Trim());
            cmd.Parameters.AddWithValue("?", serialNo);
            cmd.Parameters.AddWithValue("?", CodeTax ?? "");
            cmd.Parameters.AddWithValue("?", amount);
            cmd.Parameters.AddWithValue("?", tax);
            cmd.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.FnYrCode));
            cmd.Parameters.AddWithValue("?", cess);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Credits the GST ledgers and writes tTaxSale rows, either per grid row (PROD) or once for
        /// the whole bill (BILL). Same-state sales split the tax across two ledgers, and other
        /// sales post it to the IGST codes.
        /// </summary>
        private void SaleTaxExcSaveGST()
        {
            OleDbCommand cmd1 = new OleDbCommand();
            cmd1.Connection = GeneralClass.con; cmd1.Transaction = OlTrSave;

            
            string strAmount, strTaxAmount, strCgstTaxCode, strCgstAmtCode,
                   strIgstTaxCode, strIgstAmtCode,strCessTaxCode;

            DataRow dr;
            // Only the PROD and BILL tax types write anything; any other value returns with no
            // rows.
            if (GeneralClass.CompTaxType == "PROD")
            {
                // When SEZ applies to the chosen ledger, no GST ledger credits are posted, but the
                // tTaxSale rows below are still written.
                if (SezAppliedOnSelectedLedger == false)
                {
                    for (int i = 0; i < (dgvTaxDetails.RowCount); i++)
                    {
                        // Grid columns used: 0 is the tax name, 1 the taxable amount, 2 the tax
                        // and 4 the cess. Rows whose amount is zero or negative post nothing.
                        if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            // First() throws if no tax master has the grid row's tax name. That
                            // exception aborts the save inside the transaction.
                            dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).First();
                            strAmount = dr["Amount"].ToString();
                            strTaxAmount = dr["Tax"].ToString();
                            strCgstAmtCode = dr["CgstAmtCode"].ToString();
                            strCgstTaxCode = dr["CgstTaxCode"].ToString();
                            strIgstAmtCode = dr["IgstAmtCode"].ToString();
                            strIgstTaxCode = dr["IgstTaxCode"].ToString();
                            strCessTaxCode = dr["CessTaxCode"].ToString();


                            // Same state as the company: the tax is split evenly, so a tax of
                            // 18.00 gives 9.00 to the Tax code and 9.00 to the CGST tax code.
                            // Otherwise the whole tax goes to the IGST tax code.
                            if ((GeneralClass.MainCompanyStateNo).Equals(StateNo))
                            {
                                decimal baseAmt = 0;
                                decimal vTaxP = 0;
                                decimal vSGST = 0;
                                decimal vCGST = 0;
                                decimal cessAmt = 0;

                                baseAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                                vTaxP = (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2);
                                vCGST = (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value)) / 2;
                                cessAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);

                                //Sale Amount (CGST)
                                AcTranType = "Sale Amount";
                                // All GST entries are credits; the debit argument is always zero.
                                InsertPartyLedger(cmd1, strAmount, txtInvoice.Text, 0m, baseAmt);

                                //Tax (OS)
                                AcTranType = "Sale Tax";
                                InsertPartyLedger(cmd1, strTaxAmount, txtInvoice.Text, 0m, vTaxP);

                                AcTranType = "Sale Tax";
                                InsertPartyLedger(cmd1, strCgstTaxCode, txtInvoice.Text, 0m, vCGST);

                                // The cess transaction type carries the trimmed tax name and a
                                // trailing space, so a row named "GST 18" gives "Sale Cess GST 18
                                // ".
                                AcTranType = "Sale Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                InsertPartyLedger(cmd1, strCessTaxCode, txtInvoice.Text, 0m, cessAmt);
                            }

                            else
                            {
                                //Sale Amount (IGST)
                                AcTranType = "Sale Amount";
                                InsertPartyLedger(cmd1, strIgstAmtCode, txtInvoice.Text, 0m, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value));

                                //TAX (OS)
                                AcTranType = "Sale Tax";
                                InsertPartyLedger(cmd1, strIgstTaxCode, txtInvoice.Text, 0m, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value));

                                AcTranType = "Sale Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                InsertPartyLedger(cmd1, strCessTaxCode, txtInvoice.Text, 0m, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value));
                            }
                        }
                    }
                }

                // Runs whether or not SEZ applies and includes rows with a zero amount, but stops
                // before the last grid row. The row index doubles as the serial number, starting
                // at 0.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {   
                    // First() throws if no tax master has the grid row's tax name. The value
                    // written is that tax's TaxCode.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].Equals(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(p =>
                        p["TaxCode"]).First().ToString();

                    InsertTaxSale(cmd1, i, Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value),
                        Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value), Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value));
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
                // Single() throws when no tax master, or more than one, has the name shown in
                // cbTax, which aborts the save.
                dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();
                strAmount = dr["Amount"].ToString();
                strTaxAmount = dr["Tax"].ToString();
                strCgstAmtCode = dr["CgstAmtCode"].ToString();
                strCgstTaxCode = dr["CgstTaxCode"].ToString();
                strIgstAmtCode = dr["IgstAmtCode"].ToString();
                strIgstTaxCode = dr["IgstTaxCode"].ToString();
                strCessTaxCode = dr["CessTaxCode"].ToString();

                // Taxable value for the whole bill is total plus other charges minus bill
                // discount, e.g. 1000 + 50 − 30 = 1020. Each Convert.ToDecimal throws on empty or
                // non-numeric text.
                var calValue = (Convert.ToDecimal(txtTotalAmount.Text)  + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text)));

                 //Cess
                if (SezAppliedOnSelectedLedger == false)
                {
                    AcTranType = "Sale Cess";
                    // Cess is credited even when txtCess is zero.
                    InsertPartyLedger(cmd1, strCessTaxCode, txtInvoice.Text, 0m, Convert.ToDecimal(txtCess.Text));

                    //CGST - SGST OR IGST
                    if ((GeneralClass.MainCompanyStateNo).Equals(StateNo))
                    {
                        decimal vCGST = 0.0m;
                        decimal vSGST = 0.0m;
                        decimal vTaxP = 0.0m;
                        //Sale Amount (CGST)
                        vCGST = calValue;
                        // Same state: the bill tax is halved, so 183.60 gives 91.80 to the Tax
                        // ledger and 91.80 to the CGST tax ledger.
                        vTaxP = Convert.ToDecimal(txtTax.Text) / 2;
                        vSGST = Convert.ToDecimal(txtTax.Text) / 2;
                        //Sale Amount (CGST)
                        AcTranType = "Sale Amount";
                        InsertPartyLedger(cmd1, strAmount, txtInvoice.Text, 0m, vCGST);

                        //Sale Tax (SGST)
                        AcTranType = "Sale Tax";
                        InsertPartyLedger(cmd1, strTaxAmount, txtInvoice.Text, 0m, vTaxP);

                        //Sale Tax (CGST)
                        AcTranType = "Sale Tax";
                        InsertPartyLedger(cmd1, strCgstTaxCode, txtInvoice.Text, 0m, vSGST);
                    }
                    else
                    {
                        //Sale Amount (IGST)
                        AcTranType = "Sale Amount";
                        InsertPartyLedger(cmd1, strIgstAmtCode, txtInvoice.Text, 0m, calValue);

                        //Sale Tax (IGST)
                        AcTranType = "Sale Tax";
                        InsertPartyLedger(cmd1, strIgstTaxCode, txtInvoice.Text, 0m, Convert.ToDecimal(txtTax.Text));
                    }
                }

                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select
                          (d => d["TaxCode"]).First().ToString();

                // One tTaxSale row with serial 0 covers the whole bill, and it is written even
                // when SEZ applies.
                InsertTaxSale(cmd1, 0, calValue, Convert.ToDecimal(txtTax.Text), Convert.ToDecimal(txtCess.Text));

            }           
        }

        /// <summary>
        /// Writes the party-side entries of a sale: a bill-adjustment row carrying the due date,
        /// then ledger rows for round off, the party debit on credit sales, and any freight, other
        /// and misc charges.
        /// </summary>
        private void SaleParLedSAVE()
        {
            OleDbCommand cmd1 = new OleDbCommand();
            cmd1.Connection = GeneralClass.con; cmd1.Transaction = OlTrSave;

            AcTranType = "Sale";

            // The due date is the invoice date plus txtDueDays days. Convert.ToInt16 throws on
            // empty, non-numeric or out-of-range text.
            DateTime dtExpDate = (dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text)));
            // Built by concatenation, so month and day are not zero-padded: month 3 and day 5 end
            // the text in "-3-5".
            var mnth = dtExpDate.Year+"-"+dtExpDate.Month+"-"+dtExpDate.Day;


          
            //Bill Adjustment (Bull Party - Sale)
            SQL = " Insert into tParLedgBillAdjust values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
            // The 15 positional values follow the table's column order. The grand total appears
            // twice, as the ninth and fourteenth values, and the narration is the invoice number,
            // " Dt. " and the unpadded day-month-year.
            cmd1.CommandText = SQL;
            cmd1.Parameters.Clear();
            cmd1.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.CompID));
            cmd1.Parameters.AddWithValue("?", AcTranType);
            cmd1.Parameters.AddWithValue("?", CodeParty ?? "");
            cmd1.Parameters.AddWithValue("?", txtInvoice.Text.Trim());
            cmd1.Parameters.AddWithValue("?", "0");
            cmd1.Parameters.AddWithValue("?", txtInvoice.Text.Trim());
            cmd1.Parameters.AddWithValue("?", DateInvoice ?? "");
            cmd1.Parameters.AddWithValue("?", 0m);
            cmd1.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
            cmd1.Parameters.AddWithValue("?", txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year);
            cmd1.Parameters.AddWithValue("?", "New Ref");
            // In a custom format "/" is the current culture's date separator, so this text depends
            // on the machine's regional settings.
            cmd1.Parameters.AddWithValue("?", dtpInvoiceDate.Value.ToString("yyyy/MM/dd"));
            cmd1.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.FnYrCode));
            cmd1.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
            cmd1.Parameters.AddWithValue("?", mnth);
            cmd1.ExecuteNonQuery();

            //Round Off
            AcTranType = "Round Off";
            // The round-off credit is posted on every save, even when txtRound is zero.
            InsertPartyLedger(cmd1, RoffCode, txtInvoice.Text.Trim(), 0m, Convert.ToDecimal(txtRound.Text));

            //Sundry Debit (Sale)
            if (cbPayType.Text.Trim().Equals("Credit"))
            {
                //Sundry Debit (Sale)
                AcTranType = "Sale";
                // The party is debited with the grand total only when cbPayType reads exactly
                // "Credit", compared case-sensitively.
                InsertPartyLedger(cmd1, CodeParty, txtInvoice.Text, Convert.ToDecimal(txtGrand.Text), 0m);
            }

            //Freight (Sale)
            if (cbFreight.Text != "" && (Convert.ToDecimal(txtFreight.Text)) != 0)
            {
                // The && stops evaluation when no freight ledger is chosen, so txtFreight is
                // parsed only when cbFreight has text. The same holds for Other and Misc below.
                AcTranType = "Freight (Sale)";
                InsertPartyLedger(cmd1, FreightCode, txtInvoice.Text, 0m, Convert.ToDecimal(txtFreight.Text));
            }

            //Other (Sale)
            if (cbOther.Text != "" && (Convert.ToDecimal(txtOther.Text)) != 0)
            {
                AcTranType = "Other (Sale)";
                InsertPartyLedger(cmd1, OtherCode, txtInvoice.Text, 0m, Convert.ToDecimal(txtOther.Text));
            }

            //Misc (Sale)
            if (cbMisc.Text != "" && (Convert.ToDecimal(txtMisc.Text)) != 0)
            {
                AcTranType = "Misc (Sale)";
                InsertPartyLedger(cmd1, MiscCode, txtInvoice.Text, 0m, Convert.ToDecimal(txtMisc.Text));
            }
        }
    }
}
