/*
 * Shows a delivery register for received consignments and lets the user filter, open, print and
 * export it. Each search control, on Enter, builds a query against V_TptDocRecvWithDelvDetails
 * from its own value plus the current company and passes it to fillGridLogistics, which rebuilds
 * the grid with a fixed 24-column layout. The GST date-wise option instead binds a table with a
 * different shape straight to the grid. RefreshForm, run on load, sets the receiving date range,
 * fills the lookup lists and empties rTptBookedList. The delivery-date search refills that table
 * from the grid's GR numbers, and Enter on a grid row opens a booking form for that row.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Register form that also implements the shared ICommon command set, so the main window's
    /// commands (refresh, print, close) land on RefreshForm, PRINT and CLOSE here.
    /// </summary>
    public class frmTptBookedListDelivery : Form, ICommon
    {
        /// <summary>
        /// Handler signature for the event raised when a grid row is opened as a booking. The
        /// string is the value of the row's booking number cell, or its first cell when the grid
        /// has no booking number column.
        /// </summary>
        public delegate void DoubleClickBtn(string Bno);

        /// <summary>
        /// Backing delegate for ClickFired. It is static, so every handler added through any
        /// instance is kept here until it is removed, and one call reaches them all.
        /// </summary>
        static DoubleClickBtn S_ClickFired;
        /// <summary>
        /// Add and remove combine the handler with the static delegate and take it back out.
        /// Removing a handler that was never added leaves the delegate unchanged.
        /// </summary>
        public static event DoubleClickBtn ClickFired
        {
            add { S_ClickFired = S_ClickFired + value; }
            remove { S_ClickFired = S_ClickFired - value; }
        }

        // Class level variables    
        String SQL = String.Empty;
        /// <summary>
        /// Lookup tables from the master queries. The station tables are filled by fillFromStations
        /// and fillToStations, while the combos show only a projected list of district names.
        /// </summary>
        DataTable dtFromStations;   DataTable dtToStations;     DataTable dtMobiles;
        /// <summary>
        /// Consignee master rows (name and ledger code), reloaded by fillConsignee on every
        /// refresh.
        /// </summary>
        DataTable dtConsignee = null;
        /// <summary>
        /// LR number and invoice pairs for the current company, loaded in RefreshForm.
        /// </summary>
        DataTable dtGRwithInvs;

        DataGridViewCheckBoxColumn chbCh = new DataGridViewCheckBoxColumn();
        DataGridViewCheckBoxColumn chbInv = new DataGridViewCheckBoxColumn();
        DataGridViewCheckBoxColumn chbDelv = new DataGridViewCheckBoxColumn();

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpBookingFrom;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpBookingTo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.ComboBox cbVehicle;
        private ComboBox cbParty;
        private CheckBox chbPendingDelivery;
        private DateTimePicker dtpDelvDateUpto;
        private Label lblToDelivery;
        private ComboBox cbFromStations;
        private Label lblFromStation;
        private ComboBox cbToStations;
        private Label label3;
        private Label lblConsignor;
        private ComboBox cbConsignor;
        private TextBox txtTransitGRNo;
        private Label label4;
        private ComboBox cbConsignee;
        private Label label5;
        private Label lblDeliveryFrom;
        private DateTimePicker dtpDeliveryFrom;
        private CheckBox chbGstNoInDateWise;
        private Button btnExportToExcel;

        public frmTptBookedListDelivery()
        {
            // Designer setup must run first, because every handler here reads controls that
            // InitializeComponent creates.
            InitializeComponent();
        }

        private void frmTptBookedList_Load(object sender, EventArgs e)
        {
            // Places the form near the top left of its parent, then loads all lists and clears the
            // grid through RefreshForm.
            this.Top = 3; this.Left = 65;           
            RefreshForm();
        }

        private void fillBookingNos()
        {
            // Booking numbers come from the receive-details table, restricted to the receiving
            // date pickers and the current company and financial year. RefreshForm therefore sets
            // those pickers before it calls this method.
            SQL = " Select DorBookingNo from tptDocChallanReceiveDetails Where " +
                  " DorLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and " +
                  " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order By DorBookingNo ";

            DataTable dt = SelectionQuery(SQL);
            // The list is a projection to strings, so the combo holds plain text and no link back
            // to the DataTable.
            cbBookingNo.DataSource = dt.AsEnumerable().Select(r => r["DorBookingNo"].ToString()).ToList();
            // Binding a list selects its first item, and clearing the text here stops that first
            // booking number from looking chosen.
            cbBookingNo.Text = null;
        }
        private void fillParty()
        {
            // Only the exact string "False" leaves the list unfiltered across companies. Any other
            // value, including "false" or an empty string, adds the CompId filter.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party from mLedger Where TptType IN ('Party','Consignee') Order By Party ";
            else
                SQL = " Select Party from mLedger Where TptType IN ('Party','Consignee') and CompId='" + GeneralClass.CompID + "' Order By Party ";

            DataTable dt = SelectionQuery(SQL);
            // Party names are bound as strings. The Enter handler for this combo matches its text
            // against PartyMain in the view.
            cbParty.DataSource = dt.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbParty.Text = null;
        }
        private void fillVehicle()
        {
            // Same company-filter rule as fillParty, applied to ledger entries typed as vehicles.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party from mLedger Where TptType='Vehicle' Order By Party ";
            else
                SQL = " Select Party from mLedger Where TptType='Vehicle' and CompId='" + GeneralClass.CompID + "' Order By Party ";

            DataTable dt = SelectionQuery(SQL);
            cbVehicle.DataSource = dt.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            cbVehicle.Text = null;
        }
        private void fillConsignors()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ConName, ConCode from mConsignee Where ConType='Consignor' Order By ConName ";
            else
                SQL = " Select ConName, ConCode from mConsignee Where ConType='Consignor' and CompId='" + GeneralClass.CompID + "' Order By ConName ";

            // Goes through this form's own SelectionQuery on the shared connection rather than
            // GeneralClass.SelectionQuery.
            DataTable dt = SelectionQuery(SQL);
            // Items are added by hand rather than bound, so clearing first keeps a second
            // RefreshForm from listing every consignor twice.
            cbConsignor.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
                cbConsignor.Items.Add(dt.Rows[i][0].ToString());
        }
        private void fillConsignee()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party as Consignee, LdgCode from mLedger Where TptType='Consignee' Order By Party ";
            else
                SQL = " Select Party as Consignee, LdgCode from mLedger Where TptType='Consignee' and CompId='" + GeneralClass.CompID + "' Order By Party ";

            // The empty table made here is replaced at once by the query result on the next line.
            dtConsignee = new DataTable();
            dtConsignee = GeneralClass.SelectionQuery(SQL);
            // Cleared before refilling for the same reason as the consignor list: items are
            // appended, not bound.
            cbConsignee.Items.Clear();
            for (int i = 0; i < dtConsignee.Rows.Count; i++)
                cbConsignee.Items.Add(dtConsignee.Rows[i][0].ToString());
        }
        private void fillBrokers()
        {
        }
        private void fillFromStations()
        {
            // Districts are not filtered by company, so every company sees the same station list.
            SQL = " Select District, DstCode from mDistrict Order by District ";
            dtFromStations = GeneralClass.SelectionQuery(SQL);
            cbFromStations.DataSource = dtFromStations.AsEnumerable().Select(r => r["District"].ToString()).ToList();
            cbFromStations.Text = null;
        }
        private void fillToStations()
        {
            SQL = " Select District, DstCode from mDistrict Order by District ";
            // Same district query as the from-station list, run again into its own table so that
            // each combo has its own data source.
            dtToStations = GeneralClass.SelectionQuery(SQL);
            cbToStations.DataSource = dtToStations.AsEnumerable().Select(r => r["District"].ToString()).ToList();
            cbToStations.Text = null;
        }

        //-- recall function(Data)
        private DataTable SelectionQuery(String SQL1)
        {
            // Runs a select on the shared connection. OleDbDataAdapter.Fill opens a closed
            // connection and closes it again, so this works whether or not the connection is
            // already open.
            OleDbCommand SelectCmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adpt = new OleDbDataAdapter(SelectCmd);
            DataSet dsCateg = new DataSet();
            adpt.Fill(dsCateg);
            DataTable dt = new DataTable();
            // The adapter names its first result "Table". The DataTableCollection lookup falls
            // back to a case-insensitive match, so "table" finds it. With no result set the lookup
            // gives null, and the callers would then fail on dt.AsEnumerable or dt.Rows.
            dt = dsCateg.Tables["table"];
            return dt;
        }

        private void InsUpDeleCall(String SQL1)
        {
            // Executes a text statement on the shared connection and discards the affected-row
            // count. Unlike Fill, ExecuteNonQuery needs the connection to be open already and
            // throws if it is closed.
            OleDbCommand InsertUpdateDeleteCmd = new OleDbCommand(SQL1);
            InsertUpdateDeleteCmd.Connection = GeneralClass.con;
            InsertUpdateDeleteCmd.CommandType = CommandType.Text;
            InsertUpdateDeleteCmd.ExecuteNonQuery();
        }

        //--- Function to fill Datagrid
        private void fillGridLogistics(String SQL)
        {
            // The grid may still be bound from the GST date-wise search, so the binding is dropped
            // before unbound rows and columns are cleared and rebuilt.
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            // Every caller's SELECT must return these 24 columns in the same order, because the
            // loop below reads them by position 0 to 23.
            DataTable dt = GeneralClass.SelectionQuery(SQL);

            dgvList.Columns.Add("DcSr", "Sr.");
            dgvList.Columns.Add("DcBookingNo", "BookingNo");
            dgvList.Columns.Add("DcGRNo", "GRNo");
            dgvList.Columns.Add("DcGrDate", "GR Date");
            dgvList.Columns.Add("DcTGRNo", "T.G.R.No");
            dgvList.Columns.Add("DcFromStn", "FromStn");
            dgvList.Columns.Add("DcToStn", "ToStn");
            dgvList.Columns.Add("DcParty", "Party");
            dgvList.Columns.Add("DcConsignor", "Consignor");
            dgvList.Columns.Add("DcConsignee", "Consignee");
            dgvList.Columns.Add("DcPayMode", "PayMode");
            dgvList.Columns.Add("DcBox", "Box");
            dgvList.Columns.Add("DcWeight", "Weight");
            dgvList.Columns.Add("DcUnit", "Unit");
            dgvList.Columns.Add("DcFreight", "Freight");

            dgvList.Columns.Add("DcLabour", "Labour");
            dgvList.Columns.Add("DcCartage", "Cartage");
            dgvList.Columns.Add("DcDDLCharges", "DDLCharges");
            dgvList.Columns.Add("DcOther", "Other");
            dgvList.Columns.Add("DcDemmurage", "Demmurage");
            dgvList.Columns.Add("DcTotal", "Total");

            dgvList.Columns.Add("DcServcTax", "Serv.Tax");
            dgvList.Columns.Add("DcGrand", "Grand");
            dgvList.Columns.Add("DcDeleverBy", "Deliver By");
            dgvList.Columns.Add("DcDeleveryDate", "Delivery Date");

            // Widths and right alignment for the numeric and amount columns. The header names here
            // are the ones the Enter handler and the Excel export look up.
            dgvList.Columns["DcSr"].Width = 40;
            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcBookingNo"].Width = 100;
            dgvList.Columns["DcGRNo"].Width = 60;
            dgvList.Columns["DcGrDate"].Width = 80;
            dgvList.Columns["DcTGRNo"].Width = 60;
            dgvList.Columns["DcFromStn"].Width = 100;
            dgvList.Columns["DcToStn"].Width = 100;
            dgvList.Columns["DcParty"].Width = 200;
            dgvList.Columns["DcConsignor"].Width = 200;
            dgvList.Columns["DcConsignee"].Width = 200;
            dgvList.Columns["DcPayMode"].Width = 100;
            dgvList.Columns["DcBox"].Width = 50; dgvList.Columns["DcBox"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcWeight"].Width = 80; dgvList.Columns["DcWeight"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcUnit"].Width = 60;
            dgvList.Columns["DcFreight"].Width = 100; dgvList.Columns["DcFreight"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcLabour"].Width = 100; dgvList.Columns["DcLabour"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcCartage"].Width = 100; dgvList.Columns["DcCartage"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcDDLCharges"].Width = 100; dgvList.Columns["DcDDLCharges"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcOther"].Width = 100; dgvList.Columns["DcOther"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcDemmurage"].Width = 100; dgvList.Columns["DcDemmurage"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcTotal"].Width = 100; dgvList.Columns["DcTotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcServcTax"].Width = 100; dgvList.Columns["DcServcTax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcGrand"].Width = 100; dgvList.Columns["DcGrand"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcDeleverBy"].Width = 100;
            dgvList.Columns["DcDeleveryDate"].Width = 80; dgvList.Columns["DcDeleveryDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //Consignment No..
            SQL = " Select Distinct tSchChallanNo as ChallanNo, Broker, Vehicle from V_TptDocChallanRep Where CompId='" + GeneralClass.CompID + "' ";
            DataTable dtSch = GeneralClass.SelectionQuery(SQL);

            // Serial numbers start at 1 and follow the query's row order, e.g. the third result
            // row shows "3".
            int SrNo = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Rows.Add on an empty unbound grid puts the new row at index i, which is why the
                // row can be addressed by the loop counter.
                dgvList.Rows.Add();
                dgvList.Rows[i].Cells["DcSr"].Value = (SrNo + 1).ToString();
                dgvList.Rows[i].Cells["DcBookingNo"].Value = dt.Rows[i][0].ToString();
                dgvList.Rows[i].Cells["DcGRNo"].Value = dt.Rows[i][1].ToString();
                // Convert.ToDateTime throws on DBNull, so every row must carry a GR date and a
                // delivery date.
                dgvList.Rows[i].Cells["DcGrDate"].Value = Convert.ToDateTime(dt.Rows[i][2]).ToString("dd/MM/yyyy");
                dgvList.Rows[i].Cells["DcTGRNo"].Value = dt.Rows[i][3].ToString();
                dgvList.Rows[i].Cells["DcFromStn"].Value = dt.Rows[i][4].ToString();
                dgvList.Rows[i].Cells["DcToStn"].Value = dt.Rows[i][5].ToString();
                dgvList.Rows[i].Cells["DcParty"].Value = dt.Rows[i][6].ToString();
                dgvList.Rows[i].Cells["DcConsignor"].Value = dt.Rows[i][7].ToString();
                dgvList.Rows[i].Cells["DcConsignee"].Value = dt.Rows[i][8].ToString();
                dgvList.Rows[i].Cells["DcPayMode"].Value = dt.Rows[i][9].ToString();
                dgvList.Rows[i].Cells["DcBox"].Value = dt.Rows[i][10].ToString();
                dgvList.Rows[i].Cells["DcWeight"].Value = dt.Rows[i][11].ToString();
                dgvList.Rows[i].Cells["DcUnit"].Value = dt.Rows[i][12].ToString();
                dgvList.Rows[i].Cells["DcFreight"].Value = dt.Rows[i][13].ToString();
                dgvList.Rows[i].Cells["DcLabour"].Value = dt.Rows[i][14].ToString();
                dgvList.Rows[i].Cells["DcCartage"].Value = dt.Rows[i][15].ToString();
                dgvList.Rows[i].Cells["DcDDLCharges"].Value = dt.Rows[i][16].ToString();
                dgvList.Rows[i].Cells["DcOther"].Value = dt.Rows[i][17].ToString();
                dgvList.Rows[i].Cells["DcDemmurage"].Value = dt.Rows[i][18].ToString();
                dgvList.Rows[i].Cells["DcTotal"].Value = dt.Rows[i][19].ToString();
                dgvList.Rows[i].Cells["DcServcTax"].Value = dt.Rows[i][20].ToString();
                dgvList.Rows[i].Cells["DcGrand"].Value = dt.Rows[i][21].ToString();
                dgvList.Rows[i].Cells["DcDeleverBy"].Value = dt.Rows[i][22].ToString();
                dgvList.Rows[i].Cells["DcDeleveryDate"].Value = Convert.ToDateTime(dt.Rows[i][23]).ToString("dd/MM/yyyy");

                // A delivery date of 1900-01-01 is the value the pending-delivery search filters
                // on, so such rows are coloured orange as undelivered. A date of 1900-01-01 10:30
                // still matches because only the Date part is compared. Any other date gives
                // yellow-green.
                if (Convert.ToDateTime(dt.Rows[i][23]).Date == new DateTime(1900, 1, 1))
                {
                    dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                    dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
                else
                {
                    dgvList.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                    dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }

                SrNo += 1;
                // Freezing the GR number column keeps booking and GR numbers in view while the
                // amount columns are scrolled. It is set inside the loop, so an empty result
                // leaves the column unfrozen.
                if (dt.Rows.Count > 0)
                    dgvList.Columns["DcGRNo"].Frozen = true;
            }
        }

        //-- INTERFACE : ICommon

        public void RefreshForm()
        {
            // The receiving range starts at the financial-year start and ends today, or at the
            // year end once today is past it. For example, with the year ending 31 March and today
            // in May, the upper date is 31 March.
            dtpBookingFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now < GeneralClass.FinyrEnd)
                dtpBookingTo.Value = DateTime.Now;
            else
                dtpBookingTo.Value = GeneralClass.FinyrEnd;

            // Runs after the dates are set, because the booking number list is filtered by them.
            fillBookingNos();
            fillParty();
            fillVehicle();
            fillFromStations(); fillToStations();
            fillConsignors();
            fillConsignee();
            fillBrokers();

            // Drops whatever the previous search showed, bound or unbound, so the form opens with
            // an empty grid.
            dgvList.DataSource = null;
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();

            SQL = "  Select SalbLRNo, SalbInvoiceNo from tptSaleBdetail Where CompId='" + GeneralClass.CompID + "' Order By SalbLRNo ";
            dtGRwithInvs = GeneralClass.SelectionQuery(SQL);

            // Empties the whole rTptBookedList table with no company filter. The delivery-date
            // search fills it again.
            SQL = " Delete from rTptBookedList ";
            GeneralClass.InsUpDeleCall(SQL);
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
        public void SHOW()
        {
        }
        public void PRINT()
        {
            // Printing needs no grid data. It only asks for confirmation and then opens the report
            // form.
            DialogResult Result = MessageBox.Show("Do You Want To Take Print of Delivery Register? ", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Result == DialogResult.Yes)
            {
                // The report name goes into the shared GeneralClass field before RptMasters is
                // created, so the report form finds it already set when it opens.
                GeneralClass.RepVoucName = "TptDeliveryRegister";
                // The report form becomes a child of this form's MDI parent, beside this one
                // rather than inside it.
                RptMasters rptm = new RptMasters(); rptm.MdiParent = this.MdiParent; rptm.Show();
            }
        }

        private void dtpBookingTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter on the upper date also clamps it to the financial-year end, e.g. a date
                // two weeks past the year end is pulled back to the year end before the query
                // runs.
                if (dtpBookingTo.Value > GeneralClass.FinyrEnd)
                    dtpBookingTo.Value = GeneralClass.FinyrEnd;

               
                // Unchecked gives the standard 24-column layout built by fillGridLogistics.
                // Checked binds the GST query's result directly, which yields different columns
                // with no DcBookingNo column.
                if (chbGstNoInDateWise.Checked == false)
                {
                    SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                          " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                          " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                          " Where DorLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' " +
                          " and CompID='" + GeneralClass.CompID + "' ";
                    fillGridLogistics(SQL);
                }
                else
                {
                    // The joins take consignor names and GST numbers from mConsignee, consignee
                    // print names and GST numbers from mLedger, and the destination district from
                    // mDistrict. Inner joins drop any receipt whose consignor, consignee or
                    // station code has no master row.
                    SQL = " Select DorLrNo as GrNo, DorLrDate as GrDate, " +
                          " ConsignorMas.ConName as Consignor, ConsignorMas.ConCstNo as ConsignorGstNo, " +
                          " ConsigneeMas.PrintAs as Consingee, ConsigneeMas.GSTNo as ConsigneeGstNo, DorNoOfCase as NoOfPkgs, DorRate as Rate, " +
                          " DorChargedWeight as ChargedWeight, DorFreight as Freight, District as ToStn, DorPayMode as PayMode, DorPrivateMark as PrivateMark, " +
                          " DorDoorDelvChrg as DoorDelvChrg, DorOtherChrg  as OtherChrg from tptDocChallanReceiveDetails " +
                          " Join mConsignee as ConsignorMas on tptDocChallanReceiveDetails.DorConsignor=ConsignorMas.ConCode " +
                          " Join mLedger as ConsigneeMas on tptDocChallanReceiveDetails.DorConsignee=ConsigneeMas.LdgCode " +
                          " Join mDistrict on tptDocChallanReceiveDetails.DorToStation=mDistrict.DstCode " +
                          " Where DorLrDate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' " +
                          " and tptDocChallanReceiveDetails.CompId='" + GeneralClass.CompID + "' Order By DorLrDate, DorLrNo ";

                    dgvList.DataSource = null;
                    dgvList.Rows.Clear();
                    dgvList.Columns.Clear();
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    // In this layout column 0 is GrNo and column 1 is GrDate. dgvList_KeyDown and
                    // the Excel export both depend on those positions.
                    dgvList.DataSource = dt;
                }

                // Focus moves to the GR number box for the next search.
                txtGRNo.Focus();
            }
        }
        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Exact match on the LR number. Doubling any single quote lets a value such as
                // O'Neil sit inside the quoted SQL literal.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where DorLrNo='" + txtGRNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
        }
        private void cbBookingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Finds rows by the booking number text, with quotes doubled the same way as the
                // GR search.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where DorBookingNo='" + cbBookingNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
        }
        private void dtpBookingFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the start date only moves focus to the end date. The query runs from the
            // end date's handler.
            if (e.KeyChar == (char)Keys.Enter) { dtpBookingTo.Focus(); }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Filters on PartyMain equal to the chosen party name. No date range is applied,
                // so this covers every date for the company.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where PartyMain='" + cbParty.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbParty.SelectedIndex = -1;

        }
        private void cbVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void chbPendingDelivery_CheckedChanged(object sender, EventArgs e)
        {
            // Only the check runs the search. Unchecking it leaves the grid as it is.
            if (chbPendingDelivery.Checked == true)
            {
                dgvList.DataSource = null;
                fillPendingLogisticFull();
            }
        }
        private void fillPendingLogisticFull()
        {
            // Pending means the delivery date still holds 1900-01-01. Results are ordered by
            // receiving date, oldest first.
            SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                  " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                  " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                  " Where DorDeleveryDate='1900-01-01' and CompID='" + GeneralClass.CompID + "' Order By DorLrDate ";
            fillGridLogistics(SQL);
        }

        
        private void cbBookingNo_Enter(object sender, EventArgs e)
        {
            // Entering a lookup combo opens its list at once, so the user can pick with the arrow
            // keys and press Enter.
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
        private void cbFromStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Unchecking the pending box first keeps its state from disagreeing with the grid.
                // Its CheckedChanged handler acts only on checking, so this does not run a second
                // search.
                chbPendingDelivery.Checked = false;
                // Matches the FromStation text exactly against the district name shown in the
                // combo.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where FromStation='" + cbFromStations.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbParty.SelectedIndex = -1;
        }

        private void cbToStations_Enter(object sender, EventArgs e)
        {
            cbToStations.DroppedDown = true;
        }

        private void cbToStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Same as the from-station search, but applied to ToStation and without unchecking
                // the pending box.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where ToStation='" + cbToStations.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbParty.SelectedIndex = -1;
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                e.Handled = true;
                // Uses the booking number column when the grid was built by fillGridLogistics. In
                // the GST date-wise layout that column is absent, so column 0 (GrNo) is used and
                // the GR number is sent instead.
                int BnoCol = dgvList.Columns.Contains("DcBookingNo") ? dgvList.Columns["DcBookingNo"].Index : 0;
                // Companies whose CompSubType is anything other than "Logistics" open
                // frmTptBooking and receive the number through ClickFired. Logistics companies
                // open the docket form and pass the number through GeneralClass.
                if (GeneralClass.CompSubType != "Logistics")
                {
                    frmTptBooking frm = new frmTptBooking(); frm.MdiParent = this.MdiParent; frm.Show();
                    // Raised after the booking form is shown, so any handler added by then
                    // receives the value. A current row is needed: with an empty grid CurrentRow
                    // is null and this line throws.
                    S_ClickFired(dgvList.Rows[dgvList.CurrentRow.Index].Cells[BnoCol].Value.ToString());
                }
                else
                {
                    // The number to open goes into a shared GeneralClass field before the docket
                    // form is shown.
                    frmTptBookingDocket frm = new frmTptBookingDocket(); GeneralClass.BillChhNoForOpen = dgvList.Rows[dgvList.CurrentRow.Index].Cells[BnoCol].Value.ToString();
                    // The flag is true only while Show runs, which includes the new form's Load
                    // handler, and is reset as soon as Show returns so that later opens do not see
                    // it.
                    GeneralClass.isfromDoubleclick = true; frm.MdiParent = this.MdiParent; frm.Show(); GeneralClass.isfromDoubleclick = false;
                }
            }
        }

        private void dtpBookingTo_Leave(object sender, EventArgs e)
        {
        }

        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Filters on the consignor name as shown in the combo, with single quotes doubled.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where Consignor='" + cbConsignor.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbConsignor.SelectedIndex = -1;
        }

        private void cbBrokers_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter does nothing here. Space clears the party combo.
            if (e.KeyChar == (char)Keys.Enter)
            {
            }
            else if (e.KeyChar == (char)Keys.Space)
                cbParty.SelectedIndex = -1;
        }

        private void txtTransitGRNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // The box is checked after trimming, so blanks alone trigger the message. The
                // query, however, uses the untrimmed text, so surrounding spaces must match the
                // stored value.
                if (txtTransitGRNo.Text.Trim() != "")
                {
                    SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                          " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                          " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                          " Where DorTransitLRNo='" + txtTransitGRNo.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                    fillGridLogistics(SQL);
                }
                else MessageBox.Show("Please Enter Proper Transit GR No.");
            }
        }

        private void dtpDelvDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // Unchecking the pending box does not start a search, because its handler reacts
                // only to checking.
                chbPendingDelivery.Checked = false;

                dgvList.DataSource = null;
                // Uses the delivery-date pickers, not the receiving dates. Undelivered rows carry
                // 1900-01-01 and so fall outside any normal range.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where DorDeleveryDate between '" + dtpDeliveryFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpDelvDateUpto.Value.ToString("yyyy-MM-dd") + "' " +
                      " and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);

                // The register table is replaced only when the search found rows. An empty result
                // leaves whatever it held before.
                if (dgvList.Rows.Count > 0)
                {
                    SQL = " Delete from rTptBookedList ";
                    GeneralClass.InsUpDeleCall(SQL);

                    // Inserts one row per grid row, all with the same company, year and delivery
                    // range. The remaining fields are blank strings and a zero.
                    for (int i = 0; i < dgvList.RowCount; i++)
                    {
                        SQL = " Insert Into rTptBookedList Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" +
                              dtpDeliveryFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpDelvDateUpto.Value.ToString("yyyy-MM-dd") + "',  '" +
                              dgvList.Rows[i].Cells[1].Value.ToString().Replace("'", "''") + "','','',0,'')";
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                }
            }
        }

        private void cbConsignee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // KeyDown rather than KeyPress, but the same pattern: Enter filters on the
                // consignee name, and Space clears the selection.
                SQL = " Select DorBookingNo, DorLrNo, DorLrDate, DorTransitLRNo, FromStation, ToStation, PartyMain, Consignor, Consignee, " +
                      " DorPayMode, DorNoOfCase, DorChargedWeight, Unit, DorFreight, DorLabour, DorCartage, DorDeleveryCharges, DorOtherCharges, " +
                      " DorDemmurage, DorTotalAmount, DorTax, DorGrandTotal, DorDeleveryDoneBy, DorDeleveryDate from V_TptDocRecvWithDelvDetails " +
                      " Where Consignee='" + cbConsignee.Text.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                fillGridLogistics(SQL);
            }
            else if (e.KeyData == Keys.Space)
                cbConsignee.SelectedIndex = -1;
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The filter offers xls, xlsx and xlsm, and the chosen name decides the format through
            // GeneralClass.ExcelFormat when the workbook is saved.
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";

            if (save.ShowDialog() == DialogResult.OK)
            {
                // creating Excel Application  
                Microsoft.Office.Interop.Excel._Application app = new Microsoft.Office.Interop.Excel.Application();

                if (app == null)
                { MessageBox.Show("Excel is not properly installed!!"); return; }

                // creating new WorkBook within Excel application  
                Microsoft.Office.Interop.Excel._Workbook workbook;

                // creating new Excelsheet in workbook  
                Microsoft.Office.Interop.Excel._Worksheet[] worksheet = new Microsoft.Office.Interop.Excel._Worksheet[6];

                object Missing = System.Reflection.Missing.Value;
                // A new workbook with its first sheet is the only sheet written. Of the six-slot
                // array, only index 0 is ever filled.
                workbook = app.Workbooks.Add(Missing);
                worksheet[0] = (Microsoft.Office.Interop.Excel._Worksheet)workbook.Worksheets.get_Item(1);

                // changing the name of active sheet  
                worksheet[0].Name = "Date Wise Receiving";
                Microsoft.Office.Interop.Excel.Range _excelCellrang = app.ActiveCell;

                // ActiveCell of a new workbook is A1, so its whole first row, the header row, is
                // set bold.
                _excelCellrang.EntireRow.Font.Bold = true;

                // storing Header Cell Text in  
                for (int i = 0; i < 1; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // Excel cells are 1-based, so grid column j goes to sheet column j + 1 in
                        // row 1.
                        worksheet[0].Cells[i + 1, j + 1] = dgvList.Columns[j].HeaderText.ToString();
                    }
                }

                // Data starts on sheet row 2, below the headers. Grid row i goes to row i + 2.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // Every column except index 1 of the date-wise GST layout is written as
                        // text. A null cell in those columns throws on ToString.
                        if (j != 1 || dgvList.Columns.Contains("DcBookingNo"))
                            worksheet[0].Cells[i + 2, j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        else
                        {
                            if (dgvList.Rows[i].Cells[j].Value != null && dgvList.Rows[i].Cells[j].Value.ToString().Trim() != "")
                            {
                                // A GrDate such as 5 March becomes "05/03/2024"-style text and is
                                // parsed back with the invariant culture into a DateTime, so the
                                // sheet holds a date value. Blank or null cells are skipped.
                                String MystrDate1 = Convert.ToDateTime(dgvList.Rows[i].Cells[j].Value).ToString("dd/MM/yyyy");
                                worksheet[0].Cells[i + 2, j + 1].NumberFormat = "@";
                                worksheet[0].Cells[i + 2, j + 1] = System.DateTime.ParseExact(MystrDate1, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

                //save the excel file at desired path  
                try
                {
                    // Saves with exclusive access mode. If SaveAs throws, the finally block still
                    // closes Excel and the error propagates, so the success message is not shown.
                    workbook.SaveAs(save.FileName, GeneralClass.ExcelFormat(save.FileName), Missing, Missing, Missing, Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Missing, Missing, Missing, Missing, Missing);
                }
                finally
                {
                    // exit from excel program    
                    workbook.Close(false, Missing, Missing);
                    app.Quit();

                    for (int i = 0; i < 1; i++)
                    {
                        // Releases the COM references so the Excel process can end. The loop
                        // covers only worksheet[0], the one slot that was filled.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(worksheet[i]);
                    }

                    System.Runtime.InteropServices.Marshal.ReleaseComObject(workbook);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                }


                MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when it was created, then lets Form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places all controls and wires their events. Only dtpDelvDateUpto has a key
        /// handler among the delivery pickers, so the delivery search runs from the upper date.
        /// dtpDeliveryFrom and chbGstNoInDateWise have no handlers and are only read when other
        /// searches run.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptBookedListDelivery));
            this.label18 = new System.Windows.Forms.Label();
            this.dtpBookingFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpBookingTo = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblDeliveryFrom = new System.Windows.Forms.Label();
            this.dtpDeliveryFrom = new System.Windows.Forms.DateTimePicker();
            this.cbConsignee = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTransitGRNo = new System.Windows.Forms.TextBox();
            this.dtpDelvDateUpto = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lblToDelivery = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.cbConsignor = new System.Windows.Forms.ComboBox();
            this.cbToStations = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFromStations = new System.Windows.Forms.ComboBox();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.chbPendingDelivery = new System.Windows.Forms.CheckBox();
            this.chbGstNoInDateWise = new System.Windows.Forms.CheckBox();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Lavender;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(17, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(97, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "Receiving No.";
            // 
            // dtpBookingFrom
            // 
            this.dtpBookingFrom.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingFrom.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingFrom.Location = new System.Drawing.Point(360, 23);
            this.dtpBookingFrom.Name = "dtpBookingFrom";
            this.dtpBookingFrom.Size = new System.Drawing.Size(100, 22);
            this.dtpBookingFrom.TabIndex = 2;
            this.dtpBookingFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingFrom_KeyPress);
            // 
            // lblBookingDate
            // 
            this.lblBookingDate.AutoSize = true;
            this.lblBookingDate.BackColor = System.Drawing.Color.Lavender;
            this.lblBookingDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingDate.ForeColor = System.Drawing.Color.Black;
            this.lblBookingDate.Location = new System.Drawing.Point(262, 27);
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Size = new System.Drawing.Size(96, 16);
            this.lblBookingDate.TabIndex = 1;
            this.lblBookingDate.Text = "Receive From";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Lavender;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(659, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 19;
            this.label1.Text = "Vehicle No.";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.BackColor = System.Drawing.Color.Lavender;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(10, 59);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(90, 16);
            this.lblParty.TabIndex = 9;
            this.lblParty.Text = "Party/Comp.";
            // 
            // txtGRNo
            // 
            this.txtGRNo.Location = new System.Drawing.Point(547, 55);
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Size = new System.Drawing.Size(181, 23);
            this.txtGRNo.TabIndex = 12;
            this.txtGRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGRNo_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Lavender;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(468, 59);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 16);
            this.label23.TabIndex = 11;
            this.label23.Text = "GR/LR No.";
            // 
            // dtpBookingTo
            // 
            this.dtpBookingTo.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingTo.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingTo.Location = new System.Drawing.Point(503, 22);
            this.dtpBookingTo.Name = "dtpBookingTo";
            this.dtpBookingTo.Size = new System.Drawing.Size(100, 22);
            this.dtpBookingTo.TabIndex = 4;
            this.dtpBookingTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingTo_KeyPress);
            this.dtpBookingTo.Leave += new System.EventHandler(this.dtpBookingTo_Leave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Lavender;
            this.label24.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(463, 26);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 16);
            this.label24.TabIndex = 3;
            this.label24.Text = "Upto";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.lblDeliveryFrom);
            this.groupBox1.Controls.Add(this.dtpDeliveryFrom);
            this.groupBox1.Controls.Add(this.cbConsignee);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTransitGRNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtpDelvDateUpto);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblToDelivery);
            this.groupBox1.Controls.Add(this.lblConsignor);
            this.groupBox1.Controls.Add(this.cbConsignor);
            this.groupBox1.Controls.Add(this.cbToStations);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbFromStations);
            this.groupBox1.Controls.Add(this.lblFromStation);
            this.groupBox1.Controls.Add(this.lblParty);
            this.groupBox1.Controls.Add(this.cbVehicle);
            this.groupBox1.Controls.Add(this.lblBookingDate);
            this.groupBox1.Controls.Add(this.dtpBookingFrom);
            this.groupBox1.Controls.Add(this.cbParty);
            this.groupBox1.Controls.Add(this.cbBookingNo);
            this.groupBox1.Controls.Add(this.dtpBookingTo);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtGRNo);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(966, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Searching";
            // 
            // lblDeliveryFrom
            // 
            this.lblDeliveryFrom.AutoSize = true;
            this.lblDeliveryFrom.BackColor = System.Drawing.Color.Lavender;
            this.lblDeliveryFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeliveryFrom.ForeColor = System.Drawing.Color.Black;
            this.lblDeliveryFrom.Location = new System.Drawing.Point(626, 26);
            this.lblDeliveryFrom.Name = "lblDeliveryFrom";
            this.lblDeliveryFrom.Size = new System.Drawing.Size(105, 16);
            this.lblDeliveryFrom.TabIndex = 5;
            this.lblDeliveryFrom.Text = "Delivered From";
            // 
            // dtpDeliveryFrom
            // 
            this.dtpDeliveryFrom.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDeliveryFrom.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpDeliveryFrom.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDeliveryFrom.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDeliveryFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDeliveryFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDeliveryFrom.Location = new System.Drawing.Point(737, 22);
            this.dtpDeliveryFrom.Name = "dtpDeliveryFrom";
            this.dtpDeliveryFrom.Size = new System.Drawing.Size(100, 22);
            this.dtpDeliveryFrom.TabIndex = 6;
            // 
            // cbConsignee
            // 
            this.cbConsignee.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbConsignee.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbConsignee.BackColor = System.Drawing.Color.White;
            this.cbConsignee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConsignee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConsignee.ForeColor = System.Drawing.Color.Firebrick;
            this.cbConsignee.FormattingEnabled = true;
            this.cbConsignee.Location = new System.Drawing.Point(547, 116);
            this.cbConsignee.Name = "cbConsignee";
            this.cbConsignee.Size = new System.Drawing.Size(415, 24);
            this.cbConsignee.TabIndex = 24;
            this.cbConsignee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbConsignee_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(468, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = "Consignee";
            // 
            // txtTransitGRNo
            // 
            this.txtTransitGRNo.Location = new System.Drawing.Point(791, 54);
            this.txtTransitGRNo.Name = "txtTransitGRNo";
            this.txtTransitGRNo.Size = new System.Drawing.Size(171, 23);
            this.txtTransitGRNo.TabIndex = 14;
            this.txtTransitGRNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransitGRNo_KeyDown);
            // 
            // dtpDelvDateUpto
            // 
            this.dtpDelvDateUpto.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelvDateUpto.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpDelvDateUpto.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelvDateUpto.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpDelvDateUpto.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDelvDateUpto.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDelvDateUpto.Location = new System.Drawing.Point(864, 22);
            this.dtpDelvDateUpto.Name = "dtpDelvDateUpto";
            this.dtpDelvDateUpto.Size = new System.Drawing.Size(96, 22);
            this.dtpDelvDateUpto.TabIndex = 8;
            this.dtpDelvDateUpto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpDelvDate_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Lavender;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(734, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 16);
            this.label4.TabIndex = 13;
            this.label4.Text = "T. G.R.";
            // 
            // lblToDelivery
            // 
            this.lblToDelivery.AutoSize = true;
            this.lblToDelivery.BackColor = System.Drawing.Color.Lavender;
            this.lblToDelivery.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToDelivery.ForeColor = System.Drawing.Color.Black;
            this.lblToDelivery.Location = new System.Drawing.Point(836, 25);
            this.lblToDelivery.Name = "lblToDelivery";
            this.lblToDelivery.Size = new System.Drawing.Size(24, 16);
            this.lblToDelivery.TabIndex = 7;
            this.lblToDelivery.Text = "To";
            // 
            // lblConsignor
            // 
            this.lblConsignor.AutoSize = true;
            this.lblConsignor.BackColor = System.Drawing.Color.Lavender;
            this.lblConsignor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignor.Location = new System.Drawing.Point(10, 119);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(72, 16);
            this.lblConsignor.TabIndex = 21;
            this.lblConsignor.Text = "Consignor";
            // 
            // cbConsignor
            // 
            this.cbConsignor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbConsignor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbConsignor.BackColor = System.Drawing.Color.White;
            this.cbConsignor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConsignor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConsignor.ForeColor = System.Drawing.Color.Firebrick;
            this.cbConsignor.FormattingEnabled = true;
            this.cbConsignor.Location = new System.Drawing.Point(108, 115);
            this.cbConsignor.Name = "cbConsignor";
            this.cbConsignor.Size = new System.Drawing.Size(352, 24);
            this.cbConsignor.TabIndex = 22;
            this.cbConsignor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignor_KeyPress);
            // 
            // cbToStations
            // 
            this.cbToStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbToStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbToStations.BackColor = System.Drawing.Color.White;
            this.cbToStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbToStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbToStations.FormattingEnabled = true;
            this.cbToStations.Location = new System.Drawing.Point(426, 84);
            this.cbToStations.Name = "cbToStations";
            this.cbToStations.Size = new System.Drawing.Size(230, 24);
            this.cbToStations.TabIndex = 18;
            this.cbToStations.Enter += new System.EventHandler(this.cbToStations_Enter);
            this.cbToStations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbToStations_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(342, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 16);
            this.label3.TabIndex = 17;
            this.label3.Text = "To Station";
            // 
            // cbFromStations
            // 
            this.cbFromStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFromStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFromStations.BackColor = System.Drawing.Color.White;
            this.cbFromStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFromStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbFromStations.FormattingEnabled = true;
            this.cbFromStations.Location = new System.Drawing.Point(108, 84);
            this.cbFromStations.Name = "cbFromStations";
            this.cbFromStations.Size = new System.Drawing.Size(230, 24);
            this.cbFromStations.TabIndex = 16;
            this.cbFromStations.Enter += new System.EventHandler(this.cbFromStations_Enter);
            this.cbFromStations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFromStations_KeyPress);
            // 
            // lblFromStation
            // 
            this.lblFromStation.AutoSize = true;
            this.lblFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromStation.Location = new System.Drawing.Point(10, 87);
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Size = new System.Drawing.Size(93, 16);
            this.lblFromStation.TabIndex = 15;
            this.lblFromStation.Text = "From Station";
            // 
            // cbVehicle
            // 
            this.cbVehicle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbVehicle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVehicle.BackColor = System.Drawing.Color.White;
            this.cbVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVehicle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVehicle.ForeColor = System.Drawing.Color.Firebrick;
            this.cbVehicle.FormattingEnabled = true;
            this.cbVehicle.Location = new System.Drawing.Point(745, 84);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(217, 24);
            this.cbVehicle.TabIndex = 20;
            this.cbVehicle.Enter += new System.EventHandler(this.cbVehicle_Enter);
            this.cbVehicle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVehicle_KeyPress);
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.White;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.ForeColor = System.Drawing.Color.Firebrick;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(108, 54);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(352, 24);
            this.cbParty.TabIndex = 10;
            this.cbParty.Enter += new System.EventHandler(this.cbParty_Enter);
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // cbBookingNo
            // 
            this.cbBookingNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBookingNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBookingNo.BackColor = System.Drawing.Color.White;
            this.cbBookingNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookingNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBookingNo.ForeColor = System.Drawing.Color.Firebrick;
            this.cbBookingNo.FormattingEnabled = true;
            this.cbBookingNo.Location = new System.Drawing.Point(108, 23);
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Size = new System.Drawing.Size(148, 24);
            this.cbBookingNo.TabIndex = 0;
            this.cbBookingNo.Enter += new System.EventHandler(this.cbBookingNo_Enter);
            this.cbBookingNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBookingNo_KeyPress);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.GridColor = System.Drawing.SystemColors.Control;
            this.dgvList.Location = new System.Drawing.Point(7, 153);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvList.Size = new System.Drawing.Size(1069, 393);
            this.dgvList.TabIndex = 5;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            // 
            // chbPendingDelivery
            // 
            this.chbPendingDelivery.AutoSize = true;
            this.chbPendingDelivery.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPendingDelivery.Location = new System.Drawing.Point(979, 17);
            this.chbPendingDelivery.Name = "chbPendingDelivery";
            this.chbPendingDelivery.Size = new System.Drawing.Size(89, 36);
            this.chbPendingDelivery.TabIndex = 2;
            this.chbPendingDelivery.Text = "Pending\r\nDelevery ";
            this.chbPendingDelivery.UseVisualStyleBackColor = true;
            this.chbPendingDelivery.CheckedChanged += new System.EventHandler(this.chbPendingDelivery_CheckedChanged);
            // 
            // chbGstNoInDateWise
            // 
            this.chbGstNoInDateWise.AutoSize = true;
            this.chbGstNoInDateWise.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbGstNoInDateWise.Location = new System.Drawing.Point(979, 62);
            this.chbGstNoInDateWise.Name = "chbGstNoInDateWise";
            this.chbGstNoInDateWise.Size = new System.Drawing.Size(106, 36);
            this.chbGstNoInDateWise.TabIndex = 6;
            this.chbGstNoInDateWise.Text = "  GST No. \r\n(Date Wise)";
            this.chbGstNoInDateWise.UseVisualStyleBackColor = true;
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.Silver;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(1008, 116);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(38, 26);
            this.btnExportToExcel.TabIndex = 10;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // frmTptBookedListDelivery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1080, 558);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.chbGstNoInDateWise);
            this.Controls.Add(this.chbPendingDelivery);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTptBookedListDelivery";
            this.Text = "D E L I V E R Y    R E G I S T E R";
            this.Load += new System.EventHandler(this.frmTptBookedList_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
