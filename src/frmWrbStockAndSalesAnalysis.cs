/*
 * Builds a per-product stock and sales grid for a chosen date range, with opening, purchase, sale
 * and closing quantities each split into Q, P and N columns, and for WRB companies totals
 * converted through each product's BLLPL factor. On load the product list is read once, and each
 * product name is mapped to up to three product codes, one per ProductMode. SHOW captures the two
 * dates into StartDate and EndDate, fills the opening, purchase and sale tables from
 * tProductLedger, and then MakeData matches them against the product list, binds the result to
 * dgvDetail and computes the totals. ForIns then replaces the contents of rStsSalesStateWrb with
 * one row per grid row, plus the totals and dates. All database work goes through GeneralClass.con
 * and GeneralClass.FindCode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DRATAVIO
{
    public partial class frmWrbStockAndSalesAnalysis : Form, ICommon
    {
        /// <summary>
        /// Opening balances per product code up to StartDate, replaced on each SHOW by
        /// fillDtOpenTran; MakeData reads its PrdlPrdCode and OpenBal columns.
        /// </summary>
        private System.Data.DataTable dtOpenTran = new System.Data.DataTable();
        /// <summary>
        /// Purchase quantity per product code within the date range; MakeData reads it by column
        /// name (PurcQty) and CalcSaleBLLPL reads it by position (0 and 1).
        /// </summary>
        private System.Data.DataTable dtPurcTran = new System.Data.DataTable();
        /// <summary>
        /// Sale quantity per product code within the date range, read the same two ways as
        /// dtPurcTran by MakeData and CalcSaleBLLPL.
        /// </summary>
        private System.Data.DataTable dtSaleTran = new System.Data.DataTable();
        /// <summary>
        /// Product list: column 0 holds the name, and columns 1, 2 and 3 hold the codes for
        /// ProductMode Q, P and N, as filled by fillDtProdMaster.
        /// </summary>
        private System.Data.DataTable dtProdMast = new System.Data.DataTable();
        private System.Data.DataTable dtPurcRetTran = new System.Data.DataTable();
        private System.Data.DataTable dtSaleRetTran = new System.Data.DataTable();
        /// <summary>
        /// Date range as yyyy/MM/dd text. SHOW sets it, and it is spliced into the ledger queries
        /// and the report rows; it stays empty until SHOW runs.
        /// </summary>
        string StartDate = "";
        string EndDate = "";
        /// <summary>
        /// Converted totals filled by CalcSaleBLLPL. They keep their previous values when that
        /// method isn't called, and ForIns writes them into every report row.
        /// </summary>
        decimal TotSaleBL = 0, TotSaleLPL = 0, TotPurBL = 0, TotPurLPL = 0;

        public frmWrbStockAndSalesAnalysis()
        {
            InitializeComponent();
        }
        //............
        private void frmWrbStockAndSalesAnalysis_Load(object sender, EventArgs e)
        {
            this.Top = 3; this.Left = 65;
            // The product list is loaded once here and reused by every later SHOW, so products
            // added after the form opens appear only after RefreshForm runs again.
            RefreshForm();
            // Starting at the financial-year start makes fillDtOpenTran take its opening-stock
            // branch until the user picks a different From date.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
        }
        //..............................
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con; cmd.CommandType = CommandType.Text;
            // ExecuteNonQuery needs GeneralClass.con to be open already, since nothing here opens
            // it.
            cmd.ExecuteNonQuery();
        }
        //...............
        private void InsUpDeleCall(string SQL1, params object[] Values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con; cmd.CommandType = CommandType.Text;
            // OleDb binds parameters by position, not by name, so the Values must come in the same
            // order as the ? placeholders in SQL1.
            foreach (object Value in Values)
                cmd.Parameters.AddWithValue("?", Value);
            cmd.ExecuteNonQuery();
        }
        //...............
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill opens and closes the connection itself when it finds it closed.
            da.Fill(ds);
            System.Data.DataTable dtSelection = new System.Data.DataTable();
            // Fill names its first table "Table"; the lookup falls back to a case-insensitive
            // match, so "table" returns that result.
            dtSelection = ds.Tables["table"];
            return dtSelection;
        }
        //..................
        #region ICommon Members

        public void RefreshForm()
        {
            // Only the product list is reloaded; the grid and the totals change only through SHOW.
            fillDtProdMaster();
        }
        /// <summary>
        /// SAVE, MODIFY, DELETE and LIST have empty bodies, so those commands have no effect on
        /// this form.
        /// </summary>
        public void SAVE()
        {
        }
        public void MODIFY()
        {
        }
        public void DELETE()
        {
        }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        {
        }
        public void SHOW()
        {
            // The dates must be captured before the fill methods run, because each of them reads
            // StartDate and EndDate. In a custom format the / stands for the current culture's
            // date separator.
            StartDate = dtpBillsFrom.Value.ToString("yyyy/MM/dd");
            EndDate = dtpBillsTo.Value.ToString("yyyy/MM/dd");
            fillDtOpenTran();
            fillDtPurcTran();
            fillDtSaleTran();
            // MakeData needs all three tables from this run and the dtProdMast loaded by
            // RefreshForm.
            MakeData();
        }
        public void PRINT()
        {
            // Opens the report form as another child of the same MDI parent; nothing from this
            // form is passed to it directly.
            RptStockAndSalesStateWRB f = new RptStockAndSalesStateWRB();
            f.MdiParent = this.MdiParent;
            f.Show();
        }
        #endregion

        //..............................................
        private void fillDtProdMaster()
        {
            // distinct collapses products that share a name, so each name appears once even when
            // it has codes in several modes.
            string SQLs = " Select distinct Product from mProduct order by Product ";

            dtProdMast = SelectionQuery(SQLs);

            // Seven unnamed columns are appended after Product; the loop below fills positions 1
            // to 3.
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            dtProdMast.Columns.Add();
            for (int I = 0; I < dtProdMast.Rows.Count; I++)
            {
                // Doubling apostrophes keeps a name that contains one inside the quoted SQL
                // literal.
                string Product = dtProdMast.Rows[I][0].ToString().Replace("'", "''");
                // Each mode's code goes into its own column, so MakeData can fill the Q, P and N
                // columns independently.
                dtProdMast.Rows[I][1] = GeneralClass.FindCode("Select PrdCode from V_ProMas Where Product='" + Product + "' and ProductMode='Q' ", "V_ProMas");
                dtProdMast.Rows[I][2] = GeneralClass.FindCode("Select PrdCode from V_ProMas Where Product='" + Product + "' and ProductMode='P' ", "V_ProMas");
                dtProdMast.Rows[I][3] = GeneralClass.FindCode("Select PrdCode from V_ProMas Where Product='" + Product + "' and ProductMode='N' ", "V_ProMas");
            }
        }
        
        private void fillDtOpenTran()
        {
            string sSQL = "";
            // CompareTo compares down to the tick, so a From date on the same day as FinYrSt but
            // with a different time takes the else branch.
            if (dtpBillsFrom.Value.CompareTo(GeneralClass.FinYrSt) == 0)
            {
                // Opening stock only: quantity from 'Opening Stock' entries, valued at each
                // group's PrdlCost. Grouping by cost and QtyBox can give one code several rows.
                sSQL = " Select PrdlPrdCode,SUM(PrdlPurQty) as OpenBal, PrdlCost * SUM(PrdlPurQty) as OpenValue ";
                sSQL = sSQL + " from tProductLedger join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode where PrdlTranDate <='" + StartDate + "' ";
                sSQL = sSQL + " and PrdlTranType='Opening Stock' and tProductLedger.CompId='" + GeneralClass.CompID + "' group by PrdlPrdCode,PrdlCost,QtyBox order by PrdlPrdCode ";
            }
            else
            {
                // For any other start date, the balance is all purchases minus all sales up to and
                // including StartDate, valued at the average cost; for example, 100 bought and 40
                // sold give an OpenBal of 60.
                sSQL = " Select PrdlPrdCode,(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as OpenBal,AVG(PrdlCost)*(SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as OpenValue ";
                sSQL = sSQL + " from tProductLedger join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode ";
                sSQL = sSQL + " where PrdlTranDate <='" + StartDate + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' group by PrdlPrdCode order by PrdlPrdCode ";
            }
            dtOpenTran = SelectionQuery(sSQL);
         }
        
        //......................
        private void fillDtPurcTran()
        {
            string sSQL = "";

            // Purchases inside the inclusive range, excluding opening stock and sale returns.
            // Grouping by PurcRate and QtyBox can split one code into several rows, and
            // CalcSaleBLLPL counts each of them.
            sSQL = " Select PrdlPrdCode,(SUM(PrdlPurQty)) as PurcQty , PurcRate * SUM(PrdlPurQty) as PurcValue from tProductLedger join mProduct ";
            sSQL = sSQL + " on tProductLedger.PrdlPrdCode=mProduct.PrdCode where PrdlTranDate >='" + StartDate + "' and PrdlTranDate <='" + EndDate + "' and ";
            sSQL = sSQL + " tProductLedger.CompId='" + GeneralClass.CompID + "' and PrdlTranType Not In('Opening Stock','Sale Return')  ";
            sSQL = sSQL + " group by PrdlPrdCode,PurcRate,QtyBox order by PrdlPrdCode ";

            dtPurcTran = SelectionQuery(sSQL);
         }
        //......................
        private void fillDtSaleTran()
        {
            // Sales inside the inclusive range, excluding purchase returns. The query groups by
            // SaleRate, so a code sold at two rates gives two rows.
            string sSQL = " Select PrdlPrdCode,SUM(PrdlSaleQty) as SaleQty , SaleRate * SUM(PrdlSaleQty) as SaleValue from tProductLedger join mProduct ";
            sSQL = sSQL + " on tProductLedger.PrdlPrdCode=mProduct.PrdCode where PrdlTranDate >='" + StartDate + "' and PrdlTranDate <='" + EndDate + "' ";
            sSQL = sSQL + " and PrdlTranType!='Purchase Return' and tProductLedger.CompId='" + GeneralClass.CompID + "' group by PrdlPrdCode,SaleRate order by PrdlPrdCode ";
            dtSaleTran = SelectionQuery(sSQL);
        }
        //.....................
        private void MakeData()
        {
            try
            {
                
                // Fourteen columns: serial, product name, then opening, purchase, sale and
                // closing, each split by the Q, P and N codes.
                System.Data.DataTable dtData = new System.Data.DataTable();
                dtData.Columns.Add("Sr", typeof(int));
                dtData.Columns.Add("Product", typeof(string));
                dtData.Columns.Add("Open-Q", typeof(decimal));
                dtData.Columns.Add("Open-P", typeof(decimal));
                dtData.Columns.Add("Open-N", typeof(decimal));
                dtData.Columns.Add("Purc-Q", typeof(decimal));
                dtData.Columns.Add("Purc-P", typeof(decimal));
                dtData.Columns.Add("Purc-N", typeof(decimal));
                dtData.Columns.Add("Sale-Q", typeof(decimal));
                dtData.Columns.Add("Sale-P", typeof(decimal));
                dtData.Columns.Add("Sale-N", typeof(decimal));
                dtData.Columns.Add("Close-Q", typeof(decimal));
                dtData.Columns.Add("Close-P", typeof(decimal));
                dtData.Columns.Add("Close-N", typeof(decimal));

                foreach (DataRow row in dtProdMast.Rows)
                {
                    // Each query matches ledger rows against one of the product's three codes and
                    // rounds the quantity to two places. They are lazy and run only in the foreach
                    // loops below.
                    var foropenq = from r in dtOpenTran.AsEnumerable()
                                   where r.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(1).ToString()
                                   select new { OpenQ = Math.Round(r.Field<decimal>("OpenBal"), 2) };
                    var foropenp = from rp in dtOpenTran.AsEnumerable()
                                   where rp.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(2).ToString()
                                   select new { OpenP = Math.Round(rp.Field<decimal>("OpenBal"), 2) };
                    var foropenn = from rn in dtOpenTran.AsEnumerable()
                                   where rn.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(3).ToString()
                                   select new { OpenN = Math.Round(rn.Field<decimal>("OpenBal"), 2) };
                    var forpurcq = from r1 in dtPurcTran.AsEnumerable()
                                   where r1.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(1).ToString()
                                   select new { PurcQ = Math.Round(r1.Field<decimal>("PurcQty"), 2) };
                    var forpurcp = from rp1 in dtPurcTran.AsEnumerable()
                                   where rp1.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(2).ToString()
                                   select new { PurcP = Math.Round(rp1.Field<decimal>("PurcQty"), 2) };
                    var forpurcn = from rn1 in dtPurcTran.AsEnumerable()
                                   where rn1.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(3).ToString()
                                   select new { PurcN = Math.Round(rn1.Field<decimal>("PurcQty"), 2) };
                    var forsaleq = from r2 in dtSaleTran.AsEnumerable()
                                   where r2.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(1).ToString()
                                   select new { SaleQ = Math.Round(r2.Field<decimal>("SaleQty"), 2) };
                    var forsalep = from rP2 in dtSaleTran.AsEnumerable()
                                   where rP2.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(2).ToString()
                                   select new { SaleP = Math.Round(rP2.Field<decimal>("SaleQty"), 2) };
                    var forsalen = from rn2 in dtSaleTran.AsEnumerable()
                                   where rn2.Field<string>("PrdlPrdCode") == row.ItemArray.GetValue(3).ToString()
                                   select new { SaleN = Math.Round(rn2.Field<decimal>("SaleQty"), 2) };


                    //.................... data in dtData

                    DataRow rowData = dtData.NewRow();
                    // Count is read before the row is added, so the serials run 1, 2, 3 in product
                    // order.
                    rowData[0] = dtData.Rows.Count + 1;
                    rowData[1] = row.ItemArray.GetValue(0).ToString();

                    // When several ledger rows match, each pass overwrites the cell, so only the
                    // last match stays. decimal.CompareTo(null) returns a positive value, so the
                    // rounded quantity is what gets stored, and the decimal column converts the
                    // string.
                    foreach (var openQ in foropenq)
                    {
                        if (openQ.OpenQ.CompareTo(null) == 0)
                            rowData[2] = "0";
                        else
                            rowData[2] = openQ.OpenQ.ToString();
                    }
                    foreach (var openP in foropenp)
                    {
                        if (openP.OpenP.CompareTo(null) == 0)
                            rowData[3] = "0";
                        else
                            rowData[3] = openP.OpenP.ToString();
                    }
                    foreach (var openN in foropenn)
                    {
                        if (openN.OpenN.CompareTo(null) == 0)
                            rowData[4] = "0";
                        else
                            rowData[4] = openN.OpenN.ToString();
                    }

                    foreach (var purcQ in forpurcq)
                    {
                        if (purcQ.PurcQ.CompareTo(null) == 0)
                            rowData[5] = "0";
                        else
                            rowData[5] = purcQ.PurcQ.ToString();
                    }
                    foreach (var purcP in forpurcp)
                    {
                        if (purcP.PurcP.CompareTo(null) == 0)
                            rowData[6] = "0";
                        else
                            rowData[6] = purcP.PurcP.ToString();
                    }
                    foreach (var purcN in forpurcn)
                    {
                        if (purcN.PurcN.CompareTo(null) == 0)
                            rowData[7] = "0";
                        else
                            rowData[7] = purcN.PurcN.ToString();
                    }

                    foreach (var saleQ in forsaleq)
                    {
                        if (saleQ.SaleQ.CompareTo(null) == 0)
                            rowData[8] = "0";
                        else
                            rowData[8] = saleQ.SaleQ.ToString();
                    }
                    foreach (var saleP in forsalep)
                    {
                        if (saleP.SaleP.CompareTo(null) == 0)
                            rowData[9] = "0";
                        else
                            rowData[9] = saleP.SaleP.ToString();
                    }
                    foreach (var saleN in forsalen)
                    {
                        if (saleN.SaleN.CompareTo(null) == 0)
                            rowData[10] = "0";
                        else
                            rowData[10] = saleN.SaleN.ToString();
                    }

                    // Columns with no matching ledger row are still DBNull at this point; setting
                    // them to 0 lets the closing sums below convert every cell.
                    if (rowData[2] is System.DBNull)
                        rowData[2] = "0";
                    if (rowData[3] is System.DBNull)
                        rowData[3] = "0";
                    if (rowData[4] is System.DBNull)
                        rowData[4] = "0";
                    if (rowData[5] is System.DBNull)
                        rowData[5] = "0";
                    if (rowData[6] is System.DBNull)
                        rowData[6] = "0";
                    if (rowData[7] is System.DBNull)
                        rowData[7] = "0";
                    if (rowData[8] is System.DBNull)
                        rowData[8] = "0";
                    if (rowData[9] is System.DBNull)
                        rowData[9] = "0";
                    if (rowData[10] is System.DBNull)
                        rowData[10] = "0";
                    
                    // Closing = opening + purchase - sale for each mode; for example, 10 + 5 - 3
                    // gives 12 in Close-Q.
                    rowData[11] = (Math.Round(Convert.ToDecimal(rowData[2]) + Convert.ToDecimal(rowData[5]) - Convert.ToDecimal(rowData[8]),2)).ToString();
                    rowData[12] = (Math.Round(Convert.ToDecimal(rowData[3]) + Convert.ToDecimal(rowData[6]) - Convert.ToDecimal(rowData[9]),2)).ToString();
                    rowData[13] = (Math.Round(Convert.ToDecimal(rowData[4]) + Convert.ToDecimal(rowData[7]) - Convert.ToDecimal(rowData[10]),2)).ToString();
                    dtData.Rows.Add(rowData);
                }
                for (int j = dgvDetail.Rows.Count - 2; j > 0; j--)
                {
                    dgvDetail.Rows.RemoveAt(j);
                }

                // Binding gives the grid dtData's fourteen columns, which the width and alignment
                // settings below address by position.
                dgvDetail.DataSource = dtData;
                //...... For Calc Beer Liquor Totals
                if (GeneralClass.CompType == "WRB")
                {

                    // Totals are computed only for WRB companies and are stored rounded to two
                    // places, so ForIns writes the same rounded values the text boxes show.
                    CalcSaleBLLPL();
                    TotSaleBL = Math.Round(TotSaleBL, 2);
                    txtTotalBL.Text = TotSaleBL.ToString();
                    TotSaleLPL = Math.Round(TotSaleLPL, 2);
                    txtTotalLPL.Text = TotSaleLPL.ToString();
                    TotPurBL = Math.Round(TotPurBL, 2);
                    txtTotalPurBL.Text = TotPurBL.ToString();
                    TotPurLPL = Math.Round(TotPurLPL, 2);
                    txTotalPurLPL.Text = TotPurLPL.ToString();
                }
                // ForIns runs after binding because it reads the rows back from dgvDetail, not
                // from dtData.
                ForIns();
            }
            catch (Exception eq)
            { MessageBox.Show("ERROR " + eq.Message); }

            // The indexes here assume the fourteen-column layout taken from dtData.
            dgvDetail.Columns[0].Width = 30;
            dgvDetail.Columns[1].Width = 300;
            dgvDetail.Columns[2].Width = 70;
            dgvDetail.Columns[3].Width = 70;
            dgvDetail.Columns[4].Width = 70;
            dgvDetail.Columns[5].Width = 70;
            dgvDetail.Columns[6].Width = 70;
            dgvDetail.Columns[7].Width = 70;
            dgvDetail.Columns[8].Width = 70;
            dgvDetail.Columns[9].Width = 70;
            dgvDetail.Columns[10].Width = 70;
            dgvDetail.Columns[11].Width = 70;
            dgvDetail.Columns[12].Width = 70;
            dgvDetail.Columns[13].Width = 70;

            //.............
            dgvDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
 
            // Freezing the product column keeps it and the serial column to its left in view when
            // the grid scrolls sideways.
            dgvDetail.Columns[1].Frozen = true;
        }
        public void ForIns()
        {
            try
            {
                // The whole table is cleared, for every CompId, before this run's rows are
                // written.
                InsUpDeleCall("Delete from rStsSalesStateWrb");
                for (int I = 0; I < dgvDetail.Rows.Count; I++)
                {
                    // The insert names no columns, so the 21 values must follow the table's column
                    // order: CompId, serial, product, the twelve quantity cells 2 to 13, sale BL
                    // and LPL totals, StartDate, EndDate, then purchase BL and LPL totals.
                    string SQL = "Insert into rStsSalesStateWrb values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // The serial is rebuilt from the loop index rather than read from cell 0, and
                    // the totals and dates repeat on every row.
                    InsUpDeleCall(SQL, Convert.ToString(GeneralClass.CompID), (I + 1).ToString(),
                        dgvDetail.Rows[I].Cells[1].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[2].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[3].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[4].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[5].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[6].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[7].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[8].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[9].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[10].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[11].Value.ToString().Trim(),
                        dgvDetail.Rows[I].Cells[12].Value.ToString().Trim(), dgvDetail.Rows[I].Cells[13].Value.ToString().Trim(),
                        TotSaleBL.ToString(), TotSaleLPL.ToString(), StartDate, EndDate, TotPurBL.ToString(), TotPurLPL.ToString());
                }

            }
            catch (Exception)
            {}
        }
        private void CalcSaleBLLPL()
        {
            // Resetting first keeps repeated SHOW calls from adding onto the previous totals.
            TotSaleBL = 0; TotSaleLPL = 0;    TotPurBL = 0; TotPurLPL = 0;
            int I = 0;
            decimal BLLPL, QtyPerBox;
            string Catg;
            decimal Amt;
            //.................. Sale Tarn
            for (I = 0; I < dtSaleTran.Rows.Count;I++)
            {
                BLLPL = Convert.ToDecimal(GeneralClass.FindCode("Select BLLPL from mProduct where PrdCode='" + dtSaleTran.Rows[I][0].ToString() + "' ", "mProduct"));
                QtyPerBox = Convert.ToDecimal(GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + dtSaleTran.Rows[I][0].ToString() + "' ", "mProduct"));
                Catg = GeneralClass.FindCode("Select Category from V_ProMas where PrdCode='" + dtSaleTran.Rows[I][0].ToString() + "' ", "V_ProMas");
                // The quantity is turned into boxes and scaled by BLLPL; for example, 24 units
                // with QtyBox 12 and BLLPL 7.8 give 15.6. A QtyBox of 0 throws
                // DivideByZeroException, which MakeData's catch reports.
                Amt = (Convert.ToDecimal(dtSaleTran.Rows[I][1]) / QtyPerBox) * BLLPL;
                // Only a Category equal to BEER counts toward BL. Every other category, including
                // an empty one, goes to LPL.
                if (Catg.CompareTo("BEER") == 0)
                    TotSaleBL = TotSaleBL + Amt;
                else
                    TotSaleLPL = TotSaleLPL + Amt;
            }
            I = 0;
            //.................... Purc Tran
            for (I = 0; I < dtPurcTran.Rows.Count; I++)
            {
                // Same conversion for purchases, feeding TotPurBL and TotPurLPL instead.
                BLLPL = Convert.ToDecimal(GeneralClass.FindCode("Select BLLPL from mProduct where PrdCode='" + dtPurcTran.Rows[I][0].ToString() + "' ", "mProduct"));
                QtyPerBox = Convert.ToDecimal(GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + dtPurcTran.Rows[I][0].ToString() + "' ", "mProduct"));
                Catg = GeneralClass.FindCode("Select Category from V_ProMas where PrdCode='" + dtPurcTran.Rows[I][0].ToString() + "' ", "V_ProMas");
                Amt = (Convert.ToDecimal(dtPurcTran.Rows[I][1]) / QtyPerBox) * BLLPL;
                if (Catg.CompareTo("BEER") == 0)
                    TotPurBL = TotPurBL + Amt;
                else
                    TotPurLPL = TotPurLPL + Amt;
            }
        }
        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            // Only a warning: the value is kept, and SHOW still uses it.
            if (dtpBillsFrom.Value<GeneralClass.FinYrSt)
                MessageBox.Show("Please Check Date ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            // Same warning, for a To date after the financial-year end.
            if(dtpBillsTo.Value>GeneralClass.FinyrEnd)
                MessageBox.Show("Please Check Date ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }
    }
}
