/*
 * Builds a party ledger statement in the dgvDetail grid for one party and date range, with a
 * running balance and a detail text on each row. fillGridPartyDetailStyle2 checks the user's
 * rights and finds the party's ledger code and account group. It then picks one of eight ledger
 * queries, based on company type, whether the range starts on the financial year start, and
 * AllRecordShow. It can also add an OPENING row built from earlier entries. A second pass adds up
 * the balance and the Dr/Cr totals, looks up details for each transaction type, and appends a
 * highlighted totals row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.SqlClient;

namespace DRATAVIO

{
public partial class frmPartyLedger : Form, ICommon
{
    /// <summary>
    /// Copies s1, d1 and d2 into txtParty and the two date pickers, and the later queries read them
    /// back from there. Grid cells are: 0 date as dd/MM/yyyy, 1 transaction number, 2 invoice
    /// number, 3 transaction type, 4 debit from PLsTotal, 5 credit from PLpTotal, 6 ledger code, 7
    /// running balance text, 8 detail text, 9 cheque number or item list, 10 blank. The form fields
    /// SQL, AcGroup and PCode are set here and stay set after the call.
    /// </summary>
    public void fillGridPartyDetailStyle2(string s1, DateTime d1, DateTime d2)
    {
        // Stays null unless exactly one assigned-rights row matches this form's Name.
        DataRow drAuth;
        // Reused: first for the party lookup, later for the receipt, payment and contra detail
        // rows.
        DataTable dtConsignor;
        DateTime StDt;
        // Holds the result of the transport challan detail queries.
        DataTable dr;
        // m is the next grid row index to write; n and p hold the first slash position and the
        // length of an invoice text.
        int m, n, p;
        try
        {
            DataTable dt;

            // Only a user whose trimmed, upper-cased name is ADMIN skips the rights check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
            drAuth = null;
            try
            {
                // Single throws when no row, or more than one row, has this FormName. The catch
                // below then leaves drAuth null, so the user sees the rights message and after it
                // the Please Set User Rights error from the outer catch.
                drAuth = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
            
            }
            catch (Exception)
            {
                MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            if (drAuth != null)
            {
                // A rights row with OpShow false stops the fill before any grid row is added.
                if (Convert.ToBoolean(drAuth["OpShow"]) == false)
                    throw new Exception("You Are Not Authorised To Use This Option");
            }
            else
                throw new Exception("Please Set User Rights");
            }

            txtParty.Text = s1;
            dtpBillsFrom.Value = d1;
            dtpBillsTo.Value = d2;

            // The party name is compared as a quoted literal with single quotes doubled, the same
            // way EscapeSqlLiteral does it.
            SQL = " Select GroupName, LdgCode from V_ParMas Where Party='" + (s1 == null ? s1 : s1.Replace("'", "''")) + "' ";
            dtConsignor = SelectionQuery(SQL);
            // Rows[0] requires the party to exist in V_ParMas; with no match the index throws and
            // the outer catch shows the message. When several rows match, only the first is used.
            AcGroup = dtConsignor.Rows[0][0].ToString().Trim();
            PCode = dtConsignor.Rows[0][1].ToString();
           
            // StDt is the company's earliest financial year start. It is the lower bound for
            // opening sums when the current year is not the first one.
            StDt = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));
            // Non-TPT companies, and TPT companies of Logistics sub type, read PLInvoiceNo as it
            // is and also order by PlSerial. Other TPT companies get PLTranNo and PLInvoiceNo
            // joined by a slash in column 2.
            if (GeneralClass.CompType != "TPT" || ((GeneralClass.CompSubType=="Logistics")))
            {
                // When the range starts on the financial year start, rows of type Opening are left
                // out, because the opening balance is shown in the separate OPENING row.
                if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                {
                    // AllRecordShow keeps Stock Issue and Receipt (Other) entries; without it both
                    // types are filtered out. Dates go into SQL as yyyy-MM-dd, and BETWEEN
                    // includes both end dates.
                    if (AllRecordShow)
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType !='Opening' Order by PLTranDate, PLTranNo, PlSerial ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Opening','Stock Issue','Receipt (Other)')  Order by PLTranDate, PLTranNo, PlSerial ";

                    // The ledger rows come from GeneralClass.SelectionQuery, while the opening and
                    // detail lookups below use the form's own SelectionQuery.
                    dt = GeneralClass.SelectionQuery(SQL);
                }
                else
                {
                    // Here the range starts after the year start, so Opening rows are not excluded
                    // by type; only the AllRecordShow filter applies.
                    if (AllRecordShow)
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  Order By PLTranDate, PLTranNo, PlSerial ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') Order By PLTranDate, PLTranNo, PlSerial ";
                    dt = GeneralClass.SelectionQuery(SQL);
                }
                
            }
            else
            {
                // Same four choices as above, but column 2 is PLTranNo + '/' + PLInvoiceNo, which
                // the grid loop trims when the invoice part is empty.
                if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                {
                    if (AllRecordShow)
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType !='Opening' order by PLTranDate, PLTranNo ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Opening','Receipt (Other)') order by PLTranDate, PLTranNo ";

                    dt = GeneralClass.SelectionQuery(SQL);
                }
                else
                {
                    if (AllRecordShow)
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  order by PLTranDate, PLTranNo ";
                    else
                        SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + EscapeSqlLiteral(PCode) + "' and PLTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') Order by PLTranDate, PLTranNo ";

                    dt = GeneralClass.SelectionQuery(SQL);
                }
            }
          
            dt.Columns.Add("Balance", typeof(string));
            dt.Columns.Add("Narration", typeof(string));
            dt.Columns.Add("ChequeNo", typeof(string));

            // The OPENING row is added first so that it becomes grid row 0. It starts at zero
            // debit and zero credit, and the branches below overwrite those values.
            if(OpeningReqrd)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[0].Cells[3].Value = "OPENING";
                dgvDetail.Rows[0].Cells[4].Value = "0";
                dgvDetail.Rows[0].Cells[5].Value = "0";
                dgvDetail.Rows[0].Cells[8].Value = " ";
                dgvDetail.Rows[0].Cells[9].Value = " ";
                dgvDetail.Rows[0].Cells[10].Value = " ";
          
                // StDt equal to FinYrSt means the current financial year is the company's first,
                // so the opening comes from this year alone.
                if (StDt == GeneralClass.FinYrSt)
                {
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                    {
                        // On the year start itself, the opening is the stored Opening entry:
                        // PLpTotal goes to credit cell 5 and PLsTotal to debit cell 4, both kept
                        // as they are with no netting.
                        SQL = " Select PLpTotal, PLsTotal from V_ParLed3 Where PlLdgCode='" + EscapeSqlLiteral(PCode) + "' and PlTranType='Opening' and CompId='" + GeneralClass.CompID + "'  ";
                        DataTable D = SelectionQuery(SQL);
                        if (D.Rows.Count > 0)
                        {
                            if (D.Rows[0][0] is DBNull)
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[5].Value = D.Rows[0][0].ToString();

                            if (D.Rows[0][1] is DBNull)
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[4].Value = D.Rows[0][1].ToString();
                        }
                    }
                    else
                    {
                        DateTime FnSt = StDt;
                        // For a later start in the first year, this sums every entry from the year
                        // start to the day before the range, so the opening equals the balance
                        // carried into the range.
                        if (AllRecordShow)
                            SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + EscapeSqlLiteral(PCode) + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' ";
                        else
                            SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + EscapeSqlLiteral(PCode) + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' and PLTranType NOT IN('Stock Issue','Receipt (Other)') ";
                    
                        // An aggregate without GROUP BY returns one row even when nothing matches,
                        // with NULL sums that become "0" below.
                        DataTable D = SelectionQuery(SQL);
                        if (D.Rows.Count > 0)
                        {
                            if (D.Rows[0][0] is DBNull)
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[5].Value = D.Rows[0][0].ToString();

                            if (D.Rows[0][1] is DBNull)
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[4].Value = D.Rows[0][1].ToString();
                            // Nets the two sums onto one side, rounded to 2 places. Debit 1500 and
                            // credit 400 give debit 1100 and credit "0". Equal sums such as 500
                            // and 500 fall to the else branch and give credit 0 and debit "0".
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
                    // When the current year is not the company's first, accounts in these income,
                    // expense, sales and purchase groups show a zero opening. All other groups
                    // carry a balance from earlier years.
                    if (AcGroup == "DIRECT INCOME" || AcGroup == "INDIRECT INCOME" || AcGroup == "DIRECT EXPENSE" || AcGroup == "INDIRECT EXPENSE" || AcGroup == "SALES" || AcGroup == "PURCHASE" || AcGroup == "LOCAL PURCHASE" || AcGroup == "CENTRAL PURCHASE")
                    {
                        dgvDetail.Rows[0].Cells[4].Value = "0";
                        dgvDetail.Rows[0].Cells[5].Value = "0";
                    }
                    else
                    {
                        // Sums from StDt to the day before the range, across all years and without
                        // the AllRecordShow type filter, so any stored Opening entries in that
                        // span are included. A range starting on StDt matches nothing and gives
                        // NULL sums, shown as "0".
                        SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + EscapeSqlLiteral(PCode) + "' and PlTranDate between  '" + StDt.ToString("yyyy-MM-dd") + "' and '" + dtpBillsFrom.Value.AddDays(-1).ToString("yyyy-MM-dd") + "' and  CompId='" + GeneralClass.CompID + "' ";
                        DataTable D = SelectionQuery(SQL);
                        if (D.Rows.Count > 0)
                        {
                            if (D.Rows[0][0] is DBNull)
                                dgvDetail.Rows[0].Cells[5].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[5].Value = D.Rows[0][0].ToString();

                            if (D.Rows[0][1] is DBNull)
                                dgvDetail.Rows[0].Cells[4].Value = "0";
                            else
                                dgvDetail.Rows[0].Cells[4].Value = D.Rows[0][1].ToString();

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
            
            // balance is the running debit-minus-credit total; DrTot and CrTot are the column sums
            // shown in the text boxes.
            double balance, CrTot, DrTot; 

            balance=0;
            CrTot=0;
            DrTot=0;

             // Row 0 holds the OPENING row, so transaction rows are written from index 1.
             m = 1;

           
            // dt.Rows.Count is read again on every pass, so rows removed by the Purchase block
            // below shorten the loop.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[m].Cells[0].Value = Convert.ToDateTime(dt.Rows[i][0]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[m].Cells[1].Value = dt.Rows[i][1].ToString();
                dgvDetail.Rows[m].Cells[2].Value = dt.Rows[i][2].ToString();
                try
                {
                // Drops a trailing slash left when the invoice part is empty: "T12/" has n 3 and p
                // 4, so the cell becomes "T12". Only the first slash counts, so "A/1/" keeps its
                // slash. A text with no slash has n -1, which matches only an empty text. In that
                // case Substring(0, -1) throws, and the empty catch leaves the cell unchanged.
                n = dt.Rows[i][2].ToString().IndexOf("/");
                    p = dt.Rows[i][2].ToString().Length;
                    if (n + 1 == p)
                     dgvDetail.Rows[m].Cells[2].Value = dt.Rows[i][2].ToString().Substring(0, n);
                }
                catch (Exception ex)
                { }
              
                dgvDetail.Rows[m].Cells[3].Value = dt.Rows[i][3].ToString();
                dgvDetail.Rows[m].Cells[4].Value = dt.Rows[i][4].ToString();
                dgvDetail.Rows[m].Cells[5].Value = dt.Rows[i][5].ToString();
                dgvDetail.Rows[m].Cells[6].Value = dt.Rows[i][6].ToString();
                m++;
                

                // After a Purchase row, every row still in dt whose type is neither Purchase nor
                // Opening is written right after it, in dt order, and then removed from dt.
                if (dgvDetail.Rows[m - 1].Cells[3].Value.ToString().Trim() == "Purchase")
                {
                    List<string> LstTranNo = dt.AsEnumerable().Where(d => d["PLTranType"] .ToString() != "Purchase" && d["PLTranType"].ToString() != "Opening").Select(d => (d["PLTranNo"].ToString())).ToList();
                    
                    for (int j = 0; j < LstTranNo.Count; j++)
                    {

                        // Single needs each collected transaction number to occur exactly once in
                        // dt; a repeated number throws and the outer catch ends the fill.
                        DataRow drInv = dt.AsEnumerable().Where(d =>d["PLTranNo"].ToString() == LstTranNo[j].ToString()).Single();
                        dgvDetail.Rows.Add();
                        dgvDetail.Rows[m].Cells[0].Value = Convert.ToDateTime(drInv["PLTranDate"]).ToString("dd/MM/yyyy");
                        dgvDetail.Rows[m].Cells[1].Value = drInv["PLTranNo"].ToString();
                        dgvDetail.Rows[m].Cells[2].Value = drInv["PLInvoiceNo"].ToString();
                        try
                        {
                            n = drInv["PLInvoiceNo"].ToString().IndexOf("/");
                            p = drInv["PLInvoiceNo"].ToString().Length;
                            if (n + 1 == p)
                                dgvDetail.Rows[m].Cells[2].Value = drInv["PLInvoiceNo"].ToString().Substring(0, n);
                        }
                        catch (Exception ex)
                        { }
                     
                        dgvDetail.Rows[m].Cells[3].Value = drInv["PLTranType"].ToString();
                        dgvDetail.Rows[m].Cells[4].Value = drInv["PLsTotal"].ToString();
                        dgvDetail.Rows[m].Cells[5].Value = drInv["PLpTotal"].ToString();
                        dgvDetail.Rows[m].Cells[6].Value = drInv["PlLdgCode"].ToString();
                        m++;
                        // Removing the row keeps the outer loop from writing it a second time.
                        dt.Rows.Remove(drInv);
                        
                    }
                }
               
            }
            CrTot = 0;
            DrTot = 0;

            // This pass covers the OPENING row and every transaction row, because the totals row
            // has not been added yet.
            for (int i = 0; i < dgvDetail.Rows.Count; i++)
            {
                balance = Math.Round(balance + (Convert.ToDouble(dgvDetail.Rows[i].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[i].Cells[5].Value)), 2);
                if (balance >= 0)
                    dgvDetail.Rows[i].Cells[7].Value = balance + "  Dr".ToString();
                else
                    dgvDetail.Rows[i].Cells[7].Value = (-(balance)) + "  Cr".ToString();
                DrTot = DrTot + Convert.ToDouble(dgvDetail.Rows[i].Cells[4].Value);
                CrTot = CrTot + Convert.ToDouble(dgvDetail.Rows[i].Cells[5].Value);

                // The detail cells are cleared first; types without a case below keep them empty.
                dgvDetail.Rows[i].Cells[8].Value = "";
                dgvDetail.Rows[i].Cells[9].Value = "";
                dgvDetail.Rows[i].Cells[10].Value = "";
                
                
                switch (dgvDetail.Rows[i].Cells[3].Value.ToString().Trim())
                {
                    case "Purchase":
                            // The transaction number of a Purchase row is matched as the inward
                            // number. Rows[0] needs a tPurchase row for this ledger and company.
                            SQL = " Select PurInvoiceDate from tPurchase Where PurLdgCode='" + EscapeSqlLiteral(PCode) + "' and PurInwardNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "'   and CompID='" + GeneralClass.CompID + "' ";
                            DataTable Pur = GeneralClass.SelectionQuery(SQL);
                            dgvDetail.Rows[i].Cells[8].Value ="Invoice Date : " + Convert.ToDateTime(Pur.Rows[0][0]).ToString("dd/MM/yyyy");
                            break;

                    case "Purchase Return":
                            // Moves the invoice number into the detail text and shows the
                            // transaction number in the invoice cell instead.
                            dgvDetail.Rows[i].Cells[8].Value = "Ag. Invoice No : "+dgvDetail.Rows[i].Cells[2].Value.ToString();
                            dgvDetail.Rows[i].Cells[2].Value = dgvDetail.Rows[i].Cells[1].Value.ToString();
                            break;

                     case "Incentive On Sale":
                            // The transaction number is looked up as the sale invoice number, and
                            // its remarks become the detail text.
                            dgvDetail.Rows[i].Cells[8].Value= GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ","tSale");
                            break;

                     case "Sale":
                            // The setting is compared with the exact text "True".
                            if (GeneralClass.SaleProductDetailsInPartyLedgerReqrd == "True")
                            {
                                dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "tSale");
                                // Builds one text per sold item: product, pack size, then ", Qty="
                                // and the quantity, limited to the current company and FnYrCode.
                                SQL = " Select Product+' '+PackSize+', Qty='+ CAST( SalQty as varchar) as Itemmm from tSaleDetail Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and tSaleDetail.CompID='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                DataTable dtItems =GeneralClass.SelectionQuery(SQL);
                                List<string> LstRate = dtItems.AsEnumerable().Select(d => d["Itemmm"].ToString()).ToList();
                                // Joins the item texts with a bare comma: two items give "A 1kg,
                                // Qty=2,B 5kg, Qty=1" in cell 9; a sale with no detail rows gives
                                // an empty text.
                                string DbName = string.Join(",", LstRate);
                                dgvDetail.Rows[i].Cells[9].Value = DbName;
                            }
                            else
                            {
                                dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "tSale");

                            }
                            break;

                    case "Other (Sale)":
                        // The detail text is the party name of the sale's own ledger.
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select Party from tSale Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where SalInvoiceNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "tSale");

                        break;

                    case "Receipt":
                        // The receipt number is the transaction number. The narration goes to cell
                        // 8, and the cheque number goes to cell 9 only when it is neither NULL nor
                        // blank; otherwise cell 9 stays empty.
                        SQL = " Select RecNarration, RecChNo from vReceipt Where RecNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        dtConsignor = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dtConsignor.Rows[0][0].ToString();
                        
                        if (!(dtConsignor.Rows[0][1] is DBNull))
                        if (dtConsignor.Rows[0][1].ToString().Trim() != "")
                            dgvDetail.Rows[i].Cells[9].Value = dtConsignor.Rows[0][1].ToString();
                       break;

                    case "Payment":
                        // Same pattern as Receipt, read from vPayment.
                        SQL = " Select PayNarration, PayChNo from vPayment Where PayNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        dtConsignor = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dtConsignor.Rows[0][0].ToString();
                        
                        if (!(dtConsignor.Rows[0][1] is DBNull))
                            if (dtConsignor.Rows[0][1].ToString().Trim() != "")
                            dgvDetail.Rows[i].Cells[9].Value = dtConsignor.Rows[0][1].ToString();
                        break;

                    case "Contra":
                       // Same pattern as Receipt, read from vContra.
                       SQL = " Select ConNarration, ConChNo from vContra Where ConNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";
                        dtConsignor = SelectionQuery(SQL);
                        dgvDetail.Rows[i].Cells[8].Value = dtConsignor.Rows[0][0].ToString();
                        
                        if (!(dtConsignor.Rows[0][1] is DBNull))
                        if (dtConsignor.Rows[0][1].ToString().Trim()!="")
                            dgvDetail.Rows[i].Cells[9].Value = dtConsignor.Rows[0][1].ToString();
                        break;
                    case "Journal":
                        // Journal, credit note and debit note rows get only a narration; cell 9 is
                        // set to a single space.
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select JorNarration from vJournal Where JorNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "vContra");
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        break;

                    case "Credit Note":
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select CnNarration from vCreditNote Where CnNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "vContra");
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        break;
                    
                     case "Debit Note":
                        dgvDetail.Rows[i].Cells[8].Value = GeneralClass.FindCode("Select DnNarration from vDebitNote Where DnNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ", "vContra");
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        break;

                    case "Freight Charges":
                        // Freight Charges and Freight Paid entries share a transaction number.
                        // This finds the ledger of the paired Freight Paid entry and shows its
                        // party after "Veh :", with the booking's destination district after
                        // "Station :".
                        string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and PLTranType='Freight Paid' ", "tPartyLedger");
                        string toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                        dgvDetail.Rows[i].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlLiteral(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + EscapeSqlLiteral(toStation) + "' ", "mDistrict");
                        dgvDetail.Rows[i].Cells[9].Value = " ";
                        break;

                    case "Labour Charges":
                        // Same pairing for Labour Charges and its Labour Paid entry.
                        entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and PLTranType='Labour Paid' ", "tPartyLedger");
                        toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                        dgvDetail.Rows[i].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlLiteral(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + EscapeSqlLiteral(toStation) + "' ", "mDistrict");
                         dgvDetail.Rows[i].Cells[9].Value = " ";
                        break;

                    case "Freight Paid":
                         // Outside Logistics, the paired Freight Charges entry supplies the To
                         // party. In Logistics, the transaction number is read as a challan number
                         // instead.
                         if (GeneralClass.CompSubType != "Logistics")
                    {
                        entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and PLTranType='Freight Charges' ", "tPartyLedger");
                        toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                        dgvDetail.Rows[i].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlLiteral(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + EscapeSqlLiteral(toStation) + "' ", "mDistrict");
                        
                    }
                    else
                    {
                         // Result columns are destination, broker and vehicle, in that order;
                         // Rows[0] requires a challan detail row.
                         SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ";
                            dr = GeneralClass.SelectionQuery(SQL);

                            // When LedgerMaintainOf is Broker, the vehicle is shown; any other
                            // value shows the broker.
                            if (GeneralClass.LedgerMaintainOf == "Broker")
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Vehicle : " + dr.Rows[0][2].ToString();
                            else
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Broker : " + dr.Rows[0][1].ToString();
                       
                    }
                         break;

                    case "Vasuli":
                      
                        // Vasuli rows get details only for Logistics companies.
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ";
                            dr = GeneralClass.SelectionQuery(SQL);
                            if (GeneralClass.LedgerMaintainOf == "Broker")
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Vehicle : " + dr.Rows[0][2].ToString();
                            else
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Broker : " + dr.Rows[0][1].ToString(); 
                        }
                        break;

                    case "Labour Paid":
                          // Labour Paid rows take the party of the paired Labour Charges entry.
                          entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' and PLTranType='Labour Charges' ", "tPartyLedger");
                         toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                         dgvDetail.Rows[i].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlLiteral(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + EscapeSqlLiteral(toStation) + "' ", "mDistrict");
                        break;

                    case "Paid Advance":

                        if (GeneralClass.CompSubType == "Logistics")
                        {

                            // Adds tSchChequeNo as a fourth column, which both branches copy to
                            // cell 9.
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ";
                            dr = GeneralClass.SelectionQuery(SQL);

                            if (GeneralClass.LedgerMaintainOf == "Broker")
                            {
                                dgvDetail.Rows[i].Cells[9].Value = dr.Rows[0][3].ToString();
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Vehicle : " + dr.Rows[0][2].ToString();
                            }
                            else
                            {
                                dgvDetail.Rows[i].Cells[9].Value = dr.Rows[0][3].ToString();
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Broker : " + dr.Rows[0][1].ToString();
                            }
                        }

                        break;

                    case "Paid Advance(Cash)":
                    case "Paid Advance(Other)":

                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            dr = new DataTable();
                            SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ";
                            dr = GeneralClass.SelectionQuery(SQL);

                            // With no docket row for the challan, this falls back to own-vehicle
                            // bookings, where destination and vehicle come from the challan view;
                            // Rows[0] still needs a match there.
                            if (dr.Rows.Count == 0)
                            {
                                SQL = " Select V_TptDocChallanRep.ToStnChallan as ToStn, Broker, V_TptDocChallanRep.Vehicle as  Vehicle, tSchChequeNo from tptDocChallanDetails  Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo  Join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo  Where tptDocChallanDetails.tSchChallanNo='" + EscapeSqlLiteral(dgvDetail.Rows[i].Cells[1].Value.ToString()) + "' ";
                                dr = GeneralClass.SelectionQuery(SQL);
                            }

                            if (GeneralClass.LedgerMaintainOf == "Broker")
                            {
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Vehicle : " + dr.Rows[0][2].ToString();
                            }
                            else
                            {
                                dgvDetail.Rows[i].Cells[8].Value = "To : " + dr.Rows[0][0].ToString() + " , Broker : " + dr.Rows[0][1].ToString();
                            }
                        }
                        break;

                    default:
                        break;
                }


               
            }

            // These totals are shown without rounding, unlike the totals row below.
            txtTotalDr.Text = DrTot.ToString();
            txtTotalCr.Text = CrTot.ToString();
             


                // These sums cover the opening row and every transaction row, and they are taken
                // before the totals row is added. They are summed as double and rounded to 2
                // places, the same type as DrTot and CrTot.
                double v = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value)));

                       
                double v1 = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value)));
                        

                // The totals row holds the debit and credit sums, plus the balance copied from the
                // last ledger row above it.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(v,2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = Math.Round(v1, 2).ToString();
                // Rows.Count - 2 is the last ledger row, because the totals row was just added.
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value = dgvDetail.Rows[dgvDetail.Rows.Count - 2].Cells[7].Value;

                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                txtBalance.Text = dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value.ToString();

                // Hides the selection panel and moves focus to the filled grid.
                pnlLedger.Visible = false;
                dgvDetail.Focus();

           
        }
        catch (Exception ex)
        {

            // Any failure above only shows its message; rows already added to the grid stay in
            // place.
            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

    }

    /// <summary>
    /// Doubles each single quote so the text can sit inside a quoted SQL literal: A'B becomes A''B.
    /// Null is returned as null.
    /// </summary>
    private static string EscapeSqlLiteral(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

}
}
