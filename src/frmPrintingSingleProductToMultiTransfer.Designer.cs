namespace DRATAVIO
{
    partial class frmPrintingSingleProductToMultiTransfer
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
            this.lblFromProduct = new System.Windows.Forms.Label();
            this.cbFromProduct = new System.Windows.Forms.ComboBox();
            this.lblFromBatch = new System.Windows.Forms.Label();
            this.cbFromBatch = new System.Windows.Forms.ComboBox();
            this.lblFromQty = new System.Windows.Forms.Label();
            this.txtFromQty = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.lblBatchNo = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblRemarks1 = new System.Windows.Forms.Label();
            this.txtRemarks1 = new System.Windows.Forms.TextBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFromProduct
            // 
            this.lblFromProduct.AutoSize = true;
            this.lblFromProduct.Location = new System.Drawing.Point(12, 48);
            this.lblFromProduct.Name = "lblFromProduct";
            this.lblFromProduct.Text = "From Product";
            // 
            // cbFromProduct
            // 
            this.cbFromProduct.Location = new System.Drawing.Point(100, 45);
            this.cbFromProduct.Name = "cbFromProduct";
            this.cbFromProduct.Size = new System.Drawing.Size(250, 21);
            this.cbFromProduct.TabIndex = 2;
            this.cbFromProduct.SelectedIndexChanged += new System.EventHandler(this.cbFromProduct_SelectedIndexChanged);
            // 
            // lblFromBatch
            // 
            this.lblFromBatch.AutoSize = true;
            this.lblFromBatch.Location = new System.Drawing.Point(365, 48);
            this.lblFromBatch.Name = "lblFromBatch";
            this.lblFromBatch.Text = "Batch No.";
            // 
            // cbFromBatch
            // 
            this.cbFromBatch.Location = new System.Drawing.Point(425, 45);
            this.cbFromBatch.Name = "cbFromBatch";
            this.cbFromBatch.Size = new System.Drawing.Size(110, 21);
            this.cbFromBatch.TabIndex = 3;
            // 
            // lblFromQty
            // 
            this.lblFromQty.AutoSize = true;
            this.lblFromQty.Location = new System.Drawing.Point(550, 48);
            this.lblFromQty.Name = "lblFromQty";
            this.lblFromQty.Text = "Qty";
            // 
            // txtFromQty
            // 
            this.txtFromQty.Location = new System.Drawing.Point(580, 45);
            this.txtFromQty.Name = "txtFromQty";
            this.txtFromQty.Size = new System.Drawing.Size(80, 20);
            this.txtFromQty.TabIndex = 4;
            this.txtFromQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 81);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "To Product";
            // 
            // cbProduct
            // 
            this.cbProduct.Location = new System.Drawing.Point(100, 78);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(250, 21);
            this.cbProduct.TabIndex = 5;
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
            this.txtBatchNo.TabIndex = 6;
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
            this.txtQty.TabIndex = 7;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemarks1
            // 
            this.lblRemarks1.AutoSize = true;
            this.lblRemarks1.Location = new System.Drawing.Point(670, 81);
            this.lblRemarks1.Name = "lblRemarks1";
            this.lblRemarks1.Text = "Remarks";
            // 
            // txtRemarks1
            // 
            this.txtRemarks1.Location = new System.Drawing.Point(725, 78);
            this.txtRemarks1.MaxLength = 50;
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(90, 20);
            this.txtRemarks1.TabIndex = 8;
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.Location = new System.Drawing.Point(820, 78);
            this.txtRemarks2.MaxLength = 50;
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(90, 20);
            this.txtRemarks2.TabIndex = 9;
            this.txtRemarks2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemarks2_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(915, 77);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcBatchNo,
            this.DcQty,
            this.DcRemarks1,
            this.DcRemarks2,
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
            this.DcQty.HeaderText = "Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.Width = 90;
            // 
            // DcRemarks1
            // 
            this.DcRemarks1.HeaderText = "Remarks 1";
            this.DcRemarks1.Name = "DcRemarks1";
            this.DcRemarks1.Width = 170;
            // 
            // DcRemarks2
            // 
            this.DcRemarks2.HeaderText = "Remarks 2";
            this.DcRemarks2.Name = "DcRemarks2";
            this.DcRemarks2.Width = 170;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmPrintingSingleProductToMultiTransfer
            // 
            this.Controls.Add(this.lblFromProduct);
            this.Controls.Add(this.cbFromProduct);
            this.Controls.Add(this.lblFromBatch);
            this.Controls.Add(this.cbFromBatch);
            this.Controls.Add(this.lblFromQty);
            this.Controls.Add(this.txtFromQty);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.lblBatchNo);
            this.Controls.Add(this.txtBatchNo);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblRemarks1);
            this.Controls.Add(this.txtRemarks1);
            this.Controls.Add(this.txtRemarks2);
            this.Controls.Add(this.btnAdd);
            this.KeyPreview = true;
            this.Name = "frmPrintingSingleProductToMultiTransfer";
            this.Text = "Product Conversion (One To Many)";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFromProduct;
        private System.Windows.Forms.ComboBox cbFromProduct;
        private System.Windows.Forms.Label lblFromBatch;
        private System.Windows.Forms.ComboBox cbFromBatch;
        private System.Windows.Forms.Label lblFromQty;
        private System.Windows.Forms.TextBox txtFromQty;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblBatchNo;
        private System.Windows.Forms.TextBox txtBatchNo;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblRemarks1;
        private System.Windows.Forms.TextBox txtRemarks1;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
