/*
 * Checks the sale form before saving and stops at the first failed rule by throwing an Exception
 * whose message is meant for the user. The checks run in a fixed order: header fields, party,
 * duplicate bill number, item totals, tax totals, ledger codes, then the GST number format. Two
 * steps change state as they go. A new cash customer may be inserted into mCustomersRetail, and
 * the bill series may be refilled, so both can happen even when a later check throws. All queries
 * are built as strings, with text values passed through SqlText.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Linq;
using CrystalDecisions.Shared;
using System.Data.SqlClient ;
using System.Collections.Generic ;

namespace DRATAVIO
{
    public partial class frmSale : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal (O'NEIL
        /// becomes O''NEIL); null becomes an empty string rather than throwing.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void validation()
        {
            if (txtInvoice.Text.Trim() == "") throw new Exception("Check Invoice/Challan No.");
            // The invoice date must lie within the financial-year bounds held in GeneralClass,
            // both ends included.
            if (dtpInvoiceDate.Value < GeneralClass.FinYrSt || dtpInvoiceDate.Value > GeneralClass.FinyrEnd) throw new Exception("Invoice Date is Out of Financial Year ! Can't Save !!");

            // For invoice type index 0 with a cash party name typed, the customer is matched on
            // upper-cased name, address and mobile together, so changing any one of them inserts a
            // new row.
            if (cbInvoiceType.SelectedIndex == 0 && cbCashParty.Text.Trim()!="")
            {
                SQL = " Select CustName from mCustomersRetail where CustName='" + SqlText(cbCashParty.Text.Trim().ToUpper()) + "' and  CustAddress='" + SqlText(txtCashAddress.Text.Trim().ToUpper()) + "' and CustMobile='" + SqlText(cbMobileCashParty.Text.Trim().ToUpper()) + "' ";
                bool DataCheck = GeneralClass.DataCheck(SQL);
                if (!DataCheck)
                {
                    // The positional VALUES list relies on the table's column order: company id,
                    // name, address, mobile, registration number.
                    SQL = " Insert Into mCustomersRetail Values('" + SqlText(GeneralClass.CompID) + "','" + SqlText(cbCashParty.Text.Trim().ToUpper()) + "', '" + SqlText(txtCashAddress.Text.Trim().ToUpper()) + "', '" + SqlText(cbMobileCashParty.Text.Trim().ToUpper()) + "','" + SqlText(txtRegTinNo.Text.Trim().ToUpper()) + "')";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }

            if (cbInvoiceType.SelectedIndex == 1)
            {
                // Invoice type index 1 needs both the party text and a resolved CodeParty; every
                // other type only checks CodeParty.
                if (txtParty.Text.Trim() == "" || CodeParty == "")
                {
                    txtParty.Focus();
                    throw new Exception("Party Not Selected ");
                }
            }
            else
            {
                if (CodeParty == "")
                {
                    txtParty.Focus();
                    throw new Exception("Party Not Selected ");
                }
            }

            // Only runs when StatusCheck is false. If the number already exists in tSale (bill
            // type index 0) or tSaleChallan (other types), the series list is refilled.
            if (!StatusCheck)
            {
                string SQL1 = "";
                if (cbSaTypeBCH.SelectedIndex == 0)
                    SQL1 = " Select SalInvoiceNo from tSale Where SalInvoiceNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "'  ";
                else

                    SQL1 = " Select SchChallanNo from tSaleChallan Where SchChallanNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "'  ";

                bool DataCheck = GeneralClass.DataCheck(SQL1);
                // The current series text is saved in a field before the series combo is cleared
                // or refilled below.
                SubSeriesTextForFillAtSaveValida = cbBillSeries.Text;
                if (DataCheck)
                {
                    if (GeneralClass.MultiSeries == "True")
                    {
                        if (cbSaTypeBCH.SelectedIndex == 0)
                            fillSubSeries();
                        else
                        {
                            cbBillSeries.Items.Clear();
                            fillSeries();
                        }
                    }
                    else
                    {
                        fillSeries();
                    }
                }
            }

            // Rebuilds the query from txtInvoice.Text after any refill above, so the duplicate
            // test uses whatever number the box holds now.
            if (!StatusCheck)
            {
                string SQL1 = "";
                if (cbSaTypeBCH.SelectedIndex == 0)
                    SQL1 = " Select SalInvoiceNo from tSale Where SalInvoiceNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "'  ";
                else
                    SQL1 = " Select SchChallanNo from tSaleChallan Where SchChallanNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + SqlText(GeneralClass.CompID) + "'  ";

                bool DataCheck = GeneralClass.DataCheck(SQL1);
                if (DataCheck) throw new Exception("This Bill/Challan No. is Already Entered");
            }

            // A null first cell in the first row means nothing was entered. A grid with only one
            // row is also rejected, because the last row is never counted as an item.
            if (dgv1.Rows[0].Cells[0].Value == null)
            {
                throw new Exception("No Items Entered");
            }
            if (dgv1.Rows.Count == 1) throw new Exception("Please Add Atleast One Items");

            if (GeneralClass.CompTaxType == "PROD")
            {
                decimal ChkAmt = 0;
                // Loops stop at Rows.Count - 1, which leaves out that last row.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    // Rows marked Replacement add nothing to the expected total. Every row is
                    // assumed to have a non-null DcEntryType.
                    if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().CompareTo("Replacement") != 0) 
                    {
                        ChkAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    }
                }
                decimal TotOthChg = 0;
                // Other charges (column 1) are added only when the charges grid has a real first
                // row.
                if (dgvOtherCharges.RowCount > 1 && dgvOtherCharges.Rows[0].Cells[0].Value != null)
                {
                    for (int ii = 0; ii < dgvOtherCharges.RowCount - 1; ii++)
                    {
                        TotOthChg = TotOthChg + Convert.ToDecimal(dgvOtherCharges.Rows[ii].Cells[1].Value);
                    }
                }
                ChkAmt = Math.Round(ChkAmt + TotOthChg, 2);
                // The tolerance is strictly under 1. With ChkAmt = 100.00, a total of 100.99
                // passes, while 101.00 or 99.00 throws.
                if (Convert.ToDecimal(txtTotalAmount.Text) >= ChkAmt + 1 || Convert.ToDecimal(txtTotalAmount.Text) <= ChkAmt - 1) throw new Exception("Total Amount Not Correct, Check Items Value Properly");
            }
            else if (!cbTax.Text.Contains("MRP"))
            {
                decimal ChkAmt = 0;
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    ChkAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                }
                ChkAmt = Math.Round(ChkAmt, 2);
                if (Convert.ToDecimal(txtTotalAmount.Text) >= ChkAmt + 1 || Convert.ToDecimal(txtTotalAmount.Text) <= ChkAmt - 1) throw new Exception("Total Amount Not Correct, Check Items Value Properly");
            }

            if (GeneralClass.CompTaxType == "PROD" && Convert.ToDecimal(txtTax.Text) > 0 && GeneralClass.InPurchaseProductRemark2Reqrd == "False")
            {
                // Collects each distinct DcTax value from rows with a positive amount. The number
                // of distinct values must equal the tax-detail row count minus one.
                List<string> ChkTax = new List<string>();
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (!ChkTax.Contains(dgv1.Rows[i].Cells["DcTax"].Value) && Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value) > 0)
                    {
                        ChkTax.Add(dgv1.Rows[i].Cells["DcTax"].Value.ToString());
                    }
                }
                if (ChkTax.Count != dgvTaxDetails.Rows.Count - 1) throw new Exception("Taxes Not Mathed, Check Carefully");
                decimal Diff = 0;
                decimal TotTaxAmt = 0;
                // This sum covers every tax-detail row, including the last.
                for (int i = 0; i < dgvTaxDetails.Rows.Count; i++)
                {
                    TotTaxAmt += Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                }
                Diff = 0;
                // Diff is the absolute gap between the tax-wise sum and the total. A gap of
                // exactly 1 still passes, because only Diff > 1 throws.
                if (TotTaxAmt >= Convert.ToDecimal(txtTotalAmount.Text)) Diff = TotTaxAmt - Convert.ToDecimal(txtTotalAmount.Text);
                else Diff = Convert.ToDecimal(txtTotalAmount.Text) - TotTaxAmt;
                if (Diff > 1) throw new Exception("Difference In Total Amount & Tax Wise Amount");
            }
            // Dates on or before the freeze date are blocked, including the freeze date itself.
            if (dtpInvoiceDate.Value <= GeneralClass.DataFreezUpto) throw new Exception("Data Freez Can't SAVE/MODIFY");
            // Any charge above zero needs its ledger code. The round-off and discount ledger codes
            // below are always required.
            if (Convert.ToDecimal(txtFreight.Text) > 0 && FreightCode == "") throw new Exception("Freight Ledger Not Selected");
            if (Convert.ToDecimal(txtOther.Text) > 0 && OtherCode == "") throw new Exception("Other Ledger Not Selected");
            if (Convert.ToDecimal(txtMisc.Text) > 0 && MiscCode == "") throw new Exception("Misc. Ledger Not Selected");
            if (Convert.ToDecimal(txtExtra.Text) > 0 && ExtraCode == "") throw new Exception("Extra Ledger Not Selected");
            if (RoffCode == "") throw new Exception("Round Off Ledger Not Created, Create Ledger with Name = ROUND OFF A/C ");
            if (DiscCode == "") throw new Exception("Discount Ledger Not Created, Create Ledger with Name = DISCOUNT A/C ");
            // For BILL tax type with a positive total, a tax percent above zero paired with a zero
            // tax amount is rejected.
            if (GeneralClass.CompTaxType == "BILL")
            {
                if (Convert.ToDecimal(txtTotalAmount.Text) > 0)
                {
                    if (Convert.ToDecimal(txtTaxPer.Text) > 0 && Convert.ToDecimal(txtTax.Text) == 0)
                        throw new Exception("Please Check Tax Carefully");
                }
            }
            // Applies only when the GST pattern is set and the invoice type text is Retail. An
            // empty registration number skips all format checks.
            if (GeneralClass.TaxPattern.Equals("GST") && cbInvoiceType.Text.Trim().Equals("Retail"))
            {
                if (txtRegTinNo.Text.Trim() != "")
                {
                    if (!(txtRegTinNo.Text.ToString().Length == 15)) throw new Exception("Check No. of Digit In GST No.");
                    // Characters 0–1 must contain at least one digit.
                    string FirstPart = txtRegTinNo.Text.ToString().Substring(0, 2);
                    bool NumberOrNot = FirstPart.Any(r => char.IsDigit(r));
                    if (!NumberOrNot) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                    // Characters 2–6 must contain no digit.
                    string Secondpart = txtRegTinNo.Text.ToString().Substring(2, 5);
                    NumberOrNot = Secondpart.Any(r => char.IsDigit(r));
                    if (NumberOrNot) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                    // Characters 7–10 must contain at least one digit.
                    string Thirdpart = txtRegTinNo.Text.ToString().Substring(7, 4);
                    NumberOrNot = Thirdpart.Any(r => char.IsDigit(r));
                    if (!NumberOrNot) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                    // Character 11 must not be a digit.
                    string FourthPart = txtRegTinNo.Text.ToString().Substring(11, 1);
                    NumberOrNot = FourthPart.Any(r => char.IsDigit(r));
                    if (NumberOrNot) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                    // Character 12 must be a digit.
                    string FifthPart = txtRegTinNo.Text.ToString().Substring(12, 1);
                    NumberOrNot = FifthPart.Any(r => char.IsDigit(r));
                    if (!NumberOrNot) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                    // Character 13 must be Z, in either case. Character 14 is not checked.
                    string SixthPart = txtRegTinNo.Text.ToString().Substring(13, 1);
                    if (!SixthPart.ToUpper().Equals("Z")) throw new Exception("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ");

                }
            }
        }
    }
}
