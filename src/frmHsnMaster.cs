/*
 * Maintains rows of the mHsn table, each holding a code, a name, a commodity, three GST
 * percentages and an optional expense ledger code. RefreshForm reloads the grid and the ledger
 * list, clears the inputs and proposes the next code. Double-clicking a grid row copies that row
 * into the inputs and sets StatusCheck to true. That flag lets SAVE insert only when it is false,
 * and MODIFY and DELETE act only when it is true. Each action asks for confirmation, runs checks
 * that throw exceptions the action catches and shows, and sends concatenated SQL through
 * GeneralClass. It then calls RefreshForm, which puts the form back into insert mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Keyboard-driven master form; the ICommon action methods are reached through ProcessCmdKey
    /// shortcuts as well as through the Enter key in the expense combo.
    /// </summary>
    public class frmHsnMaster : Form, ICommon
    {
        private TextBox txtHsnName;
        private DataGridView dgv1;
        private Label lblForList;
        private TextBox txtCode;
        private Label lblCode;
        private TextBox txtSGSTper;
        private Label lblCountry;
        private Label lblState;
        private TextBox txtCommodity;
        private TextBox txtCGSTper;
        private Label label1;
        private TextBox txtIGSTper;
        private Label label2;
        private ComboBox cbExpenses;
        private Label label3;
        private IContainer components = null;

        /// <summary>
        /// SQL is scratch text shared by the methods that build queries; ExpnsCode holds the ledger
        /// code found for the combo text just before an insert or update.
        /// </summary>
        private string SQL = string.Empty, ExpnsCode = "";
        /// <summary>
        /// False means a new record is being entered; true means the inputs hold a row loaded from
        /// the grid.
        /// </summary>
        private Boolean StatusCheck = false;
        /// <summary>
        /// Party-to-LdgCode lookup filled by fillParty; SAVE and MODIFY search it to turn the combo
        /// text into a ledger code.
        /// </summary>
        private DataTable dtExpnLedger = null;
        
        public frmHsnMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so text can sit inside a quoted SQL literal, e.g. Men's
        /// becomes Men''s; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Returning true marks the shortcut as handled so the focused control does not also get
        /// it; any other key goes to the base handling.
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
        /// Positions the form, then does the same reset as F5.
        /// </summary>
        private void frmHsnMaster_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Clears the edit mode first, so after any save, update or delete the form is back to
        /// inserting a new record.
        /// </summary>
        public void RefreshForm()
        {
            StatusCheck = false;
            fillGrid();
            fillParty();

            double codeNo = 1;
            txtHsnName.Text = "";
            txtCommodity.Text = "";
            txtSGSTper.Text = "0";
            txtCGSTper.Text = "0";
            txtIGSTper.Text = "0";
            ExpnsCode = "";

            try
            {
                // Takes the last seven characters of the highest code; max compares codes as text,
                // so the proposed code relies on all codes having the same length.
                string maxCodeSql = "Select right(max(HsnCode),7) from mHsn";
                using (OleDbCommand cmd = new OleDbCommand(maxCodeSql, GeneralClass.con))
                {
                    cmd.CommandType = CommandType.Text;
                    using (OleDbDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                // An empty table makes max return NULL, so numbering starts at
                                // 1000001 and the first code is HSN1000001.
                                if (dr.IsDBNull(0))
                                {
                                    codeNo = 1000001;
                                }
                                else
                                {
                                    // Example: a highest code of HSN1000005 gives 1000005, which
                                    // becomes 1000006, so the proposed code is HSN1000006.
                                    codeNo = Convert.ToSingle(dr.GetValue(0).ToString());
                                    codeNo++;
                                }
                            }
                        }
                    }
                }
                txtCode.Text = "HSN" + codeNo;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            txtHsnName.Focus();
        }

        /// <summary>
        /// Clear removes the designer's placeholder items, so the combo lists only the expense
        /// ledgers, in the same order as dtExpnLedger.
        /// </summary>
        private void fillParty()
        {
            SQL = " Select Party, LdgCode from V_ParMas Where GroupName In ('INDIRECT EXPENSE','DIRECT EXPENSE') Order by Party ";
            dtExpnLedger = GeneralClass.SelectionQuery(SQL);

            cbExpenses.Items.Clear();
            for (int i = 0; i < dtExpnLedger.Rows.Count; i++)
            {
                cbExpenses.Items.Add(dtExpnLedger.Rows[i]["Party"].ToString());
            }
        }

        public void SAVE()
        {
            DialogResult d;
            try
            {
                // Inserting in modify mode is refused by throwing, and the catch below shows the
                // message.
                if (!StatusCheck)
                {
                    d = MessageBox.Show("Are you sure to Save ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if (d == DialogResult.Yes)
                    {
                        // Takes the LdgCode of the first ledger whose Party equals the combo text;
                        // First throws when nothing matches, and that error is shown as a warning.
                        if (cbExpenses.Text.Trim() != "") ExpnsCode = dtExpnLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbExpenses.Text).Select(row => row["LdgCode"].ToString()).First();
                        else ExpnsCode = "";

                        // Validations throws before any SQL is built, so a failed check inserts
                        // nothing.
                        Validations();
                        // The values are positional, so their order must match the mHsn columns:
                        // company, code, name, commodity, SGST, CGST, IGST, ledger code. The
                        // percentages go in unquoted as numbers.
                        SQL = " Insert into mHsn values ('" + GeneralClass.CompID + "','" + txtCode.Text + "','" + SqlText(txtHsnName.Text) + "', '" + SqlText(txtCommodity.Text.Trim()) + "', "
                            + txtSGSTper.Text + ", " + txtCGSTper.Text + ", " + txtIGSTper.Text + ", '" + ExpnsCode + "')";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        /// <summary>
        /// Each failed rule throws with a user message; callers catch it and show it, so the first
        /// failing rule stops the save or update.
        /// </summary>
        private void Validations()
        {
            if (txtHsnName.Text.Trim() == "")
                throw new Exception("Please Enter HSN Code");

            if (txtCommodity.Text.Trim() == "")
                throw new Exception("Please Enter Commodity");

            // IGST must equal SGST plus CGST exactly, e.g. 9 + 9 against 18 passes and 9 + 9
            // against 12 fails; text that is not a number makes Convert throw, and that error is
            // shown too.
            if ((Convert.ToSingle(txtSGSTper.Text) + Convert.ToSingle(txtCGSTper.Text)) != Convert.ToSingle(txtIGSTper.Text))
                throw new Exception("Please Check Tax % \n\n IGST=(SGST+CGST) ");

            Boolean DataCheckFlag;
            string SQL;

            // A new record is checked against every row; in modify mode the record's own HsnCode
            // is excluded, so keeping the same name does not count as a duplicate.
            if (!StatusCheck)
            {
                SQL = " Select HsnName from mHsn Where HsnName='" + SqlText(txtHsnName.Text) + "' ";
                DataCheckFlag = GeneralClass.DataCheck(SQL);
                if (DataCheckFlag)
                    throw new Exception("This HSN Code is already Exist !!! ");
            }
            else
            {
                SQL = " Select HsnName from mHsn Where HsnName='" + SqlText(txtHsnName.Text) + "' and HsnCode!='" + txtCode.Text + "' ";
                DataCheckFlag = GeneralClass.DataCheck(SQL);
                if (DataCheckFlag)
                    throw new Exception("This HSN Code is already Exist !!! ");
            }
            

            // The commodity duplicate check uses the same exclusion of the edited record's own
            // code.
            if (!StatusCheck)
            {
                SQL = " Select HsnCommodity from mHsn Where HsnCommodity='" + SqlText(txtCommodity.Text) + "' ";
                DataCheckFlag = GeneralClass.DataCheck(SQL);
                if (DataCheckFlag)
                    throw new Exception("This Commodity is already Exist !!! ");
            }
            else
            {
                SQL = " Select HsnCommodity from mHsn Where HsnCommodity='" + SqlText(txtCommodity.Text) + "' and HsnCode!='" + txtCode.Text + "' ";
                DataCheckFlag = GeneralClass.DataCheck(SQL);
                if (DataCheckFlag)
                    throw new Exception("This Commodity is already Exist !!! ");
            }
        }

        /// <summary>
        /// Mirrors SAVE but needs a row loaded from the grid; the update targets that row's HsnCode
        /// within the current company.
        /// </summary>
        public void MODIFY()
        {
            DialogResult d;
            try
            {
                if (StatusCheck)
                {
                    d = MessageBox.Show("Are You Sure To Update ? ", "Confirm Record for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        if (cbExpenses.Text.Trim() != "") ExpnsCode = dtExpnLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbExpenses.Text).Select(row => row["LdgCode"].ToString()).First();
                        else ExpnsCode = "";

                        Validations();
                        SQL = " Update mHsn Set HsnName='" + SqlText(txtHsnName.Text) + "', HsnCommodity='" + SqlText(txtCommodity.Text.Trim()) + "', "
                            + " HsnSGSTper=" + txtSGSTper.Text + ", HsnCGSTper=" + txtCGSTper.Text + ", HsnIGSTper=" + txtIGSTper.Text + " , ExpnsLdgCode='" + ExpnsCode + "' "
                            + " Where HsnCode='" + txtCode.Text + "' and CompId='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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

        /// <summary>
        /// Blocks deletion while any mProduct row refers to this code.
        /// </summary>
        private void ValidaInDelete()
        {
            Boolean DataCheckFlag;
            string SQL;

            SQL = " Select HsnCode from mProduct Where HsnCode='" + txtCode.Text + "' ";
            DataCheckFlag = GeneralClass.DataCheck(SQL);
            if (DataCheckFlag)
                throw new Exception("This HSN Code is Used In Product Master, Can't Delete !!! ");
        }

        /// <summary>
        /// Runs only in modify mode; the product-reference check runs after confirmation and throws
        /// before the delete statement is sent.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        ValidaInDelete();
                        SQL = " Delete from mHsn Where HsnCode='" + txtCode.Text + "' and CompId='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// The column indexes below, and those read back in dgv1_CellDoubleClick, follow the order
        /// of this select. The left join keeps rows that have no ledger, and those rows show a null
        /// party.
        /// </summary>
        private void fillGrid()
        {
            SQL = " Select HsnCode, HsnName as NAME, HsnCommodity AS COMMODITY, HsnSGSTper  AS SGST, HsnCGSTper AS CGST, HsnIGSTper AS IGST, "
                + " Party as ExpenseServiceLedger from mHsn Left Join mLedger on mHsn.ExpnsLdgCode=mLedger.LdgCode Order By HsnName ";
            DataTable hsnCodes = GeneralClass.SelectionQuery(SQL);

            dgv1.DataSource = hsnCodes;
            dgv1.Columns[0].HeaderText = "Code";
            dgv1.Columns[0].Width = 80;
            // The code column is hidden but still read by the double-click handler, which loads it
            // into txtCode.
            dgv1.Columns[0].Visible = false;
            dgv1.Columns[1].HeaderText = "CODE";
            dgv1.Columns[1].Width = 100;
            dgv1.Columns[2].HeaderText = "COMMODITY";
            dgv1.Columns[2].Width = 245;
            dgv1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns[3].HeaderText = "S-GST";
            dgv1.Columns[3].Width = 60;
            dgv1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns[4].HeaderText = "C-GST";
            dgv1.Columns[4].Width = 60;
            dgv1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv1.Columns[5].HeaderText = "I-GST";
            dgv1.Columns[5].Width = 60;
            dgv1.Columns[6].HeaderText = "EXPENSES / SERVICES";
            dgv1.Columns[6].Width = 200;
        }

        /// <summary>
        /// Switches to modify mode and fills the inputs from the current row by column position,
        /// matching fillGrid's select order.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            StatusCheck = true;
            txtCode.Text = dgv1.CurrentRow.Cells[0].Value.ToString();
            txtHsnName.Text = dgv1.CurrentRow.Cells[1].Value.ToString();
            txtCommodity.Text = dgv1.CurrentRow.Cells[2].Value.ToString();
            txtSGSTper.Text = dgv1.CurrentRow.Cells[3].Value.ToString();
            txtCGSTper.Text = dgv1.CurrentRow.Cells[4].Value.ToString();
            txtIGSTper.Text = dgv1.CurrentRow.Cells[5].Value.ToString();
            // Clears the selection before the party name is set as the combo text; a null party
            // from the left join comes through as an empty string.
            cbExpenses.SelectedIndex = -1;
            cbExpenses.Text = dgv1.CurrentRow.Cells[6].Value.ToString();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys first and turns Enter into Tab to move focus to
        /// the next input.
        /// </summary>
        private void frmHsnMaster_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Lets through only control keys, digits and one decimal point.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            string text = (sender as TextBox).Text;
            string[] split = text.Split(new Char[] { '.' });
            int selPos = (sender as TextBox).SelectionStart;
            // Stops a third digit after the point when the caret is to the right of it, e.g. text
            // 12.50 with the caret at the end rejects 3; typing before the point is still allowed.
            if (!char.IsControl(e.KeyChar) && text.IndexOf('.') < selPos && split.Length > 1 && split[1].Length == 2)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the three percentage boxes; a blank box becomes 0 so the later Convert calls
        /// do not fail on empty text.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;

            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;

            if (txt.Text.Trim() == "") txt.Text = "0";

            if (txt.Name.Equals("txtCGSTper"))
            {
                // Leaving the CGST box recomputes IGST as the sum rounded to two places, e.g. 2.5
                // and 2.5 give 5.
                txtIGSTper.Text = Math.Round((Convert.ToSingle(txtSGSTper.Text) + Convert.ToSingle(txtCGSTper.Text)), 2).ToString();
            }
        }

        /// <summary>
        /// Enter in the combo saves or updates depending on the current mode.
        /// </summary>
        private void cbExpenses_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                if (!StatusCheck) SAVE(); else MODIFY();
            }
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
        /// Builds the controls. The code box is hidden and read-only, so codes come only from
        /// RefreshForm or the grid. The three percentage boxes share the keypress and leave
        /// handlers, and KeyPreview sends keys to the form first.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHsnMaster));
            this.txtHsnName = new TextBox();
            this.dgv1 = new DataGridView();
            this.lblForList = new Label();
            this.txtCode = new TextBox();
            this.lblCode = new Label();
            this.txtSGSTper = new TextBox();
            this.lblCountry = new Label();
            this.lblState = new Label();
            this.txtCommodity = new TextBox();
            this.txtCGSTper = new TextBox();
            this.label1 = new Label();
            this.txtIGSTper = new TextBox();
            this.label2 = new Label();
            this.cbExpenses = new ComboBox();
            this.label3 = new Label();
            ((ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHsnName
            // 
            this.txtHsnName.BorderStyle = BorderStyle.FixedSingle;
            this.txtHsnName.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHsnName.Location = new Point(116, 2);
            this.txtHsnName.MaxLength = 10;
            this.txtHsnName.Name = "txtHsnName";
            this.txtHsnName.Size = new Size(362, 23);
            this.txtHsnName.TabIndex = 1;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = Color.Linen;
            alternatingRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowsStyle.ForeColor = Color.Black;
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgv1.BackgroundColor = Color.WhiteSmoke;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.FromArgb(68, 18, 34);
            columnHeadersStyle.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = Color.White;
            columnHeadersStyle.SelectionBackColor = Color.White;
            columnHeadersStyle.SelectionForeColor = Color.FromArgb(68, 18, 34);
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgv1.ColumnHeadersHeight = 25;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.Linen;
            defaultCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.White;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = defaultCellStyle;
            this.dgv1.GridColor = Color.Gray;
            this.dgv1.Location = new Point(1, 139);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = Color.White;
            rowHeadersStyle.Font = new Font("Book Antiqua", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = Color.FromArgb(126, 53, 101);
            rowHeadersStyle.SelectionBackColor = Color.Blue;
            rowHeadersStyle.SelectionForeColor = Color.White;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgv1.RowHeadersWidth = 20;
            rowsStyle.BackColor = Color.Linen;
            rowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            rowsStyle.SelectionForeColor = Color.Black;
            this.dgv1.RowsDefaultCellStyle = rowsStyle;
            this.dgv1.Size = new Size(727, 415);
            this.dgv1.TabIndex = 14;
            this.dgv1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.BackColor = Color.FromArgb(192, 192, 255);
            this.lblForList.Font = new Font("Book Antiqua", 12F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.ForeColor = Color.Black;
            this.lblForList.Location = new Point(241, 115);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(207, 21);
            this.lblForList.TabIndex = 13;
            this.lblForList.Text = "AVAILABLE HSN CODES";
            // 
            // txtCode
            // 
            this.txtCode.BorderStyle = BorderStyle.FixedSingle;
            this.txtCode.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCode.Location = new Point(484, 2);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new Size(244, 23);
            this.txtCode.TabIndex = 2;
            this.txtCode.Visible = false;
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.BackColor = Color.FromArgb(192, 192, 255);
            this.lblCode.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = Color.Black;
            this.lblCode.Location = new Point(2, 4);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(76, 16);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "HSN CODE";
            // 
            // txtSGSTper
            // 
            this.txtSGSTper.BorderStyle = BorderStyle.FixedSingle;
            this.txtSGSTper.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTper.Location = new Point(116, 56);
            this.txtSGSTper.MaxLength = 5;
            this.txtSGSTper.Name = "txtSGSTper";
            this.txtSGSTper.Size = new Size(84, 23);
            this.txtSGSTper.TabIndex = 6;
            this.txtSGSTper.TextAlign = HorizontalAlignment.Right;
            this.txtSGSTper.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtSGSTper.Leave += new EventHandler(this.txt_Leave);
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.BackColor = Color.FromArgb(192, 192, 255);
            this.lblCountry.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCountry.ForeColor = Color.Black;
            this.lblCountry.Location = new Point(2, 32);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new Size(91, 16);
            this.lblCountry.TabIndex = 3;
            this.lblCountry.Text = "COMMODITY";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.BackColor = Color.FromArgb(192, 192, 255);
            this.lblState.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblState.ForeColor = Color.Black;
            this.lblState.Location = new Point(2, 58);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(69, 16);
            this.lblState.TabIndex = 5;
            this.lblState.Text = "S-GST %";
            // 
            // txtCommodity
            // 
            this.txtCommodity.BorderStyle = BorderStyle.FixedSingle;
            this.txtCommodity.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCommodity.Location = new Point(116, 29);
            this.txtCommodity.MaxLength = 50;
            this.txtCommodity.Name = "txtCommodity";
            this.txtCommodity.Size = new Size(612, 23);
            this.txtCommodity.TabIndex = 4;
            // 
            // txtCGSTper
            // 
            this.txtCGSTper.BorderStyle = BorderStyle.FixedSingle;
            this.txtCGSTper.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTper.Location = new Point(394, 56);
            this.txtCGSTper.MaxLength = 5;
            this.txtCGSTper.Name = "txtCGSTper";
            this.txtCGSTper.Size = new Size(84, 23);
            this.txtCGSTper.TabIndex = 8;
            this.txtCGSTper.TextAlign = HorizontalAlignment.Right;
            this.txtCGSTper.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtCGSTper.Leave += new EventHandler(this.txt_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.FromArgb(192, 192, 255);
            this.label1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(319, 58);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "C-GST %";
            // 
            // txtIGSTper
            // 
            this.txtIGSTper.BorderStyle = BorderStyle.FixedSingle;
            this.txtIGSTper.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTper.Location = new Point(644, 56);
            this.txtIGSTper.MaxLength = 5;
            this.txtIGSTper.Name = "txtIGSTper";
            this.txtIGSTper.Size = new Size(84, 23);
            this.txtIGSTper.TabIndex = 10;
            this.txtIGSTper.TextAlign = HorizontalAlignment.Right;
            this.txtIGSTper.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
            this.txtIGSTper.Leave += new EventHandler(this.txt_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.FromArgb(192, 192, 255);
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(573, 58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 16);
            this.label2.TabIndex = 9;
            this.label2.Text = "I-GST %";
            // 
            // cbExpenses
            // 
            this.cbExpenses.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExpenses.DropDownWidth = 128;
            this.cbExpenses.FlatStyle = FlatStyle.Flat;
            this.cbExpenses.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cbExpenses.ForeColor = Color.Black;
            this.cbExpenses.FormattingEnabled = true;
            this.cbExpenses.Items.AddRange(new object[] {
            "Receipt",
            "Payment",
            "Contra",
            "Journal",
            "Debit Note",
            "Credit Note"});
            this.cbExpenses.Location = new Point(116, 85);
            this.cbExpenses.Name = "cbExpenses";
            this.cbExpenses.Size = new Size(612, 22);
            this.cbExpenses.TabIndex = 12;
            this.cbExpenses.Visible = false;
            this.cbExpenses.KeyDown += new KeyEventHandler(this.cbExpenses_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.FromArgb(192, 192, 255);
            this.label3.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(2, 87);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 16);
            this.label3.TabIndex = 11;
            this.label3.Text = "EXPNS./SERVS.";
            this.label3.Visible = false;
            // 
            // frmHsnMaster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(192, 192, 255);
            this.ClientSize = new Size(731, 554);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbExpenses);
            this.Controls.Add(this.txtIGSTper);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCGSTper);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCommodity);
            this.Controls.Add(this.txtHsnName);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtSGSTper);
            this.Controls.Add(this.lblCountry);
            this.Controls.Add(this.lblState);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmHsnMaster";
            this.Text = "HSN MASTER";
            this.Load += new EventHandler(this.frmHsnMaster_Load);
            this.KeyPress += new KeyPressEventHandler(this.frmHsnMaster_KeyPress);
            ((ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
