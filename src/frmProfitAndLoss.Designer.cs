namespace DRATAVIO
{
    partial class frmProfitAndLoss
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Particulars;
        private System.Windows.Forms.DataGridViewTextBoxColumn Debit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Credit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kind;
        private System.Windows.Forms.Label lblGrossProfit;
        private System.Windows.Forms.TextBox txtGrossProfit;
        private System.Windows.Forms.Label lblNetProfit;
        private System.Windows.Forms.TextBox txtNetProfit;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Particulars = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Kind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblGrossProfit = new System.Windows.Forms.Label();
            this.txtGrossProfit = new System.Windows.Forms.TextBox();
            this.lblNetProfit = new System.Windows.Forms.Label();
            this.txtNetProfit = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(12, 12);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(60, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 0;
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(185, 12);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(215, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 1;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Particulars, this.Debit, this.Credit, this.Kind });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 40);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(700, 500);
            this.dgvDetail.TabIndex = 2;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            this.dgvDetail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDetail_KeyDown);
            // 
            // Particulars
            // 
            this.Particulars.HeaderText = "PARTICULARS";
            this.Particulars.Name = "Particulars";
            this.Particulars.Width = 395;
            // 
            // Debit
            // 
            this.Debit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Debit.HeaderText = "DEBIT";
            this.Debit.Name = "Debit";
            this.Debit.Width = 150;
            // 
            // Credit
            // 
            this.Credit.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Credit.HeaderText = "CREDIT";
            this.Credit.Name = "Credit";
            this.Credit.Width = 150;
            // 
            // Kind
            // 
            this.Kind.HeaderText = "Kind";
            this.Kind.Name = "Kind";
            this.Kind.Visible = false;
            // 
            // lblGrossProfit
            // 
            this.lblGrossProfit.AutoSize = true;
            this.lblGrossProfit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblGrossProfit.ForeColor = System.Drawing.Color.Black;
            this.lblGrossProfit.Location = new System.Drawing.Point(12, 553);
            this.lblGrossProfit.Name = "lblGrossProfit";
            this.lblGrossProfit.Text = "Gross Profit";
            // 
            // txtGrossProfit
            // 
            this.txtGrossProfit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtGrossProfit.ReadOnly = true;
            this.txtGrossProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossProfit.Location = new System.Drawing.Point(120, 550);
            this.txtGrossProfit.Name = "txtGrossProfit";
            this.txtGrossProfit.Size = new System.Drawing.Size(150, 24);
            this.txtGrossProfit.TabIndex = 3;
            // 
            // lblNetProfit
            // 
            this.lblNetProfit.AutoSize = true;
            this.lblNetProfit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblNetProfit.ForeColor = System.Drawing.Color.Black;
            this.lblNetProfit.Location = new System.Drawing.Point(400, 553);
            this.lblNetProfit.Name = "lblNetProfit";
            this.lblNetProfit.Text = "Net Profit";
            // 
            // txtNetProfit
            // 
            this.txtNetProfit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtNetProfit.ReadOnly = true;
            this.txtNetProfit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNetProfit.Location = new System.Drawing.Point(490, 550);
            this.txtNetProfit.Name = "txtNetProfit";
            this.txtNetProfit.Size = new System.Drawing.Size(150, 24);
            this.txtNetProfit.TabIndex = 4;
            // 
            // frmProfitAndLoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 586);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblGrossProfit);
            this.Controls.Add(this.txtGrossProfit);
            this.Controls.Add(this.lblNetProfit);
            this.Controls.Add(this.txtNetProfit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProfitAndLoss";
            this.Text = "Profit & Loss";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
