/*
 * Windows Forms screen for keeping retail customer records: it lists rows of mCustomersRetail in a
 * grid, adds a new customer, or edits one picked by double-clicking a row; deletion is refused.
 * The shared flag StatusCheck picks the mode: false means a new record, true means editing the row
 * whose sno is held in snoForCode. SAVE and MODIFY each ask for confirmation, run Validations,
 * build SQL with quotes doubled by SqlText, pass it to GeneralClass, then call RefreshForm to
 * reload the grid and return to new-record mode. Shortcut keys in ProcessCmdKey, and Enter in the
 * GST box, start these actions.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    public class frmCustomerRetail : Form, ICommon
    {
        TextBox txtEmail;
        TextBox txtName;
        Label lblEmail;
        TextBox txtMobileNo;
        Label lblPhoneNo;
        TextBox txtAddress;
        Label lblAddress;
        Label lblName;
        Label lblForList;
        DataGridView dgvList;
        /// <summary>
        /// Scratch text reused by every query in the form; each method overwrites it before use.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Key of the row last loaded by double-click; used in the update's Where clause and to
        /// leave that row out of the duplicate check. RefreshForm does not clear it.
        /// </summary>
        string snoForCode = "";
        /// <summary>
        /// False means new-record mode and true means edit mode; SAVE refuses to run when true and
        /// MODIFY refuses when false.
        /// </summary>
        bool StatusCheck = false;
        /// <summary>
        /// Text typed so far while the grid has focus; dgvList_CurrentCellChanged empties it.
        /// </summary>
        string searchvalue = "";
        private IContainer components = null;

        public frmCustomerRetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handled shortcuts return true, so the key goes no further; every other key falls through
        /// to the base handling.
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
        /// Leaves the form in new-record mode with a freshly loaded grid; the mobile box is reset
        /// to "0", not left empty.
        /// </summary>
        public void RefreshForm()
        {
            fillGrid();
            StatusCheck = false;
            txtName.Text = "";
            txtAddress.Text = "";
            txtMobileNo.Text = "0";
            txtEmail.Text = "";
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("'", "''");
        }

        private void fillGrid()
        {
            // Only the exact string "False" lists every company's customers; any other value,
            // including "false", limits the list to the current CompID.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select sno, CustName, CustAddress, CustMobile, CustTinNo as RegNo from mCustomersRetail Order By CustName ";
            else
                SQL = " Select sno, CustName, CustAddress, CustMobile, CustTinNo as RegNo from mCustomersRetail "
                    + "  Where CompId='" + GeneralClass.CompID + "' Order By CustName ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dt;
            
            // Indexes follow the select order sno, CustName, CustAddress, CustMobile, RegNo;
            // dgvList_CellDoubleClick reads cells by the same positions, so both must change
            // together.
            dgvList.Columns[0].HeaderText = "Code";
            dgvList.Columns[0].Width = 80;
            dgvList.Columns[1].HeaderText = "Name";
            dgvList.Columns[1].Width = 200;
            dgvList.Columns[2].HeaderText = "Address";
            dgvList.Columns[2].Width = 200;
            dgvList.Columns[3].HeaderText = "Mobile";
            dgvList.Columns[3].Width = 95;
            dgvList.Columns[4].HeaderText = "RegNo";
            dgvList.Columns[4].Width = 150;

            // sno stays in column 0 although hidden, because the double-click handler reads the
            // key from it.
            dgvList.Columns[0].Visible = false;
        }

        /// <summary>
        /// Reports a problem by throwing; SAVE and MODIFY catch the exception and show its message,
        /// so no SQL runs after a failed check.
        /// </summary>
        private void Validations()
        {

            if (txtName.Text.Trim() == "")
                throw new Exception("Name Not Entered");

            bool duplicate;
            if (!StatusCheck)
            {
                // A duplicate means the same name, address and mobile together; the typed values
                // are trimmed and upper-cased before they are compared.
                SQL = " Select CustName from mCustomersRetail where CustName='"
                   + SqlText(txtName.Text.Trim().ToUpper()) + "' and  CustAddress='"
                   + SqlText(txtAddress.Text.Trim().ToUpper()) + "' and CustMobile='"
                   + SqlText(txtMobileNo.Text.Trim().ToUpper()) + "' ";
                duplicate = GeneralClass.DataCheck(SQL);
                if (duplicate)
                    throw new Exception("This Name Already Saved");
            }
            else
            {
                string duplicateSql;
                // In edit mode the row being edited is left out through sno != snoForCode, so
                // saving a record unchanged does not match itself.
                duplicateSql = " Select CustName from mCustomersRetail where CustName='"
                + SqlText(txtName.Text.Trim().ToUpper()) + "' and  CustAddress='"
                   + SqlText(txtAddress.Text.Trim().ToUpper()) + "' and CustMobile='"
                   + SqlText(txtMobileNo.Text.Trim().ToUpper()) + "' and sno !='" + SqlText(snoForCode) + "' ";
                duplicate = GeneralClass.DataCheck(duplicateSql);
                if (duplicate)
                    throw new Exception("This Name Already Saved");
            }

        }

        public void SAVE()
        {
            try
            {
                DialogResult dlgRes = MessageBox.Show("Are you sure to Save ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    // Inserting is allowed only in new-record mode; in edit mode the throw lands
                    // in the catch below and is shown as a warning.
                    if (!StatusCheck)
                    {
                        Validations();
                        // Values go in by table column position, CompID first, and are stored as
                        // typed, without trimming.
                        SQL = " Insert Into mCustomersRetail Values ('" + GeneralClass.CompID + "',"
                           + " '" + SqlText(txtName.Text) + "',  '" + SqlText(txtAddress.Text) + "',"
                           + "'" + SqlText(txtMobileNo.Text) + "','" + SqlText(txtEmail.Text) + "')";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshForm();
                    }
                    else
                        throw new Exception("Running in Modify Mode");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void MODIFY()
        {
            try
            {
                DialogResult dlgRes = MessageBox.Show("Are you sure to Update ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dlgRes == DialogResult.Yes)
                {
                    if (StatusCheck)
                    {
                        Validations();
                        // The update is keyed on sno; when JointMastersReqrd is not "False" it is
                        // also limited to the current CompId, matching the filter in fillGrid.
                        SQL = " Update mCustomersRetail "
                           + "Set CustName='" + SqlText(txtName.Text) + "', CustAddress='" + SqlText(txtAddress.Text) + "', "
                           + "CustMobile='" + SqlText(txtMobileNo.Text) + "', CustTinNo='" + SqlText(txtEmail.Text) + "' "
                           + "Where sno='" + SqlText(snoForCode) + "' "
                           + (GeneralClass.JointMastersReqrd == "False" ? "" : "and CompId='" + GeneralClass.CompID + "' ");
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshForm();
                    }
                    else
                        throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only shows a message; no record is removed.
        /// </summary>
        public void DELETE()
        {
            MessageBox.Show("Option for Deletion Not Availabe", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void CLOSE()
        {
            this.Close();
        }

        /// <summary>
        /// LIST, SHOW and PRINT do nothing, yet their shortcuts are still consumed by
        /// ProcessCmdKey.
        /// </summary>
        public void LIST()
        { }
        public void SHOW()
        { }
        public void PRINT()
        { }


        /// <summary>
        /// Places the form near the top-left of the screen and loads the grid through RefreshForm.
        /// </summary>
        private void frmPhoneDirectory_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        /// <summary>
        /// Enter moves focus to the next control; the form sees the key first because KeyPreview is
        /// set in InitializeComponent.
        /// </summary>
        private void frmPhoneDirectory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Accepts control keys, digits and a single '.', and at most two digits after the point.
        /// For "12.34" with the caret at the end, typing 5 is blocked, while with the caret before
        /// the '.' it is allowed.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;
            
                // only allow one decimal point
                if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                    e.Handled = true;

                string txt = (sender as TextBox).Text;
                string[] strArr = txt.Split('.');

                int position = (sender as TextBox).SelectionStart;

                // only allow two digits after the decimal 
                if ( !Char.IsControl(e.KeyChar) && (txt.IndexOf('.') < position) && (strArr.Length > 1) && (strArr[1].Length == 2))
                {
                    e.Handled = true;
                }
        }

        /// <summary>
        /// A box left blank is set to "0" when focus leaves it.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            if (txt.Text.Trim() == "")
                txt.Text = "0";            
        }

        /// <summary>
        /// Mobile numbers accept digits, commas, hyphens and control keys such as Backspace; the
        /// box takes at most 10 characters.
        /// </summary>
        private void txtPhoneNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) &&
                e.KeyChar != ',' && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>
        /// Copies the current row into the text boxes by the cell positions set in fillGrid and
        /// switches to edit mode, so the next save runs MODIFY.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            snoForCode = dgvList.CurrentRow.Cells[0].Value.ToString();
            txtName.Text = dgvList.CurrentRow.Cells[1].Value.ToString();
            txtAddress.Text = dgvList.CurrentRow.Cells[2].Value.ToString();
            txtMobileNo.Text = dgvList.CurrentRow.Cells[3].Value.ToString();
            txtEmail.Text = dgvList.CurrentRow.Cells[4].Value.ToString();

            StatusCheck = true;
        }

        /// <summary>
        /// Enter in the GST box saves or updates according to the mode; either way the confirmation
        /// prompt is shown first.
        /// </summary>
        private void txtEmail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (!StatusCheck)
                    SAVE();
                else
                    MODIFY();
            }
        }

        // Typing in the grid moves to the first row that starts with the typed text.
        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Each key press is added to searchvalue, and rows are scanned in grid order,
                // sorted by name, for the first whose cell in the current column starts with it,
                // ignoring case. Typing s then u finds the first entry beginning "su". Selecting a
                // row does not move the current cell, so the text keeps growing. Errors, such as
                // an empty cell value, are shown in a message box.
                dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                searchvalue += e.KeyChar;
                foreach (DataGridViewRow row in dgvList.Rows)
                {
                    if (row.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().StartsWith(searchvalue.ToLower()))
                    {
                        row.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // Changing the current cell clears the typed search text.
        private void dgvList_CurrentCellChanged(object sender, EventArgs e)
        {
            searchvalue = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and cannot add or delete rows, so edits go only through the text
        /// boxes; txtEmail takes 15 characters under the "GST NO." label, and KeyPreview lets the
        /// form catch Enter.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmCustomerRetail));
            this.txtEmail = new TextBox();
            this.txtName = new TextBox();
            this.lblEmail = new Label();
            this.txtMobileNo = new TextBox();
            this.lblPhoneNo = new Label();
            this.txtAddress = new TextBox();
            this.lblAddress = new Label();
            this.lblName = new Label();
            this.lblForList = new Label();
            this.dgvList = new DataGridView();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtEmail
            // 
            this.txtEmail.BorderStyle = BorderStyle.FixedSingle;
            this.txtEmail.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmail.Location = new Point(405, 60);
            this.txtEmail.MaxLength = 15;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(266, 23);
            this.txtEmail.TabIndex = 7;
            this.txtEmail.KeyDown += new KeyEventHandler(this.txtEmail_KeyDown);
            // 
            // txtName
            // 
            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new Point(86, 4);
            this.txtName.MaxLength = 80;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(585, 23);
            this.txtName.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.BackColor = Color.FromArgb(192, 192, 255);
            this.lblEmail.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEmail.ForeColor = Color.Black;
            this.lblEmail.Location = new Point(313, 63);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(64, 16);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "GST NO.";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobileNo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNo.Location = new Point(86, 60);
            this.txtMobileNo.MaxLength = 10;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new Size(176, 23);
            this.txtMobileNo.TabIndex = 5;
            this.txtMobileNo.KeyPress += new KeyPressEventHandler(this.txtPhoneNo_KeyPress);
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.BackColor = Color.FromArgb(192, 192, 255);
            this.lblPhoneNo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNo.ForeColor = Color.Black;
            this.lblPhoneNo.Location = new Point(3, 63);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new Size(76, 16);
            this.lblPhoneNo.TabIndex = 4;
            this.lblPhoneNo.Text = "Mobile No.";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress.Location = new Point(86, 32);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(585, 23);
            this.txtAddress.TabIndex = 3;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.BackColor = Color.FromArgb(192, 192, 255);
            this.lblAddress.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.ForeColor = Color.Black;
            this.lblAddress.Location = new Point(3, 35);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new Size(60, 16);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "Address";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = Color.FromArgb(192, 192, 255);
            this.lblName.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Color.Black;
            this.lblName.Location = new Point(3, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(44, 16);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name";
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Book Antiqua", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = Color.Black;
            this.lblForList.Location = new Point(233, 97);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(215, 21);
            this.lblForList.TabIndex = 14;
            this.lblForList.Text = "AVAILABLE CUSTOMERS\r\n";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.White;
            alternatingRowStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = Color.Black;
            alternatingRowStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            alternatingRowStyle.SelectionForeColor = Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvList.BackgroundColor = Color.Gainsboro;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = Color.FromArgb(68, 18, 34);
            columnHeaderStyle.Font = new Font("Book Antiqua", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeaderStyle.ForeColor = Color.White;
            columnHeaderStyle.SelectionBackColor = Color.White;
            columnHeaderStyle.SelectionForeColor = Color.FromArgb(68, 18, 34);
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            this.dgvList.ColumnHeadersHeight = 25;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            cellStyle.ForeColor = Color.Black;
            cellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            cellStyle.SelectionForeColor = Color.Black;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = cellStyle;
            this.dgvList.Location = new Point(2, 124);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = Color.White;
            rowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeaderStyle.ForeColor = Color.FromArgb(68, 18, 34);
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = Color.White;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgvList.RowHeadersWidth = 20;
            this.dgvList.Size = new Size(671, 410);
            this.dgvList.TabIndex = 15;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CurrentCellChanged += new EventHandler(this.dgvList_CurrentCellChanged);
            this.dgvList.KeyPress += new KeyPressEventHandler(this.dgvList_KeyPress);
            // 
            // frmCustomerRetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 192, 255);
            this.ClientSize = new Size(675, 537);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtMobileNo);
            this.Controls.Add(this.lblPhoneNo);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmCustomerRetail";
            this.Text = "RETAIL CUSTOMERS";
            this.Load += new EventHandler(this.frmPhoneDirectory_Load);
            this.KeyPress += new KeyPressEventHandler(this.frmPhoneDirectory_KeyPress);
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
