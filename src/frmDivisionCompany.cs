/*
 * Maintains the division master table (mDivision), where each division belongs to a marketing
 * company from mCompanyMkt, through a borderless WinForms screen. RefreshForm reloads the grid and
 * company list, clears the inputs and proposes the next division code, and it runs on load, on F5
 * and after every successful write. The form works in one of two modes held in StatusCheck: save
 * mode for a new record, and edit mode, entered by double-clicking a grid row, which MODIFY and
 * DELETE require. All statements are built as text and run on the shared GeneralClass.con
 * connection through SelectionQuery or InsUpDeleCall.
 */
namespace DRATAVIO
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Carries the ICommon command set (SAVE, MODIFY, DELETE, CLOSE, LIST, SHOW, PRINT,
    /// RefreshForm), which the keyboard shortcuts below call.
    /// </summary>
    public class frmDivisionCompany : Form, ICommon
    {
        private Label lblForList;
        private TextBox txtCode;
        private TextBox txtDivision;
        private DataGridView dataGridView1;
        private Label lblDivision;
        private Panel panel1;
        private Label lblHeader;
        private ComboBox cbCompMkt;
        private Label lblCompMkt;
        /// <summary>
        /// False means the inputs describe a new division (save mode); true means a grid row was
        /// loaded by double-click (edit mode). RefreshForm resets it to false.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Scratch buffer for query text, shared and overwritten by each method that builds a
        /// statement.
        /// </summary>
        private string SQL = string.Empty;
        private IContainer components = null;

        public frmDivisionCompany()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handled shortcuts return true so the key goes no further; any other key falls through to
        /// the base class's normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;

                case (Keys.Control | Keys.S):
                    this.SAVE();
                    break;

                case (Keys.Control | Keys.M):
                    this.MODIFY();
                    break;

                case (Keys.Control | Keys.D):
                    this.DELETE();
                    break;

                case (Keys.Control | Keys.X):
                    this.CLOSE();
                    break;

                case (Keys.Control | Keys.L):
                    this.LIST();
                    break;

                case (Keys.Control | Keys.H):
                    this.SHOW();
                    break;

                case (Keys.Control | Keys.P):
                    this.PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Pins the form near the top-left of its parent area, then loads data through RefreshForm.
        /// </summary>
        private void frmDivisionCompany_Load(object sender, EventArgs e)
        {
            base.Left = 65;
            base.Top = 3;
            this.RefreshForm();
        }

        /// <summary>
        /// Runs a SELECT and returns its rows. The adapter names its first result table "Table",
        /// and the collection's name lookup falls back to a case-insensitive match, so "table"
        /// finds it.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand command = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet.Tables["table"];
        }

        /// <summary>
        /// Runs an INSERT, UPDATE or DELETE on the shared connection, discarding the affected-row
        /// count.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            new OleDbCommand(SQL1) { Connection = GeneralClass.con, CommandType = CommandType.Text }.ExecuteNonQuery();
        }

        private void fillGrid()
        {
            // JointMastersReqrd is compared as the string "False": in that case every division is
            // listed, otherwise only rows whose CompID matches the current company.
            if (GeneralClass.JointMastersReqrd== "False")
                SQL  = "Select DivCode, CompanyMkt, Division from mDivision join mCompanyMkt on mDivision.CompCode=mCompanyMkt.ComMktCode " ;     
            else
                SQL = "Select DivCode, CompanyMkt, Division from mDivision join mCompanyMkt on mDivision.CompCode=mCompanyMkt.ComMktCode Where mDivision.CompID='" + GeneralClass.CompID + "' ";

            DataTable dt = this.SelectionQuery(SQL);
                this.dataGridView1.DataSource = dt;
                // The column indexes follow the SELECT list order (DivCode, CompanyMkt, Division),
                // so changing that list means changing these indexes and the double-click handler.
                this.dataGridView1.Columns[0].HeaderText = "Code";
                this.dataGridView1.Columns[0].Width = 80;
                this.dataGridView1.Columns[1].HeaderText = "CompMkt";
                this.dataGridView1.Columns[1].Width = 160;
                this.dataGridView1.Columns[2].HeaderText = "Division Name";
                this.dataGridView1.Columns[2].Width = 285;
                // The code column is hidden but keeps its value, which the double-click handler
                // reads to know which row is being edited.
                this.dataGridView1.Columns[0].Visible = false;

                if (GeneralClass.ProductModeAsSubDivision)
                {
                    dataGridView1.Columns[1].HeaderText = "Group";
                }
        }

        /// <summary>
        /// Loads company names into the combo, using the same JointMastersReqrd filter as the grid
        /// so the choices match the listed rows.
        /// </summary>
        private void fillCompaniesMkt()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt from mCompanyMkt Order By CompanyMkt";
            else
                SQL = " Select CompanyMkt from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order By CompanyMkt ";

            DataTable dt = this.SelectionQuery(SQL);
            this.cbCompMkt.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.cbCompMkt.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        public void RefreshForm()
        {
            try
            {
                if (GeneralClass.ProductModeAsSubDivision)
                {
                    this.lblHeader.Text = " DIVISION (GROUP) ";
                    lblForList.Text = "AVAILABLE DIVISION'S " ;
                }


                // Returns the form to save mode before anything else, so a row loaded earlier can
                // no longer be modified or deleted by mistake.
                this.StatusCheck = false;
                this.fillGrid();
                this.fillCompaniesMkt();
                if (this.cbCompMkt.Items.Count > 0)
                {
                    this.cbCompMkt.SelectedIndex = 0;
                }
                else
                {
                    // Having no companies stops the refresh here: the catch shows the message and
                    // no new code is generated.
                    throw new Exception(" Company Mkt Not Created");
                }
                float code = 1f;
                this.txtDivision.Text = "";
                this.cbCompMkt.Text = "";
                // Takes the last five characters of the largest DivCode across every company (no
                // CompID filter), so generated codes never repeat between companies. MAX over an
                // empty table returns one NULL row, which leads to the starting value 10001.
                this.SQL = " Select right(max(DivCode),5) from mDivision";
                using (OleDbDataReader dr = new OleDbCommand(this.SQL, GeneralClass.con) { CommandType = CommandType.Text }.ExecuteReader())
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (dr.IsDBNull(0))
                        {
                            code = 10001f;
                        }
                        else
                        {
                            // Example: a largest code of "DIV10007" gives "10007", which parses to
                            // 10007 and becomes 10008, so the field shows "DIV10008".
                            code = Convert.ToSingle(dr.GetValue(0).ToString());
                            code += 1f;
                        }
                    }
                }
                this.txtCode.Text = "DIV" + code.ToString();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Works only in save mode. After confirmation it rejects a name already present anywhere
        /// in mDivision, then an empty name, before inserting.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (!this.StatusCheck)
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure you want to Save DIVISION?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        bool divisionExists;
                        // Single quotes are doubled so a name such as O'Neil stays inside the SQL
                        // string literal.
                        string checkSql = "Select Division from mDivision where Division='" + this.txtDivision.Text.Replace("'", "''") + "'";
                        divisionExists = GeneralClass.DataCheck(checkSql);
                        if (this.txtDivision.Text != "")
                        {
                            if (!divisionExists)
                            {
                                // The chosen company name is turned back into its ComMktCode,
                                // which is what mDivision stores.
                                string compCode = GeneralClass.FindCode("Select ComMktCode from mCompanyMkt where CompanyMkt='" + this.cbCompMkt.Text.Replace("'", "''") + "'", "mCompanyMkt");
                                // The VALUES list is positional (CompID, DivCode, CompCode,
                                // Division), so it depends on mDivision's column order.
                                this.SQL = " Insert into mDivision values ('" + GeneralClass.CompID + "','" + this.txtCode.Text.Replace("'", "''") + "','" + compCode + "','" + this.txtDivision.Text.Trim().Replace("'", "''") + "')";
                                this.InsUpDeleCall(this.SQL);
                                MessageBox.Show("Divion Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Refreshing after the insert clears the inputs and proposes the
                                // following code.
                                this.RefreshForm();
                            }
                            else
                            {
                                MessageBox.Show("Division already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please Enter Division Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Works only in edit mode, after a grid row has been double-clicked; it updates the row
        /// identified by the hidden code held in txtCode.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (this.StatusCheck)
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure you want to MODIFY DIVISION?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (this.txtDivision.Text != "")
                        {
                            // The row being edited is left out of the duplicate check, so keeping
                            // the current name while changing only the company is allowed.
                            this.SQL = " Select Division from mDivision where Division='" + this.txtDivision.Text.Replace("'", "''") + "' and DivCode<>'" + this.txtCode.Text.Replace("'", "''") + "'";
                            bool divisionExists = GeneralClass.DataCheck(this.SQL);
                            if (!divisionExists)
                            {
                                string compCode = GeneralClass.FindCode("Select ComMktCode from mCompanyMkt where CompanyMkt='" + this.cbCompMkt.Text.Replace("'", "''") + "'", "mCompanyMkt");
                                this.SQL = " Update mDivision set CompCode='" + compCode + "', Division='" + this.txtDivision.Text.Replace("'", "''") + "' where DivCode='" + this.txtCode.Text.Replace("'", "''") + "' ";
                                this.InsUpDeleCall(this.SQL);
                                MessageBox.Show("Division Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.RefreshForm();
                            }
                            else
                            {
                                MessageBox.Show("Division already exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please Enter Division Name", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Works only in edit mode. A division is deleted only when no row in mProduct refers to
        /// it.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (this.StatusCheck)
                {
                    DialogResult dialogResult = MessageBox.Show("Are you sure you want to Delete?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // mProduct holds the division code rather than the name in its Division
                        // column, which is why txtCode is compared here.
                        this.SQL = " Select Division from mProduct where Division='" + this.txtCode.Text.Replace("'", "''") + "'";
                        bool divisionInUse = GeneralClass.DataCheck(this.SQL);
                        if (!divisionInUse)
                        {
                            // The CompId condition limits the delete to the current company's row.
                            this.SQL = " Delete from mDivision where DivCode='" + this.txtCode.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
                            this.InsUpDeleCall(this.SQL);
                            MessageBox.Show("Division Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.RefreshForm();
                        }
                        else
                        {
                            MessageBox.Show("Transactions Exist in Product Master", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    // Reached when no row has been loaded, so there is nothing to delete.
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation only when a division name has been typed; an empty name closes at
        /// once.
        /// </summary>
        public void CLOSE()
        {
            if (this.txtDivision.Text.Trim() != "")
            {
                DialogResult dialogResult = MessageBox.Show("Are you sure you want to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    base.Close();
                }
            }
            else
            {
                base.Close();
            }
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// RowIndex is -1 for the column header row, which has no data to load.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            this.txtCode.Text = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            // Setting the combo text to a company name selects the matching list item, so a later
            // save or modify resolves the right company code.
            this.cbCompMkt.Text = this.dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
            this.txtDivision.Text = this.dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString().Trim();
            // Switches to edit mode, so Enter in the name field and Ctrl+M now modify this row and
            // Ctrl+D can delete it.
            this.StatusCheck = true;
        }

        /// <summary>
        /// Enter in the company list moves focus to the name field, matching the entry order of the
        /// two inputs.
        /// </summary>
        private void cbCompMkt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                this.txtDivision.Focus();
        }

        /// <summary>
        /// Enter in the name field commits the record: SAVE in save mode, MODIFY in edit mode.
        /// </summary>
        private void txtDivision_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!this.StatusCheck)
                    this.SAVE();
                else
                    this.MODIFY();
            }
        }
       

        /// <summary>
        /// Disposes designer-created components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout: a header label above a panel holding the company combo, name box,
        /// hidden code box and read-only grid, and wires the Load, KeyPress and CellDoubleClick
        /// handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmDivisionCompany));
            this.lblForList = new Label();
            this.txtCode = new TextBox();
            this.txtDivision = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.lblDivision = new Label();
            this.panel1 = new Panel();
            this.cbCompMkt = new ComboBox();
            this.lblCompMkt = new Label();
            this.lblHeader = new Label();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Book Antiqua", 9.75f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblForList.ForeColor = Color.Black;
            this.lblForList.Location = new Point(150, 84);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(163, 18);
            this.lblForList.TabIndex = 530;
            this.lblForList.Text = "AVAILABLE DIVISIONS";
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Enabled = false;
            this.txtCode.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtCode.Location = new Point(345, 83);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(91, 23);
            this.txtCode.TabIndex = 528;
            this.txtCode.Visible = false;
            this.txtDivision.BorderStyle = BorderStyle.FixedSingle;
            this.txtDivision.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDivision.Location = new Point(86, 50);
            this.txtDivision.MaxLength = 50;
            this.txtDivision.Name = "txtDivision";
            this.txtDivision.Size = new Size(381, 23);
            this.txtDivision.TabIndex = 2;
            this.txtDivision.KeyPress += new KeyPressEventHandler(this.txtDivision_KeyPress);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            style.BackColor = Color.White;
            style.ForeColor = Color.Black;
            style.SelectionBackColor = Color.FromArgb(192, 192, 255);
            style.SelectionForeColor = Color.Black;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = style;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.FromArgb(68, 18, 34);
            style2.Font = new Font("Book Antiqua", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = Color.White;
            style2.SelectionBackColor = Color.White;
            style2.SelectionForeColor = Color.FromArgb(68, 18, 34);
            style2.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = style2;
            this.dataGridView1.ColumnHeadersHeight = 25;
            style3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style3.BackColor = Color.White;
            style3.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style3.ForeColor = SystemColors.ControlText;
            style3.SelectionBackColor = Color.FromArgb(192, 192, 255);
            style3.SelectionForeColor = Color.Black;
            style3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style3;
            this.dataGridView1.Location = new Point(0, 112);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.White;
            style4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style4.ForeColor = Color.FromArgb(68, 18, 34);
            style4.SelectionBackColor = SystemColors.Highlight;
            style4.SelectionForeColor = Color.White;
            style4.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = style4;
            this.dataGridView1.RowHeadersWidth = 20;
            this.dataGridView1.Size = new Size(470, 384);
            this.dataGridView1.TabIndex = 525;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.lblDivision.AutoSize = true;
            this.lblDivision.BackColor = Color.FromArgb(192, 192, 255);
            this.lblDivision.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDivision.ForeColor = Color.Black;
            this.lblDivision.Location = new Point(5, 53);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Size = new Size(57, 16);
            this.lblDivision.TabIndex = 526;
            this.lblDivision.Text = "Division";
            this.panel1.BackColor = Color.FromArgb(192, 192, 255);
            this.panel1.Controls.Add(this.cbCompMkt);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblCompMkt);
            this.panel1.Controls.Add(this.lblForList);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.txtDivision);
            this.panel1.Controls.Add(this.lblDivision);
            this.panel1.Location = new Point(12, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(470, 491);
            this.panel1.TabIndex = 531;
            this.cbCompMkt.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbCompMkt.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbCompMkt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCompMkt.FlatStyle = FlatStyle.Flat;
            this.cbCompMkt.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cbCompMkt.FormattingEnabled = true;
            this.cbCompMkt.Location = new Point(86, 19);
            this.cbCompMkt.Name = "cbCompMkt";
            this.cbCompMkt.Size = new Size(381, 24);
            this.cbCompMkt.TabIndex = 1;
            this.cbCompMkt.KeyPress += new KeyPressEventHandler(this.cbCompMkt_KeyPress);
            this.lblCompMkt.AutoSize = true;
            this.lblCompMkt.BackColor = Color.FromArgb(192, 192, 255);
            this.lblCompMkt.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCompMkt.ForeColor = Color.Black;
            this.lblCompMkt.Location = new Point(4, 23);
            this.lblCompMkt.Name = "lblCompMkt";
            this.lblCompMkt.Size = new Size(76, 16);
            this.lblCompMkt.TabIndex = 532;
            this.lblCompMkt.Text = "Mlkt Comp";
            this.lblHeader.AutoSize = true;
            this.lblHeader.BackColor = Color.FromArgb(68, 18, 34);
            this.lblHeader.Font = new Font("Book Antiqua", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Location = new Point(163, 1);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new Size(152, 21);
            this.lblHeader.TabIndex = 532;
            this.lblHeader.Text = "DIVISIONS (MKT)";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(68, 18, 34);
            base.ClientSize = new Size(494, 528);
            base.Controls.Add(this.lblHeader);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "frmDivisionCompany";
            this.Text = "Division of Mkt Company";
            base.Load += new EventHandler(this.frmDivisionCompany_Load);
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
