/*
 * Posts a hotel sale invoice's tax, excise and side amounts into ledger tables. It builds each SQL
 * insert as a string and runs it through InsUpDeleCall. SaleTaxExcSAVE branches on
 * GeneralClass.CompTaxType: "PROD" walks the tax and excise grids row by row, while "BILL" uses
 * one tax and one excise picked in combo boxes against the invoice totals. Either way it writes
 * credit rows to tPartyLedger plus detail rows to tTaxSale and tExcSale. SaleParLedSAVE writes the
 * party's bill adjustment, discount, round-off, optional party total and freight, other and misc
 * credits. Both methods overwrite the shared SQL and AcTranType fields before every insert and
 * read DateInvoice, CodeParty and txtInvoice from the form.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
namespace DRATAVIO
{
    public partial class frmSaleHotel : Form,ICommon
    {
        /// <summary>
        /// Turns a value into a numeric SQL literal. The trimmed text is parsed with the current
        /// culture and written back with the invariant culture, so the decimal point is always '.'.
        /// A null, blank or unparsable value becomes "0" instead of throwing, so an empty text box
        /// posts 0. For example, 12.5m gives "12.5" and " 7 " gives "7".
        /// </summary>
        private static string SqlNum(object value)
        {
            decimal number;
            if (value != null && decimal.TryParse(value.ToString().Trim(), out number))
                return number.ToString(CultureInfo.InvariantCulture);
            return "0";
        }

        /// <summary>
        /// Posts tax and excise for the invoice. Neither branch runs unless CompTaxType is exactly
        /// "PROD" or "BILL". Every ledger row carries the amount in PLCredit, with PLpTotal,
        /// PLsTotal and PLDebit at 0, and uses the invoice number as both invoice and transaction
        /// number.
        /// </summary>
        private void SaleTaxExcSAVE()
        {
            int I;
            string SaleAcCode, TaxAcCode;    /// To save tax amount , TaxCode into table
            DataTable dt;
            string ExcAcCode, CessAcCode, HECessAcCode, ExcPer;
            DataTable dt1;
            decimal ExcSur, ExcCess, ExcHECess;
            int lineNo;
            string Code, Code1;

            // Per-line mode: every grid row with a positive amount gets its own ledger postings.
            if (GeneralClass.CompTaxType == "PROD")
            {
                for (I = 0; I < dgvTaxDetails.RowCount; I++)
                {
                    // Convert.ToSingle turns a null cell into 0, so empty or zero-amount rows are
                    // skipped before their name cell is read.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[I].Cells[1].Value) > 0)
                    {

                        SQL = " Select Amount,Tax from mTax where TaxName='" + SqlText(dgvTaxDetails.Rows[I].Cells[0].Value.ToString().Trim()) + "' ";
                        dt = SelectionQuery(SQL);

                        // mTax must hold a row for this tax name, or Rows[0] throws. Column 0
                        // (Amount) gives the ledger code for the sale amount and column 1 (Tax)
                        // the code for the tax.
                        SaleAcCode = dt.Rows[0][0].ToString();
                        TaxAcCode = dt.Rows[0][1].ToString();

                        // Two credits per tax row: the taxable amount (cell 1) on the sale account
                        // and the tax (cell 2) on the tax account.
                        AcTranType = "Sale Amount";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + SaleAcCode + "'," +
                              "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                              "'" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(dgvTaxDetails.Rows[I].Cells[1].Value) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);

                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAcCode + "'," +
                              "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                              "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(dgvTaxDetails.Rows[I].Cells[2].Value) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);

                    }
                }

                for (I = 0; I < dgvExciseDetails.RowCount; I++)
                {
                    if (Convert.ToSingle(dgvExciseDetails.Rows[I].Cells[1].Value) > 0)
                    {
                        SQL = " Select  ExciseAmount,CessAmount,HECessAmount,ExcisePer from mExcise where ExciseName='" +
                              SqlText(dgvExciseDetails.Rows[I].Cells[0].Value.ToString().Trim()) + "'";

                        dt1 = SelectionQuery(SQL);
                        // mExcise supplies three ledger codes, for excise, cess and HE cess, plus
                        // the excise percentage. The name must match a row, or Rows[0] throws.
                        ExcAcCode = dt1.Rows[0][0].ToString();
                        CessAcCode = dt1.Rows[0][1].ToString();
                        HECessAcCode = dt1.Rows[0][2].ToString();
                        ExcPer = dt1.Rows[0][3].ToString();
                        
                        // Excise is derived from the row amount, not taken from the grid. For
                        // amount 10000 and ExcisePer 12: ExcSur = 10000*12/100 = 1200, cess = 2%
                        // of 1200 = 24, HE cess = 1% of 1200 = 12. Convert.ToDecimal throws if
                        // ExcPer or the cell text is not numeric.
                        ExcSur = ((Convert.ToDecimal(dgvExciseDetails.Rows[I].Cells[1].Value.ToString().Trim()))) * (Convert.ToDecimal(ExcPer)) / 100;
                        ExcCess = ExcSur * (Convert.ToDecimal(2)) / 100;
                        ExcHECess = ExcSur * (Convert.ToDecimal(1)) / 100;

                        // The label carries the excise name plus a trailing space. Because it
                        // holds grid text, it goes through SqlText, unlike the fixed labels.
                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[I].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(AcTranType) + "','" + ExcAcCode + "'," +
                              "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                              "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(ExcSur) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);

                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[I].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(AcTranType) + "','" + CessAcCode + "'," +
                              "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                              "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(ExcCess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);

                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[I].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(AcTranType) + "','" + HECessAcCode + "'," +
                              "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                              "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(ExcHECess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);
                    }
                 }

                // Detail rows stop at RowCount - 1, so the last grid row is not written here.
                // There is no amount check, so zero-amount rows in range are stored, unlike in the
                // ledger loop above.
                for (lineNo = 0; lineNo < dgvTaxDetails.RowCount - 1; lineNo++)
                {
                    // FindCode gets the TaxCode for the row's tax name. Cells 1 and 2 are stored
                    // as given, as amount and tax.
                    Code = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(dgvTaxDetails.Rows[lineNo].Cells[0].Value.ToString().Trim()) + "' ", "mTax");
                    // lineNo is stored as the line's sequence number, so rows of one invoice are
                    // numbered from 0 in grid order.
                    SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(txtInvoice.Text.Trim()) + "'," + lineNo + ",'" + Code + "', " + SqlNum(dgvTaxDetails.Rows[lineNo].Cells[1].Value) + ", " + SqlNum(dgvTaxDetails.Rows[lineNo].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);
                }

                for (lineNo = 0; lineNo < dgvExciseDetails.RowCount - 1; lineNo++)
                {
                     // Same pattern for excise. SalExcTax takes cell 2 from the grid, not the
                     // ExcSur computed for the ledger.
                     Code1 = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(dgvExciseDetails.Rows[lineNo].Cells[0].Value.ToString().Trim()) + "' ", "mExcise");
                     SQL = " Insert into tExcSale (CompId, SalExcInvoiceNo, SalExcSerial, SalExcCode, SalExcAmount, SalExcTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(txtInvoice.Text.Trim()) + "'," + lineNo + ",'" + Code1 + "', " + SqlNum(dgvExciseDetails.Rows[lineNo].Cells[1].Value) + ", " + SqlNum(dgvExciseDetails.Rows[lineNo].Cells[2].Value) + ",'" + GeneralClass.FnYrCode + "')";
                     InsUpDeleCall(SQL);
                }
            }

            // Whole-bill mode: the single tax in cbTax and excise in cbExcise apply to
            // txtTotalAmount.
            if (GeneralClass.CompTaxType == "BILL")
            {

                SQL = " Select Amount,Tax from mTax where TaxName='" + SqlText(cbTax.Text.Trim()) + "'";
                dt = SelectionQuery(SQL);

                // An unknown cbTax name leaves dt empty and Rows[0] throws before anything is
                // inserted in this branch.
                SaleAcCode = dt.Rows[0][0].ToString();
                TaxAcCode = dt.Rows[0][1].ToString();

                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + SaleAcCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(txtTotalAmount.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                // Sale amount and tax come from txtTotalAmount and txtTax. SqlNum turns blank text
                // into 0.
                InsUpDeleCall(SQL);

                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxAcCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(txtTax.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                SQL = " Select  ExciseAmount,CessAmount,HECessAmount,ExcisePer from mExcise where ExciseName='" + SqlText(cbExcise.Text.Trim()) + "' "; 
                dt1 = SelectionQuery(SQL);
                // The excise lookup happens after the two tax postings, so a missing excise name
                // throws with those rows already inserted.
                ExcAcCode = dt1.Rows[0][0].ToString();
                CessAcCode = dt1.Rows[0][1].ToString();
                HECessAcCode = dt1.Rows[0][2].ToString();
                ExcPer = dt1.Rows[0][3].ToString();

                // Same formula as per-line mode but on the invoice total. Convert.ToDecimal throws
                // on non-numeric txtTotalAmount, where SqlNum would have posted 0.
                ExcSur = (Convert.ToDecimal((txtTotalAmount.Text))) * (Convert.ToDecimal(ExcPer)) / 100;
                ExcCess = ExcSur * (Convert.ToDecimal(2)) / 100;
                ExcHECess = ExcSur * (Convert.ToDecimal(1)) / 100;

                // These fixed labels have no excise name and contain no quote, so they are not
                // passed through SqlText.
                AcTranType = "Sale Excise ";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ExcAcCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "',"  + 0 + "," + 0 + "," + SqlNum(ExcSur) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                AcTranType = "Sale Cess on ";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CessAcCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "', " + 0 + "," + 0 + "," + SqlNum(ExcCess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                AcTranType = "Sale HE Cess on ";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + HECessAcCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "', '" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(ExcHECess) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            
                // Whole-bill mode has one tax line and one excise line, both stored with serial 0.
                lineNo = 0;
                Code = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(cbTax.Text.Trim()) + "' ", "mTax");
                SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(txtInvoice.Text.Trim()) + "'," + lineNo + ",'" + Code + "'," + SqlNum(txtTotalAmount.Text) + ", " + SqlNum(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);

                Code1 = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(cbExcise.Text.Trim()) + "' ", "mExcise");
                // The stored excise tax is txtExcise.Text, while the ledger used the computed
                // ExcSur. The two match only if the text box holds the same value.
                SQL = " Insert into tExcSale (CompId, SalExcInvoiceNo, SalExcSerial, SalExcCode, SalExcAmount, SalExcTax, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(txtInvoice.Text.Trim()) + "'," + lineNo + ",'" + Code1 + "'," + SqlNum(txtTotalAmount.Text) + ", " + SqlNum(txtExcise.Text) + ",'" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);
            }
        }

        /// <summary>
        /// Posts the party-side entries of the sale. CodeParty must be set before the call.
        /// Discount and round-off are always posted; the bill adjustment, party total and freight,
        /// other and misc rows depend on form state.
        /// </summary>
        private void SaleParLedSAVE()
        {
            AcTranType = "Sale";
            // The party's BalanceType decides whether a bill-wise adjustment row is written. The
            // "Sale" label set above is used by that row.
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ", "mLedger");
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                // The grand total goes to PlaDebit. The narration is the invoice number, " Dt. "
                // and day-month-year from unpadded integers, so single-digit days and months have
                // no leading zero. PlaInvoiceDate uses yyyy/MM/dd, and PlaTranDate uses
                // DateInvoice.
                SQL = " Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "'," +
                      "'" + SqlText(txtInvoice.Text.Trim()) + "', '" + 0 + "','" + SqlText(txtInvoice.Text.Trim()) + "','" + DateInvoice + "',"
                     + 0 + "," + SqlNum(txtGrand.Text) + ", '" + SqlText(txtInvoice.Text) + " Dt. " + dtpInvoiceDate.Value.Day + "-" +
                       dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" +
                       dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }

            AcTranType = "Disc on Sale";
            // Discount is credited to the ledger whose Party is 'DISCOUNT A/C' even when the
            // amount is zero. A blank txtDiscountBill posts 0 through SqlNum.
            string Code = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ", "mLedger");
            SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Code + "'," +
                  "'" + SqlText(txtInvoice.Text.Trim()) + "', '" + 0 + "','" + SqlText(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(txtDiscountBill.Text) + "," +
                  "" + 0 + ",'" + GeneralClass.FnYrCode + "') ";
            InsUpDeleCall(SQL);

            AcTranType = "Round Off";
            // Round-off is posted the same way, unconditionally, to 'ROUND OFF A/C'.
            string Code1 = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
            SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Code1 + "'," +
                  "'" + SqlText(txtInvoice.Text.Trim()) + "', '" + 0 + "','" + SqlText(txtInvoice.Text.Trim()) + "','" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(txtRound.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
            InsUpDeleCall(SQL);

            // All three codes are looked up before the checks below, so lookups run even for
            // charges that are not posted.
            FreightCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlText(cbFreight.Text) + "'", "mLedger");
            OtherCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlText(cbOther.Text) + "'", "mLedger");
            MiscCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + SqlText(cbMisc.Text) + "'", "mLedger");

            // Only when the second pay type entry is selected is the grand total posted to the
            // party's own ledger, in PLsTotal rather than PLCredit.
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','"+ CodeParty + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "',"+ 0 + "," + SqlNum(txtGrand.Text) + "," + 0 + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            // && short-circuits, so a blank combo skips the parse. With a name chosen,
            // Convert.ToDecimal throws on blank or non-numeric txtFreight, and zero or negative
            // amounts post nothing.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Sale)";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FreightCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(txtFreight.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            // Same rule for the other charge: it needs a selected ledger and a parseable positive
            // amount.
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                AcTranType = "Other (Sale)";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(txtOther.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            // Same rule for the misc charge. It is credited to MiscCode with its own label.
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                AcTranType = "Misc (Sale)";
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MiscCode + "'," +
                      "'" + SqlText(txtInvoice.Text) + "', '" + 0 + "','" + SqlText(txtInvoice.Text) + "'," +
                      "'" + DateInvoice + "'," + 0 + "," + 0 + "," + SqlNum(txtMisc.Text) + "," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
        }
    }
}
