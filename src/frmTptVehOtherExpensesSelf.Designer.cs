namespace DRATAVIO
{
    partial class frmTptVehOtherExpensesSelf
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblExpNo;
        private System.Windows.Forms.ComboBox cbExpNo;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.DateTimePicker dtpExpDate;
        private System.Windows.Forms.Label lblVehicle;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.ComboBox cbCashBank;
        private System.Windows.Forms.DataGridView dgvHeads;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;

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
            this.lblExpNo = new System.Windows.Forms.Label();
            this.cbExpNo = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
            this.lblVehicle = new System.Windows.Forms.Label();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.cbCashBank = new System.Windows.Forms.ComboBox();
            this.dgvHeads = new System.Windows.Forms.DataGridView();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeads)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExpNo
            // 
            this.lblExpNo.AutoSize = true;
            this.lblExpNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblExpNo.Location = new System.Drawing.Point(10, 14);
            this.lblExpNo.Name = "lblExpNo";
            this.lblExpNo.Text = "Entry No.";
            // 
            // cbExpNo
            // 
            this.cbExpNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbExpNo.Location = new System.Drawing.Point(120, 10);
            this.cbExpNo.Name = "cbExpNo";
            this.cbExpNo.Size = new System.Drawing.Size(140, 23);
            this.cbExpNo.TabIndex = 0;
            this.cbExpNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbExpNo_KeyPress);
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblExpDate.Location = new System.Drawing.Point(300, 14);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Text = "Date";
            // 
            // dtpExpDate
            // 
            this.dtpExpDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpExpDate.Location = new System.Drawing.Point(360, 10);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.Size = new System.Drawing.Size(110, 23);
            this.dtpExpDate.TabIndex = 1;
            this.dtpExpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblVehicle
            // 
            this.lblVehicle.AutoSize = true;
            this.lblVehicle.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVehicle.Location = new System.Drawing.Point(10, 46);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Text = "Vehicle";
            // 
            // cbVehicle
            // 
            this.cbVehicle.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbVehicle.Location = new System.Drawing.Point(120, 42);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(220, 23);
            this.cbVehicle.TabIndex = 2;
            // 
            // lblCashBank
            // 
            this.lblCashBank.AutoSize = true;
            this.lblCashBank.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCashBank.Location = new System.Drawing.Point(10, 78);
            this.lblCashBank.Name = "lblCashBank";
            this.lblCashBank.Text = "Paid From";
            // 
            // cbCashBank
            // 
            this.cbCashBank.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbCashBank.Location = new System.Drawing.Point(120, 74);
            this.cbCashBank.Name = "cbCashBank";
            this.cbCashBank.Size = new System.Drawing.Size(220, 23);
            this.cbCashBank.TabIndex = 3;
            // 
            // dgvHeads
            // 
            this.dgvHeads.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvHeads.Location = new System.Drawing.Point(10, 108);
            this.dgvHeads.Name = "dgvHeads";
            this.dgvHeads.Size = new System.Drawing.Size(520, 250);
            this.dgvHeads.TabIndex = 4;
            this.dgvHeads.AllowUserToAddRows = false;
            this.dgvHeads.AllowUserToDeleteRows = false;
            this.dgvHeads.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvHeads.ColumnHeadersHeight = 25;
            this.dgvHeads.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewTextBoxColumn dgvHeads_Head = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvHeads_Head.Name = "Head";
            dgvHeads_Head.HeaderText = "Expense Head";
            dgvHeads_Head.Width = 130;
            dgvHeads_Head.ReadOnly = true;
            this.dgvHeads.Columns.Add(dgvHeads_Head);
            System.Windows.Forms.DataGridViewComboBoxColumn dgvHeads_Ledger = new System.Windows.Forms.DataGridViewComboBoxColumn();
            dgvHeads_Ledger.Name = "Ledger";
            dgvHeads_Ledger.HeaderText = "Expense Ledger";
            dgvHeads_Ledger.Width = 240;
            dgvHeads_Ledger.ReadOnly = false;
            this.dgvHeads.Columns.Add(dgvHeads_Ledger);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvHeads_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvHeads_Amount.Name = "Amount";
            dgvHeads_Amount.HeaderText = "Amount";
            dgvHeads_Amount.Width = 110;
            dgvHeads_Amount.ReadOnly = false;
            this.dgvHeads.Columns.Add(dgvHeads_Amount);
            this.dgvHeads.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHeads_CellEndEdit);
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRemarks.Location = new System.Drawing.Point(10, 372);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRemarks.Location = new System.Drawing.Point(120, 368);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(250, 23);
            this.txtRemarks.TabIndex = 5;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotal.Location = new System.Drawing.Point(380, 372);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotal.Location = new System.Drawing.Point(430, 368);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(100, 23);
            this.txtTotal.TabIndex = 6;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptVehOtherExpensesSelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(540, 405);
            this.Controls.Add(this.lblExpNo);
            this.Controls.Add(this.cbExpNo);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.dtpExpDate);
            this.Controls.Add(this.lblVehicle);
            this.Controls.Add(this.cbVehicle);
            this.Controls.Add(this.lblCashBank);
            this.Controls.Add(this.cbCashBank);
            this.Controls.Add(this.dgvHeads);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Name = "frmTptVehOtherExpensesSelf";
            this.Text = "OWN VEHICLE - OTHER EXPENSES";
            this.Load += new System.EventHandler(this.frmTptVehOtherExpensesSelf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
