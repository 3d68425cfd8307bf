/*
 * Maintains the opening balance of each ledger for the current company and financial year. Each
 * opening is stored as an mOpLedger row plus one tPartyLedger entry, and ledgers whose BalanceType
 * is "Bill By Bill" also get one tParLedgBillAdjust row per invoice. RefreshForm fills the list
 * grid and the ledger combo and proposes the next OPL code. Choosing a ledger, or double-clicking
 * a listed opening, loads any stored opening and sets StatusCheck, which decides whether Ctrl+S
 * (SAVE) or Ctrl+M (MODIFY) and Ctrl+D (DELETE) are allowed. Invoice rows are collected in
 * dgvBillByBill and must add up to the opening amount before ValidationCheck lets a write go
 * ahead.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmOpeningLedger : Form, ICommon
    { 

        #region VARIABLES AND FUNCTIONS
        /// <summary>
        /// True when txtCode holds an opening that already exists: SAVE then refuses and MODIFY and
        /// DELETE are allowed. False is new-entry mode, the state RefreshForm leaves.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Transaction type written into tPartyLedger rows and used again to find those rows on
        /// modify and delete.
        /// </summary>
        private string TranType = "Opening";
        /// <summary>
        /// Characters typed so far for the list grid's incremental search;
        /// dataGridView1_CurrentCellChanged resets it to empty.
        /// </summary>
        string searchvalue = "";
        /// <summary>
        /// Scratch query text shared by most methods; each one assigns it before running it.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// BalanceType of the selected ledger, set in cbLedger_SelectedIndexChanged. The exact
        /// value "Bill By Bill" shows the bill panel, turns on the bill-sum check and makes saves
        /// write bill rows.
        /// </summary>
        string LedgerBalType = string.Empty;
        /// <summary>
        /// Chooses between adding a new bill row (false) and overwriting row rno (true) in
        /// RowAddModify; RefreshForm sets it to false before any bill entry happens.
        /// </summary>
        private bool editingBillRow = true;
        /// <summary>
        /// Part of the opening amount not yet spread over bill rows. It is seeded when Enter is
        /// pressed in cbBalType and recomputed after each accepted row; a new row's balance may not
        /// exceed it.
        /// </summary>
        private float bal = 0;
        /// <summary>
        /// LdgCode of the selected ledger; SaveBillByBill writes it as the party code of every bill
        /// row.
        /// </summary>
        private string CodeParty;

        /// <summary>
        /// dtBillByBillDetails holds the stored bill rows that cbLedger_Leave reads back into
        /// dgvBillByBill.
        /// </summary>
        DataTable dtBillByBillDetails = null, dtExtraInBill = null;


         /// <summary>
         /// Maps F5 and Ctrl shortcuts to the form actions, with Ctrl+R removing the current bill
         /// row. The base call still runs after a match, so the key also goes through normal
         /// processing.
         /// </summary>
         protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        { 
            if (keyData == Keys.F5)
            { 
                RefreshForm();
            } 
            else if (keyData == (Keys.S | Keys.Control))
            { 
                SAVE();
            } 
            else if (keyData == (Keys.M | Keys.Control))
            { 
                MODIFY();
            }     
            else if (keyData == (Keys.D| Keys.Control))
            { 
                DELETE();
            }   
            else if (keyData == (Keys.X | Keys.Control))
            { 
                CLOSE();
            }
            else if (keyData == (Keys.L | Keys.Control))
            { 
                LIST();
            }
            else if (keyData == (Keys.H | Keys.Control))
            {
                SHOW();
            }
            else if (keyData == (Keys.P | Keys.Control))
            { 
                PRINT();
            }

            else if (keyData == (Keys.R | Keys.Control))
                DelRow();

            return base.ProcessCmdKey(ref msg, keyData);
        }      
        
        /// <summary>
        /// Runs an insert, update or delete on the shared connection. OleDb binds "?" placeholders
        /// by position, so values must be passed in the same order as the placeholders appear.
        /// Errors are not caught here; they reach the caller's catch block.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Fills a DataSet and returns its first result table. The adapter names that table
        /// "Table", and the DataSet finds it by the name "table" because the name lookup falls back
        /// to a case-insensitive match.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd;
            cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet DS = new DataSet();
            adapter.Fill(DS);
            DataTable dt = new DataTable();
            dt = DS.Tables["table"];
            return dt;
        }

        /// <summary>
        /// Same as the overload above, but binds the given values to the "?" placeholders in order.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
            DataSet DS = new DataSet();
            adapter.Fill(DS);
            return DS.Tables["table"];
        }

        #endregion VARIABLES AND FUNCTIONS

        #region Constructors
        public frmOpeningLedger()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Places the form at a fixed spot inside its host and fills every control through
        /// RefreshForm.
        /// </summary>
        private void frmOpeningLedger_Load(object sender, EventArgs e)
        { 
            this.Left = 65;
            this.Top = 3; 
            RefreshForm();
        }

       /// <summary>
       /// Lists every opening for the current company and year, then shows the difference between
       /// total Dr and total Cr openings. It adds its seven columns on each call, so it relies on
       /// RefreshForm clearing the columns first.
       /// </summary>
       private void fillGrid()
        {
            double opening = 0;
            if (dataGridView1.Rows.Count > 0)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    dataGridView1.Rows.RemoveAt(i);
                }
            }            
            // Joins each opening to its ledger and account group. The result's column positions
            // are used below: 0 OplCode, 2 Opening, 3 BalType, 4 OpenDate, 5 Party.
            this.SQL = " Select OplCode, mOpLedger.LdgCode, Opening, BalType, OpenDate,Party, GroupName from mOpLedger Join mLedger on mOpLedger.LdgCode=mLedger.LdgCode  Join mAcGroup on mLedger.AcgCode=mAcGroup.AcgCode Where mOpLedger.CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by Party ";
            DataTable dt = SelectionQuery(SQL);
            dataGridView1.Columns.Add("Sr.", "Sr.");
            dataGridView1.Columns.Add("Code", "Code");
            dataGridView1.Columns.Add("Party", "Party");
            dataGridView1.Columns.Add("Opening", "Opening");
            dataGridView1.Columns.Add("Type", "Type");
            dataGridView1.Columns.Add("Date", "Open Date");
            dataGridView1.Columns.Add("AcGroup", "A/c Group");
            dataGridView1.Columns[0].Width = 40;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 480;
            dataGridView1.Columns[3].Width = 110;
            dataGridView1.Columns[4].Width = 40;
            dataGridView1.Columns[5].Width = 70;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string openDateText;
                DateTime openDate;
                this.dataGridView1.Rows.Add();
                // Sr is the 1-based row number, not a stored value.
                this.dataGridView1.Rows[i].Cells[0].Value = (i + 1).ToString();
                // Column 1 holds OplCode; it is hidden below, and dataGridView1_CellDoubleClick
                // copies it into txtCode.
                this.dataGridView1.Rows[i].Cells[1].Value = dt.Rows[i][0];
                this.dataGridView1.Rows[i].Cells[2].Value = dt.Rows[i][5];
                this.dataGridView1.Rows[i].Cells[3].Value = dt.Rows[i][2];
                this.dataGridView1.Rows[i].Cells[4].Value = dt.Rows[i][3];
                openDate = Convert.ToDateTime(dt.Rows[i][4].ToString());
                // Shows day/month/year without zero padding; for example 1 April 2013 becomes
                // "1/4/2013". The double-click handler parses this text back with
                // Convert.ToDateTime, which follows the current culture.
                openDateText = openDate.Day + "/" + openDate.Month + "/" + openDate.Year;
                this.dataGridView1.Rows[i].Cells[5].Value = openDateText;
                this.dataGridView1.Rows[i].Cells[6].Value = dt.Rows[i]["GroupName"].ToString();
            }
            dataGridView1.Columns[1].Visible = false;
            try
            {
                // If the lookup or the conversion throws, the empty catch leaves the Dr total at
                // 0.
                opening = Convert.ToDouble(GeneralClass.FindCode("Select SUM(opening) from mOpLedger Where Opening > 0 and BalType='Dr' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mOpLedger"));
            }
            catch (Exception)
            {
            }
            double OpeningCr = 0;
            try
            {
                OpeningCr = Convert.ToDouble(GeneralClass.FindCode("Select SUM(opening) from mOpLedger Where Opening > 0 and BalType='Cr' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mOpLedger"));
            }
            catch (Exception)
            {
            }
            // Dr total minus Cr total; for example Dr 5000 and Cr 3000 give 2000, which is shown
            // along with both totals. A zero difference hides the label.
            double val = opening - OpeningCr;
            if (val == 0)
                lblOpeningDiffer.Visible = false;
            else
            {
                lblOpeningDiffer.Visible = true;
                lblOpeningDiffer.Text = "Open.Diff. : " + val.ToString() + " Tot.Cr.= " + OpeningCr + " Tot.Dr.= " + opening;
            }
        }

       /// <summary>
       /// Fills the ledger combo with party names: from every company when JointMastersReqrd is
       /// exactly "False", otherwise only from the current company.
       /// </summary>
       private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party from mLedger Order By Party";
            else
                SQL = " Select Party from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";
            DataTable dt = SelectionQuery(SQL);
            cbLedger.Items.Clear();
            int i = 0;
            while (i < dt.Rows.Count)
            {
                cbLedger.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                i++;
            }
        }
        #endregion

        #region ICommon Members

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0)
                return;
            this.txtCode.Text = dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
            // Setting Text on this drop-down list selects the matching item, which can raise
            // cbLedger_SelectedIndexChanged and reload code, amount and type from the database
            // before the next lines overwrite amount and type from the grid.
            this.cbLedger.Text = dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
            this.txtOpenAmt.Text = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString().Trim();
            this.cbBalType.Text = dataGridView1.Rows[e.RowIndex].Cells[4].Value.ToString().Trim();
            // Parses the d/M/yyyy text that fillGrid wrote into the cell.
            this.dtpOpenDate.Value = Convert.ToDateTime(dataGridView1.Rows[e.RowIndex].Cells[5].Value);
            // Puts the form into modify mode for the loaded opening.
            StatusCheck = true;
        }

        private void cbLedger_Leave(object sender, EventArgs e)
        {
            // Runs only in modify mode, loading the stored bill rows of the opening in txtCode.
            // When no rows are found, the grid is left as it is.
            if (this.StatusCheck)
            {
                // Rows come back in PlaSerial order, so the grid keeps the order in which they
                // were inserted.
                this.SQL = " Select PlaInvoiceNo,PlaInvoiceDate,PlaBillAmt,PlaCredit,PlaDebit from tParLedgBillAdjust Where PlaTranType='Opening' and  PlaTranNo=? order by PlaSerial ";
                this.dtBillByBillDetails = SelectionQuery(SQL, this.txtCode.Text);
                if (this.dtBillByBillDetails.Rows.Count > 0)
                {
                    dgvBillByBill.Rows.Clear();
                    for (int i = 0; i < dtBillByBillDetails.Rows.Count; i++)
                    {
                        dgvBillByBill.Rows.Add();
                        this.dgvBillByBill.Rows[i].Cells[0].Value = (i + 1).ToString();
                        this.dgvBillByBill.Rows[i].Cells[1].Value = dtBillByBillDetails.Rows[i][0].ToString();
                        // Shown as dd/MM/yyyy; SaveBillByBill later converts this text back into a
                        // date.
                        this.dgvBillByBill.Rows[i].Cells[2].Value = Convert.ToDateTime(dtBillByBillDetails.Rows[i][1]).ToString("dd/MM/yyyy");
                        this.dgvBillByBill.Rows[i].Cells[3].Value = dtBillByBillDetails.Rows[i][2].ToString();
                        // Index 0 is "Cr". The balance column reads PlaCredit for Cr and PlaDebit
                        // for Dr, mirroring the column SaveBillByBill wrote the amount into.
                        if( this.cbBalType.SelectedIndex == 0)
                            this.dgvBillByBill.Rows[i].Cells[4].Value = dtBillByBillDetails.Rows[i][3].ToString();
                        else
                            this.dgvBillByBill.Rows[i].Cells[4].Value = dtBillByBillDetails.Rows[i][4].ToString();
                        this.dgvBillByBill.Rows[i].Cells[5].Value = this.cbBalType.Text;
                    }
                }
            }
        }
        //-----------------------------------------------------------------------
        private void ModifyBillByBillDetails()
        {
            // Removes every stored bill row of this opening code and then writes the grid rows
            // again, so the database matches the grid exactly.
            this.SQL = " Delete from tParLedgBillAdjust Where PlaTranType='Opening' and PlaTranNo=? ";
            InsUpDeleCall(SQL, this.txtCode.Text);
            this.SaveBillByBill();
        }

        private void DelRow()
        {
            // Removes the row from the grid only; the database changes on the next save or modify.
            if (dgvBillByBill.CurrentRow != null)
                dgvBillByBill.Rows.Remove(dgvBillByBill.CurrentRow);
        }
        //-----------------------------------------------------------------------

        private void cbLedger_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the selected ledger's code, group and balance type, shows the bill panel
            // for "Bill By Bill" ledgers, then either loads the existing opening (modify mode) or
            // proposes a fresh OPL code (new mode).
            try
            {
                if(GeneralClass.JointMastersReqrd == "False")
                    this.SQL = " Select LdgCode, mAcGroup.GroupName,BalanceType from mAcGroup join mLedger on mAcGroup.AcgCode=mLedger.AcgCode where mLedger.Party='" + cbLedger.Text.Replace("'", "''") + "' ";
                else
                    this.SQL = " Select LdgCode, mAcGroup.GroupName,BalanceType from mAcGroup join mLedger on mAcGroup.AcgCode=mLedger.AcgCode where mLedger.Party='" + cbLedger.Text.Replace("'", "''") + "'  and mLedger.CompId='" + GeneralClass.CompID + "' ";
                // If no ledger row matches the text, Rows[0] throws and the catch below shows the
                // message.
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                CodeParty = dt.Rows[0][0].ToString();
                txtAcGroup.Text = dt.Rows[0][1].ToString();
                LedgerBalType = dt.Rows[0][2].ToString();

                // The comparison is ordinal and case-sensitive, so only the exact text "Bill By
                // Bill" shows the panel.
                if( LedgerBalType.CompareTo("Bill By Bill") == 0)
                    pnlBillByBill.Visible = true;
                else pnlBillByBill.Visible = false;
                dt = null;

                // The existence check filters by ledger and company only, not by financial year.
                string SQL1 = "Select LdgCode from mOpLedger where LdgCode='" + CodeParty.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  ";
                bool exists = GeneralClass.DataCheck(SQL1);
                if (exists)
                {
                    this.SQL = " Select OplCode,Opening,BalType from mOpLedger where LdgCode=? and CompId=? ";
                    dt = SelectionQuery(SQL, CodeParty, GeneralClass.CompID);
                    this.txtCode.Text = dt.Rows[0][0].ToString();
                    txtOpenAmt.Text = dt.Rows[0][1].ToString();
                    cbBalType.Text = dt.Rows[0][2].ToString();
                    // A blank stored amount is shown as 0.00.
                    if (txtOpenAmt.Text == "")
                    {
                        this.txtOpenAmt.Text = "0.00";
                    }
                    StatusCheck = true;
                }
                else
                {
                    StatusCheck = false;
                    // Next code: take the rightmost five characters of the largest OplCode, parse
                    // them and add one. For example "OPL10042" gives 10043 and the code
                    // "OPL10043". With no rows, MAX is null and numbering starts at 10001.
                    float nextNo = 1;
                    string SQL2 = "Select right(max(OplCode),5) from mOpLedger";
                    OleDbCommand cmd;
                    cmd = new OleDbCommand(SQL2, GeneralClass.con);
                    cmd.CommandType = CommandType.Text;
                    OleDbDataReader reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            if (reader.IsDBNull(0))
                            {
                                nextNo = 10001;
                            }
                            else
                            {
                                nextNo = Convert.ToSingle(reader.GetValue(0).ToString());
                                nextNo++;
                            }
                        }
                    }
                    reader.Close();
                    this.txtCode.Text = "OPL" + nextNo.ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the form to new-entry mode: clears both grids, rebuilds the list, reloads the
        /// ledgers, resets the amounts and proposes the next code.
        /// </summary>
        public void RefreshForm()
        {
            dataGridView1.Rows.Clear();
            // The columns are cleared here because fillGrid adds them again on every call.
            dataGridView1.Columns.Clear();
            this.dgvBillByBill.Rows.Clear();
            this.dtpOpenDate.Value = GeneralClass.FinYrSt;
            this.maskInvoiceDate.Text = dtpOpenDate.Value.Date + "/" + dtpOpenDate.Value.Month + "/" + dtpOpenDate.Value.Year;
            // Called after every successful save, modify or delete, so the form always comes back
            // in new mode.
            StatusCheck = false;
            // editingBillRow false puts bill entry into add mode.
            editingBillRow = false;
            fillGrid();
            fillLedger();
            float nextNo = 1;
            cbLedger.Text = "";
            txtAcGroup.Text = "";
            this.txtOpenAmt.Text = "0.00";
            this.txtOpeningBillByBill.Text = "0.00";
            this.txtBillAmount.Text = "0.00";
            // Index 1 is "Dr". This raises cbBalType_SelectedIndexChanged, which copies the type
            // into the bill combo; the next line sets that combo directly as well.
            this.cbBalType.SelectedIndex = 1;
            this.cbBalTypeBillByBill.SelectedIndex = 1;
            try
            {
                // Same next-code rule as in cbLedger_SelectedIndexChanged: the largest OplCode's
                // last five digits plus one, or 10001 when the table is empty.
                string SQL2 = "Select right(max(OplCode),5) from mOpLedger";
                OleDbCommand cmd;
                cmd = new OleDbCommand(SQL2, GeneralClass.con);
                cmd.CommandType = CommandType.Text;
                OleDbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        if (reader.IsDBNull(0))
                        {
                            nextNo = 10001;
                        }
                        else
                        {
                            nextNo = Convert.ToSingle(reader.GetValue(0).ToString());
                            nextNo = nextNo + 1;
                        }
                    }
                }
                reader.Close();
                this.txtCode.Text = "OPL" + nextNo.ToString(); ;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Throws an Exception carrying a user message for the first failed rule; SAVE and MODIFY
        /// catch it and show it. Openings are accepted only when the current year is the earliest
        /// year in mFinYear, a ledger is chosen, the amount is not zero and the date is after the
        /// freeze date.
        /// </summary>
        private void ValidationCheck()
        {
            DateTime FinCurrentYear = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));
            if (GeneralClass.FinYrSt != FinCurrentYear)
                throw new Exception("Opening Can be Enter Only in First Financial Year");
            if (this.cbLedger.Text.Trim() == "")
                throw new Exception("Please Select Ledger");
            // Convert.ToDecimal throws on text that is not a number, and that message is shown in
            // the same way.
            if (Convert.ToDecimal(this.txtOpenAmt.Text) == 0)
                throw new Exception("Please Enter Valid Amount");
            if (this.dtpOpenDate.Value <= GeneralClass.DataFreezUpto)                
                throw new Exception("Data Freeze Can't Save");
            // For bill ledgers, the balance column of all bill rows must add up to the opening
            // amount. For example an opening of 1000 with bills of 600 and 400 passes, but 600
            // alone fails.
            if (LedgerBalType.CompareTo("Bill By Bill") == 0)
            {
                decimal opAmt = 0;
                for (int i = 0; i < this.dgvBillByBill.Rows.Count; i++)
                {
                    opAmt += Convert.ToDecimal(this.dgvBillByBill.Rows[i].Cells[4].Value);
                }
                if (opAmt != Convert.ToDecimal(this.txtOpenAmt.Text))
                    throw new Exception("Opening Amount && Bills Amount Not Matched !!");
            }
        }

        /// <summary>
        /// Creates a new opening. It needs new mode, a Yes on the confirmation, the OpSave right
        /// for users other than ADMIN, and a passing ValidationCheck.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                { 
                    DialogResult result = MessageBox.Show("Are you sure to Save OPENING LEDGER ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws unless exactly one permission row matches this form's
                            // Name, and the catch shows that error.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpSave"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        this.ValidationCheck();
                        string LCode = string.Empty;
                        if (GeneralClass.JointMastersReqrd == "False")
                            LCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbLedger.Text.Replace("'", "''") + "'", "mLedger");
                        else
                            LCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbLedger.Text.Replace("'", "''") + "'" + " and CompId='" + GeneralClass.CompID + "' ", "mLedger");

                        // Written as year-month-day without padding; for example 1 April 2013
                        // becomes "2013-4-1".
                        string OpenDate = dtpOpenDate.Value.Year + "-" + dtpOpenDate.Value.Month + "-" + dtpOpenDate.Value.Day;

                        // Refuses a second opening for the same ledger in the same company.
                        string checkSql = "Select LdgCode from mOpLedger where LdgCode='" + LCode.Replace("'", "''") + "' and CompID='" + GeneralClass.CompID + "' ";
                        bool exists = GeneralClass.DataCheck(checkSql);
                        if (exists == false)
                        {
                            decimal OpenAmt = Convert.ToDecimal(txtOpenAmt.Text);
                            // With no column list, the values go into mOpLedger's columns in their
                            // declared order.
                            SQL = " Insert into mOpLedger values (?, ?, ?, ?, ?, ?, ? )";
                            InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, LCode, OpenAmt, cbBalType.Text, OpenDate, GeneralClass.FnYrCode);
                            // The Dr and Cr inserts take the same parameters. They differ only in
                            // which of the four numeric slots after the date holds the amount: the
                            // fourth for Dr, the third for Cr, with zeros in the rest.
                            if (cbBalType.Text == "Dr")
                            {
                                SQL = " Insert into tPartyLedger values ( ?, ?, ?, '0', '0', ?, ?, 0, 0, 0, ?, ?)";
                                InsUpDeleCall(SQL, GeneralClass.CompID, this.TranType, LCode, txtCode.Text, OpenDate, OpenAmt, GeneralClass.FnYrCode);
                            }
                            else if (cbBalType.Text == "Cr")
                            {
                                SQL = " Insert into tPartyLedger values ( ?, ?, ?, '0', '0', ?, ?, 0, 0, ?, 0, ?)";
                                InsUpDeleCall(SQL, GeneralClass.CompID, this.TranType, LCode, txtCode.Text, OpenDate, OpenAmt, GeneralClass.FnYrCode);
                            }
                            // Bill rows are written only for "Bill By Bill" ledgers.
                            if (LedgerBalType.CompareTo("Bill By Bill") == 0)
                                SaveBillByBill();

                            MessageBox.Show("Opening Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        else
                            MessageBox.Show("Opening already exists of selected Ledger", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
               }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //----------------------------------------------------------------
        private void SaveBillByBill()
        {
            
            // Writes one tParLedgBillAdjust row per grid row. For Cr (index 0) the row balance
            // goes in the eighth parameter with 0.00 in the ninth; Dr swaps them. Both the
            // transaction number and the reference take the opening code.
            if (cbBalType.SelectedIndex == 0)
            {
                for (int i = 0; i < this.dgvBillByBill.Rows.Count; i++)
                {
                    String trantype = "Opening";
                    // The grid's date text is parsed with the current culture and stored as
                    // yyyy-MM-dd.
                    String trndate = Convert.ToDateTime(this.dgvBillByBill.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd");
                    String narrationDate = Convert.ToDateTime(this.dgvBillByBill.Rows[i].Cells[2].Value).ToString("dd-MM-yyyy");

                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ' ', ?, ?, ?, ?) ";
                    // The narration joins the invoice number and date; for example invoice INV7
                    // dated 5 June 2012 gives "INV7 Dt. 05-06-2012".
                    InsUpDeleCall(SQL, GeneralClass.CompID, trantype, CodeParty, dgvBillByBill.Rows[i].Cells[1].Value.ToString(), txtCode.Text.Trim(), txtCode.Text.Trim(), trndate,
                            this.dgvBillByBill.Rows[i].Cells[4].Value, 0.00, dgvBillByBill.Rows[i].Cells[1].Value.ToString() + " Dt. " + narrationDate, trndate, GeneralClass.FnYrCode, dgvBillByBill.Rows[i].Cells[3].Value, trndate);
                }
            }
            else
            {
                for (int i = 0; i < this.dgvBillByBill.Rows.Count; i++)
                {
                    String trantype = "Opening";
                    String trndate = Convert.ToDateTime(this.dgvBillByBill.Rows[i].Cells[2].Value).ToString("yyyy-MM-dd");
                    String narrationDate = Convert.ToDateTime(this.dgvBillByBill.Rows[i].Cells[2].Value).ToString("dd-MM-yyyy");

                    SQL = " Insert into tParLedgBillAdjust values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ' ', ?, ?, ?, ?) ";
                    InsUpDeleCall(SQL, GeneralClass.CompID, trantype, CodeParty, dgvBillByBill.Rows[i].Cells[1].Value.ToString(), txtCode.Text.Trim(), txtCode.Text.Trim(), trndate,
                            0.00, this.dgvBillByBill.Rows[i].Cells[4].Value, dgvBillByBill.Rows[i].Cells[1].Value.ToString() + " Dt. " + narrationDate, trndate, GeneralClass.FnYrCode, dgvBillByBill.Rows[i].Cells[3].Value, trndate);
                }
            }
        }

        /// <summary>
        /// Rewrites an existing opening under the same code. It deletes the mOpLedger, tPartyLedger
        /// and bill rows and then inserts them again from the form. It needs modify mode and, for
        /// users other than ADMIN, the OpModify right.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result = MessageBox.Show("Are you sure to MODIFY OPENING LEDGER ?", "Confirm Record for Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpModify"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        this.ValidationCheck();
                        string LCode = string.Empty;
                        if(GeneralClass.JointMastersReqrd == "False")
                            LCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbLedger.Text.Replace("'", "''") + "'", "mLedger");
                        else
                            LCode = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + cbLedger.Text.Replace("'", "''") + "'" + " and CompId='" + GeneralClass.CompID + "' ", "mLedger");
                        string OpenDate = dtpOpenDate.Value.Year + "-" + dtpOpenDate.Value.Month + "-" + dtpOpenDate.Value.Day;
                        decimal OpenAmt = Convert.ToDecimal(txtOpenAmt.Text);
                        // Unlike SAVE, there is no existence check; the old rows are removed by
                        // code and company before the insert.
                        SQL = " Delete from mOpLedger Where OplCode=? and CompID=?  ";
                        InsUpDeleCall(SQL, txtCode.Text, GeneralClass.CompID);

                        SQL = " Delete from tPartyLedger Where PLTranNo=? and PlTranType=? and CompId=?  ";
                        InsUpDeleCall(SQL, txtCode.Text, this.TranType, GeneralClass.CompID);

                        SQL = " Delete from tParLedgBillAdjust Where PLaTranNo=? and PlaTranType=? and CompId=? ";
                        InsUpDeleCall(SQL, txtCode.Text, this.TranType, GeneralClass.CompID);

                        SQL = " Insert into mOpLedger values (?, ?, ?, ?, ?, ?, ? )";
                        InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, LCode, OpenAmt, cbBalType.Text, OpenDate, GeneralClass.FnYrCode);

                        if (cbBalType.Text == "Dr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?, ?, ?, '0', '0', ?, ?, 0, 0, 0, ?, ?)";
                            InsUpDeleCall(SQL, GeneralClass.CompID, this.TranType, LCode, txtCode.Text, OpenDate, OpenAmt, GeneralClass.FnYrCode);
                        }
                        else if (cbBalType.Text == "Cr")
                        {
                            SQL = " Insert into tPartyLedger values ( ?, ?, ?, '0', '0', ?, ?, 0, 0, ?, 0, ?)";
                            InsUpDeleCall(SQL, GeneralClass.CompID, this.TranType, LCode, txtCode.Text, OpenDate, OpenAmt, GeneralClass.FnYrCode);
                        }
                        // ModifyBillByBillDetails deletes the bill rows by code and type again and
                        // re-inserts them from the grid.
                        if (LedgerBalType.CompareTo("Bill By Bill") == 0)
                            ModifyBillByBillDetails();

                        MessageBox.Show("Opening Modified", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                }
                else
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes an opening from all three tables, limited to the current company and year. It
        /// needs modify mode and, for users other than ADMIN, the OpDelete right.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result = MessageBox.Show("Are you sure to Delete OPENING LEDGER?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpDelete"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // Deletion is allowed only when the opening date is after the freeze date.
                        if (this.dtpOpenDate.Value > GeneralClass.DataFreezUpto)
                        {
                            SQL = " Delete from mOpLedger Where OplCode=? and CompID=? and FnYrCode=? ";
                            InsUpDeleCall(SQL, txtCode.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                            SQL = " Delete from tPartyLedger Where PLTranNo=? and PlTranType=? and CompId=? and  FnYrCode=? ";
                            InsUpDeleCall(SQL, txtCode.Text, this.TranType, GeneralClass.CompID, GeneralClass.FnYrCode);

                            SQL = " Delete from tParLedgBillAdjust Where PLaTranNo=? and PlaTranType=? and CompId=? and  FnYrCode=? ";
                            InsUpDeleCall(SQL, txtCode.Text, this.TranType, GeneralClass.CompID, GeneralClass.FnYrCode);

                            MessageBox.Show("Ledger Opening Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        else
                            MessageBox.Show("Data Freeze Can't Delete", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception Err)
            {
                MessageBox.Show(Err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CLOSE()
        {
            // Reached through Ctrl+X.
            this.Close();
        }

        /// <summary>
        /// Empty; the Ctrl+L shortcut reaches this and does nothing.
        /// </summary>
        public void LIST()
        {
        }

        /// <summary>
        /// Empty; the Ctrl+H shortcut reaches this and does nothing.
        /// </summary>
        public void SHOW()
        {
        }

        /// <summary>
        /// Empty; the Ctrl+P shortcut reaches this and does nothing.
        /// </summary>
        public void PRINT()
        {
        }

        #endregion
        #region TEXTSKEYPRESS

        private void cbLedger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Moving focus also raises cbLedger_Leave, which loads the stored bill rows in
                // modify mode.
                this.txtOpenAmt.Focus();
            }
        }

        /// <summary>
        /// Enter moves on to the balance type. Other keys pass only as digits, control keys or a
        /// single dot, with at most two decimals when nothing is selected.
        /// </summary>
        private void txtOpenAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbBalType.Focus();
            }
            if ((!System.Char.IsControl(e.KeyChar))
                && (!System.Char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.'))
                e.Handled = true;

            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;
            if (!System.Char.IsControl(e.KeyChar) && txtOpenAmt.SelectionLength == 0)
            {
                // The decimal limit looks at the whole text, not the caret position. For example
                // "12.34" rejects another digit, while "12.3" still accepts one.
                if (txtOpenAmt.Text.IndexOf('.') > -1 && txtOpenAmt.Text.Substring(txtOpenAmt.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Shared Leave handler for the amount boxes: a blank box becomes "0", so later Convert
        /// calls get a number.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox box = (sender as TextBox);
            box.Name = (sender as TextBox).Name;
            box.Text = (sender as TextBox).Text;
            if (box.Text.Trim() == "")
                box.Text = "0";
        }

        private void cbBalType_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a bill ledger copies the opening amount into the bill balance box, seeds
            // bal with it and moves to the invoice number. On other ledgers it saves or modifies,
            // depending on StatusCheck.
            if (e.KeyChar == '\r')
            {
                if (pnlBillByBill.Visible)
                {
                    this.txtOpeningBillByBill.Text = txtOpenAmt.Text;
                    bal = Convert.ToSingle(this.txtOpenAmt.Text);
                    this.txtInvoiceNo.Focus();
                }
                else 
                {
                    if (!this.StatusCheck)
                        SAVE();
                    else
                        MODIFY();
                }
            }
        }

        /// <summary>
        /// Incremental search: each key is added to searchvalue, and the first row whose value in
        /// the current column starts with it (case-insensitive) is selected, scrolled into view and
        /// put into edit mode so the matched text is highlighted. Any exception is swallowed.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                searchvalue = searchvalue + e.KeyChar;
                foreach (DataGridViewRow rows in dataGridView1.Rows) // Search for column value instead of cell value
                {

                    if (rows.Cells[dataGridView1.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        rows.Selected = true;
                        dataGridView1.FirstDisplayedScrollingRowIndex = rows.Index;

                        if (!rows.Cells[dataGridView1.CurrentCell.ColumnIndex].IsInEditMode)
                        {

                            dataGridView1.CurrentCell = rows.Cells[dataGridView1.CurrentCell.ColumnIndex];
                            dataGridView1.BeginEdit(false);
                        }

                        TextBox tb = (TextBox)dataGridView1.EditingControl;

                        tb.SelectionStart = rows.Cells[dataGridView1.CurrentCell.ColumnIndex].Value.ToString().IndexOf(searchvalue);
                        tb.SelectionLength = searchvalue.Length;
                        break;

                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Moving to another cell starts a new search.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        #endregion

        /// <summary>
        /// Same numeric filter as txtOpenAmt. Enter validates the entry, adds or updates a bill
        /// row, then puts the unallocated remainder back into this box as the next default.
        /// </summary>
        private void txtOpeningBillByBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!System.Char.IsControl(e.KeyChar))
                && (!System.Char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.'))
                e.Handled = true;

            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;
            if (!System.Char.IsControl(e.KeyChar) && txtOpeningBillByBill.SelectionLength == 0)
            {
                if (txtOpeningBillByBill.Text.IndexOf('.') > -1 && txtOpeningBillByBill.Text.Substring(txtOpeningBillByBill.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
            try
            {
                if (e.KeyChar == '\r')
                {
                    if (txtInvoiceNo.Text.Trim() != "")
                    {
                        // A bill's balance cannot exceed its bill amount.
                        if (Convert.ToDecimal(this.txtOpeningBillByBill.Text) <= Convert.ToDecimal(this.txtBillAmount.Text))
                        {

                            // The row needs a positive balance and a date other than the text the
                            // empty mask shows.
                            if (Convert.ToSingle(this.txtOpeningBillByBill.Text) > 0 && this.maskInvoiceDate.Text != "  /  /")
                            {
                                RowAddModify();
                                // Remainder is the opening minus the balance column of every row;
                                // for example an opening of 1000 with one row of 600 leaves 400 in
                                // bal and in this box.
                                decimal rest = Convert.ToDecimal(txtOpenAmt.Text);
                                for (int i = 0; i < dgvBillByBill.Rows.Count; i++)
                                {
                                    rest = rest - Convert.ToDecimal(dgvBillByBill.Rows[i].Cells[4].Value);
                                }
                                bal = (float)rest;
                                txtOpeningBillByBill.Text = rest.ToString();
                            }
                            else
                                throw new Exception("Check Opening Amount & Date ");
                        }
                        else
                            throw new Exception("Please Check Balance Amount");
                    }
                    else
                        throw new Exception("Invoice No. Can't Be Blank");
                }
            }
            catch (Exception ex)
            {
                 MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtInvoiceNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                maskInvoiceDate.Focus();
            }
 
        }

        private void maskInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtBillAmount.Focus();
            }
        }

        private void cbBalTypeBillByBill_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Adds a new bill row or overwrites row rno. It first throws if the trimmed invoice number
        /// (compared case-sensitively) already appears in another row; while editing, row rno
        /// itself is skipped.
        /// </summary>
        private void RowAddModify()
        {
            bool found = false;
            if (txtInvoiceNo.Text.Trim() != "")
            {
                for (int i = 0; i < dgvBillByBill.Rows.Count; i++)
                {
                    if (editingBillRow && i == rno)
                        continue;
                    if (txtInvoiceNo.Text.Trim().Equals(this.dgvBillByBill.Rows[i].Cells[1].Value.ToString().Trim()))
                    {
                        found = true;
                        break;
                    }
                }
            }
            if (found)
                throw new Exception("This Invoice No. Already Entered !!");

            if (editingBillRow == false)
            {
                // In add mode the balance must not exceed bal; for example with bal 400 an entry
                // of 500 shows "Check Amount" and adds no row.
                if (Convert.ToSingle(this.txtOpeningBillByBill.Text) <= bal)
                {
                    dgvBillByBill.Rows.Add();
                    // Sr is the new row count, so rows are numbered 1, 2, 3 in the order they were
                    // added.
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[0].Value = dgvBillByBill.Rows.Count;
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[1].Value = this.txtInvoiceNo.Text;
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[2].Value = this.maskInvoiceDate.Text;
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[3].Value = this.txtBillAmount.Text;
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[4].Value = this.txtOpeningBillByBill.Text;
                    this.dgvBillByBill.Rows[dgvBillByBill.Rows.Count - 1].Cells[5].Value = this.cbBalTypeBillByBill.Text;
                    this.txtInvoiceNo.Text = "";
                    this.txtOpeningBillByBill.Text = "0.00";
                    this.txtBillAmount.Text = "0.00";
                    this.txtInvoiceNo.Focus();
                }
                else
                    MessageBox.Show("Check Amount");
            }
            else
            {
                // In edit mode every cell of row rno is replaced and Sr is set again from its
                // index.
                this.dgvBillByBill.Rows[rno].Cells[0].Value = rno + 1;
                this.dgvBillByBill.Rows[rno].Cells[1].Value = this.txtInvoiceNo.Text;
                this.dgvBillByBill.Rows[rno].Cells[2].Value = this.maskInvoiceDate.Text;
                this.dgvBillByBill.Rows[rno].Cells[3].Value = this.txtBillAmount.Text;
                this.dgvBillByBill.Rows[rno].Cells[4].Value = this.txtOpeningBillByBill.Text;
                this.dgvBillByBill.Rows[rno].Cells[5].Value = this.cbBalTypeBillByBill.Text;
                this.txtInvoiceNo.Text = "";
                this.txtOpeningBillByBill.Text = "0.00";
                this.txtBillAmount.Text = "0.00";
                this.txtInvoiceNo.Focus();
                // Clearing editingBillRow ends edit mode, so the next Enter adds a row instead of
                // overwriting row rno.
                editingBillRow = false;
            }            
        }
        /// <summary>
        /// rno is static, so every instance of this form shares it. It is meaningful only while
        /// editingBillRow is true, after a double-click.
        /// </summary>
        private static int rno = 0;
        private void dgvBillByBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // editingBillRow true switches RowAddModify to overwriting row rno.
            editingBillRow = true;
            // Remembers which row RowAddModify overwrites on the next Enter.
            rno = this.dgvBillByBill.CurrentRow.Index;
            this.txtInvoiceNo.Text = this.dgvBillByBill.CurrentRow.Cells[1].Value.ToString();
            this.maskInvoiceDate.Text = this.dgvBillByBill.CurrentRow.Cells[2].Value.ToString();
            this.txtBillAmount.Text = this.dgvBillByBill.CurrentRow.Cells[3].Value.ToString();
            this.txtOpeningBillByBill.Text = this.dgvBillByBill.CurrentRow.Cells[4].Value.ToString();
            this.cbBalTypeBillByBill.Text = this.dgvBillByBill.CurrentRow.Cells[5].Value.ToString();
        }

        /// <summary>
        /// Checks and normalises the typed invoice date in dd/mm/yyyy positions. Day, month and
        /// year out of range each show a warning but do not stop the method. Any parsing exception
        /// clears the field.
        /// </summary>
        private void maskInvoiceDate_Leave(object sender, EventArgs e)
        {        
            int thisYear;
            int Day = 0;
            int Month = 0;
            int year = 0;
            try
            {
                Day = Convert.ToInt32(this.maskInvoiceDate.Text.Substring(0, 2));
                if (Day < 1 || Day > 31)
                {
                    MessageBox.Show("Check Date", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.maskInvoiceDate.Focus();
                }
                Month = Convert.ToInt32(this.maskInvoiceDate.Text.Substring(3, 2));
                if (Month < 1 || Month > 12)
                {
                    MessageBox.Show("Check Month", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.maskInvoiceDate.Focus();
                }
                thisYear = DateTime.Now.Year;
                // A two-digit year is taken as 20xx; for example "05/06/12" becomes "05/06/2012".
                if (this.maskInvoiceDate.Text.Length == 8)
                {
                    year = Convert.ToInt32(this.maskInvoiceDate.Text.Substring(6, 2));
                    year = 2000 + year;
                }
                else if (this.maskInvoiceDate.Text.Length == 10)
                {
                    year = Convert.ToInt32(this.maskInvoiceDate.Text.Substring(6, 4));
                }
                // Years after the current calendar year are flagged. When the text is neither 8
                // nor 10 characters long, year stays 0 and is flagged too.
                if (year < 1 || year > thisYear)
                {
                    MessageBox.Show("Check Year", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.maskInvoiceDate.Focus();
                }
                // Rebuilds the text as the first six characters ("dd/mm/") followed by the
                // four-digit year.
                this.maskInvoiceDate.Text = this.maskInvoiceDate.Text.Substring(0,6) + year;
            }
            catch (Exception)
            {
                this.maskInvoiceDate.Text = "";
            }
        }

        private void cbBalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bill combo is disabled in the designer, so this copy is what keeps every bill
            // row's type equal to the opening type.
            this.cbBalTypeBillByBill.Text = cbBalType.Text;
        }

        private void txtBillAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter caps the bill balance at the bill amount; for example a bill of 300 with a
                // pending balance of 400 sets the balance to 300. Focus then moves to the balance
                // box.
                if(Convert.ToDecimal(txtBillAmount.Text) < Convert.ToDecimal(txtOpeningBillByBill.Text))
                    txtOpeningBillByBill.Text = txtBillAmount.Text;
                txtOpeningBillByBill.Focus();
            }
            // Same digit, single-dot and two-decimal filter as txtOpenAmt.
            if ((!System.Char.IsControl(e.KeyChar))
                && (!System.Char.IsDigit(e.KeyChar))
                && (e.KeyChar != '.'))
                e.Handled = true;

            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;
            if (!System.Char.IsControl(e.KeyChar) && txtBillAmount.SelectionLength == 0)
            {
                if (txtBillAmount.Text.IndexOf('.') > -1 && txtBillAmount.Text.Substring(txtBillAmount.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }

        }

        private void txtOpeningBillByBill_Leave(object sender, EventArgs e)
        {
            // Keeps focus in the balance box while its value is larger than the bill amount.
            if (Convert.ToSingle(this.txtOpeningBillByBill.Text) > Convert.ToSingle(this.txtBillAmount.Text))
                txtOpeningBillByBill.Focus();
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Shows the account group of the row being entered in the bottom label;
                // exceptions, such as an empty grid, are swallowed.
                if (dataGridView1.CurrentRow.Cells["AcGroup"].Value != null)
                    lblAcGroup.Text = "A/c Group : " + dataGridView1.CurrentRow.Cells["AcGroup"].Value.ToString();
                else
                    lblAcGroup.Text = "";
            }
            catch (Exception)
            {
            }
        }
    }
}
