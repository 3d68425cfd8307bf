using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the stock report screens of the Stocks menu share, in the shape of frmCategoryWiseStock:
    /// the brand, up-to (and, for a period, From) date, store, "Select All Stores", "With Zero '0'
    /// Balance" and "DeActive Also" filters, the stock rule's query (StockQuery), the grid with its
    /// total row (and a subtotal row a group where GroupColumn is set), the type-ahead search, the
    /// print of the grid (GeneralClass.dsGen and frmReports), the toolbar keys and the ICommon
    /// members. Each screen adds its own filters in its InitializeComponent and gives its rows in Fill.
    /// </summary>
    public abstract class StockReportBase : Form, ICommon
    {
        protected Label lblCompany, lblFrom, lblUpTo, lblStoreSelect, lblTotal;
        protected ComboBox cbCompany, cbStoreSelection;
        protected DateTimePicker dtpBillsFrom, dtpUpTo;
        protected CheckBox chbSelectAllStore, chbWithZero, chbDeActiveAlso;
        protected Button btnShow;
        protected DataGridView dgvDetail;
        protected TextBox txtTotal;
        protected string StorCodeForSelect = "";
        private DataTable dtStores = new DataTable();
        private List<int> totalRows = new List<int>();
        private string searchvalue = "";

        /// <summary>period: the report covers From..To (the From date shows); else it is up to a date.</summary>
        protected StockReportBase(bool period)
        {
            Font bold = new Font("Verdana", 9.75F, FontStyle.Bold);
            lblCompany = NewLabel("lblCompany", "Company", 5, 9);
            cbCompany = NewCombo("cbCompany", 86, 5, 300);
            lblFrom = NewLabel("lblFrom", "From", 660, 9);
            dtpBillsFrom = new DateTimePicker { Name = "dtpBillsFrom", Format = DateTimePickerFormat.Short, Font = new Font("Verdana", 9.75F), Location = new Point(710, 5), Size = new Size(110, 23) };
            lblUpTo = NewLabel("lblUpTo", period ? "To" : "UpTo", 828, 9);
            dtpUpTo = new DateTimePicker { Name = "dtpUpTo", Format = DateTimePickerFormat.Short, Font = new Font("Verdana", 9.75F), Location = new Point(880, 5), Size = new Size(110, 23) };
            btnShow = new Button { Name = "btnShow", Text = "Show", Font = bold, Location = new Point(1000, 4), Size = new Size(80, 26) };
            lblStoreSelect = NewLabel("lblStoreSelect", "Store", 400, 39);
            cbStoreSelection = NewCombo("cbStoreSelection", 470, 35, 150);
            chbSelectAllStore = new CheckBox { Name = "chbSelectAllStore", Text = "Select All Stores", Font = bold, AutoSize = true, Location = new Point(628, 37) };
            chbWithZero = new CheckBox { Name = "chbWithZero", Text = "With Zero '0' Balance", Font = bold, ForeColor = Color.Blue, AutoSize = true, Location = new Point(780, 37) };
            chbDeActiveAlso = new CheckBox { Name = "chbDeActiveAlso", Text = "DeActive Also", Font = bold, AutoSize = true, Location = new Point(962, 37) };
            dgvDetail = new DataGridView
            {
                Name = "dgvDetail", Location = new Point(3, 66), Size = new Size(1084, 500), ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, BackgroundColor = Color.WhiteSmoke, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            dgvDetail.DefaultCellStyle.Font = new Font("Verdana", 9F);
            dgvDetail.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 9F, FontStyle.Bold);
            dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.Highlight;
            dgvDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 240, 255);
            lblTotal = NewLabel("lblTotal", "TOTAL", 760, 578);
            txtTotal = new TextBox { Name = "txtTotal", Font = bold, ReadOnly = true, TextAlign = HorizontalAlignment.Right, Location = new Point(840, 574), Size = new Size(170, 23) };
            lblTotal.Anchor = txtTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            lblFrom.Visible = dtpBillsFrom.Visible = period;

            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { lblCompany, cbCompany, lblFrom, dtpBillsFrom, lblUpTo, dtpUpTo, btnShow, lblStoreSelect, cbStoreSelection,
                chbSelectAllStore, chbWithZero, chbDeActiveAlso, dgvDetail, lblTotal, txtTotal });
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1090, 605);
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.Load += new EventHandler(this.StockReportBase_Load);
            btnShow.Click += new EventHandler(this.btnShow_Click);
            cbStoreSelection.SelectedIndexChanged += new EventHandler(this.cbStoreSelection_SelectedIndexChanged);
            chbWithZero.CheckedChanged += new EventHandler(this.chbWithZero_CheckedChanged);
            dgvDetail.KeyPress += new KeyPressEventHandler(this.dgvDetail_KeyPress);
            dgvDetail.CurrentCellChanged += new EventHandler(this.dgvDetail_CurrentCellChanged);
            this.ResumeLayout(false);
        }

        private static Label NewLabel(string name, string text, int x, int y)
        {
            return new Label { Name = name, Text = text, AutoSize = true, Font = new Font("Verdana", 9.75F, FontStyle.Bold), Location = new Point(x, y) };
        }

        private static ComboBox NewCombo(string name, int x, int y, int width)
        {
            return new ComboBox
            {
                Name = name, DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, BackColor = Color.MistyRose,
                Font = new Font("Verdana", 9.75F, FontStyle.Bold), Location = new Point(x, y), Size = new Size(width, 24)
            };
        }

        /// <summary>The screen's rows for the grid, from its filters.</summary>
        protected abstract DataTable Fill();

        /// <summary>The columns the total row sums; the first also goes to txtTotal.</summary>
        protected virtual string[] TotalColumns { get { return new[] { "Balance" }; } }

        /// <summary>The column whose value changes start a new group with its subtotal row; none by default.</summary>
        protected virtual string GroupColumn { get { return null; } }

        /// <summary>The column that names the total rows.</summary>
        protected virtual string LabelColumn { get { return "Product"; } }

        /// <summary>The stock ledger the balances are summed from.</summary>
        protected virtual string Ledger { get { return "tProductLedger"; } }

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

        private void StockReportBase_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        protected static DataTable Query(string SQL, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Fills a list with "All" first and then the first column of SQL's rows; with joint masters
        /// on, the list is the company's (SQL then ends in "CompId=?").
        /// </summary>
        protected static void FillList(ComboBox cb, string SQL, string companySQL)
        {
            DataTable dt = GeneralClass.JointMastersReqrd == "False" ? Query(SQL) : Query(companySQL, GeneralClass.CompID);
            cb.Items.Clear();
            cb.Items.Add("All");
            foreach (DataRow r in dt.Rows)
                cb.Items.Add(r[0].ToString());
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// The dates go back to the year's start and today (held at the year end), the lists are
        /// filled again and the grid is emptied. The store controls show only with multi-store on;
        /// hidden, the first store is still the one the balances are of, as in frmCategoryWiseStock.
        /// </summary>
        public virtual void RefreshForm()
        {
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpUpTo.Value = DateTime.Now;
            else
                dtpUpTo.Value = GeneralClass.FinyrEnd;
            FillList(cbCompany, " Select CompanyMkt from mCompanyMkt Order By CompanyMkt", " Select CompanyMkt from mCompanyMkt Where CompId=? Order By CompanyMkt ");

            dtStores = Query(" Select Store, StorCode from mStore Order by Store");
            cbStoreSelection.Items.Clear();
            foreach (DataRow r in dtStores.Rows)
                cbStoreSelection.Items.Add(r["Store"].ToString());
            StorCodeForSelect = "";
            if (cbStoreSelection.Items.Count > 0)
                cbStoreSelection.SelectedIndex = 0;
            lblStoreSelect.Visible = cbStoreSelection.Visible = chbSelectAllStore.Visible = GeneralClass.MultiStoreReqrd == "True";

            dgvDetail.DataSource = null;
            txtTotal.Text = "0";
        }

        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = cbStoreSelection.SelectedIndex < 0 ? "" : dtStores.Rows[cbStoreSelection.SelectedIndex]["StorCode"].ToString();
        }

        /// <summary>" and column=? " for the chosen store, unless all stores are ticked (or there is no store).</summary>
        protected string StoreFilter(string column, List<object> values)
        {
            if (chbSelectAllStore.Checked || StorCodeForSelect == "")
                return "";
            values.Add(StorCodeForSelect);
            return " and " + column + "=? ";
        }

        /// <summary>" and CompanyMkt=? " for the chosen brand; "All" (index 0) is every brand.</summary>
        protected string CompanyFilter(List<object> values)
        {
            if (cbCompany.SelectedIndex <= 0)
                return "";
            values.Add(cbCompany.Text);
            return " and CompanyMkt=? ";
        }

        /// <summary>" and PrdStatus='Active' " unless "DeActive Also" is ticked.</summary>
        protected string ActiveFilter()
        {
            return chbDeActiveAlso.Checked ? "" : " and PrdStatus='Active' ";
        }

        /// <summary>
        /// The stock rule of frmCategoryWiseStock: in less out, SUM(PrdlPurQty)-SUM(PrdlSaleQty) as
        /// Balance, of the ledger's rows up to dtpUpTo of the company, of the chosen store and brand,
        /// of active products, per the given columns of V_ProMas and the ledger (selected, grouped
        /// and ordered on), with the unit (the second unit where the company keeps one). having null
        /// leaves out nil balances unless "With Zero '0' Balance" is ticked; join (no values) and
        /// filter (" and X=?" with its values) narrow it further.
        /// </summary>
        protected DataTable StockQuery(string columns, string join, string having, string filter, params object[] values)
        {
            List<object> p = new List<object> { dtpUpTo.Value.ToString("yyyy-MM-dd"), GeneralClass.CompID };
            string Unit = GeneralClass.SecondUnitReqrd == "True" ? "mUnit.Unit" : "V_ProMas.Unit";
            string SQL = " Select " + columns + ", SUM(PrdlPurQty)-SUM(PrdlSaleQty) as Balance, " + Unit + " as Unit from " + Ledger
                + " Join V_ProMas on " + Ledger + ".PrdlPrdCode=V_ProMas.PrdCode "
                + (GeneralClass.SecondUnitReqrd == "True" ? " Join mUnit on V_ProMas.UntCode2=mUnit.UntCode " : "") + join
                + " Where PrdlTranDate <=? and " + Ledger + ".CompId=? " + StoreFilter(Ledger + ".StoreCode", p) + CompanyFilter(p) + ActiveFilter() + filter
                + " Group By " + columns + ", " + Unit
                + (having ?? (chbWithZero.Checked ? "" : " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 "))
                + " Order By " + columns;
            p.AddRange(values);
            return Query(SQL, p.ToArray());
        }

        /// <summary>
        /// The products of the master (of the chosen brand, active unless "DeActive Also") whose
        /// levelColumn is set, with the given columns and each one's Balance by the stock rule, nil
        /// for a product with no ledger row.
        /// </summary>
        protected DataTable ProductsWithLevel(string levelColumn, string columns)
        {
            List<object> p = new List<object>();
            string Comp = "";
            if (GeneralClass.JointMastersReqrd != "False")
            {
                Comp = " and CompId=? ";
                p.Add(GeneralClass.CompID);
            }
            DataTable dt = Query(" Select PrdCode, CompanyMkt, Product, PackSize, Unit, " + columns + " from V_ProMas Where " + levelColumn + " > 0 " + Comp
                + CompanyFilter(p) + ActiveFilter() + " Order By CompanyMkt, Product ", p.ToArray());
            Dictionary<string, decimal> Bal = StockQuery("PrdCode", "", "", "").AsEnumerable()
                .ToDictionary(r => r["PrdCode"].ToString(), r => r["Balance"] is DBNull ? 0 : Convert.ToDecimal(r["Balance"]));
            dt.Columns.Add("Balance", typeof(decimal));
            foreach (DataRow r in dt.Rows)
                r["Balance"] = Bal.ContainsKey(r["PrdCode"].ToString()) ? Bal[r["PrdCode"].ToString()] : 0;
            return dt;
        }

        private static readonly Dictionary<string, string> Captions = new Dictionary<string, string>
        {
            { "CompanyMkt", "Company" }, { "PackSize", "Pack Size" }, { "PrdlMfg", "Mfg" }, { "PrdlExp", "Expiry" }, { "RackNo", "Rack No" },
            { "HsnName", "HSN" }, { "ProductMode", "Product Mode" }, { "ProductType", "Product Type" }, { "MinQty", "Min Qty" },
            { "MaxQty", "Max Qty" }, { "ReorderQty", "ReOrder Qty" }
        };

        /// <summary>
        /// Shows the rows with a subtotal row a group (GroupColumn) and a total row (blue, as the
        /// ledgers' total rows) of the TotalColumns; the first total also goes to txtTotal. Returns
        /// the total row.
        /// </summary>
        protected DataRow ShowRows(DataTable dt)
        {
            decimal[] totals = TotalColumns.Select(c => dt.AsEnumerable().Sum(r => r[c] is DBNull ? 0 : Convert.ToDecimal(r[c]))).ToArray();
            DataTable rows = dt.Clone();
            totalRows.Clear();
            foreach (var g in dt.AsEnumerable().GroupBy(r => GroupColumn == null ? "" : Convert.ToString(r[GroupColumn])))
            {
                foreach (DataRow r in g)
                    rows.ImportRow(r);
                if (GroupColumn == null)
                    continue;
                DataRow sub = rows.NewRow();
                sub[GroupColumn] = g.Key;
                sub[LabelColumn] = "Total";
                foreach (string c in TotalColumns)
                    sub[c] = g.Sum(r => r[c] is DBNull ? 0 : Convert.ToDecimal(r[c]));
                rows.Rows.Add(sub);
                totalRows.Add(rows.Rows.Count - 1);
            }
            DataRow tot = rows.NewRow();
            tot[LabelColumn] = "TOTAL";
            for (int i = 0; i < totals.Length; i++)
                tot[TotalColumns[i]] = totals[i];
            rows.Rows.Add(tot);
            totalRows.Add(rows.Rows.Count - 1);
            if (rows.Columns.Contains("PrdCode"))
                rows.Columns.Remove("PrdCode");

            dgvDetail.DataSource = rows;
            foreach (DataGridViewColumn c in dgvDetail.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                string caption;
                if (c.Name == "PrdlBatchNo")
                    c.HeaderText = GeneralClass.BatchHeading == null || GeneralClass.BatchHeading.Trim() == "" ? "Batch No" : GeneralClass.BatchHeading;
                else if (Captions.TryGetValue(c.Name, out caption))
                    c.HeaderText = caption;
                if (c.ValueType == typeof(decimal) || c.ValueType == typeof(int) || c.ValueType == typeof(double))
                {
                    c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    c.DefaultCellStyle.Format = "0.###";
                }
                if (c.ValueType == typeof(DateTime))
                    c.DefaultCellStyle.Format = "dd/MM/yyyy";
                c.FillWeight = c.Name == "Product" || c.Name == "Party" ? 250 : 100;
            }
            dgvDetail.ClearSelection();
            foreach (int i in totalRows)
            {
                dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
                dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
            }
            txtTotal.Text = Math.Round(totals[0], 2).ToString();
            return tot;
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

        public void LIST()
        {
        }

        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// Checks the user's right to see the screen (ADMIN needs none), then fills the grid from
        /// the screen's filters; a failure shows as the screens' warning.
        /// </summary>
        public virtual void SHOW()
        {
            try
            {
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).SingleOrDefault();
                    if (dr == null)
                        throw new Exception("Please Set User Rights");
                    if (Convert.ToBoolean(dr["OpShow"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                dgvDetail.DataSource = null;
                txtTotal.Text = "0";
                ShowRows(Fill());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Prints the grid as shown (its visible columns under their captions, totals included),
        /// with the company's name and address on every row as frmCategoryWiseStock prints it,
        /// through GeneralClass.dsGen and frmReports.
        /// </summary>
        public virtual void PRINT()
        {
            try
            {
                if (dgvDetail.Rows.Count == 0)
                    throw new Exception("No Records Found");
                DataTable dtComp = Query("Select CName, cAddress, cAddress2 from Company Where COMPID=?", GeneralClass.CompID);
                object[] comp = dtComp.Rows.Count > 0 ? dtComp.Rows[0].ItemArray : new object[] { "", "", "" };
                List<DataGridViewColumn> cols = dgvDetail.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
                DataTable dt = new DataTable(this.Text);
                foreach (DataGridViewColumn c in cols)
                    dt.Columns.Add(c.HeaderText, c.ValueType ?? typeof(string));
                dt.Columns.Add("Company Name", typeof(string));
                dt.Columns.Add("Address", typeof(string));
                dt.Columns.Add("Address2", typeof(string));
                foreach (DataGridViewRow r in dgvDetail.Rows)
                    dt.Rows.Add(cols.Select(c => r.Cells[c.Index].Value ?? DBNull.Value).Concat(comp).ToArray());
                DataSet ds = new DataSet();
                ds.Tables.Add(dt);
                GeneralClass.dsGen = ds;
                frmReports frm = new frmReports();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>Ticking or clearing the zero-balance option shows the report again at once.</summary>
        private void chbWithZero_CheckedChanged(object sender, EventArgs e)
        {
            SHOW();
        }

        private void dgvDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        /// <summary>
        /// Type-ahead search, as in frmCategoryWiseStock: the keys typed pick the first row whose
        /// value in the current column starts with them.
        /// </summary>
        private void dgvDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dgvDetail.CurrentCell == null)
                return;
            searchvalue = searchvalue + e.KeyChar;
            foreach (DataGridViewRow r in dgvDetail.Rows)
            {
                if (Convert.ToString(r.Cells[dgvDetail.CurrentCell.ColumnIndex].Value).ToLower().StartsWith(searchvalue.ToLower()))
                {
                    r.Selected = true;
                    dgvDetail.FirstDisplayedScrollingRowIndex = r.Index;
                    break;
                }
            }
        }
    }
}
