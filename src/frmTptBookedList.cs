/*
 * Runs the booking register screen, where each filter control is used with Enter: booking number,
 * date range, GR number, party, vehicle, station, consignor, broker, mobile, pay mode or receiving
 * date. Each of these builds a SELECT and refills dgvList. GeneralClass.CompSubType chooses the
 * data path on every call. Non-Logistics queries V_TptBooking with the column list in
 * GeneralClass.BookingRegisterSql and fills through fillGrid. Logistics queries
 * V_TptBookDocFullWithChallan and fills through FillGridLogisNew, which appends a totals row.
 * RefreshForm runs on Load and F5 and loads the lookup lists and the GR-to-invoice table used
 * later. PRINT either pages the grid itself through printDocument1 or stages rows in report tables
 * before opening RptMasters; the SQL, SelectType and VehicleMode fields carry state from the
 * filter handlers to that step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;
using System.Net;

namespace DRATAVIO
{
    public partial class frmTptBookedList : System.Windows.Forms.Form, ICommon
    {
        #region Variable Declaration
        /// <summary>
        /// Shared query buffer that the loaders and filter handlers write just before use.
        /// fillGrid, FillGridLogisNew and fillGridLogistics take a parameter with the same name,
        /// which hides this field inside them.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// These three checkbox columns live as fields and are re-added by fillGridLogistics on
        /// every refill. That only works because each refill first clears dgvList.Columns, which
        /// detaches them from the grid.
        /// </summary>
        DataGridViewCheckBoxColumn chbCh = new DataGridViewCheckBoxColumn();
        DataGridViewCheckBoxColumn chbInv = new DataGridViewCheckBoxColumn();
        DataGridViewCheckBoxColumn chbDelv = new DataGridViewCheckBoxColumn();
        /// <summary>
        /// The station and mobile tables keep the loaded lists. dtGRwithInvs maps GR/LR numbers to
        /// sale invoice numbers and is filled in RefreshForm for fillGridLogistics. dtBrokers maps
        /// broker names to ledger codes for cbBrokers_KeyPress.
        /// </summary>
        DataTable dtFromStations, dtToStations, dtMobiles, dtGRwithInvs, dtBrokers;
        /// <summary>
        /// Only the Logistics vehicle filter sets this. PrintLogistcs reads it to write "Vehicle"
        /// into each staged row and then clears it; RefreshForm also clears it.
        /// </summary>
        bool VehicleMode = false;
        #endregion
        /// <summary>
        /// Records which Logistics filter produced the grid. PrintLogistcs maps DateRange, Party,
        /// Vehicle and Broker to report names; FromStn, ToStn and Mobile match no case, so the
        /// report name set earlier stays in GeneralClass.RepVoucName.
        /// </summary>
        string SelectType = "DateRange";
        #region Print Variables
        /// <summary>
        /// Paging state for printDocument1. BeginPrint resets it and PrintPage reads and advances
        /// it, so it lasts across the PrintPage calls of one print job.
        /// </summary>
        StringFormat strFormat;
        /// <summary>
        /// Left edge and width of each column in page units, one entry per grid column in column
        /// order. They are computed on the first page and reused on later pages.
        /// </summary>
        ArrayList arrColumnLefts = new ArrayList();
        ArrayList arrColumnWidths = new ArrayList();
        /// <summary>
        /// iRow is the next grid row to print and carries over from page to page. iCellHeight is
        /// the current row's height plus 5.
        /// </summary>
        int iTotalWidth = 0, iCellHeight = 0, iRow = 0;
        /// <summary>
        /// bFirstPage allows the column layout to be computed once per job. bNewPage makes the next
        /// row that fits draw the title, time and header row before itself.
        /// </summary>
        bool bFirstPage = false, bNewPage = false;
        /// <summary>
        /// The layout loop overwrites this for each column, so it ends as the last column's
        /// measured header height plus 11.
        /// </summary>
        int iHeaderHeight = 0;
        #endregion

        /// <summary>
        /// Builds the controls and wires their handlers. The lookup lists are loaded later by the
        /// Load handler, not here.
        /// </summary>
        public frmTptBookedList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each apostrophe so that a chosen value can sit inside the single-quoted literals
        /// of the filter queries. Example: A'B becomes A''B. A null value is returned unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Places the form near the top-left of its parent area, then runs the same reset as F5.
        /// That loads every lookup list before any filter key can be used.
        /// </summary>
        private void frmTptBookedList_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Catches shortcut keys before the focused control sees them. A handled key returns true
        /// and is not passed on; any other key goes to the base class. Ctrl+H runs SHOW and Ctrl+P
        /// runs PRINT. Ctrl+S, Ctrl+M, Ctrl+D and Ctrl+L reach methods with empty bodies, so those
        /// keys are consumed and nothing happens.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.S: SAVE(); break;
                case Keys.Control | Keys.M: MODIFY(); break;
                case Keys.Control | Keys.D: DELETE(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.L: LIST(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData); ;
            }
            return true;
        }

        /// <summary>
        /// Loads the company's booking numbers that fall inside the current financial year.
        /// Non-Logistics reads tptBookingRegister ordered by number. Logistics reads dockets that
        /// are not cancelled, ordered by date and then number. BknNo names the column to project,
        /// because the two tables name it differently.
        /// </summary>
        private void fillBookingNos()
        {
            DataTable dt;
            string BknNo = "";
            if (GeneralClass.CompSubType != "Logistics")
            {
                SQL = " Select BookingNo from tptBookingRegister Where BookingDate between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and  '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order by BookingNo ";
                BknNo = "BookingNo";
            }
            else
            {
                SQL = " Select DocBookingNo from tptBookingDocket Where DocBookingDate Between '" + GeneralClass.FinYrSt.ToString("yyyy-MM-dd") + "' and  '" + GeneralClass.FinyrEnd.ToString("yyyy-MM-dd") + "' and DocCancel=0  and CompId='" + GeneralClass.CompID + "' Order by DocBookingDate, DocBookingNo ";

                BknNo = "DocBookingNo";
            }
            dt = SelectionQuery(SQL);
            var arrBknNos = dt.AsEnumerable().Select(r => r[BknNo].ToString()).ToList();
            cbBookingNo.DataSource = arrBknNos;
            // Clears the selection that data binding makes, so the box starts empty and checks
            // such as cbParty.Text.Trim() == "" see no filter.
            cbBookingNo.Text = null;
        }

        /// <summary>
        /// Lists parties and consignees from the ledger. When GeneralClass.JointMastersReqrd is
        /// "False" the list covers all companies; with any other value it is limited to the current
        /// company.
        /// </summary>
        private void fillParty()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party from mLedger Where TptType IN ('Party','Consignee') Order By Party ";
            else SQL = " Select Party from mLedger Where TptType IN ('Party','Consignee') and CompId='" + GeneralClass.CompID + "' Order By Party ";
            DataTable dt = SelectionQuery(SQL);
            var arrParty = dt.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbParty.DataSource = arrParty;
            cbParty.Text = null;
        }

        /// <summary>
        /// Same pattern as fillParty, for ledger rows of type Vehicle or Self Vehicle.
        /// </summary>
        private void fillVehicle()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party from mLedger Where TptType IN ('Vehicle','Self Vehicle') Order By Party ";
            else SQL = " Select Party from mLedger Where TptType IN ('Vehicle','Self Vehicle') and CompId='" + GeneralClass.CompID + "' Order By Party ";
            DataTable dt = SelectionQuery(SQL);
            var arrParty = dt.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbVehicle.DataSource = arrParty;
            cbVehicle.Text = null;
        }

        /// <summary>
        /// Adds names to Items one by one instead of binding, so cbConsignor keeps no link to dt.
        /// ConCode is fetched, but only column 0, the name, is shown.
        /// </summary>
        private void fillConsignors()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select ConName, ConCode from mConsignee Where ConType='Consignor' Order By ConName ";
            else SQL = " Select ConName, ConCode from mConsignee Where ConType='Consignor' and CompId='" + GeneralClass.CompID + "' Order By ConName ";
            DataTable dt = SelectionQuery(SQL);
            int i = 0;
            cbConsignor.Items.Clear();
            while (i < dt.Rows.Count)
            {
                cbConsignor.Items.Add(dt.Rows[i][0].ToString());
                i = i + 1;
            }
        }

        /// <summary>
        /// Picks the broker source by mode. Non-Logistics with GeneralClass.LedgerMaintainOf equal
        /// to "Vehicle" reads mDoctors and renames its columns to Party and LdgCode, so dtBrokers
        /// has the same shape as in the ledger branches. The names fill cbBrokers, and dtBrokers
        /// stays as the map from name to code.
        /// </summary>
        private void fillBrokers()
        {
            if (GeneralClass.CompSubType != "Logistics")
            {
                if (GeneralClass.LedgerMaintainOf == "Vehicle")
                {
                    if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Doctor AS Party, DoctCode AS LdgCode from mDoctors Order By Doctor ";
                    else SQL = " Select Doctor AS Party, DoctCode AS LdgCode from mDoctors Where CompId='" + GeneralClass.CompID + "' Order By Doctor ";

                }
                else
                {
                    // In this branch the company filter is added when JointMastersReqrd is "True".
                    // In the sibling branches it is left out when the value is "False".
                    if (GeneralClass.JointMastersReqrd == "True") SQL = " Select Party, LdgCode from mLedger Where TptType='Broker' and CompId='" + GeneralClass.CompID + "' Order By Party ";
                    else SQL = " Select Party, LdgCode from mLedger Where TptType='Broker' Order By Party ";

                }
            }
            else
            {
                if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party, LdgCode from mLedger Where TptType='Broker' Order By Party ";
                else SQL = " Select Party, LdgCode from mLedger Where TptType='Broker' and CompId='" + GeneralClass.CompID + "' Order By Party ";
            }
            dtBrokers = SelectionQuery(SQL);
            int i = 0;
            cbBrokers.Items.Clear();
            while (i < dtBrokers.Rows.Count)
            {
                cbBrokers.Items.Add(dtBrokers.Rows[i][0].ToString());
                i = i + 1;
            }
        }

        /// <summary>
        /// Reads districts through GeneralClass.SelectionQuery rather than this form's own
        /// SelectionQuery. dtFromStations keeps DstCode next to each name.
        /// </summary>
        private void fillFromStations()
        {
            SQL = " Select District, DstCode from mDistrict Order by District ";
            dtFromStations = GeneralClass.SelectionQuery(SQL);
            var arrStation = dtFromStations.AsEnumerable().Select(r => r["District"].ToString()).ToList();
            cbFromStations.DataSource = arrStation;
            cbFromStations.Text = null;
        }

        /// <summary>
        /// Same query and binding as fillFromStations, kept in a separate table for the To box.
        /// </summary>
        private void fillToStations()
        {
            SQL = " Select District, DstCode from mDistrict Order by District ";
            dtToStations = GeneralClass.SelectionQuery(SQL);
            var arrStation = dtToStations.AsEnumerable().Select(r => r["District"].ToString()).ToList();
            cbToStations.DataSource = arrStation;
            cbToStations.Text = null;
        }

        /// <summary>
        /// Lists the non-zero Mobile2 numbers. Here the company filter depends on CompSubType and
        /// applies in Logistics only, not on JointMastersReqrd as in the other ledger lists.
        /// </summary>
        private void fillMobileNos()
        {
            if (GeneralClass.CompSubType != "Logistics") SQL = " Select Mobile2 from mLedger Where Mobile2 != 0 Order by Mobile2 ";
            else SQL = " Select Mobile2 from mLedger Where Mobile2 != 0 and CompId='" + GeneralClass.CompID + "' Order by Mobile2 ";
            dtMobiles = GeneralClass.SelectionQuery(SQL);
            var arrStation = dtMobiles.AsEnumerable().Select(r => r["Mobile2"].ToString()).ToList();
            cbMobiles.DataSource = arrStation;
            cbMobiles.Text = null;
        }

        /// <summary>
        /// Runs a SELECT on the shared GeneralClass.con and returns the first result table. Fill
        /// opens the connection if it is closed and closes it again afterwards.
        /// </summary>
        private DataTable SelectionQuery(String SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            adp.Fill(ds);
            DataTable dt = new DataTable();
            // The adapter names the first table "Table". The lookup with "table" still finds it,
            // because DataSet name lookup falls back to a case-insensitive match when only one
            // table matches.
            dt = ds.Tables["table"];
            return dt;
        }

        /// <summary>
        /// Runs a statement that returns no rows on GeneralClass.con. Unlike Fill, ExecuteNonQuery
        /// does not open the connection, so it must already be open.
        /// </summary>
        private void InsUpDeleCall(String SQL1)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = SQL1;
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb binds parameters by position: each value fills the next ? in SQL1 in argument
        /// order, and the "?" name is ignored. A null value is sent as DBNull. The number of values
        /// must match the number of placeholders.
        /// </summary>
        private void ExecuteWithValues(String SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Styles the non-Logistics grid by fixed column positions, so it depends on the exact
        /// column order of GeneralClass.BookingRegisterSql. The list needs at least 60 columns, or
        /// the lines that use index 58 and 59 throw.
        /// </summary>
        private void GridSetting()
        {
            dgvList.Columns[20].Visible = false;
            dgvList.Columns[21].Visible = false;
            dgvList.Columns[46].Visible = false;
            dgvList.Columns[47].Visible = false;
            dgvList.Columns[4].Width = 200; // Party/Comp.
            dgvList.Columns[5].HeaderText = "From";
            dgvList.Columns[6].HeaderText = "To";
            dgvList.Columns[8].HeaderText = "Advance Received";
            dgvList.Columns[9].HeaderText = "Mamul Paid";
            dgvList.Columns[10].HeaderText = "Labour Charges";
            dgvList.Columns[11].Width = 150;
            dgvList.Columns[12].Width = 150;
            dgvList.Columns[14].HeaderText = "Advance Paid";
            dgvList.Columns[17].HeaderText = "Mamul Received";
            dgvList.Columns[18].HeaderText = "Labour Charges";
            dgvList.Columns[23].Width = 150;
            dgvList.Columns[19].HeaderText = "Broker";
            // DataAlignments......
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[58].HeaderText = "Consignor";
            dgvList.Columns[59].HeaderText = "Consignee";
        }

        /// <summary>
        /// Non-Logistics fill. It binds the query result, adds an unbound InvoiceNo column, then
        /// walks the rows in step with dt to fill invoice numbers, reformat dates and colour each
        /// row. Grid row i matches dt row i because the grid has just been bound and not sorted.
        /// </summary>
        private void fillGrid(String SQL)
        {
            // The grid must be unbound before Rows.Clear, because clearing rows of a data-bound
            // grid throws.
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();

            var SQL1 = SQL;
            DataTable dt = SelectionQuery(SQL1);

            dgvList.DataSource = dt;
            // An unbound column can sit next to the bound ones. Its values live only in the grid
            // and are lost at the next fill.
            dgvList.Columns.Add("InvoiceNo", "Invoice No");

            // This assigns the parameter named SQL, not the field. The lookup covers every sale
            // bill detail of the company, not only the rows shown.
            SQL = " Select SalbLRNo, SalbInvoiceNo from tptSaleBdetail Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtInvs = GeneralClass.SelectionQuery(SQL);
            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string InvNos = "";
                    try
                    {
                        // First throws when the LR number has no sale bill or the result has no
                        // LRNo column; the empty catch then leaves the invoice cell blank. When an
                        // LR number is on several bills, only the first match's invoice number is
                        // shown.
                        InvNos = dtInvs.AsEnumerable().Where(r => r["SalbLRNo"].ToString() == dt.Rows[i]["LRNo"].ToString()).Select(d => d["SalbInvoiceNo"].ToString()).First();
                        dgvList.Rows[i].Cells["InvoiceNo"].Value = InvNos;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // Each date block replaces the cell with dd/MM/yyyy text. If the column is
                        // missing from the configured list, or the value cannot be turned into a
                        // date, the block throws and the cell keeps its raw value.
                        dgvList.Rows[i].Cells["BookingDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["BookingDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        dgvList.Rows[i].Cells["LRDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["LRDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        dgvList.Rows[i].Cells["ReachDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["ReachDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        dgvList.Rows[i].Cells["ReceivingDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["ReceivingDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        dgvList.Rows[i].Cells["DeliveryDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["DeliveryDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        dgvList.Rows[i].Cells["BillDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["BillDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        // A row with any shortage on the transport or vehicle side gets a red
                        // background and white text. Missing columns or values that cannot be
                        // converted skip this step.
                        if (Convert.ToSingle(dgvList.Rows[i].Cells["ShortAmtTpt"].Value) > 0 || Convert.ToSingle(dgvList.Rows[i].Cells["ShortAmtVeh"].Value) > 0)
                        {
                            dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                            dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        // A ReceivingDate equal to the fixed placeholder date, the one
                        // fillPendingTPT treats as pending, turns the row orange. Any other date
                        // turns it yellow-green. This converts the cell again, now holding the
                        // dd/MM/yyyy text written above.
                        if (Convert.ToDateTime(dgvList.Rows[i].Cells["ReceivingDate"].Value) == Convert.ToDateTime("1900/01/01"))
                        {
                            dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                            dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                        }
                        else
                        {
                            dgvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                            dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // This outer catch only sees errors outside the per-cell try blocks, such as a row
                // index past the grid. It reports them in a message box and the form stays open.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Logistics fill. It appends a totals row, binds the result, renames and aligns columns by
        /// their database names, then colours every row except the totals row by billing and
        /// delivery state.
        /// </summary>
        private void FillGridLogisNew(String SQL)
        {
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();

            DataTable dt = SelectionQuery(SQL);
            // Each total is computed only when its column is present, because
            // GeneralClass.BookingRegisterSql decides which columns the query returns.
            decimal DocFreight = 0, Others = 0, DocGrandTotal = 0, DocAdvParty = 0, SpVehFldsFreightVeh = 0, SpVehFldsAdvanceVeh = 0, SpVehFldsAdvanceVehCash = 0, SpVehFldsFeulPaid = 0, SpVehFldsDeductionVeh = 0, SpVehFldsTdsVeh = 0;
            // These four sums convert every row directly, so each row needs a value in that
            // column. The vehicle sums below first drop rows whose value converts to an empty
            // string, which is what Convert.ToString returns for DBNull.
            if (dt.Columns.Contains("DocFreight")) DocFreight = dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["DocFreight"]));
            if (dt.Columns.Contains("Others")) Others = dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["Others"]));
            if (dt.Columns.Contains("DocGrandTotal")) DocGrandTotal = dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["DocGrandTotal"]));
            if (dt.Columns.Contains("DocAdvParty")) DocAdvParty = dt.AsEnumerable().Sum(d => Convert.ToDecimal(d["DocAdvParty"]));
            // Example: values 100, null and 50.5 give 150.5, because the null row is filtered out
            // before Convert.ToDecimal runs.
            if (dt.Columns.Contains("SpVehFldsFreightVeh")) SpVehFldsFreightVeh = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsFreightVeh"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsFreightVeh"]));
            if (dt.Columns.Contains("SpVehFldsAdvanceVeh")) SpVehFldsAdvanceVeh = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsAdvanceVeh"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsAdvanceVeh"]));
            if (dt.Columns.Contains("SpVehFldsAdvanceVehCash")) SpVehFldsAdvanceVehCash = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsAdvanceVehCash"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsAdvanceVehCash"]));
            if (dt.Columns.Contains("SpVehFldsFeulPaid")) SpVehFldsFeulPaid = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsFeulPaid"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsFeulPaid"]));
            if (dt.Columns.Contains("SpVehFldsDeductionVeh")) SpVehFldsDeductionVeh = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsDeductionVeh"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsDeductionVeh"]));
            if (dt.Columns.Contains("SpVehFldsTdsVeh")) SpVehFldsTdsVeh = dt.AsEnumerable().Where(r => !String.IsNullOrEmpty(Convert.ToString(r["SpVehFldsTdsVeh"]))).Sum(d => Convert.ToDecimal(d["SpVehFldsTdsVeh"]));
            // Adds a blank row whose cells are all DBNull, then writes each total, rounded to 2
            // places, into it. It becomes the grid's last row after binding.
            dt.Rows.Add();
            if (dt.Columns.Contains("DocFreight")) dt.Rows[dt.Rows.Count - 1]["DocFreight"] = Math.Round(DocFreight, 2);
            if (dt.Columns.Contains("Others")) dt.Rows[dt.Rows.Count - 1]["Others"] = Math.Round(Others, 2);
            if (dt.Columns.Contains("DocGrandTotal")) dt.Rows[dt.Rows.Count - 1]["DocGrandTotal"] = Math.Round(DocGrandTotal, 2);
            if (dt.Columns.Contains("DocAdvParty")) dt.Rows[dt.Rows.Count - 1]["DocAdvParty"] = Math.Round(DocAdvParty, 2);
            if (dt.Columns.Contains("SpVehFldsFreightVeh")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsFreightVeh"] = Math.Round(SpVehFldsFreightVeh, 2);
            if (dt.Columns.Contains("SpVehFldsAdvanceVeh")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsAdvanceVeh"] = Math.Round(SpVehFldsAdvanceVeh, 2);
            if (dt.Columns.Contains("SpVehFldsAdvanceVehCash")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsAdvanceVehCash"] = Math.Round(SpVehFldsAdvanceVehCash, 2);
            if (dt.Columns.Contains("SpVehFldsFeulPaid")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsFeulPaid"] = Math.Round(SpVehFldsFeulPaid, 2);
            if (dt.Columns.Contains("SpVehFldsDeductionVeh")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsDeductionVeh"] = Math.Round(SpVehFldsDeductionVeh, 2);
            if (dt.Columns.Contains("SpVehFldsTdsVeh")) dt.Rows[dt.Rows.Count - 1]["SpVehFldsTdsVeh"] = Math.Round(SpVehFldsTdsVeh, 2);

            dgvList.DataSource = dt;
            // After binding, each header text equals the column name, so the switch matches
            // database names. Substring(3) drops the three-letter Doc prefix: DocBookingNo becomes
            // BookingNo. Substring(9) drops the nine-letter SpVehFlds prefix: SpVehFldsBroker
            // becomes Broker. Column Name is not changed, so later lookups by name still work.
            for (int i = 0; i < dgvList.Columns.Count; i++)
            {
                switch (dgvList.Columns[i].HeaderText)
                {
                    case "DocBookingNo":
                    case "DocLrNo":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(3, dgvList.Columns[i].HeaderText.ToString().Length - 3);
                        dgvList.Columns[i].Width = 75;
                        break;
                    case "DocBookingDate":
                    case "DocType":
                    case "DocLrDate":
                    case "DocPartyBillNo":
                    case "DocPartyBillDate":
                    case "DocPartyRefNo":
                    case "DocDeleveryMode":
                    case "DocPayMode":
                    case "DocDeleveryDate":
                    case "DocArrivalDate":
                    case "DocUnloadingDate":
                    case "DocChallanNo":
                    case "DocDeleveryDoneBy":
                    case "DocContainerNo":
                    case "DocSealNo":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(3, dgvList.Columns[i].HeaderText.ToString().Length - 3);
                        break;
                    case "DocChallan":
                    case "DocInvoice":
                    case "DocDelevery":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(3, dgvList.Columns[i].HeaderText.ToString().Length - 3);
                        dgvList.Columns[i].Width = 65;
                        break;
                    case "DocNoOfCase":
                        dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(3, dgvList.Columns[i].HeaderText.ToString().Length - 3);
                        dgvList.Columns[i].Width = 65;
                        break;
                    case "DocFreight":
                    case "DocGrandTotal":
                    case "DocTax":
                    case "DocPartyBillValue":
                    case "DocAdvParty":
                    case "DocActualWeight":
                    case "DocChargedWeight":
                        // Change their Alignments
                        dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(3, dgvList.Columns[i].HeaderText.ToString().Length - 3);
                        break;
                    case "SpVehFldsBroker":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(9, dgvList.Columns[i].HeaderText.ToString().Length - 9);
                        dgvList.Columns[i].Width = 150;
                        break;
                    case "SpVehFldsVehicle":
                    case "SpVehFldsVehicleDriverMobile":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(9, dgvList.Columns[i].HeaderText.ToString().Length - 9);
                        dgvList.Columns[i].Width = 125;
                        break;
                    case "SpVehFldsFreightVeh":
                    case "SpVehFldsAdvanceVeh":
                    case "SpVehFldsAdvanceVehCash":
                    case "SpVehFldsFeulPaid":
                    case "SpVehFldsDeductionVeh":
                    case "SpVehFldsTdsVeh":
                        // Chng Hdr name......
                        dgvList.Columns[i].HeaderText = dgvList.Columns[i].HeaderText.ToString().Substring(9, dgvList.Columns[i].HeaderText.ToString().Length - 9);
                        // Change their Alignments
                        dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                    case "Party": dgvList.Columns[i].Width = 200; break;
                    case "Consignor": dgvList.Columns[i].Width = 200; break;
                    case "Consignee": dgvList.Columns[i].Width = 200; break;
                    case "InvoiceNo": dgvList.Columns[i].Width = 125; break;
                    // This column gets a fixed label instead of having a prefix cut off.
                    case "DocImpExpType": dgvList.Columns[i].HeaderText = "G.R. Type"; break;
                    case "Others":
                    case "PurGrandTotal":
                        dgvList.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        break;
                }
            }
            // Marks the totals row in dark blue. The Rows.Add above ensures that row exists, and
            // the grid does not allow user-added rows, so the last row is that totals row.
            dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.DarkBlue; dgvList.Rows[dgvList.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
            // The loop stops before the last row so the totals row keeps its dark blue style.
            for (int i = 0; i < dgvList.RowCount - 1; i++)
            {
                try
                {
                    // The colour tests run in this order. Invoiced and delivered is dark green;
                    // invoiced but not delivered is royal blue; any other undelivered row is
                    // orange; the rest, delivered without invoice, is yellow-green. These match
                    // the four legend labels under the grid. Example: DocInvoice 0 and DocDelevery
                    // 1 fails the first three tests and turns yellow-green. If either column is
                    // missing, the outer catch leaves the row with no colour.
                    if (Convert.ToInt32(dgvList.Rows[i].Cells["DocInvoice"].Value) == 1 && Convert.ToInt32(dgvList.Rows[i].Cells["DocDelevery"].Value) == 1)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.DarkGreen;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (Convert.ToInt32(dgvList.Rows[i].Cells["DocInvoice"].Value) == 1 && Convert.ToInt32(dgvList.Rows[i].Cells["DocDelevery"].Value) == 0)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.RoyalBlue;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else if (Convert.ToInt32(dgvList.Rows[i].Cells["DocDelevery"].Value) == 0)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    else
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                    try
                    {
                        // Dates are reformatted only when the configured column list mentions the
                        // column. The test is a plain substring search of
                        // GeneralClass.BookingRegisterSql.
                        if (GeneralClass.BookingRegisterSql.Contains("InvoiceDate")) dgvList.Rows[i].Cells["InvoiceDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["InvoiceDate"].Value).ToString("dd/MM/yyyy"); ;
                        if (GeneralClass.BookingRegisterSql.Contains("PurInvoiceDate")) dgvList.Rows[i].Cells["PurInvoiceDate"].Value = Convert.ToDateTime(dgvList.Rows[i].Cells["PurInvoiceDate"].Value).ToString("dd/MM/yyyy"); ;
                    }
                    catch (Exception)
                    {
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Rebuilds the select list from GeneralClass.BookingRegisterSql by splitting on commas and
        /// joining with ", ". Pieces are not trimmed, and a separator is added only once some
        /// non-blank text has been collected. Example: ",DocLrNo,Party" splits into "", "DocLrNo"
        /// and "Party" and gives "DocLrNo, Party".
        /// </summary>
        private string CreateSqlfromQryCtrlTrans()
        {
            string SqlTxt = "";
            var SqlColNames = GeneralClass.BookingRegisterSql.Trim().Split(',').ToList();
            for (int i = 0; i < SqlColNames.Count; i++)
            {
                if (SqlTxt.Trim() != "") SqlTxt += ", ";
                SqlTxt += SqlColNames[i].ToString();
            }
            return SqlTxt;
        }

        /// <summary>
        /// Builds an unbound grid with fixed columns and copies each result row by position. The
        /// query must therefore return exactly the 26 columns, in the order fillPendingLogisticFull
        /// selects them. The Sr column shifts grid indexes by one compared with dt: grid cell 3 is
        /// dt column 2, the GR number.
        /// </summary>
        private void fillGridLogistics(String SQL)
        {
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();

            DataTable dt = GeneralClass.SelectionQuery(SQL);

            dgvList.Columns.Add("Sr", "Sr.");
            dgvList.Columns.Add("BookingNo", "BookingNo");
            dgvList.Columns.Add("Type", "Type");
            dgvList.Columns.Add("GRNo", "GRNo");
            dgvList.Columns.Add("GrDate", "GR Date");
            dgvList.Columns.Add("FromStn", "FromStn");
            dgvList.Columns.Add("ToStn", "ToStn");
            dgvList.Columns.Add("Party", "Party");
            dgvList.Columns.Add("Consignor", "Consignor");
            dgvList.Columns.Add("Consignee", "Consignee");
            dgvList.Columns.Add("Amount", "Amount");
            dgvList.Columns.Add("BillNo", "BillNo");
            dgvList.Columns.Add("BillDate", "Bill Date");
            dgvList.Columns.Add("BillValue", "BillValue");
            dgvList.Columns.Add("RefNo", "RefNo");
            dgvList.Columns.Add("PayMode", "PayMode");
            dgvList.Columns.Add("Box", "Box");
            dgvList.Columns.Add("Weight", "Weight");
            dgvList.Columns.Add("Unit", "Unit");
            dgvList.Columns.Add("DeleveryDate", "Delevery");
            dgvList.Columns.Add("ArrivalDate", "Arrival");
            dgvList.Columns.Add("UnloadingDate", "Unloading");
            // The three checkbox columns are the field instances that are reused on every fill.
            chbCh.Name = "Challan";
            chbCh.HeaderText = "Challan";
            dgvList.Columns.Add(chbCh);
            dgvList.Columns.Add("ChallanNo", "ChallanNo");
            chbInv.Name = "Invoice";
            chbInv.HeaderText = "Invoice";
            dgvList.Columns.Add(chbInv);
            dgvList.Columns.Add("InvoiceNo", "InvoiceNo");
            chbDelv.Name = "Delevered";
            chbDelv.HeaderText = "Delevered";
            dgvList.Columns.Add(chbDelv);
            dgvList.Columns.Add("DeleveryBy", "DeleveryBy");
            dgvList.Columns.Add("Broker", "Broker");
            dgvList.Columns.Add("Vehicle", "Vehicle");

            // Column Widths......
            dgvList.Columns["Sr"].Width = 40; dgvList.Columns["Sr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["BookingNo"].Width = 100;
            dgvList.Columns["Type"].Width = 50;
            dgvList.Columns["GRNo"].Width = 60;
            dgvList.Columns["GrDate"].Width = 80;
            dgvList.Columns["FromStn"].Width = 100;
            dgvList.Columns["ToStn"].Width = 100;
            dgvList.Columns["Party"].Width = 200;
            dgvList.Columns["Consignor"].Width = 200;
            dgvList.Columns["Consignee"].Width = 200;
            dgvList.Columns["Amount"].Width = 100; dgvList.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["BillNo"].Width = 100;
            dgvList.Columns["BillDate"].Width = 80; dgvList.Columns["BillDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["BillValue"].Width = 100; dgvList.Columns["BillValue"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["RefNo"].Width = 100;
            dgvList.Columns["PayMode"].Width = 100;
            dgvList.Columns["Box"].Width = 50; dgvList.Columns["Box"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["Weight"].Width = 80; dgvList.Columns["Weight"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["Unit"].Width = 60;
            dgvList.Columns["DeleveryDate"].Width = 80; dgvList.Columns["DeleveryDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["ArrivalDate"].Width = 80; dgvList.Columns["ArrivalDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["UnloadingDate"].Width = 80; dgvList.Columns["UnloadingDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["Challan"].Width = 60;
            dgvList.Columns["ChallanNo"].Width = 100;
            dgvList.Columns["Invoice"].Width = 60;
            dgvList.Columns["InvoiceNo"].Width = 100;
            dgvList.Columns["Delevered"].Width = 75;
            dgvList.Columns["DeleveryBy"].Width = 100;
            dgvList.Columns["Broker"].Width = 150;
            dgvList.Columns["Vehicle"].Width = 100;

            // Challan lookup for Broker and Vehicle. Distinct applies to all three columns
            // together, so one challan can still appear on more than one row.
            SQL = " Select Distinct tSchChallanNo as ChallanNo, Broker, Vehicle from V_TptDocChallanRep Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtCh = GeneralClass.SelectionQuery(SQL);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgvList.Rows.Add();
                dgvList.Rows[i].Cells["Sr"].Value = (i + 1).ToString();
                dgvList.Rows[i].Cells["BookingNo"].Value = dt.Rows[i][0].ToString();
                dgvList.Rows[i].Cells["Type"].Value = dt.Rows[i][1].ToString();
                dgvList.Rows[i].Cells["GRNo"].Value = dt.Rows[i][2].ToString();
                // These date conversions are not wrapped in try, and Convert.ToDateTime throws on
                // DBNull. Each date column must therefore hold a value in every row.
                dgvList.Rows[i].Cells["GrDate"].Value = Convert.ToDateTime(dt.Rows[i][3]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["FromStn"].Value = dt.Rows[i][4].ToString();
                dgvList.Rows[i].Cells["ToStn"].Value = dt.Rows[i][5].ToString();
                dgvList.Rows[i].Cells["Party"].Value = dt.Rows[i][6].ToString();
                dgvList.Rows[i].Cells["Consignor"].Value = dt.Rows[i][7].ToString();
                dgvList.Rows[i].Cells["Consignee"].Value = dt.Rows[i][8].ToString();
                dgvList.Rows[i].Cells["Amount"].Value = dt.Rows[i][9].ToString();
                dgvList.Rows[i].Cells["BillNo"].Value = dt.Rows[i][10].ToString();
                dgvList.Rows[i].Cells["BillDate"].Value = Convert.ToDateTime(dt.Rows[i][11]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["BillValue"].Value = dt.Rows[i][12].ToString();
                dgvList.Rows[i].Cells["RefNo"].Value = dt.Rows[i][13].ToString();
                dgvList.Rows[i].Cells["PayMode"].Value = dt.Rows[i][14].ToString();
                dgvList.Rows[i].Cells["Box"].Value = dt.Rows[i][15].ToString();
                dgvList.Rows[i].Cells["Weight"].Value = dt.Rows[i][16].ToString();
                dgvList.Rows[i].Cells["Unit"].Value = dt.Rows[i][17].ToString();
                dgvList.Rows[i].Cells["DeleveryDate"].Value = Convert.ToDateTime(dt.Rows[i][18]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["ArrivalDate"].Value = Convert.ToDateTime(dt.Rows[i][19]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["UnloadingDate"].Value = Convert.ToDateTime(dt.Rows[i][20]).ToString("dd/MM/yyyy");
                // Checkbox cells take the raw value so the checkbox column can show it; text cells
                // take ToString.
                dgvList.Rows[i].Cells["Challan"].Value = dt.Rows[i][21];
                dgvList.Rows[i].Cells["ChallanNo"].Value = dt.Rows[i][22].ToString();
                dgvList.Rows[i].Cells["Invoice"].Value = dt.Rows[i][23];
                string InvNos = "";
                try
                {
                    // Uses dtGRwithInvs from RefreshForm. First throws when the GR has no invoice;
                    // the catch leaves InvNos empty, so the cell gets an empty string.
                    InvNos = dtGRwithInvs.AsEnumerable().Where(r => r["SalbLRNo"].ToString() == dgvList.Rows[i].Cells[3].Value.ToString()).Select(d => d["SalbInvoiceNo"].ToString()).First();
                }
                catch (Exception)
                {
                }
                dgvList.Rows[i].Cells["InvoiceNo"].Value = InvNos;
                dgvList.Rows[i].Cells["Delevered"].Value = dt.Rows[i][24];
                dgvList.Rows[i].Cells["DeleveryBy"].Value = dt.Rows[i][25].ToString();
                // Set ForeColors/ BackColors
                if (Convert.ToInt32(dgvList.Rows[i].Cells["Delevered"].Value) == 0)
                {
                    // A row with Delevered equal to 0 is orange, any other row yellow-green. This
                    // grid does not use the invoice state for colour.
                    dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                    dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    dgvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
                // Fill Other Fields from DataTable
                try
                {
                    var ChlNo = dgvList.Rows[i].Cells["ChallanNo"].Value.ToString();
                    // Single needs exactly one challan row. With none or more than one it throws,
                    // and Broker and Vehicle stay blank.
                    var Drow = dtCh.AsEnumerable().Where(r => r["ChallanNo"].ToString() == ChlNo).Single();
                    dgvList.Rows[i].Cells["Broker"].Value = Drow["Broker"].ToString();
                    dgvList.Rows[i].Cells["Vehicle"].Value = Drow["Vehicle"].ToString();
                }
                catch (Exception)
                {
                }

                // Freezing GRNo keeps it, and every column to its left, in view while scrolling.
                // It is set again on each pass of the loop.
                if (dt.Rows.Count > 0) dgvList.Columns["GRNo"].Frozen = true;
            }
        }

        /// <summary>
        /// Resets the screen: hides the SMS buttons, sets the default date range, reloads every
        /// lookup list, empties the grid and reloads the GR-to-invoice map. The Cancel GR box is
        /// hidden outside Logistics.
        /// </summary>
        public void RefreshForm()
        {

            if (GeneralClass.CompSubType != "Logistics")
            {
                chbCancelGR.Visible = false;
            }
            btnListForSms.Visible = false;
            btnSendSMS.Visible = false;
            dtpBookingFrom.Value = GeneralClass.FinYrSt;
            // The range starts at the financial year start and ends today, or at
            // GeneralClass.FinyrEnd once today is past it, so the default upper date does not go
            // past the year end.
            if (DateTime.Now < GeneralClass.FinyrEnd) dtpBookingTo.Value = DateTime.Now; else dtpBookingTo.Value = GeneralClass.FinyrEnd;
            fillBookingNos();
            fillParty();
            fillVehicle();
            fillFromStations();
            fillToStations();
            fillMobileNos();
            fillConsignors();
            fillBrokers();
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            // dtGRwithInvs must be loaded before fillGridLogistics runs; this call makes sure it
            // is.
            SQL = "  Select SalbLRNo, SalbInvoiceNo from tptSaleBdetail Where CompId='" + GeneralClass.CompID + "' Order By SalbLRNo ";
            dtGRwithInvs = GeneralClass.SelectionQuery(SQL);
            VehicleMode = false;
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
        /// Ctrl+H search for non-Logistics. A GR number takes priority. Otherwise party, vehicle or
        /// both choose the filter, and with none of them the method returns without querying. The
        /// GR branch has no company filter. In Logistics mode the branch is empty and nothing
        /// happens.
        /// </summary>
        public void SHOW()
        {
            if (GeneralClass.CompSubType != "Logistics")
            {
                if (txtGRNo.Text.Trim() != "") SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where LRNo='" + SqlText(txtGRNo.Text) + "' ";
                else if (cbParty.Text.Trim() != "" && cbVehicle.Text.Trim() == "") SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where Party='" + SqlText(cbParty.Text) + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                else if (cbVehicle.Text.Trim() != "" && cbParty.Text.Trim() == "") SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where Vehicle='" + SqlText(cbVehicle.Text) + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                else if (cbParty.Text.Trim() != "" && cbVehicle.Text.Trim() != "") SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where Party='" + SqlText(cbParty.Text) + "' and Vehicle='" + SqlText(cbVehicle.Text) + "' and CompId='" + GeneralClass.CompID + "'  Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                else return;
                fillGrid(SQL);
            }
            else
            {
            }
        }

        /// <summary>
        /// Non-admin users need a row for this form's name in GeneralClass.dtUsrAuthAssigned with
        /// OpPrint set to true. Single throws if that row is missing or duplicated, and a false
        /// OpPrint throws with the authorisation message. The user name is trimmed and upper-cased
        /// before the comparison, so "admin " counts as ADMIN.
        /// </summary>
        public void PRINT()
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow Dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (!Convert.ToBoolean(Dr["OpPrint"])) throw new Exception("You Are Not Authorised To Use This Option");
            }

            if (chbPendingDelivery.Checked)
            {
                // With pending delivery ticked, Yes sets the report name for the current mode and
                // opens RptMasters. No does nothing, and the grid is not printed either.
                DialogResult dResult = MessageBox.Show("Do You Want To Take Print of Pending Delivery ? ", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dResult == DialogResult.Yes)
                {
                    if (GeneralClass.CompSubType != "Logistics")
                    {
                        GeneralClass.RepVoucName = "TptPendingDelivery";
                        RptMasters Rpt = new RptMasters(); Rpt.MdiParent = this.MdiParent; Rpt.Show();
                    }
                    else
                    {
                        GeneralClass.RepVoucName = "TptPendingDeliveryDocket";
                        RptMasters Rpt = new RptMasters(); Rpt.MdiParent = this.MdiParent; Rpt.Show();
                    }
                }
            }
            else
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    // Non-Logistics prints the visible grid through printDocument1, whose
                    // BeginPrint and PrintPage handlers below lay out the pages.
                    System.Windows.Forms.PrintDialog PD = new System.Windows.Forms.PrintDialog();
                    PD.Document = printDocument1;
                    PD.UseEXDialog = true;
                    if (DialogResult.OK == PD.ShowDialog())
                    {
                        printDocument1.DocumentName = "Booking Register";
                        printDocument1.Print();
                    }
                }
                else
                {
                    // Logistics stages the rows and opens the report only when the grid has rows.
                    if (dgvList.RowCount > 0) PrintLogistcs();
                }
            }
        }

        /// <summary>
        /// Stages the current grid for the logistics report. It empties rTptBookedList, inserts one
        /// row per grid row, picks the report name from SelectType and opens RptMasters as a child
        /// of the same MDI parent. It then clears VehicleMode so the next print is not marked as a
        /// vehicle print.
        /// </summary>
        private void PrintLogistcs()
        {
            string VehChkValue = "";
            if (VehicleMode) VehChkValue = "Vehicle";
            // Delete Data from rTptBookedList and Insert New Selected Rows from Grid....
            SQL = " Delete from rTptBookedList ";
            GeneralClass.InsUpDeleCall(SQL);
            for (int i = 0; i < dgvList.RowCount; i++)
            {
                SQL = " Insert Into rTptBookedList Values (?, ?, ?, ?, ?, '', ?, ?, ? )";
                // Each staged row holds company, financial-year code, the date range, grid cell 0,
                // the DocChallanNo cell, grid cell 10 and the vehicle marker. The totals row is
                // staged too. DocChallanNo is looked up by column name, so the configured list
                // must include it.
                ExecuteWithValues(SQL, GeneralClass.CompID.ToString(), GeneralClass.FnYrCode.ToString(), dtpBookingFrom.Value.ToString("yyyy-MM-dd"), dtpBookingTo.Value.ToString("yyyy-MM-dd"), dgvList.Rows[i].Cells[0].Value.ToString(), dgvList.Rows[i].Cells["DocChallanNo"].Value.ToString(), dgvList.Rows[i].Cells[10].Value, VehChkValue);
            }
            switch (SelectType)
            {
                case "DateRange": GeneralClass.RepVoucName = "TptBookedListDocket"; break;
                case "Party": GeneralClass.RepVoucName = "TptBookedListDocketParty"; break;
                case "Vehicle": GeneralClass.RepVoucName = "TptBookedListDocketVehicle"; break;
                case "Broker": GeneralClass.RepVoucName = "TptBookedListDocketBroker"; break;
            }
            RptMasters Rpt = new RptMasters(); Rpt.MdiParent = this.MdiParent; Rpt.Show();
            VehicleMode = false;
        }

        /// <summary>
        /// Enter on the upper date runs the date-range query, after clamping the date to the
        /// financial year end.
        /// </summary>
        private void dtpBookingTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dtpBookingTo.Value > GeneralClass.FinyrEnd) dtpBookingTo.Value = GeneralClass.FinyrEnd;

                if (GeneralClass.CompSubType != "Logistics")
                {
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where BookingDate >='" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "'  and BookingDate <='" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    if (e.KeyChar == (char)Keys.Enter)
                    {
                        fillGrid(SQL);
                    }
                }
                else
                {
                    // SelectType goes back to DateRange so PrintLogistcs chooses the plain docket
                    // report.
                    SelectType = "DateRange";
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);

                }
                // Focus then moves to the GR box. Together with the other Enter handlers this
                // gives the order booking number, from date, to date, GR number, party.
                txtGRNo.Focus();
            }
        }

        /// <summary>
        /// Non-Logistics finds the GR across all dates for the company and moves focus to party.
        /// Logistics also limits the search to the chosen date range and keeps focus here.
        /// SelectType is not changed.
        /// </summary>
        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where LRNo='" + SqlText(txtGRNo.Text) + "' and CompId='" + GeneralClass.CompID + "' ";
                    fillGrid(SQL);
                    cbParty.Focus();
                }
                else
                {
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where DocLrNo='" + SqlText(txtGRNo.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
        }

        /// <summary>
        /// Non-Logistics finds the booking number across all dates and moves focus to the from
        /// date. Logistics also limits the search to the date range and excludes cancelled dockets.
        /// </summary>
        private void cbBookingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where BookingNo='" + SqlText(cbBookingNo.Text) + "' and CompId='" + GeneralClass.CompID + "' ";
                    fillGrid(SQL);
                    dtpBookingFrom.Focus();
                }
                else
                {
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where DocBookingNo='" + SqlText(cbBookingNo.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
        }

        /// <summary>
        /// Enter on the from date only moves focus to the upper date; the query runs from there.
        /// </summary>
        private void dtpBookingFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBookingTo.Focus();
        }

        /// <summary>
        /// Opens the entry form for the value in the current row's first cell. Non-Logistics shows
        /// frmTptBooking and then raises ClickFired with that value, so a handler attached while
        /// the new form loaded receives it. Logistics passes the value through
        /// GeneralClass.BillChhNoForOpen and keeps isfromDoubleclick true only while Show runs,
        /// which is when the new form's Load event fires. Any exception, including a blank cell or
        /// no ClickFired handler, is swallowed.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    frmTptBooking Tpt = new frmTptBooking();
                    Tpt.MdiParent = this.MdiParent;
                    Tpt.Show();
                    ClickFired(dgvList.CurrentRow.Cells[0].Value.ToString());
                }
                else
                {
                    frmTptBookingDocket Tpt = new frmTptBookingDocket();
                    GeneralClass.BillChhNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    Tpt.MdiParent = this.MdiParent;
                    Tpt.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enter filters by party within the date range. Space clears the selection, so SHOW and
        /// the pending fills see no party. Non-Logistics also unticks pending delivery; that
        /// handler does nothing on uncheck.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where Party='" + SqlText(cbParty.Text) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'   and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    SelectType = "Party";
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where Party='" + SqlText(cbParty.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        /// <summary>
        /// Non-Logistics filters V_TptBooking by vehicle name. Logistics filters by
        /// SpVehFldsVehicle and sets VehicleMode, so the next PrintLogistcs marks its staged rows.
        /// </summary>
        private void cbVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    dgvList.DataSource = null;
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where Vehicle='" + SqlText(cbVehicle.Text) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order By  " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    VehicleMode = true;
                    SelectType = "Vehicle";
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where SpVehFldsVehicle='" + SqlText(cbVehicle.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbVehicle.SelectedIndex = -1;
        }

        /// <summary>
        /// Only ticking acts; unticking leaves the grid as it is. The List For SMS button appears
        /// only when GeneralClass.SmsToPendingDeliveryReqrd is "True".
        /// </summary>
        private void chbPendingDelivery_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPendingDelivery.Checked)
            {
                dgvList.DataSource = null;
                if (GeneralClass.CompSubType != "Logistics") fillPendingTPT();
                else fillPendingLogisticFull();
                if (GeneralClass.SmsToPendingDeliveryReqrd == "True") btnListForSms.Visible = true;
            }
        }

        /// <summary>
        /// Shows bookings not yet received, found by ReceivingDate equal to the placeholder date,
        /// then copies their booking numbers into rTptPendingDelivery. There are three cases: no
        /// party and no vehicle, party only, or vehicle (with party added when one is chosen).
        /// </summary>
        private void fillPendingTPT()
        {
            string VehCode;
            if (cbParty.Text.Trim() == "" && cbVehicle.Text.Trim() == "") SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where ReceivingDate = '1900-01-01' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
            else if (cbParty.Text.Trim() != "" && cbVehicle.Text.Trim() == "") SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where ReceivingDate = '1900-01-01' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and  Party='" + SqlText(cbParty.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
            else
            {
                // The vehicle filter compares with the ledger code that GeneralClass.FindCode
                // returns for the chosen name, not with the name itself.
                VehCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(cbVehicle.Text.Trim()) + "' ", "mLedger");
                SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where ReceivingDate = '1900-01-01' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and Vehicle='" + SqlText(VehCode) + "'" + (cbParty.Text.Trim() != "" ? " and Party='" + SqlText(cbParty.Text.Trim()) + "'" : "") + " and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
            }
            fillGrid(SQL);
            // Save Peding Deleveries Data in rTptPending At As above Displayed Grid.
            SQL = " Delete from rTptPendingDelivery ";
            // The delete has no condition, so the table is emptied and then refilled with the rows
            // now in the grid. Grid cell 0 is the first column of the configured list.
            GeneralClass.InsUpDeleCall(SQL);
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    SQL = " Insert Into rTptPendingDelivery Values (?, ?, ?, ?, ?)";
                    ExecuteWithValues(SQL, GeneralClass.CompID.ToString(), GeneralClass.FnYrCode.ToString(), dtpBookingFrom.Value.ToString("yyyy-MM-dd"), dtpBookingTo.Value.ToString("yyyy-MM-dd"), dgvList.Rows[i].Cells[0].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Logistics pending list: dockets that are not cancelled and whose DocUnloadingDate equals
        /// the placeholder date, optionally for one party. The aliases give the 26 columns that
        /// fillGridLogistics reads by position.
        /// </summary>
        private void fillPendingLogisticFull()
        {
            if (cbParty.Text.Trim() == "") SQL = " Select DocBookingNo as BookingNo, DocType as Type, DocLrNo as GRNo, DocLrDate as GrDate, FromStn, ToStn, Party,  Consignor, Consignee, DocGrandTotal as Amount, DocPartyBillNo BillNo, DocPartyBillDate as BillDate, DocPartyBillValue as BillValue,  DocPartyRefNo as RefNo, DocPayMode as PayMode, DocNoOfCase Box, DocChargedWeight as Weight,  Unit, DocDeleveryDate as DeleveryDate, DocArrivalDate as ArrivalDate, DocUnloadingDate as UnloadingDate, DocChallan as Challan,  DocChallanNo as ChallanNo, DocInvoice as Invoice, DocDelevery as Delevered,   DocDeleveryDoneBy as DeleveryBy from V_TptBookingDocket Where DocUnloadingDate = '1900-01-01' and DocBookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and DocCancel=0   and V_TptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo ";
            else SQL = " Select DocBookingNo as BookingNo, DocType as Type, DocLrNo as GRNo, DocLrDate as GrDate, FromStn, ToStn, Party,  Consignor, Consignee, DocGrandTotal as Amount, DocPartyBillNo BillNo, DocPartyBillDate as BillDate, DocPartyBillValue as BillValue,  DocPartyRefNo as RefNo, DocPayMode as PayMode, DocNoOfCase Box, DocChargedWeight as Weight,  Unit, DocDeleveryDate as DeleveryDate, DocArrivalDate as ArrivalDate, DocUnloadingDate as UnloadingDate, DocChallan as Challan,  DocChallanNo as ChallanNo, DocInvoice as Invoice, DocDelevery as Delevered,   DocDeleveryDoneBy as DeleveryBy from V_TptBookingDocket Where DocUnloadingDate = '1900-01-01' and DocBookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and DocCancel=0   and V_TptBookingDocket.CompId='" + GeneralClass.CompID + "' and Party='" + SqlText(cbParty.Text) + "' Order By DocBookingDate, DocBookingNo ";
            fillGridLogistics(SQL);
            // Save Peding Deleveries Data in rTptPending At As above Displayed Grid.
            SQL = " Delete from rTptPendingDelivery ";
            GeneralClass.InsUpDeleCall(SQL);
            if (dgvList.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    SQL = " Insert Into rTptPendingDelivery Values (?, ?, ?, ?, ?)";
                    // Staging writes grid cell 1, the booking number, because cell 0 holds the Sr
                    // counter.
                    ExecuteWithValues(SQL, GeneralClass.CompID.ToString(), GeneralClass.FnYrCode.ToString(), dtpBookingFrom.Value.ToString("yyyy-MM-dd"), dtpBookingTo.Value.ToString("yyyy-MM-dd"), dgvList.Rows[i].Cells[1].Value.ToString());
                }
            }
        }

        /// <summary>
        /// Enter lists the company's bookings received on the chosen date. It ignores the date
        /// range and the other filters and uses V_TptBooking in both modes.
        /// </summary>
        private void dtpRecvDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                chbPendingDelivery.Checked = false;
                dgvList.DataSource = null;
                string VehCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(cbVehicle.Text) + "' ", "mLedger");
                SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where ReceivingDate='" + dtpRecvDate.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                fillGrid(SQL);
            }
        }

        /// <summary>
        /// Each of these Enter handlers opens its list as soon as the box gets focus.
        /// </summary>
        private void cbBookingNo_Enter(object sender, EventArgs e)
        {
            cbBookingNo.DroppedDown = true;
        }

        private void cbParty_Enter(object sender, EventArgs e)
        {
            cbParty.DroppedDown = true;
        }

        private void cbVehicle_Enter(object sender, EventArgs e)
        {
            cbVehicle.DroppedDown = true;
        }

        private void cbFromStations_Enter(object sender, EventArgs e)
        {
            cbFromStations.DroppedDown = true;
        }

        /// <summary>
        /// Filters by From station within the date range. Logistics sets SelectType to FromStn,
        /// which has no report case in PrintLogistcs.
        /// </summary>
        private void cbFromStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                chbPendingDelivery.Checked = false;
                if (GeneralClass.CompSubType != "Logistics")
                {
                    SQL = "Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where FromStn='" + SqlText(cbFromStations.Text) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    SelectType = "FromStn";
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where FromStn='" + SqlText(cbFromStations.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        private void cbToStations_Enter(object sender, EventArgs e)
        {
            cbToStations.DroppedDown = true;
        }

        /// <summary>
        /// Filters by To station within the date range. Logistics sets SelectType to ToStn.
        /// </summary>
        private void cbToStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking where ToStn='" + SqlText(cbToStations.Text) + "' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    SelectType = "ToStn";
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where ToStn='" + SqlText(cbToStations.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        private void cbMobiles_Enter(object sender, EventArgs e)
        {
            cbMobiles.DroppedDown = true;
        }

        /// <summary>
        /// Filters by the second mobile number within the date range. It uses V_TptBooking in both
        /// modes and sets SelectType to Mobile.
        /// </summary>
        private void cbMobiles_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SelectType = "Mobile";
                chbPendingDelivery.Checked = false;
                SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where Mobile2='" + SqlText(cbMobiles.Text) + "' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                fillGrid(SQL);
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        /// <summary>
        /// Enter on the grid opens the current row the same way a double-click does, and marks the
        /// key as handled. Unlike the double-click path, exceptions here are not caught.
        /// </summary>
        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;

                if (GeneralClass.CompSubType != "Logistics")
                {
                    frmTptBooking Tpt = new frmTptBooking();
                    Tpt.MdiParent = this.MdiParent;
                    Tpt.Show();
                    ClickFired(dgvList.Rows[dgvList.CurrentRow.Index].Cells[0].Value.ToString());
                }
                else
                {
                    frmTptBookingDocket Tpt = new frmTptBookingDocket();
                    GeneralClass.BillChhNoForOpen = dgvList.Rows[dgvList.CurrentRow.Index].Cells[0].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    Tpt.MdiParent = this.MdiParent;
                    Tpt.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
        }

        /// <summary>
        /// Filters by consignor name within the date range. Logistics excludes cancelled dockets
        /// and leaves SelectType unchanged.
        /// </summary>
        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where Consignor='" + SqlText(cbConsignor.Text) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'   and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where Consignor='" + SqlText(cbConsignor.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        /// <summary>
        /// Non-Logistics turns the chosen broker name into its ledger code through dtBrokers,
        /// because the query compares Broker with that code. Logistics filters SpVehFldsBroker by
        /// the name itself and sets SelectType to Broker.
        /// </summary>
        private void cbBrokers_KeyPress(object sender, KeyPressEventArgs e)
        {
            string BrkLdgCode; string SqlTxt;
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    // First needs a dtBrokers row whose Party equals the box text. With nothing
                    // chosen it finds none and throws.
                    BrkLdgCode = dtBrokers.AsEnumerable().Where(r => r["Party"].ToString() == cbBrokers.Text).Select(d => d["LdgCode"].ToString()).First();
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where Broker='" + SqlText(BrkLdgCode) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'   and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    SelectType = "Broker";
                    SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where SpVehFldsBroker='" + SqlText(cbBrokers.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                    FillGridLogisNew(SQL);
                }
            }
            else if (e.KeyChar == (char)Keys.Space) cbParty.SelectedIndex = -1;
        }

        /// <summary>
        /// Replaces the grid with the SMS selection list and then shows the send button.
        /// </summary>
        private void btnListForSms_Click(object sender, EventArgs e)
        {
            fillPendingDeliveryForSMS();
            btnSendSMS.Visible = true;
        }

        /// <summary>
        /// Lists pending bookings with the owner's mobile, using the same three cases as
        /// fillPendingTPT. The vehicle case here has no party condition.
        /// </summary>
        private void fillPendingDeliveryForSMS()
        {
            string VehCode;
            if (cbParty.Text.Trim() == "" && cbVehicle.Text.Trim() == "") SQL = " Select BookingNo,  LRNo, LRDate, FromStn, ToStn, Vehicle,  NoOfCase, Weight, MobileVehOwner from V_TptBooking  Where ReceivingDate = '1900-01-01' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and CompId='" + GeneralClass.CompID + "' Order By LRDate ";
            else if (cbParty.Text.Trim() != "" && cbVehicle.Text.Trim() == "") SQL = " Select BookingNo,  LRNo, LRDate, FromStn, ToStn, Vehicle,  NoOfCase, Weight, MobileVehOwner from V_TptBooking  Where ReceivingDate = '1900-01-01' and BookingDate  between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and  Party='" + SqlText(cbParty.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' Order By LRDate ";
            else
            {
                VehCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + SqlText(cbVehicle.Text.Trim()) + "' ", "mLedger");
                SQL = " Select BookingNo,  LRNo, LRDate, FromStn, ToStn, Vehicle,  NoOfCase, Weight, MobileVehOwner from V_TptBooking  Where ReceivingDate = '1900-01-01' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and Vehicle='" + SqlText(VehCode) + "' and CompId='" + GeneralClass.CompID + "' Order By LRDate ";
            }
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            dgvList.Columns.Clear();
            dgvList.DataSource = null;
            dgvList.DataSource = dt;
            dgvList.Columns[0].HeaderText = "BookingNo";
            dgvList.Columns[1].HeaderText = "G.R.No.";
            dgvList.Columns[2].HeaderText = "G.R.Date";
            dgvList.Columns[3].HeaderText = "From Station";
            dgvList.Columns[4].HeaderText = "To Station";
            dgvList.Columns[5].HeaderText = "Vehicle";
            dgvList.Columns[6].HeaderText = "NoOfCase";
            dgvList.Columns[7].HeaderText = "Weight";
            dgvList.Columns[8].HeaderText = "Mobile No.";
            DataGridViewCheckBoxColumn dgviewChkBox = new DataGridViewCheckBoxColumn();
            CheckBox ch = new CheckBox();
            dgviewChkBox.Width = 50;
            dgvList.Columns.Add(dgviewChkBox);
            dgvList.Columns[9].HeaderText = "SMS";
            // A checkbox column is added at index 9 and the grid is made editable below, so rows
            // can be ticked. btnSendSMS reads index 9 and cells 1, 2, 4 and 8.
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                // Date cell 2 becomes dd/MM/yyyy text; btnSendSMS turns it back into a date when
                // it writes the message.
                dgvList.Rows[i].Cells[2].Value = Convert.ToDateTime(dgvList.Rows[i].Cells[2].Value).ToString("dd/MM/yyyy"); ;
            }
            dgvList.ReadOnly = false;
        }

        /// <summary>
        /// After confirmation, sends one HTTP GET per ticked row to GeneralClass.SmsWebsite, with
        /// account, sender, destination and message as query parameters. The response stream is
        /// opened and closed without being read, and the using disposes each WebClient.
        /// </summary>
        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            DialogResult dResult = MessageBox.Show("Are you sure to Send SMS ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dResult == DialogResult.Yes)
            {
                for (int i = 0; i < dgvList.RowCount; i++)
                {
                    if (Convert.ToBoolean(dgvList.Rows[i].Cells[9].Value))
                    {
                        WebClient request = new WebClient();
                        string SendingMessage, uid;
                        // The message has the GR number from cell 1, the date from cell 2 and the
                        // destination station from cell 4, between GeneralClass.SmsMessageStart
                        // and SmsMessageEnd. It is appended to the URL as it is.
                        SendingMessage = GeneralClass.SmsMessageStart + " POD of GR No. : " + dgvList.Rows[i].Cells[1].Value.ToString() + " Dtd.:  " + Convert.ToDateTime(dgvList.Rows[i].Cells[2].Value).ToString("dd/MM/yyyy") + ",To:" + dgvList.Rows[i].Cells[4].Value.ToString() + ", is Not Received, Pleaase Send Us. " + GeneralClass.SmsMessageEnd;
                        uid = GeneralClass.SmsWebsite + "uname=" + GeneralClass.SmsUsrID + "&pass=" + GeneralClass.SmsUsrPwd + "&send=" +GeneralClass.SmsSenderId;
                        string url = uid + "&dest=" + dgvList.Rows[i].Cells[8].Value.ToString() + "&msg=" + SendingMessage;
                        // schtm holds the current time in yyyy-M-dd HH:mm:ss form, and priority is
                        // fixed at 1.
                        url = url + "&priority=1&schtm=" + String.Format("{0:yyyy-M-dd HH:mm:ss}", DateTime.Now);
                        using (request) request.OpenRead(url).Close();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid to the first sheet of a new Excel workbook through COM. Header texts go
        /// in row 1 and grid row i in sheet row i + 2. Columns shift by one because Excel counts
        /// from 1. Example: grid cell (0, 0) goes to sheet cell (2, 1).
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
            if (excel == null)
            {
                MessageBox.Show("Excel is not properly installed!!");
            }
            else
            {
                Microsoft.Office.Interop.Excel.Workbook wb;
                Microsoft.Office.Interop.Excel.Worksheet[] ws = new Microsoft.Office.Interop.Excel.Worksheet[6];


                object Missing = Type.Missing;
                wb = excel.Workbooks.Add(Missing);
                ws[0] = (Microsoft.Office.Interop.Excel.Worksheet)wb.Worksheets.get_Item(1);
                ws[0].Name = "Booking Register";

                Microsoft.Office.Interop.Excel.Range row = excel.ActiveCell;
                // Makes the whole row of the active cell bold before the headers are written.
                row.EntireRow.Font.Bold = true;

                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        ws[0].Cells[i + 1, j + 1] = dgvList.Columns[j].HeaderText.ToString();
                    }
                }


                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        if (dgvList.Rows[i].Cells[j].Value != null && dgvList.Rows[i].Cells[j].Value.ToString() != "")
                        {
                            // Named date columns are written as dd/MM/yyyy text with a space on
                            // each side. Other non-empty values are written as strings, and empty
                            // or null cells as empty text.
                            if (dgvList.Columns[j].Name.Equals("BookingDate") || dgvList.Columns[j].Name.Equals("LRDate") || dgvList.Columns[j].Name.Equals("ReachDate") || dgvList.Columns[j].Name.Equals("ReceivingDate") || dgvList.Columns[j].Name.Equals("DeliveryDate") || dgvList.Columns[j].Name.Equals("UnloadingDate") || dgvList.Columns[j].Name.Equals("BillDate"))
                            {
                                string DatTxt = Convert.ToDateTime(dgvList.Rows[i].Cells[j].Value).ToString("dd/MM/yyyy");
                                ws[0].Cells[i + 2, j + 1] = " ";
                                ws[0].Cells[i + 2, j + 1] = " " + DatTxt + " ";
                            }
                            else ws[0].Cells[i + 2, j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        }
                        else
                        {
                            ws[0].Cells[i + 2, j + 1] = "";
                        }
                    }
                }


                string fileName = "";
                fileName = Application.StartupPath + "BookingRegister.xls";
                try
                {
                    // Saves in the xlWorkbookNormal format with exclusive access. If the save
                    // fails, the finally block still cleans up, and the exception then leaves the
                    // method before the confirmation message.
                    wb.SaveAs(fileName,
                           Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,
                           Missing, Missing, Missing, Missing,
                           Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive,
                           Missing, Missing, Missing, Missing, Missing);
                }
                finally
                {
                    // The workbook is closed without saving again, and the COM objects are then
                    // released so the Excel process can exit, whether or not the save worked.
                    wb.Close(false, Missing, Missing);
                    excel.Quit();
                    // Only ws[0] is assigned above, so that is the only sheet entry released.
                    for (int i = 0; i < 1; i++)
                    {
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(ws[i]);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wb);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }

                MessageBox.Show(System.Windows.Forms.Application.StartupPath + "BookingRegister.xls" + " Created", "Dratavio-Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region Printing
        /// <summary>
        /// Runs once per print job before the first page. It sets right-aligned, vertically centred
        /// text with ellipsis trimming, clears the column layout lists and the row counter, and
        /// adds up the grid column widths for scaling.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            try
            {
                strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Far;
                strFormat.LineAlignment = StringAlignment.Center;
                strFormat.Trimming = StringTrimming.EllipsisCharacter;
                arrColumnLefts.Clear(); arrColumnWidths.Clear();
                iCellHeight = 0; iRow = 0;
                bFirstPage = true; bNewPage = true;

                // Calculating Total Widths
                iTotalWidth = 0;
                foreach (DataGridViewColumn dgvGridCol in dgvList.Columns)
                {
                    iTotalWidth += dgvGridCol.Width;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Called once per page until HasMorePages is false. On the first page each column width is
        /// scaled to the printable width. Each page then draws a title and print time above the
        /// margin, a grey header row, and as many grid rows as fit, starting from iRow.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                int iLeftMargin = e.MarginBounds.Left;
                int iTopMargin = e.MarginBounds.Top;
                bool bMorePagesToPrint = false;
                int iTmpWidth = 0;

                //FOR THE FIRST TIME THE FUNCTION ENTERS. CALCULATING THE SCALE - LEFT POSITION - CELL WIDTHS
                if (bFirstPage)
                {
                    foreach (DataGridViewColumn GridCol in dgvList.Columns)
                    {
                        // The expression reduces to GridCol.Width * MarginBounds.Width /
                        // iTotalWidth, rounded down. Example: a column 200 wide, in a grid 1000
                        // wide, on a printable area 650 wide gets 130.
                        iTmpWidth = (int)(Math.Floor((double)((double)GridCol.Width / (double)iTotalWidth * (double)iTotalWidth *
                            ((double)e.MarginBounds.Width / (double)iTotalWidth))));

                        iHeaderHeight = (int)(e.Graphics.MeasureString(GridCol.HeaderText,
                            GridCol.InheritedStyle.Font, iTmpWidth).Height) + 11;

                        // Columns are placed left to right from the left margin, each one starting
                        // where the previous one ended.
                        arrColumnLefts.Add(iLeftMargin);
                        arrColumnWidths.Add(iTmpWidth);
                        iLeftMargin += iTmpWidth;
                    }
                }
                //MAIN LOOP--WILL RUN ACCORDING TO THE NUMBER OF RECORDS HELD IN DataGridView. IF THE NUMBER OF RECORDS >1 THEN MORE PAGE
                //CALCULATING NO OF ITEMS
                while (iRow <= dgvList.Rows.Count - 1)
                {
                    DataGridViewRow GridRow = dgvList.Rows[iRow];
                    iCellHeight = GridRow.Height + 5;
                    int iCount = 0;
                    //CHECKING WHETHER ONE PAGE IS COMPLETE OR MORE TO PRINT. IF ONE PAGE IS COMPLETE THE BMOREPAGESTOPRINT=TRUE AND APPLY THE NEXT PAGE
                    if (iTopMargin + iCellHeight >= e.MarginBounds.Height + e.MarginBounds.Top)
                    {
                        bNewPage = true; bFirstPage = false; bMorePagesToPrint = true;
                        break;

                    }
                    //CONTAINS HEADER,LINES,DATE ETC.
                    else
                    {
                        if (bNewPage)
                        {
                            // The title and print time sit above the top margin, raised by the
                            // measured height of "Booking Register" plus 13. The time is
                            // right-aligned to the margin.
                            e.Graphics.DrawString("Booking Register (From" + dtpBookingFrom.Value.ToString("dd/MM/yyyy") + " To " + dtpBookingTo.Value.ToString("dd/MM/yyyy") + ")", new Font(dgvList.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top - e.Graphics.MeasureString("Booking Register", new Font(dgvList.Font, FontStyle.Bold), e.MarginBounds.Width).Height - 13);

                            String strDate = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToShortTimeString();
                            e.Graphics.DrawString(strDate, new Font(dgvList.Font, FontStyle.Bold), Brushes.Black, e.MarginBounds.Left + (e.MarginBounds.Width - e.Graphics.MeasureString(strDate, new Font(dgvList.Font, FontStyle.Bold), e.MarginBounds.Width).Width), e.MarginBounds.Top - e.Graphics.MeasureString("Booking Register", new Font(new Font(dgvList.Font, FontStyle.Bold), FontStyle.Bold), e.MarginBounds.Width).Height - 13);

                            //ADJUST THE TOP MARGIN...NEW PAGE
                            iTopMargin = e.MarginBounds.Top;
                            // Header cells use the stored lefts and widths, so they line up with
                            // the data cells below.
                            foreach (DataGridViewColumn GridCol in dgvList.Columns)
                            {
                                //FILLS THE BACKGROUND COLOR
                                e.Graphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));
                                //DRAWS THE RECTANGLE
                                e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight));
                                //DRAWS THE STRING
                                e.Graphics.DrawString(GridCol.HeaderText, GridCol.InheritedStyle.Font, new SolidBrush(GridCol.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iHeaderHeight), strFormat);
                                iCount++;
                            }
                            bNewPage = false;
                            iTopMargin += iHeaderHeight;
                        }
                        iCount = 0;
                        //FILLS THE CELL WITH THE VALUE HELD IN EACH CELL.(FOR GRIDVIEW)
                        foreach (DataGridViewCell Cel in GridRow.Cells)
                        {
                            // Cell text uses a fixed 6-point Arial instead of the grid font, so
                            // more text fits the scaled columns. Empty cells still get an outline.
                            Font F1 = new Font("Arial", 6);
                            if (Cel.Value != null)
                            {
                                e.Graphics.DrawString(Cel.Value.ToString(), F1, new SolidBrush(Cel.InheritedStyle.ForeColor), new RectangleF((int)arrColumnLefts[iCount], (float)iTopMargin, (int)arrColumnWidths[iCount], (float)iCellHeight), strFormat);
                            }
                            //DRAWS THE CELL OUTLINE
                            e.Graphics.DrawRectangle(Pens.Black, new Rectangle((int)arrColumnLefts[iCount], iTopMargin, (int)arrColumnWidths[iCount], iCellHeight));
                            iCount++;
                        }
                    }
                    //NEED MENTION. OTHERWISE ENTERS AN INFINITE LOOP
                    iRow++;
                    iTopMargin += iCellHeight;
                }

                //CONTINUE ONTO ANOTHER PAGE(IF NEEDED)
                if (bMorePagesToPrint)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Filters by pay mode, one of the three fixed items To Be Billed, To Pay or Paid.
        /// Logistics compares DocPayMode. SelectType is left unchanged.
        /// </summary>
        private void cbPayMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (GeneralClass.CompSubType != "Logistics")
                {
                    chbPendingDelivery.Checked = false;
                    SQL = " Select " + GeneralClass.BookingRegisterSql + " from V_TptBooking Where PayMode='" + SqlText(cbPayMode.Text) + "' and BookingDate between  '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'   and CompId='" + GeneralClass.CompID + "' Order By " + GeneralClass.BookingRegisterSqlOrderBy;
                    fillGrid(SQL);
                }
                else
                {
                    string SqlTxt = CreateSqlfromQryCtrlTrans();
                    SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where DocPayMode='" + SqlText(cbPayMode.Text) + "'  and DocCancel=0  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo ";
                    FillGridLogisNew(SQL);
                }
            }
        }

        /// <summary>
        /// Only ticking acts. It lists cancelled dockets (DocCancel=1) in the date range through
        /// FillGridLogisNew and sets SelectType to DateRange. RefreshForm hides this box outside
        /// Logistics.
        /// </summary>
        private void chbCancelGR_CheckedChanged(object sender, EventArgs e)
        {
            if (chbCancelGR.Checked)
            {
                SelectType = "DateRange";
                string SqlTxt = CreateSqlfromQryCtrlTrans();
                SQL = " Select " + SqlTxt + " from V_TptBookDocFullWithChallan Where DocCancel=1  and  DocLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "'  and V_TptBookDocFullWithChallan.CompId='" + GeneralClass.CompID + "' Order By DocBookingDate, DocBookingNo";
                FillGridLogisNew(SQL);

            }
        }
    }
}
