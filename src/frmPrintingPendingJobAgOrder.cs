/*
 * Lists sale-order lines whose job-card quantity has not yet reached the ordered quantity, shows
 * them in a grid and stores them in rPrnPendingJob. On load, the date range is set from the
 * financial year and the party and category lists are filled. The party rows loaded at that point
 * stay in dtParty, and the calculation later uses them to turn the chosen party name into a ledger
 * code. SHOW lays out the grid, fills it and then rewrites the table, and each step relies on the
 * one before. Pressing Enter moves through the filters from party to category to the two dates and
 * then triggers SHOW, and typing in the grid searches the current column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPrintingPendingJobAgOrder : Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared buffer for every query string. Each method overwrites it before use, so whatever
        /// it holds between calls has no meaning.
        /// </summary>
        string SQL = string.Empty;
        string CodeParty = "";

        /// <summary>
        /// Filled by fillCombos and read by ProcessData, both to find a ledger code and to list
        /// ledgers, so fillCombos must run before SHOW.
        /// </summary>
        DataTable dtParty = null;
        DataTable dtCategory = null;
        /// <summary>
        /// Prefix typed so far for the grid search. It is cleared whenever the current cell moves.
        /// </summary>
        string searchvalue = "";

       
        public frmPrintingPendingJobAgOrder()
        {
            InitializeComponent();
        }

        private void frmPrintingPendingJobAgOrder_Load(object sender, EventArgs e)
        {
            // The range runs from the start of the financial year to today, capped at the year
            // end. If the year ended before today, To shows the year-end date.
            dtpFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now > GeneralClass.FinyrEnd)
                dtpTo.Value = GeneralClass.FinyrEnd;
            else
                dtpTo.Value = DateTime.Now;

            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        #region FillComboBox
        private void fillCombos()
        {
            // The inner join with tSaleOrder lists only parties that have at least one sale order,
            // and it gives one row per order. A party therefore appears once per order. The names
            // are deduplicated below, but dtParty keeps every row.
            SQL = " Select LdgCode, Party, Place from V_ParMas Join tSaleOrder on tSaleOrder.SoLdgCode=V_ParMas.LdgCode Order By Party ";
            dtParty = GeneralClass.SelectionQuery(SQL);
            cbParty.Items.Clear();
            // "All" sits at index 0, so ProcessData's SelectedIndex > 0 means a real entry was
            // chosen. An index of -1, meaning nothing is chosen, is also treated as All.
            cbParty.Items.Add("All");
            int i = 0;
            // Distinct keeps each name's first appearance, so the list stays in the query's Party
            // order.
            List<string> dt = dtParty.AsEnumerable().Select(d => d["Party"].ToString()).Distinct().ToList();
            while (i < dt.Count)
            {
                cbParty.Items.Add(dt[i].ToString());
                i++;
            }

            SQL = " Select CatCode, Category from mCategory Order By Category ";
            dtCategory = GeneralClass.SelectionQuery(SQL);
            cbCategory.Items.Clear();
            cbCategory.Items.Add("All");
            i = 0;
            while (i < dtCategory.Rows.Count)
            {
                // Column 1 is Category. CatCode is not kept in the combo, so the later filter
                // matches on the category text.
                cbCategory.Items.Add(dtCategory.Rows[i][1].ToString());
                i++;
            }
        }
        #endregion

        # region GridSetting
        private void GridSetting()
        {
            // Columns are rebuilt on every SHOW. Their order fixes the cell indexes 0 to 8 that
            // ProcessData writes and InsData reads, so adding or moving a column means updating
            // both.
            dgv1.Rows.Clear();
            dgv1.Columns.Clear();

            dgv1.Columns.Add("Sr", "Sr");
            dgv1.Columns.Add("Category", "CATEG.");   

            dgv1.Columns.Add("OrderDate", "DATE");       
            dgv1.Columns.Add("Party", "PARTY");  
            dgv1.Columns.Add("OrderNo", "ORDER NO");     
            dgv1.Columns.Add("Product", "PRODUCT DESCRIPTION");
            dgv1.Columns.Add("OrderQty", "ORD.QTY");
            dgv1.Columns.Add("PartyCode", "Party Code");
            dgv1.Columns.Add("ProdCode", "Prod.Code");



            dgv1.Columns["Sr"].Width =30;
            dgv1.Columns["Category"].Width = 80;
            dgv1.Columns["OrderDate"].Width = 75;
            dgv1.Columns["Party"].Width = 332;
            dgv1.Columns["OrderNo"].Width = 130;   
            dgv1.Columns["Product"].Width = 285;
            dgv1.Columns["OrderQty"].Width = 85;      

            dgv1.Columns["Sr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns["OrderQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            // These hidden columns carry the ledger code and product code that InsData stores.
            dgv1.Columns["PartyCode"].Visible = false;
            dgv1.Columns["ProdCode"].Visible = false;
            
        }        
        #endregion

        #region Processing
        private void ProcessData()
        {
            DataTable dtOrder, dtJob, dtDespatch, dtSales;
            // Index of the next grid row. GridSetting leaves the grid empty, so the row just added
            // by Rows.Add is always at RwNo.
            int RwNo = 0;

            // OrderQty adds free quantity to sold quantity, so SoQty 90 with SoFree 10 gives 100.
            // Only lines with SoPQty above zero, for the current company and with order dates
            // inside the picker range, are read. The rows are sorted by date, then order number,
            // then product.
            SQL = " Select tSaleOrderDetail.SoOrderNo as OrderNo, SoOrderDate, SoPONo, Party, LdgCode ,SoPrdCode, CompanyMkt, " +
                  " Product, PackSize, V_ProMas.Category as Category,  SoQty+SoFree as OrderQty, SoMfgPQty, SoPQty as PendingQty " +
                  " from tSaleOrderDetail Join tSaleOrder on  tSaleOrderDetail.SoOrderNo=tSaleOrder.SoOrderNo " +
                  " Join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode " +
                  " Join mLedger on  tSaleOrder.SoLdgCode=mLedger.LdgCode " +
                  " Where SoPQty > 0 and tSaleOrder.CompId='" + GeneralClass.CompID + "' and " +
                  " SoOrderDate Between '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " Order By SoOrderDate, tSaleOrderDetail.SoOrderNo, Product ";
            dtOrder = GeneralClass.SelectionQuery(SQL);

            // Job cards are read for the whole company with no date filter, so a job card raised
            // on any date counts against its order.
            SQL = " Select SoOrderNo, JcNo, JcPrdCode, JcQuantity " +
                  " from tPrnJobCardDetails Where CompId='" + GeneralClass.CompID + "' ";
            dtJob = GeneralClass.SelectionQuery(SQL);

            SQL = " Select tPrnFinishTransfer.FgtNo as FgtNo, FgtDate, JcNo , " +
                  " FgtPrdCode, FgtTransferQty, FgtRejectQty, FgtProcessLossQty " +
                  " from tPrnFinishTransferDetails " +
                  " Join tPrnFinishTransfer on tPrnFinishTransferDetails.FgtNo=tPrnFinishTransfer.FgtNo " +
                  " Where tPrnFinishTransfer.CompId='" + GeneralClass.CompID + "' ";
            dtDespatch = GeneralClass.SelectionQuery(SQL);

            SQL = " Select SalInvoiceNo, SalOrderNo, SalPrdCode, SalQty+SalFree as Qty from tSaleDetail Where CompID='" + GeneralClass.CompID + "' ";
            dtSales = GeneralClass.SelectionQuery(SQL);

            if (cbParty.SelectedIndex > 0)
            {
                // Maps the chosen name back to a ledger code. If two ledgers share a name, First
                // takes the earlier row in dtParty.
                CodeParty = dtParty.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).First();

                // Orders of that ledger come out in dtOrder's order, which is by order date and
                // then order number.
                List<string> myord = dtOrder.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["OrderNo"].ToString()).Distinct().ToList();
                Array.ForEach(myord.ToArray(), Ord =>
                {                                               
                    List<string> myprd = new List<string>();
                    // The category filter compares the V_ProMas category text with the combo text.
                    // An order with no product in the chosen category gives an empty list and adds
                    // no rows.
                    if (cbCategory.SelectedIndex > 0)
                        myprd = dtOrder.AsEnumerable().Where(r => (r["OrderNo"].ToString() == Ord && (r["Category"].ToString() == cbCategory.Text))).Select(d => d["SoPrdCode"].ToString()).Distinct().ToList();
                    else
                        myprd = dtOrder.AsEnumerable().Where(r => (r["OrderNo"].ToString() == Ord)).Select(d => d["SoPrdCode"].ToString()).Distinct().ToList();


                    Array.ForEach(myprd.ToArray(), Prd =>
                    {
                        double Desp = 0;
                        DataRow dr;
                        try
                        {
                            // Sums job-card quantity over every job card for this order and
                            // product, and no match gives 0. Single throws when the order holds
                            // the product on more than one line, and the catch then handles it.
                            Desp = dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["JcQuantity"])).Sum();
                            dr = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).Single();
                            // Example: an OrderQty of 100 against job cards of 30 and 50 gives
                            // Desp 80, so the row shows 20 pending. Job cards totalling 100 or
                            // more add no row.
                            if (Desp < Convert.ToDouble(dr["OrderQty"]))
                            {
                                dgv1.Rows.Add();
                                dgv1.Rows[RwNo].Cells[0].Value = (RwNo + 1).ToString();
                                dgv1.Rows[RwNo].Cells[1].Value = dr["Category"].ToString();
                                // InsData parses this text back with Convert.ToDateTime under the
                                // current culture, so changing this format changes what is stored.
                                dgv1.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["SoOrderDate"]).ToString("dd/MM/yyy");
                                dgv1.Rows[RwNo].Cells[3].Value = dr["Party"].ToString();
                                // The order column shows the order number followed by the PO
                                // number in brackets, and InsData stores this combined text.
                                dgv1.Rows[RwNo].Cells[4].Value = Ord.ToString() + " (" + dr["SoPONo"].ToString() + ")";
                                dgv1.Rows[RwNo].Cells[5].Value = dr["Product"].ToString() + " - " + dr["PackSize"].ToString();
                                // Stored here as a double, while the catch path stores text.
                                // InsData writes either form straight into the SQL as a bare
                                // number.
                                dgv1.Rows[RwNo].Cells[6].Value = Convert.ToDouble(dr["OrderQty"]) - Desp;
                                // The ledger code found above, the same for every row in this
                                // branch.
                                dgv1.Rows[RwNo].Cells[7].Value = CodeParty;
                                dgv1.Rows[RwNo].Cells[8].Value = Prd;
                                RwNo += 1;
                            }
                        }
                        catch (Exception ex)
                        {
                            // This path adds the row without comparing against job cards. The
                            // quantity goes in as text of the full OrderQty. The lookup below
                            // takes the first matching row, so duplicate product lines in an
                            // order still give one row.
                            Desp = 0;
                            dgv1.Rows.Add();
                            dr = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).First();
                            dgv1.Rows[RwNo].Cells[0].Value = (RwNo + 1).ToString();
                            dgv1.Rows[RwNo].Cells[1].Value = dr["Category"].ToString();
                            dgv1.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["SoOrderDate"]).ToString("dd/MM/yyy");
                            dgv1.Rows[RwNo].Cells[3].Value = dr["Party"].ToString();
                            dgv1.Rows[RwNo].Cells[4].Value = Ord.ToString() + " (" + dr["SoPONo"].ToString() + ")";
                            dgv1.Rows[RwNo].Cells[5].Value = dr["Product"].ToString() + " - " + dr["PackSize"].ToString();
                            dgv1.Rows[RwNo].Cells[6].Value = dr["OrderQty"].ToString();
                            dgv1.Rows[RwNo].Cells[7].Value = CodeParty;
                            dgv1.Rows[RwNo].Cells[8].Value = Prd;
                            RwNo += 1;
                        }

                    });

                });
            }
            else
            {
                RwNo = 0;               
                // Walks every ledger that has a sale order, in party-name order. Rows are
                // therefore grouped by party rather than sorted by date overall, though orders
                // within one party keep date order.
                List<string> myord = dtParty.AsEnumerable().Select(d => d["LdgCode"].ToString()).Distinct().ToList();

                Array.ForEach(myord.ToArray(), Ldg =>
                {
                    // A ledger whose orders fall outside the date range, or have nothing pending,
                    // gives an empty list and adds no rows.
                    List<string> myordd = dtOrder.AsEnumerable().Where(r => r["LdgCode"].ToString() == Ldg).Select(d => d["OrderNo"].ToString()).Distinct().ToList();

                    Array.ForEach(myordd.ToArray(), Ord =>
                    {
                        List<string> myprd = new List<string>();
                        if (cbCategory.SelectedIndex > 0)
                            myprd = dtOrder.AsEnumerable().Where(r => (r["OrderNo"].ToString() == Ord && (r["Category"].ToString() == cbCategory.Text))).Select(d => d["SoPrdCode"].ToString()).Distinct().ToList();
                        else
                            myprd = dtOrder.AsEnumerable().Where(r => (r["OrderNo"].ToString() == Ord)).Select(d => d["SoPrdCode"].ToString()).Distinct().ToList();

                        Array.ForEach(myprd.ToArray(), Prd =>
                        {
                            double Desp = 0;
                            DataRow dr;
                            try
                            {
                                // Same job-card total and Single lookup as in the single-party
                                // branch. A duplicate product line again falls through to the
                                // catch.
                                Desp = dtJob.AsEnumerable().Where(r => r["SoOrderNo"].ToString() == Ord && r["JcPrdCode"].ToString() == Prd).Select(d => Convert.ToDouble(d["JcQuantity"])).Sum();
                                dr = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).Single();
                                if (Desp < Convert.ToDouble(dr["OrderQty"]))
                                {

                                    dgv1.Rows.Add();
                                    dgv1.Rows[RwNo].Cells[0].Value = (RwNo + 1).ToString();
                                    dgv1.Rows[RwNo].Cells[1].Value = dr["Category"].ToString();
                                    dgv1.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["SoOrderDate"]).ToString("dd/MM/yyy");
                                    dgv1.Rows[RwNo].Cells[3].Value = dr["Party"].ToString();
                                    dgv1.Rows[RwNo].Cells[4].Value = Ord.ToString() + " (" + dr["SoPONo"].ToString() + ")";
                                    dgv1.Rows[RwNo].Cells[5].Value = dr["Product"].ToString() + " - " + dr["PackSize"].ToString();
                                    dgv1.Rows[RwNo].Cells[6].Value = Convert.ToDouble(dr["OrderQty"]) - Desp;
                                    // This branch stores the ledger of the current loop pass, not
                                    // CodeParty.
                                    dgv1.Rows[RwNo].Cells[7].Value = Ldg; 
                                    dgv1.Rows[RwNo].Cells[8].Value = Prd;
                                    RwNo += 1;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Same fallback as in the single-party branch: the full order
                                // quantity goes in as text, and the loop's ledger code is kept.
                                Desp = 0;
                                dgv1.Rows.Add();
                                dr = dtOrder.AsEnumerable().Where(r => r["OrderNo"].ToString() == Ord && r["SoPrdCode"].ToString() == Prd).First();
                                dgv1.Rows[RwNo].Cells[0].Value = (RwNo + 1).ToString();
                                dgv1.Rows[RwNo].Cells[1].Value = dr["Category"].ToString();
                                dgv1.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["SoOrderDate"]).ToString("dd/MM/yyy");
                                dgv1.Rows[RwNo].Cells[3].Value = dr["Party"].ToString();
                                dgv1.Rows[RwNo].Cells[4].Value = Ord.ToString() + " (" + dr["SoPONo"].ToString() + ")";
                                dgv1.Rows[RwNo].Cells[5].Value = dr["Product"].ToString() + " - " + dr["PackSize"].ToString();
                                dgv1.Rows[RwNo].Cells[6].Value = dr["OrderQty"].ToString();
                                dgv1.Rows[RwNo].Cells[7].Value = Ldg;
                                dgv1.Rows[RwNo].Cells[8].Value = Prd;
                                RwNo += 1;
                            }

                        });

                    });
                });
            

            }
        }

        #endregion
        
        #region InsertData
        private void InsData()
        {
            // Removes every earlier row for the company, whatever its financial year or range, so
            // the table holds only the latest SHOW's result.
            SQL = " Delete from rPrnPendingJob Where CompID='" + GeneralClass.CompID + "' ";
            GeneralClass.InsUpDeleCall(SQL);

            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                // The Values list has no column names, so its order must match the table's:
                // company, financial year, from, to, serial, party code, product code, order text,
                // order date, pending quantity. Quotes are doubled to stay inside SQL literals,
                // and the serial i+1 matches the Sr column.
                SQL = " Insert Into rPrnPendingJob Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "',  " +
                      " '" + dtpFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpTo.Value.ToString("yyyy-MM-dd") + "', " + (i + 1) + ",  " +
                      " '" + dgv1.Rows[i].Cells[7].Value.ToString().Replace("'", "''") + "', '" + dgv1.Rows[i].Cells[8].Value.ToString().Replace("'", "''") + "',  " +
                      " '" + dgv1.Rows[i].Cells[4].Value.ToString().Replace("'", "''") + "', '" + Convert.ToDateTime(dgv1.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd") + "',   " +
                      " " + dgv1.Rows[i].Cells[6].Value + ") ";
                GeneralClass.InsUpDeleCall(SQL);
            }
        }
        #endregion

        #region Common Functions
        public void RefreshForm()
        {
            // Reloads only the two combo lists and dtParty. The grid and rPrnPendingJob are left
            // as they were.
            fillCombos();
        }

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

        /// <summary>
        /// The order matters. GridSetting empties the grid and sets the columns that ProcessData
        /// indexes, and InsData reads the grid that ProcessData filled.
        /// </summary>
        public void SHOW()
        {
            GridSetting();
            ProcessData();
            InsData();
        }

        public void PRINT()
        {
            // Sets the shared report type, then opens the report as a child of the same MDI
            // parent. It does not run SHOW itself.
            GeneralClass.RepStockInHandType = "PendingJobAgOrder";
            RptStockInHandBatch rpt = new RptStockInHandBatch();
            rpt.MdiParent = this.MdiParent;
            rpt.Show();
        }
        #endregion      

        #region Events
        /// <summary>
        /// Enter here runs SHOW. The other key handlers move focus in turn from party to category
        /// to From to To.
        /// </summary>
        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SHOW();
            }
        }

        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }

        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpFrom.Focus();
        }

        private void dtpFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpTo.Focus();
        }

        private void dgv1_CurrentCellChanged(object sender, EventArgs e)
        {
            // A new cell starts the search from scratch.
            searchvalue = "";
        }

        /// <summary>
        /// Incremental search: each key is appended to searchvalue, so typing 'a' then 'b' searches
        /// for "ab". The first row whose text in the current column starts with that prefix,
        /// ignoring case, is selected and scrolled to the top. Any exception raised during the scan
        /// is shown in a message box rather than passed on.
        /// </summary>
        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The grid switches to full-row selection on the first key press, so the whole
                // matching row is highlighted.
                dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow row in dgv1.Rows)
                {
                    if (row.Cells[dgv1.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgv1.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
