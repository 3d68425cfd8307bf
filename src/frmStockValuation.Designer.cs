namespace DRATAVIO
{
    partial class frmStockValuation
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblUpTo = new System.Windows.Forms.Label();
            this.dtpUpTo = new System.Windows.Forms.DateTimePicker();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblRateOn = new System.Windows.Forms.Label();
            this.cbRateOn = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.rbtnCost = new System.Windows.Forms.RadioButton();
            this.rbtnPurRate = new System.Windows.Forms.RadioButton();
            this.btnShow = new System.Windows.Forms.Button();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUpTo
            // 
            this.lblUpTo.AutoSize = true;
            this.lblUpTo.Location = new System.Drawing.Point(12, 15);
            this.lblUpTo.Name = "lblUpTo";
            this.lblUpTo.Text = "Up To";
            // 
            // dtpUpTo
            // 
            this.dtpUpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpUpTo.Location = new System.Drawing.Point(70, 12);
            this.dtpUpTo.Name = "dtpUpTo";
            this.dtpUpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpUpTo.TabIndex = 0;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(200, 15);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(260, 12);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(200, 21);
            this.cbCompany.TabIndex = 1;
            // 
            // lblRateOn
            // 
            this.lblRateOn.AutoSize = true;
            this.lblRateOn.Location = new System.Drawing.Point(12, 45);
            this.lblRateOn.Name = "lblRateOn";
            this.lblRateOn.Text = "Rate On";
            // 
            // cbRateOn
            // 
            this.cbRateOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateOn.Items.AddRange(new object[] {
            "Average Rate",
            "Last Rate",
            "Batch Wise"});
            this.cbRateOn.Location = new System.Drawing.Point(70, 42);
            this.cbRateOn.Name = "cbRateOn";
            this.cbRateOn.Size = new System.Drawing.Size(110, 21);
            this.cbRateOn.TabIndex = 2;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(200, 45);
            this.lblStore.Name = "lblStore";
            this.lblStore.Text = "Store";
            // 
            // cbStore
            // 
            this.cbStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStore.Location = new System.Drawing.Point(260, 42);
            this.cbStore.Name = "cbStore";
            this.cbStore.Size = new System.Drawing.Size(200, 21);
            this.cbStore.TabIndex = 3;
            // 
            // rbtnCost
            // 
            this.rbtnCost.AutoSize = true;
            this.rbtnCost.Checked = true;
            this.rbtnCost.Location = new System.Drawing.Point(480, 13);
            this.rbtnCost.Name = "rbtnCost";
            this.rbtnCost.TabIndex = 4;
            this.rbtnCost.TabStop = true;
            this.rbtnCost.Text = "Cost";
            // 
            // rbtnPurRate
            // 
            this.rbtnPurRate.AutoSize = true;
            this.rbtnPurRate.Location = new System.Drawing.Point(480, 43);
            this.rbtnPurRate.Name = "rbtnPurRate";
            this.rbtnPurRate.TabIndex = 5;
            this.rbtnPurRate.Text = "Purc. Rate";
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(600, 25);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(80, 25);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "Show";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Location = new System.Drawing.Point(12, 75);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.Size = new System.Drawing.Size(860, 380);
            this.dgvDetail.TabIndex = 7;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(600, 468);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Stock Value";
            // 
            // txtTotal
            // 
            this.txtTotal.Location = new System.Drawing.Point(700, 465);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(150, 20);
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmStockValuation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 500);
            this.Controls.Add(this.lblUpTo);
            this.Controls.Add(this.dtpUpTo);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.lblRateOn);
            this.Controls.Add(this.cbRateOn);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.cbStore);
            this.Controls.Add(this.rbtnCost);
            this.Controls.Add(this.rbtnPurRate);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Name = "frmStockValuation";
            this.Text = "Stock Valuation";
            this.Load += new System.EventHandler(this.frmStockValuation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUpTo;
        private System.Windows.Forms.DateTimePicker dtpUpTo;
        private System.Windows.Forms.Label lblCompany;
        public System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label lblRateOn;
        public System.Windows.Forms.ComboBox cbRateOn;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.ComboBox cbStore;
        public System.Windows.Forms.RadioButton rbtnCost;
        private System.Windows.Forms.RadioButton rbtnPurRate;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
    }
}
