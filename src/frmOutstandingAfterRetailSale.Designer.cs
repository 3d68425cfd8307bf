namespace DRATAVIO
{
    partial class frmOutstandingAfterRetailSale
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblAsOn;
        private System.Windows.Forms.DateTimePicker dtpAsOn;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.DataGridViewTextBoxColumn SoldOnRetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Due;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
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
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblAsOn = new System.Windows.Forms.Label();
            this.dtpAsOn = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SoldOnRetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Due = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.ForeColor = System.Drawing.Color.Blue;
            this.lblParty.Location = new System.Drawing.Point(12, 13);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Location = new System.Drawing.Point(60, 9);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(250, 24);
            this.cbParty.TabIndex = 0;
            // 
            // lblAsOn
            // 
            this.lblAsOn.AutoSize = true;
            this.lblAsOn.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAsOn.ForeColor = System.Drawing.Color.Blue;
            this.lblAsOn.Location = new System.Drawing.Point(330, 13);
            this.lblAsOn.Name = "lblAsOn";
            this.lblAsOn.Text = "As On";
            // 
            // dtpAsOn
            // 
            this.dtpAsOn.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpAsOn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAsOn.Location = new System.Drawing.Point(380, 9);
            this.dtpAsOn.Name = "dtpAsOn";
            this.dtpAsOn.Size = new System.Drawing.Size(110, 23);
            this.dtpAsOn.TabIndex = 1;
            this.dtpAsOn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpAsOn_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Party, this.BillDate, this.BillAmount, this.Balance, this.SoldOnRetail, this.Due, this.LdgCode });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 42);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(876, 440);
            this.dgvDetail.TabIndex = 2;
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.Width = 40;
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY / BILL";
            this.Party.Name = "Party";
            this.Party.Width = 230;
            // 
            // BillDate
            // 
            this.BillDate.DefaultCellStyle.Format = "dd/MM/yyyy";
            this.BillDate.HeaderText = "BILL DATE";
            this.BillDate.Name = "BillDate";
            this.BillDate.Width = 95;
            // 
            // BillAmount
            // 
            this.BillAmount.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillAmount.HeaderText = "BILL AMOUNT";
            this.BillAmount.Name = "BillAmount";
            this.BillAmount.Width = 115;
            // 
            // Balance
            // 
            this.Balance.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Balance.HeaderText = "BALANCE";
            this.Balance.Name = "Balance";
            this.Balance.Width = 115;
            // 
            // SoldOnRetail
            // 
            this.SoldOnRetail.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SoldOnRetail.HeaderText = "SOLD ON RETAIL";
            this.SoldOnRetail.Name = "SoldOnRetail";
            this.SoldOnRetail.Width = 125;
            // 
            // Due
            // 
            this.Due.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Due.HeaderText = "DUE";
            this.Due.Name = "Due";
            this.Due.Width = 115;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(560, 497);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total Due";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Location = new System.Drawing.Point(660, 493);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(160, 24);
            this.txtTotal.TabIndex = 3;
            // 
            // frmOutstandingAfterRetailSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblAsOn);
            this.Controls.Add(this.dtpAsOn);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOutstandingAfterRetailSale";
            this.Text = "Outstanding After Retail Sale";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
