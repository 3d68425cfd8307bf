/*
 * Settings-form utilities that work on the shared GeneralClass connection and the form's SQL
 * field. One builds a bill-by-bill outstanding list for every supplier with a positive balance up
 * to a fixed cutoff date and adds it to dtBillByBill. Another copies uninvoiced sale challans and
 * their related rows from DratavioData into DratavioData1920, moving the shared connection between
 * the two catalogs as it goes. It leaves the connection and CompID pointing at the new catalog and
 * the last company. The last two set each product's sales tax code from its purchase GST rate and
 * set each ledger's registration type from its GST number.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Data;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Rows are gathered per supplier into dtSupplierBills and merged into dtBillByBill only
        /// after every supplier is done. PartyCount is declared once, outside the loop, so Sr keeps
        /// counting up across suppliers rather than restarting at 1.
        /// </summary>
        private void ProcessDataOutstandingSuppliers()
        {
            String strDate = "2019-03-31";
            // Find Purchase Due Date
            SQL = " Select PlaLdgCode, PlaInvoiceNo ,PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 Order By PlaLdgCode ";
            // dtPur holds every credit adjustment with its due date, ordered by ledger code, and
            // is used only to look up due dates below.
            DataTable dtPur = GeneralClass.SelectionQuery(SQL);

            // One row per invoice and ledger whose credits exceed debits, with Balance as credit
            // minus debit: credits of 1000 and debits of 400 give 600.
            SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , " +
                " SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust  " +
                " Group By PlaInvoiceNo, PlaLdgCode  Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
            DataTable dtCreAdj = GeneralClass.SelectionQuery(SQL);
            dtCreAdj.Columns.Add("PurDueDate", typeof(DateTime));

            for (int i = 0; i < dtCreAdj.Rows.Count; i++)
            {
                try
                {
                    // The due date is the first PlaDueDate in dtPur's ledger order that falls
                    // after this invoice's earliest transaction date, searching all rows
                    // regardless of ledger or invoice. First throws when none qualify, and a null
                    // date throws on conversion; both land in the catch, which uses the current
                    // time.
                    dtCreAdj.Rows[i]["PurDueDate"] = dtPur.AsEnumerable().Where(d => Convert.ToDateTime(d["PlaDueDate"]) > Convert.ToDateTime(dtCreAdj.Rows[i]["PurInwardDate"])).Select(d => Convert.ToDateTime(d["PlaDueDate"])).First();
                }
                catch (Exception ex)
                {
                    dtCreAdj.Rows[i]["PurDueDate"] = DateTime.Now;
                }
            }

            // Each party's balance is purchases plus credits minus sales plus debits up to
            // strDate, limited to the current CompID and parties in the Sundry Creditors group.
            SQL = " Select Party,Place, (sum(PLpTotal)+sum(PLCredit))-(sum(PLsTotal)+sum(PLDebit)) as Balance, LdgCode " +
                " from tPartyLedger join V_ParMas on  tPartyLedger.PLLdgCode=V_ParMas.LdgCode  " +
                " Where tPartyLedger.CompId='" + GeneralClass.CompID.Replace("'", "''") + "' and  PlTranDate <='" + strDate + "'  " +
                " and Party IN(select Party from V_ParMas where GroupName='Sundry Creditors') " +
                " Group by Party,Place,LdgCode Order by Party ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            int PartyCount = 0;
            List<string> Values = new List<string>();
            // Only ledger codes with a positive balance are kept, each once, and every one gets
            // its own query and rows below.
            Values = dt.AsEnumerable().Where(t => Convert.ToSingle(t["Balance"]) > 0).Select(p => Convert.ToString(p["LdgCode"])).Distinct().ToList();
            DataTable dtSupplierBills = new DataTable();
            dtSupplierBills.Columns.Add("Sr", typeof(string));
            dtSupplierBills.Columns.Add("InvoiceNo", typeof(string));
            dtSupplierBills.Columns.Add("Date", typeof(DateTime));
            dtSupplierBills.Columns.Add("Balance", typeof(decimal));
            dtSupplierBills.Columns.Add("CummTot", typeof(decimal));
            dtSupplierBills.Columns.Add("DueDate", typeof(DateTime));
            dtSupplierBills.Columns.Add("OverDue", typeof(int));
            dtSupplierBills.Columns.Add("LdgCode", typeof(string));
            // The delegate reassigns the form's SQL field and the outer dt on each pass.
            // PartyCount and dtSupplierBills are shared across passes.
            Values.ForEach(delegate(string LdgCode)
            {
                // Balance here is debit minus credit, the opposite sign to dtCreAdj's Balance.
                // Only invoices whose credit exceeds debit for this ledger are included.
                SQL = " Select PlaTranDate, PlaInvoiceDate as BillDate, ISNULL(PlaDebitNoteWoDate,'-') as DebitNote, PlaDebit-PlaCredit as Balance,  " +
                    " PlaInwardNo as PurchaseNo, PlaInvoiceNo, PlaLdgCode from tParLedgBillAdjust  " +
                    " Where PlaLdgCode='" + LdgCode.Replace("'", "''") + "' and PlaTranDate<='" + strDate + "'  and (PlaInvoiceNo) in ( " +
                    " Select (PlaInvoiceNo) from V_ParMas join tParLedgBillAdjust on V_ParMas.LdgCode= tParLedgBillAdjust.PlaLdgCode  " +
                    " Where (LdgCode='" + LdgCode.Replace("'", "''") + "' and PlaInvoiceNo!='' and PlaLdgCode IN(select LdgCode from V_ParMas where GroupName='Sundry Creditors') ) Group By PlaInvoiceNo  " +
                    " Having sum(V_ParMas.PLCredit)-sum(PLDebit) >0 ) Order by PlaTranDate, PlaInvoiceNo ";
                dt = GeneralClass.SelectionQuery(SQL);

                DataTable dtSelect = new DataTable();
                dtSelect.Columns.Add("InvoiceNoSel", typeof(string));
                dtSelect.Columns.Add("DateSel", typeof(DateTime));
                dtSelect.Columns.Add("BalanceSel", typeof(decimal));
                dtSelect.Columns.Add("CummTotSel", typeof(decimal));
                dtSelect.Columns.Add("DueDateSel", typeof(DateTime));
                dtSelect.Columns.Add("OverDueSel", typeof(int));
                dtSelect.Columns.Add("LdgCodeSel", typeof(string));
                // Bills dated on or before strDate are current and get an OverDue of 0.
                DataRow[] drCurr = dt.Select("BillDate<='" + strDate + "'");
                // This reads the first row unconditionally, so a ledger whose query returns no
                // rows raises an exception here.
                String Party = dt.Rows[0]["PlaLdgCode"].ToString();
                // Current Bills
                for (int i = 0; i < drCurr.Length; i++)
                {
                    DataRow[] drBill = dt.Select("PlaInvoiceNo='" + drCurr[i]["PlaInvoiceNo"].ToString() + "'");
                    DataRow drAdd = dtSelect.NewRow();
                    drAdd[0] = drCurr[i]["PlaInvoiceNo"].ToString();
                    drAdd[1] = drCurr[i]["BillDate"];
                    try
                    {
                        // The balance comes from the first dtCreAdj row with the same invoice
                        // number, whatever its ledger. When there is none, dr[0] throws and the
                        // catch writes 0.
                        var dr = dtCreAdj.AsEnumerable().Where(d => d["PlaInvoiceNo"].ToString() == drCurr[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDecimal(d["Balance"])).ToArray();
                        drAdd[2] = dr[0];
                    }
                    catch(Exception ex)
                    {
                        drAdd[2] = 0;
                    }
                    // CummTot is the sum of Balance over all current rows, so every current row
                    // gets the same total.
                    drAdd[3] = drCurr.Sum(d => Convert.ToDecimal(d["Balance"]));
                    var BillDueDate = dtCreAdj.AsEnumerable().Where(d => d["PlaInvoiceNo"].ToString() == drCurr[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PurDueDate"])).ToArray();
                    // An invoice absent from dtCreAdj gets the current time as its due date.
                    if (BillDueDate.Length > 0) drAdd[4] = BillDueDate[0]; else drAdd[4] = DateTime.Now;
                    drAdd[5] = 0;
                    drAdd[6] = dt.Rows[0]["PlaLdgCode"].ToString();
                    dtSelect.Rows.Add(drAdd);
                }

                // These are bills dated after strDate, where the transaction is on or before it
                // but the bill date is later.
                DataRow[] drOdue = dt.Select("BillDate>'" + strDate + "'");
                // Arrear Bills
                for (int i = 0; i < drOdue.Length; i++)
                {
                    DataRow[] drBill = dt.Select("PlaInvoiceNo='" + drOdue[i]["PlaInvoiceNo"].ToString() + "'");
                    DataRow drAdd = dtSelect.NewRow();
                    drAdd[0] = drOdue[i]["PlaInvoiceNo"].ToString();
                    drAdd[1] = drOdue[i]["BillDate"];

                    try
                    {
                        var dr = dtCreAdj.AsEnumerable().Where(d => d["PlaInvoiceNo"].ToString() == drOdue[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDecimal(d["Balance"])).ToArray();
                        drAdd[2] = dr[0];
                    }
                    catch(Exception ex)
                    {
                        drAdd[2] = 0;
                    }
                    
                    // As with current bills, CummTot is the same sum for every row of this group.
                    drAdd[3] = drOdue.Sum(d => Convert.ToDecimal(d["Balance"]));
                    var BillDueDate = dtCreAdj.AsEnumerable().Where(d => d["PlaInvoiceNo"].ToString() == drOdue[i]["PlaInvoiceNo"].ToString()).Select(d => Convert.ToDateTime(d["PurDueDate"])).ToArray();
                    if (BillDueDate.Length > 0) drAdd[4] = BillDueDate[0]; else drAdd[4] = DateTime.Now;
                    // OverDue is the number of whole days from strDate to the bill date. A bill
                    // dated ten days after strDate gives 10.
                    drAdd[5] = ((TimeSpan)(Convert.ToDateTime(drAdd[1]) - Convert.ToDateTime(strDate))).Days;
                    drAdd[6] = dt.Rows[0]["PlaLdgCode"].ToString();
                    dtSelect.Rows.Add(drAdd);
                }

                // Advance Party
                DataRow[] drAdv = dt.Select("PlaInvoiceNo IS NULL");
                // All rows without an invoice number are collapsed into one "-" row carrying their
                // summed balance, with no date or due date.
                if (drAdv.Length > 0)
                {
                    DataRow drAdd = dtSelect.NewRow();
                    drAdd[0] = "-";
                    drAdd[1] = DBNull.Value;
                    drAdd[2] = drAdv.Sum(d => Convert.ToDecimal(d["Balance"]));
                    drAdd[3] = drAdv.Sum(d => Convert.ToDecimal(d["Balance"]));
                    drAdd[4] = DBNull.Value;
                    drAdd[5] = 0;
                    drAdd[6] = drAdv[0]["PlaLdgCode"].ToString();
                    dtSelect.Rows.Add(drAdd);
                }

                DataRow[] drNull = dt.Select("PlaInvoiceNo IS NULL");
                // When such rows exist, each invoice's BalanceSel is reduced by its percentage
                // share of the total. Bal and Tot are the same sum, including the "-" row, so Cumm
                // equals the row's own balance. With both at 1000 and a row at 250, P1 is 25, Cumm
                // is 250 and the row becomes 0.
                if (drNull.Length > 0)
                {
                    decimal Bal = dtSelect.AsEnumerable().Sum(z => z.Field<decimal>("BalanceSel"));
                    decimal Tot = dtSelect.AsEnumerable().Sum(z => z.Field<decimal>("BalanceSel"));
                    foreach (DataRow row in dt.Select("PlaInvoiceNo IS NOT NULL"))
                    {
                        if (Bal > 0 && Tot > 0)
                        {
                            DataRow[] dtFind = dtSelect.Select("InvoiceNoSel='" + row["PlaInvoiceNo"].ToString() + "'");
                            if (dtFind.Length > 0)
                            {
                                decimal P1 = Convert.ToDecimal(dtFind[0]["BalanceSel"]) / Tot * 100;
                                decimal Cumm = P1 * Bal / 100;
                                dtFind[0]["BalanceSel"] = Math.Round((Convert.ToDecimal(dtFind[0]["BalanceSel"]) - Cumm), 2);
                            }
                        }
                    }
                }

                // Copies this supplier's rows into the shared result. CummTotSel is not carried
                // over.
                for (int i = 0; i < dtSelect.Rows.Count; i++)
                {
                    DataRow dr1 = dtSupplierBills.NewRow();
                    dr1["Sr"] = (++PartyCount).ToString();
                    dr1["InvoiceNo"] = dtSelect.Rows[i]["InvoiceNoSel"].ToString();
                    dr1["Date"] = dtSelect.Rows[i]["DateSel"];
                    dr1["Balance"] = dtSelect.Rows[i]["BalanceSel"];
                    dr1["DueDate"] = dtSelect.Rows[i]["DueDateSel"];
                    dr1["OverDue"] = dtSelect.Rows[i]["OverDueSel"];
                    dr1["LdgCode"] = dtSelect.Rows[i]["LdgCodeSel"].ToString();
                    dtSupplierBills.Rows.Add(dr1);
                }

            });
            // DataTable.Merge appends the collected rows to dtBillByBill, matching columns by
            // name.
            dtBillByBill.Merge(dtSupplierBills);
        }
        /// <summary>
        /// After the user confirms, the shared connection is moved to DratavioData1920 before
        /// anything else runs. A non-empty tSaleChallan there counts as an earlier transfer and
        /// stops the copy.
        /// </summary>
        private void btnTransferPendingChallan_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Do you want Transfer Stock Balances in (2019-20) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Everything run through GeneralClass after this point hits DratavioData1920, because
                // the shared connection and DataBaseName are replaced.
                GeneralClass.con.Close();
                String con1920 = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=YOUR_DB_PASSWORD";
                GeneralClass.con = new OleDbConnection(con1920);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData1920";

                SQL = " Select * from tSaleChallan ";
                DataTable dt=GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0) 
                {
                    MessageBox.Show("Already Created !! ", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                    CreatePendingChallans();
            }
        }

        /// <summary>
        /// For each company listed in DratavioData1920, reads the challans in DratavioData that have an empty
        /// invoice number, then copies those challans and their related rows into DratavioData1920.
        /// </summary>
        private void CreatePendingChallans()
        {
            // Sets the shared connection itself, so it does not depend on the caller having
            // switched it.
            GeneralClass.con.Close();
            String con1920 = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=YOUR_DB_PASSWORD";
            GeneralClass.con = new OleDbConnection(con1920);
            GeneralClass.con.Open();
            GeneralClass.DataBaseName = "DratavioData1920";

            SQL = " Select CompID from Company Order By CompID ";
            DataTable dtComp=GeneralClass.SelectionQuery(SQL);
            List<string> Values = new List<string>();
            // CompID is overwritten for each company and is left set to the last one when the loop
            // ends.
            Values = dtComp.AsEnumerable().Select(d => d["CompID"].ToString()).Distinct().ToList();

            for (int j = 0; j < Values.Count; j++)
            {
                GeneralClass.CompID = Values[j].ToString();
                
                // The challan list has to be read from the old-year database, so the shared
                // connection switches to DratavioData before the query and back to DratavioData1920
                // afterwards.
                GeneralClass.con.Close();
                String con1819 = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData;UserID=sa;Password=YOUR_DB_PASSWORD";
                GeneralClass.con = new OleDbConnection(con1819);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData";
                SQL=" Select SchChallanNo, SchChallanDate, SchGrandTotal from tSaleChallan Where SchInvoiceNo=''  and CompId='" + GeneralClass.CompID.Replace("'", "''") + "'  Order By SchChallanDate ";
                // An empty SchInvoiceNo marks a challan that has not been billed. These rows are
                // read while the connection points at DratavioData.
                DataTable dt = SelectionQuery(SQL);

                List<string> Values1 = new List<string>();
                // Each challan number is quoted and has its quotes doubled before joining, so A1
                // and B2 become 'A1','B2'. A company with no such challans leaves the list empty.
                Values1 = dt.AsEnumerable().Select(d => "'"+d["SchChallanNo"].ToString().Replace("'", "''")+"'").ToList();
                String Challan = string.Join(",", Values1.ToArray());

                GeneralClass.con.Close();
                String con1 = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData1920;UserID=sa;Password=YOUR_DB_PASSWORD";
                GeneralClass.con = new OleDbConnection(con1);
                GeneralClass.con.Open();
                // The financial-year code is looked up after the switch back to DratavioData1920,
                // so it comes from that catalog's mFinYear.
                GeneralClass.FnYrCode = GeneralClass.FindCode("Select FinCode from mFinYear Where CompId='" + GeneralClass.CompID.Replace("'", "''") + "' ", "mFinYear");

                // SELECT INTO creates its target table, so each table is dropped first and rebuilt
                // with the source table's columns and only the matching rows.
                SQL = " Drop Table tSaleChallan ";
                GeneralClass.InsUpDeleCall(SQL);

                // Three-part names let one connection on DratavioData1920 read from DratavioData and write
                // into DratavioData1920.
                SQL = " Select * into DratavioData1920.dbo.tSaleChallan from DratavioData.dbo.tSaleChallan Where SchChallanNo IN (" + Challan + ") ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Drop Table tSaleChallanDetail ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Select * into DratavioData1920.dbo.tSaleChallanDetail from DratavioData.dbo.tSaleChallanDetail Where SchChallanNo IN (" + Challan + ") ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Drop Table tProductLedger ";
                GeneralClass.InsUpDeleCall(SQL);

                // Product-ledger rows are limited to those of type Sale Challan and are matched on
                // PrdlTranNo.
                SQL = " Select * into DratavioData1920.dbo.tProductLedger from DratavioData.dbo.tProductLedger Where PrdlTranType='Sale Challan' and PrdlTranNo IN (" + Challan + ") ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Drop Table tTaxSaleCh ";
                GeneralClass.InsUpDeleCall(SQL);

                // This table and the next match the list on their own challan-number columns.
                SQL = " Select * into DratavioData1920.dbo.tTaxSaleCh from DratavioData.dbo.tTaxSaleCh Where SchTaxChallanNo IN (" + Challan + ") ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Drop Table tExcSaleCh ";
                GeneralClass.InsUpDeleCall(SQL);

                SQL = " Select * into DratavioData1920.dbo.tExcSaleCh from DratavioData.dbo.tExcSaleCh Where SchExcChallanNo IN (" + Challan + ") ";
                GeneralClass.InsUpDeleCall(SQL);
            }

            // Shown once, after every company has been processed.
            MessageBox.Show("Pending Challan Imported Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        private void btnPurcGstToSaleGstInProdMaster_Click(object sender, EventArgs e)
        {
            // The import runs only when the trimmed text equals the literal. Any other input does
            // nothing and shows no message.
            if (txtPurcGstToSaleGstImpPwd.Text.Trim().Equals("YOUR_IMPORT_PASSWORD"))
            {
                PurchaseGstToSaleGstImport();
                MessageBox.Show("Successfully Updated");
            }
        }
        private void PurchaseGstToSaleGstImport()
        {
            // A JointMastersReqrd value of "False" reads products for all companies. Any other
            // value limits both queries to the current CompID.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "  Select PrdCode, TaxPer from mProduct Join mTax on mProduct.TaxCode=mTax.TaxCode Order by PrdCode ";
            else
                SQL = "  Select PrdCode, TaxPer from mProduct Join mTax on mProduct.TaxCode=mTax.TaxCode Where mProduct.CompId='" + GeneralClass.CompID.Replace("'", "''") + "' Order by PrdCode ";

            DataTable dtProdMas = GeneralClass.SelectionQuery(SQL);

            if(GeneralClass.JointMastersReqrd=="False")
                SQL = "  Select TaxCode, TaxPer, TaxName from mTax Where TaxType='Sales' and TaxName like '%gst%' ";
            else
                SQL = "  Select TaxCode, TaxPer, TaxName from mTax Where TaxType='Sales' and TaxName like '%gst%' and mTax.CompId='" + GeneralClass.CompID.Replace("'", "''") + "' ";

            DataTable dtTaxMas = GeneralClass.SelectionQuery(SQL);

            String TaxCode;
            for (int i = 0; i < dtProdMas.Rows.Count; i++)
            {
                // Tax rates are compared as strings, so both tables must format the same rate
                // identically. If no sales GST tax has the rate, First throws, and products
                // already updated keep their new codes.
                TaxCode = dtTaxMas.AsEnumerable().Where(d => d["TaxPer"].ToString() == dtProdMas.Rows[i]["TaxPer"].ToString()).Select(d => d["TaxCode"].ToString()).First();
                
                // Writes the matched sales tax code into TaxCodeS, one update per product.
                SQL = " Update mProduct set TaxCodeS='" + TaxCode.Replace("'", "''") + "' Where PrdCode='" + dtProdMas.Rows[i]["PrdCode"].ToString().Replace("'", "''") + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        private void btnGstRegUnRegChecking_Click(object sender, EventArgs e)
        {
            // Every ledger is read, and each is either marked unregistered, promoted to
            // registered, or left unchanged.
            DialogResult dialogResult = MessageBox.Show("Do You Want To Update All Ledger Master ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult != DialogResult.Yes) return;
            SQL = " Select LdgCode, GSTNo, LdgGstType from mLedger Order By Party ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A database null never equals null here, but DBNull's string form is empty, so
                // ledgers with no GST number are also caught by the Equals check.
                if (dt.Rows[i]["GSTNo"] == null || dt.Rows[i]["GSTNo"].ToString().Equals(""))
                {
                    SQL = " Update mLedger set GSTNo='', LdgGstType='UNREGISTERED' Where LdgCode='" + dt.Rows[i]["LdgCode"].ToString().Replace("'", "''") + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                else if (dt.Rows[i]["GSTNo"].ToString().Length == 15 && dt.Rows[i]["LdgGstType"].ToString().Equals("UNREGISTERED"))
                {
                    SQL = " Update mLedger set LdgGstType='REGISTERED' Where LdgCode='" + dt.Rows[i]["LdgCode"].ToString().Replace("'", "''") + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }
            MessageBox.Show("Updated Successfully");
        }
    }
}
