namespace DRATAVIO
{
    partial class frmSearchingByBatchAndMobile
    {
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;

        private void InitializeComponent()
        {
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblBillsFrom.Visible = false;
            this.dtpBillsFrom.Visible = false;
            this.lblBillsTo.Visible = false;
            this.dtpBillsTo.Visible = false;
            this.lblParty.Visible = false;
            this.cbParty.Visible = false;
            this.lblProduct.Visible = false;
            this.cbProduct.Visible = false;
            this.lblFilter.Visible = false;
            this.cbFilter.Visible = false;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBatch.Location = new System.Drawing.Point(12, 15);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Text = "Batch / Serial No.";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtBatchNo.Location = new System.Drawing.Point(150, 12);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(250, 22);
            this.txtBatchNo.TabIndex = 0;
            this.txtBatchNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBatchNo_KeyDown);
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblMobile.Location = new System.Drawing.Point(12, 45);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile No.";
            // 
            // txtMobile
            // 
            this.txtMobile.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtMobile.Location = new System.Drawing.Point(150, 42);
            this.txtMobile.MaxLength = 10;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(250, 22);
            this.txtMobile.TabIndex = 1;
            this.txtMobile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMobile_KeyDown);
            this.Controls.Add(this.lblBatch);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtMobile);
            this.Name = "frmSearchingByBatchAndMobile";
            this.Text = "Batch No Wise Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
