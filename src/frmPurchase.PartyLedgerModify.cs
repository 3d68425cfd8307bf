/*
 * Rewrites every ledger row of one purchase inward entry when it is saved again. ModifyPartyLedg
 * goes through a fixed chain of transaction types: the bill-by-bill adjustment, then discount (or
 * the PPD pair when GeneralClass.CompSubType is "Tyre"), round off, the party's purchase row,
 * freight, other/TCS (or the QTD pair for "Tyre"), and misc. Each row is keyed by txtInwardNo, the
 * transaction type, GeneralClass.CompID and GeneralClass.FnYrCode. Most steps ask
 * GeneralClass.DataCheck whether the row exists and then update or insert it. Optional charges
 * with no account chosen or a zero amount are deleted instead. The form field AcTranType is
 * overwritten before each step, so afterwards it holds "Misc (Purchase)".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
 
namespace DRATAVIO
{
    public partial class frmPurchase : Form,ICommon
    {
        /// <summary>
        /// Reads CodeParty, DiscCode, RoffCode, FreightCode, OtherCode, MiscCode, DateInward, ppd
        /// and qpd as already set and writes them into SQL without checking them. Amount text boxes
        /// are also written into the SQL as typed, so "12.50" in txtGrand becomes the literal
        /// 12.50. Each statement goes out through its own InsUpDeleCall, in the order shown.
        /// </summary>
        private void ModifyPartyLedg()
        {
            // AcTranType is both the stored transaction type and the filter value in every WHERE
            // clause of the step that follows.
            AcTranType = "Purchase";
            bool exist = true;
            String strS = String.Empty;

            // The party's BalanceType decides whether this entry gets a tParLedgBillAdjust row.
            // Only the exact text "Bill By Bill" matches. For any other value that table is not
            // touched here.
            String BillBy = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ", "mLedger");
             
           
            if (BillBy.CompareTo("Bill By Bill") == 0)
            {
                strS = "Select PLaTranType from tParLedgBillAdjust where PLaTranType='" + AcTranType + "' and PLaTranNo='" + txtInwardNo.Text.Trim() + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                exist = GeneralClass.DataCheck(strS);
                // The due date is the inward date plus txtDueDays, so 30 due days lands 30 days
                // after the inward date. It is computed before the branch so that the insert and
                // the update store the same value. Convert.ToInt16 throws on empty or non-numeric
                // text.
                DateTime dueDt = dtpInwardDate.Value.AddDays(Convert.ToInt16(txtDueDays.Text));
                if (!exist)
                {
                    // A positional insert, so the values must follow the table's column order.
                    // txtGrand is written twice. The narration is "<invoice> Dt. d-M-yyyy" without
                    // zero padding, so day 5 of month 3 gives "... Dt. 5-3-" followed by the year.
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + txtGrand.Text + "," + 0.00 + ", '" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + txtGrand.Text + ",'" + dueDt.ToString("yyyy-MM-dd") + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    // Rebuilds the narration and due date the same way as the insert, so a changed
                    // invoice date or due-days value reaches an existing row.
                    SQL = " Update tParLedgBillAdjust set PlaLdgCode='" + CodeParty + "', PlaInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PlaTranDate='" + DateInward + "', PlaCredit=" + txtGrand.Text + ",  PlaNarration='" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "' , PlaBillAmt =" + txtGrand.Text + ", PlaDueDate='" + dueDt.ToString("yyyy-MM-dd") + "'  Where PlaTranNo='" + txtInwardNo.Text.Trim() + "' and PlaTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";            
                    InsUpDeleCall(SQL);
                }
            }
           
            // Companies other than "Tyre" keep one discount row. The "Tyre" branch instead
            // refreshes the "PPD (Purc)" rows and rebuilds the "PPD (Receipt)" rows.
            if (GeneralClass.CompSubType != "Tyre")
            {
                AcTranType = "Disc on Purchase";
                exist = true;
                strS = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + txtInwardNo.Text.Trim() + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                exist = GeneralClass.DataCheck(strS);
                if (!exist)
                {
                    // The discount goes in the fourth amount position. The matching update below
                    // writes the same value to PLDebit.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + DiscCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + txtDiscountBill.Text + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + DiscCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "',  PLTranDate='" + DateInward + "',PLDebit=" + txtDiscountBill.Text + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                AcTranType = "PPD (Purc)";
                // Overwrites the form field DiscCode with the ledger whose Party is 'PPD A/C'.
                // Code that reads DiscCode after this sees that ledger.
                DiscCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='PPD A/C' ", "mLedger");
                // An update with no existence check. If no "PPD (Purc)" row exists for this inward
                // number, nothing is written. The amount comes from the field ppd.
                SQL = " Update tPartyLedger Set PLLdgCode='" + DiscCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "',PLDebit=" + ppd + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
                // Moves the matching adjustment row to the current party and amount ppd, using the
                // same narration format as the bill-adjust row.
                SQL = " Update tPpdQpdCodLedgAdjust set PlqpcLdgCode= '" + CodeParty + "',PlqpcInvoiceNo='" + txtInvoiceNo.Text.Trim() + "',PlqpcCredit=" + ppd + " , PlqpcTranDate='" + DateInward + "'  ,  PlqpcNarration='" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "'  Where PlqpcTranNo='" + txtInwardNo.Text.Trim() + "' and PlqpcTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
 
                AcTranType = "PPD (Receipt)";
                // Receipt rows are always deleted first and recreated below only for a positive
                // amount. Saving twice therefore leaves one row, and setting the amount to 0
                // leaves none.
                SQL = "Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "'  and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);

                SQL = "Delete from tPpdQpdCodLedgAdjust where PlqpcTranNo='" + txtInwardNo.Text.Trim() + "' and PlqpcTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);


                // txtDiscountBill serves here as the PPD receipt amount. Convert.ToSingle throws
                // on empty text. A value of 0 or less skips the re-insert.
                if (Convert.ToSingle(txtDiscountBill.Text) > 0)
                {
                    // In this row the amount sits in the third amount position, not the fourth
                    // used by the discount, freight and other charge rows.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + DiscCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + txtDiscountBill.Text + ", " + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);

                    // The adjustment row is booked to the party (CodeParty), with the amount in
                    // the second amount position and the same "Dt. d-M-yyyy" narration.
                    SQL = " Insert into tPpdQpdCodLedgAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + txtDiscountBill.Text + ", '" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "' ) ";
                    InsUpDeleCall(SQL);
                }

            }

            // Round off is always inserted or updated, even when txtRound is 0. Freight, other and
            // misc rows are deleted when their amount is zero.
            AcTranType = "Round Off";
            exist = true;
            strS = "Select PLTranType from tPartyLedger where PLTranType='" + AcTranType + "' and PLTranNo='" + txtInwardNo.Text.Trim() + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

            exist = GeneralClass.DataCheck(strS);

            if (!exist)
            {
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + RoffCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + txtRound.Text + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }
            else
            {
                SQL = " Update tPartyLedger Set PLLdgCode='" + RoffCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "',  PLTranDate='" + DateInward + "',PLDebit=" + txtRound.Text + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
            }

            AcTranType = "Purchase";

            // The existence check also matches PlLdgCode against CodeParty. An existing row is
            // found only when it belongs to the current party.
            strS = "Select PlLdgCode from tPartyLedger Where PlTranType='" + AcTranType + "' and PlLdgCode='" + CodeParty + "' and PlTranNo='" + txtInwardNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            exist = GeneralClass.DataCheck(strS);

            if (exist)
            {
                // The grand total is stored in PLpTotal. The party search on this form subtracts
                // that from the balance, so a grand total of 1000 on an otherwise empty ledger
                // shows as "1000 Cr".
                SQL = " Update tPartyLedger Set PLTranType='" + AcTranType + "', PLLdgCode='" + CodeParty + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "',  PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "', PLpTotal=" + txtGrand.Text + " Where PLTranNo='" + txtInwardNo.Text + "'  and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
            }
            else
            {
                // The grand total takes the first amount position, the one the update above writes
                // as PLpTotal.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + txtGrand.Text + "," + 0.00 + "," + 0.00 + ", " + 0.00 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
            }


            AcTranType = "Freight (Purchase)";
            // The freight row is kept only when a freight account is chosen and the amount is
            // above 0. Because && short-circuits, an empty cbFreight skips Convert.ToDecimal, so
            // txtFreight is parsed only when an account is set.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                exist = true;
                strS = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInwardNo.Text + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                exist = GeneralClass.DataCheck(strS);
                if (!exist)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FreightCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + txtFreight.Text + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + FreightCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "',PLDebit=" + txtFreight.Text + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                // Removes any earlier freight row, so clearing the freight amount or account on an
                // edit also clears it from the ledger.
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
            }

            if (GeneralClass.CompSubType != "Tyre")
            {
                // The transaction type name depends on GeneralClass.CompType: "WRB" stores the
                // charge as "TCS on Purchase", anything else as "Other (Purchase)". Both use
                // OtherCode and txtOther. The delete branch removes only rows stored under the
                // chosen name.
                if (GeneralClass.CompType != "WRB") AcTranType = "Other (Purchase)"; else AcTranType = "TCS on Purchase"; 
                 
                if (cbOther.Text != "" && Convert.ToDecimal(txtOther.Text) > 0)
                {
                    exist = true;
                    strS = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    exist = GeneralClass.DataCheck(strS);

                    if (!exist)
                    {
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + txtOther.Text + ",'" + GeneralClass.FnYrCode + "') ";
                        InsUpDeleCall(SQL);
                    }
                    else
                    {
                        SQL = " Update tPartyLedger Set PLLdgCode='" + OtherCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "', PLDebit=" + txtOther.Text + "  Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        InsUpDeleCall(SQL);
                    }
                }
                else
                {
                    SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                // For "Tyre" companies txtOther is the QTD amount. This branch follows the PPD
                // block: it updates the "QTD (Purc)" pair from qpd, then deletes and re-creates
                // the "QTD (Receipt)" pair.
                AcTranType = "QTD (Purc)";
 
                // A local lookup of the ledger whose Party is 'QTD A/C'. Unlike the PPD block, no
                // form field is overwritten.
                String QPDCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='QTD A/C' ", "mLedger");
                SQL = " Update tPartyLedger Set PLLdgCode='" + QPDCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "',PLDebit=" + qpd + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
                SQL = " Update tPpdQpdCodLedgAdjust set PlqpcLdgCode= '" + CodeParty + "',PlqpcInvoiceNo='" + txtInvoiceNo.Text.Trim() + "',PlqpcCredit=" + qpd + " , PlqpcTranDate='" + DateInward + "'  ,  PlqpcNarration='" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "'  Where PlqpcTranNo='" + txtInwardNo.Text.Trim() + "' and PlqpcTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);

                AcTranType = "QTD (Receipt)";
                SQL = "Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
                SQL = "Delete from tPpdQpdCodLedgAdjust where PlqpcTranNo='" + txtInwardNo.Text.Trim() + "' and PlqpcTranType='" + AcTranType + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
                // Only the amount is tested here, not cbOther. Empty txtOther makes
                // Convert.ToSingle throw.
                if (Convert.ToSingle(txtOther.Text) > 0)
                {
                    AcTranType = "QTD (Receipt)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + QPDCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + txtOther.Text + ", " + 0.00 + ",'" + GeneralClass.FnYrCode + "' ) ";
                    InsUpDeleCall(SQL);

                    SQL = "Insert into tPpdQpdCodLedgAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + txtOther.Text + ", '" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "' ) ";
                    InsUpDeleCall(SQL);
                }
            }

            AcTranType = "Misc (Purchase)";
            // Same keep-or-delete rule as freight: an account must be chosen in cbMisc and txtMisc
            // must be above 0, or the misc row is removed.
            if (cbMisc.Text != "" && Convert.ToDecimal(txtMisc.Text) > 0)
            {
                exist = true;
                strS = "Select PLTranType from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and  PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                exist = GeneralClass.DataCheck(strS);

                if (!exist)
                {
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MiscCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.00 + "," + 0.00 + "," + 0.00 + ", " + txtMisc.Text + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tPartyLedger Set PLLdgCode='" + MiscCode + "', PLInvoiceNo='" + txtInvoiceNo.Text.Trim() + "', PLInwardNo='" + txtInwardNo.Text.Trim() + "', PLTranDate='" + DateInward + "', PLDebit=" + txtMisc.Text + " Where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                SQL = " Delete from tPartyLedger where PLTranNo='" + txtInwardNo.Text.Trim() + "' and PLTranType='" + AcTranType + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                InsUpDeleCall(SQL);
            }

        }
    }
}
