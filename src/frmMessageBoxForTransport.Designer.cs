using System.Windows.Forms;
namespace DRATAVIO
{
    partial class frmMessageBoxForTransport
    {
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPgAccountAdjust;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessageBoxForTransport));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPgAccountAdjust = new System.Windows.Forms.TabPage();
            this.txtInvoice = new System.Windows.Forms.TextBox();
            this.lblInvoice = new System.Windows.Forms.Label();
            this.lblVoucherDate = new System.Windows.Forms.Label();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.dgvDuePending = new System.Windows.Forms.DataGridView();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillRecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmtType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InwardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveBillByBillAdjust = new System.Windows.Forms.Button();
            this.dgvDueSelected = new DRATAVIO.PMGrid();
            this.Ref1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Particulars1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tbPgAccountAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuePending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbPgAccountAdjust);
            this.tabControl1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(-2, -1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(931, 370);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabStop = false;
            // 
            // tbPgAccountAdjust
            // 
            this.tbPgAccountAdjust.BackColor =  System.Drawing.Color.Linen;
            this.tbPgAccountAdjust.Controls.Add(this.txtInvoice);
            this.tbPgAccountAdjust.Controls.Add(this.lblInvoice);
            this.tbPgAccountAdjust.Controls.Add(this.lblVoucherDate);
            this.tbPgAccountAdjust.Controls.Add(this.lblAdvance);
            this.tbPgAccountAdjust.Controls.Add(this.dtpVoucherDate);
            this.tbPgAccountAdjust.Controls.Add(this.dgvDuePending);
            this.tbPgAccountAdjust.Controls.Add(this.dgvDueSelected);
            this.tbPgAccountAdjust.Controls.Add(this.label3);
            this.tbPgAccountAdjust.Controls.Add(this.btnSaveBillByBillAdjust);
            this.tbPgAccountAdjust.Location = new System.Drawing.Point(4, 28);
            this.tbPgAccountAdjust.Name = "tbPgAccountAdjust";
            this.tbPgAccountAdjust.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgAccountAdjust.Size = new System.Drawing.Size(923, 338);
            this.tbPgAccountAdjust.TabIndex = 6;
            this.tbPgAccountAdjust.Text = "ACCOUNT ADJUSTMENT";
            // 
            // txtInvoice
            // 
            this.txtInvoice.BackColor =System.Drawing.Color.White;
            this.txtInvoice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvoice.Enabled = false;
            this.txtInvoice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoice.ForeColor = System.Drawing.Color.FromArgb(109,98,210);
            this.txtInvoice.Location = new System.Drawing.Point(736, 277);
            this.txtInvoice.Name = "txtInvoice";
            this.txtInvoice.Size = new System.Drawing.Size(168, 23);
            this.txtInvoice.TabIndex = 526;
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.BackColor = System.Drawing.Color.Transparent;
            this.lblInvoice.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoice.ForeColor = System.Drawing.Color.Black;
            this.lblInvoice.Location = new System.Drawing.Point(681, 280);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(52, 16);
            this.lblInvoice.TabIndex = 525;
            this.lblInvoice.Text = "Bill No.";
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.AutoSize = true;
            this.lblVoucherDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucherDate.ForeColor = System.Drawing.Color.Black;
            this.lblVoucherDate.Location = new System.Drawing.Point(756, 308);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Size = new System.Drawing.Size(42, 16);
            this.lblVoucherDate.TabIndex = 7;
            this.lblVoucherDate.Text = "Date";
            // 
            // lblAdvance
            // 
            this.lblAdvance.AutoSize = true;
            this.lblAdvance.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvance.ForeColor = System.Drawing.Color.Maroon;
            this.lblAdvance.Location = new System.Drawing.Point(3, 277);
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Size = new System.Drawing.Size(75, 16);
            this.lblAdvance.TabIndex = 524;
            this.lblAdvance.Text = "Advance ";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Enabled = false;
            this.dtpVoucherDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVoucherDate.Location = new System.Drawing.Point(804, 303);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            this.dtpVoucherDate.Size = new System.Drawing.Size(100, 23);
            this.dtpVoucherDate.TabIndex = 6;
            // 
            // dgvDuePending
            // 
            this.dgvDuePending.AllowUserToAddRows = false;
            this.dgvDuePending.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDuePending.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDuePending.BackgroundColor =System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDuePending.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDuePending.ColumnHeadersHeight = 25;
            this.dgvDuePending.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BillNo,
            this.BillRecDate,
            this.DueDate,
            this.BillAmt,
            this.Bal,
            this.AmtType,
            this.InwardNo});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDuePending.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDuePending.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDuePending.Location = new System.Drawing.Point(6, 143);
            this.dgvDuePending.Name = "dgvDuePending";
            this.dgvDuePending.RowHeadersWidth = 10;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDuePending.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDuePending.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDuePending.Size = new System.Drawing.Size(898, 131);
            this.dgvDuePending.TabIndex = 16;
            this.dgvDuePending.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDuePending_CellEnter);
            this.dgvDuePending.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDuePending_KeyDown);
            this.dgvDuePending.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDuePending_KeyPress);
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.ReadOnly = true;
            this.BillNo.Width = 180;
            // 
            // BillRecDate
            // 
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.BillRecDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.BillRecDate.HeaderText = "Date";
            this.BillRecDate.Name = "BillRecDate";
            this.BillRecDate.ReadOnly = true;
            this.BillRecDate.Width = 130;
            // 
            // DueDate
            // 
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.DueDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.DueDate.HeaderText = "Due Date";
            this.DueDate.Name = "DueDate";
            this.DueDate.ReadOnly = true;
            this.DueDate.Width = 130;
            // 
            // BillAmt
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillAmt.DefaultCellStyle = dataGridViewCellStyle7;
            this.BillAmt.HeaderText = "Bill Amount";
            this.BillAmt.Name = "BillAmt";
            this.BillAmt.ReadOnly = true;
            this.BillAmt.Width = 190;
            // 
            // Bal
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Bal.DefaultCellStyle = dataGridViewCellStyle8;
            this.Bal.HeaderText = "Balance";
            this.Bal.Name = "Bal";
            this.Bal.ReadOnly = true;
            this.Bal.Width = 190;
            // 
            // AmtType
            // 
            this.AmtType.HeaderText = "Type";
            this.AmtType.Items.AddRange(new object[] {
            "Dr",
            "Cr"});
            this.AmtType.Name = "AmtType";
            this.AmtType.ReadOnly = true;
            this.AmtType.Width = 50;
            // 
            // InwardNo
            // 
            this.InwardNo.HeaderText = "InwardNo";
            this.InwardNo.Name = "InwardNo";
            this.InwardNo.ReadOnly = true;
            this.InwardNo.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(6, 308);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(280, 16);
            this.label3.TabIndex = 8;
            this.label3.Text = "Use PageDown Key to Cursor on Proceed";
            // 
            // btnSaveBillByBillAdjust
            // 
            this.btnSaveBillByBillAdjust.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveBillByBillAdjust.Location = new System.Drawing.Point(376, 296);
            this.btnSaveBillByBillAdjust.Name = "btnSaveBillByBillAdjust";
            this.btnSaveBillByBillAdjust.Size = new System.Drawing.Size(142, 33);
            this.btnSaveBillByBillAdjust.TabIndex = 2;
            this.btnSaveBillByBillAdjust.Text = "SAVE";
            this.btnSaveBillByBillAdjust.UseVisualStyleBackColor = true;
            this.btnSaveBillByBillAdjust.Click += new System.EventHandler(this.btnSaveBillByBillAdjust_Click);
            // 
            // dgvDueSelected
            // 
            this.dgvDueSelected.AllowUserToAddRows = false;
            this.dgvDueSelected.AllowUserToDeleteRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDueSelected.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvDueSelected.BackgroundColor =System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(255, 128, 255);
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDueSelected.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvDueSelected.ColumnHeadersHeight = 25;
            this.dgvDueSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ref1,
            this.Particulars1,
            this.DueDate1,
            this.Amount,
            this.Type1,
            this.Remark1,
            this.Balance1});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDueSelected.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvDueSelected.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDueSelected.Location = new System.Drawing.Point(58, 6);
            this.dgvDueSelected.Name = "dgvDueSelected";
            this.dgvDueSelected.RowHeadersWidth = 10;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.dgvDueSelected.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvDueSelected.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvDueSelected.Size = new System.Drawing.Size(747, 131);
            this.dgvDueSelected.TabIndex = 17;
            this.dgvDueSelected.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvDueSelected_PreviewKeyDown);
            // 
            // Ref1
            // 
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.Ref1.DefaultCellStyle = dataGridViewCellStyle13;
            this.Ref1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Ref1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ref1.HeaderText = "Type";
            this.Ref1.Items.AddRange(new object[] {
            "New Ref",
            "Adj Ref",
            "Clear",
            "Done"});
            this.Ref1.Name = "Ref1";
            this.Ref1.Width = 150;
            // 
            // Particulars1
            // 
            this.Particulars1.HeaderText = "Particulars";
            this.Particulars1.Name = "Particulars1";
            this.Particulars1.Width = 250;
            // 
            // DueDate1
            // 
            this.DueDate1.HeaderText = "Due Date";
            this.DueDate1.Name = "DueDate1";
            this.DueDate1.ReadOnly = true;
            // 
            // Amount
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Amount.DefaultCellStyle = dataGridViewCellStyle14;
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 180;
            // 
            // Type1
            // 
            this.Type1.HeaderText = "Type";
            this.Type1.Items.AddRange(new object[] {
            "Dr",
            "Cr"});
            this.Type1.Name = "Type1";
            this.Type1.ReadOnly = true;
            this.Type1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Type1.Width = 50;
            // 
            // Remark1
            // 
            this.Remark1.HeaderText = "Remark";
            this.Remark1.Name = "Remark1";
            this.Remark1.Visible = false;
            this.Remark1.Width = 125;
            // 
            // Balance1
            // 
            this.Balance1.HeaderText = "Balance";
            this.Balance1.Name = "Balance1";
            this.Balance1.ReadOnly = true;
            this.Balance1.Visible = false;
            this.Balance1.Width = 125;
            // 
            // frmMessageBoxForTransport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 368);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMessageBoxForTransport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DRATAVIO-Message Box ";
            this.Load += new System.EventHandler(this.frmMessageBoxForTransport_Load);
            this.tabControl1.ResumeLayout(false);
            this.tbPgAccountAdjust.ResumeLayout(false);
            this.tbPgAccountAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuePending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueSelected)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSaveBillByBillAdjust;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvDuePending;

        private DataGridViewTextBoxColumn BillNo;
        private DataGridViewTextBoxColumn BillRecDate;
        private DataGridViewTextBoxColumn DueDate;
        private DataGridViewTextBoxColumn BillAmt;
        private DataGridViewTextBoxColumn Bal;
        private DataGridViewComboBoxColumn AmtType;
        private DataGridViewTextBoxColumn InwardNo;

        private DRATAVIO.PMGrid dgvDueSelected;
        private DataGridViewComboBoxColumn Ref1;
        private DataGridViewTextBoxColumn Particulars1;
        private DataGridViewTextBoxColumn DueDate1;
        private DataGridViewTextBoxColumn Amount;
        private DataGridViewComboBoxColumn Type1;
        private DataGridViewTextBoxColumn Remark1;
        private DataGridViewTextBoxColumn Balance1;
        private Label lblAdvance;
        private Label lblVoucherDate;
        private DateTimePicker dtpVoucherDate;
        private TextBox txtInvoice;
        private Label lblInvoice;

    }
}
