/*
 * Posts a sale challan to the accounting tables inside the shared save transaction OlTrSave on
 * GeneralClass.con. SaleChallanParLedSAVE writes the bill-adjustment row, the round-off row, the
 * party row for credit sales and any freight, other or misc charge rows. SaleChallanTaxExcSaveGST
 * writes the amount, tax and cess rows, either per grid row or once per bill. Both methods reuse
 * one OleDbCommand and pass values through SetParameters, so each value list must follow its SQL's
 * placeholder order. The form fields AcTranType and SQL are overwritten before every insert.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmSale : Form ,ICommon
    {
        /// <summary>
        /// OleDb binds "?" placeholders by position and ignores the parameter name. Values must
        /// therefore be passed in placeholder order, and null is sent as DBNull.Value.
        /// </summary>
        private void SetParameters(OleDbCommand com, params object[] values)
        {
            // The same command is reused for every insert, so the previous statement's parameters
            // must be removed first or they would shift the binding.
            com.Parameters.Clear();
            foreach (object value in values)
                com.Parameters.AddWithValue("?", value ?? DBNull.Value);
        }

        /// <summary>
        /// Writes the challan's ledger rows and bill reference. The caller must have begun OlTrSave
        /// on GeneralClass.con, and any exception here is left for that transaction to roll back.
        /// </summary>
        private void SaleChallanParLedSAVE()
        {
            OleDbCommand com = new OleDbCommand();
            com.Connection = GeneralClass.con;
            com.Transaction = OlTrSave;

            AcTranType = "Sale Challan";
            // Convert.ToInt16 throws on an empty or non-numeric due-days box. The due date is the
            // invoice date plus that many days.
            DateTime Dt = dtpInvoiceDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
            string Dte;
            // Parts are not zero-padded: month 3 and day 7 give "-3-7", not "-03-07".
            Dte = "" + Dt.Year + "-" + Dt.Month + "-" + Dt.Day + "";
            // The twelve "?" placeholders match the twelve values below. The narration reads
            // "<invoice> Dt. d-m-y", and the invoice date is also passed as a yyyy/MM/dd string.
            SQL = " Insert into tParLedgBillAdjust values (?,?,?,?, '0',?,?,0,?, ?,'New Ref', ?,?,?,?) ";
            com.CommandText = SQL;
            SetParameters(com, GeneralClass.CompID, AcTranType, CodeParty, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), DateInvoice, txtGrand.Text, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year, dtpInvoiceDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtGrand.Text, Dte);
            com.ExecuteNonQuery();

            AcTranType = "Round Off (Sale Challan)";
            // The round-off amount goes in the tenth column, as it does for the charge rows
            // further down.
            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,0,? ) ";
            com.CommandText = SQL;
            SetParameters(com, GeneralClass.CompID, AcTranType, RoffCode, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), DateInvoice, txtRound.Text, GeneralClass.FnYrCode);
            com.ExecuteNonQuery();


            // Only a "Credit" sale writes a party row here. Other pay types leave the party with
            // only the bill-adjustment row.
            if (cbPayType.Text.Trim().Equals("Credit"))
            {
                AcTranType = "Sale Challan";
                // Here the grand total goes in the ninth column, and the tenth is zero, which is
                // the reverse of the round-off and charge rows.
                SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,?,0,0,?) ";
                com.CommandText = SQL;
                SetParameters(com, GeneralClass.CompID, AcTranType, CodeParty, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtGrand.Text, GeneralClass.FnYrCode);
                com.ExecuteNonQuery();
            }
           
            // Short-circuit evaluation means txtFreight is converted only when a freight ledger is
            // chosen. An empty amount box then throws. A zero amount writes no row.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) != 0)
            {
                AcTranType = "Freight (Sale Challan)";
                SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,0,?) ";
                com.CommandText = SQL;
                SetParameters(com, GeneralClass.CompID, AcTranType, FreightCode, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtFreight.Text, GeneralClass.FnYrCode);
                com.ExecuteNonQuery();
            }
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) != 0)
            {
                AcTranType = "Other (Sale Challan)";
                SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,0,?) ";
                com.CommandText = SQL;
                SetParameters(com, GeneralClass.CompID, AcTranType, OtherCode, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtOther.Text, GeneralClass.FnYrCode);
                com.ExecuteNonQuery();
            }
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) != 0)
            {
                AcTranType = "Misc (Sale Challan)";
                SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,0,?) ";
                com.CommandText = SQL;
                SetParameters(com, GeneralClass.CompID, AcTranType, MiscCode, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtMisc.Text, GeneralClass.FnYrCode);
                com.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Posts GST rows using the ledger codes stored for each tax name in dtTaxMasters. Any
        /// CompTaxType other than "PROD" or "BILL" writes nothing.
        /// </summary>
        private void SaleChallanTaxExcSaveGST()
        {
            OleDbCommand com = new OleDbCommand();
            com.Connection = GeneralClass.con;
            com.Transaction = OlTrSave;
            DataRow dr;
            string Amount, Tax, CGSTAMT, CGSTTAX, IGSTAMT, IGSTTAX, CESS;

            if (GeneralClass.CompTaxType == "PROD")
            {
                // In "PROD" mode each grid row is one tax rate. Cell 0 is the tax name, cell 1 the
                // taxable amount, cell 2 the tax and cell 4 the cess.
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    // Rows with a zero, negative or null amount are skipped, since
                    // Convert.ToDecimal turns null into 0.
                    if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // Single throws if no tax master row, or more than one, has this tax name.
                        dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Single();
                        Amount = dr["Amount"].ToString();
                        Tax = dr["Tax"].ToString();
                        CGSTAMT = dr["CgstAmtCode"].ToString();                        
                        CGSTTAX = dr["CgstTaxCode"].ToString();
                        IGSTAMT = dr["IgstAmtCode"].ToString();                       
                        IGSTTAX = dr["IgstTaxCode"].ToString();
                        CESS = dr["CessTaxCode"].ToString();


                        // When the buyer's state matches the company's state, the tax is split
                        // into two equal halves. Otherwise the full amount is posted to the IGST
                        // codes.
                        if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                        {
                            decimal Amt = 0, CAmt = 0, TAmt = 0, TX = 0, Cs = 0;

                            Amt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                            // For example, a tax of 18.00 gives 9.00 here and 9.00 in TX. The
                            // first half is posted to the Tax code and the second to the
                            // CgstTaxCode.
                            CAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            TX = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            Cs = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[4].Value);

                            AcTranType = "Sale Challan Amount";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, Amount, txtInvoice.Text, txtInvoice.Text, DateInvoice, Amt, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();


                            AcTranType = "Sale Challan Tax";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, 0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, Tax, txtInvoice.Text, txtInvoice.Text, DateInvoice, CAmt, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();


                            AcTranType = "Sale Challan Tax";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, 0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, CGSTTAX, txtInvoice.Text, txtInvoice.Text, DateInvoice, TX, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();

                            // The row's tax name, with a trailing space, is added to the type so
                            // that cess rows of different rates can be told apart.
                            AcTranType = "Sale Challan Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, 0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, CESS, txtInvoice.Text, txtInvoice.Text, DateInvoice, Cs, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();
                        }
                        else
                        {
                            AcTranType = "Sale Challan Amount";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            // The raw cell values are passed without conversion, and the provider
                            // converts them when it binds.
                            SetParameters(com, GeneralClass.CompID, AcTranType, IGSTAMT, txtInvoice.Text, txtInvoice.Text, DateInvoice, dgvTaxDetails.Rows[i].Cells[1].Value, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();


                            AcTranType = "Sale Challan Tax";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, 0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, IGSTTAX, txtInvoice.Text, txtInvoice.Text, DateInvoice, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();

                            AcTranType = "Sale Challan Cess " + dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?, 0,0,?,  0,?) ";
                            com.CommandText = SQL;
                            SetParameters(com, GeneralClass.CompID, AcTranType, CESS, txtInvoice.Text, txtInvoice.Text, DateInvoice, dgvTaxDetails.Rows[i].Cells[4].Value, GeneralClass.FnYrCode);
                            com.ExecuteNonQuery();
                        }
                    }
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
                // In "BILL" mode the whole bill uses the single tax chosen in cbTax, with the same
                // Single lookup as in PROD mode.
                dr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();
                Amount = dr["Amount"].ToString();
                Tax = dr["Tax"].ToString();
                CGSTAMT = dr["CgstAmtCode"].ToString();
                CGSTTAX = dr["CgstTaxCode"].ToString();
                IGSTAMT = dr["IgstAmtCode"].ToString();
                IGSTTAX = dr["IgstTaxCode"].ToString();
                CESS = dr["CessTaxCode"].ToString();

                decimal Amt = 0;
                // The taxable amount is the total plus other charges minus the bill discount. For
                // example, 1000 + 50 - 20 gives 1030.
                Amt = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));

                // The cess row is written once, before the state check, so it is posted for both
                // intra-state and inter-state sales.
                AcTranType = "Sale Challan Cess";
                SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                com.CommandText = SQL;
                SetParameters(com, GeneralClass.CompID, AcTranType, CESS, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtCess.Text, GeneralClass.FnYrCode);
                com.ExecuteNonQuery();

                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                {
                    decimal CAmt = 0, TAmt = 0, TX = 0;
                    CAmt = Amt;
                    // The bill tax is halved the same way as in PROD mode: 36.00 posts 18.00 to
                    // the Tax code and 18.00 to the CgstTaxCode.
                    TAmt = Convert.ToDecimal(txtTax.Text) / 2;
                    TX = Convert.ToDecimal(txtTax.Text) / 2;

                    AcTranType = "Sale Challan Amount";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, AcTranType, Amount, txtInvoice.Text, txtInvoice.Text, DateInvoice, CAmt, GeneralClass.FnYrCode);
                    com.ExecuteNonQuery();

                    AcTranType = "Sale Challan Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, AcTranType, Tax, txtInvoice.Text, txtInvoice.Text, DateInvoice, TAmt, GeneralClass.FnYrCode);
                    com.ExecuteNonQuery();


                    AcTranType = "Sale Challan Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, AcTranType, CGSTTAX, txtInvoice.Text, txtInvoice.Text, DateInvoice, TX, GeneralClass.FnYrCode);
                    com.ExecuteNonQuery();
                }
                else
                {
                    // For an inter-state sale the full amount goes to the IGST amount code, and
                    // the full txtTax value goes to the IGST tax code below.
                    AcTranType = "Sale Challan Amount";
                    SQL = " Insert into tPartyLedger values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, AcTranType, IGSTAMT, txtInvoice.Text, txtInvoice.Text, DateInvoice, Amt, GeneralClass.FnYrCode);
                    com.ExecuteNonQuery();


                    AcTranType = "Sale Challan Tax";
                    SQL = " Insert into tPartyLedger Values (?,?,?,?, '0', ?,?, 0,0,?,0,?) ";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, AcTranType, IGSTTAX, txtInvoice.Text, txtInvoice.Text, DateInvoice, txtTax.Text, GeneralClass.FnYrCode);
                    com.ExecuteNonQuery();
                }
            }
        }



    }
}
