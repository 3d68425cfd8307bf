namespace DRATAVIO
{
    partial class frmPrintingJobInProcess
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
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Product = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IssueNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transferred = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rejected = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Loss = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InProcess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(50, 12);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpFrom.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(175, 15);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd/MM/yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(200, 12);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpTo_KeyPress);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Location = new System.Drawing.Point(330, 15);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.Location = new System.Drawing.Point(370, 12);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(220, 21);
            this.cbParty.TabIndex = 4;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(605, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // cbProduct
            // 
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProduct.Location = new System.Drawing.Point(660, 12);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(220, 21);
            this.cbProduct.TabIndex = 5;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgv1.Location = new System.Drawing.Point(12, 45);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(960, 465);
            this.dgv1.TabIndex = 6;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sr,
            this.JobNo,
            this.JobDate,
            this.Party,
            this.OrderNo,
            this.Product,
            this.IssueNo,
            this.JobQty,
            this.Transferred,
            this.Rejected,
            this.Loss,
            this.InProcess});
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr";
            this.Sr.Name = "Sr";
            this.Sr.ReadOnly = true;
            this.Sr.Width = 30;
            // 
            // JobNo
            // 
            this.JobNo.HeaderText = "JOB NO";
            this.JobNo.Name = "JobNo";
            this.JobNo.ReadOnly = true;
            this.JobNo.Width = 80;
            // 
            // JobDate
            // 
            this.JobDate.HeaderText = "DATE";
            this.JobDate.Name = "JobDate";
            this.JobDate.ReadOnly = true;
            this.JobDate.Width = 75;
            // 
            // Party
            // 
            this.Party.HeaderText = "PARTY";
            this.Party.Name = "Party";
            this.Party.ReadOnly = true;
            this.Party.Width = 180;
            // 
            // OrderNo
            // 
            this.OrderNo.HeaderText = "ORDER NO";
            this.OrderNo.Name = "OrderNo";
            this.OrderNo.ReadOnly = true;
            this.OrderNo.Width = 80;
            // 
            // Product
            // 
            this.Product.HeaderText = "PRODUCT";
            this.Product.Name = "Product";
            this.Product.ReadOnly = true;
            this.Product.Width = 160;
            // 
            // IssueNo
            // 
            this.IssueNo.HeaderText = "ISSUE NO";
            this.IssueNo.Name = "IssueNo";
            this.IssueNo.ReadOnly = true;
            this.IssueNo.Width = 80;
            // 
            // JobQty
            // 
            this.JobQty.HeaderText = "JOB QTY";
            this.JobQty.Name = "JobQty";
            this.JobQty.ReadOnly = true;
            this.JobQty.Width = 70;
            // 
            // Transferred
            // 
            this.Transferred.HeaderText = "TRANSFERRED";
            this.Transferred.Name = "Transferred";
            this.Transferred.ReadOnly = true;
            this.Transferred.Width = 80;
            // 
            // Rejected
            // 
            this.Rejected.HeaderText = "REJECTED";
            this.Rejected.Name = "Rejected";
            this.Rejected.ReadOnly = true;
            this.Rejected.Width = 70;
            // 
            // Loss
            // 
            this.Loss.HeaderText = "LOSS";
            this.Loss.Name = "Loss";
            this.Loss.ReadOnly = true;
            this.Loss.Width = 60;
            // 
            // InProcess
            // 
            this.InProcess.HeaderText = "IN PROCESS";
            this.InProcess.Name = "InProcess";
            this.InProcess.ReadOnly = true;
            this.InProcess.Width = 80;
            // 
            // frmPrintingJobInProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 522);
            this.MaximizeBox = false;
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.dgv1);
            this.KeyPreview = true;
            this.Name = "frmPrintingJobInProcess";
            this.Text = "Job In Process";
            this.Load += new System.EventHandler(this.frmPrintingJobInProcess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Party;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Product;
        private System.Windows.Forms.DataGridViewTextBoxColumn IssueNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Transferred;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rejected;
        private System.Windows.Forms.DataGridViewTextBoxColumn Loss;
        private System.Windows.Forms.DataGridViewTextBoxColumn InProcess;
    }
}
