using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// What the masters of Master › List (frmGeneric, frmUnit, frmState, frmStore …), Master ›
    /// Account Group and Master › Tax Heads › Excise share, in the shape of frmHsnMaster: the
    /// fields above, the list below; a grid double-click opens a row (StatusCheck true) for
    /// MODIFY or DELETE; SAVE, MODIFY and DELETE ask first, check the user's rights of this.Name
    /// and refresh. RefreshForm proposes the next code as the program's own inline adds make it,
    /// prefix + right(max(code), digits) + 1 over the whole table (GEN10001, CMKT1001 …). Each
    /// form names its table and columns, its extra fields, the tables that use a row (its delete
    /// is refused) and those that store its name as text (a rename is carried there).
    /// </summary>
    public abstract class frmMasterBase : Form, ICommon
    {
        protected Panel pnlFields;
        protected Label lblName, lblCode, lblForList;
        protected TextBox txtName, txtCode;
        protected DataGridView dgv1;

        /// <summary>False for a new record; true once a grid row was opened.</summary>
        protected bool StatusCheck = false;
        /// <summary>The name of the opened row as stored, for the in-use checks and a rename.</summary>
        protected string OldName = "";
        /// <summary>The master's name in messages ("Please Enter Unit").</summary>
        protected string Title;
        readonly string Table, CodeColumn, NameColumn, Prefix;
        readonly int Digits;
        readonly bool CompanyWise;

        protected frmMasterBase(string title, string table, string codeColumn, string nameColumn, string prefix, int digits, bool companyWise)
        {
            Title = title; Table = table; CodeColumn = codeColumn; NameColumn = nameColumn;
            Prefix = prefix; Digits = digits; CompanyWise = companyWise;

            Font labelFont = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.pnlFields = new Panel();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblCode = new Label();
            this.txtCode = new TextBox();
            this.lblForList = new Label();
            this.dgv1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();

            this.lblName.AutoSize = true;
            this.lblName.Font = labelFont;
            this.lblName.Location = new Point(8, 8);
            this.lblName.Name = "lblName";
            this.lblName.Text = title.ToUpper();

            this.txtName.BorderStyle = BorderStyle.FixedSingle;
            this.txtName.Font = labelFont;
            this.txtName.Location = new Point(150, 5);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(360, 23);
            this.txtName.TabIndex = 1;

            this.lblCode.AutoSize = true;
            this.lblCode.Font = labelFont;
            this.lblCode.Location = new Point(528, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "CODE";

            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Font = labelFont;
            this.txtCode.Location = new Point(580, 5);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(140, 23);
            this.txtCode.TabStop = false;

            this.pnlFields.Controls.Add(this.lblName);
            this.pnlFields.Controls.Add(this.txtName);
            this.pnlFields.Controls.Add(this.lblCode);
            this.pnlFields.Controls.Add(this.txtCode);
            this.pnlFields.Dock = DockStyle.Top;
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new Size(731, 36);
            this.pnlFields.TabIndex = 0;

            this.lblForList.Dock = DockStyle.Top;
            this.lblForList.Font = new Font("Book Antiqua", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(731, 26);
            this.lblForList.TextAlign = ContentAlignment.MiddleCenter;

            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.BackgroundColor = Color.WhiteSmoke;
            this.dgv1.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(68, 18, 34);
            this.dgv1.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            this.dgv1.ColumnHeadersDefaultCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.EnableHeadersVisualStyles = false;
            this.dgv1.RowsDefaultCellStyle.BackColor = Color.Linen;
            this.dgv1.RowsDefaultCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            this.dgv1.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
            this.dgv1.Dock = DockStyle.Fill;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersWidth = 20;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.TabStop = false;
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);

            // Docking goes from the last added: the fields at the top, the caption under them,
            // the list in the rest.
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(192, 192, 255);
            this.ClientSize = new Size(731, 500);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.pnlFields);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = GetType().Name;
            this.Load += new EventHandler(this.frmMasterBase_Load);
            this.KeyPress += new KeyPressEventHandler(this.frmMasterBase_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }

        // What each master adds to the shared part.

        /// <summary>The columns after the name that the extra fields write, in ExtraValues' order.</summary>
        protected virtual string[] ExtraColumns { get { return new string[0]; } }
        protected virtual object[] ExtraValues() { return new object[0]; }
        /// <summary>Fills the extra fields' lists and clears them for a new record.</summary>
        protected virtual void ClearExtra() { }
        /// <summary>Puts the opened row's extra values (read by column name) into the fields.</summary>
        protected virtual void ShowExtra(DataGridViewRow row) { }
        /// <summary>The checks of the extra fields; each throws its message.</summary>
        protected virtual void CheckExtra() { }
        /// <summary>Throws when the opened row is used elsewhere (call Used for each table).</summary>
        protected virtual void ValidaInDelete() { }
        /// <summary>Carries a rename to the tables that store the name as text.</summary>
        protected virtual void CarryRename() { }

        /// <summary>The list: code, name, then what the extra fields show.</summary>
        protected virtual DataTable ListRows()
        {
            return ListQuery(" Select " + string.Join(", ", new[] { CodeColumn, NameColumn }.Concat(ExtraColumns)) + " from " + Table);
        }

        /// <summary>
        /// Runs a list query (no Where of its own) in name order; a company's master lists only
        /// the company's rows unless the masters are joint, as the readers' lists do.
        /// </summary>
        protected DataTable ListQuery(string SQL)
        {
            if (CompanyWise && GeneralClass.JointMastersReqrd != "False")
                return SelectionQuery(SQL + " Where " + Table + ".CompId=? Order By " + NameColumn, GeneralClass.CompID);
            return SelectionQuery(SQL + " Order By " + NameColumn);
        }

        protected virtual void InsertRow()
        {
            var cols = new[] { CodeColumn, NameColumn }.Concat(ExtraColumns).ToList();
            var values = new object[] { txtCode.Text, txtName.Text.Trim() }.Concat(ExtraValues()).ToList();
            if (CompanyWise) { cols.Insert(0, "CompId"); values.Insert(0, GeneralClass.CompID); }
            InsUpDeleCall(" Insert into " + Table + " (" + string.Join(", ", cols) + ") values (" + string.Join(", ", cols.Select(c => "?")) + ")", values.ToArray());
        }

        protected virtual void UpdateRow()
        {
            var sets = new[] { NameColumn }.Concat(ExtraColumns).Select(c => c + "=?");
            var values = new object[] { txtName.Text.Trim() }.Concat(ExtraValues()).Concat(new object[] { txtCode.Text });
            InsUpDeleCall(" Update " + Table + " Set " + string.Join(", ", sets) + " Where " + CodeColumn + "=? ", values.ToArray());
        }

        protected virtual void DeleteRow()
        {
            InsUpDeleCall(" Delete from " + Table + " Where " + CodeColumn + "=? ", txtCode.Text);
        }

        // The shared part.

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

        private void frmMasterBase_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>Enter moves to the next field.</summary>
        private void frmMasterBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// New-record mode: the fields cleared, the list filled and the next code proposed, e.g.
        /// GEN10007 highest gives GEN10008, an empty table GEN10001 (five digits) or CMKT1001 (four).
        /// </summary>
        public void RefreshForm()
        {
            StatusCheck = false;
            OldName = "";
            txtName.Text = "";
            try
            {
                ClearExtra();
                fillGrid();
                string last = SelectionQuery(" Select right(max(" + CodeColumn + ")," + Digits + ") from " + Table).Rows[0][0].ToString();
                txtCode.Text = Prefix + (last == "" ? (long)Math.Pow(10, Digits - 1) + 1 : Convert.ToInt64(last) + 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            txtName.Focus();
        }

        public void SAVE()
        {
            try
            {
                if (!StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Save ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (d == DialogResult.Yes)
                    {
                        CheckRights("OpSave");
                        Validations();
                        InsertRow();
                        MessageBox.Show(Title + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                }
                else
                    throw new Exception("Running in Modify Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are You Sure To Update ? ", "Confirm Record for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        CheckRights("OpModify");
                        Validations();
                        UpdateRow();
                        if (txtName.Text.Trim() != OldName) CarryRename();
                        MessageBox.Show(Title + " Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        CheckRights("OpDelete");
                        ValidaInDelete();
                        DeleteRow();
                        MessageBox.Show(Title + " Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
                    }
                }
                else
                    throw new Exception("Running in Save Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
            fillGrid();
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// A non-ADMIN user needs this form's row of his rights with the option ticked (the one
        /// row Single finds, as frmTaxMaster does).
        /// </summary>
        private void CheckRights(string option)
        {
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                if (Convert.ToBoolean(dr[option]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        /// <summary>
        /// The name is required and unique over the whole table (other screens find the code by
        /// the name alone); in modify mode the row itself is left out. Then the extra fields.
        /// </summary>
        private void Validations()
        {
            if (txtName.Text.Trim() == "")
                throw new Exception("Please Enter " + Title);

            if (Exists(" Select " + NameColumn + " from " + Table + " Where " + NameColumn + "=? and " + CodeColumn + "<>? ", txtName.Text.Trim(), txtCode.Text))
                throw new Exception("This " + Title + " is already Exist !!! ");

            CheckExtra();
        }

        /// <summary>Refuses the delete when table.column holds the value.</summary>
        protected void Used(string table, string column, object value, string where)
        {
            if (Exists(" Select " + column + " from " + table + " Where " + column + "=? ", value))
                throw new Exception("This " + Title + " is Used In " + where + ", Can't Delete !!! ");
        }

        protected virtual void fillGrid()
        {
            dgv1.DataSource = ListRows();
            dgv1.Columns[0].HeaderText = "CODE";
            dgv1.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1.Columns[1].HeaderText = lblName.Text;
        }

        /// <summary>Opens the double-clicked row for MODIFY or DELETE.</summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            DataGridViewRow row = dgv1.Rows[e.RowIndex];
            StatusCheck = true;
            txtCode.Text = row.Cells[0].Value.ToString();
            txtName.Text = row.Cells[1].Value.ToString();
            OldName = txtName.Text;
            ShowExtra(row);
        }

        // Helpers of the masters.

        /// <summary>Fills a list box with the first column of the query.</summary>
        protected void FillCombo(ComboBox cb, string sql, params object[] values)
        {
            cb.Items.Clear();
            foreach (DataRow r in SelectionQuery(sql, values).Rows) cb.Items.Add(r[0].ToString());
        }

        /// <summary>The first value of the query, or "" when it finds none.</summary>
        protected string FindCode(string sql, params object[] values)
        {
            DataTable dt = SelectionQuery(sql, values);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        protected bool Exists(string sql, params object[] values)
        {
            return SelectionQuery(sql, values).Rows.Count > 0;
        }

        protected static decimal Num(string s)
        {
            decimal d;
            return decimal.TryParse(s, out d) ? d : 0;
        }

        /// <summary>Digits and a dot only, for the number boxes.</summary>
        protected void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        protected void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
            cmd.ExecuteNonQuery();
        }

        protected DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }
    }
}
