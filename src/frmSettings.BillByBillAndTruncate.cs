/*
 * Builds the bill-by-bill outstanding listing and the opening balances for the current company.
 * BillByBillTransfer and CrossBillByBillTransfer filter ParLedgBillAdjust rows up to a cut-off
 * date, group them by ledger code and append one row per invoice to dtBillByBill, carrying a
 * running balance per ledger. SplitOpeningBalance replaces the 'Opening' rows of tPartyLedger with
 * one summed row per ledger and copies each bill into tParLedgBillAdjust under a shared OPL
 * reference. All queries use the shared SQL field and GeneralClass.CompID, and the inserts go
 * through ExecuteParameterized on GeneralClass.con.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;


namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        #region ICommon Members


        public ErrorProvider ICommon_ErrorProvider()
        {
            // No error provider is exposed, so callers get null.
            return null;
        }


        public void ICommon_FillCombo(string strFlag)
        {
          

        }

        public void ICommon_FillListBox(string strFlag)
        {
         

        }

       

        #endregion

        private void BillByBillTransfer(DateTime strFnFrom)
        {
            DataTable dtDebAdj = new DataTable();
            DataTable dtCreAdj = new DataTable();
            DataRow dr;
            decimal CumulatTot = 0;
         
            // The date cut-off is inclusive and compared as a yyyy-MM-dd string literal;
            // BillAmount > 0 restricts the rows so ProPrt is always the adjusted share of the
            // bill.
            SQL = "Select *, (Case When BillAmount = 0 Then  13 Else (CurrAdjAmount/BillAmount *100) End) as ProPrt  from ParLedgBillAdjust where DbMode <>18 and BillAmount > 0 and CompId='" + GeneralClass.CompID + "'   and PlaInvoiceDate<='"+strFnFrom.ToString("yyyy-MM-dd")+"' ";
            dtDebAdj = GeneralClass.SelectionQuery(SQL);

            SQL = "Select *, (Case When BillAmount = 0 Then  14 Else (CurrAdjAmount/BillAmount *100) End) as ProPrt  from ParLedgBillAdjust where DbMode <>18 and  BillAmount > 0 and CompId='" + GeneralClass.CompID + "'   and PlaInvoiceDate<='" + strFnFrom.ToString("yyyy-MM-dd") + "' ";
            dtCreAdj = GeneralClass.SelectionQuery(SQL);

            SQL = "Delete from BillByBillTemp";
            // Clears BillByBillTemp; the rows built below go into the in-memory dtBillByBill,
            // which this method does not clear, so repeated calls append.
            GeneralClass.InsUpDeleCall(SQL);

                        DataTable dt = new DataTable();
                        SQL = "Select *, (Case When BillAmount = 0 Then  13 Else (CurrAdjAmount/BillAmount *100) End) as ProPrt  from ParLedgBillAdjust where CompId='" + GeneralClass.CompID + "' and TransMode IN (3,4,5,6,13,14,17) and DbMode <>18 and BillAmount > 0  and PlaInvoiceDate<='" + strFnFrom.ToString("yyyy-MM-dd") + "' ";
                        dt = GeneralClass.SelectionQuery(SQL);
                        int PartyCount = 0;
                        // The ledger list comes from transaction modes 3, 4, 5, 6, 13, 14 and 17
                        // only, while the invoices for each ledger are then read from dtDebAdj,
                        // which has no mode filter.
                        var QryPartyLedg = dt.AsEnumerable().Select(n => n["PlaLdgCode"].ToString()).Distinct().ToList();

                        QryPartyLedg.ForEach(r =>
                        {
                            dr = dtBillByBill.NewRow();
                            // PartyCount rises once per ledger and once per invoice row, e.g. a
                            // first ledger with two invoices writes 1 and 2 into column 0, and the
                            // next ledger starts at 4.
                            PartyCount++;
                            var QryDebInvoice = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r).Select(n => Convert.ToString(n["PlaInvoiceNo"])).Distinct().ToList();
                            // The running total restarts for each ledger.
                            CumulatTot = 0;
                            QryDebInvoice.ForEach(s =>
                            {

                                dr = dtBillByBill.NewRow();
                                dr[0] = PartyCount;
                                // Each field is taken from the first row matching ledger and
                                // invoice, so duplicate invoice rows contribute only their first
                                // row's values.
                                DateTime PlaInvoiceDate = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToDateTime(n["SalInvoiceDate"])).First();
                                string Balance = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToString(n["Balance"])).First();
                                // The total adds the balance rounded to 2 places while column 3
                                // keeps the raw string, e.g. balances 120.456 and 79.5 give totals
                                // 120.46 and 199.96.
                                CumulatTot = CumulatTot + Math.Round(Convert.ToDecimal(Balance), 2);
                                DateTime PlaDueDate = dtDebAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToDateTime(n["SalDueDate"])).First();
                                // Days past due against the current clock; a due date still in the
                                // future gives a negative count, and a due date 10 days ago gives
                                // 10.
                                int BillDays = (DateTime.Now - Convert.ToDateTime(PlaDueDate)).Days;

                                dr[1] = s;
                                dr[2] = PlaInvoiceDate.ToString("dd/MM/yyyy");
                                dr[3] = Balance;
                                dr[4] = CumulatTot;
                                dr[5] = PlaDueDate.ToString("dd/MM/yyyy");
                                dr[6] = BillDays;
                                dr[7] = r;
                                dtBillByBill.Rows.Add(dr);
                                PartyCount = PartyCount + 1;

                            });
                        });
        }

        /// <summary>
        /// Supplier-side version of the list, using PurInwardDate and PurDueDate and adding the
        /// rows to dtBillByBill.
        /// </summary>
        private void CrossBillByBillTransfer(DateTime strFnFrom)
        {
            DataTable dtCreAdj = new DataTable();
            DataRow dr;
            decimal CumulatTot = 0;

            // Same row filter as the debit side; the invoices for each ledger are read from this
            // table.
            SQL = "Select *, (Case When BillAmount = 0 Then  14 Else (CurrAdjAmount/BillAmount *100) End) as ProPrt  from ParLedgBillAdjust where  DbMode <>18 and BillAmount > 0 and CompId='" + GeneralClass.CompID + "' and PlaInvoiceDate<='" + strFnFrom.ToString("yyyy-MM-dd") + "' ";
            dtCreAdj = GeneralClass.SelectionQuery(SQL);

            SQL = "Delete from CrossBillByBillTemp";
            GeneralClass.InsUpDeleCall(SQL);

            DataTable dt = new DataTable();
            
            // The join with MLedger means only ledgers that have an MLedger row reach the listing.
            SQL = "Select * from ParLedgBillAdjust, MLedger where  PlaLdgCode=LdgCode and DbMode <>18 and CompId='" + GeneralClass.CompID + "' and TransMode IN (3,4,5,6,13,14,17)  and PlaInvoiceDate<='" + strFnFrom.ToString("yyyy-MM-dd") + "' ";
            dt = GeneralClass.SelectionQuery(SQL);

            int PartyCount = 0;
                       
                        // ToList fixes the ledger list here.
                        var LdgCode = dt.AsEnumerable().Select(n => n["PlaLdgCode"].ToString()).Distinct().ToList();
                        LdgCode.ForEach(r =>
                        {
                            dr = dt.NewRow();
                            PartyCount++;
                            // Without Distinct, an invoice number on two rows yields two output
                            // rows, both filled from the first matching row.
                            var QryInvNo = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r).Select(n => Convert.ToString(n["PlaInvoiceNo"])).ToList();
                            CumulatTot = 0;
                            QryInvNo.ForEach(s =>
                            {
                                dr = dtBillByBill.NewRow();
                                dr[0] = PartyCount;
                                // Uses the purchase dates PurInwardDate and PurDueDate instead of
                                // the sales dates.
                                DateTime PlaInvoiceDate = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToDateTime(n["PurInwardDate"])).First();
                                string Balance = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToString(n["Balance"])).First();
                                CumulatTot = CumulatTot + Math.Round(Convert.ToDecimal(Balance), 2); 
                                DateTime PlaDueDate = dtCreAdj.AsEnumerable().Where(a => a["PlaLdgCode"].ToString() == r && a["PlaInvoiceNo"].ToString() == s).Select(n => Convert.ToDateTime(n["PurDueDate"])).First();
                                int BillDays = (DateTime.Now - Convert.ToDateTime(PlaDueDate)).Days;
                                dr[1] = s;
                                dr[2] = PlaInvoiceDate.ToString("dd/MM/yyyy");
                                dr[3] = Balance;
                                dr[4] = CumulatTot;
                                dr[5] = PlaDueDate.ToString("dd/MM/yyyy");
                                dr[6] = BillDays;
                                dr[7] = r;
                                dtBillByBill.Rows.Add(dr);
                                PartyCount++;
                            });
                    });

        }

        private void Button4_Click(object sender, System.EventArgs e)
        {
         // Passes the detail panel to the shared GeneralClass helper.
         GeneralClass.ActiveFormCall(this.DtlPanel);
        }


        private void btnTruncate_Click(object sender, EventArgs e)
        {



        }

        private void btnTruncCancel_Click(object sender, EventArgs e)
        {

        }


        //Pending Closing Balance Calc 
         private void SplitOpBalCalc(DateTime AdjFromDt) 
        {
            // Only removes tPartyLedger rows whose PLTranMode is 'Closing'.
            SQL = "Delete from tPartyLedger where PLTranMode = 'Closing'";
            GeneralClass.InsUpDeleCall(SQL);
        }


         private void SplitOpeningBalance(DateTime UptoDate)
         {
             //******* Delete all Opening ******
             SQL = "Delete from tPartyLedger where PLTranMode = 'Opening'";
             // Every 'Opening' row is removed first, so a rerun rebuilds them instead of stacking
             // a second set.
             GeneralClass.InsUpDeleCall(SQL);

             DataTable dt = new DataTable();
             // Ordering by PlaInvoiceDate fixes the row order that the per-ledger positional
             // lookups below rely on.
             SQL = "Select * from ParLedgBillAdjust where CompId='" + GeneralClass.CompID + "'  order by PlaInvoiceDate ";
             dt = GeneralClass.SelectionQuery(SQL);

             var LstLdgCodes = dt.AsEnumerable().Select(d => d["PlaLdgCode"].ToString()).Distinct().ToList();
             LstLdgCodes.ForEach(Ldg =>
             {
                 string RefInvNo, TranFrom;
                 decimal strCal;
                 float TransNo;
                 OleDbDataReader dr;

                 TranFrom = "Opening";
                 RefInvNo = "";

                 TransNo = 1f;
                 // Reads the last five characters of the largest OplCode to derive the next
                 // reference number.
                 SQL = "Select right(max(OplCode),5) from mOpLedger";
                 dr = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader();
                 if (dr.HasRows)
                 {
                     while (dr.Read())
                     {
                         // An empty table gives NULL, so numbering starts at 10001; a stored 10005
                         // gives 10006. If the reader returns no rows at all, TransNo stays 1 and
                         // the reference is "OPL1".
                         if (dr.IsDBNull(0)) TransNo = 10001;
                         else
                         {
                             TransNo = Convert.ToSingle(dr.GetValue(0).ToString());
                             TransNo = TransNo + 1;
                         }
                     }
                 }
                 // The reader must be closed before the inserts reuse the same connection.
                 dr.Close();
                 RefInvNo = "OPL" + TransNo.ToString();

                 // Sums the balances of all this ledger's bills, e.g. 500 and -200 give 300.
                 strCal = dt.AsEnumerable().Where(r => r["PlaLdgCode"].ToString() == Ldg).Select(d => Convert.ToDecimal(d["Balance"])).Sum();

                 SQL = " Insert into tPartyLedger values (?,?,?,?, ?,?,?,?,?,?,?,?) ";
                 // A positive sum goes into the ninth value; zero or negative goes into the eighth
                 // with its sign kept.
                 if (strCal > 0)
                 {
                     ExecuteParameterized(SQL, Convert.ToString(GeneralClass.CompID), TranFrom, Ldg, "0", "0", RefInvNo, UptoDate.ToString("yyyy-MM-dd"), 0, strCal, 0, 0, Convert.ToString(GeneralClass.FnYrCode));
                 }
                 else
                 {
                     ExecuteParameterized(SQL, Convert.ToString(GeneralClass.CompID), TranFrom, Ldg, "0", "0", RefInvNo, UptoDate.ToString("yyyy-MM-dd"), strCal, 0, 0, 0, Convert.ToString(GeneralClass.FnYrCode));
                 }


                 // For Bill by Bill Transfer and Adjustment
                 List<string> LstInvNos = dt.AsEnumerable().Where(r => r["PlaLdgCode"].ToString() == Ldg).Select(d => d["PlaInvoiceNo"].ToString()).ToList();
                 // LstInvNos keeps duplicates and follows the same filtered order as the ElementAt
                 // lookup, so index j pairs each invoice number with its own row.
                 for (int j = 0; j < LstInvNos.Count; j++)
                 {
                     // The j-th bill row of this ledger, so an invoice number on two rows gives
                     // one entry for each row.
                     DataRow dr1 = dt.AsEnumerable().Where(r => r["PlaLdgCode"].ToString() == Ldg).ElementAt(j);
                     // The bill's remaining balance decides which amount slot the insert fills.
                     decimal CurAmount = Convert.ToDecimal(dr1["Balance"]);
                     string InvDate = Convert.ToDateTime(dr1["SalInvoiceDate"]).ToString("yyyy-MM-dd");
                     // The empty string and 'New Ref' are fixed literals between the ninth and
                     // tenth placeholders, so only thirteen values are passed for fifteen columns.
                     SQL = " Insert into tParLedgBillAdjust values (?,?,?, ?, ?,?,?,  ?,? , '','New Ref', ?, ?,?,?) ";
                     if (CurAmount > 0)
                     {
                         // A positive balance goes into the ninth value as stored; the invoice
                         // date fills all three date slots.
                         ExecuteParameterized(SQL, Convert.ToString(GeneralClass.CompID), TranFrom, Ldg, LstInvNos[j].ToString(), dr1["PurInwardNo"].ToString(), RefInvNo, InvDate, 0, dr1["Balance"], InvDate, Convert.ToString(GeneralClass.FnYrCode), dr1["BillAmount"], InvDate);

                     }
                     else
                     {
                         // A zero or negative balance is negated into the eighth value, e.g. -150
                         // is stored as 150.
                         ExecuteParameterized(SQL, Convert.ToString(GeneralClass.CompID), TranFrom, Ldg, LstInvNos[j].ToString(), dr1["PurInwardNo"].ToString(), RefInvNo, InvDate, -Convert.ToDecimal(dr1["Balance"]), 0, InvDate, Convert.ToString(GeneralClass.FnYrCode), dr1["BillAmount"], InvDate);
                     }
                 }
             });
         }

         /// <summary>
         /// Runs an insert, update or delete whose placeholders are bound in argument order.
         /// </summary>
         private void ExecuteParameterized(string sql, params object[] values)
         {
             using (OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con) { CommandType = CommandType.Text })
             {
                 foreach (object value in values)
                 {
                     // OleDb binds "?" markers by position and ignores parameter names, so the
                     // values must follow the placeholder order; a null value is sent as
                     // DBNull.Value.
                     cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
                 }
                 // The command is disposed after running, while the shared connection stays with
                 // GeneralClass.
                 cmd.ExecuteNonQuery();
             }
         }

     }
}
