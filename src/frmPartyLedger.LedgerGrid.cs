/*
 * Loads one party's ledger into dgvDetail for a date range and fills the total and balance text
 * boxes. For any user but ADMIN it first checks this form's view right. It then reads the party's
 * account group and ledger code and picks one of eight entry queries by company type, by whether
 * the range starts at FinYrSt, and by AllRecordShow. Rows are appended in a fixed order: an
 * optional opening row, one row per entry, then a totals row. A second pass over the grid computes
 * the running balance and fills per-type detail cells. The method shares the form fields SQL,
 * AcGroup and PCode and addresses grid cells by index 0 to 10.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms.DataVisualization.Charting;
using CrystalDecisions.Windows.Forms;
using Microsoft.VisualBasic;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmPartyLedger : Form, ICommon
    {
        /// <summary>
        /// Shows the ledger for party name s1 between d1 and d2. Failures reach the caller as
        /// exceptions: missing or denied rights, an unknown party (dt.Rows[0] on an empty result)
        /// and, in the detail step, a lookup that returns no row. The opening row is written at
        /// index 0 right after Rows.Add, so the grid is expected to be empty when this runs.
        /// </summary>
        public void fillGridPartyDetail(String s1, DateTime d1, DateTime d2)
        {
            DataTable dt, dtBal, dtBalDate;
            DataRow dr;

            // Only users other than ADMIN go through the rights check. The name is trimmed and
            // upper-cased first, so " admin " also skips it.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                dr = null;
                try
                {
                    // Single() throws when no row matches this form's Name, or when more than one
                    // does. The catch shows the warning and dr stays null, so the else branch
                    // below then throws as well. A user with no rights row sees the message box
                    // and then gets the exception.
                    dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                if (dr != null)
                {
                    // Having a rights row is not enough. OpShow must convert to true, otherwise
                    // the load stops before any grid row or text box is touched.
                    if (Convert.ToBoolean(dr["OpShow"]) == false)
                    {
                        throw new Exception("You Are Not Authorised To Use This Option");
                    }
                }
                else
                {
                    throw new Exception("Please Set User Rights");
                }
            }

            // The selectors are set first because every query below reads the range back from
            // dtpBillsFrom and dtpBillsTo, not from d1 and d2.
            txtParty.Text = s1;
            dtpBillsFrom.Value = d1;
            dtpBillsTo.Value = d2;

            // Reads the account group, trimmed and compared later against fixed group names, and
            // the ledger code. The code, with quotes doubled, keys every ledger query that
            // follows.
            SQL = " Select GroupName, LdgCode from V_ParMas Where Party='" + (s1 ?? "").Replace("'", "''") + "' ";
            dt = SelectionQuery(SQL);
            AcGroup = dt.Rows[0][0].ToString().Trim();
            PCode = dt.Rows[0][1].ToString();
            string partyCode = (PCode ?? "").Replace("'", "''");

            // stDt is the earliest financial-year start for this company. When it equals FinYrSt,
            // the current year is the first one on file and the opening balance is built from this
            // year alone. Otherwise earlier years feed it.
            DateTime stDt = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));

            // There are two query families. When CompType is not "TPT", or CompSubType is
            // "Logistics", column 2 is PLInvoiceNo alone and the order includes PlSerial.
            // Otherwise column 2 is PLTranNo + '/' + PLInvoiceNo. In both families, a range
            // starting exactly at FinYrSt leaves out 'Opening' entries, while a later start keeps
            // them. AllRecordShow false also drops 'Stock Issue' and 'Receipt (Other)'.
            if (GeneralClass.CompType!="TPT"||GeneralClass.CompSubType=="Logistics")
            {
                if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                {
                    if (AllRecordShow)
                    {
                        // Every variant returns seven columns in one order: date, number, invoice
                        // text, type, PLsTotal, PLpTotal and ledger code. The entry loop copies
                        // them by index into cells 0 to 6, so a new variant must keep this order.
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType !='Opening' Order by PLTranDate, PLTranNo, PlSerial ";

                    }
                    else
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType Not IN('Opening','Stock Issue','Receipt (Other)')  Order by PLTranDate, PLTranNo, PlSerial ";
                    }
                    dtBal = GeneralClass.SelectionQuery(SQL);
                }
                else
                {
                    if (AllRecordShow)
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " Order By PLTranDate, PLTranNo, PlSerial ";

                    }
                    else
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType Not IN('Stock Issue','Receipt (Other)') Order By PLTranDate, PLTranNo, PlSerial ";
                    }
                    dtBal = GeneralClass.SelectionQuery(SQL);
                }
            }
            else
            {
                if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                {
                    if (AllRecordShow)
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType !='Opening' order by PLTranDate, PLTranNo ";

                    }
                    else
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType Not IN('Stock Issue','Opening','Receipt (Other)') order by PLTranDate, PLTranNo ";
                    }
                    dtBal = GeneralClass.SelectionQuery(SQL);
                }
                else
                {
                    if (AllRecordShow)
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " order by PLTranDate, PLTranNo ";

                    }
                    else
                    {
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + partyCode + "'" +
                              " and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' " +
                              " and PLTranType Not IN('Stock Issue','Receipt (Other)') Order by PLTranDate, PLTranNo ";
                    }
                    dtBal = GeneralClass.SelectionQuery(SQL);
                }
            }
            dtBal.Columns.Add("Balance", typeof(string));
            dtBal.Columns.Add("Narration", typeof(string));
            dtBal.Columns.Add("ChequeNo", typeof(string));
            dtBal.Columns.Add("ManualNo", typeof(string));

            // With OpeningReqrd, row 0 gets type "OPENING" and zero amounts, and cells 8 to 10 get
            // a space. Cell 4 holds the PLsTotal side and cell 5 the PLpTotal side, matching the
            // entry rows. Cells 0 to 2 stay empty. Its type matches no switch case below, so it
            // gets no detail lookup.
            if (OpeningReqrd == true)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[0].Cells[3].Value = "OPENING";
                dgvDetail.Rows[0].Cells[4].Value = "0";
                dgvDetail.Rows[0].Cells[5].Value = "0";
                dgvDetail.Rows[0].Cells[8].Value = " ";
                dgvDetail.Rows[0].Cells[9].Value = " ";
                dgvDetail.Rows[0].Cells[10].Value = " ";

                if (stDt == GeneralClass.FinYrSt)
                {
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                    {
                        // In a first year with the range starting at FinYrSt, the opening row
                        // copies the first 'Opening' entry as it is, without netting, so both
                        // sides may be non-zero. If no such entry exists, both stay "0".
                        SQL = " Select PLpTotal, PLsTotal from V_ParLed3 Where PlLdgCode='" + partyCode + "' and PlTranType='Opening' and CompId='" + GeneralClass.CompID + "'  ";
                        dt = SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][0] is DBNull) { dgvDetail.Rows[0].Cells[5].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[5].Value = dt.Rows[0][0].ToString(); }

                            if (dt.Rows[0][1] is DBNull) { dgvDetail.Rows[0].Cells[4].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[4].Value = dt.Rows[0][1].ToString(); }
                        }
                    }
                    else
                    {
                        // For a later start date in a first year, the opening row sums everything
                        // from FinYrSt to the day before dtpBillsFrom. It uses the same
                        // AllRecordShow filter as the entry query and then nets the two sums.
                        if (AllRecordShow)
                        {
                            SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + partyCode + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' ";
                        }
                        else
                        {
                            SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + partyCode + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' and PLTranType NOT IN('Stock Issue','Receipt (Other)') ";
                        }
                        dt = SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][0] is DBNull) { dgvDetail.Rows[0].Cells[5].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[5].Value = dt.Rows[0][0].ToString(); }

                            if (dt.Rows[0][1] is DBNull) { dgvDetail.Rows[0].Cells[4].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[4].Value = dt.Rows[0][1].ToString(); }

                            // Netting keeps only the larger side. Sums of 1500 in cell 4 and 400
                            // in cell 5 give cell 4 = 1100 and cell 5 = "0". Equal sums take the
                            // else branch and leave both at 0. SUM returns one row even when
                            // nothing matches, and its NULLs become "0".
                            if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                            {
                                dgvDetail.Rows[0].Cells[4].Value = Math.Round(Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value), 2);
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            }
                            else
                            {
                                dgvDetail.Rows[0].Cells[5].Value = Math.Round(Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value), 2);
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            }
                        }
                    }
                }
                else
                {
                    // When earlier years exist, ledgers in these income, expense, sales and
                    // purchase groups start every range at zero, so nothing is brought forward
                    // into the opening row.
                    if (AcGroup == "DIRECT INCOME" || AcGroup == "INDIRECT INCOME" || AcGroup == "DIRECT EXPENSE" || AcGroup == "INDIRECT EXPENSE" || AcGroup == "SALES" || AcGroup == "PURCHASE" || AcGroup == "LOCAL PURCHASE" || AcGroup == "CENTRAL PURCHASE")
                    {
                        dgvDetail.Rows[0].Cells[4].Value = "0";
                        dgvDetail.Rows[0].Cells[5].Value = "0";
                    }
                    else
                    {
                        // Other groups sum from stDt, the earliest year start, to the day before
                        // dtpBillsFrom. This sum applies no type filter, whatever AllRecordShow
                        // is, and the result is netted as above.
                        SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + partyCode + "' and PlTranDate between  '" + stDt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "' and  CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            if (dt.Rows[0][0] is DBNull) { dgvDetail.Rows[0].Cells[5].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[5].Value = dt.Rows[0][0].ToString(); }

                            if (dt.Rows[0][1] is DBNull) { dgvDetail.Rows[0].Cells[4].Value = "0"; }
                            else
                            { dgvDetail.Rows[0].Cells[4].Value = dt.Rows[0][1].ToString(); }

                            if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                            {
                                dgvDetail.Rows[0].Cells[4].Value = Math.Round(Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value), 2);
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            }
                            else
                            {
                                dgvDetail.Rows[0].Cells[5].Value = Math.Round(Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value), 2);
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            }
                        }
                    }
                }
            }

            // balance is carried from row to row, so it must start at 0 before the pass that walks
            // the grid.
            double balance = 0, drTotal = 0, crTotal = 0;

            // Each dtBal row is appended after the opening row, if there is one. The date is
            // turned into dd/MM/yyyy text, and cells 4 and 5 keep the amounts as text for the
            // balance pass to parse.
            for (int i = 0; i < dtBal.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                int cnt = dgvDetail.Rows.Count - 1;
                dgvDetail.Rows[cnt].Cells[0].Value = Convert.ToDateTime(dtBal.Rows[i][0]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[cnt].Cells[1].Value = dtBal.Rows[i][1].ToString();
                dgvDetail.Rows[cnt].Cells[2].Value = dtBal.Rows[i][2].ToString();
                try
                {
                    // Strips a slash left at the end of the invoice text when the part after it is
                    // empty. "T12/" has its slash at index 3 and a length of 4, so it becomes
                    // "T12". An empty string gives IndexOf -1 against a length of 0, which also
                    // matches. Substring(0, -1) then throws, and the empty catch leaves the cell
                    // as set.
                    int slashIndex = dtBal.Rows[i][2].ToString().IndexOf("/");
                    int textLength = dtBal.Rows[i][2].ToString().Length;
                    if ((slashIndex + 1) == textLength)
                        dgvDetail.Rows[cnt].Cells[2].Value = dtBal.Rows[i][2].ToString().Substring(0, slashIndex);
                }
                catch (Exception ex)
                {

                }

                dgvDetail.Rows[cnt].Cells[3].Value = dtBal.Rows[i][3].ToString();
                dgvDetail.Rows[cnt].Cells[4].Value = dtBal.Rows[i][4].ToString();
                dgvDetail.Rows[cnt].Cells[5].Value = dtBal.Rows[i][5].ToString();
                dgvDetail.Rows[cnt].Cells[6].Value = dtBal.Rows[i][6].ToString();
            }

            // This second pass covers every grid row, opening row included, so the running balance
            // starts from the opening amounts. The same pass fills the detail cells.
            crTotal = 0;
            drTotal = 0;
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                // The balance moves by cell 4 minus cell 5 and is rounded to 2 places at each
                // step. Zero or above shows with "  Dr"; below zero shows its absolute value with
                // "  Cr". For example, opening cell 4 = 100 and then an entry with cell 5 = 250
                // give 100, then -150, shown as "100  Dr" and "150  Cr".
                balance = Math.Round(balance + (Convert.ToDouble(dgvDetail.Rows[i].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[i].Cells[5].Value)), 2);
                if (balance >= 0)
                    dgvDetail.Rows[i].Cells[7].Value = balance + "  Dr".ToString();
                else
                    dgvDetail.Rows[i].Cells[7].Value = (-balance) + "  Cr".ToString();

                // These totals are unrounded sums of the same cells, opening row included, and
                // they feed only the text boxes.
                drTotal += Convert.ToDouble(dgvDetail.Rows[i].Cells[4].Value);
                crTotal += Convert.ToDouble(dgvDetail.Rows[i].Cells[5].Value);

                // The detail cells are blanked first, so a type with no case, or a lookup that
                // finds nothing, leaves them empty.
                dgvDetail.Rows[i].Cells[8].Value = "";
                dgvDetail.Rows[i].Cells[9].Value = "";
                dgvDetail.Rows[i].Cells[10].Value = "";

                // The transaction number, with quotes doubled, keys each lookup below, the same
                // way partyCode keys the ledger queries.
                string tranNo = Convert.ToString(dgvDetail.Rows[i].Cells[1].Value).Replace("'", "''");

                // The trimmed type text picks the lookup. Cell 8 gets the main detail, cell 9 a
                // cheque number or item list, and cell 10 a manual voucher number. Types not
                // listed, "OPENING" included, fall to default and keep the blanks. Many cases read
                // dt.Rows[0] without checking Count, so a missing record throws out of this
                // method; only the Journal cases are wrapped in try.
                switch (dgvDetail.Rows[i].Cells[3].Value.ToString().Trim())
                {
                    case "Purchase":
                        if(GeneralClass.CompType != "TPT")
                        {
                            // A purchase outside "TPT" shows its invoice date from tPurchase,
                            // matched by ledger code, inward number and CompID.
                            SQL = " Select PurInvoiceDate from tPurchase Where PurLdgCode='" + partyCode + "' and PurInwardNo='" + tranNo + "'   and CompID='"+GeneralClass.CompID+"' ";
                            dtBalDate = GeneralClass.SelectionQuery(SQL);
                            dgvDetail.Rows[i].Cells[8].Value = "Invoice Date : " + Convert.ToDateTime(dtBalDate.Rows[0][0]).ToString("dd/MM/yyyy");
                        }
                        break;
                    case "Purchase Return":
                        // A Purchase Return moves the invoice number into the detail as "Ag.
                        // Invoice No" and shows the transaction number in cell 2 in its place.
                        dgvDetail.Rows[i].Cells[8].Value = "Ag. Invoice No : " + dgvDetail.Rows[i].Cells[2].Value.ToString();
                        dgvDetail.Rows[i].Cells[2].Value = dgvDetail.Rows[i].Cells[1].Value.ToString();
                        break;
                    case "Incentive On Sale":
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + tranNo + "' ", "tSale");
                        break;
                    case "Sale":
                        // The setting is compared as the string "True". When set, cell 9 lists
                        // each sold item as product, pack size and quantity, joined by commas.
                        // Rows "Soap 1kg, Qty=5" and "Oil 1L, Qty=2" give "Soap 1kg, Qty=5,Oil 1L,
                        // Qty=2". The item query is limited by CompID and FnYrCode; the remarks
                        // lookup is not.
                        if (GeneralClass.SaleProductDetailsInPartyLedgerReqrd == "True")
                        {
                            dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + tranNo + "' ", "tSale");
                            SQL = " Select Product+' '+PackSize+', Qty='+ CAST( SalQty as varchar) as Itemmm from tSaleDetail Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceNo='" + tranNo + "' and tSaleDetail.CompID='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='"+GeneralClass.FnYrCode+"' ";
                            dt = GeneralClass.SelectionQuery(SQL);

                            List<string> lst = dt.AsEnumerable().Select(d => d["Itemmm"].ToString()).ToList<String>();
                            string rr = String.Join(",", lst);
                            dgvDetail.Rows[i].Cells[9].Value = rr;
                        }
                        else
                        {
                            // Without item details, remarks come from tSale, or from tptSale when
                            // CompType is "TPT".
                            if (GeneralClass.CompType!="TPT")
                                dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + tranNo + "' ", "tSale");
                            else
                            {
                                dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalbRemarks from tptSale Where SalbInvoiceNo='" + tranNo + "' ", "tptSale");
                            }
                        }
                        break;
                    case "Other (Sale)":
                        // Cell 8 shows the party name of the sale's ledger, joined through mLedger
                        // by SalLdgCode.
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select Party from tSale Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where SalInvoiceNo='" + tranNo + "' ", "tSale");
                        break;
                    case "Receipt":
                        SQL = " Select RecNarration, RecChNo, VouManNo from vReceipt Where RecNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();

                        // Receipt, Payment and Contra share one layout: narration in cell 8,
                        // cheque number in cell 9 and manual number in cell 10. The last two are
                        // written only when not null or blank, so the "" set above stays
                        // otherwise.
                        if (dt.Rows[0][1] is DBNull ||(dt.Rows[0][1].ToString().Trim()==""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[9].Value = dt.Rows[0][1].ToString();

                        if (dt.Rows[0][2] is DBNull || (dt.Rows[0][2].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][2].ToString();

                        break;
                    case "Payment":
                        SQL = " Select PayNarration, PayChNo, VouManNo from vPayment Where PayNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();

                        if (dt.Rows[0][1] is DBNull || (dt.Rows[0][1].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[9].Value = dt.Rows[0][1].ToString();

                        if (dt.Rows[0][2] is DBNull || (dt.Rows[0][2].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][2].ToString();

                        break;
                    case "Contra":
                        SQL = " Select ConNarration, ConChNo, VouManNo from vContra Where ConNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();

                        if (dt.Rows[0][1] is DBNull || (dt.Rows[0][1].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[9].Value = dt.Rows[0][1].ToString();

                        if (dt.Rows[0][2] is DBNull || (dt.Rows[0][2].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][2].ToString();

                        break;
                    case "Journal":
                    case "Journal (Tax Adjustment)":
                        // The Journal lookups are wrapped, so a missing voucher leaves cells 8 to
                        // 10 as "" without stopping the load. A voucher that is found sets cell 9
                        // to a space.
                        try
                        {
                            SQL = "Select JorNarration, VouManNo from vJournal Where JorNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            dt = SelectionQuery(SQL);
                            dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                            if (!(dt.Rows[0][1] is DBNull) && !(dt.Rows[0][1].ToString().Trim() == ""))
                                dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][1].ToString();
                        }
                        catch (Exception ex)
                        {
                        }

                        break;
                    case "Journal (GST Inward)":
                        // GST Inward, Credit Note and Debit Note use the Journal layout without
                        // the try: narration, a space in cell 9, and the manual number in cell 10
                        // when it is set.
                        SQL = "Select JvInwNarration, VouManNo from vJournalGstInw Where JvInwNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        if (dt.Rows[0][1] is DBNull || (dt.Rows[0][1].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][1].ToString();
                        break;
                    case "Credit Note":
                        SQL = "Select CnNarration, VouManNo from vCreditNote Where CnNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        if (dt.Rows[0][1] is DBNull || (dt.Rows[0][1].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][1].ToString();
                        break;
                    case "Debit Note":
                        SQL = "Select DnNarration, VouManNo from vDebitNote Where DnNo='" + tranNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        dt = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dt.Rows[0][0].ToString();
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        if (dt.Rows[0][1] is DBNull || (dt.Rows[0][1].ToString().Trim() == ""))
                        { }
                        else
                            dgvDetail.Rows[i].Cells[10].Value = dt.Rows[0][1].ToString();
                        break;
                    case "Freight Charges":
                        {
                            // Freight Charges and Labour Charges show, after "Veh :", the ledger
                            // of the paired 'Freight Paid' or 'Labour Paid' entry with the same
                            // number. They then show the district of the booking's ToStation. A
                            // null code from FindCode is searched as an empty string.
                            string LdgCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + tranNo + "' and PLTranType='Freight Paid' ", "tPartyLedger");
                            string loc = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + tranNo + "'", "tptBookingRegister");

                            dgvDetail.Rows[i].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + (LdgCode ?? "").Replace("'", "''") + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + (loc ?? "").Replace("'", "''") + "' ", "mDistrict");
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                        }
                        break;
                    case "Labour Charges":
                        {
                            string LdgCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + tranNo + "' and PLTranType='Labour Paid' ", "tPartyLedger");
                            string loc = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + tranNo + "'", "tptBookingRegister");

                            dgvDetail.Rows[i].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + (LdgCode ?? "").Replace("'", "''") + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + (loc ?? "").Replace("'", "''") + "' ", "mDistrict");
                            dgvDetail.Rows[i].Cells[9].Value = " ";
                        }
                        break;
                    case "Freight Paid":
                        // For Logistics, the challan is read through the docket join first; when
                        // that gives no row, the self-vehicle join is tried. Column 0 is the
                        // destination in both. LedgerMaintainOf "Broker" shows the vehicle (column
                        // 2), and any other value shows the broker (column 1).
                        if (GeneralClass.CompSubType=="Logistics")
                        {
                            DataTable dtDem = new DataTable();
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle, DocDelevery from tptDocChallanDetails join V_TptBookingDocket on " +
                                   " tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on " +
                                   " tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                            dtDem = GeneralClass.SelectionQuery(SQL);
                            if (dtDem.Rows.Count == 0)
                            {
                                SQL = " Select V_TptDocChallanRep.ToStnChallan as ToStn, Broker, V_TptDocChallanRep.Vehicle as Vehicle from tptDocChallanDetails " +
                                     " join V_TptBookingVehSelf on  tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo  Join V_TptDocChallanRep on " +
                                     " tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo  Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                                dtDem = GeneralClass.SelectionQuery(SQL);
                            }
                            if (GeneralClass.LedgerMaintainOf == "Broker")
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Vehicle : " + dtDem.Rows[0][2].ToString();
                            else
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Broker : " + dtDem.Rows[0][1].ToString();
                        }
                        else
                        {
                            // Outside Logistics, Freight Paid mirrors Freight Charges. The paired
                            // 'Freight Charges' entry's ledger is shown after "To :", along with
                            // the booking's station.
                            string LdgCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + tranNo + "' and PLTranType='Freight Charges' ", "tPartyLedger");
                            string loc = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + tranNo + "'", "tptBookingRegister");

                            dgvDetail.Rows[i].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + (LdgCode ?? "").Replace("'", "''") + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + (loc ?? "").Replace("'", "''") + "' ", "mDistrict");
                        }
                        break;
                    case "Vasuli":
                        // Vasuli detail exists only for Logistics and uses the docket join alone,
                        // with no self-vehicle fallback. In other setups the cells stay blank.
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                            DataTable dtDem = GeneralClass.SelectionQuery(SQL);

                            if (GeneralClass.LedgerMaintainOf == "Broker")
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Vehicle : " + dtDem.Rows[0][2].ToString();
                            else
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Broker : " + dtDem.Rows[0][1].ToString();
                        }
                        break;
                    case "Labour Paid":
                        {
                            // The party shown is the ledger of the 'Labour Charges' entry with
                            // the same transaction number.
                            string LdgCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + tranNo + "' and PLTranType='Labour Charges' ", "tPartyLedger");
                            string loc = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + tranNo + "'", "tptBookingRegister");

                            dgvDetail.Rows[i].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + (LdgCode ?? "").Replace("'", "''") + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + (loc ?? "").Replace("'", "''") + "' ", "mDistrict");
                        }
                        break;
                    case "Paid Advance":
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            DataTable dtDem = new DataTable();
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                            dtDem = GeneralClass.SelectionQuery(SQL);
                            if (dtDem.Rows.Count == 0)
                            {
                                SQL = " Select V_TptDocChallanRep.ToStnChallan as ToStn, Broker, V_TptDocChallanRep.Vehicle as  Vehicle, tSchChequeNo from tptDocChallanDetails " +
                                     " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                     " Join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo " +
                                     " Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                                dtDem = GeneralClass.SelectionQuery(SQL);
                            }
                            // Paid Advance puts the challan's cheque number (column 3) in cell 9
                            // on both branches. The Cash and Other variants below run the same
                            // queries but leave cell 9 blank.
                            if (GeneralClass.LedgerMaintainOf == "Broker")
                            {
                                dgvDetail.Rows[i].Cells[9].Value = dtDem.Rows[0][3].ToString();
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Vehicle : " + dtDem.Rows[0][2].ToString();
                            }
                            else
                            {
                                dgvDetail.Rows[i].Cells[9].Value = dtDem.Rows[0][3].ToString();
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Broker : " + dtDem.Rows[0][1].ToString();
                            }
                        }
                        break;
                    case "Paid Advance(Cash)":
                    case "Paid Advance(Other)":
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            DataTable dtDem = new DataTable();
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                            dtDem = GeneralClass.SelectionQuery(SQL);
                            if (dtDem.Rows.Count == 0)
                            {
                                SQL = " Select V_TptDocChallanRep.ToStnChallan as ToStn, Broker, V_TptDocChallanRep.Vehicle as  Vehicle, tSchChequeNo from tptDocChallanDetails " +
                                     " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                     " Join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo " +
                                     " Where tptDocChallanDetails.tSchChallanNo='" + tranNo + "' ";
                                dtDem = GeneralClass.SelectionQuery(SQL);
                            }
                            if (GeneralClass.LedgerMaintainOf == "Broker")
                            {
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Vehicle : " + dtDem.Rows[0][2].ToString();
                            }
                            else
                            {
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dtDem.Rows[0][0].ToString() + " , Broker : " + dtDem.Rows[0][1].ToString();
                            }
                        }
                        break;
                    case "Purchase(Fuel)":
                        // A fuel purchase shows the party name of the challan's vehicle ledger,
                        // matched by challan number and CompID.
                        dgvDetail.Rows[i].Cells[8].Value = "Vehicle No. : " + GeneralClass.FindCode("Select Party as VehicleNo from tptDocChallan Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode Where tSchChallanNo='" + tranNo +"'  and tptDocChallan.CompID='"+GeneralClass.CompID+"'" , "tptDocChallan");
                        break;
                    default:
                        break;
                }
            }

            // The text boxes use the double totals from the balance loop. The totals row below
            // sums the grid cells again as double.
            txtTotalDr.Text = drTotal.ToString();
            txtTotalCr.Text = crTotal.ToString();

            // These sums are taken before the totals row is added, so they cover the opening row
            // and every entry but not the totals row itself. Convert.ToDouble parses the string
            // cells, so every cell in columns 4 and 5 must hold numeric text.
            double gridDrTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value));
            double gridCrTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value));

            // The totals row is appended after the balance pass, so it gets no running balance of
            // its own and no detail lookup.
            dgvDetail.Rows.Add();

            // Rounding to 2 places hides the double's binary fractions in the displayed totals.
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(gridDrTotal, 2).ToString();
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = Math.Round(gridCrTotal, 2).ToString();
            // Rows.Count - 2 is the row just above the totals row, so the totals row repeats the
            // last balance text. With OpeningReqrd and no entries, that is the opening row.
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value = dgvDetail.Rows[dgvDetail.Rows.Count - 2].Cells[7].Value;
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.White;

            // txtBalance gets the same text as the final balance, for example "150  Cr".
            txtBalance.Text = dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value.ToString();

            // Once the grid is filled, the panel is hidden and focus moves to the grid.
            pnlLedger.Visible = false;
            dgvDetail.Focus();
        }
    }
}
