/*
 * Brings the ledger rows of an edited sale invoice into line with the form. It writes a
 * bill-adjustment debit for bill-by-bill parties, credit rows for discount and round-off, the sale
 * total, and credit rows for freight, other and misc charges. Each row is found by transaction
 * type, invoice number and company, then inserted when missing or updated when present. The charge
 * sections instead delete their row when the charge is not chosen or not positive. The shared
 * field AcTranType is set at the start of each section and spliced into that section's SQL, so it
 * must be set before the string is built.
 */
using System;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        /// <summary>
        /// CodeParty, DateInvoice, FreightCode, OtherCode and MiscCode are read straight into the
        /// SQL, so they must already hold the current invoice's values when this runs.
        /// </summary>
        private void ParLedMODIFY()   
        {
            //======  Party Ledger Start   === 
            AcTranType = "Sale";
            bool rowExists = true;
            string cmdtxtpl, Cptycode, Cmisccode;

            // Bill-adjustment rows are touched only when the party's balance type equals "Bill By
            // Bill". For any other type, an existing bill-adjustment row is left as it is.
            string BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ", "mLedger");
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                // The lookup matches on type, invoice number and company but not party, so
                // changing the party updates the same row rather than adding one.
                cmdtxtpl = "Select PLaTranType from tParLedgBillAdjust where PLaTranType='" + AcTranType + "' and PLaTranNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    // The grand total goes in PlaDebit while PlaCredit is fixed at zero. The
                    // double 0.00 concatenates as "0", and PlaInwardNo is always '0' with
                    // PlaRefType a single space.
                    SQL = " Insert into tParLedgBillAdjust (CompId, PlaTranType, PlaLdgCode, PlaInvoiceNo, PlaInwardNo, PlaTranNo, PlaTranDate, PlaCredit, PlaDebit, PlaNarration, PlaRefType, PlaInvoiceDate, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + CodeParty + "',?, '" + 0 + "',?,'" + 
                        DateInvoice + "'," + 0.00 + ",?, ?,' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "') ";
                    // Four values for the four ? marks, in order: invoice number, transaction
                    // number, debit and narration. Day and month are joined unpadded, so day 5 of
                    // month 3 on invoice S7 gives "S7 Dt. 5-3-" followed by the year.
                    InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), txtGrand.Text,
                        txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year);
                }
                else
                {
                    // The update moves the row to the current party and date and rewrites debit
                    // and narration, while PlaInvoiceNo and PlaInvoiceDate keep their stored
                    // values.
                    SQL = " Update tParLedgBillAdjust set PlaLdgCode='" + CodeParty + "'" +
                    ", PlaTranDate='" + DateInvoice + "',PlaDebit=?, PlaNarration=?" 
                    + "  Where PlaTranNo=? and PlaTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                    // Debit and narration come first, then the trimmed invoice number for the
                    // WHERE clause, matching the order of the ? marks.
                    InsUpDeleCall(SQL, txtGrand.Text, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year,
                        txtInvoice.Text.Trim());
                }
            }
            //======= Disc on sale ========
            AcTranType = "Disc on Sale";

            rowExists = true;
            // Discount and round-off rows are inserted or updated even when their amount is zero.
            // Unlike freight, other and misc, this method never deletes them.
            cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
            rowExists = GeneralClass.DataCheck(cmdtxtpl);
            if (rowExists == false)
            {
                // The discount ledger code is looked up by the fixed party name 'DISCOUNT A/C' in
                // mLedger, not taken from the form.
                Cptycode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ", "mLedger");
                // The discount is booked as PLCredit, with PLpTotal, PLsTotal and PLDebit set to
                // zero. Both PLInvoiceNo and PLTranNo take the trimmed invoice number.
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                    AcTranType + "','" + Cptycode + "',?, '" + 0 + 
                    "',?,'" + DateInvoice + "'," + 0.00 + "," + 
                    0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), txtDiscountBill.Text);
            }
            else
            {
                Cptycode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ",
                                                 "mLedger");
                // Only ledger code, invoice number, date and credit are rewritten, so PLpTotal,
                // PLsTotal and PLDebit keep their stored values.
                SQL = " Update tPartyLedger Set PLLdgCode='" + Cptycode + "', PLInvoiceNo=" + 
                    "?, PLTranDate='" + DateInvoice + "', PLCredit=" + 
                    "? Where PLTranNo=" + 
                    "? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                // Values in ? order: invoice number, discount credit, then invoice number for the
                // WHERE clause.
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtDiscountBill.Text, txtInvoice.Text.Trim());
            }
            //======= End Disc on Sale ===========
            //=========  ROundOff ============
            AcTranType = "Round Off";

            rowExists = true;
            cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + SqlText(txtInvoice.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
            rowExists = GeneralClass.DataCheck(cmdtxtpl);
            if (rowExists == false)
            {
                // The round-off ledger is likewise found by the fixed party name 'ROUND OFF A/C'.
                Cmisccode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
                SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                    AcTranType + "','" + Cmisccode + "'," + 
                    "?, '" + 0 + "',?,'" + DateInvoice + "'," + 
                    0.00 + "," + 0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                // txtRound holds a signed amount from AutoRound, so the stored credit can be
                // negative. For a grand total of 123.37 it is -0.37.
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), txtRound.Text);
            }
            else
            {
                Cmisccode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
                SQL = " Update tPartyLedger Set PLLdgCode='" + Cmisccode + "', PLInvoiceNo=" +
                      "?, PLTranDate='" + DateInvoice + "', PLCredit=? Where PLTranNo=? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                // Values in ? order: invoice number, round-off credit, then invoice number for the
                // WHERE clause.
                InsUpDeleCall(SQL, txtInvoice.Text.Trim(), txtRound.Text, txtInvoice.Text.Trim());
            }
            //==========  Sale ==============
            AcTranType = "Sale";
            // The sale row is only updated, never inserted, so when no "Sale" row exists for this
            // invoice and company nothing is written. PLTranType is set to the same value it is
            // matched on, and PLsTotal takes the grand total.
            SQL = " Update tPartyLedger Set PLTranType='" + AcTranType + "', PLLdgCode='" + 
                CodeParty + "', PLInvoiceNo=?, PLInwardNo='" + 0 + 
                "',  PLTranDate='" + DateInvoice + "', PLsTotal=?" + 
                " Where PLTranNo=? and PLTranType='" + AcTranType + 
                "' and CompId='" + GeneralClass.CompID + "' ";
            // Values in ? order: invoice number, grand total, then invoice number for the WHERE
            // clause.
            InsUpDeleCall(SQL, txtInvoice.Text, txtGrand.Text, txtInvoice.Text);
            //========= Freight (Sale) ========
            AcTranType = "Freight (Sale)";
            // The && stops txtFreight from being parsed when no freight ledger is chosen. With a
            // ledger chosen, a blank or non-numeric txtFreight makes Convert.ToDecimal throw
            // FormatException.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                // Unlike the discount and round-off checks, this lookup and the values below use
                // the invoice text untrimmed.
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + SqlText(txtInvoice.Text) + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    AcTranType = "Freight (Sale)";
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + FreightCode + "',?, '" + 
                        0 + "',?,'" + DateInvoice + "'," + 0.00 + "," + 
                        0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    // Values in ? order: invoice number, transaction number, then freight amount
                    // as credit.
                    InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text, txtFreight.Text);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + FreightCode + "', PLInvoiceNo=" + 
                        "?, PLTranDate='" + DateInvoice + "', PLCredit=" + 
                        "? Where PLTranNo=? and PLTranType='" + 
                        AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL, txtInvoice.Text, txtFreight.Text, txtInvoice.Text);
                }
            }
            else
            {
                // No ledger or a zero or negative amount removes any freight row, so a charge
                // cleared during the edit leaves no credit behind. When no row exists, the delete
                // affects nothing.
                SQL = " Delete from tPartyLedger where PLTranNo=? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL, txtInvoice.Text);
            }
            //=================  Other (Sale)   ===================
            AcTranType = "Other (Sale)";
            // Same rule as freight: OtherCode and txtOther are used only when a ledger is chosen
            // and the amount is above zero.
            if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
            {
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + SqlText(txtInvoice.Text) + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + OtherCode + "',?,  '" + 0 + 
                        "',?,'" + DateInvoice + "'," + 0.00 + "," + 0.00 + 
                        ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text, txtOther.Text);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + OtherCode + "', PLInvoiceNo=" + 
                        "?, PLTranDate='" + DateInvoice + "',  PLCredit=" + 
                        "?  Where PLTranNo=? and PLTranType='" + 
                        AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                    // Values in ? order: invoice number, other charge as credit, then invoice
                    // number for the WHERE clause.
                    InsUpDeleCall(SQL, txtInvoice.Text, txtOther.Text, txtInvoice.Text);
                }
            }
            else
            {
                // Removes the other-charge row once the charge is cleared or set to zero.
                SQL = " Delete from tPartyLedger where PLTranNo=? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                InsUpDeleCall(SQL, txtInvoice.Text);
            }
            //=================  Misc(Sale)   ===================
            AcTranType="Misc (Sale)";
            // Misc follows the freight pattern with MiscCode and txtMisc, and a blank amount
            // throws the same way once a ledger is chosen.
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                cmdtxtpl = "Select PLTranType from tPartyLedger where PLTranNo='" + SqlText(txtInvoice.Text) + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                rowExists = GeneralClass.DataCheck(cmdtxtpl);
                if (rowExists == false)
                {
                    SQL = " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values ('" + GeneralClass.CompID + "','" + 
                        AcTranType + "','" + MiscCode + "',?, '" + 0 + 
                        "',?,'" + DateInvoice + "'," + 0.00 + "," + 
                        0.00 + ",?," + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL, txtInvoice.Text, txtInvoice.Text, txtMisc.Text);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + MiscCode + "', PLInvoiceNo=" + 
                        "?, PLTranDate='" + DateInvoice + "',  PLCredit=?" + 
                        " Where PLTranNo=? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                    // Values in ? order: invoice number, misc charge as credit, then invoice
                    // number for the WHERE clause.
                    InsUpDeleCall(SQL, txtInvoice.Text, txtMisc.Text, txtInvoice.Text);
                }
            }
            else
            {
                SQL = " Delete from tPartyLedger where PLTranNo=? and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' ";
                // This is the last step, so every section above has already run by the time a
                // cleared misc row is deleted.
                InsUpDeleCall(SQL, txtInvoice.Text);
            }
            //=============== End ===================
            //======  Party Ledger End   === 
        }
      }
}
