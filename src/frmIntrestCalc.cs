/*
 * Calculates simple interest on one party's running ledger balance over a date range and can post
 * the total as a journal entry. On load, RefreshForm sets defaults and fills the party list.
 * Pressing Enter in the To date runs ProcessData, which reads the party's ledger rows, fills the
 * grid with a running Dr/Cr balance and the days each balance stood, and sums per-row interest
 * into txtPayable. The save button then works out the next journal serial, number and interest
 * ledger code and calls SaveJournal to write everything in one transaction. Form fields carry
 * these values between the steps, so ProcessData must run first: txtPayable otherwise stays "0"
 * and the save does nothing.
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
    /// <summary>
    /// Of the ICommon members, only RefreshForm and CLOSE do anything; the rest have empty bodies.
    /// </summary>
    public class frmIntrestCalc : Form,ICommon 
    {
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblParty;
        private ComboBox cbParty;
        private DateTimePicker dtpBillsTo;
        private DateTimePicker dtpBillsFrom;
        private Label lblBillsTo;
        private Label lblBillsFrom;
        private DataGridView dgvDetail;
        private TextBox txtIntrestPer;
        private Label label1;
        private ComboBox cbDays;
        private Label label2;
        private Label label3;
        private TextBox txtReceivable;
        private Label lblPayable;
        private TextBox txtPayable;
        private Label lblDiffer;
        private Button btnSaveInAc;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Debit;
        private DataGridViewTextBoxColumn Credit;
        private DataGridViewTextBoxColumn Balance;
        private DataGridViewTextBoxColumn Days;
        private DataGridViewTextBoxColumn Intrest;
        private DataGridViewTextBoxColumn Bal;
        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base Form release its
        /// own resources.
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
        /// The order of columns added to dgvDetail matters: ProcessData addresses cells by index,
        /// from 0 for Date up to 8 for the hidden Bal column. cbDays items are "365" and "366", so
        /// index 0 means 365.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIntrestCalc));
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.txtIntrestPer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDays = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtReceivable = new System.Windows.Forms.TextBox();
            this.lblPayable = new System.Windows.Forms.Label();
            this.txtPayable = new System.Windows.Forms.TextBox();
            this.lblDiffer = new System.Windows.Forms.Label();
            this.btnSaveInAc = new System.Windows.Forms.Button();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Days = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Intrest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 12F);
            this.lblParty.Location = new System.Drawing.Point(12, 9);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(50, 18);
            this.lblParty.TabIndex = 0;
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 11.25F);
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(70, 5);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(725, 26);
            this.cbParty.TabIndex = 1;
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(695, 40);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 9;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(552, 40);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 7;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(661, 43);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 8;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(508, 43);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 6;
            this.lblBillsFrom.Text = "From";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.BillNo,
            this.Type,
            this.Debit,
            this.Credit,
            this.Balance,
            this.Days,
            this.Intrest,
            this.Bal});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(4, 69);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(884, 438);
            this.dgvDetail.TabIndex = 10;
            // 
            // txtIntrestPer
            // 
            this.txtIntrestPer.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtIntrestPer.Location = new System.Drawing.Point(449, 40);
            this.txtIntrestPer.MaxLength = 5;
            this.txtIntrestPer.Name = "txtIntrestPer";
            this.txtIntrestPer.Size = new System.Drawing.Size(53, 23);
            this.txtIntrestPer.TabIndex = 5;
            this.txtIntrestPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(368, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Interest %";
            // 
            // cbDays
            // 
            this.cbDays.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbDays.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDays.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDays.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbDays.FormattingEnabled = true;
            this.cbDays.Items.AddRange(new object[] {
            "365",
            "366"});
            this.cbDays.Location = new System.Drawing.Point(270, 39);
            this.cbDays.Name = "cbDays";
            this.cbDays.Size = new System.Drawing.Size(92, 24);
            this.cbDays.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(178, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Days In Year";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(533, 513);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "Receivable";
            this.label3.Visible = false;
            // 
            // txtReceivable
            // 
            this.txtReceivable.Enabled = false;
            this.txtReceivable.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtReceivable.Location = new System.Drawing.Point(614, 510);
            this.txtReceivable.MaxLength = 5;
            this.txtReceivable.Name = "txtReceivable";
            this.txtReceivable.Size = new System.Drawing.Size(99, 23);
            this.txtReceivable.TabIndex = 12;
            this.txtReceivable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtReceivable.Visible = false;
            // 
            // lblPayable
            // 
            this.lblPayable.AutoSize = true;
            this.lblPayable.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPayable.ForeColor = System.Drawing.Color.Black;
            this.lblPayable.Location = new System.Drawing.Point(719, 513);
            this.lblPayable.Name = "lblPayable";
            this.lblPayable.Size = new System.Drawing.Size(58, 14);
            this.lblPayable.TabIndex = 13;
            this.lblPayable.Text = "Interest";
            // 
            // txtPayable
            // 
            this.txtPayable.Enabled = false;
            this.txtPayable.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.txtPayable.Location = new System.Drawing.Point(782, 510);
            this.txtPayable.MaxLength = 5;
            this.txtPayable.Name = "txtPayable";
            this.txtPayable.Size = new System.Drawing.Size(106, 23);
            this.txtPayable.TabIndex = 14;
            this.txtPayable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDiffer
            // 
            this.lblDiffer.AutoSize = true;
            this.lblDiffer.Font = new System.Drawing.Font("Verdana", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblDiffer.ForeColor = System.Drawing.Color.DarkRed;
            this.lblDiffer.Location = new System.Drawing.Point(7, 510);
            this.lblDiffer.Name = "lblDiffer";
            this.lblDiffer.Size = new System.Drawing.Size(95, 23);
            this.lblDiffer.TabIndex = 15;
            this.lblDiffer.Text = "Payable";
            // 
            // btnSaveInAc
            // 
            this.btnSaveInAc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnSaveInAc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.btnSaveInAc.ForeColor = System.Drawing.Color.White;
            this.btnSaveInAc.Location = new System.Drawing.Point(559, 507);
            this.btnSaveInAc.Name = "btnSaveInAc";
            this.btnSaveInAc.Size = new System.Drawing.Size(142, 30);
            this.btnSaveInAc.TabIndex = 16;
            this.btnSaveInAc.Text = "SAVE IN ACCOUNT";
            this.btnSaveInAc.UseVisualStyleBackColor = false;
            this.btnSaveInAc.Click += new System.EventHandler(this.btnSaveInAc_Click);
            // 
            // Date
            // 
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 150;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 135;
            // 
            // Debit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Debit.DefaultCellStyle = dataGridViewCellStyle6;
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.ReadOnly = true;
            // 
            // Credit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Credit.DefaultCellStyle = dataGridViewCellStyle7;
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.ReadOnly = true;
            // 
            // Balance
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Balance.DefaultCellStyle = dataGridViewCellStyle8;
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            this.Balance.ReadOnly = true;
            this.Balance.Width = 130;
            // 
            // Days
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Days.DefaultCellStyle = dataGridViewCellStyle9;
            this.Days.HeaderText = "Days";
            this.Days.Name = "Days";
            this.Days.ReadOnly = true;
            this.Days.Width = 50;
            // 
            // Intrest
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Intrest.DefaultCellStyle = dataGridViewCellStyle10;
            this.Intrest.HeaderText = "Intrest";
            this.Intrest.Name = "Intrest";
            this.Intrest.ReadOnly = true;
            this.Intrest.Width = 80;
            // 
            // Bal
            // 
            this.Bal.HeaderText = "Bal";
            this.Bal.Name = "Bal";
            this.Bal.ReadOnly = true;
            this.Bal.Visible = false;
            // 
            // frmIntrestCalc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(890, 537);
            this.Controls.Add(this.btnSaveInAc);
            this.Controls.Add(this.lblDiffer);
            this.Controls.Add(this.lblPayable);
            this.Controls.Add(this.txtPayable);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtReceivable);
            this.Controls.Add(this.cbDays);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIntrestPer);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblParty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmIntrestCalc";
            this.Text = "Intrest Calculation";
            this.Load += new System.EventHandler(this.frmIntrestCalc_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmIntrestCalc_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region INIT
        
        public frmIntrestCalc()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filled by fillCombos and read by ProcessData to turn the selected party name back into
        /// its ledger code.
        /// </summary>
        DataTable dtParties = null;
        String SQL = String.Empty;
        /// <summary>
        /// Set by ProcessData and read by SaveJournal, so a posting uses the party of the last
        /// calculation, not whatever the combo shows at save time.
        /// </summary>
        String CodeParty="";
        /// <summary>
        /// Set by btnSaveInAc_Click just before SaveJournal reads them.
        /// </summary>
        string JorNo = "", Jsno = "", vManNo = "", IntAcCode = "";
        /// <summary>
        /// Kept as a field so SaveJournal's catch block can roll back the same transaction it
        /// began.
        /// </summary>
        System.Data.OleDb.OleDbTransaction OlTrSave = null;
        #endregion
        

        #region METHODS
        private void frmIntrestCalc_Load(object sender, EventArgs e)
        {
            // Places the form at a fixed offset from the top-left of its container before the
            // defaults are applied.
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }
        private void  fillCombos()
        {
           // Offers only ledgers in these five groups. Rows are ordered by Party, and the combo
           // items are added in that same order.
           SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('SUNDRY DEBTORS','SUNDRY CREDITORS','SECURED LOANS','UNSECURED LOANS','CAPITAL ACCOUNT')  Order By Party ";
           dtParties = GeneralClass.SelectionQuery(SQL);
           int indx = 0;
           cbParty.Items.Clear();
           while (indx < dtParties.Rows.Count)
           {
               cbParty.Items.Add(dtParties.Rows[indx][0].ToString());
               indx++;
           }
        }
        #region ICOMMON MEMBERS
        public void RefreshForm()
        {
            // Defaults: From date is the financial year start, 365-day year, 24.00 % rate, and
            // zero totals. Filling the combos reloads dtParties as well.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            fillCombos();
            cbDays.SelectedIndex = 0;
            txtIntrestPer.Text = "24.00";
            lblDiffer.Text ="";
            txtPayable.Text = "0";
            txtReceivable.Text = "0";
        }
        public void SAVE()
        { }
        public void MODIFY()
        { }
        public void DELETE()
        { }
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        { }
        public void SHOW()
        { }
        public void PRINT()
        { }
        #endregion

        private void ProcessData()
        {
            dgvDetail.Rows.Clear();
            // First throws when no name matches, for example when nothing is selected. The
            // exception reaches dtpBillsTo_KeyPress, which shows it.
            CodeParty = dtParties.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).First();
            // Debit and Credit each add two ledger amount columns. Only rows whose four amounts
            // sum above zero are read, in date order within the inclusive date range.
            SQL = " Select PLTranDate, PLTranNo, PLTranType, (PLsTotal+PLDebit) as Debit, (PLpTotal+PLCredit) as Credit from tPartyLedger  Where PLLdgCode='" + CodeParty + "' and (PLpTotal+PLsTotal+PLCredit+PLDebit) >0 and  PlTranDate Between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and  CompId='" + GeneralClass.CompID + "' Order By PlTranDate ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            double days = 0, diffDays = 0, diffPay = 0;
            // The divisor follows the Days In Year choice: index 0 gives 365, any other index
            // gives 366.
            if (cbDays.SelectedIndex == 0)
                diffDays = 365;
            else
                diffDays = 366;
            double bal = 0;
            int indx = 0;
            for (indx = 0; indx < dt.Rows.Count; indx++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[indx].Cells[0].Value = Convert.ToDateTime(dt.Rows[indx][0]).ToString("dd/MM/yyyy");
                dgvDetail.Rows[indx].Cells[1].Value = dt.Rows[indx][1].ToString();
                dgvDetail.Rows[indx].Cells[2].Value = dt.Rows[indx][2].ToString();
                // Each row's days run up to the next row's date; the last row runs to the To date.
                // Example: rows on 01/04 and 15/04 with To = 30/04 give 14 and 15 days.
                if (indx + 1 != dt.Rows.Count)
                    days = (Convert.ToDateTime(dt.Rows[indx + 1][0]) - Convert.ToDateTime(dt.Rows[indx][0])).Days;
                else
                    days = (dtpBillsTo.Value - Convert.ToDateTime(dt.Rows[indx][0])).Days;
                dgvDetail.Rows[indx].Cells[6].Value = days;
                dgvDetail.Rows[indx].Cells[3].Value = dt.Rows[indx][3].ToString();
                dgvDetail.Rows[indx].Cells[4].Value = dt.Rows[indx][4].ToString();
                // The running balance is debit minus credit summed so far. A positive result is
                // shown as Dr, a negative one as Cr.
                bal = bal + Convert.ToDouble(dgvDetail.Rows[indx].Cells[3].Value) - Convert.ToDouble(dgvDetail.Rows[indx].Cells[4].Value);
                if (bal >= 0)
                {
                    // Column 8 keeps the balance without sign, so interest below is charged on its
                    // size whether it is Dr or Cr.
                    dgvDetail.Rows[indx].Cells[8].Value = bal;
                    dgvDetail.Rows[indx].Cells[5].Value = bal + "  Dr".ToString();
                }
                else
                {
                    dgvDetail.Rows[indx].Cells[8].Value = -bal;
                    dgvDetail.Rows[indx].Cells[5].Value = -bal + "  Cr".ToString();
                }
            }
            double totDays = 0;
            double intPer;
            double totInt = 0;
            // A second pass over the filled grid works out interest per row as unsigned balance ×
            // rate / 100 / days-in-year × days, rounded to 2 places. Example: 10000 at 24 % over
            // 365 days for 30 days gives 2400 / 365 × 30 ≈ 197.26.
            for (indx = 0; indx < dt.Rows.Count; indx++)
            {

                if (indx == 0)
                {
                    bal = Convert.ToDouble(dgvDetail.Rows[indx].Cells[8].Value);
                    intPer = bal * Convert.ToDouble(txtIntrestPer.Text) / 100;
                    intPer = intPer / diffDays;
                    totDays = totDays + Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                    if (indx == 0)
                        days = Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                    else
                        days = totDays - Convert.ToDouble(dgvDetail.Rows[indx - 1].Cells[6].Value);
                    dgvDetail.Rows[indx].Cells[7].Value = Math.Round(intPer * days, 2);
                    totInt += Convert.ToSingle(dgvDetail.Rows[indx].Cells[7].Value);
                }
                else
                {
                    // A row dated the same day as the row before gets 0 interest, and that 0 still
                    // adds into the total.
                    if (Convert.ToDateTime(dt.Rows[indx][0]).Date != Convert.ToDateTime(dt.Rows[indx-1][0]).Date)
                    {
                        bal = Convert.ToDouble(dgvDetail.Rows[indx].Cells[8].Value);
                        intPer = bal * Convert.ToDouble(txtIntrestPer.Text) / 100;
                        intPer = intPer / diffDays;
                        totDays = totDays + Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                        if (indx == 0)
                            days = Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                        else if (indx + 1 == dt.Rows.Count)
                            days =  Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                        else
                            days = Convert.ToDouble(dgvDetail.Rows[indx].Cells[6].Value);
                        dgvDetail.Rows[indx].Cells[7].Value = Math.Round(intPer * days, 2);
                        totInt += Convert.ToSingle(dgvDetail.Rows[indx].Cells[7].Value);
                    }
                    else
                    {
                        dgvDetail.Rows[indx].Cells[7].Value = 0;
                        totInt += Convert.ToSingle(dgvDetail.Rows[indx].Cells[7].Value);
                    }
                }
            }
            // No rows, or a final balance of exactly 0, sets the total interest to 0.
            if (dgvDetail.RowCount == 0 || Convert.ToDouble(dgvDetail.Rows[dgvDetail.RowCount-1].Cells[8].Value) == 0)
                totInt = 0;
            txtPayable.Text = Math.Round(totInt, 2).ToString();
            // diffPay stays 0, so the label shows the same rounded total as txtPayable.
            lblDiffer.Text = " INTEREST PAYABLE : " + Math.Round(totInt - diffPay, 2).ToString();
        }
        #endregion

        #region EVENTS
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Enter in the To date runs the calculation. Any failure, such as no party chosen or a
        /// rate that is not a number, is shown as a warning instead of escaping the handler.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {

                    // Dates past the financial year end are pulled back to it before the query
                    // runs.
                    if (dtpBillsTo.Value > GeneralClass.FinyrEnd)
                        dtpBillsTo.Value = GeneralClass.FinyrEnd;
                    ProcessData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// With KeyPreview on, the form sees Enter from every control and moves focus on by sending
        /// Tab. It does not mark the key handled, so a control's own KeyPress, such as the To
        /// date's, still runs.
        /// </summary>
        private void frmIntrestCalc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                SendKeys.Send("{TAB}");
        }

        private void btnSaveInAc_Click(object sender, EventArgs e)
        {
            try
            {
                // Posting only happens for a positive interest total, so the calculation must have
                // run and produced interest first.
                if (Convert.ToSingle(txtPayable.Text) > 0)
                {
                    DialogResult rslt = MessageBox.Show("Are You Sure to Post Interest in Account Ledger ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (rslt == DialogResult.Yes)
                    {
                        string nature = "Journal";
                        string seriesSql = "", Nsql = "";
                        string startingNo = "";
                        string startingSql = "";

                        seriesSql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Journal' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";//Prefix,Suffix,Digit,Starting
                        Nsql = "Select max(JorSno)+1 as maxid from vJournal where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        startingSql = "Select starting from mSeries where Type='Journal' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                        // The manual voucher number is the highest numeric VouManNo plus one. If
                        // the lookup fails, the error is ignored and vManNo keeps its previous
                        // value.
                        try { vManNo = GeneralClass.FindCode("Select MAX(CONVERT(INT, VouManNo))+1 from vJournal where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "vJournal"); }
                        catch (Exception) { }
                        DataTable series = new DataTable();
                        series = GeneralClass.SelectionQuery(seriesSql);
                        DataTable dt = new DataTable();
                        dt = GeneralClass.SelectionQuery(Nsql);
                        // With no journals yet in this company and year, max+1 is null, so the
                        // series' starting number is used as the first serial.
                        if (dt.Rows[0][0] is DBNull)
                        {
                            startingNo = GeneralClass.FindCode(startingSql, "mSeries");
                            dt.Rows[0][0] = Convert.ToInt32(startingNo);
                        }
                        if (dt.Rows[0][0] is DBNull)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                JorNo = dt.Rows[0][4].ToString();
                                Jsno = dt.Rows[0][0].ToString();
                            }
                        }
                        else
                        {
                            // The journal number is built by makeSeries from the series prefix,
                            // suffix and digit settings plus the serial. A missing Journal series
                            // row makes the index throw, and the message box shows it.
                            JorNo = GeneralClass.makeSeries(series.Rows[0][0].ToString(), series.Rows[0][1].ToString(), series.Rows[0][2].ToString(), Convert.ToInt32(dt.Rows[0][0]));
                            Jsno = dt.Rows[0][0].ToString();
                        }
                        // Posting needs a ledger named exactly INTREST A/C. If none is found, the
                        // throw stops the save before any insert runs.
                        IntAcCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='INTREST A/C' ","mLedger");
                        if (IntAcCode == "")
                            throw new Exception("Interest Ledger Not Found, \n Make a Ledger With Name INTREST A/C ");
                        SaveJournal();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes a balanced journal: the party is credited and the interest account is debited
        /// with the same amount. All five inserts share one transaction, so either all are saved or
        /// none are, and a failure is passed on to the caller to show.
        /// </summary>
        private void SaveJournal()
        {
            OlTrSave = null;
            // The transaction is begun on the shared connection, and every command below is
            // attached to it.
            OlTrSave = GeneralClass.con.BeginTransaction();
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction=OlTrSave ;
                // The entry is dated on the To date of the calculated period.
                String Date = dtpBillsTo.Value.ToString("yyyy-MM-dd");
                String nature = "Journal";
                // The journal header records the party on the Cr side. OleDb fills the ? markers
                // strictly in the order the parameters are added, so their order must match the
                // table's column order.
                SQL = " Insert into vJournal values (?, ?, ?, ?, 'Cr', ?, ?, ?, ?, ?," + 0 + ",'', ?)";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("?", Convert.ToInt32(Jsno));
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", Date);
                cmd.Parameters.AddWithValue("?", CodeParty);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(txtPayable.Text));
                cmd.Parameters.AddWithValue("?", "Interest From " + dtpBillsFrom.Value.ToString("dd/MM/yyyy") + "To" + dtpBillsTo.Value.ToString("dd/MM/yyyy"));
                cmd.Parameters.AddWithValue("?", vManNo);
                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                cmd.Parameters.AddWithValue("?", nature);
                cmd.ExecuteNonQuery();

                // Party ledger row. The amount goes in the tenth value, whereas the
                // interest-account row below puts it in the eleventh; JorNo fills both the fourth
                // and sixth values.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '" + 0 + "', ?, ?,  " + 0.00 + "," + 0.00 + ", ?," + 0.00 + ", ?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("?", nature);
                cmd.Parameters.AddWithValue("?", CodeParty);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", Date);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(txtPayable.Text));
                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert into vJorDetail values (?, ?," + 0 + ", 'Cr', ?, ?, ?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", CodeParty);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(txtPayable.Text));
                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '" + 0 + "', ?, ?,  " + 0.00 + "," + 0.00 + "," + 0.00 + ", ?, ?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("?", nature);
                cmd.Parameters.AddWithValue("?", IntAcCode);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", Date);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(txtPayable.Text));
                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert into vJorDetail values (?, ?," + 1 + ", 'Dr', ?, ?, ?) ";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("?", JorNo);
                cmd.Parameters.AddWithValue("?", IntAcCode);
                cmd.Parameters.AddWithValue("?", Convert.ToDouble(txtPayable.Text));
                cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();


                // The commit runs only after all five inserts have succeeded.
                OlTrSave.Commit();
                System.Windows.Forms.MessageBox.Show("Intrest Successfully Posted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception) { OlTrSave.Rollback(); throw; }
        }
    }
}
