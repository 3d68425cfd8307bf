/*
 * Builds a report of sales quantities per product, split into the twelve months of the current
 * financial year from April to March and filtered by state, district, place and field staff. On
 * load, RefreshForm fills the lookup combos and computes the start and end date of each month. The
 * state and district combos cascade: picking one reloads the list below it. SHOW, or Enter in the
 * field staff combo, runs ProcessData, which runs one query chosen from the filter combination,
 * pivots the returned invoice lines into month columns in memory and appends a totals row. The
 * export button copies the grid, as shown, into an Excel workbook.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using System.Collections.Generic;
using DataTable = System.Data.DataTable;

namespace DRATAVIO
{
    public partial class frmAreaWiseSales : Form, ICommon
    {
        /// <summary>
        /// Scratch buffer for the last query text; every fill method and the report query overwrite
        /// it before running it.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// Code of the chosen state, looked up from its display name in fillDistt and used only to
        /// build the district query.
        /// </summary>
        private string CodeState = "";
        private string CodeDistt = "";

        /// <summary>
        /// The lookup tables stay loaded so that a combo's displayed text can be mapped back to its
        /// code row; each is replaced whenever its combo is refilled.
        /// </summary>
        private DataTable dtStates;
        private DataTable dtDistt;
        private DataTable dtPlaces;
        private DataTable dtMRs;
        /// <summary>
        /// Raw invoice lines returned by the report query; ProcessData groups and sums these by
        /// product and month.
        /// </summary>
        private DataTable dtSaleData;

        /// <summary>
        /// Calendar years of the financial year's start and end, kept as strings so they can be
        /// appended to day/month text.
        /// </summary>
        private string StYear;
        private string EndYear;
        /// <summary>
        /// Inclusive first and last day of each report month, at midnight, set by RefreshForm and
        /// compared with invoice dates in ProcessData.
        /// </summary>
        private DateTime AprSt;
        private DateTime AprEnd;
        private DateTime MaySt;
        private DateTime MayEnd;
        private DateTime JunSt;
        private DateTime JunEnd;
        private DateTime JulSt;
        private DateTime JulEnd;
        private DateTime AugSt;
        private DateTime AugEnd;
        private DateTime SepSt;
        private DateTime SepEnd;
        private DateTime OctSt;
        private DateTime OctEnd;
        private DateTime NovSt;
        private DateTime NovEnd;
        private DateTime DecSt;
        private DateTime DecEnd;
        private DateTime JanSt;
        private DateTime JanEnd;
        private DateTime FebSt;
        private DateTime FebEnd;
        private DateTime MarSt;
        private DateTime MarEnd;

        public frmAreaWiseSales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fixed Top and Left place the form on screen; RefreshForm must run before any SHOW
        /// because it sets the month boundaries.
        /// </summary>
        private void frmAreaWiseSales_Load(object sender, EventArgs e)
        {
            this.Top = 3; this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        #region FillCombos...

        /// <summary>
        /// The first item "All" means no state filter, so combo index i above 0 matches dtStates
        /// row i - 1.
        /// </summary>
        private void fillStates()
        {
            SQL = " Select State, SttCode from mState Order by State";
            dtStates = GeneralClass.SelectionQuery(SQL);
            cbState.Items.Clear();
            cbState.Items.Add("All");
            for (int i = 0; i < dtStates.Rows.Count; i++)
            {
                cbState.Items.Add(dtStates.Rows[i][0].ToString());
            }
        }

        private void fillDistt()
        {
            // Maps the selected state name back to its code; with duplicate names the first row
            // wins, and First throws if no row matches the combo text.
            CodeState = dtStates.AsEnumerable().Where(r => r["State"].ToString() == cbState.Text).Select(d => d["SttCode"].ToString()).First();
            SQL = " Select District, DstCode from mDistrict Where SttCode='" + SqlText(CodeState) + "' Order by District ";
            dtDistt = GeneralClass.SelectionQuery(SQL);
            cbDist.Items.Clear();
            // As with states, index 0 is "All" and district row k is shown at combo index k + 1.
            cbDist.Items.Add("All");
            for (int i = 0; i < dtDistt.Rows.Count; i++)
            {
                cbDist.Items.Add(dtDistt.Rows[i][0].ToString());
            }
        }

        private void fillPlaces()
        {
            // Same lookup as in fillDistt, one level down, from district name to district code.
            CodeDistt = dtDistt.AsEnumerable().Where(r => r["District"].ToString() == cbDist.Text).Select(d => d["DstCode"].ToString()).First();
            SQL = " Select Place, PlcCode from mPlace Where DstCode='" + SqlText(CodeDistt) + "' Order by Place ";
            dtPlaces = GeneralClass.SelectionQuery(SQL);
            cbPlace.Items.Clear();
            cbPlace.Items.Add("All");
            for (int i = 0; i < dtPlaces.Rows.Count; i++)
            {
                cbPlace.Items.Add(dtPlaces.Rows[i][0].ToString());
            }
        }

        private void fillMRs()
        {
            // Field staff are the ledger parties of the current company in the named group; the
            // query has no ORDER BY, so they are listed in whatever order the database returns
            // them.
            SQL = " Select Party, LdgCode from V_ParMas Where CompId='" + SqlText(GeneralClass.CompID) + "' and GroupName= 'Sundry Creditors (Field Staff)' ";
            dtMRs = GeneralClass.SelectionQuery(SQL);
            cbMR.Items.Clear();
            cbMR.Items.Add("All");
            for (int i = 0; i < dtMRs.Rows.Count; i++)
            {
                // Takes the first selected column, the party name, which is also the text later
                // matched in fillSaleDetailsNew.
                cbMR.Items.Add(dtMRs.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        #endregion

        /// <summary>
        /// Because fillStates and fillMRs clear their items, the selection drops to -1, so setting
        /// index 0 raises SelectedIndexChanged; the state handler then resets districts to "All",
        /// which in turn resets places.
        /// </summary>
        public void RefreshForm()
        {
            fillStates();
            fillMRs();
            cbState.SelectedIndex = 0;
            cbMR.SelectedIndex = 0;

            // Month bounds come from the calendar years of the financial year's start and end:
            // April to December fall in the start year, January to March in the end year.
            StYear = GeneralClass.FinYrSt.Year.ToString();
            EndYear = GeneralClass.FinyrEnd.Year.ToString();
            // The strings are written day/month/year and Convert.ToDateTime parses them with the
            // current culture's date order.
            AprSt = Convert.ToDateTime("01/04/" + StYear);
            AprEnd = Convert.ToDateTime("30/04/" + StYear);
            MaySt = Convert.ToDateTime("01/05/" + StYear);
            MayEnd = Convert.ToDateTime("31/05/" + StYear);
            JunSt = Convert.ToDateTime("01/06/" + StYear);
            JunEnd = Convert.ToDateTime("30/06/" + StYear);
            JulSt = Convert.ToDateTime("01/07/" + StYear);
            JulEnd = Convert.ToDateTime("31/07/" + StYear);
            AugSt = Convert.ToDateTime("01/08/" + StYear);
            AugEnd = Convert.ToDateTime("31/08/" + StYear);
            SepSt = Convert.ToDateTime("01/09/" + StYear);
            SepEnd = Convert.ToDateTime("30/09/" + StYear);
            OctSt = Convert.ToDateTime("01/10/" + StYear);
            OctEnd = Convert.ToDateTime("31/10/" + StYear);
            NovSt = Convert.ToDateTime("01/11/" + StYear);
            NovEnd = Convert.ToDateTime("30/11/" + StYear);
            DecSt = Convert.ToDateTime("01/12/" + StYear);
            DecEnd = Convert.ToDateTime("31/12/" + StYear);
            JanSt = Convert.ToDateTime("01/01/" + EndYear);
            JanEnd = Convert.ToDateTime("31/01/" + EndYear);
            FebSt = Convert.ToDateTime("01/02/" + EndYear);
            // February ends on the 29th when the end year is divisible by 4, and on the 28th
            // otherwise.
            if (Convert.ToDouble(EndYear) % 4 == 0) FebEnd = Convert.ToDateTime("29/02/" + EndYear); else FebEnd = Convert.ToDateTime("28/02/" + EndYear);
            MarSt = Convert.ToDateTime("01/03/" + EndYear);
            MarEnd = Convert.ToDateTime("31/03/" + EndYear);

        }

        /// <summary>
        /// This report form takes no action on save, modify, delete, list or print commands.
        /// </summary>
        public void SAVE() { }
        public void MODIFY() { }
        public void DELETE() { }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST() { }

        /// <summary>
        /// Clearing first keeps a second SHOW from appending to the previous result, and keeps grid
        /// row indexes equal to result row indexes, which ProcessData relies on when it places the
        /// totals row.
        /// </summary>
        public void SHOW()
        {
            dgvDetail.Rows.Clear();
            ProcessData();
        }

        public void PRINT() { }



        /// <summary>
        /// A real state reloads its districts; "All" leaves only "All" in the district list. Either
        /// way, selecting district 0 raises the district handler, so places are reset too.
        /// </summary>
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbState.SelectedIndex > 0) fillDistt(); else { cbDist.Items.Clear(); cbDist.Items.Add("All"); }
            cbDist.SelectedIndex = 0;
        }

        /// <summary>
        /// Same cascade one level down: a real district loads its places, otherwise the place list
        /// holds only "All".
        /// </summary>
        private void cbDist_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbDist.SelectedIndex > 0) fillPlaces(); else { cbPlace.Items.Clear(); cbPlace.Items.Add("All"); }
            cbPlace.SelectedIndex = 0;
        }


        /// <summary>
        /// Turns the four combo selections into codes, where an empty string means "All", then
        /// chooses one of eight query shapes. The most specific area chosen decides the filter:
        /// place beats district, which beats state. Because the combos cascade, a chosen place
        /// implies a chosen district and state, so these branches cover every combination. All
        /// shapes return the same six columns, limited to the current company and the financial
        /// year's date range and sorted by product name.
        /// </summary>
        private void fillSaleDetailsNew()
        {
            string xState = "", xDist = "", xPlace = "", xMR = "";
            // Each lookup runs only for a real selection, so index 0 ("All") leaves its code empty
            // and does not touch a table that may hold stale rows.
            if (cbState.SelectedIndex > 0)
                xState = dtStates.AsEnumerable().Where(r => r["State"].ToString() == cbState.Text).Select(d => d["SttCode"].ToString()).First();
            if (cbDist.SelectedIndex > 0)
                xDist = dtDistt.AsEnumerable().Where(r => r["District"].ToString() == cbDist.Text).Select(d => d["DstCode"].ToString()).First();
            if (cbPlace.SelectedIndex > 0)
                xPlace = dtPlaces.AsEnumerable().Where(r => r["Place"].ToString() == cbPlace.Text).Select(d => d["PlcCode"].ToString()).First();
            if (cbMR.SelectedIndex > 0)
                xMR = dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"].ToString()).First();

            // Place and field staff chosen: ledgers are filtered by place code and the staff
            // ledger by its code. The inner join to MrLedger drops sales with no matching field
            // staff, which the code filter would exclude anyway.
            if (cbPlace.SelectedIndex > 0 && cbMR.SelectedIndex > 0)
            {
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and   mLedger.PlcCode='" + SqlText(xPlace) + "' "
                                + " and MrLedger.LdgCode='" + SqlText(xMR) + "' Order by Product ";
            }
            else if (cbPlace.SelectedIndex > 0 && cbMR.SelectedIndex == 0)
            {
                // Place chosen with all field staff: a left join keeps sales whose field staff
                // code has no matching ledger, so no sale in the place is lost.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Left Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd")
                         + "' and '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and   mLedger.PlcCode='" + SqlText(xPlace) + "' Order by Product ";
            }
            else if (cbDist.SelectedIndex > 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex > 0)
            {
                // District chosen without a place: the customer ledger's district code filters,
                // plus the chosen field staff.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and   mLedger.DstCode='" + SqlText(xDist) + "' "
                                + " and MrLedger.LdgCode='" + SqlText(xMR) + "' Order by Product  ";
            }
            else if (cbDist.SelectedIndex > 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex == 0)
            {
                // District with all field staff, again using the left join so that sales without a
                // staff ledger still count.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Left Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd")
                         + "' and '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and   mLedger.DstCode='" + SqlText(xDist) + "' Order by Product  ";
            }
            else if (cbState.SelectedIndex == 0 && cbDist.SelectedIndex == 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex > 0)
            {
                // No area filter: only the chosen field staff limits the lines.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and   MrLedger.LdgCode='" + SqlText(xMR) + "' Order by Product  ";
            }
            else if (cbState.SelectedIndex == 0 && cbDist.SelectedIndex == 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex == 0)
            {
                // Everything "All": every sale line of the company in the financial year.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Left Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "'  Order by Product  ";
            }
            else if (cbState.SelectedIndex > 0 && cbDist.SelectedIndex == 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex > 0)
            {
                // State only, with a field staff filter on top.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "'   and mLedger.SttCode='" + SqlText(xState) + "' and MrLedger.LdgCode='" + SqlText(xMR) + "' Order by Product  ";
            }
            else if (cbState.SelectedIndex > 0 && cbDist.SelectedIndex == 0 && cbPlace.SelectedIndex == 0 && cbMR.SelectedIndex == 0)
            {
                // State only, all field staff.
                SQL = " Select PrdCode, CompanyMkt, Product, PackSize, SalInvoiceDate, SalQty from tSaleDetail"
                    + " Join tSale on  tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode  Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode"
                    + " Join mLedger on  tSale.SalLdgCode=mLedger.LdgCode  Left Join mLedger as MrLedger"
                    + " on tSale.SalMRCode=MrLedger.LdgCode"
                        + " Where tSaleDetail.CompID='" + SqlText(GeneralClass.CompID) + "' and  SalInvoiceDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and '" +
                              GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "'   and mLedger.SttCode='" + SqlText(xState) + "' Order by Product  ";
            }

            // The result feeds ProcessData; the query columns PrdCode, Product, PackSize,
            // SalInvoiceDate and SalQty are read there by name.
            dtSaleData = GeneralClass.SelectionQuery(SQL);
        }


        /// <summary>
        /// Works in three passes: build an in-memory table with one row per product and twelve
        /// month sums plus a total, copy it into the grid with two decimals, then add the totals
        /// row. Column positions in dt match the grid's designer columns one for one, from Sr at 0
        /// to ProdCode at 15.
        /// </summary>
        private void ProcessData()
        {
            fillSaleDetailsNew();

            DataTable dt = new DataTable();
            dt.Columns.Add("Sr", typeof(int));
            dt.Columns.Add("Product", typeof(string));
            dt.Columns.Add("Apr", typeof(decimal));
            dt.Columns.Add("May", typeof(decimal));
            dt.Columns.Add("Jun", typeof(decimal));
            dt.Columns.Add("Jul", typeof(decimal));
            dt.Columns.Add("Aug", typeof(decimal));
            dt.Columns.Add("Sep", typeof(decimal));
            dt.Columns.Add("Oct", typeof(decimal));
            dt.Columns.Add("Nov", typeof(decimal));
            dt.Columns.Add("Dec", typeof(decimal));
            dt.Columns.Add("Jan", typeof(decimal));
            dt.Columns.Add("Feb", typeof(decimal));
            dt.Columns.Add("Mar", typeof(decimal));
            dt.Columns.Add("Total", typeof(decimal));
            dt.Columns.Add("ProdCode", typeof(string));

            // i numbers the product rows for the Sr column and, after the grid loop, holds the
            // index of the totals row.
            int i = 0;
            try
            {
                // Distinct keeps the first appearance of each code, and the query sorts by product
                // name, so report rows come out in product name order.
                List<string> lstPcds = dtSaleData.AsEnumerable().Select(r => r["PrdCode"].ToString()).Distinct().ToList();
                string[] xPcds = lstPcds.ToArray();

                Array.ForEach(xPcds, pcds =>
                {
                    DataRow dr = dt.NewRow();
                    dr[0] = (i + 1).ToString();
                    // The description is the product name plus pack size taken from the first line
                    // of that code, for example "Syrup - 100 ml".
                    dr[1] = dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["Product"].ToString()).First();
                    dr[1] = dr[1] + " - " + dtSaleData.AsEnumerable().Where(r => r["PrdCode"].ToString() == pcds).Select(d => d["PackSize"].ToString()).First();
                    // Each month starts at zero, so if summing a month throws, for instance on a
                    // date or quantity that will not convert, that month shows 0 and the remaining
                    // months are still computed.
                    dr[2] = "0"; dr[3] = "0"; dr[4] = "0"; dr[5] = "0"; dr[6] = "0"; dr[7] = "0"; dr[8] = "0"; dr[9] = "0"; dr[10] = "0";
                    dr[11] = "0"; dr[12] = "0"; dr[13] = "0"; dr[14] = "0";
                    try
                    {
                        // Sums SalQty of this product's lines dated from the first to the last day
                        // of the month, both ends inclusive. Example: lines of 10 and 5 in April
                        // and 2 in January give Apr 15 and Jan 2.
                        dr[2] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"])
                            >= AprSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= AprEnd && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        dr[3] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MaySt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MayEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[4] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JunSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JunEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[5] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JulSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JulEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[6] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"])
                            >= AugSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= AugEnd && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[7] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= SepSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= SepEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[8] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= OctSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= OctEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[9] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= NovSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= NovEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[10] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= DecSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= DecEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[11] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= JanSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= JanEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[12] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= FebSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= FebEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    try
                    {
                        dr[13] = dtSaleData.AsEnumerable().Where(r => Convert.ToDateTime(r["SalInvoiceDate"]) >= MarSt && Convert.ToDateTime(r["SalInvoiceDate"]) <= MarEnd
                            && r["PrdCode"].ToString() == pcds).Select(d => Convert.ToDecimal(d["SalQty"])).Sum();
                    }
                    catch (Exception) { }

                    // The total adds the twelve month cells as decimals; in the example above it
                    // gives 15 + 2 = 17.
                    dr[14] = Convert.ToDecimal(dr[2]) + Convert.ToDecimal(dr[3]) + Convert.ToDecimal(dr[4]) + Convert.ToDecimal(dr[5]) + Convert.ToDecimal(dr[6])
                            + Convert.ToDecimal(dr[7]) + Convert.ToDecimal(dr[8]) + Convert.ToDecimal(dr[9]) + Convert.ToDecimal(dr[10]) + Convert.ToDecimal(dr[11])
                            + Convert.ToDecimal(dr[12]) + Convert.ToDecimal(dr[13]);
                    // The product code goes into the hidden ProdCode column so each grid row still
                    // carries its key.
                    dr[15] = pcds;
                    dt.Rows.Add(dr); i++;
                });

                // The grid has AllowUserToAddRows off, so it has no placeholder row and each
                // Rows.Add lands at index i.
                i = 0;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    dgvDetail.Rows.Add();

                    dgvDetail.Rows[i].Cells[0].Value = dt.Rows[i][0].ToString();
                    dgvDetail.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                    // Values are rounded to two decimals and stored as text, which is what the
                    // totals pass and the Excel export read back.
                    dgvDetail.Rows[i].Cells[2].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][2]), 2).ToString();
                    dgvDetail.Rows[i].Cells[3].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][3]), 2).ToString();
                    dgvDetail.Rows[i].Cells[4].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][4]), 2).ToString();
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][5]), 2).ToString();
                    dgvDetail.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][6]), 2).ToString();
                    dgvDetail.Rows[i].Cells[7].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][7]), 2).ToString();
                    dgvDetail.Rows[i].Cells[8].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][8]), 2).ToString();
                    dgvDetail.Rows[i].Cells[9].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][9]), 2).ToString();
                    dgvDetail.Rows[i].Cells[10].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][10]), 2).ToString();
                    dgvDetail.Rows[i].Cells[11].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][11]), 2).ToString();
                    dgvDetail.Rows[i].Cells[12].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][12]), 2).ToString();
                    dgvDetail.Rows[i].Cells[13].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][13]), 2).ToString();
                    dgvDetail.Rows[i].Cells[14].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][14]), 2).ToString();
                    dgvDetail.Rows[i].Cells[15].Value = dt.Rows[i][15].ToString();
                }

                // Column totals are summed from the grid's text cells, converted to float, before
                // the totals row exists, so they cover product rows only.
                float xApr = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[2].Value)));
                float xMay = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[3].Value)));
                float xJun = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
                float xJul = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[5].Value)));
                float xAug = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                float xSep = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[7].Value)));
                float xOct = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[8].Value)));
                float xNov = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[9].Value)));
                float xDec = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[10].Value)));
                float xJan = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[11].Value)));
                float xFeb = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[12].Value)));
                float xMar = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[13].Value)));
                float xTotal = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[14].Value)));

                // The totals row lands at index i, which the loop left equal to the number of
                // product rows; its Sr and Product cells stay empty, and blue with white text sets
                // it apart.
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[2].Value = Math.Round(xApr, 2).ToString();
                dgvDetail.Rows[i].Cells[3].Value = Math.Round(xMay, 2).ToString();
                dgvDetail.Rows[i].Cells[4].Value = Math.Round(xJun, 2).ToString();
                dgvDetail.Rows[i].Cells[5].Value = Math.Round(xJul, 2).ToString();
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(xAug, 2).ToString();
                dgvDetail.Rows[i].Cells[7].Value = Math.Round(xSep, 2).ToString();
                dgvDetail.Rows[i].Cells[8].Value = Math.Round(xOct, 2).ToString();
                dgvDetail.Rows[i].Cells[9].Value = Math.Round(xNov, 2).ToString();
                dgvDetail.Rows[i].Cells[10].Value = Math.Round(xDec, 2).ToString();
                dgvDetail.Rows[i].Cells[11].Value = Math.Round(xJan, 2).ToString();
                dgvDetail.Rows[i].Cells[12].Value = Math.Round(xFeb, 2).ToString();
                dgvDetail.Rows[i].Cells[13].Value = Math.Round(xMar, 2).ToString();
                dgvDetail.Rows[i].Cells[14].Value = Math.Round(xTotal, 2).ToString();
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// With KeyPreview set on the form, Enter in any control moves focus to the next control as
        /// Tab would.
        /// </summary>
        private void frmAreaWiseSales_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Enter in the field staff combo also runs the report; the form-level handler still runs
        /// first and moves focus on.
        /// </summary>
        private void cbMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SHOW();
        }

        /// <summary>
        /// Exports the grid as it is now, with the totals row included, so the report should be
        /// shown before exporting.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgExcel = new SaveFileDialog();
            dlgExcel.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (dlgExcel.ShowDialog() == DialogResult.OK)
            {
                //Start Excel and get Application object.
                Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application();
                // Stops with a message instead of building the workbook.
                if (oXL == null) { MessageBox.Show("Excel is not properly installed!!"); return; };
                //Get a new workbook.
                Microsoft.Office.Interop.Excel.Workbook oWB;
                Microsoft.Office.Interop.Excel.Worksheet[] oSheet = new Microsoft.Office.Interop.Excel.Worksheet[6];
                object misvalue = System.Reflection.Missing.Value;
                oWB = oXL.Workbooks.Add(misvalue);
                // Only the first worksheet of the new workbook is written to.
                oSheet[0] = (Worksheet)oWB.Worksheets[1];
                // The sheet is named after the state combo text, "All" when no state is chosen. If
                // Excel rejects the name, the default sheet name is kept.
                try
                {
                    oSheet[0].Name = cbState.Text;
                }
                catch (System.Runtime.InteropServices.COMException) { }

                // Bolds the whole row of the active cell, which in a fresh workbook is the first
                // row, where the headers go.
                Microsoft.Office.Interop.Excel.Range cell = oXL.ActiveCell;
                cell.EntireRow.Font.Bold = true;

                // Row 1 gets the visible header texts such as "Apr"; Columns.Count - 1 stops
                // before the last grid column, the hidden ProdCode, so 15 columns are written.
                for (int i = 0; i < 1; i++)
                    for (int j = 0; j < dgvDetail.Columns.Count - 1; j++)
                    {
                        oSheet[0].Cells[i + 1, j + 1] = dgvDetail.Columns[j].HeaderText.ToString();
                    }

                // Grid row i goes to sheet row i + 2, below the header, with cell values written
                // as text.
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvDetail.Columns.Count - 1; j++)
                    {
                        // Empty or null cells are skipped, so the totals row keeps blank Sr and
                        // Product cells in the sheet.
                        if (dgvDetail.Rows[i].Cells[j].Value != null && dgvDetail.Rows[i].Cells[j].Value.ToString().Trim() != "")
                            oSheet[0].Cells[i + 2, j + 1] = dgvDetail.Rows[i].Cells[j].Value.ToString();
                    }
                }

                // The file format passed to SaveAs comes from GeneralClass.ExcelFormat, given the
                // chosen file name, and the workbook is saved for exclusive access.
                oWB.SaveAs(dlgExcel.FileName, GeneralClass.ExcelFormat(dlgExcel.FileName), misvalue, misvalue,
                    misvalue, misvalue, XlSaveAsAccessMode.xlExclusive,
                    misvalue, misvalue, misvalue, misvalue, misvalue);

                // After closing the workbook and quitting Excel, the COM references are released
                // so the Excel process is not kept alive by this form.
                oWB.Close(true, misvalue, misvalue);
                oXL.Quit();
                for (int i = 0; i < 1; i++)
                {
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(oSheet[i]);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oWB);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL);

                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

    }
}
