/*
 * Builds a stock report of purchase, sale and balance quantities per challan (batch number) from
 * tProductLedger rows, in one of two layouts chosen in cbType. Picking the type, then a category
 * (category mode only), then leaving cbBatch or dtpBillsTo drives the flow: fillCategories, then
 * fillBatches, then SHOW, which runs Process or ProcessDateWise. fillBatches stores dtBatches and
 * batch in fields, and Process reads both later, so batches must be filled before a category-wise
 * report is shown. All queries go through SelectionQuery, which binds values as positional OleDb
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmBatchWisePurcSaleReportShoes : Form, ICommon
    {
        public frmBatchWisePurcSaleReportShoes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared query text; each method overwrites it before running its own query, so it holds
        /// no state between calls.
        /// </summary>
        string SQL = string.Empty;
        string CatCode = string.Empty;
        /// <summary>
        /// Ledger rows for the challan being processed; Process reloads it once per challan.
        /// </summary>
        DataTable dtProd = new DataTable();
        /// <summary>
        /// Product code and batch number pairs loaded by fillBatches; Process uses them to find
        /// which products belong to a challan.
        /// </summary>
        DataTable dtBatches = new DataTable();
        /// <summary>
        /// Distinct batch numbers from the last fillBatches call, without the "All" entry; Process
        /// walks this list when "All" is selected.
        /// </summary>
        List<string> batch = new List<string>();

        private void frmBatchWisePurcSaleReportShoes_Load(object sender, EventArgs e)
        {
            this.Top = 4;
            this.Left = 65;
            RefreshForm();
            // Runs after RefreshForm so the start date always opens at GeneralClass.FinYrSt, not
            // the value set in the designer.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
        }

        /// <summary>
        /// Catches shortcut keys before the focused control sees them; returning true marks the key
        /// as handled, and any other key goes to the base class as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    // Ctrl+H rebuilds the report with the current selections.
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }
        /// <summary>
        /// Each value is turned into a string and added in order as an unnamed "?" parameter, so
        /// values must be passed in the same order as the placeholders in the SQL. The result is
        /// the table Fill creates for the first result set, found here by name.
        /// </summary>
        private DataTable SelectionQuery(string SQL, params object[] values)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand(SQL, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", Convert.ToString(value));
            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter(cmd);
            System.Data.DataSet ds = new System.Data.DataSet();
            da.Fill(ds);
            DataTable Table = new DataTable();
            Table = ds.Tables["table"];
            return Table;
        }
        private void fillCategories()
        {

            SQL = "Select Category from mCategory order by Category";
            DataTable Table = SelectionQuery(SQL);
            // Plain string list, so cbCategory shows category names and its Text is the name
            // passed to fillBatches.
            List<string> category = Table.AsEnumerable().Select(p => p["Category"].ToString()).ToList();
            cbCategory.DataSource = category;
        }

        private void fillBatches()
        {
            // In category mode "All" is added first, so SelectedIndex 0 means all challans to
            // Process; in date mode there is no "All" entry and index 0 is a real challan.
            List<string> batches = new List<string>();
            if (cbType.SelectedIndex == 0)
            {
                //Get Category code
                CatCode = GeneralClass.FindCode("Select CatCode from mCategory where Category='" + cbCategory.Text.Replace("'", "''") + "' ", "mCategory");
                SQL = @" Select PrdlPrdCode, PrdlBatchNo from tProductLedger join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode 
                        Where CatCode=? and tProductLedger.CompId=? 
                        order by PrdlBatchNo ";
                batches.Add("All");
                dtBatches = SelectionQuery(SQL, CatCode, GeneralClass.CompID);
            }
            else
            {
                SQL = @" Select PrdlPrdCode, PrdlBatchNo from tProductLedger join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode 
                        Where tProductLedger.CompId=? 
                        order by PrdlBatchNo ";
                dtBatches = SelectionQuery(SQL, GeneralClass.CompID);
            }

            // A batch appears once per ledger row in dtBatches; Distinct leaves one entry per
            // challan, kept in ledger order by batch number.
            batch = dtBatches.AsEnumerable().Select(p => p["PrdlBatchNo"].ToString()).Distinct().ToList();
            batches.AddRange(batch);
            cbBatch.DataSource = batches;
        }

        private void Process()
        {
            try
            {
               
                DataTable dt = new DataTable();
                dt.Columns.Add("Sr", typeof(int));
                dt.Columns.Add("Product", typeof(string));
                dt.Columns.Add("Size", typeof(string));
                // The Challan column exists only for the "All" layout, which shifts the quantity
                // columns one place right; the total row and alignment code below use fixed
                // indexes that depend on this.
                if (cbBatch.SelectedIndex == 0)
                    dt.Columns.Add("Challan", typeof(string));
                dt.Columns.Add("PurQty", typeof(int));
                dt.Columns.Add("SaleQty", typeof(int));
                dt.Columns.Add("Balance", typeof(int));

                DataRow row = null;
                int i = 1;
                if (cbBatch.SelectedIndex != 0)
                {
                    
                    //Fetch Products with specific batch only
                    SQL = @" Select PrdlPrdCode, PrdlBatchNo, PrdlPurQty, PrdlSaleQty, Product, PackSize 
                             from tProductLedger 
                             join mProduct on  tProductLedger.PrdlPrdCode=mProduct.PrdCode 
                             Where PrdlTranType IN('Opening Stock','Purchase','Sale') 
                             and PrdlBatchNo=? ";
                    dtProd = SelectionQuery(SQL, cbBatch.Text);

                    // Product codes come from dtBatches, so only products that fillBatches found
                    // for the chosen category are listed even though dtProd holds every product in
                    // the challan.
                    List<string> PrdCodes = dtBatches.AsEnumerable().Where(r => r["PrdlBatchNo"].ToString() == cbBatch.Text)
                            .Select(rw => rw["PrdlPrdCode"].ToString()).Distinct().ToList();
                    Array.ForEach(PrdCodes.ToArray(), PrdCode =>
                    { 
                        string product, packSize;
                        int purQty, saleQty;
                        // First throws if dtProd has no row for this code, for example when the
                        // code's only ledger rows have another transaction type; the catch then
                        // leaves the grid empty.
                        product = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => p["Product"]).First().ToString();
                        packSize = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => p["PackSize"]).First().ToString();
                        // Quantities are summed over all matching ledger rows; for rows with
                        // PurQty 10 and 5 and SaleQty 0 and 3, the product row shows 15, 3 and
                        // balance 12.
                        purQty = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => Convert.ToInt32(p["PrdlPurQty"])).Sum();
                        saleQty = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => Convert.ToInt32(p["PrdlSaleQty"])).Sum();

                        row = dt.NewRow();
                        row["Sr"] = i;
                        row["Product"] = product;
                        row["Size"] = packSize;
                        row["PurQty"] = purQty;
                        row["SaleQty"] = saleQty;
                        row["Balance"] = purQty - saleQty;
                        dt.Rows.Add(row);
                        i++;
                    });
                    //Total Row
                    row = dt.NewRow();
                    row[1] = "Total";
                    // Without the Challan column, indexes 3, 4 and 5 are PurQty, SaleQty and
                    // Balance.
                    row[3] = 0;
                    row[4] = 0;
                    row[5] = 0;
                    foreach (DataRow item in dt.Rows)
                    {
                        row[3] = Convert.ToInt32(row[3]) + Convert.ToInt32(item["PurQty"]);
                        row[4] = Convert.ToInt32(row[4]) + Convert.ToInt32(item["SaleQty"]);
                        row[5] = Convert.ToInt32(row[3]) - Convert.ToInt32(row[4]);
                    }
                }
                else
                {
                    // One query per challan; rows from all challans go into the same table and the
                    // Sr counter keeps running across them.
                    batch.ForEach(batc =>
                    {
                        List<string> PrdCodes = dtBatches.AsEnumerable().Where(r => r["PrdlBatchNo"].ToString() == batc)
                            .Select(rw => rw["PrdlPrdCode"].ToString()).Distinct().ToList();
                       
                        SQL = @"Select PrdlPrdCode,PrdlBatchNo,PrdlPurQty,PrdlSaleQty,Product,PackSize from tProductLedger 
                                join mProduct  on tProductLedger.PrdlPrdCode=mProduct.PrdCode
                                Where PrdlTranType IN('Opening Stock','Purchase','Sale') and  PrdlBatchNo=? ";
                        dtProd = SelectionQuery(SQL, batc);

                        Array.ForEach(PrdCodes.ToArray(), PrdCode =>
                        {
                            string product, packSize; int purQty, saleQty;
                            product = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => p["Product"]).First().ToString();
                            packSize = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => p["PackSize"]).First().ToString();
                            purQty = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => Convert.ToInt32(p["PrdlPurQty"])).Sum();
                            saleQty = dtProd.AsEnumerable().Where(r => r["PrdlPrdCode"].ToString() == PrdCode).Select(p => Convert.ToInt32(p["PrdlSaleQty"])).Sum();

                            row = dt.NewRow();
                            row["Sr"] = i;
                            row["Product"] = product;
                            row["Size"] = packSize;
                            row["Challan"] = batc;
                            row["PurQty"] = purQty;
                            row["SaleQty"] = saleQty;
                            row["Balance"] = purQty - saleQty;
                            dt.Rows.Add(row);
                            i++;
                        });
                        
                    });
                    //Total Row
                    row = dt.NewRow();
                    // With the Challan column present, "Total" sits under Challan and 4, 5 and 6
                    // are PurQty, SaleQty and Balance.
                    row[3] = "Total";
                    row[4] = 0;
                    row[5] = 0;
                    row[6] = 0;
                    foreach (DataRow item in dt.Rows)
                    {
                        row[4] = Convert.ToInt32(row[4]) + Convert.ToInt32(item["PurQty"]);
                        row[5] = Convert.ToInt32(row[5]) + Convert.ToInt32(item["SaleQty"]);
                        row[6] = Convert.ToInt32(row[4]) - Convert.ToInt32(row[5]);
                    }
                }

                // Clearing the data source before binding makes the grid regenerate its columns
                // from the new table, whose column set differs between the two layouts.
                dt.Rows.Add(row); dgvDetail.DataSource = null;
                dgvDetail.DataSource = dt;
                //Allignments
                if (cbBatch.SelectedIndex != 0)
                    dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                else dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns[0].Width = 35;
                dgvDetail.Columns[1].Width = 320;
                dgvDetail.Columns[2].Width = 80;
                dgvDetail.Columns[3].Width = 80;
                dgvDetail.Columns[4].Width = 80;
                dgvDetail.Columns[5].Width = 80;

                //Highlighting the last row
                dgvDetail.Rows[dt.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[dt.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
            }
            catch (Exception)
            { }
        }

        private void ProcessDateWise()
        {
            dgvDetail.DataSource = null;
            // The batch is bound as a parameter, while both dates are written into the SQL as
            // yyyy-MM-dd literals; rows come back ordered by date so the running balance follows
            // date order.
            SQL = @" Select Product,PrdlTranNo,PrdlTranDate,PrdlPurQty,PrdlSaleQty from tProductLedger 
                     join V_ProMas on  tProductLedger.PrdlPrdCode=V_ProMas.PrdCode 
                     where PrdlBatchNo=? and PrdlTranType In ('Opening Stock','Sale','Purchase') 
                     and PrdlTranDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + @"' 
                     order by PrdlTranDate ";
            DataTable dt = SelectionQuery(SQL, cbBatch.Text);
            // Columns are added by hand because this report fills cells directly instead of
            // binding a table; SHOW clears them first so they are not duplicated.
            dgvDetail.Columns.Add("Prd", "Product");
            dgvDetail.Columns.Add("Tran", "Tran No.");
            dgvDetail.Columns.Add("Date", "Date");
            dgvDetail.Columns.Add("Pur", "Pur.Qty.");
            dgvDetail.Columns.Add("Sale", "Sale Qty.");
            dgvDetail.Columns.Add("Bal", "Balance");
            int i = 0, bal = 0;
            // Holds distinct transaction numbers, in order of first appearance; each becomes one
            // grid row, so several ledger rows of one transaction are merged.
            List<string> prdCodes = dt.AsEnumerable().Select(r => r["PrdlTranNo"].ToString()).Distinct().ToList();
            foreach (string r in prdCodes)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = dt.AsEnumerable().Where(j => j["PrdlTranNo"].ToString() == r).Select(p => p["Product"].ToString()).FirstOrDefault();
                dgvDetail.Rows[i].Cells[1].Value = r;
                // The date is read as text and parsed back to a DateTime, so the cell holds a date
                // value.
                dgvDetail.Rows[i].Cells[2].Value = Convert.ToDateTime(dt.AsEnumerable().Where(j => j["PrdlTranNo"].ToString() == r).Select(p => p["PrdlTranDate"].ToString()).FirstOrDefault());
                dgvDetail.Rows[i].Cells[3].Value = dt.AsEnumerable().Where(j => j["PrdlTranNo"].ToString() == r).Sum(p => Convert.ToSingle(p["PrdlPurQty"]));
                // The float sum is converted to an integer, rounded, before updating the running
                // balance; for a purchase of 10 then a sale of 4, the Balance column shows 10,
                // then 6.
                bal = bal + Convert.ToInt32(dgvDetail.Rows[i].Cells[3].Value);
                dgvDetail.Rows[i].Cells[4].Value = dt.AsEnumerable().Where(j => j["PrdlTranNo"].ToString() == r).Sum(p => Convert.ToSingle(p["PrdlSaleQty"]));
                bal = bal - Convert.ToInt32(dgvDetail.Rows[i].Cells[4].Value);
                dgvDetail.Rows[i].Cells[5].Value = bal.ToString();
                i++;
            }
            // purTotal totals the purchase column (3) and saleTotal totals the sale column (4).
            // The total row's balance is therefore purchase minus sale, which matches the running
            // balance.
            float purTotal = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[3].Value)));
            float saleTotal = Convert.ToSingle(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
            // After the loop, i equals the number of transaction rows, so it indexes this newly
            // added total row.
            dgvDetail.Rows.Add();
            
            //Getting Totals
            dgvDetail.Rows[i].Cells[2].Value = "Total";
            // The totals are float sums, so they are rounded before the balance is taken from
            // them.
            dgvDetail.Rows[i].Cells[3].Value = Math.Round(purTotal);
            dgvDetail.Rows[i].Cells[4].Value = Math.Round(saleTotal);
            dgvDetail.Rows[i].Cells[5].Value = Convert.ToInt32(dgvDetail.Rows[i].Cells[3].Value) - Convert.ToInt32(dgvDetail.Rows[i].Cells[4].Value);

            //Highlighting the last row
            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;

            dgvDetail.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[0].Width = 250;
            dgvDetail.Columns[1].Width = 100;
            dgvDetail.Columns[2].Width = 80;
            dgvDetail.Columns[3].Width = 90;
            dgvDetail.Columns[4].Width = 90;
            dgvDetail.Columns[5].Width = 90;
        }

        /// <summary>
        /// Resets the category list and unbinds the grid; the batch list and report are refilled
        /// only by the events that follow.
        /// </summary>
        public void RefreshForm()
        {
            fillCategories();
            dgvDetail.DataSource = null;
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
        /// Both data source and manual rows and columns are cleared, since Process binds a table
        /// while ProcessDateWise adds columns and rows directly, and leftovers from either would
        /// clash with the other.
        /// </summary>
        public void SHOW()
        {
            dgvDetail.DataSource = null;
            dgvDetail.Rows.Clear();
            dgvDetail.Columns.Clear();
            if (cbType.SelectedIndex == 0)
                Process();
            else
                ProcessDateWise();
        }

        public void PRINT()
        {

        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview is on, so Enter in any control is turned into Tab and moves focus to the next
        /// control.
        /// </summary>
        private void frmBatchWisePurcSaleReportShoes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Leaving the end date is the point where the date-wise report is built.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Wired to the category combo's Leave event: the challan list is refilled only after the
        /// user leaves the category.
        /// </summary>
        private void cbProduct_Leave(object sender, EventArgs e)
        {
            fillBatches();
        }

        /// <summary>
        /// Leaving the challan combo builds the report for the current type.
        /// </summary>
        private void cbBatch_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Category mode shows the category picker and hides the dates; its challans load when the
        /// category is left. Date mode hides the category, shows the dates and loads every challan
        /// of the company at once, since no category is needed.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex == 0)
            {
                lblCategory.Visible = true;
                cbCategory.Visible = true;
                lblBillsFrom.Visible = false;
                lblBillsTo.Visible = false;
                dtpBillsFrom.Visible = false;
                dtpBillsTo.Visible = false;
            }
            else
            {
                lblCategory.Visible = false;
                cbCategory.Visible = false;
                lblBillsFrom.Visible = true;
                lblBillsTo.Visible = true;
                dtpBillsFrom.Visible = true;
                dtpBillsTo.Visible = true;
                fillBatches();
            }
        }
    }
}
