/*
 * Turns the challans ticked in dgvChallanListForBill into one sale invoice numbered by txtInvoice.
 * UpdateChallanToBillNew first reads the chosen challans' headers, detail lines and tax and excise
 * splits into merged DataTables and picks the charge ledger codes, all before anything is written.
 * It then opens the shared OlTrSave transaction. Using ExecuteWithTextParameters on one reused
 * command, it moves product-ledger and challan rows over to the invoice, copies detail lines into
 * tSaleDetail, posts tax, excise, charge, discount, round-off and party rows to tPartyLedger, and
 * writes the tSale header and tax summaries. The form fields SQL, AcTranType, PrevBalance,
 * DateInvoice and the ledger-code fields carry values between these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace DRATAVIO
{
    /// <summary>
    /// This is Challan Convrsion Code.
    /// </summary>
    public partial class frmSale: Form ,ICommon
    {
        /// <summary>
        /// Nothing is written until every ticked challan has been read. The invoice number, invoice
        /// date, party (CodeParty, StateNo) and cash-party fields are read straight from the form,
        /// so they must be filled in before this runs. An exception while reading shows its message
        /// and leaves the data unchanged. An exception during the writes shows its message and
        /// rolls back the transaction.
        /// </summary>
        private void UpdateChallanToBillNew()
        {
            try
            {
                // Each accumulator stays null until the first ticked challan is read, and later
                // challans are merged into it. With challans A and B ticked, each table holds A's
                // rows followed by B's.
                DataTable dtChallanMain = null,dtChallanDetail=null,DtMainTax=null,DtMainExc=null;
                // With the last-year box ticked the filter is empty, so challans are matched by
                // number and company in every financial year. Otherwise only the current FnYrCode
                // is searched.
                string FnYrFilter = chbChallanFromLastYear.Checked ? "" : " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                // Every pass over the list leaves out the last grid row. Column 0 holds the tick
                // and column 1 the challan number.
                for (int i = 0; i < dgvChallanListForBill.RowCount - 1; i++)
                {
                    if(Convert.ToBoolean(dgvChallanListForBill.Rows[i].Cells[0].Value))
                    {
                        // The challan number is spliced into the SQL text. A number that matches
                        // no row adds nothing to the merged table.
                        SQL = " Select * from tSaleChallan  Where SchChallanNo='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "' and CompId='" + GeneralClass.CompID + "' " + FnYrFilter;
                        DataTable dtChallanMain1 = SelectionQuery(SQL);
                        if (dtChallanMain==null)
                            dtChallanMain = dtChallanMain1;
                        else
                            dtChallanMain.Merge(dtChallanMain1);

                        // Detail lines come back ordered by SchSerial, and that order is kept when
                        // they are copied into tSaleDetail.
                        SQL = " Select * from tSaleChallanDetail Where SchChallanNo ='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "'  and CompID='" + GeneralClass.CompID + "' " + FnYrFilter + " Order by SchSerial ";
                        DataTable dtChallanDetail1 = SelectionQuery(SQL);
                        if (dtChallanDetail == null)
                            dtChallanDetail = dtChallanDetail1;
                        else
                            dtChallanDetail.Merge(dtChallanDetail1);

                        // Only the code, taxable amount and tax of each per-challan tax split are
                        // read. In product mode they are summed per code later.
                        SQL = " Select SchTaxChallanNo, SchTaxCode, SchTaxAmount, SchTaxTax from tTaxSaleCh Where SchTaxChallanNo='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "'   and CompId='" + GeneralClass.CompID + "' " + FnYrFilter;
                        DataTable DtMainTax1 = SelectionQuery(SQL);
                        if (DtMainTax == null)
                            DtMainTax = DtMainTax1;
                        else
                            DtMainTax.Merge(DtMainTax1);

                        // Excise splits are read for every challan, but they are only summed when
                        // TaxPattern is not GST.
                        SQL = " Select SchExcChallanNo, SchExcCode, SchExcAmount, SchExcTax from tExcSaleCh Where SchExcChallanNo='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "'  and CompId='" + GeneralClass.CompID + "' " + FnYrFilter;
                        DataTable DtMainExc1 = SelectionQuery(SQL);
                        if (DtMainExc == null)
                            DtMainExc = DtMainExc1;
                        else
                            DtMainExc.Merge(DtMainExc1);
                    }
                }
                // The party balance is read before the transaction opens, so it does not include
                // this invoice. It is the sum of PLsTotal and PLDebit less the sum of PLpTotal and
                // PLCredit, over every financial year of the company.
                PrevBalance = GeneralClass.FindCode(" Select (SUM(PLsTotal)+SUM(PLDebit))-(SUM(PLpTotal)+SUM(PLCredit)) as Balance from tPartyLedger Where PLLdgCode='" + CodeParty + "' and CompID='" + GeneralClass.CompID + "' ", "tPartyLedger");
                // DateInvoice holds the dashed yyyy-MM-dd form, the same text the later inserts
                // build from dtpInvoiceDate directly.
                DateInvoice = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");
                // DiscAmount1 sums column 3 of the ticked rows. For example, 250 and 100 give 350,
                // which the tParLedgBillAdjust row stores in two of its slots.
                decimal DiscAmount1 = 0;
                DataTable dtChallanMain2 = new DataTable();
                // ExciseCodes is declared outside the loop, so it collects the SchTaxCode of every
                // ticked challan read so far, not only the current one.
                List<string> ExciseCodes = new List<string>();
                for (int i = 0; i < dgvChallanListForBill.RowCount - 1; i++)
                {
                    if (Convert.ToBoolean(dgvChallanListForBill.Rows[i].Cells[0].Value))
                    {
                        DiscAmount1 = DiscAmount1 + Convert.ToDecimal(dgvChallanListForBill.Rows[i].Cells[3].Value);

                        // In bill mode all ticked challans must share one tax code. Two challans
                        // on code T1 leave one distinct entry, and their headers are kept. A third
                        // challan on T2 makes two entries, and the exception below abandons the
                        // conversion before the transaction opens.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            SQL = " Select SchExcise, SchTax, SchFreight, SchOther, SchMisc, SchDiscAmt, SchExcCode, SchTaxCode, SchFreightCode, SchOtherCode,  SchMiscCode, SchTotalAmount, SchBox, SchExtraCode, SchExtra from tSaleChallan Where SchChallanNo='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "'  and CompId='" + GeneralClass.CompID + "' " + FnYrFilter;
                            DataTable dtChallan = SelectionQuery(SQL);
                            ExciseCodes.AddRange(dtChallan.AsEnumerable().Select(r => r["SchTaxCode"].ToString()).Distinct().ToList());
                            var unq = ExciseCodes.Select(r => r).Distinct().ToList();
                            // Each First() takes the code from the first returned row and throws
                            // if the challan was not found. Every ticked challan overwrites these
                            // fields, so the codes of the last ticked challan are the ones written
                            // to tSale and the ledgers.
                            ExciseCode = dtChallan.AsEnumerable().Where(rp => rp["SchExcCode"].ToString() != null).Select(r => r["SchExcCode"].ToString()).Distinct().First();
                            TaxCode = dtChallan.AsEnumerable().Where(rp => rp["SchTaxCode"].ToString() != null).Select(r => r["SchTaxCode"].ToString()).Distinct().First();
                            FreightCode = dtChallan.AsEnumerable().Where(rp => rp["SchFreightCode"].ToString() != null).Select(r => r["SchFreightCode"].ToString()).Distinct().First();
                            MiscCode = dtChallan.AsEnumerable().Where(rp => rp["SchMiscCode"].ToString() != null).Select(r => r["SchMiscCode"].ToString()).Distinct().First();
                            OtherCode = dtChallan.AsEnumerable().Where(rp => rp["SchOtherCode"].ToString() != null).Select(r => r["SchOtherCode"].ToString()).Distinct().First();
                            ExtraCode = dtChallan.AsEnumerable().Where(rp => rp["SchExtraCode"].ToString() != null).Select(r => r["SchExtraCode"].ToString()).Distinct().First();
                            // The distinct check runs after the code fields are set, so a rejected
                            // challan still leaves its codes in those fields, although nothing is
                            // saved.
                            if (unq.Count == 1)
                                dtChallanMain2.Merge(dtChallan);
                            else
                                throw new Exception("More Than 1 Tax are selected in Challan's");
                        }
                        else
                        {
                            // Product mode takes only the freight, misc, other and extra ledger
                            // codes from the header. ExciseCode and TaxCode keep whatever values
                            // they already had, and those values still go into the tSale header.
                            SQL = " Select SchExcise, SchTax, SchFreight, SchOther, SchMisc, SchDiscAmt, SchExcCode, SchTaxCode, SchFreightCode, SchOtherCode,  SchMiscCode, SchTotalAmount, SchBox, SchExtraCode, SchExtra from tSaleChallan Where SchChallanNo='" + dgvChallanListForBill.Rows[i].Cells[1].Value + "'  and CompId='" + GeneralClass.CompID + "' " + FnYrFilter;
                            DataTable dtChallan = SelectionQuery(SQL);
                            FreightCode = dtChallan.AsEnumerable().Where(rp => rp["SchFreightCode"].ToString() != null).Select(r => r["SchFreightCode"].ToString()).Distinct().First();
                            MiscCode = dtChallan.AsEnumerable().Where(rp => rp["SchMiscCode"].ToString() != null).Select(r => r["SchMiscCode"].ToString()).Distinct().First();
                            OtherCode = dtChallan.AsEnumerable().Where(rp => rp["SchOtherCode"].ToString() != null).Select(r => r["SchOtherCode"].ToString()).Distinct().First();
                            ExtraCode = dtChallan.AsEnumerable().Where(rp => rp["SchExtraCode"].ToString() != null).Select(r => r["SchExtraCode"].ToString()).Distinct().First();
                            // dtChallanMain2 collects the selected header columns of every ticked
                            // challan. ChallanTotals.AddChallanRow is later applied to each of its
                            // rows.
                            dtChallanMain2.Merge(dtChallan);
                        }
                    }
                }

                #region 1. Inserting in tSale, tSaleDetail, tPartyLedger, tTaxSale, tExcSale
                try
                {
                    // challanTotals holds the figures for the whole invoice: the comma-joined
                    // challan list, the per-code tax and excise sums, and the amount totals filled
                    // in after the loop.
                    frmSale.ChallanTotals challanTotals = new ChallanTotals();
                    OlTrSave = null;
                    // The transaction is stored in the form field OlTrSave on the shared
                    // connection. OleDb requires every command on that connection to carry this
                    // transaction while it is pending, which is why Cmd is bound to it.
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    OleDbCommand Cmd = new OleDbCommand();
                    Cmd.Connection = GeneralClass.con;
                    Cmd.Transaction = OlTrSave;
                    challanTotals.Chno = string.Empty;
                    // The tax and excise summary tables each have three columns: code, taxable
                    // amount and tax. The merge below keeps at most one row per code.
                    challanTotals.dtTaxDett = new System.Data.DataTable();
                    challanTotals.dtTaxDett.Columns.Add("TaxCode", typeof(string));
                    challanTotals.dtTaxDett.Columns.Add("TaxAmt", typeof(decimal));
                    challanTotals.dtTaxDett.Columns.Add("TaxValue", typeof(decimal));
                    challanTotals.dtExcDett = new System.Data.DataTable();
                    challanTotals.dtExcDett.Columns.Add("ExcCode", typeof(string));
                    challanTotals.dtExcDett.Columns.Add("ExcAmt", typeof(decimal));
                    challanTotals.dtExcDett.Columns.Add("ExcValue", typeof(decimal));
                    // Sr numbers the invoice lines across all challans. Two lines from the first
                    // ticked challan get 1 and 2, and three lines from the next get 3, 4 and 5.
                    int Sr = 1;
                    int RowCount = 0;
                    for (int x = 0; x < dgvChallanListForBill.RowCount - 1; x++)
                    {
                        if (Convert.ToBoolean(dgvChallanListForBill.Rows[x].Cells[0].Value))//if Chalan Selected 
                        {
                            // When PartyLedgerEffectReqInSaleChallan is set, tPartyLedger rows
                            // whose PlTranNo is the challan number are deleted before the invoice
                            // rows are posted. This delete is limited to the current FnYrCode
                            // whatever the last-year box says.
                            if (GeneralClass.PartyLedgerEffectReqInSaleChallan)
                            {
                                SQL = " Delete from tPartyLedger Where PlTranNo=? and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                ExecuteWithTextParameters(Cmd, SQL, Convert.ToString(dgvChallanListForBill.Rows[x].Cells[1].Value));
                            }
                            // The challan's product-ledger movements are not posted again. They
                            // are renumbered to the invoice and retyped as Sale, and the year
                            // filter follows the last-year box.
                            if (chbChallanFromLastYear.Checked)
                            {
                                SQL = " Update tProductLedger set prdlTranNo =?, PrdlTranType='Sale', PrdlOthTranType='Sale'  Where prdlTranNo =? and CompId='" + GeneralClass.CompID + "' ";
                            }
                            else
                            {
                                SQL = " Update tProductLedger set prdlTranNo =?, PrdlTranType='Sale', PrdlOthTranType='Sale'  Where prdlTranNo =? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                            }
                            // The placeholders bind in order: the new invoice number first, then
                            // the challan number being replaced.
                            ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, Convert.ToString(dgvChallanListForBill.Rows[x].Cells[1].Value));//tProductLedger
                            if (chbChallanFromLastYear.Checked)
                            {
                                // Writing the invoice number into SchInvoiceNo links the challan
                                // to this invoice. The same year rule applies as for the product
                                // ledger.
                                SQL = " update tSaleChallan set SchInvoiceNo =? Where SchChallanNo =? and  CompId='" + GeneralClass.CompID + "' ";
                            }
                            else
                            {
                                SQL = " update tSaleChallan set SchInvoiceNo =? Where SchChallanNo =? and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            }
                            ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, Convert.ToString(dgvChallanListForBill.Rows[x].Cells[1].Value));
                            DataTable ChallanDetail = new DataTable();
                            // CopyToDataTable throws when the sequence is empty, so a ticked
                            // challan with no detail lines aborts the conversion and rolls it
                            // back.
                            ChallanDetail = dtChallanDetail.AsEnumerable().Where(p => p["SchChallanNo"].ToString() == dgvChallanListForBill.Rows[x].Cells[1].Value.ToString()).CopyToDataTable();
                            RowCount = RowCount + ChallanDetail.Rows.Count;
                            // Challan numbers are joined with commas and no spaces, for example
                            // "C1,C2". This string is stored in tSale and later split to find the
                            // header rows.
                            if (challanTotals.Chno.Trim() != "")
                                challanTotals.Chno = challanTotals.Chno + ",";
                            challanTotals.Chno = challanTotals.Chno + dgvChallanListForBill.Rows[x].Cells[1].Value.ToString();
                            for (int y = 0; y < ChallanDetail.Rows.Count; y++)
                            {
                                // Six values are bound through placeholders, in this order:
                                // invoice type, invoice number, challan number, batch, remark 1,
                                // remark 2. All other values are spliced into the text. The
                                // unquoted ones must read as numbers, or the statement fails.
                                SQL = " Insert into tSaleDetail values ('" + GeneralClass.CompID + "',"
                                + "?,"
                                + "?, "
                                + "?,"
                                + Sr + ",'" + ChallanDetail.Rows[y]["SchPrdCode"].ToString() + "', "
                                + "?, "
                                + "'" + ChallanDetail.Rows[y]["SchMfg"].ToString() + "', "
                                + "'" + ChallanDetail.Rows[y]["SchExp"].ToString() + "', "
                                + "'" + ChallanDetail.Rows[y]["SchQty"].ToString() + "', "
                                + "'" + ChallanDetail.Rows[y]["SchFree"].ToString() + "', "
                                + "'" + ChallanDetail.Rows[y]["SchDisc"].ToString() + "', "
                                + " '" + ChallanDetail.Rows[y]["SchMRP"].ToString() + "', "
                                + "" + ChallanDetail.Rows[y]["SchRate"].ToString() + ",  "
                                + "" + ChallanDetail.Rows[y]["SchAmount"].ToString() + ", "
                                + "'" + ChallanDetail.Rows[y]["SchExcCode"].ToString() + "', "
                                + "" + ChallanDetail.Rows[y]["SchExciseAmt"].ToString() + ",  "
                                + "'" + ChallanDetail.Rows[y]["SchTaxCode"].ToString() + "', "
                                + "" + ChallanDetail.Rows[y]["SchTaxAmt"].ToString() + ", "
                                + "?,"
                                + "?,"
                                + "" + ChallanDetail.Rows[y]["SchAmtWoTax"].ToString() + ",   "
                                + "" + ChallanDetail.Rows[y]["SchAmtWoExc"].ToString() + ", "
                                + "" + ChallanDetail.Rows[y]["SchNoOfBox"].ToString() + ",  "
                                + "" + ChallanDetail.Rows[y]["SchNoOfCase"].ToString() + ", "
                                + "'" + ChallanDetail.Rows[y]["SchStore"].ToString() + "',"
                                + "" + 0 + ","
                                + "" + ChallanDetail.Rows[y]["SchDiscRs"].ToString() + ",   'Sale',"
                                + "'" + GeneralClass.FnYrCode + "','Simple', " + 0 + ", " + 0 + ",'','"
                                + "" + ChallanDetail.Rows[y]["SchFree"].ToString() + "',  "
                                + "" + 0 + "," + 0 + " ,"
                                + "" + ChallanDetail.Rows[y]["SchQty2"].ToString() + ","
                                + "" + ChallanDetail.Rows[y]["SchConversion"].ToString() + ", "
                                + "" + ChallanDetail.Rows[y]["SchCessDet"].ToString() + ","
                                + "" + ChallanDetail.Rows[y]["SchDiscPer2"].ToString() + ","
                                + "" + ChallanDetail.Rows[y]["SchDiscPer3"].ToString() + ",'',"
                                + "" + 0 + ", '')";
                                ExecuteWithTextParameters(Cmd, SQL, cbInvoiceType.Text, txtInvoice.Text.Trim(), dgvChallanListForBill.Rows[x].Cells[1].Value.ToString(),
                                    ChallanDetail.Rows[y]["SchBatch"].ToString(), ChallanDetail.Rows[y]["SchRemark1"].ToString(), ChallanDetail.Rows[y]["SchRemark2"].ToString());
                                Sr = Sr + 1;
                            }
                            // Product mode folds this challan's tax splits into dtTaxDett by tax
                            // code. For example, code T1 with 1000 and 50 on one challan and 500
                            // and 25 on another ends up as one row: T1, 1500, 75. CopyToDataTable
                            // throws if the challan has no tax split rows.
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                var DTM = DtMainTax.AsEnumerable().Where(p => p["SchTaxChallanNo"].ToString() == dgvChallanListForBill.Rows[x].Cells[1].Value.ToString()).CopyToDataTable();
                                foreach (DataRow rw in DTM.Rows)
                                {
                                    string UNQTaxCode = "";
                                    // First() throws when no summary row has this code yet. The
                                    // empty catch turns that into an empty UNQTaxCode, which sends
                                    // the split to the new-row branch.
                                    try
                                    {
                                        UNQTaxCode = (from d in challanTotals.dtTaxDett.AsEnumerable() where d["TaxCode"].ToString() == rw["SchTaxCode"].ToString() select d["TaxCode"].ToString()).First();
                                    }
                                    catch (Exception) { }
                                    if (UNQTaxCode == "")
                                    {
                                        // The amount and tax arrive as strings and are stored as
                                        // decimals by the typed columns.
                                        DataRow NDR = challanTotals.dtTaxDett.NewRow();
                                        NDR[0] = rw["SchTaxCode"].ToString();
                                        NDR[1] = rw["SchTaxAmount"].ToString();
                                        NDR[2] = rw["SchTaxTax"].ToString();
                                        challanTotals.dtTaxDett.Rows.Add(NDR);
                                    }
                                    else
                                    {
                                        int k = 0;
                                        // The loop stops at the row whose code matches UNQTaxCode.
                                        // First() has just found that code, so k ends on a valid
                                        // index.
                                        for (k = 0; k < challanTotals.dtTaxDett.Rows.Count; k++)
                                        {
                                            if (challanTotals.dtTaxDett.Rows[k][0].ToString().CompareTo(UNQTaxCode) == 0)
                                            {
                                                break;
                                            }
                                        }
                                        challanTotals.dtTaxDett.Rows[k][1] = Convert.ToDecimal(challanTotals.dtTaxDett.Rows[k][1]) + Convert.ToDecimal(rw["SchTaxAmount"]);
                                        challanTotals.dtTaxDett.Rows[k][2] = Convert.ToDecimal(challanTotals.dtTaxDett.Rows[k][2]) + Convert.ToDecimal(rw["SchTaxTax"]);
                                    }
                                }
                                // Excise splits are summed only when the pattern is not GST, so
                                // under GST dtExcDett stays empty.
                                if (GeneralClass.TaxPattern != "GST")
                                {
                                    // As with tax, a challan with no excise split rows makes
                                    // CopyToDataTable throw here, which rolls back the conversion.
                                    var DTMEx = DtMainExc.AsEnumerable().Where(p => p["SchExcChallanNo"].ToString() == dgvChallanListForBill.Rows[x].Cells[1].Value.ToString()).CopyToDataTable();
                                    foreach (DataRow rw in DTMEx.Rows)
                                    {
                                        string UNQTaxCode = "";
                                        try
                                        {
                                            UNQTaxCode = (from d in challanTotals.dtExcDett.AsEnumerable() where d["ExcCode"].ToString() == rw["SchExcCode"].ToString() select d["ExcCode"].ToString()).First();
                                        }
                                        catch (Exception) { }
                                        if (UNQTaxCode == "")
                                        {
                                            DataRow NDR = challanTotals.dtExcDett.NewRow();
                                            NDR[0] = rw["SchExcCode"].ToString();
                                            NDR[1] = rw["SchExcAmount"].ToString();
                                            NDR[2] = rw["SchExcTax"].ToString();
                                            challanTotals.dtExcDett.Rows.Add(NDR);
                                        }
                                        else
                                        {
                                            int k = 0;
                                            for (k = 0; k < challanTotals.dtExcDett.Rows.Count; k++)
                                            {
                                                if (challanTotals.dtExcDett.Rows[k][0].ToString().CompareTo(UNQTaxCode) == 0)
                                                {
                                                    break;
                                                }
                                            }
                                            challanTotals.dtExcDett.Rows[k][1] = Convert.ToDecimal(challanTotals.dtExcDett.Rows[k][1]) + Convert.ToDecimal(rw["SchExcAmount"]);
                                            challanTotals.dtExcDett.Rows[k][2] = Convert.ToDecimal(challanTotals.dtExcDett.Rows[k][2]) + Convert.ToDecimal(rw["SchExcTax"]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // All totals are reset, and then AddChallanRow is applied to every collected
                    // header row to fill them.
                    challanTotals.Disc = 0;
                    challanTotals.Exc = 0;
                    challanTotals.Tax = 0;
                    challanTotals.Frg = 0;
                    challanTotals.Oth = 0;
                    challanTotals.Mis = 0;
                    challanTotals.Amtt = 0;
                    decimal DiscPer = 0, InvAmount1 = 0, Out = 0;
                    challanTotals.BoxT = 0;
                    challanTotals.Extra = 0;
                    Array.ForEach(dtChallanMain2.Rows.Cast<DataRow>().ToArray(), challanTotals.AddChallanRow);
                    // DiscPer is the discount as a percentage of Amtt: a Disc of 50 on an Amtt of
                    // 1000 gives 5. A zero Amtt gives 0 instead of dividing by zero.
                    if (challanTotals.Amtt != 0)
                        DiscPer = (challanTotals.Disc) * 100 / challanTotals.Amtt;
                    else
                        DiscPer = 0;
                    // The invoice total is the amount plus tax, excise, freight, other and misc,
                    // less the discount, rounded to two decimals before the whole-number rounding
                    // below.
                    InvAmount1 = Math.Round((challanTotals.Amtt) + challanTotals.Tax + challanTotals.Exc + challanTotals.Frg + challanTotals.Oth + challanTotals.Mis - challanTotals.Disc, 2);
                    // Out is the round-off: the two-decimal total less the nearest whole number.
                    // Math.Round on a decimal rounds halves to even, so Out reaches 0.50 only when
                    // the total ends in .50 and the whole number below it is even.
                    Out = InvAmount1 - Math.Round(InvAmount1);
                    // This branch makes a total ending in .50 round up: 1234.50 first rounds to
                    // 1234 with Out at 0.50, then becomes 1235 with Out at -0.50. Otherwise
                    // 1234.37 gives 1234 with Out at 0.37, and 1234.62 gives 1235 with Out at
                    // -0.38. In both branches Out is the two-decimal total less the final one.
                    if (Out >= Convert.ToDecimal(.50))
                    {
                        InvAmount1 = Math.Round(InvAmount1) + 1;
                        Out = Out - 1;
                    }
                    else
                        InvAmount1 = Math.Round(InvAmount1);
                    string UNQTaxCode1 = string.Empty;
                    // Product mode rebuilds the tax grid from dtTaxDett, so row i of dgvTaxDetails
                    // and row i of dtTaxDett describe the same code. The ledger and tTaxSale loops
                    // below rely on that pairing, which holds when the grid starts with no rows.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        for (int i = 0; i < challanTotals.dtTaxDett.Rows.Count; i++)
                        {
                            dgvTaxDetails.Rows.Add();
                            // The tax name shown in the grid is looked up from the code. First()
                            // throws if the code is not in dtTaxMasters.
                            dgvTaxDetails.Rows[i].Cells[0].Value = (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == challanTotals.dtTaxDett.Rows[i][0].ToString() select d["TaxName"].ToString()).First();
                            dgvTaxDetails.Rows[i].Cells[1].Value = challanTotals.dtTaxDett.Rows[i][1];
                            dgvTaxDetails.Rows[i].Cells[2].Value = challanTotals.dtTaxDett.Rows[i][2];
                        }
                        // The excise grid is filled only for VAT, although dtExcDett is summed for
                        // any pattern other than GST.
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            for (int i = 0; i < challanTotals.dtExcDett.Rows.Count; i++)
                            {
                                dgvExciseDetails.Rows.Add();
                                dgvExciseDetails.Rows[i].Cells[0].Value = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select d["ExciseName"].ToString()).First();
                                dgvExciseDetails.Rows[i].Cells[1].Value = challanTotals.dtExcDett.Rows[i][1];
                                dgvExciseDetails.Rows[i].Cells[2].Value = challanTotals.dtExcDett.Rows[i][2];
                            }
                        }
                        #region tPartyLedger with Tax
                      
                        // Under VAT, each tax row with a positive taxable amount posts two rows:
                        // the amount to the master's Amount ledger and the tax to its Tax ledger.
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                            {
                                // Rows with a zero, negative or empty amount are skipped.
                                // Convert.ToDecimal turns a null cell into 0, so a blank row is
                                // passed over.
                                if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                                {
                                    UNQTaxCode1 = (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == challanTotals.dtTaxDett.Rows[i][0].ToString() select d["Amount"].ToString()).First();
                                    AcTranType = "Sale Amount";
                                    // Only the two transaction-number slots are placeholders. The
                                    // ledger code, the date and the amount are spliced into the
                                    // text.
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','"
                                    + UNQTaxCode1 + "',?, '" + 0 + "', ?,'" +dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                    + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  "
                                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                    UNQTaxCode1 = (from d in dtTaxMasters.AsEnumerable() where d["TaxCode"].ToString() == challanTotals.dtTaxDett.Rows[i][0].ToString() select d["Tax"].ToString()).First();
                                    AcTranType = "Sale Tax";
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','"
                                    + UNQTaxCode1 + "',?, '" + 0 + "',?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                    + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  "
                                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                }
                            }
                            #region Excise Entries
                                // Each excise row with a positive amount posts three rows: the
                                // excise at the master's ExcisePer, then 2 percent and 1 percent
                                // of that excise as the two cess rows.
                                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                                {
                                    if (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                                    {
                                        string ExciseName = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select d["ExciseAmount"].ToString()).First().ToString();
                                        string CessName = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select d["CessAmount"].ToString()).First().ToString();
                                        string HECessName = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select d["HECessAmount"].ToString()).First().ToString();
                                        string ExciseCodePer = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select d["ExcisePer"].ToString()).First().ToString();
                                        // For example, an amount of 10000 at an ExcisePer of 12
                                        // gives 1200 excise, 24 cess and 12 HE cess.
                                        decimal SchExcPer = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ExciseCodePer) / 100;
                                        decimal SchExcCessPer = SchExcPer * 2 / 100;
                                        decimal SchExcHECessPer = SchExcPer * 1 / 100;
                                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + ExciseName + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                        + 0 + "," + 0 + "," + SchExcPer + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        // Here the transaction type is bound as well, so three
                                        // values go in: the type, then the invoice number twice.
                                        ExecuteWithTextParameters(Cmd, SQL, AcTranType, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + CessName + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                        + 0 + "," + 0 + "," + SchExcCessPer + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, AcTranType, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,'" + HECessName + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                        + 0 + "," + 0 + "," + SchExcHECessPer + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, AcTranType, txtInvoice.Text, txtInvoice.Text);
                                    }
                                }
                            #endregion
                        }
                        else
                        {
                            for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                            {
                                if (Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                                {
                                    // Under GST each tax row needs exactly one master with its
                                    // code. Single() throws otherwise, which aborts the save.
                                    DataRow taxRow = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == challanTotals.dtTaxDett.Rows[i][0].ToString()).Single();
                                    string AmountLdgCode = taxRow["Amount"].ToString();
                                    string TaxLdgCode = taxRow["Tax"].ToString();
                                    string CgstAmtCode = taxRow["CgstAmtCode"].ToString();
                                    string CgstTaxCode = taxRow["CgstTaxCode"].ToString();
                                    string IgstAmtCode = taxRow["IgstAmtCode"].ToString();
                                    string IgstTaxCode = taxRow["IgstTaxCode"].ToString();
                                    // For a party in the company's state, both the taxable amount
                                    // and the tax are halved across two ledger pairs. An amount of
                                    // 1000 with tax of 180 posts 500 to the Amount ledger, 90 to
                                    // the Tax ledger, 500 to CgstAmtCode and 90 to CgstTaxCode.
                                    if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                    {
                                        decimal PerAcAmt = 0, PerAcTax = 0, CgstAmt = 0, CgstTax = 0;
                                        PerAcAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) / 2;
                                        CgstAmt = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value) / 2;
                                        PerAcTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                        CgstTax = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                                        AcTranType = "Sale Amount";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + AmountLdgCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                        + 0 + "," + 0 + "," + PerAcAmt + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale Tax";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + TaxLdgCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                        + 0 + "," + 0 + "," + PerAcTax + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale Amount";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CgstAmtCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                        + 0 + "," + 0 + "," + CgstAmt + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale Tax";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CgstTaxCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                        + 0 + "," + 0 + "," + CgstTax + ","
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                    }
                                    else
                                    {
                                        // For a party in another state, the full amount and the
                                        // full tax go to the integrated ledgers.
                                        AcTranType = "Sale Amount";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstAmtCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                        + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  "
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                        AcTranType = "Sale Tax";
                                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstTaxCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                        + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  "
                                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                    }
                                }
                            }
                        }

                        // tTaxSale gets one row for every tax grid row except the last one. Each
                        // row is numbered from 0 by i and carries the grid's amount and tax.
                        for (int i = 0; i < dgvTaxDetails.RowCount-1; i++)
                        {
                            CodeTax = (from p in dtTaxMasters.AsEnumerable() where p["TaxCode"].ToString() == challanTotals.dtTaxDett.Rows[i][0].ToString() select p["TaxCode"]).First().ToString();
                            SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "',?," + i + ",'" + CodeTax + "', " + dgvTaxDetails.Rows[i].Cells[1].Value + ", " + dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "'," + 0 + ")";
                            ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim());
                        }
                        if (GeneralClass.TaxPattern == "VAT")
                        {
                            // Excise summaries follow the same pattern as tax and are written only
                            // for VAT, numbered from 0.
                            for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                            {
                                CodeExcise = (from p in dtExcMasters.AsEnumerable() where p["ExcCode"].ToString() == challanTotals.dtExcDett.Rows[i][0].ToString() select p["ExcCode"]).First().ToString();
                                SQL = " Insert into tExcSale values ('" + GeneralClass.CompID + "',?," + i + ",'" + CodeExcise + "', " + dgvExciseDetails.Rows[i].Cells[1].Value + ", " + dgvExciseDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "' )";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim());
                            }
                        }
                        #endregion
                    }
                    else//GeneralClass.CompTaxType == "BILL"
                    {
                        #region tPartyLedger without Tax
                        // Bill mode posts from the invoice totals instead of per-code grids. It
                        // uses the TaxCode taken from the last ticked challan.
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            UNQTaxCode1 = (from r in dtTaxMasters.AsEnumerable() where r["TaxCode"].ToString() == TaxCode select r["Amount"]).First().ToString();
                            string UNQTax1 = (from r in dtTaxMasters.AsEnumerable() where r["TaxCode"].ToString() == TaxCode select r["Tax"]).First().ToString();
                            decimal TAm = challanTotals.Amtt;
                            AcTranType = "Sale Amount";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + UNQTaxCode1 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                            + 0 + "," + 0 + "," + TAm + ",  "
                            + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                            ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                            AcTranType = "Sale Tax";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + UNQTax1 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                            + 0 + "," + 0 + "," + challanTotals.Tax + ",  "
                            + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                            ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                        }
                        else
                        {
                            // Single() requires exactly one master with TaxCode. A missing or
                            // duplicated code throws and rolls back.
                            DataRow frm = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == TaxCode).Single();
                            string Amount1 = frm["Amount"].ToString();
                            string Tax1 = frm["Tax"].ToString();
                            string CgstAmtCode = frm["CgstAmtCode"].ToString();
                            string CgstTaxCode = frm["CgstTaxCode"].ToString();
                            string IgstAmtCode = frm["IgstAmtCode"].ToString();
                            string IgstTaxCode = frm["IgstTaxCode"].ToString();
                            decimal TAm = challanTotals.Amtt;
                            // The halving is the same as in product mode, but applied to the
                            // totals. An Amtt of 2000 with a Tax of 360 posts 1000, 180, 1000 and
                            // 180.
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                            {
                                decimal PerAcAmt = 0, PerAcTax = 0, CgstAmt = 0, CgstTax = 0;
                                PerAcAmt = TAm / 2;
                                CgstAmt = TAm / 2;
                                PerAcTax = challanTotals.Tax / 2;
                                CgstTax = challanTotals.Tax / 2;
                                AcTranType = "Sale Amount";
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Amount1 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                + 0 + "," + 0 + "," + PerAcAmt + ","
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                AcTranType = "Sale Tax";
                                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + Tax1 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                + 0 + "," + 0 + "," + PerAcTax + ","
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                AcTranType = "Sale Amount";
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CgstAmtCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                + 0 + "," + 0 + "," + CgstAmt + ","
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                AcTranType = "Sale Tax";
                                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CgstTaxCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                + 0 + "," + 0 + "," + CgstTax + ","
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                            }
                            else
                            {
                                AcTranType = "Sale Amount";
                                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstAmtCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                                + 0 + "," + 0 + "," + TAm + ",  "
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                                AcTranType = "Sale Tax";
                                SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + IgstTaxCode + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                                + 0 + "," + 0 + "," + challanTotals.Tax + ",  "
                                + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                                ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                            }
                        }
                        // The excise ledger codes and rate come from the master for ExciseCode.
                        // First() throws if that code is missing, even under GST.
                        UNQTaxCode1 = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == ExciseCode select d["ExciseAmount"].ToString()).First();
                        string UNQTaxCode3 = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == ExciseCode select d["CessAmount"].ToString()).First();
                        string UNQTaxCode4 = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == ExciseCode select d["HECessAmount"].ToString()).First();
                        string UNQTaxCode2 = (from d in dtExcMasters.AsEnumerable() where d["ExcCode"].ToString() == ExciseCode select d["ExcisePer"].ToString()).First();
                        // Excise is ExcisePer of Amtt, and the two cess rows are 2 percent and 1
                        // percent of that excise. GST sets all three to zero, but the three rows
                        // are still posted with 0.
                        decimal SchExcPer = challanTotals.Amtt * Convert.ToDecimal(UNQTaxCode2) / 100;
                        decimal SchExcCessPer = SchExcPer * 2 / 100;
                        decimal SchExcHECessPer = SchExcPer * 1 / 100;
                        if (GeneralClass.TaxPattern.Equals("GST"))
                        {
                            SchExcPer = 0;
                            SchExcCessPer = 0;
                            SchExcHECessPer = 0;
                        }
                        AcTranType = "Sale Excise ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + UNQTaxCode1 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                        + 0 + "," + 0 + "," + SchExcPer + ","
                        + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                        AcTranType = "Sale Cess on ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + UNQTaxCode3+ "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', "
                        + 0 + "," + 0 + "," + SchExcCessPer + ","
                        + 0 + ",'" + GeneralClass.FnYrCode + "' ) ";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                        AcTranType = "Sale HE Cess on ";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + UNQTaxCode4 + "',?, '" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                        + 0 + "," + 0 + "," + SchExcHECessPer +  ","
                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                        // Bill mode writes a single tax summary row and a single excise summary
                        // row, both with serial 0, carrying the invoice totals.
                        SQL = " Insert into tTaxSale values ('" + GeneralClass.CompID + "',?," + 0 + ",'" + TaxCode + "'," + challanTotals.Amtt + ", " + challanTotals.Tax + ",'" + GeneralClass.FnYrCode + "'," + 0 + ")";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim());
                        SQL = " Insert into tExcSale values ('" + GeneralClass.CompID + "',?," + 0 + ",'" + ExciseCode + "'," + challanTotals.Amtt + ", " + challanTotals.Exc + ",'" + GeneralClass.FnYrCode + "' )";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim());
                        #endregion
                    }
                    // The header rows of the ticked challans are picked out of dtChallanMain by
                    // the numbers in Chno. The first of them supplies the dates, transporter,
                    // weight, order, way bill, LR number, remarks, tax type and freight detail for
                    // the invoice.
                    DataTable DtChalInv = new DataTable();
                    // A single challan has no comma, so an exact match is used. Several challans
                    // are split on commas and matched as a set.
                    if (challanTotals.Chno.Contains(','))
                        DtChalInv = dtChallanMain.AsEnumerable().Where(x => challanTotals.Chno.Split(',').Contains(x.Field<String>("SchChallanNo"))).CopyToDataTable();
                    else
                        DtChalInv = dtChallanMain.AsEnumerable().Where(x => challanTotals.Chno == x.Field<String>("SchChallanNo")).CopyToDataTable();
                    // The pickers are set so the tSale insert can format these dates from them.
                    // The invoice therefore carries the first challan's order, challan and LR
                    // dates.
                    dtpOrderDate.Value = Convert.ToDateTime(DtChalInv.Rows[0]["SchOrderDate"]);
                    dtpChallanDate.Value = Convert.ToDateTime(DtChalInv.Rows[0]["SchChallanDate"]);
                    dtpLRDate.Value = Convert.ToDateTime(DtChalInv.Rows[0]["SchLRDate"]);
                    #region TSale Entry
                    // An empty balance result is stored as "0".
                    if (PrevBalance == "")
                        PrevBalance = "0";
                    // The SEZ flag is stored as 1 or 0.
                    int SezApplied = 0; if (SezAppliedOnSelectedLedger == true) SezApplied = 1;
                    // Sixteen placeholders bind in this order: serial, invoice type, pay type,
                    // invoice number, order number, challan list, way bill, LR number, remarks,
                    // cash party, cash address, bill series, mobile cash party, return amount,
                    // freight detail and total quantity. Everything else, including the totals,
                    // Out and InvAmount1, is spliced into the text. The stamp uses hh, a 12-hour
                    // clock, while the separate time column uses HH.
                    SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "',"
                            + "?,?,  ?, ?" 
                            + ",'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "','" + CodeParty + "', ?,'" + dtpOrderDate.Value.ToString("yyyy-MM-dd") + "' ,?,'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "', '" + DtChalInv.Rows[0]["SchTptCode"] + "',?,'" + challanTotals.BoxT + "','" + DtChalInv.Rows[0]["SchWeight"] + "',?, '" + dtpLRDate.Value.ToString("yyyy-MM-dd") + "',?, "
                            + DiscPer + "," + challanTotals.Disc + "," + challanTotals.Amtt + ","
                            + challanTotals.Exc + ",  " + challanTotals.Tax + "," + challanTotals.Frg + "," + challanTotals.Oth + ", "
                            + challanTotals.Mis + "," + Out + "," + InvAmount1 + ",'" + ExciseCode + "'"
                            + ",'" + TaxCode + "','" + FreightCode + "','" + OtherCode + "', '" + MiscCode + "'"
                            + ",?,?,?,'" + DtChalInv.Rows[0]["SchTaxType"] + "', '" + DoctCode + "','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "'"
                            + ",'" + MRCode + "',?,?,  " + 0 + "," + 0 + ",'" + GeneralClass.FnYrCode + "',?"
                            + ",'" + ExtraCode + "'," + challanTotals.Extra + ",?,  " + 0 + ",'','" + dtpInvoiceDate.Value.ToString("dd/MM/yyyy hh:mm") + "','" + PrevBalance + "', " + 0 + ", " + 0 + ", " + 0 + ",  '1900-01-01'," + 0 + "," + 0 + "," + 0 + "," + 0 + "," + 0 + "," + 0 + ",'REGISTERED'," + 0 + ",'','1900-01-01','" + CodeParty + "'"
                            + ", '" + dtpInvoiceDate.Value.ToString("HH:mm:ss") + "', '1900-01-01','1900-01-01','','','','','','','', " + SezApplied + ", '', " + 0 + ") ";
                    ExecuteWithTextParameters(Cmd, SQL, txtSno.Text.Trim(), cbInvoiceType.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text,
                        DtChalInv.Rows[0]["SchOrderNo"].ToString(), challanTotals.Chno, DtChalInv.Rows[0]["SchWayBill"].ToString(), DtChalInv.Rows[0]["SchLRNo"].ToString(), DtChalInv.Rows[0]["SchRemarks"].ToString(),
                        cbCashParty.Text, txtCashAddress.Text, cbBillSeries.Text, cbMobileCashParty.Text, txtReturnAmt.Text, DtChalInv.Rows[0]["SchFreightDetail"].ToString(), txtTotalQty.Text);
                    #endregion tSale
                    #region AcTran DiscAmt,AmountWoTax,Tax,AmountWoExcise,Exci,Freight,Other,Misca,InvAmount1
                    // The bill-adjustment row stores DiscAmount1 in two amount slots. Its
                    // reference is the invoice number, " Dt. " and the date as dd-MM-yyyy.
                    AcTranType = "Sale";
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "',?, '" + 0 + "',?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + 0 + "," + DiscAmount1 + ", ?,' ','" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd")
                    + "', '" + GeneralClass.FnYrCode + "'," + DiscAmount1 + ",'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim(), txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.ToString("dd-MM-yyyy"));
                    // The discount, round-off, freight, other and misc rows are posted even when
                    // their amount is zero. Out may be negative, for example -0.38 when 1234.62
                    // rounds to 1235.
                    AcTranType = "Disc on Sale";
                    string DiscledgerCode = GeneralClass.DiscountLedgerCode;
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + DiscledgerCode + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + 0 + "," + 0 + "," + challanTotals.Disc + ","
                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim());
                    AcTranType = "Round Off";
                    string RndledgerCode = GeneralClass.RoundOffLedgerCode;
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + RndledgerCode + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + 0 + "," + 0 + "," + Out + ","
                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text.Trim(), txtInvoice.Text.Trim());
                    // Only credit sales post the party row. Its InvAmount1 sits one column earlier
                    // than the amount in the other ledger rows.
                    if (cbPayType.Text.Trim().Equals("Credit"))
                    {
                        AcTranType = "Sale";
                        SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                        + 0 + "," + InvAmount1 + "," + 0 + ","
                        + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                        ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                    }
                    AcTranType = "Freight (Sale)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FreightCode + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + 0 + "," + 0 + "," + challanTotals.Frg + ","
                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                    AcTranType = "Other (Sale)";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherCode + "',?,'" + 0 + "', ?,'" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "',"
                    + 0 + "," + 0 + "," + challanTotals.Oth + ","
                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                    AcTranType = "Misc (Sale)";
                    // This row uses DateInvoice, which holds the same yyyy-MM-dd text as the dates
                    // of the other rows.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MiscCode + "',?,'" + 0 + "', ?,'" + DateInvoice + "',"
                    + 0 + "," + 0 + "," + challanTotals.Mis + ","
                    + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteWithTextParameters(Cmd, SQL, txtInvoice.Text, txtInvoice.Text);
                    #endregion
                    // Commit makes every write since the transaction opened permanent together.
                    // The message and RefreshForm run only after the commit succeeds.
                    OlTrSave.Commit();
                    MessageBox.Show("Challan(s) Converted to Invoice No. '" + txtInvoice.Text + "' ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
                catch (Exception ex)
                {
                    // The message box is modal and shown before the rollback, so the writes are
                    // undone only after the user closes it.
                    MessageBox.Show(ex.Message);
                    OlTrSave.Rollback();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors from the reading phase land here with nothing written, including the
                // more-than-one-tax check and a challan that was not found.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Binds every value as a string, in order, to the "?" placeholders, then runs the
        /// statement on the command's existing connection and transaction. A null becomes an empty
        /// string rather than DBNull, so a missing text value is stored as empty.
        /// </summary>
        private static void ExecuteWithTextParameters(OleDbCommand cmd, string sql, params string[] values)
        {
            cmd.CommandText = sql;
            // The previous statement's parameters on this shared command are dropped first.
            // Otherwise they would be bound ahead of the new values.
            cmd.Parameters.Clear();
            foreach (string value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            cmd.ExecuteNonQuery();
        }
    }
}
