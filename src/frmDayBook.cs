/*
 * Shows a day book: for a chosen date range and the current company it reads party-ledger lines,
 * turns each transaction number into one grid row with a debit or credit amount, adds a running
 * Dr/Cr balance and a totals row, and copies the transaction rows into the rDayBook table. SHOW is
 * reached by Ctrl+H or by leaving the To date picker. It runs ProcessData, which queries through
 * GeneralClass.SelectionQuery, fills the grid, computes balances, calls InsData and only then
 * appends the totals row. PRINT opens RptMasters after setting GeneralClass.RepVoucName.
 * Double-clicking a row opens the matching entry form after setting static GeneralClass fields.
 * Grid cells are addressed by column index throughout, so the column order set in
 * InitializeComponent is shared by every method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Implements ICommon so the shortcut keys in ProcessCmdKey can call the same command methods;
    /// of these, only RefreshForm, CLOSE, SHOW and PRINT do any work here.
    /// </summary>
    public class frmDayBook : Form, ICommon
    {
        private IContainer components = null;
        /// <summary>
        /// Statement text shared by ProcessData and InsData. Each assigns it fresh before use, so
        /// after a run it holds the last rDayBook insert rather than the select.
        /// </summary>
        private string SQL = string.Empty;
        private DateTimePicker dtpBillsTo;
        /// <summary>
        /// The From and To values bound the ledger query and are also stored with every row InsData
        /// writes to rDayBook.
        /// </summary>
        private DateTimePicker dtpBillsFrom;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DataGridView dgvDetail;
        /// <summary>
        /// Grid columns in AddRange order give the cell indexes used everywhere: 0 Date, 1 BillNo,
        /// 2 Ledger, 3 Type, 4 Debit, 5 Credit, 6 DcBalance, 7 Narration. Reordering them changes
        /// what each index means in every method.
        /// </summary>
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn Ledger;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Debit;
        private DataGridViewTextBoxColumn Credit;
        private DataGridViewTextBoxColumn DcBalance;
        private DataGridViewTextBoxColumn Narration;
        /// <summary>
        /// The selected index picks the query in ProcessData: 0 (Standard) includes Sale entries
        /// and 1 (Format-2) leaves them out.
        /// </summary>
        private ComboBox cbFormat;
        private Label label2;


        public frmDayBook()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Releases the designer container if one exists, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the handlers that drive the form: Load resets it, leaving
        /// dtpBillsTo runs SHOW, double-clicking a cell opens an entry form, and KeyPress turns
        /// Enter into Tab. KeyPreview lets the form's KeyPress see keys typed in child controls.
        /// The grid blocks user-added rows, so Rows.Count counts only rows the code adds; the
        /// balance loop, InsData and the totals-row index rely on that.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle debitStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle creditStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle balanceStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDayBook));
            this.dtpBillsTo = new DateTimePicker();
            this.dtpBillsFrom = new DateTimePicker();
            this.lblBillsTo = new Label();
            this.lblBillsFrom = new Label();
            this.dgvDetail = new DataGridView();
            this.Date = new DataGridViewTextBoxColumn();
            this.BillNo = new DataGridViewTextBoxColumn();
            this.Ledger = new DataGridViewTextBoxColumn();
            this.Type = new DataGridViewTextBoxColumn();
            this.Debit = new DataGridViewTextBoxColumn();
            this.Credit = new DataGridViewTextBoxColumn();
            this.DcBalance = new DataGridViewTextBoxColumn();
            this.Narration = new DataGridViewTextBoxColumn();
            this.cbFormat = new ComboBox();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new Point(647, 5);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new Size(100, 23);
            this.dtpBillsTo.TabIndex = 5;
            this.dtpBillsTo.Leave += new EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new Point(504, 5);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new Size(100, 23);
            this.dtpBillsFrom.TabIndex = 3;
            this.dtpBillsFrom.Value = new DateTime(2014, 4, 1, 0, 0, 0, 0);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = Color.Black;
            this.lblBillsTo.Location = new Point(613, 8);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new Size(25, 16);
            this.lblBillsTo.TabIndex = 4;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = Color.Black;
            this.lblBillsFrom.Location = new Point(454, 8);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new Size(46, 16);
            this.lblBillsFrom.TabIndex = 2;
            this.lblBillsFrom.Text = "From";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            alternatingRowsStyle.BackColor = Color.White;
            alternatingRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowsStyle.ForeColor = Color.Black;
            alternatingRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDetail.BackgroundColor = Color.WhiteSmoke;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.White;
            columnHeadersStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = Color.White;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new DataGridViewColumn[] {
                this.Date,
                this.BillNo,
                this.Ledger,
                this.Type,
                this.Debit,
                this.Credit,
                this.DcBalance,
                this.Narration});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.HotTrack;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = defaultCellStyle;
            this.dgvDetail.Location = new Point(2, 32);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dgvDetail.RowHeadersWidth = 10;
            rowsStyle.BackColor = Color.WhiteSmoke;
            rowsStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            rowsStyle.SelectionForeColor = Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = rowsStyle;
            this.dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new Size(949, 474);
            this.dgvDetail.TabIndex = 6;
            this.dgvDetail.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Date
            // 
            this.Date.Frozen = true;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 110;
            // 
            // BillNo
            // 
            this.BillNo.Frozen = true;
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 135;
            // 
            // Ledger
            // 
            this.Ledger.Frozen = true;
            this.Ledger.HeaderText = "Ledger";
            this.Ledger.Name = "Ledger";
            this.Ledger.ReadOnly = true;
            this.Ledger.Width = 260;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 115;
            // 
            // Debit
            // 
            debitStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Debit.DefaultCellStyle = debitStyle;
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            // 
            // Credit
            // 
            creditStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.Credit.DefaultCellStyle = creditStyle;
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            // 
            // DcBalance
            // 
            balanceStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DcBalance.DefaultCellStyle = balanceStyle;
            this.DcBalance.HeaderText = "Balance";
            this.DcBalance.Name = "DcBalance";
            this.DcBalance.ReadOnly = true;
            this.DcBalance.Width = 110;
            // 
            // Narration
            // 
            this.Narration.HeaderText = "Narration";
            this.Narration.Name = "Narration";
            this.Narration.ReadOnly = true;
            // 
            // cbFormat
            // 
            this.cbFormat.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.cbFormat.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbFormat.BackColor = Color.FromArgb(192, 192, 255);
            this.cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormat.FlatStyle = FlatStyle.Flat;
            this.cbFormat.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbFormat.ForeColor = Color.Black;
            this.cbFormat.FormattingEnabled = true;
            this.cbFormat.Items.AddRange(new object[] {
                "Standard",
                "Format-2"});
            this.cbFormat.Location = new Point(249, 4);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new Size(185, 24);
            this.cbFormat.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(182, 8);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Format";
            // 
            // frmDayBook
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(955, 531);
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmDayBook";
            this.Text = "Day Book";
            this.Load += new EventHandler(this.frmDayBook_Load);
            this.KeyPress += new KeyPressEventHandler(this.frmDayBook_KeyPress);
            ((ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Catches shortcut keys before the focused control does. F5 resets the form, and Ctrl with
        /// S, M, D, X, L, H or P calls the matching ICommon method. Returning true marks the key as
        /// handled so the control never sees it, and every other key falls through to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;

                case Keys.S | Keys.Control:
                    this.SAVE();
                    break;

                case Keys.M | Keys.Control:
                    this.MODIFY();
                    break;

                case Keys.D | Keys.Control:
                    this.DELETE();
                    break;

                case Keys.X | Keys.Control:
                    this.CLOSE();
                    break;

                case Keys.L | Keys.Control:
                    this.LIST();
                    break;

                case Keys.H | Keys.Control:
                    this.SHOW();
                    break;

                case Keys.P | Keys.Control:
                    this.PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Places the form near the top-left of its parent area and starts from a reset state, so
        /// the grid stays empty until SHOW runs.
        /// </summary>
        private void frmDayBook_Load(object sender, EventArgs e)
        {
            base.Top = 3;
            base.Left = 65;
            this.RefreshForm();
        }

        /// <summary>
        /// Sets both pickers to today, empties the grid and selects Standard. It does not load
        /// data, and no SelectedIndexChanged handler is wired, so changing the format has no effect
        /// until the next SHOW.
        /// </summary>
        public void RefreshForm()
        {
            this.dtpBillsFrom.Value = DateTime.Now;
            this.dtpBillsTo.Value = DateTime.Now;
            this.dgvDetail.Rows.Clear();
            this.cbFormat.SelectedIndex = 0;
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
            base.Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Rebuilds the grid and rewrites rDayBook through ProcessData.
        /// </summary>
        public void SHOW()
        {
            this.ProcessData();
        }

        /// <summary>
        /// Sets the report name in GeneralClass.RepVoucName and opens RptMasters as a child of the
        /// same MDI parent. It does not rerun ProcessData, so rDayBook keeps whatever the last SHOW
        /// wrote.
        /// </summary>
        public void PRINT()
        {
            GeneralClass.RepVoucName = "DayBook";
            new RptMasters { MdiParent = base.MdiParent }.Show();
        }

        /// <summary>
        /// Rebuilds the grid from scratch. It clears it, selects ledger lines for the date range
        /// and company, turns each transaction number into at most one row, adds running balances,
        /// saves the rows with InsData and appends a totals row. The counter i depends on the clear
        /// at the start, because it must equal the index of the row just added.
        /// </summary>
        private void ProcessData()
        {
            DataTable dtParLed = null;

            this.dgvDetail.Rows.Clear();
            // The two queries differ only in whether 'Sale' is in the type list. BETWEEN on
            // yyyy-MM-dd text includes both end dates. Lines whose four amount columns add up to
            // zero are dropped, and ordering by date and then transaction number fixes the grid
            // order.
            switch (this.cbFormat.SelectedIndex)
            {
                case 0:
                    this.SQL = " Select PlLdgCode, PlTranType, PlTranNo, PlInvoiceNo,PlpTotal,PlsTotal,PlDebit, PlCredit, PlTranDate, Party from tPartyLedger " +
                        " Join mLedger on tPartyLedger.PlLdgCode=mLedger.LdgCode Where PlTranDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                        "   and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd")  +
                        "' and tPartyLedger.CompId='" + GeneralClass.CompID +
                      "' and  PlTranType IN ('Sale','Purchase','Payment','Receipt','Contra','Journal','Debit Note','Credit Note','Purchase Return','Sale Return','Opening') " +
                      " and PLpTotal+PLsTotal+PLDebit+PLCredit != 0 " +
                      " Order by PlTranDate, PlTranNo ";

                    break;

                case 1:
                    this.SQL = " Select PlLdgCode, PlTranType, PlTranNo, PlInvoiceNo,PlpTotal,PlsTotal,PlDebit, PlCredit, PlTranDate, Party from tPartyLedger " +
                      " Join mLedger on tPartyLedger.PlLdgCode=mLedger.LdgCode Where PlTranDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      "   and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tPartyLedger.CompId='" + GeneralClass.CompID +
                      "' and  PlTranType IN ('Purchase','Payment','Receipt','Contra','Journal','Debit Note','Credit Note','Purchase Return','Sale Return','Opening') " +
                      " and PLpTotal+PLsTotal+PLDebit+PLCredit != 0 " +
                      " Order by PlTranDate, PlTranNo ";
                    break;
            }

            // dtParLed holds every matching ledger line, and one transaction number can appear on
            // several lines, which the loop below groups.
            dtParLed = GeneralClass.SelectionQuery(SQL);

            #region
            var TranNos = dtParLed.AsEnumerable().Select(r => r["PlTranNo"].ToString()).Distinct().ToList();

            var i = 0;

            // i counts the grid rows added so far. A transaction whose types match none of the
            // branches adds no row and leaves i unchanged, so i stays aligned with the grid.
            Array.ForEach(TranNos.ToArray(), delegate(string rw)
            {
                // Collects the distinct types on this transaction number. The chain below takes
                // the first match in its fixed order: Sale, Purchase, Payment, Receipt, Contra,
                // Journal, Debit Note, Credit Note, Purchase Return, Sale Return, Opening.
                // List.Contains compares whole strings, so 'Purchase Return' does not count as
                // 'Purchase'. Example: types {Payment, Purchase} give one Purchase row.
                var TranType = dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranType"].ToString()).Distinct().ToList();

                if (TranType.Contains("Sale"))
                {
                    dgvDetail.Rows.Add();
                    // The date comes from the transaction's first line of any type. It is stored
                    // as dd/MM/yyyy text, which InsData parses back in that same layout.
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    // Party and PlsTotal come from the first Sale line of the transaction; the
                    // Contains check above guarantees First has one to find.
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Sale").Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Sale";
                    // The Sale amount goes to Debit and Credit gets the text 0, so the balance
                    // loop can convert both cells. Narration gets an empty string because InsData
                    // calls ToString on it.
                    dgvDetail.Rows[i].Cells[4].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Sale").Select(d => d["PlsTotal"].ToString()).First());
                    dgvDetail.Rows[i].Cells[5].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Purchase"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Purchase").Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Purchase";
                    // Purchase is the mirror case: PlpTotal goes to Credit and Debit is 0.
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Purchase").Select(d => d["PlpTotal"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Payment"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    // Only Payment lines with PlDebit above zero qualify, and both party and
                    // amount come from the first such line. If no Payment line of the transaction
                    // has a positive PlDebit, First throws and the whole load stops.
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Payment" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Payment";
                    dgvDetail.Rows[i].Cells[4].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Payment" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["PlDebit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[5].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Receipt"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    // Receipt takes the first line with PlCredit above zero and shows its PlCredit
                    // as Credit. Contra, Journal and Credit Note below follow the same credit-side
                    // rule.
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Receipt" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Receipt";
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Receipt" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["PlCredit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Contra"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Contra" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Contra";
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Contra" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["PlCredit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Journal"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Journal" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Journal";
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Journal" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["PlCredit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Debit Note"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    // Debit Note, and Purchase Return further down, use the debit side: the first
                    // line with PlDebit above zero supplies the party and the Debit amount.
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Debit Note" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Debit Note";
                    dgvDetail.Rows[i].Cells[4].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Debit Note" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["PlDebit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[5].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Credit Note"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Credit Note" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Credit Note";
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Credit Note" && Convert.ToSingle(r["PlCredit"]) > 0).Select(d => d["PlCredit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Purchase Return"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Purchase Return" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Purchase Return";
                    dgvDetail.Rows[i].Cells[4].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Purchase Return" && Convert.ToSingle(r["PlDebit"]) > 0).Select(d => d["PlDebit"].ToString()).First());
                    dgvDetail.Rows[i].Cells[5].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Sale Return"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    // Sale Return filters on and reads PlpTotal, not PlCredit, and puts that
                    // amount in the Credit column.
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Sale Return" && Convert.ToSingle(r["PlpTotal"]) > 0).Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Sale Return";
                    dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Sale Return" && Convert.ToSingle(r["PlpTotal"]) > 0).Select(d => d["PlpTotal"].ToString()).First());
                    dgvDetail.Rows[i].Cells[4].Value = "0";
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }
                else if (TranType.Contains("Opening"))
                {
                    dgvDetail.Rows.Add();
                    dgvDetail.Rows[i].Cells[0].Value = Convert.ToDateTime(dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw).Select(d => d["PlTranDate"]).First()).ToString("dd/MM/yyyy");
                    dgvDetail.Rows[i].Cells[1].Value = rw.ToString();
                    dgvDetail.Rows[i].Cells[2].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Opening").Select(d => d["Party"].ToString()).First());
                    dgvDetail.Rows[i].Cells[3].Value = "Opening";
                    // Single requires exactly one Opening line for this transaction number and
                    // throws otherwise. A positive PlCredit goes to Credit; anything else, zero
                    // included, puts PlDebit in Debit. Example: PlCredit 0 and PlDebit 2500 give
                    // Debit 2500, Credit 0.
                    DataRow dr = dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                        r["PlTranType"].ToString() == "Opening").Single();
                    if (Convert.ToSingle(dr["PlCredit"]) > 0)
                    {
                        dgvDetail.Rows[i].Cells[5].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                         r["PlTranType"].ToString() == "Opening").Select(d => d["PlCredit"].ToString()).First());
                        dgvDetail.Rows[i].Cells[4].Value = "0";
                    }
                    else
                    {
                        dgvDetail.Rows[i].Cells[4].Value = (dtParLed.AsEnumerable().Where(r => r["PlTranNo"].ToString() == rw &&
                            r["PlTranType"].ToString() == "Opening").Select(d => d["PlDebit"].ToString()).First());
                        dgvDetail.Rows[i].Cells[5].Value = "0";
                    }
                    dgvDetail.Rows[i].Cells[7].Value = "";
                    i++;
                }

            });

            #endregion

            // The running balance adds debit minus credit row by row in decimal, rounded to 2
            // places at each step. Zero or above shows as Dr, and a negative balance shows its
            // absolute value as Cr. Example: rows 500/0 then 0/800 give "500  Dr" then "300  Cr".
            decimal Balance = 0;

            for (int rowIndex = 0; rowIndex < this.dgvDetail.Rows.Count; rowIndex++)
            {
                // Both cells must hold number text here. Every branch above writes one into each
                // cell, and Convert.ToDecimal parses it with the current culture.
                Balance = Convert.ToDecimal(Math.Round(Balance + ((Convert.ToDecimal(dgvDetail.Rows[rowIndex].Cells[4].Value) - Convert.ToDecimal(dgvDetail.Rows[rowIndex].Cells[5].Value))), 2));
                if (Balance >= 0)
                    dgvDetail.Rows[rowIndex].Cells[6].Value = Balance + "  Dr".ToString();
                else
                    dgvDetail.Rows[rowIndex].Cells[6].Value = (-Balance).ToString() + "  Cr".ToString();
            }

            // InsData runs before the totals row exists, so only transaction rows are saved. The
            // totals row has no date or type, and InsData's date parse and ToString calls would
            // fail on its empty cells.
            InsData();


            // Sums are taken in double over the data rows only, then rounded to 2 places for
            // display.
            double SumDebit = this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value));
            double SumCredit = this.dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value));

            // The totals row is added last, with only cells 4 and 5 set. Its null Type cell makes
            // the double-click handler ignore it.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[4].Value = Math.Round(SumDebit, 2).ToString();
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells[5].Value = Math.Round(SumCredit, 2).ToString();

            dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
        }

        /// <summary>
        /// Replaces the contents of rDayBook with the current grid rows. The delete has no company
        /// filter, so every earlier row goes first, then one insert follows per grid row. VALUES
        /// has no column list, so its order must match rDayBook's columns: company, financial-year
        /// code, From and To dates, serial number from 1, entry date, bill number, party, type,
        /// debit, credit, narration, balance.
        /// </summary>
        void InsData()
        {
            SQL = " Delete from rDayBook ";
            GeneralClass.InsUpDeleCall(SQL);

            for (int i = 0; i < this.dgvDetail.Rows.Count; i++)
            {
                // Column 0 holds dd/MM/yyyy text. DateTime.ParseExact reads it in that same layout
                // before it is written back as yyyy-MM-dd.
                SQL = " Insert Into rDayBook Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "','" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "', " +
                    " '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "', " + (i + 1) + ", '" + DateTime.ParseExact(this.dgvDetail.Rows[i].Cells[0].Value.ToString(), "dd/MM/yyyy", null).ToString("yyyy-MM-dd") + "' ," +
                    " '" + this.dgvDetail.Rows[i].Cells[1].Value.ToString().Replace("'", "''") + "', '" + this.dgvDetail.Rows[i].Cells[2].Value.ToString().Replace("'", "''") + "', '" + this.dgvDetail.Rows[i].Cells[3].Value.ToString() +
                    "', " + this.dgvDetail.Rows[i].Cells[4].Value + ", " + this.dgvDetail.Rows[i].Cells[5].Value + ", " +
                    " '" + this.dgvDetail.Rows[i].Cells[7].Value.ToString() + "', '" + this.dgvDetail.Rows[i].Cells[6].Value.ToString() + "') ";
                // Each row is passed as its own statement to GeneralClass.InsUpDeleCall. Debit and
                // credit go in unquoted, so cells 4 and 5 must hold plain number text.
                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        /// <summary>
        /// With KeyPreview on, Enter pressed in any control is sent on as Tab, which moves focus to
        /// the next control in tab order.
        /// </summary>
        private void frmDayBook_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Leaving the To date reloads the grid, so a new range takes effect without a shortcut
        /// key; each reload also rewrites rDayBook.
        /// </summary>
        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Opens the entry form behind the double-clicked row. The bill number, mode and voucher
        /// type go into static GeneralClass fields before the form is created. isfromDoubleclick is
        /// set true just before the constructor and Show and reset to false after them, so it is
        /// true only while they run.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Rows without a type, such as the totals row, are ignored.
            if (dgvDetail.CurrentRow == null || dgvDetail.CurrentRow.Cells[3].Value == null) return;

            if (dgvDetail.CurrentRow.Cells[3].Value != null)
            {
                // The bill number must be present too, because it is copied into
                // GeneralClass.BillChhNoForOpen for the opened form.
                if (dgvDetail.CurrentRow.Cells[3].Value != null && dgvDetail.CurrentRow.Cells[1].Value != null)
                {
                    // Exact type names pick the form. Sale opens frmSaleBill when CompType is TPT
                    // and frmSale otherwise. Sale (Others) opens frmLoaderSale only for TPT, and
                    // Purchase (Others) opens nothing. Payment, Receipt, Journal, Journal (Tax
                    // Adjustment), Contra, Credit Note and Debit Note all open frmVoucherEntry
                    // with VoucherType set to the row's type.
                    switch (dgvDetail.CurrentRow.Cells[3].Value.ToString())
                    {
                        case "Sale":
                            if (GeneralClass.CompType == "TPT")
                            {
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmSaleBill frms = new frmSaleBill();
                                frms.MdiParent = this.MdiParent;
                                frms.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }
                            else
                            {
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmSale frms = new frmSale();
                                frms.MdiParent = this.MdiParent;
                                frms.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }

                            break;

                        case "Sale (Others)":
                            if (GeneralClass.CompType == "TPT")
                            {
                                GeneralClass.BillChallanMode = "Invoice";
                                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                                GeneralClass.isfromDoubleclick = true;
                                frmLoaderSale frms = new frmLoaderSale();
                                frms.MdiParent = this.MdiParent;
                                frms.Show();
                                GeneralClass.isfromDoubleclick = false;
                            }
                            break;

                        case "Purchase":
                            GeneralClass.BillChallanMode = "Invoice";
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.isfromDoubleclick = true;
                            frmPurchase frmpur = new frmPurchase();
                            frmpur.MdiParent = this.MdiParent;
                            frmpur.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Purchase (Others)":
                            break;

                        case "Payment":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Payment";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmV = new frmVoucherEntry();
                            frmV.MdiParent = this.MdiParent;
                            frmV.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Receipt":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Receipt";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmR = new frmVoucherEntry();
                            frmR.MdiParent = this.MdiParent;
                            frmR.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Journal":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmJ = new frmVoucherEntry();
                            frmJ.MdiParent = this.MdiParent;
                            frmJ.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Journal (Tax Adjustment)":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Journal (Tax Adjustment)";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmTaxAdj = new frmVoucherEntry();
                            frmTaxAdj.MdiParent = this.MdiParent;
                            frmTaxAdj.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Contra":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Contra";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmC = new frmVoucherEntry();
                            frmC.MdiParent = this.MdiParent;
                            frmC.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Credit Note":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Credit Note";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmCN = new frmVoucherEntry();
                            frmCN.MdiParent = this.MdiParent;
                            frmCN.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;

                        case "Debit Note":
                            GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                            GeneralClass.VoucherType = "Debit Note";
                            GeneralClass.isfromDoubleclick = true;
                            frmVoucherEntry frmDN = new frmVoucherEntry();
                            frmDN.MdiParent = this.MdiParent;
                            frmDN.Show();
                            GeneralClass.isfromDoubleclick = false;
                            break;
                    }
                }
            }
            // This second chain runs after the switch and matches by substring. Sale Return and
            // Purchase Return rows match no switch case, so only this chain opens them. Opening
            // rows match neither chain and open nothing.
            if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Tax"))
            {
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.isfromDoubleclick = true;
                frmPurchase frmpur = new frmPurchase();
                frmpur.MdiParent = this.MdiParent;
                frmpur.Show();
                GeneralClass.isfromDoubleclick = false;
            }
            else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Amount") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Tax"))
            {
                GeneralClass.BillChallanMode = "Invoice";
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.isfromDoubleclick = true;
                // BillChallanMode and the flag are set once before the CompType choice, and each
                // branch resets the flag after its Show.
                if (GeneralClass.CompType == "TPT")
                {
                    frmSaleBill frms = new frmSaleBill();
                    frms.MdiParent = this.MdiParent;
                    frms.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
                else
                {
                    frmSale frms = new frmSale();
                    frms.MdiParent = this.MdiParent;
                    frms.Show();
                    GeneralClass.isfromDoubleclick = false;
                }
            }
            else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale Return") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Sale/Ret"))
            {
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.VoucherType = "Sale Return";
                GeneralClass.isfromDoubleclick = true;

                // The return's SrtType is looked up by bill number for the current company and
                // chooses the form. Manual, after trimming, opens frmSaleReturnManual, and any
                // other value opens frmSaleReturn.
                string type = GeneralClass.FindCode("Select SrtType from tSaleReturn Where SrtSaleRetNo='" + GeneralClass.BillChhNoForOpen.Replace("'", "''") +
                    "' and CompID='" + GeneralClass.CompID + "' ", "tSaleReturn");

                if (type.Trim().Equals("Manual"))
                {
                    new frmSaleReturnManual { MdiParent = this.MdiParent }.Show();
                }
                else
                {
                    new frmSaleReturn { MdiParent = this.MdiParent }.Show();
                }
                GeneralClass.isfromDoubleclick = false;
            }
            else if (dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Purchase Return") || dgvDetail.CurrentRow.Cells[3].Value.ToString().Contains("Pur/Ret"))
            {
                GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                GeneralClass.VoucherType = "Pur Return";
                GeneralClass.isfromDoubleclick = true;

                // Purchase returns follow the same rule with PrtRetType from tPurReturn and open
                // frmPurReturnManual or frmPurReturn. VoucherType is set to Pur Return rather than
                // the row's text.
                string type = GeneralClass.FindCode("Select PrtRetType from tPurReturn Where PrtPurRetNo='" + GeneralClass.BillChhNoForOpen.Replace("'", "''") +
                    "' and CompID='" + GeneralClass.CompID + "' ", "tPurReturn");

                if (type.Trim().Equals("Manual"))
                {
                    new frmPurReturnManual { MdiParent = this.MdiParent }.Show();
                }
                else
                {
                    new frmPurReturn { MdiParent = this.MdiParent }.Show();
                }
                GeneralClass.isfromDoubleclick = false;
            }
        }
    }
}
