namespace DRATAVIO
{
    partial class frmTptSupplementryBill
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblSppNo;
        private System.Windows.Forms.ComboBox cbSppNo;
        private System.Windows.Forms.Label lblSppDate;
        private System.Windows.Forms.DateTimePicker dtpSppDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblPer;
        private System.Windows.Forms.TextBox txtPer;
        private System.Windows.Forms.Button btnGetGRs;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.DataGridView dgvGRs;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtGrandTotal;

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
            this.lblSppNo = new System.Windows.Forms.Label();
            this.cbSppNo = new System.Windows.Forms.ComboBox();
            this.lblSppDate = new System.Windows.Forms.Label();
            this.dtpSppDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblPer = new System.Windows.Forms.Label();
            this.txtPer = new System.Windows.Forms.TextBox();
            this.btnGetGRs = new System.Windows.Forms.Button();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dgvGRs = new System.Windows.Forms.DataGridView();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSppNo
            // 
            this.lblSppNo.AutoSize = true;
            this.lblSppNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSppNo.Location = new System.Drawing.Point(10, 14);
            this.lblSppNo.Name = "lblSppNo";
            this.lblSppNo.Text = "Bill No.";
            // 
            // cbSppNo
            // 
            this.cbSppNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbSppNo.Location = new System.Drawing.Point(120, 10);
            this.cbSppNo.Name = "cbSppNo";
            this.cbSppNo.Size = new System.Drawing.Size(160, 23);
            this.cbSppNo.TabIndex = 0;
            this.cbSppNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSppNo_KeyPress);
            // 
            // lblSppDate
            // 
            this.lblSppDate.AutoSize = true;
            this.lblSppDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSppDate.Location = new System.Drawing.Point(330, 14);
            this.lblSppDate.Name = "lblSppDate";
            this.lblSppDate.Text = "Date";
            // 
            // dtpSppDate
            // 
            this.dtpSppDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpSppDate.Location = new System.Drawing.Point(380, 10);
            this.dtpSppDate.Name = "dtpSppDate";
            this.dtpSppDate.Size = new System.Drawing.Size(110, 23);
            this.dtpSppDate.TabIndex = 1;
            this.dtpSppDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.Location = new System.Drawing.Point(10, 46);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbParty.Location = new System.Drawing.Point(120, 42);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(360, 23);
            this.cbParty.TabIndex = 2;
            // 
            // lblPer
            // 
            this.lblPer.AutoSize = true;
            this.lblPer.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPer.Location = new System.Drawing.Point(10, 78);
            this.lblPer.Name = "lblPer";
            this.lblPer.Text = "Supplementry %";
            // 
            // txtPer
            // 
            this.txtPer.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtPer.Location = new System.Drawing.Point(120, 74);
            this.txtPer.Name = "txtPer";
            this.txtPer.Size = new System.Drawing.Size(70, 23);
            this.txtPer.TabIndex = 3;
            this.txtPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPer.Leave += new System.EventHandler(this.txtPer_Leave);
            // 
            // btnGetGRs
            // 
            this.btnGetGRs.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnGetGRs.Location = new System.Drawing.Point(200, 73);
            this.btnGetGRs.Name = "btnGetGRs";
            this.btnGetGRs.Size = new System.Drawing.Size(100, 25);
            this.btnGetGRs.TabIndex = 4;
            this.btnGetGRs.Text = "Get G.R.s";
            this.btnGetGRs.Click += new System.EventHandler(this.btnGetGRs_Click);
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRemarks.Location = new System.Drawing.Point(10, 110);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRemarks.Location = new System.Drawing.Point(120, 106);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(470, 23);
            this.txtRemarks.TabIndex = 5;
            // 
            // dgvGRs
            // 
            this.dgvGRs.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvGRs.Location = new System.Drawing.Point(10, 140);
            this.dgvGRs.Name = "dgvGRs";
            this.dgvGRs.Size = new System.Drawing.Size(640, 250);
            this.dgvGRs.TabIndex = 6;
            this.dgvGRs.AllowUserToAddRows = false;
            this.dgvGRs.AllowUserToDeleteRows = false;
            this.dgvGRs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvGRs.ColumnHeadersHeight = 25;
            this.dgvGRs.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewCheckBoxColumn dgvGRs_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dgvGRs_Select.Name = "Select";
            dgvGRs_Select.HeaderText = "Bill";
            dgvGRs_Select.Width = 45;
            dgvGRs_Select.ReadOnly = false;
            this.dgvGRs.Columns.Add(dgvGRs_Select);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_BookingNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_BookingNo.Name = "BookingNo";
            dgvGRs_BookingNo.HeaderText = "Booking No.";
            dgvGRs_BookingNo.Width = 110;
            dgvGRs_BookingNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_BookingNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_LrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_LrNo.Name = "LrNo";
            dgvGRs_LrNo.HeaderText = "G.R. No.";
            dgvGRs_LrNo.Width = 110;
            dgvGRs_LrNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_LrNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_LrDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_LrDate.Name = "LrDate";
            dgvGRs_LrDate.HeaderText = "G.R. Date";
            dgvGRs_LrDate.Width = 100;
            dgvGRs_LrDate.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_LrDate);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_GrAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_GrAmount.Name = "GrAmount";
            dgvGRs_GrAmount.HeaderText = "G.R. Amount";
            dgvGRs_GrAmount.Width = 110;
            dgvGRs_GrAmount.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_GrAmount);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Amount.Name = "Amount";
            dgvGRs_Amount.HeaderText = "Supple. Amount";
            dgvGRs_Amount.Width = 120;
            dgvGRs_Amount.ReadOnly = false;
            this.dgvGRs.Columns.Add(dgvGRs_Amount);
            this.dgvGRs.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGRs_CellEndEdit);
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGrandTotal.Location = new System.Drawing.Point(400, 404);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGrandTotal.Location = new System.Drawing.Point(490, 400);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Size = new System.Drawing.Size(160, 23);
            this.txtGrandTotal.TabIndex = 7;
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptSupplementryBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(660, 435);
            this.Controls.Add(this.lblSppNo);
            this.Controls.Add(this.cbSppNo);
            this.Controls.Add(this.lblSppDate);
            this.Controls.Add(this.dtpSppDate);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblPer);
            this.Controls.Add(this.txtPer);
            this.Controls.Add(this.btnGetGRs);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dgvGRs);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.txtGrandTotal);
            this.Name = "frmTptSupplementryBill";
            this.Text = "SUPPLEMENTRY BILL";
            this.Load += new System.EventHandler(this.frmTptSupplementryBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
