namespace DRATAVIO
{
    partial class frmPrintingReturnAgainstIssue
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
            this.lblIssue = new System.Windows.Forms.Label();
            this.cbIssue = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.lblBatchNo = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIssue
            // 
            this.lblIssue.AutoSize = true;
            this.lblIssue.Location = new System.Drawing.Point(12, 48);
            this.lblIssue.Name = "lblIssue";
            this.lblIssue.Text = "Issue No.";
            // 
            // cbIssue
            // 
            this.cbIssue.Location = new System.Drawing.Point(90, 45);
            this.cbIssue.Name = "cbIssue";
            this.cbIssue.Size = new System.Drawing.Size(160, 21);
            this.cbIssue.TabIndex = 2;
            this.cbIssue.SelectedIndexChanged += new System.EventHandler(this.cbIssue_SelectedIndexChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 81);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Product";
            // 
            // cbProduct
            // 
            this.cbProduct.Location = new System.Drawing.Point(90, 78);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(260, 21);
            this.cbProduct.TabIndex = 3;
            this.cbProduct.SelectedIndexChanged += new System.EventHandler(this.cbProduct_SelectedIndexChanged);
            // 
            // lblBatchNo
            // 
            this.lblBatchNo.AutoSize = true;
            this.lblBatchNo.Location = new System.Drawing.Point(365, 81);
            this.lblBatchNo.Name = "lblBatchNo";
            this.lblBatchNo.Text = "Batch No.";
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(425, 78);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(110, 20);
            this.txtBatchNo.TabIndex = 4;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(550, 81);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(580, 78);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.TabIndex = 5;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(670, 77);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcBatchNo,
            this.DcQty,
            this.DcPrdCode});
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 300;
            // 
            // DcBatchNo
            // 
            this.DcBatchNo.HeaderText = "Batch No.";
            this.DcBatchNo.Name = "DcBatchNo";
            this.DcBatchNo.ReadOnly = true;
            this.DcBatchNo.Width = 130;
            // 
            // DcQty
            // 
            this.DcQty.HeaderText = "Return Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.Width = 100;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmPrintingReturnAgainstIssue
            // 
            this.Controls.Add(this.lblIssue);
            this.Controls.Add(this.cbIssue);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.lblBatchNo);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.btnAdd);
            this.KeyPreview = true;
            this.Name = "frmPrintingReturnAgainstIssue";
            this.Text = "Return Against Issue";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblIssue;
        private System.Windows.Forms.ComboBox cbIssue;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
