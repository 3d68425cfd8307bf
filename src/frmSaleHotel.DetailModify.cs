/*
 * Brings the stored detail lines of an existing sale invoice into line with the rows now in the
 * grid dgv1. The invoice's tSaleDetail rows are read once into a table and keyed as product code
 * plus batch. Stored keys with no grid row are deleted from tSaleDetail and tProductLedger, grid
 * rows that match a stored key are updated in place, and grid rows with no match are inserted.
 * Each kept or new line also writes its stock movement to tProductLedger as a Sale or a
 * Replacement, and a Sale also stores its rate on mProduct. The method reads form state set
 * elsewhere, such as txtInvoice, DateInvoice and CodeParty, and sets shared fields such as
 * flagModify, StrCode and the date fields as it goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data; 

using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;  
using CrystalDecisions.Shared;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmSaleHotel : System.Windows.Forms.Form, ICommon
    {
        /// <summary>
        /// Works in three passes: collect the grid keys, delete stored lines whose key is gone,
        /// then walk the grid rows to update or insert each one.
        /// </summary>
        private void SaleDetailMODIFY()
        {
            // Set to "Sale" or "Replacement" for each row and written into both transaction type
            // columns of the ledger.
            string Trtype;
            DataTable dtbl;
            List<string> hshRs, hshRsval;
            List<string> dgvhsh;

            Trtype = "";

            // Later code reads these columns by position: index 1 is the product code, 2 the batch
            // and 3 the stored quantity, so reordering this select list changes what each index
            // means.
            SQL = " Select SalSerial, SalPrdCode, SalBatch, SalQty, SalFree, SalDisc, SalMRP, SalRate "+
                  " from tSaleDetail where SalInvoiceNo='" + SqlText(txtInvoice.Text) + "' order by SalSerial";

            // The table is read once, before any delete, and serves both for finding removed lines
            // and for matching rows in the update pass.
            dtbl = SelectionQuery(SQL);

            dgvhsh = new List<string>();
           
            // Rows whose code or batch cell is null are skipped; keys from the other rows are
            // kept.
            try
            {
                // Grid keys use cell 17 as product code and cell 4 as batch, in the same
                // "code-batch" form as the stored keys, so the two lists compare as plain strings.
                foreach (DataGridViewRow dgvrow in dgv1.Rows)
                    if (dgvrow.Cells[17].Value != null && dgvrow.Cells[4].Value != null)
                        dgvhsh.Add(dgvrow.Cells[17].Value.ToString() + "-" + dgvrow.Cells[4].Value.ToString());
            }
            catch (Exception) {  }

            // One key per stored line, e.g. product P0000001 with batch B7 gives "P0000001-B7".
            hshRs = dtbl.AsEnumerable().Select(x => x[1] + "-" + x[2]).ToList();

            // Stored keys with no matching grid key are the lines the user removed. A duplicate
            // stored key stays in the list twice, and the second delete finds nothing left.
            hshRsval = hshRs.Where(val => !dgvhsh.Contains(val)).ToList();

            string sq1;
            string sq2;
            foreach (var item in hshRsval)
            {
                // The key is split back by position: the first eight characters become the product
                // code and everything from index 9 on becomes the batch. This relies on product
                // codes of exactly eight characters; "P0000001-B7" splits into "P0000001" and
                // "B7".
                sq1 = "Delete from tSaleDetail where SalPrdCode='" + SqlText(item.ToString().Substring(0, 8)) + "' and SalBatch='" + SqlText(item.ToString().Substring(9, item.Length - 9)) + "' and SalInvoiceNo='" + SqlText(txtInvoice.Text) + "'";
                InsUpDeleCall(sq1);
                // The ledger movement for the same product, batch and invoice number, used as
                // transaction number, is removed too, so stock no longer counts the dropped line.
                sq2 = "Delete from tProductLedger where PrdlPrdCode='" + SqlText(item.ToString().Substring(0, 8)) + "' and PrdlBatchNo ='" + SqlText(item.ToString().Substring(9, item.Length - 9)) + "' and PrdlTranNo='" + SqlText(txtInvoice.Text.Trim()) +  "'";
                InsUpDeleCall(sq2);
            }

            // Count-1 leaves out the last grid row. flagModify decides what happens to each row:
            // false after a match, where the update is done, and true when no stored line matched,
            // so an insert is needed.
            for (int x =0; x<dgv1.Rows.Count-1; x++)
            {
                // A row with no value in cell 1 ends the whole pass, so later rows are neither
                // updated nor inserted.
                if (dgv1.Rows[x].Cells[1].Value == null)
                {
                    flagModify = false;
                    break;
                }

                // Linear search of the stored lines for this row's product and batch. flagModify
                // is set true after each miss and false on a hit, followed by break, so after the
                // loop it is true only when nothing matched. With no stored lines the body never
                // runs, and flagModify keeps its value from the previous row.
                for (int y = 0; y < dtbl.Rows.Count; y++)
                {
                    if (dgv1.Rows[x].Cells[17].Value.ToString().CompareTo(dtbl.Rows[y][1].ToString()) == 0 &&
                        dgv1.Rows[x].Cells[4].Value.ToString().CompareTo(dtbl.Rows[y][2].ToString()) == 0)
                    {
                        // These shared fields are reset for each row so codes and dates from the
                        // previous row cannot carry over. Mfg and Exp must be empty for the
                        // empty-cell tests below.
                        CodeExcise = "";
                        CodeTax = "";
                        DateMfg = "";
                        DateExp = "";
                        Mfg = "";
                        Exp = "";

                        // Excise and tax codes are looked up by name only when the company tax
                        // type is PROD. Otherwise they stay empty and are written as ''.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(dgv1.Rows[x].Cells[15].Value.ToString().Trim()) + "'", "mExcise");
                            CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(dgv1.Rows[x].Cells[13].Value.ToString().Trim()) + "'", "mTax");
                        }

                        // Mfg has just been reset to "", so this tests for an empty cell; an empty
                        // cell stores the blank date 1900/01/01.
                        if (dgv1.Rows[x].Cells[5].Value.ToString().CompareTo(Mfg) == 0) DateMfg = "1900/01/01";
                        else { Mfg = dgv1.Rows[x].Cells[5].Value.ToString(); 
                            // Turns month/year text into a first-of-month date: "03/2024" (length
                            // 7) gives "2024/03/1". Any other length is read as a one-digit month,
                            // so "3/2024" gives "2024/3/1".
                            if (Mfg.Length == 7) { DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1; }
                            else { DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1; }}

                        // Expiry is parsed the same way but with day 28, so "11/2025" gives
                        // "2025/11/28"; an empty cell stores 1900/01/28.
                        if (dgv1.Rows[x].Cells[6].Value.ToString().CompareTo(Exp) == 0) DateExp = "1900/01/28";
                        else { Exp = dgv1.Rows[x].Cells[6].Value.ToString();
                            if (Exp.Length == 7) { DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28; }
                            else { DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28; }}

                        // The store name in cell 25 is turned into its code. StrCode is a shared
                        // field and is reused by the ledger write below.
                        StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(dgv1.Rows[x].Cells[25].Value.ToString().Trim()) + "' ", "mStore");

                        // The line is found by invoice, product and the serial held in cell 0,
                        // while SalSerial is rewritten to the grid position x+1, so lines are
                        // renumbered in grid order. The batch was matched by the compare above and
                        // is rewritten here; it is not part of the where clause.
                        SQL = " Update tSaleDetail set SalOrderNo='" + SqlText(dgv1.Rows[x].Cells[20].Value.ToString().Trim()) + "', SalSerial=" + (x + 1) +
                        ", SalBatch='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) +  "', " +
                        "SalMfg='" + SqlText(DateMfg) + "', SalExp='" + SqlText(DateExp) + "',  SalQty=" + SqlNumber(dgv1.Rows[x].Cells[7].Value) + ", SalFree= " + SqlNumber(dgv1.Rows[x].Cells[8].Value) +
                        ", SalDisc=" + SqlNumber(dgv1.Rows[x].Cells[9].Value) + ", SalMRP=" + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ", SalRate=" + SqlNumber(dgv1.Rows[x].Cells[11].Value) +
                        " , SalAmount=" + SqlNumber(dgv1.Rows[x].Cells[12].Value) + ", SalExcCode='" + CodeExcise + "', SalExciseAmt=" + SqlNumber(dgv1.Rows[x].Cells[16].Value) +
                        ", SalTaxCode='" + CodeTax + "', SalTaxAmt=" + SqlNumber(dgv1.Rows[x].Cells[14].Value) + ", SalRemark1='" + SqlText(dgv1.Rows[x].Cells[18].Value.ToString().Trim()) +
                        "', SalRemark2='" + SqlText(dgv1.Rows[x].Cells[19].Value.ToString().Trim()) + "', AmtWoTax=" + SqlNumber(dgv1.Rows[x].Cells[21].Value) +
                        ", AmtWoExc=" + SqlNumber(dgv1.Rows[x].Cells[22].Value) + ", SalNoOfBox=" + SqlNumber(dgv1.Rows[x].Cells[23].Value) +
                        ",  SalNoOfCase=" + SqlNumber(dgv1.Rows[x].Cells[24].Value) + ", SalStore='" + StrCode + "', SalRate2=" + SqlNumber(dgv1.Rows[x].Cells[26].Value) +
                        ", SalDiscRs=" + SqlNumber(dgv1.Rows[x].Cells[27].Value) + 
                        " where SalInvoiceNo='" + SqlText(txtInvoice.Text) + "' and  SalPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and SalSerial=" + SqlNumber(dgv1.Rows[x].Cells[0].Value) + " and  CompId='" + GeneralClass.CompID + "' ";

                        InsUpDeleCall(SQL);
                        float soldQty;
                        float qtyChange;
                        // The sold quantity counts free units too: quantity 10 with free 2 gives
                        // 12.
                        soldQty = Convert.ToSingle(dgv1.Rows[x].Cells[7].Value) + Convert.ToSingle(dgv1.Rows[x].Cells[8].Value);
                        qtyChange = soldQty - Convert.ToSingle(dtbl.Rows[y][3]);

                        // Cost comes from this batch's ledger entries other than sales. The code
                        // treats an empty result as not found and falls back to the sale rate in
                        // cell 11.
                        SQL = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "'  and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "' and PrdlTranType!='Sale' and CompId='" + GeneralClass.CompID + "' ";
                        string result = GeneralClass.FindCode(SQL, "  tProductLedger");
                        decimal Cost=0;
                        if (result!="") Cost = Convert.ToDecimal(result);
                        else Cost = Convert.ToDecimal(dgv1.Rows[x].Cells[11].Value);

                        // The manufacturer is copied from a ledger entry for this product and
                        // batch and written back with the updated ledger row.
                        SQL = "Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        string Mfgby = GeneralClass.FindCode(SQL, "tProductLedger");

                        // Cell 28 holds the entry type. Exactly "Sale" after trimming books the
                        // movement as outgoing; any other value books it as a Replacement.
                        if (dgv1.Rows[x].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                        {
                            Trtype = "Sale";
                            // The ledger row for this invoice, product and batch is rewritten with
                            // the full quantity plus free units as sale quantity and zero purchase
                            // quantity.
                            SQL = " Update tProductLedger set PrdlTranDate='" + DateInvoice + "', PrdlSaleQty=" + SqlNumber(soldQty) +
                                  ", PrdlPurQty=" + 0 + " ,  PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) +
                                  "', PrdlMfg='" + SqlText(DateMfg) + "', PrdlExp='" + SqlText(DateExp) + "', PrdlSaleRate=" + SqlNumber(dgv1.Rows[x].Cells[11].Value) +
                                  ", PrdlMRP=" + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ",PrdlLdgCode='" + CodeParty + "',  PrdlCost=" + SqlNumber(Cost) +
                                  ", PrdlTranType='" + Trtype + "', PrdlOthTranType='" + Trtype + "',  StoreCode='" + StrCode + "', PrdlMfgBy='" + SqlText(Mfgby) +
                                  "'  where PrdlTranNo='" + SqlText(txtInvoice.Text) + "' and  PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' "; 
                            InsUpDeleCall(SQL);

                            // A sale also stores its rate as the product's SaleRate in mProduct,
                            // so the most recently saved sale line sets it.
                            SQL = " Update mProduct set SaleRate= " + SqlNumber(dgv1.Rows[x].Cells[11].Value) + "  where PrdCode='" +
                                   SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' "; 
                            InsUpDeleCall(SQL);
                        }
                        else
                        {
                            Trtype = "Replacement";
                            // A Replacement swaps the quantity columns: the quantity goes to
                            // PrdlPurQty and PrdlSaleQty becomes 0, so the movement counts as
                            // stock coming in.
                            SQL = " Update tProductLedger set PrdlTranDate='" + DateInvoice + "', PrdlPurQty=" + SqlNumber(soldQty) +
                                  ", PrdlSaleQty=" + 0 + " , PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) +
                                  "', PrdlMfg='" + SqlText(DateMfg) + "', PrdlExp='" + SqlText(DateExp) + "', PrdlSaleRate=" + SqlNumber(dgv1.Rows[x].Cells[11].Value) +
                                  ", PrdlMRP=" + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ",PrdlLdgCode='" + CodeParty + "',  PrdlCost=" + SqlNumber(Cost) +
                                  ", PrdlTranType='" + Trtype + "', PrdlOthTranType='" + Trtype + "',  StoreCode='" + StrCode + "', PrdlMfgBy='" + SqlText(Mfgby) +
                                  "'  where PrdlTranNo='" + SqlText(txtInvoice.Text) + "' and  PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' "; 
                            InsUpDeleCall(SQL); 
                        }
                        // Clearing the flag after a match keeps the insert block below from adding
                        // this row again. Break stops the search at the first matching stored
                        // line.
                        flagModify = false;
                        break;
                    }
                    flagModify = true;
                }

                // Reached only for grid rows with no stored line. The same lookups and date
                // parsing as in the update path are repeated before the insert.
                if (flagModify)
                {
                    CodeExcise = ""; CodeTax = ""; DateMfg = ""; DateExp = ""; Mfg = ""; Exp = "";

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(dgv1.Rows[x].Cells[15].Value.ToString().Trim()) + "'", "mExcise");
                        CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(dgv1.Rows[x].Cells[13].Value.ToString().Trim()) + "'", "mTax");
                    }

                    if (dgv1.Rows[x].Cells[5].Value.ToString().CompareTo(Mfg) == 0) DateMfg = "1900/01/01";
                    else { Mfg = dgv1.Rows[x].Cells[5].Value.ToString();
                        if (Mfg.Length == 7) { DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1; }
                        else { DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1; }}

                    if (dgv1.Rows[x].Cells[6].Value.ToString().CompareTo(Exp) == 0) DateExp = "1900/01/28";
                    else { Exp = dgv1.Rows[x].Cells[6].Value.ToString();
                        if (Exp.Length == 7) { DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28; }
                        else { DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28; }}

                    StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(dgv1.Rows[x].Cells[25].Value.ToString().Trim()) + "' ", "mStore");

                    // A new line gets serial x+1 like updated lines, the invoice type from
                    // cbInvoiceType, the entry type from cell 28 and the current financial year
                    // code. The value list is positional and must follow the column order given.
                    SQL = " Insert into tSaleDetail (CompId, SalSaleType, SalInvoiceNo, SalOrderNo, SalSerial, SalPrdCode, SalBatch, SalMfg, SalExp, SalQty, SalFree, SalDisc, SalMRP, SalRate, SalAmount, SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalRemark1, SalRemark2, AmtWoTax, AmtWoExc, SalNoOfBox, SalNoOfCase, SalStore, SalRate2, SalDiscRs, SalEntryType, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(cbInvoiceType.Text) + "','" + SqlText(txtInvoice.Text.Trim()) + "', '" + SqlText(dgv1.Rows[x].Cells[20].Value.ToString().Trim()) +
                               "'," + (x + 1) + ",'" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) +
                               "', '" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "','" + SqlText(DateMfg) + "','" + SqlText(DateExp) +
                              "'," + SqlNumber(dgv1.Rows[x].Cells[7].Value) + ",  " + SqlNumber(dgv1.Rows[x].Cells[8].Value) + "," + SqlNumber(dgv1.Rows[x].Cells[9].Value) +
                               ", " + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ",  " + SqlNumber(dgv1.Rows[x].Cells[11].Value) + ", " +
                               SqlNumber(dgv1.Rows[x].Cells[12].Value) + ",'" +  CodeExcise + "'," + SqlNumber(dgv1.Rows[x].Cells[16].Value) +
                               ", '" + CodeTax + "'," + SqlNumber(dgv1.Rows[x].Cells[14].Value) + ",'" + SqlText(dgv1.Rows[x].Cells[18].Value.ToString().Trim()) + 
                               "', '" + SqlText(dgv1.Rows[x].Cells[19].Value.ToString().Trim()) + "','" + SqlText(dgv1.Rows[x].Cells[21].Value.ToString().Trim()) + 
                               "', '" + SqlText(dgv1.Rows[x].Cells[22].Value.ToString().Trim()) + "', " + SqlNumber(dgv1.Rows[x].Cells[23].Value) + ", " + SqlNumber(dgv1.Rows[x].Cells[24].Value) +
                               ", '" + StrCode + "'," + SqlNumber(dgv1.Rows[x].Cells[26].Value) + "," + SqlNumber(dgv1.Rows[x].Cells[27].Value) + ",'" + SqlText(dgv1.Rows[x].Cells[28].Value.ToString()) + "' ,'" + GeneralClass.FnYrCode + "') "; 
                    InsUpDeleCall(SQL);

                    decimal qtyWithFree;
                    decimal stockEffect;
                    // Quantity plus free, e.g. 10 + 2 = 12; stockEffect is its negative, used as the
                    // stock balance effect of a sale.
                    qtyWithFree = Convert.ToDecimal(dgv1.Rows[x].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[x].Cells[8].Value);
                    stockEffect = -qtyWithFree;

                    // Unlike the update path, this cost lookup does not exclude Sale entries, so
                    // any ledger entry for the batch can supply the cost. An empty result again
                    // falls back to the rate in cell 11.
                    SQL = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                    string result = GeneralClass.FindCode(SQL, "tProductLedger");
                    decimal Cost=0;
                    if (result!="")  Cost = Convert.ToDecimal(result);
                    else Cost = Convert.ToDecimal(dgv1.Rows[x].Cells[11].Value);

                    SQL = "Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "' and PrdlBatchNo='" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                    string Mfgby = GeneralClass.FindCode(SQL, "tProductLedger");

                    if (dgv1.Rows[x].Cells[28].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        // Both PrdlPurRate and PrdlSaleRate in the insert below receive the grid
                        // rate from cell 11, and the type string fills both transaction type
                        // columns.
                        Trtype = "Sale";
                        // Sale row values, in order: purchase 0, sale qtyWithFree, balance -qtyWithFree. With
                        // 12 units that gives 0, 12, -12. The value order must match the
                        // tProductLedger columns.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "', '" + SqlText(txtInvoice.Text.Trim()) +
                        "','" + DateInvoice + "'," + 0 + "," + SqlNumber(qtyWithFree) + " ," + SqlNumber(stockEffect) + ",'" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "', '" + SqlText(DateMfg) + "', '" + SqlText(DateExp) + "'," +
                        SqlNumber(dgv1.Rows[x].Cells[11].Value)  + ", " + SqlNumber(dgv1.Rows[x].Cells[11].Value) + ", " + SqlNumber(Cost) + ",  " + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ",'" + CodeParty + "','" + Trtype + "','" + Trtype + "','" +
                        StrCode + "','" + SqlText(Mfgby) + "','" + GeneralClass.FnYrCode + "')"; 
                        InsUpDeleCall(SQL);
                        // The product is the row's own (cell 17), within the current company.
                        SQL = " Update mProduct set SaleRate= " + SqlNumber(dgv1.Rows[x].Cells[11].Value.ToString().Trim()) + "  where PrdCode='" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' "; 
                        InsUpDeleCall(SQL);
                    }
                                 
                    else
                    {
                        Trtype = "Replacement";
                        // Replacement row values, in order: purchase qtyWithFree, sale 0, balance
                        // +qtyWithFree, so 12 units add 12 to stock.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlText(dgv1.Rows[x].Cells[17].Value.ToString().Trim()) + "', '" + SqlText(txtInvoice.Text.Trim()) +
                       "','" + DateInvoice + "'," + SqlNumber(qtyWithFree) + "," + 0 + " ," + SqlNumber(qtyWithFree) + ",'" + SqlText(dgv1.Rows[x].Cells[4].Value.ToString().Trim()) + "', '" + SqlText(DateMfg) + "', '" + SqlText(DateExp) + "'," +
                       SqlNumber(dgv1.Rows[x].Cells[11].Value) + ", " + SqlNumber(dgv1.Rows[x].Cells[11].Value) + ", " + SqlNumber(Cost) + ",  " + SqlNumber(dgv1.Rows[x].Cells[10].Value) + ",'" + CodeParty + "','" + Trtype + "','" + Trtype + "','" +
                       StrCode + "','" + SqlText(Mfgby) + "','" + GeneralClass.FnYrCode + "')"; 
                        // Replacement lines leave mProduct unchanged, because only the Sale branch
                        // updates SaleRate.
                        InsUpDeleCall(SQL);
                    }
                }
            }
        }

    }
}
