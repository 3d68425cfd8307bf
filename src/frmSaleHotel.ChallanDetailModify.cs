/*
 * Saves the edited lines of an existing sale challan from grid dgv1 back to the database, keeping
 * each challan line in step with its product ledger line. It first reads the stored lines of the
 * challan number in txtInvoice, then deletes any stored product whose code no longer appears in
 * column 17 of the grid. Each grid row is then matched to a stored line by product code: a match
 * updates the stored challan and ledger rows, and a row with no match is inserted into both
 * tables. All SQL is built as text, with string values passed through SqlText and numbers through
 * SqlNumber, and the date, tax, store and transaction-type values are shared through form fields
 * that each row resets before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. A'B
        /// becomes A''B; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes all grid rows for the current challan in three passes: delete the products that
        /// were removed, update the products already stored, and insert the new ones, with a
        /// matching product-ledger change for each.
        /// </summary>
        private void SaleDetailModifyChallan()
        {
            DataTable dt = new DataTable();
            IEnumerable<string> list1;
            int j;
            string query;
            float Qty, tQty;
            string madeBy;
            decimal Cst;
            decimal iQty, iPurQty;

            // Column order matters below: dt.Rows[j][1] is read as the product code and
            // dt.Rows[j][3] as the stored quantity.
            SQL = " Select SchSerial, SchPrdCode, SchBatch, SchQty, SchFree, SchDisc, SchMRP, SchRate "
                + " from tSaleChallanDetail where SchChallanNo='" + SqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' order by SchSerial ";
            dt = SelectionQuery(SQL);

            List<string> dgvCodes = new List<string>();
            // The first row whose column 17 is null throws on ToString, and the empty catch ends
            // the collection there, so codes from that row onward are not in dgvCodes.
            try
            {
                foreach (DataGridViewRow row1 in dgv1.Rows)
                    dgvCodes.Add((row1.Cells[17].Value).ToString());
            }
            catch (Exception)
            { }

            List<string> strList1 = dt.AsEnumerable().Select(x => x[1].ToString()).ToList();
            // Where is lazy, so the set difference is computed while the loop below runs; it
            // yields stored product codes that no grid row carries.
            list1 = strList1.Where(x => !dgvCodes.Contains(x));
            foreach (string element in list1)
            {
                // Both deletes match on product code and challan number only, so every stored line
                // and ledger line with that code on this challan is removed, whatever its batch.
                query = "Delete from tSaleChallanDetail where SchPrdCode='" + SqlText(element) + "' and SchChallanNo='" + SqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'";
                InsUpDeleCall(query);
                query = "Delete from tProductLedger where PrdlPrdCode='" + SqlText(element) + "' and PrdlTranNo='" + SqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'";
                InsUpDeleCall(query);
            }
            for (int gRow = 0; gRow < dgv1.Rows.Count; gRow++)
            {
                // A row with an empty column 1 ends the save, and no row below it is written;
                // clearing flagModify stops this row from being inserted.
                if (dgv1[1, gRow].Value == null)
                {
                    flagModify = false;
                    break;
                }

                // Linear search for the stored line with this row's product code. A match sets
                // flagModify to false and breaks; each mismatch sets it to true, so with at least
                // one stored line, true after the loop means no line matched.
                for (j = 0; j < dt.Rows.Count; j++)
                {
                    if ((dgv1[17, gRow].Value.ToString()).CompareTo(dt.Rows[j][1].ToString()) == 0)
                    {
                        CodeExcise = "";
                        CodeTax = "";
                        DateMfg = "";
                        DateExp = "";
                        Mfg = "";
                        Exp = "";
                        // Excise and tax codes are looked up from their names in columns 15 and 13
                        // only for the PROD tax type; otherwise they are written as empty strings.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(dgv1[15, gRow].Value.ToString().Trim()) + "'", "mExcise");
                            CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(dgv1[13, gRow].Value.ToString().Trim()) + "'", "mTax");
                        }
                        // Mfg has just been cleared, so this tests for an empty cell. An empty
                        // cell stores the blank date 1900/01/01.
                        if (dgv1[5, gRow].Value.ToString().CompareTo(Mfg) == 0)
                            DateMfg = "1900/01/01";
                        else
                        {
                            // A 7-character value such as 03/2024 becomes 2024/03/1; any other
                            // length is read as one month digit, so 3/2024 becomes 2024/3/1.
                            Mfg = dgv1[5, gRow].Value.ToString();
                            if (Mfg.Length == 7)
                            { DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1; }
                            else
                            { DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1; }
                        }
                        // Expiry uses day 28 both for a blank cell and for parsed values, e.g.
                        // 03/2024 becomes 2024/03/28 and 3/2024 becomes 2024/3/28.
                        if (dgv1[6, gRow].Value.ToString().CompareTo(Exp) == 0)
                            DateExp = "1900/01/28";
                        else
                        {
                            Exp = dgv1[6, gRow].Value.ToString();
                            if (Exp.Length == 7)
                            { DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28; }
                            else
                            { DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28; }
                        }

                        // The store name in column 25 is turned into its code and kept in StrCode
                        // for both the challan and the ledger writes.
                        StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(dgv1[25, gRow].Value.ToString().Trim()) + "' ", "mStore");

                        // The update finds the stored line by challan number, product code and
                        // company. SchSerial is set to gRow + 1, so the stored order follows the
                        // current grid order.
                        SQL = " Update tSaleChallanDetail set SchOrderNo='" + SqlText(dgv1[20, gRow].Value.ToString().Trim()) + "', SchSerial=" + (gRow + 1)
                            + ", SchBatch='" + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "', SchMfg='" + SqlText(DateMfg) + "', SchExp='" + SqlText(DateExp) + "', "
                            + " SchQty=" + SqlNumber(dgv1[7, gRow].Value) + ", SchFree= " + SqlNumber(dgv1[8, gRow].Value) + ", SchDisc="
                            + SqlNumber(dgv1[9, gRow].Value) + ", SchMRP=" + SqlNumber(dgv1[10, gRow].Value) + ", SchRate=" + SqlNumber(dgv1[11, gRow].Value)
                            + " , SchAmount=" + SqlNumber(dgv1[12, gRow].Value) + ",  SchExcCode='" + CodeExcise + "', SchExciseAmt=" + SqlNumber(dgv1[16, gRow].Value)
                            + ", SchTaxCode='" + CodeTax + "',  SchTaxAmt=" + SqlNumber(dgv1[14, gRow].Value) + ", SchRemark1='" + SqlText(dgv1[18, gRow].Value.ToString().Trim())
                            + "', SchRemark2='" + SqlText(dgv1[19, gRow].Value.ToString().Trim()) + "', SchAmtWoTax=" + SqlNumber(dgv1[21, gRow].Value) + ", SchAmtWoExc="
                            + SqlNumber(dgv1[22, gRow].Value) + ", SchNoOfBox= " + SqlNumber(dgv1[23, gRow].Value) + ", SchNoOfCase= " + SqlNumber(dgv1[24, gRow].Value)
                            + ", SchStore='" + StrCode + "',SchRate2=" + SqlNumber(dgv1[26, gRow].Value) + ", SchDiscRs=" + SqlNumber(dgv1[27, gRow].Value)
                            + ", SchEntryType= '" + SqlText(dgv1[28, gRow].Value.ToString()) + "' "
                            + " where SchChallanNo='" + SqlText(txtInvoice.Text) + "' and SchPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim())
                            + "' and CompId='" + GeneralClass.CompID + "' ";
                        InsUpDeleCall(SQL);
                        // The ledger quantity is the billed quantity plus the free quantity, e.g.
                        // 10 + 2 gives 12.
                        Qty = Convert.ToSingle(dgv1[7, gRow].Value) + Convert.ToSingle(dgv1[8, gRow].Value);
                        tQty = Qty - Convert.ToSingle(dt.Rows[j][3]);

                        query = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and PrdlBatchNo='"
                            + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        // Cost comes from an existing ledger line with this product and batch;
                        // when that lookup returns an empty string, the grid rate in column 11 is
                        // used as the cost.
                        string tCst = GeneralClass.FindCode(query, "tProductLedger");
                        Cst = 0;
                        if (tCst != "")
                            Cst = Convert.ToDecimal(tCst);
                        else
                            Cst = Convert.ToDecimal(dgv1[11, gRow].Value.ToString().Trim());

                        query = "Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and PrdlBatchNo='"
                            + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        // The manufacturer is copied from the existing ledger line for the same
                        // product and batch, and is an empty string when there is none.
                        madeBy = GeneralClass.FindCode(query, "tProductLedger");

                        // Column 28 decides the ledger side: exactly Sale (after trimming) books
                        // the quantity as sold, and any other value is booked as a Replacement on
                        // the purchase side.
                        if (dgv1[28, gRow].Value.ToString().Trim().CompareTo("Sale") == 0)
                        {
                            AcTranType = "Sale Challan";
                            // The ledger line is found by challan number and product code; the
                            // sale quantity takes Qty and the purchase quantity is zeroed.
                            SQL = " Update tProductLedger set PrdlTranDate='" + DateInvoice + "', PrdlSaleQty=" + SqlNumber(Qty) + ",PrdlPurQty="
                                + 0 + " , PrdlBatchNo='" + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "', PrdlMfg='" + SqlText(DateMfg) + "', "
                                + " PrdlExp='" + SqlText(DateExp) + "', PrdlSaleRate=" + SqlNumber(dgv1[11, gRow].Value) + ", PrdlMRP=" + SqlNumber(dgv1[10, gRow].Value) + ", PrdlLdgCode='" + CodeParty + "', "
                                + " PrdlCost=" + SqlNumber(Cst) + ", PrdlTranType='" + AcTranType + "', PrdlOthTranType='" + AcTranType + "', StoreCode='" + StrCode + "',"
                                + "PrdlMfgBy='" + SqlText(madeBy) + "'"
                                + " where PrdlTranNo='" + SqlText(txtInvoice.Text) + "' and PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);

                            // A sale also writes the grid rate in column 11 into the product
                            // master's SaleRate.
                            SQL = " Update mProduct set SaleRate= " + SqlNumber(dgv1[11, gRow].Value) + "  where PrdCode='"
                                      + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "'  ";
                            InsUpDeleCall(SQL);
                        }
                        else
                        {
                            AcTranType = "Replacement";
                            // For a replacement the quantities swap sides: PrdlPurQty takes Qty
                            // and PrdlSaleQty is zeroed.
                            SQL = " Update tProductLedger set PrdlTranDate='" + DateInvoice + "', PrdlPurQty=" + SqlNumber(Qty) + ",PrdlSaleQty="
                                + 0 + " , PrdlBatchNo='" + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "', PrdlMfg='" + SqlText(DateMfg) + "', "
                                + " PrdlExp='" + SqlText(DateExp) + "', PrdlSaleRate=" + SqlNumber(dgv1[11, gRow].Value) + ", PrdlMRP=" + SqlNumber(dgv1[10, gRow].Value) + ", PrdlLdgCode='" + CodeParty + "', "
                                + " PrdlCost=" + SqlNumber(Cst) + ", PrdlTranType='" + AcTranType + "', PrdlOthTranType='" + AcTranType + "', StoreCode='" + StrCode + "',"
                                + "PrdlMfgBy='" + SqlText(madeBy) + "' "
                                + " where PrdlTranNo='" + SqlText(txtInvoice.Text) + "' and PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                        }
                        // Clearing the flag after a match keeps the insert block below from adding
                        // this row a second time.
                        flagModify = false;
                        break;
                    }
                    else
                        flagModify = true;
                }
                // Insert path for a grid row whose product code has no stored line on this
                // challan; it repeats the same date, tax and store preparation as the update path.
                if (flagModify)
                {
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = GeneralClass.FindCode("Select ExcCode from mExcise where ExciseName='" + SqlText(dgv1[15, gRow].Value.ToString().Trim()) + "'", "mExcise");
                        CodeTax = GeneralClass.FindCode("Select TaxCode from mTax where TaxName='" + SqlText(dgv1[13, gRow].Value.ToString().Trim()) + "'", "mTax");
                    }
                    if (dgv1[5, gRow].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1[5, gRow].Value.ToString();
                        if (Mfg.Length == 7)
                        { DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1; }
                        else
                        { DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1; }
                    }
                    if (dgv1[6, gRow].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1[6, gRow].Value.ToString();
                        if (Exp.Length == 7)
                        { DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28; }
                        else
                        { DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28; }
                    }

                    StrCode = GeneralClass.FindCode("Select StorCode from mStore where Store='" + SqlText(dgv1[25, gRow].Value.ToString().Trim()) + "' ", "mStore");

                    // New lines take the sale type from cbInvoiceType, the trimmed challan number,
                    // the grid position as serial, and the current financial-year code.
                    SQL = " Insert into tSaleChallanDetail (CompId, SchSaleType, SchChallanNo, SchOrderNo, SchSerial, SchPrdCode, SchBatch, SchMfg, SchExp, SchQty, SchFree, SchDisc, SchMRP, SchRate, SchAmount, SchExcCode, SchExciseAmt, SchTaxCode, SchTaxAmt, SchRemark1, SchRemark2, SchAmtWoTax, SchAmtWoExc, SchNoOfBox, SchNoOfCase, SchStore, SchRate2, SchDiscRs, SchEntryType, FnYrCode) values ('" + GeneralClass.CompID + "','" + SqlText(cbInvoiceType.Text) + "','"
                        + SqlText((txtInvoice.Text).Trim()) + "', '" + SqlText(dgv1[20, gRow].Value.ToString().Trim()) + "'," + (gRow + 1)
                        + ",'" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "', '" + SqlText(dgv1[4, gRow].Value.ToString().Trim())
                        + "','" + SqlText(DateMfg) + "','" + SqlText(DateExp) + "'," + SqlNumber(dgv1[7, gRow].Value) + ",  " + SqlNumber(dgv1[8, gRow].Value) + "," + SqlNumber(dgv1[9, gRow].Value) + ", " + SqlNumber(dgv1[10, gRow].Value) + ",  "
                        + SqlNumber(dgv1[11, gRow].Value) + ", " + SqlNumber(dgv1[12, gRow].Value) + ",'" + CodeExcise + "'," + SqlNumber(dgv1[16, gRow].Value) + ", '"
                        + CodeTax + "'," + SqlNumber(dgv1[14, gRow].Value) + ",'" + SqlText(dgv1[18, gRow].Value.ToString().Trim()) + "', '" + SqlText(dgv1[19, gRow].Value.ToString().Trim())
                        + "','" + SqlText(dgv1[21, gRow].Value.ToString().Trim()) + "', '" + SqlText(dgv1[22, gRow].Value.ToString().Trim()) + "', " + SqlNumber(dgv1[23, gRow].Value) + ", " + SqlNumber(dgv1[24, gRow].Value)
                        + ", '" + StrCode + "'," + SqlNumber(dgv1[26, gRow].Value) + "," + SqlNumber(dgv1[27, gRow].Value) + ",'" + SqlText(dgv1[28, gRow].Value.ToString()) + "','" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);

                    // Quantity plus free again, as a decimal. Its negative becomes the balance for
                    // a sale, e.g. 10 + 2 gives PrdlSaleQty 12 and PrdlBalQty -12.
                    iQty = Convert.ToDecimal(dgv1[7, gRow].Value) + Convert.ToDecimal(dgv1[8, gRow].Value);
                    iPurQty = -iQty;

                    query = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and PrdlBatchNo='"
                        + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                    // Same cost rule as on the update path: the stored ledger cost for this
                    // product and batch, or else the grid rate.
                    string tCst = GeneralClass.FindCode(query, "tProductLedger");
                    Cst = 0;
                    if (tCst != "")
                        Cst = Convert.ToDecimal(tCst);
                    else
                        Cst = Convert.ToDecimal(dgv1[11, gRow].Value);

                    query = "Select PrdlMfgBy from tProductLedger where PrdlPrdCode='" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' and PrdlBatchNo='"
                         + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "' and CompId='" + GeneralClass.CompID + "' ";
                    madeBy = GeneralClass.FindCode(query, "tProductLedger");

                    if (dgv1[28, gRow].Value.ToString().Trim().CompareTo("Sale") == 0)
                    {
                        AcTranType = "Sale Challan";
                        // A sale ledger line is inserted with purchase quantity 0, sale quantity
                        // iQty and balance iPurQty; the grid rate fills both the purchase-rate and
                        // sale-rate columns.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "', '" + SqlText((txtInvoice.Text).Trim())
                            + "','" + DateInvoice + "'," + 0 + "," + SqlNumber(iQty) + " ," + SqlNumber(iPurQty) + ",'" + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "', '" + SqlText(DateMfg) + "', '" + SqlText(DateExp) + "',"
                            + SqlNumber(dgv1[11, gRow].Value) + ", " + SqlNumber(dgv1[11, gRow].Value) + ", " + SqlNumber(Cst) + ",  " + SqlNumber(dgv1[10, gRow].Value) + ",'" + CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlText(madeBy) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);

                        // As on the update path, a sale copies the row's rate into the product
                        // master.
                        SQL = " Update mProduct set SaleRate= " + SqlNumber(dgv1[11, gRow].Value) + "  where PrdCode='"
                                  + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "' ";
                        InsUpDeleCall(SQL);
                    }
                    else
                    {
                        AcTranType = "Replacement";
                        // A replacement ledger line puts iQty in both purchase quantity and
                        // balance with sale quantity 0, e.g. 12, 0 and 12.
                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + SqlText(dgv1[17, gRow].Value.ToString().Trim()) + "', '" + SqlText((txtInvoice.Text).Trim())
                            + "','" + DateInvoice + "'," + SqlNumber(iQty) + "," + 0 + " ," + SqlNumber(iQty) + ",'" + SqlText(dgv1[4, gRow].Value.ToString().Trim()) + "', '" + SqlText(DateMfg) + "', '" + SqlText(DateExp) + "',"
                            + SqlNumber(dgv1[11, gRow].Value) + ", " + SqlNumber(dgv1[11, gRow].Value) + ", " + SqlNumber(Cst) + ",  " + SqlNumber(dgv1[10, gRow].Value) + ",'" + CodeParty + "','" + AcTranType + "','" + AcTranType + "','" + StrCode + "','" + SqlText(madeBy) + "','" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                }
            }
        }
    }
}
