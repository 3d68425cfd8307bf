/*
 * Builds a party's ledger statement in the dgvDetail grid for a chosen date range.
 * fillGridPartyDetailNew first checks the current user's rights and resolves the party to its
 * account group and ledger code. It then picks one query from two near-identical sets, according
 * to the company type and the cbSearch filter mode. It can put an opening-balance row first,
 * appends one grid row per ledger entry, keeps a running Dr/Cr balance, fills narration and cheque
 * cells through per-type lookups, and ends with a blue totals row. SqlText and SqlNumber shape
 * text and amounts before they are concatenated into SQL, and any exception ends the fill with a
 * warning box.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace DRATAVIO
{
    public partial class frmPartyLedger : Form, ICommon
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// A'B becomes A''B. A null input returns null, and concatenating null in C# adds nothing,
        /// so the literal then ends up as two quotes with nothing between them.
        /// </summary>
        private static string SqlText(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        private static string SqlNumber(string Value)
        {
            return Convert.ToDouble(Value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Fills the ledger grid for Party1 between BillsFrom and BillsTo. Results go to dgvDetail,
        /// txtTotalDr, txtTotalCr and txtBalance, and the fields SQL, AcGroup and PCode are
        /// overwritten on each call.
        /// </summary>
        public void fillGridPartyDetailNew(string Party1, DateTime BillsFrom, DateTime BillsTo)
        {
            // Every failure inside ends at the catch at the bottom, which shows the exception
            // message. This includes the rights errors thrown below, a Rows[0] read on an empty
            // result, and bad amount text in SqlNumber. Grid rows added before the failure stay in
            // the grid.
            try
            {
            // Only a user whose name reads ADMIN after trimming and upper-casing, for example "
            // admin ", skips the rights check; every other user needs exactly one matching rights
            // row.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    // R starts as null so that, after the catch, a failed lookup can be told apart
                    // from a found row.
                    DataRow R = null;
                    try
                    {
                        // Single throws when no row, or more than one row, has a FormName equal to
                        // this form's Name, so both cases land in the catch below with R still
                        // null.
                        R = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => (r["FormName"].ToString() == this.Name)).Single();
                    }
                    catch (Exception Me)
                    {
                        // Only a notice is shown here. R stays null, so the else branch below also
                        // throws, and the outer catch shows a second message.
                        MessageBox.Show("User Rights Not Set", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    if (R != null)
                    {
                        // OpShow must be true for the ledger to be shown; false raises an
                        // exception that the outer catch turns into a warning.
                        if (Convert.ToBoolean(R["OpShow"]) == false)
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    else
                        throw new Exception("Please Set User Rights");
                }
                // The parameters are copied into the controls first, because every query below
                // reads the range from dtpBillsFrom and dtpBillsTo, not from BillsFrom and
                // BillsTo.
                txtParty.Text = Party1; dtpBillsFrom.Value = BillsFrom; dtpBillsTo.Value = BillsTo;
                // Resolves the party name to its account group and ledger code; escaping the
                // quotes lets names containing apostrophes still match.
                SQL = " Select GroupName, LdgCode from V_ParMas Where Party='" + SqlText(Party1) + "' ";
               
                DataTable dt = SelectionQuery(SQL);
                // AcGroup decides later whether a company with earlier financial years gets a
                // carried-forward opening, and PCode is the ledger code every ledger query filters
                // on. If no party row matches, Rows[0] throws and the outer catch reports it.
                AcGroup = dt.Rows[0][0].ToString().Trim();
                PCode = dt.Rows[0][1].ToString();
                DataTable dt1;
                // FinStart is the earliest financial-year start recorded for the company. When it
                // equals GeneralClass.FinYrSt, the opening comes from the current year alone;
                // otherwise movements are summed from FinStart onward.
                DateTime FinStart = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID+"' ", "mFinYear"));
               
                 // Non-transport companies and Logistics transport companies use this first query
                 // set. In it, mode 0 shows PLInvoiceNo alone as column 2. Other transport
                 // companies use the second set, which always shows "TranNo/InvoiceNo", except
                 // for modes 7 to 10, which only this first set provides.
                 if (GeneralClass.CompType != "TPT" || GeneralClass.CompSubType == "Logistics" || (cbSearch.SelectedIndex >= 7 && cbSearch.SelectedIndex <= 10))
                {
                

                // Mode 0 is the plain ledger: every entry of the party in the range, with no
                // amount or type filter beyond the AllRecordShow exclusions.
                if (cbSearch.SelectedIndex == 0)
                {
                    // The comparison covers the full DateTime, time of day included. When the
                    // range starts on the year start, Opening entries are kept out of the body,
                    // because the opening row, when OpeningReqrd asks for one, reads the Opening
                    // entry separately.
                    if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                    {
                        // In each pair of queries in this method, the false branch of
                        // AllRecordShow adds an exclusion of 'Stock Issue' and 'Receipt (Other)'
                        // entries; the true branch lists them.
                        if(AllRecordShow)
                            SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType !='Opening' Order by PLTranDate, PLTranNo, PlSerial ";                        
                        else
                            SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Opening','Stock Issue','Receipt (Other)')  Order by PLTranDate, PLTranNo, PlSerial ";
                        // Sorting by PlSerial after date and number gives the entries that share a
                        // date and number a fixed order within this set.
                        dt = GeneralClass.SelectionQuery(SQL);
                    }
                    else
                    {
                        // For any other start date, Opening rows are not filtered out of the body;
                        // only the two excluded types depend on AllRecordShow.
                        if (AllRecordShow)                         
                            SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  Order By PLTranDate, PLTranNo, PlSerial ";                        
                        else
                            SQL = " Select PLTranDate, PLTranNo, PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') Order By PLTranDate, PLTranNo, PlSerial ";
                        
                        dt = GeneralClass.SelectionQuery(SQL);
                    }
                }
                else
                {
                    // Modes 1 to 13 add an amount or type filter and return PLInvoiceNo as an
                    // eighth column, which the row loop compares with PLTranNo. Column 4
                    // (PLsTotal) feeds the debit cell and column 5 (PLpTotal) the credit cell. An
                    // index with no case leaves dt holding the two-column party lookup from above.
                    switch (cbSearch.SelectedIndex)
                    {
                        case 1:
                            // Mode 1 keeps entries whose debit PLsTotal lies from txtFromDrCr to
                            // txtToDrCr, both ends included. For example, 500 and 2000 keep
                            // amounts of 500, 1200 and 2000 but not 2500. If From is larger than
                            // To, BETWEEN matches nothing.
                            if(AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                            
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 2:
                            // Mode 2 applies the same inclusive range to the credit amount
                            // PLpTotal.
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                            
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        // Modes 3 to 6 use txtToDrCr alone as a threshold, and txtFromDrCr is not
                        // read. Mode 3 keeps debits at or above it, mode 4 debits at or below it,
                        // mode 5 credits at or above it and mode 6 credits at or below it.
                        case 3:

                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal >= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal >= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                            
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 4:
                            // Any row whose PLsTotal is 0 passes here, since 0 is at or below any
                            // non-negative threshold.
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal <= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal <= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                          
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 5:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal >= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal >= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                          
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 6:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal <= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal <= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                         
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        // Modes 7 to 10 list only entries with a positive amount on one side,
                        // sorted by that amount: 7 debits ascending, 8 debits descending, 9
                        // credits ascending, 10 credits descending. Sorted this way, the running
                        // balance computed below follows amount order, not date order.
                        case 7:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal > 0 order by PLsTotal, PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal > 0 Order by PLsTotal, PLTranDate, PLTranNo ";

                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 8:
                            // Mode 8 sorts by amount alone, so entries with equal debits come back
                            // in no defined order; mode 10 does the same for credits.
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal > 0 order by PLsTotal Desc ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal > 0 Order by PLsTotal Desc ";

                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 9:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal > 0 order by PLpTotal, PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal > 0 Order by PLpTotal, PLTranDate, PLTranNo ";
                            
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 10:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal > 0 order by PLpTotal Desc ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal > 0 Order by PLpTotal Desc ";
                                                        
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 11:
                            // Modes 11 and 12 keep entries with a positive debit or a positive
                            // credit respectively, sorted by date alone.
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal > 0 order by PLTranDate ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal > 0 Order by PLTranDate ";

                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 12:
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal > 0 order by PLTranDate ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal > 0 Order by PLTranDate ";
                                                        
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                        case 13:
                            // Mode 13 lists a single transaction type, the text of cbTranType, and
                            // has no AllRecordShow variant, so 'Stock Issue' or 'Receipt (Other)'
                            // is listed when picked there.
                            SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType='" + SqlText(cbTranType.Text) + "' order by PLTranDate ";
                            dt = GeneralClass.SelectionQuery(SQL);
                            break;
                    }
                }
              }
                else
                {
                    // The mode-0 queries of this set return seven columns with no column named
                    // PLInvoiceNo, and they sort by date and number without PlSerial.
                    if (cbSearch.SelectedIndex == 0)
                    {
                        if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                        {
                            if(AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType !='Opening' order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Opening','Receipt (Other)') order by PLTranDate, PLTranNo ";
                            dt = GeneralClass.SelectionQuery(SQL);
                        }
                        else
                        {
                            if (AllRecordShow)
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  order by PLTranDate, PLTranNo ";
                            else
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') Order by PLTranDate, PLTranNo ";
                            
                            dt = GeneralClass.SelectionQuery(SQL);
                        }
                    }
                    else
                    {
                        switch (cbSearch.SelectedIndex)
                        {
                            case 1:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                                
                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 2:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal between " + SqlNumber(txtFromDrCr.Text) + " and " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                                
                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 3:
                                // Unlike its AllRecordShow twin, the false branch of case 3 here
                                // returns seven columns, without PLInvoiceNo.
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal >= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal >= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                                                                
                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 4:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal <= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal <= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";

                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 5:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal >= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal >= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";

                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 6:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal <= " + SqlNumber(txtToDrCr.Text) + " order by PLTranDate, PLTranNo ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal <= " + SqlNumber(txtToDrCr.Text) + " Order by PLTranDate, PLTranNo ";
                                                               
                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            // Cases 11, 12 and 13 of this set use the same filters and sort order
                            // as in the first set.
                            case 11:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLsTotal > 0 order by PLTranDate ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLsTotal > 0 Order by PLTranDate ";

                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 12:
                                if (AllRecordShow)
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLpTotal > 0 order by PLTranDate ";
                                else
                                    SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType Not IN('Stock Issue','Receipt (Other)') and PLpTotal > 0 Order by PLTranDate ";

                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                            case 13:
                                SQL = " Select PLTranDate, PLTranNo, PLTranNo +'/'+ PLInvoiceNo, PLTranType, PLsTotal, PLpTotal, PlLdgCode, PLInvoiceNo from V_ParLed3 where PLLdgCode='" + SqlText(PCode) + "' and PLTranDate  between '" + this.dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + this.dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "'  and PLTranType='" + SqlText(cbTranType.Text) + "' order by PLTranDate ";
                                dt = GeneralClass.SelectionQuery(SQL);
                                break;
                        }
                    }
                }
             
                
                
                dt.Columns.Add("Balance", typeof(System.String));
                dt.Columns.Add("Narration", typeof(System.String));
                dt.Columns.Add("ChequeNo", typeof(System.String));

                // With OpeningReqrd set, an opening row is added before any ledger row, so the
                // running balance below starts from it. Cells 4 and 5 start as "0" so that the
                // balance loop reads zero when no opening figure is found.
                if (OpeningReqrd == true)
                {
                    dgvDetail.Rows.Add();
                    // Row 0 is addressed directly, which assumes the grid has no rows when the
                    // method begins.
                    dgvDetail.Rows[0].Cells[3].Value = "OPENING";
                    dgvDetail.Rows[0].Cells[4].Value = "0";
                    dgvDetail.Rows[0].Cells[5].Value = "0";
                    dgvDetail.Rows[0].Cells[8].Value = " ";
                    dgvDetail.Rows[0].Cells[9].Value = " ";
                    dgvDetail.Rows[0].Cells[10].Value = " ";
                    // When the current financial year is the company's first, the opening comes
                    // from this year's data alone; otherwise it is carried from FinStart across
                    // all earlier years.
                    if (FinStart == GeneralClass.FinYrSt)
                    {
                        if (dtpBillsFrom.Value == GeneralClass.FinYrSt)
                        {
                            // On the year start, the opening is the party's Opening entry as
                            // stored, not netted: the debit side PLsTotal goes to cell 4 and the
                            // credit side PLpTotal to cell 5. If several rows match, only the
                            // first is read, and a NULL side shows 0.
                            SQL = " Select PLpTotal, PLsTotal from V_ParLed3 Where PlLdgCode='" + SqlText(PCode) + "' and PlTranType='Opening' and CompId='" + GeneralClass.CompID + "'  ";
                            dt1 = SelectionQuery(SQL);
                            if (dt1.Rows.Count > 0)
                            {
                                if (dt1.Rows[0][0] is System.DBNull) dgvDetail.Rows[0].Cells[5].Value = "0"; else dgvDetail.Rows[0].Cells[5].Value = dt1.Rows[0][0].ToString();
                                if (dt1.Rows[0][1] is System.DBNull) dgvDetail.Rows[0].Cells[4].Value = "0"; else dgvDetail.Rows[0].Cells[4].Value = dt1.Rows[0][1].ToString();
                            }
                        }
                        else
                        {
                            // For a later start, the opening is every movement from the year start
                            // up to the day before dtpBillsFrom. For a range starting on the 10th
                            // of a year that begins on the 1st, the sum covers the 1st to the 9th.
                            DateTime onedaybefore = this.dtpBillsFrom.Value;
                            // This uses the same AllRecordShow filter as the body queries, so the
                            // opening and the listed rows count the same transaction types.
                            if (AllRecordShow)
                                SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + SqlText(PCode) + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + onedaybefore.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' ";
                            else
                                SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + SqlText(PCode) + "' and PlTranDate between  '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" + onedaybefore.AddDays(-1).ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' and PLTranType NOT IN('Stock Issue','Receipt (Other)') ";
                            // An aggregate without GROUP BY returns one row even when nothing
                            // matches, with NULL sums, and those become "0" below.
                            dt1 = SelectionQuery(SQL);
                            if (dt1.Rows.Count > 0)
                            {
                                if (dt1.Rows[0][0] is System.DBNull) dgvDetail.Rows[0].Cells[5].Value = "0"; else dgvDetail.Rows[0].Cells[5].Value = dt1.Rows[0][0].ToString();
                                if (dt1.Rows[0][1] is System.DBNull) dgvDetail.Rows[0].Cells[4].Value = "0"; else dgvDetail.Rows[0].Cells[4].Value = dt1.Rows[0][1].ToString();
                                // The two sums are netted onto the larger side and rounded to two
                                // decimals: debits of 1500 and credits of 400 give cell 4 = 1100
                                // and cell 5 = 0. Equal sums take the else branch and leave both
                                // at 0. The netted cell then holds a double, the other the string
                                // "0".
                                if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                                {
                                    dgvDetail.Rows[0].Cells[4].Value = Math.Round((Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value)), 2);
                                    dgvDetail.Rows[0].Cells[5].Value = "0";
                                }
                                else
                                {
                                    dgvDetail.Rows[0].Cells[5].Value = Math.Round((Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value)), 2);
                                    dgvDetail.Rows[0].Cells[4].Value = "0";
                                }
                            }
                        }
                    }
                    else
                    {
                        // For these account group names, the opening is fixed at zero when the
                        // company has earlier years. The match is exact and case-sensitive on the
                        // trimmed GroupName, so a group spelt any other way gets a carried-forward
                        // opening instead.
                        if( AcGroup == "DIRECT INCOME" || AcGroup =="INDIRECT INCOME" || AcGroup == "DIRECT EXPENSE" || AcGroup == "INDIRECT EXPENSE" || AcGroup == "SALES" || AcGroup == "PURCHASE" || AcGroup == "LOCAL PURCHASE" || AcGroup == "CENTRAL PURCHASE"  )
                        {
                                dgvDetail.Rows[0].Cells[4].Value ="0";
                                dgvDetail.Rows[0].Cells[5].Value="0";
                        }
                        else
                        {
                            DateTime onedaybefore = this.dtpBillsFrom.Value;
                            // This sum runs from FinStart, the earliest year start, to the day
                            // before dtpBillsFrom, so it spans every earlier financial year. It
                            // has no AllRecordShow filter, so entries of every transaction type
                            // count in it.
                            SQL = " Select SUM(PLpTotal), SUM(PLsTotal) from V_ParLed3 Where PlLdgCode='" + SqlText(PCode) + "' and PlTranDate between  '" + FinStart.ToString("yyyy-MM-dd") + "' and '" + onedaybefore.AddDays(-1).ToString("yyyy-MM-dd") + "' and  CompId='" + GeneralClass.CompID + "' ";

                       
                            dt1 = SelectionQuery(SQL);
                            if (dt1.Rows.Count > 0)
                            {
                                if (dt1.Rows[0][0] is System.DBNull) dgvDetail.Rows[0].Cells[5].Value = "0"; else dgvDetail.Rows[0].Cells[5].Value = dt1.Rows[0][0].ToString();
                                if (dt1.Rows[0][1] is System.DBNull) dgvDetail.Rows[0].Cells[4].Value = "0"; else dgvDetail.Rows[0].Cells[4].Value = dt1.Rows[0][1].ToString();
                                if (Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) > Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value))
                                {
                                    dgvDetail.Rows[0].Cells[4].Value = Math.Round((Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value)), 2);
                                    dgvDetail.Rows[0].Cells[5].Value = "0";
                                }
                                else
                                {
                                    dgvDetail.Rows[0].Cells[5].Value = Math.Round((Convert.ToDouble(dgvDetail.Rows[0].Cells[5].Value) - Convert.ToDouble(dgvDetail.Rows[0].Cells[4].Value)), 2);
                                    dgvDetail.Rows[0].Cells[4].Value = "0";
                                }
                            }
                        }
                    }
                }
                // Amt is the running balance and carries across every grid row, the opening row
                // included; TDrAmt and TCrAmt collect the unrounded column totals.
                double TDrAmt = 0, TCrAmt = 0, Amt = 0;
                // Copies each result row into a new grid row: the date as dd/MM/yyyy in cell 0,
                // the number in 1, the display number in 2, the type in 3, the debit in 4, the
                // credit in 5 and the ledger code in 6. Values are stored as strings, and cell 7
                // is left for the balance loop.
                for (Int32 a = 0; a < dt.Rows.Count; a++)
                {
                    dgvDetail.Rows.Add();
                    Int32 l = dgvDetail.Rows.Count - 1;
                    
                    dgvDetail.Rows[l].Cells[0].Value = Convert.ToDateTime(dt.Rows[a][0]).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[l].Cells[1].Value = dt.Rows[a][1].ToString();
                    dgvDetail.Rows[l].Cells[2].Value = dt.Rows[a][2].ToString();
                    // Anything thrown in this block, such as a result without a PLInvoiceNo
                    // column, is ignored, and cell 2 then keeps the value copied from column 2.
                    try
                    {
                        // When the transaction number and the invoice number are the same, cell 2
                        // shows the number once, so "S12/S12" becomes "S12". Only PLTranNo is
                        // trimmed before the comparison.
                        if (dt.Rows[a]["PLTranNo"].ToString().Trim().Equals(dt.Rows[a]["PLInvoiceNo"].ToString()))
                        {
                            dgvDetail.Rows[l].Cells[2].Value = dt.Rows[a]["PLTranNo"].ToString();
                        }
                        // If the first slash is the last character, the invoice part is empty and
                        // the slash is cut off: "S12/" has its slash at index 3 and a length of 4,
                        // so cell 2 becomes "S12". A value with no slash gives -1, which matches
                        // only an empty string, and there Substring(0, -1) throws into the catch.
                        int len = dt.Rows[a][2].ToString().IndexOf("/");
                        int length = dt.Rows[a][2].ToString().Length;
                        if ((len + 1) == length)
                            dgvDetail.Rows[l].Cells[2].Value = dt.Rows[a][2].ToString().Substring(0, len);
                    }
                    catch (Exception Me) { }
                    dgvDetail.Rows[l].Cells[3].Value = dt.Rows[a][3].ToString();
                    dgvDetail.Rows[l].Cells[4].Value = dt.Rows[a][4].ToString();
                    dgvDetail.Rows[l].Cells[5].Value = dt.Rows[a][5].ToString();
                    dgvDetail.Rows[l].Cells[6].Value = dt.Rows[a][6].ToString();
                }
                TDrAmt = 0; TCrAmt = 0;
                // Walks every grid row, opening row first, adding debit minus credit to Amt and
                // rounding to two decimals at each step. A non-negative result shows as "n  Dr",
                // and a negative one as its absolute value with "  Cr": an opening of 1100 Dr
                // followed by a credit of 1500 gives -400, shown as "400  Cr".
                for (Int32 a = 0; a < dgvDetail.Rows.Count; a++)
                {
                    Amt = Math.Round((Amt + (Convert.ToDouble(dgvDetail.Rows[a].Cells[4].Value) - Convert.ToDouble(dgvDetail.Rows[a].Cells[5].Value))), 2);
                    if (Amt >= 0) dgvDetail.Rows[a].Cells[7].Value = Amt.ToString() + "  Dr".ToString(); else dgvDetail.Rows[a].Cells[7].Value = -Amt + "  Cr".ToString();
                    // The opening row's cells count toward these totals, so txtTotalDr and
                    // txtTotalCr include the opening figure.
                    TDrAmt = TDrAmt + Convert.ToDouble(dgvDetail.Rows[a].Cells[4].Value);
                    TCrAmt = TCrAmt + Convert.ToDouble(dgvDetail.Rows[a].Cells[5].Value);
                    #region Fill Narration & ChequeNo
                    // Cells 8 to 10 are cleared for every row before the type-specific narration
                    // is filled, which replaces the single spaces the opening row was given; types
                    // without a case keep them empty.
                    dgvDetail.Rows[a].Cells[8].Value = "";
                    dgvDetail.Rows[a].Cells[9].Value = "";
                    dgvDetail.Rows[a].Cells[10].Value = "";
                    // The switch keys on the trimmed type text in cell 3 and uses cell 1, the
                    // transaction number, to find the source record. The opening row's "OPENING"
                    // and any type not listed fall to the default case.
                    switch (dgvDetail.Rows[a].Cells[3].Value.ToString().Trim())
                    {
                        case "Purchase":
                            // The invoice date comes from the purchase with this inward number for
                            // the same ledger and company. At least one row must match, since
                            // Rows[0] is read.
                            SQL = " Select PurInvoiceDate from tPurchase Where PurLdgCode='" + SqlText(PCode) + "' and PurInwardNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'   and CompID='" + GeneralClass.CompID + "' ";                       
                            DataTable dt2 = GeneralClass.SelectionQuery(SQL);
                            dgvDetail.Rows[a].Cells[8].Value = "Invoice Date : " + Convert.ToDateTime(dt2.Rows[0][0]).ToString("dd/MM/yyyy");                          
                            break;
                        case "Purchase Return":
                            // The narration reads cell 2 before cell 2 is replaced by the plain
                            // transaction number; in the other order, the invoice reference would
                            // be lost.
                            dgvDetail.Rows[a].Cells[8].Value = "Ag. Invoice No : " + dgvDetail.Rows[a].Cells[2].Value.ToString();
                            dgvDetail.Rows[a].Cells[2].Value = dgvDetail.Rows[a].Cells[1].Value.ToString();                           
                            break;
                        case "Incentive On Sale":
                            // Sale remarks are looked up by invoice number alone, with no company
                            // filter.
                            dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "tSale");                           
                            break;
                        case "Sale":
                            // The product list is added only when the setting is the exact string
                            // "True". Each sale line of the current company and FnYrCode becomes
                            // "product packsize, Qty=n", and the lines are joined with commas into
                            // cell 9; a sale with no lines gives an empty cell.
                            if (GeneralClass.SaleProductDetailsInPartyLedgerReqrd == "True")
                            {
                                dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "tSale");
                                SQL = " Select Product+' '+PackSize+', Qty='+ CAST( SalQty as varchar) as Itemmm from tSaleDetail Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and tSaleDetail.CompID='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                DataTable dt3 = GeneralClass.SelectionQuery(SQL);
                                List<string> Items = dt3.AsEnumerable().Select(d => d["Itemmm"].ToString()).ToList();
                                dgvDetail.Rows[a].Cells[9].Value = string.Join(",", Items);
                            }
                            else
                            {
                                dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select SalRemarks from tSale Where SalInvoiceNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "tSale");
                            }
                            break;
                        case "Other (Sale)":
                            // The narration shows the ledger name of the party on the sale with
                            // this invoice number.
                            dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select Party from tSale Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where SalInvoiceNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "tSale");
                            break;
                        case "Receipt":
                            // Receipt, Payment and Contra follow one pattern. The narration goes
                            // from column 0 into cell 8, and the cheque number goes into cell 9
                            // only when it is neither NULL nor blank; otherwise the cell keeps the
                            // empty string set above. The view must return a row for the number,
                            // as Rows[0] is read.
                            SQL = " Select RecNarration, RecChNo from vReceipt Where RecNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";                          
                            dt1 = SelectionQuery(SQL);
                            dgvDetail.Rows[a].Cells[8].Value = dt1.Rows[0][0].ToString();
                            if (!(dt1.Rows[0][1] is System.DBNull))
                            {
                                if (dt1.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[a].Cells[9].Value = dt1.Rows[0][1].ToString();
                            }
                            break;
                        case "Payment":                            
                            SQL = " Select PayNarration, PayChNo from vPayment Where PayNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";                            
                            dt1 = SelectionQuery(SQL);
                            dgvDetail.Rows[a].Cells[8].Value = dt1.Rows[0][0].ToString();
                            if (!(dt1.Rows[0][1] is System.DBNull))
                            {
                                if (dt1.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[a].Cells[9].Value = dt1.Rows[0][1].ToString();
                            }
                            break;
                        case "Contra":                           
                            SQL = " Select ConNarration, ConChNo from vContra Where ConNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and CompId='" + GeneralClass.CompID + "' ";                           
                            dt1 = SelectionQuery(SQL);
                            dgvDetail.Rows[a].Cells[8].Value = dt1.Rows[0][0].ToString();
                            if (!(dt1.Rows[0][1] is System.DBNull))
                            {
                                if (dt1.Rows[0][1].ToString().Trim() != "") dgvDetail.Rows[a].Cells[9].Value = dt1.Rows[0][1].ToString();
                            }
                            break;
                        case "Journal":
                            // Journal, Credit Note and Debit Note fetch only a narration, and cell
                            // 9 is set to a single space rather than left empty.
                            dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select JorNarration from vJournal Where JorNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "vContra");
                            dgvDetail.Rows[a].Cells[9].Value = " ";                            
                            break;
                        case "Credit Note":
                            dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select CnNarration from vCreditNote Where CnNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "vContra");
                            dgvDetail.Rows[a].Cells[9].Value = " ";
                            break;
                        case "Debit Note":
                            dgvDetail.Rows[a].Cells[8].Value = GeneralClass.FindCode("Select DnNarration from vDebitNote Where DnNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ", "vContra");
                            dgvDetail.Rows[a].Cells[9].Value = " ";
                            break;
                        case "Freight Charges":
                            // The other side of a freight charge is the ledger of the 'Freight
                            // Paid' entry with the same transaction number, and the destination
                            // district comes through the booking register's ToStation code. The
                            // narration reads "Veh :" and that ledger's name, then " Station :"
                            // and the district.
                            string entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and PLTranType='Freight Paid' ", "tPartyLedger");
                            string toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                            dgvDetail.Rows[a].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlText(toStation) + "' ", "mDistrict");
                            dgvDetail.Rows[a].Cells[9].Value = " ";
                            break;
                        case "Labour Charges":
                            // Labour Charges uses the same three lookups, pairing with the 'Labour
                            // Paid' entry instead.
                            entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and PLTranType='Labour Paid' ", "tPartyLedger");
                            toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                            dgvDetail.Rows[a].Cells[8].Value = "Veh :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlText(toStation) + "' ", "mDistrict");
                            dgvDetail.Rows[a].Cells[9].Value = " ";
                            break;
                        case "Freight Paid":
                            // For Logistics companies, the challan with this number supplies
                            // destination, broker and vehicle; other companies use the paired
                            // 'Freight Charges' entry and the booking register.
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ";
                                DataTable dt4 = GeneralClass.SelectionQuery(SQL);
                                // The narration names the side the ledger is not kept for: with
                                // LedgerMaintainOf set to "Broker" it shows the vehicle, otherwise
                                // it shows the broker.
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Vehicle : " + dt4.Rows[0][2].ToString();
                                else
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Broker : " + dt4.Rows[0][1].ToString();
                            }
                            else
                            {
                            // Here the narration starts with "To :" and names the ledger of the
                            // paired 'Freight Charges' entry.
                            entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and PLTranType='Freight Charges' ", "tPartyLedger");
                            toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                            dgvDetail.Rows[a].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlText(toStation) + "' ", "mDistrict");
                            }
                            break;
                        case "Vasuli":
                            // Vasuli gets a narration only for Logistics companies; for any other
                            // company, cell 8 stays empty.
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ";
                                DataTable dt4 = GeneralClass.SelectionQuery(SQL);
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Vehicle : " + dt4.Rows[0][2].ToString();
                                else
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Broker : " + dt4.Rows[0][1].ToString();
                            }
                            break;
                        case "Labour Paid":
                            // Labour Paid takes its counter-party from the 'Labour Charges' entry
                            // with the same number.
                            entryLedgerCode = GeneralClass.FindCode("Select PLLdgCode from tPartyLedger Where PLTranNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' and PLTranType='Labour Charges' ", "tPartyLedger");
                            toStation = GeneralClass.FindCode("Select ToStation from tptBookingRegister Where BookingNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'", "tptBookingRegister");
                            dgvDetail.Rows[a].Cells[8].Value = "To :" + GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(entryLedgerCode) + "' ", "mLedger") + " Station :" + GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlText(toStation) + "' ", "mDistrict");
                            break;
                        case "Paid Advance":
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                // Paid Advance also reads tSchChequeNo and puts it in cell 9 in
                                // both branches.
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ";
                                DataTable dt4 = GeneralClass.SelectionQuery(SQL);
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                {
                                    dgvDetail.Rows[a].Cells[9].Value = dt4.Rows[0][3].ToString(); 
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Vehicle : " + dt4.Rows[0][2].ToString();
                                }
                                else
                                {
                                    dgvDetail.Rows[a].Cells[9].Value = dt4.Rows[0][3].ToString();
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt4.Rows[0][0].ToString() + " , Broker : " + dt4.Rows[0][1].ToString();
                                }
                            }
                            break;
                        case "Paid Advance(Cash)":
                        case "Paid Advance(Other)":
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                // dt is reused for this lookup. The loop runs over the dgvDetail
                                // rows, so replacing the ledger result here does not change what
                                // is iterated.
                                dt = new DataTable();
                                SQL = " Select V_TptDocChallanRep.ToStn as ToStn, Broker, Vehicle , tSchChequeNo from tptDocChallanDetails join V_TptBookingDocket on  tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo Where tptDocChallanDetails.tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ";
                                dt = GeneralClass.SelectionQuery(SQL);
                                // If the docket join finds nothing, the query is run again joining
                                // the self-vehicle booking view, taking the destination from
                                // ToStnChallan and the vehicle from the challan view. Rows[0]
                                // below needs one of the two queries to return a row.
                                if (dt.Rows.Count == 0)
                                {
                                    SQL = " Select V_TptDocChallanRep.ToStnChallan as ToStn, Broker, V_TptDocChallanRep.Vehicle as  Vehicle, tSchChequeNo from tptDocChallanDetails  Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo  Join V_TptDocChallanRep on  tptDocChallanDetails.tSchChallanNo=V_TptDocChallanRep.tSchChallanNo  Where tptDocChallanDetails.tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "' ";
                                    dt = GeneralClass.SelectionQuery(SQL);
                                }
                                if (GeneralClass.LedgerMaintainOf == "Broker")
                                {
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt.Rows[0][0].ToString() + " , Vehicle : " + dt.Rows[0][2].ToString();
                                }
                                else
                                    dgvDetail.Rows[a].Cells[8].Value = "To : " + dt.Rows[0][0].ToString() + " , Broker : " + dt.Rows[0][1].ToString();
                            }
                            break;
                        case "Purchase(Fuel)":
                            // The vehicle number shown is the name of the ledger linked to the
                            // challan's tSchVehCode.
                            dgvDetail.Rows[a].Cells[8].Value = "Vehicle No. : " + GeneralClass.FindCode("Select Party as VehicleNo from tptDocChallan Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode Where tSchChallanNo='" + SqlText(dgvDetail.Rows[a].Cells[1].Value.ToString()) + "'  and tptDocChallan.CompID='" + GeneralClass.CompID + "'", "tptDocChallan");
                            break;
                        default:
                            break;
                    }
                    #endregion
                }
                // The text boxes show the raw double totals, while the footer row shows the same
                // sums rounded to two decimals.
                txtTotalDr.Text = TDrAmt.ToString();
                txtTotalCr.Text = TCrAmt.ToString();
                // The footer sums parse the grid cells again as double, separately from TDrAmt and
                // TCrAmt.
                double Amt1 = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value)));
                double Amt2 = Convert.ToDouble(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value)));
                // Adds the footer row, whose balance cell copies cell 7 from the row above it: the
                // last ledger row or the opening row. With no row above, index Count - 2 is -1,
                // and the outer catch reports the error.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(Amt1, 2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = Math.Round(Amt2, 2).ToString();
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value = dgvDetail.Rows[dgvDetail.Rows.Count - 2].Cells[7].Value;
                // A blue background and white text set the totals row apart from the ledger rows.
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = System.Drawing.Color.Blue;
                dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                // txtBalance shows the closing balance with its Dr or Cr suffix, for example "400
                // Cr".
                txtBalance.Text = dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[7].Value.ToString();
                pnlLedger.Visible = false;
                dgvDetail.Focus();
                // ForIns runs only after the grid and totals are complete, and it is skipped when
                // any step above throws.
                ForIns();
            }
            catch (Exception Me)
            {
                // Shows the message of whatever was thrown, including the two rights messages
                // raised near the top.
                MessageBox.Show(Me.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

    }
}
