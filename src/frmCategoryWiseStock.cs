/*
 * Shows a stock-balance report for one product category: it fills the company, category, HSN and
 * store pickers from master tables, then sums each product's purchase and sale quantities from the
 * product ledger up to a chosen date and binds the result to the grid with a running total below
 * it. SQL text is built by concatenation while AddParam queues each value and returns an OleDb "?"
 * placeholder, and SelectionQuery binds the queued values in order and clears the queue. The store
 * combo's events resolve the chosen store name to a code that the queries then filter on. F5 and
 * Ctrl-key shortcuts route to the ICommon methods; Enter moves focus from Company through
 * Category, HSN, Store and the zero-balance box to the date picker, and Enter there runs the
 * report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmCategoryWiseStock : Form, ICommon
    {
        /// <summary>
        /// Store code used by every per-store query; it is set only by the store combo's
        /// SelectedIndexChanged and KeyDown handlers, so it stays null until a store is selected,
        /// and AddParam then binds it as an empty string.
        /// </summary>
        string StorCodeForSelect;
        /// <summary>
        /// Prefix typed so far for the grid's type-to-find search; it grows with each key pressed
        /// in the grid and is cleared whenever the current cell changes.
        /// </summary>
        private string searchvalue = "";
        /// <summary>
        /// Shared query text, overwritten by fillHsnCodes, fillCompanies, fillCategory and
        /// fillGridPartyDetail; each of them reads it back only right after setting it, so no value
        /// carries over between calls.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// Master rows behind the company, category and HSN combos; only their name columns are
        /// copied into the combos, and the report queries filter by the displayed text rather than
        /// by these tables' codes.
        /// </summary>
        private DataTable dtCompany = null;
        private DataTable dtCategory = null;
        private DataTable dtHsn = null;
        /// <summary>
        /// Values waiting to be bound to "?" placeholders, in the order AddParam was called;
        /// SelectionQuery empties it, so every query built with AddParam must go through
        /// SelectionQuery before the next one is started.
        /// </summary>
        private List<object> sqlParams = new List<object>();

        public frmCategoryWiseStock()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Catches the form's shortcut keys before the focused control sees them; returning true
        /// marks the key as handled, and any other key goes to the base class so normal editing and
        /// navigation keep working.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // F5 reloads the pickers and clears the grid; Ctrl+H runs the report and Ctrl+P
                // hands the grid's rows to the report viewer.
                case Keys.F5:
                    RefreshForm();
                    break;
                // Ctrl+S, Ctrl+M, Ctrl+D and Ctrl+L are routed to their ICommon methods, whose
                // bodies are empty on this form, but the keys are still swallowed by the return
                // true below.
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
                    // Keys not listed above keep their default handling, such as Tab navigation
                    // and typing into the combos.
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Places the form at a fixed spot near the top-left of its parent and loads all pickers
        /// once through RefreshForm.
        /// </summary>
        private void frmCategoryWiseStock_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Queues a value for the next SelectionQuery and returns the OleDb positional placeholder.
        /// Because C# evaluates a string concatenation left to right, calls written inline in the
        /// SQL text queue their values in the same order as their "?" marks, which OleDb needs
        /// since it ignores parameter names. A null value is queued as an empty string, so for
        /// example a still-unset store code filters StoreCode='' instead of failing.
        /// </summary>
        private string AddParam(string value)
        {
            sqlParams.Add(value ?? string.Empty);
            return "?";
        }

        /// <summary>
        /// Runs a SELECT on the shared connection in GeneralClass.con and returns the first result
        /// table.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            // Every queued value is added under the name "?"; OleDb matches parameters only by
            // position, so the list order alone decides which placeholder gets which value.
            foreach (object value in sqlParams)
                cmd.Parameters.AddWithValue("?", value);
            // The queue is cleared before Fill runs, so a query that throws does not leave its
            // values behind to shift the placeholders of the next query.
            sqlParams.Clear();
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            // Fill opens and closes the connection itself if it is closed, and names its first
            // table "Table".
            da.Fill(ds);
            DataTable dt = new DataTable();
            // The lookup uses lowercase "table"; DataTableCollection falls back to a
            // case-insensitive match when no exact name exists, so this finds the "Table" that
            // Fill created.
            dt = ds.Tables["table"];
            return dt;
        }

        /// <summary>
        /// Resets the form to its starting state: clamps the date, clears the grid and reloads
        /// every picker. The four fill methods must run before the SelectedIndex assignments below,
        /// because those indexes exist only after the items are added.
        /// </summary>
        public void RefreshForm()
        {
            // The report date defaults to today but never past the financial-year end; for
            // example, if the year ended three months ago the picker shows that year-end date
            // instead of today.
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpUpTo.Value = DateTime.Now;
            else
                dtpUpTo.Value = GeneralClass.FinyrEnd;

            CleanGrid();
            fillCategory();
            fillCompanies();
            fillHsnCodes();
            fillStore();
            // Index 0 in the HSN and company combos is the "All" entry that their fill methods
            // insert first, and the report queries treat index 0 as no filter on that field.
            cbHsn.SelectedIndex = 0;
            cbCompany.SelectedIndex = 0;

            // Setting SelectedIndex raises cbStoreSelection_SelectedIndexChanged, which looks up
            // StorCodeForSelect; without this, per-store queries would bind an empty store code.
            // In multi-store mode the second store in name order is preselected, so the store
            // table needs at least two rows, and in single-store mode it needs at least one, or
            // the assignment throws.
            if (GeneralClass.MultiStoreReqrd == "False")
                cbStoreSelection.SelectedIndex = 0;
            else
                cbStoreSelection.SelectedIndex = 1;
            // The store controls are shown only in multi-store mode; when they are hidden,
            // cbHsn_KeyPress skips the store combo in the Enter focus chain.
            if (GeneralClass.MultiStoreReqrd == "True")
            {
                lblStoreSelect.Visible = true;
                cbStoreSelection.Visible = true;
                chbSelectAllStore.Visible = true;
            }
            else
            {
                lblStoreSelect.Visible = false;
                cbStoreSelection.Visible = false;
                chbSelectAllStore.Visible = false;
            }
        }

        /// <summary>
        /// Loads store names sorted by name into the store combo with no "All" entry, so combo
        /// index i is row i of the query. The local SQL variable hides the shared field, which this
        /// method leaves untouched.
        /// </summary>
        private void fillStore()
        {
            string SQL = " Select Store from mStore Order by Store";
            DataTable dtStores = SelectionQuery(SQL);
            cbStoreSelection.Items.Clear();
            for (int i = 0; i < dtStores.Rows.Count; i++)
            {
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Loads HSN names into the HSN combo after an "All" entry, so combo index i+1 matches
        /// dtHsn row i. The report filters on HsnName text, so the HsnCode column is read but not
        /// used here.
        /// </summary>
        private void fillHsnCodes()
        {
            SQL = " Select HsnName, HsnCode from mHsn Order By HsnName ";
            dtHsn = SelectionQuery(SQL);
            cbHsn.Items.Clear();
            cbHsn.Items.Add("All");
            for (int i = 0; i < dtHsn.Rows.Count; i++)
            {
                cbHsn.Items.Add(dtHsn.Rows[i].ItemArray.GetValue(0).ToString());
            }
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

        /// <summary>
        /// Ctrl+X closes the form; Dispose in the designer part then releases the container of
        /// components.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        {
        }

        /// <summary>
        /// Ctrl+H entry point for the report; the grid's columns are removed before each fill so
        /// the fresh data binding regenerates them from the new result.
        /// </summary>
        public void SHOW()
        {           
            CleanGrid();
            fillGridPartyDetail();
        }

        /// <summary>
        /// Builds a nine-column table from the grid for the report viewer and opens that viewer as
        /// a sibling MDI child. Any failure, such as no Company row for the current CompID, is
        /// shown as a message box rather than thrown.
        /// </summary>
        public void PRINT()
        {
            try
            {
                // Fetches the current company's name and two address lines through a placeholder;
                // row 0 of this result is copied into every report row below.
                string companySQL = "Select CName, cAddress, cAddress2 from Company Where COMPID=" + AddParam(GeneralClass.CompID);
                DataTable dtCompanyAddress = SelectionQuery(companySQL);

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("Company", typeof(string));
                dt.Columns.Add("Product", typeof(string));
                dt.Columns.Add("Pack Size", typeof(string));
                dt.Columns.Add("Balance", typeof(decimal));
                dt.Columns.Add("Unit", typeof(string));
                dt.Columns.Add("Rack No.", typeof(string));
                dt.Columns.Add("Company Name", typeof(string));
                dt.Columns.Add("Address", typeof(string));
                dt.Columns.Add("Address2", typeof(string));
                // Grid column 0 (HSN) is skipped and columns 1 to 6 fill Company through Rack No.,
                // so the copy depends on the grid keeping the seven-column order that
                // fillGridPartyDetail selects. The grid blocks user-added rows, so every row here
                // is a data row; if the report has not been run yet there are no rows and the
                // table stays empty.
                foreach (DataGridViewRow r in dgvDetail.Rows)
                {
                    // The Balance value is stored in a decimal column, so the DataTable converts
                    // the grid's numeric value on insert.
                    dt.Rows.Add(r.Cells[1].Value, r.Cells[2].Value, r.Cells[3].Value, r.Cells[4].Value, r.Cells[5].Value,
                        r.Cells[6].Value, dtCompanyAddress.Rows[0][0], dtCompanyAddress.Rows[0][1], dtCompanyAddress.Rows[0][2]);
                }

                ds.Tables.Add(dt);
                // Writes the table layout to sample.xml in the current working directory,
                // overwriting any file there, before the dataset is handed over.
                ds.WriteXmlSchema("sample.xml");
                // frmReports is given the data through this shared GeneralClass.dsGen field, so it
                // must be set before the viewer is created and shown.
                GeneralClass.dsGen = ds;
                frmReports frm = new frmReports();
                frm.MdiParent = this.MdiParent;
                frm.Show();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads company names into the company combo after an "All" entry, so combo index i+1
        /// matches dtCompany row i. With joint masters off every company is listed; with it on only
        /// those whose CompId equals the current CompID.
        /// </summary>
        private void fillCompanies()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ComMktCode, CompanyMkt from mCompanyMkt Order By CompanyMkt";
            else
                SQL = " Select ComMktCode, CompanyMkt from mCompanyMkt  Where CompId='" + GeneralClass.CompID + "' Order By CompanyMkt ";
            dtCompany = GeneralClass.SelectionQuery(SQL);
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            for (int i = 0; i < dtCompany.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompany.Rows[i][1].ToString());
            }
        }
        /// <summary>
        /// Loads category names sorted by name, with no "All" entry, so the report always filters
        /// on one category; combo index i is row i of dtCategory. Nothing is selected after
        /// loading, so until the user picks one the report filters on an empty category name.
        /// </summary>
        private void fillCategory()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CatCode, Category from mCategory Order by Category";
            else
                SQL = " Select CatCode, Category from mCategory Where CompId=" + AddParam(GeneralClass.CompID) + " Order by Category";
            dtCategory = SelectionQuery(SQL);
            cbCategory.Items.Clear();
            for (int i = 0; i < dtCategory.Rows.Count; i++)
            {
                cbCategory.Items.Add(dtCategory.Rows[i].ItemArray.GetValue(1).ToString());
            }
        }
        /// <summary>
        /// Builds one of 32 query variants from five yes/no choices (HSN All or one, company All or
        /// one, zero balances shown or hidden, second unit or not, all stores or one) and runs it.
        /// Every variant computes Bal as total purchased minus total sold for ledger entries dated
        /// on or before the UpTo date, within the chosen category and the current CompID, and
        /// returns the same seven columns in the same order, which the grid setup and PRINT both
        /// rely on. For example, purchases of 50 and 20 against sales of 30 give a balance of 40.
        /// </summary>
        private void fillGridPartyDetail()
        {
            // The active-product filter is pasted into the SQL as fixed text rather than through
            // AddParam, so it adds no placeholder and does not disturb the parameter order;
            // checking "DeActive Also" drops it and includes deactivated products.
            string Active = " and PrdStatus='Active' ";
            if (chbDeActiveAlso.Checked)
                Active = "";

            // Index 0 in the HSN combo is "All"; any other index adds an HsnName filter on the
            // combo's text in the branches below.
            if (cbHsn.SelectedIndex == 0)
            {
                if (cbCompany.SelectedIndex == 0)
                {
                    if (chbWithZero.Checked == true)
                    {
                        // SecondUnitReqrd "True" joins mUnit on the product's UntCode2 and shows
                        // that unit's name; otherwise the Unit column comes straight from
                        // V_ProMas.
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            // Unless all stores are chosen, ledger entries are limited to
                            // StorCodeForSelect. Every branch groups by StoreCode, so with all
                            // stores selected a product held in three stores still appears as
                            // three rows, one per store.
                            if (!chbSelectAllStore.Checked)
                            {
                                // With zero balances shown there is no HAVING clause, so products
                                // whose purchases and sales cancel out are listed with a balance
                                // of 0.
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " " + Active + "  Group By HsnName,"
                                    + " CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "   " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                    }
                    else
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                // With zero balances hidden, HAVING drops groups whose balance is
                                // exactly 0 after aggregation, so a product with purchases 10 and
                                // sales 10 disappears while one at -2 stays.
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + "  Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode,"
                                    + " RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + "  Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode,"
                                    + " RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0"
                                    + " Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0"
                                    + " Order By CompanyMkt, Product ";
                            }
                        }
                    }
                }
                else
                {
                    // A specific company is selected: the branches below add a CompanyMkt filter
                    // on the combo's display text, otherwise matching the company-All branches
                    // above.
                    if (chbWithZero.Checked == true)
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + "  " + Active + "  Group By HsnName,"
                                    + " CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " "
                                    + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                    }
                    else
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode,"
                                    + " RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize,"
                                    + " mUnit.Unit, tProductLedger.StoreCode, RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and  PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                    }
                }
            }
            else
            {

                // A specific HSN is selected: every branch below adds an HsnName filter on the HSN
                // combo's text, and the company, zero-balance, unit and store choices then work as
                // in the HSN-All branches.
                if (cbCompany.SelectedIndex == 0)
                {
                    if (chbWithZero.Checked == true)
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + "  " + Active + "  Group By HsnName,"
                                    + " CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " " + Active + "  Group By HsnName,"
                                    + " CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }

                    }
                    else
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + "  Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode,"
                                    + " RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + "  Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " "
                                    + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode,"
                                    + " RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                    }
                }
                else
                {
                    // Both a specific company and a specific HSN are selected, so both text
                    // filters are applied together.
                    if (chbWithZero.Checked == true)
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " "
                                    + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim()) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + "  and HsnName=" + AddParam(cbHsn.Text) + " "
                                    + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";

                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect) + " " + Active
                                    + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " "
                                    + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo Order By CompanyMkt, Product ";
                            }
                        }
                    }
                    else
                    {
                        if (GeneralClass.SecondUnitReqrd == "True")
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + " "
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + "  and HsnName=" + AddParam(cbHsn.Text)
                                    + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize,"
                                    + " mUnit.Unit, tProductLedger.StoreCode, RackNo  Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, mUnit.Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Join mUnit on V_ProMas.UntCode2=mUnit.UntCode "
                                    + " Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd")) + " "
                                    + " and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID)
                                    + " and CompanyMkt=" + AddParam(cbCompany.Text) + "  and HsnName=" + AddParam(cbHsn.Text)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, mUnit.Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                        else
                        {
                            if (!chbSelectAllStore.Checked)
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text) + " and  tProductLedger.StoreCode=" + AddParam(StorCodeForSelect)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                            else
                            {
                                SQL = " Select HsnName, CompanyMkt, Product, PackSize, SUM(PrdlPurQty)-SUM(PrdlSaleQty)as Bal, Unit, RackNo from tProductLedger "
                                    + " Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where Category=" + AddParam(cbCategory.Text.Trim())
                                    + "  and  tProductLedger.CompId=" + AddParam(GeneralClass.CompID) + " and CompanyMkt=" + AddParam(cbCompany.Text)
                                    + " and PrdlTranDate <=" + AddParam(dtpUpTo.Value.ToString("yyyy-MM-dd"))
                                    + "  and HsnName=" + AddParam(cbHsn.Text)
                                    + " " + Active + "  Group By HsnName, CompanyMkt, Product, PackSize, Unit, tProductLedger.StoreCode, RackNo "
                                    + " Having SUM(PrdlPurQty)-SUM(PrdlSaleQty) != 0 Order By CompanyMkt, Product ";
                            }
                        }
                    }
                }
            }

            // The query consumes every value queued by AddParam in the branch taken above.
            DataTable dt = SelectionQuery(SQL);
            // Binding regenerates the grid's columns from the query result; CleanGrid must have
            // removed the old ones first, and the header and width settings below use positions 0
            // to 6 in the SELECT order. An empty result still has these seven columns, so the
            // settings also work when no rows match.
            dgvDetail.DataSource = dt;
            dgvDetail.Columns[0].HeaderText = "HSN";
            dgvDetail.Columns[0].Width = 145;
            dgvDetail.Columns[1].HeaderText = "Company";
            dgvDetail.Columns[1].Width = 145;
            dgvDetail.Columns[2].HeaderText = "Product";
            dgvDetail.Columns[2].Width = 400;
            dgvDetail.Columns[3].HeaderText = "PackSize";
            dgvDetail.Columns[3].Width = 90;
            dgvDetail.Columns[4].HeaderText = "Balance";
            dgvDetail.Columns[4].Width = 110;
            // Only the Balance column is right-aligned so its numbers line up.
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].HeaderText = "Unit";
            dgvDetail.Columns[5].Width = 90;
            dgvDetail.Columns[6].HeaderText = "Rack No";
            dgvDetail.Columns[6].Width = 80;
            // Sums column 4 (Bal) over the returned rows for the total box; for example balances
            // 12.5, 7.25 and -3 total 16.75.
            decimal totQty = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                totQty = totQty + Convert.ToDecimal(dt.Rows[i][4]);
            }
            // Math.Round on a decimal uses round-half-to-even by default, so a total of 2.345
            // shows as 2.34 while 2.355 shows as 2.36.
            txtTotal.Text = Math.Round(totQty, 2).ToString();
        }

        /// <summary>
        /// Enter on the category combo moves focus to the HSN combo as the next step of the Enter
        /// focus chain.
        /// </summary>
        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbHsn.Focus();
            }
        }

        private void cbCategory_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Removes the grid's columns from last to first, then removes rows from the last index
        /// down to index 1. For example, with five rows k starts at 4 and removes rows 4, 3, 2 and
        /// 1.
        /// </summary>
        private void CleanGrid()
        {
            int k = dgvDetail.ColumnCount;
            while (k > 0)
            {
                dgvDetail.Columns.RemoveAt(k - 1);
                k = k - 1;
            }
            k = dgvDetail.RowCount - 1;
            while (k > 0)
            {
                dgvDetail.Rows.RemoveAt(k);
                k = k - 1;
            }
        }

        /// <summary>
        /// Moving to another cell restarts the type-to-find search, so keys typed afterwards match
        /// from the start of the new cell's value.
        /// </summary>
        private void dgvDetail_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        /// <summary>
        /// Type-to-find: each key typed in the grid is appended to searchvalue, and the first row
        /// whose value in the current cell's column starts with that prefix, ignoring case, is
        /// selected and scrolled to the top. For example, typing "p" then "a" searches for "pa".
        /// Selecting a row does not move the current cell, so the prefix keeps growing until the
        /// user clicks or arrows to another cell. A null cell value or no current cell raises an
        /// exception that is shown as a message box.
        /// </summary>
        private void dgvDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow r in dgvDetail.Rows)
                {
                    // Only the first match is taken because of the break below; later rows with
                    // the same prefix are not selected.
                    if (r.Cells[dgvDetail.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        r.Selected = true;
                        dgvDetail.FirstDisplayedScrollingRowIndex = r.Index;
                        break;
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enter on the zero-balance checkbox moves focus to the date picker, the last step before
        /// the report runs.
        /// </summary>
        private void chbWithZero_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dtpUpTo.Focus();
            }
        }
        /// <summary>
        /// Toggling zero balances reruns the report straight away with the current filters, using
        /// the same steps as SHOW.
        /// </summary>
        private void chbWithZero_CheckedChanged(object sender, EventArgs e)
        {
            CleanGrid();
            fillGridPartyDetail();
        }

        /// <summary>
        /// Enter on the company combo moves focus to the category combo, the first step of the
        /// Enter focus chain.
        /// </summary>
        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbCategory.Focus();
        }
        /// <summary>
        /// The checkbox text turns yellow-green while it has focus and blue after focus leaves it,
        /// giving a visual cue as the Enter chain passes through it.
        /// </summary>
        private void chbWithZero_Enter(object sender, EventArgs e)
        {
            chbWithZero.ForeColor = Color.YellowGreen;
        }

        private void chbWithZero_Leave(object sender, EventArgs e)
        {
            chbWithZero.ForeColor = Color.Blue;
        }

        /// <summary>
        /// Enter on the date picker resets the date to today clamped to the financial-year end, as
        /// RefreshForm does, and then runs the report. So when the report is run with Enter it
        /// always covers up to that date, replacing any date picked by hand, while Ctrl+H uses the
        /// picker's current value.
        /// </summary>
        private void dtpUpTo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (DateTime.Now < GeneralClass.FinyrEnd)
                    dtpUpTo.Value = DateTime.Now;
                else
                    dtpUpTo.Value = GeneralClass.FinyrEnd;
                SHOW();
            }
        }

        /// <summary>
        /// Enter on the HSN combo moves to the store combo when multi-store mode shows it,
        /// otherwise straight to the zero-balance checkbox.
        /// </summary>
        private void cbHsn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (cbStoreSelection.Visible)
                    cbStoreSelection.Focus();
                else
                    chbWithZero.Focus();
            }
        }

        /// <summary>
        /// Resolves the selected store name to its StorCode through GeneralClass.FindCode; single
        /// quotes in the name are doubled so the name stays one SQL string literal, for example
        /// O'Neil becomes O''Neil. It also runs when RefreshForm sets the index, which is how
        /// StorCodeForSelect first gets a value.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + cbStoreSelection.Text.Replace("'", "''") + "' ", "mStore");
        }

        /// <summary>
        /// Enter on the store combo looks the code up again, runs the report and then moves focus
        /// to the zero-balance checkbox.
        /// </summary>
        private void cbStoreSelection_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // The lookup is repeated here so the report uses the store named by the combo's
                // current text at the moment Enter is pressed.
                StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + cbStoreSelection.Text.Replace("'", "''") + "' ", "mStore");
                SHOW();
                chbWithZero.Focus();
            }
        }

    }
}
