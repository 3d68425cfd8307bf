namespace DRATAVIO
{
    partial class frmPrintingFinishGoodsTransfer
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
            this.lblJobCard = new System.Windows.Forms.Label();
            this.cbJobCard = new System.Windows.Forms.ComboBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcJobQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPending = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcBatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTransferQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRejectQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLossQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblJobCard
            // 
            this.lblJobCard.AutoSize = true;
            this.lblJobCard.Location = new System.Drawing.Point(12, 48);
            this.lblJobCard.Name = "lblJobCard";
            this.lblJobCard.Text = "Job Card";
            // 
            // cbJobCard
            // 
            this.cbJobCard.Location = new System.Drawing.Point(90, 45);
            this.cbJobCard.Name = "cbJobCard";
            this.cbJobCard.Size = new System.Drawing.Size(160, 21);
            this.cbJobCard.TabIndex = 2;
            this.cbJobCard.SelectedIndexChanged += new System.EventHandler(this.cbJobCard_SelectedIndexChanged);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(270, 48);
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "Enter the batch made, the quantities and a remark in the grid";
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcJobQty,
            this.DcPending,
            this.DcBatchNo,
            this.DcTransferQty,
            this.DcRejectQty,
            this.DcLossQty,
            this.DcRemarks,
            this.DcPrdCode});
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 240;
            // 
            // DcJobQty
            // 
            this.DcJobQty.HeaderText = "Job Qty";
            this.DcJobQty.Name = "DcJobQty";
            this.DcJobQty.ReadOnly = true;
            this.DcJobQty.Width = 80;
            // 
            // DcPending
            // 
            this.DcPending.HeaderText = "Pending";
            this.DcPending.Name = "DcPending";
            this.DcPending.ReadOnly = true;
            this.DcPending.Width = 80;
            // 
            // DcBatchNo
            // 
            this.DcBatchNo.HeaderText = "Batch No.";
            this.DcBatchNo.Name = "DcBatchNo";
            this.DcBatchNo.Width = 110;
            // 
            // DcTransferQty
            // 
            this.DcTransferQty.HeaderText = "Transfer Qty";
            this.DcTransferQty.Name = "DcTransferQty";
            this.DcTransferQty.Width = 90;
            // 
            // DcRejectQty
            // 
            this.DcRejectQty.HeaderText = "Reject Qty";
            this.DcRejectQty.Name = "DcRejectQty";
            this.DcRejectQty.Width = 80;
            // 
            // DcLossQty
            // 
            this.DcLossQty.HeaderText = "Process Loss";
            this.DcLossQty.Name = "DcLossQty";
            this.DcLossQty.Width = 85;
            // 
            // DcRemarks
            // 
            this.DcRemarks.HeaderText = "Remarks";
            this.DcRemarks.Name = "DcRemarks";
            this.DcRemarks.Width = 150;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmPrintingFinishGoodsTransfer
            // 
            this.Controls.Add(this.lblJobCard);
            this.Controls.Add(this.cbJobCard);
            this.Controls.Add(this.lblNote);
            this.KeyPreview = true;
            this.Name = "frmPrintingFinishGoodsTransfer";
            this.Text = "Finish Goods Transfer";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblJobCard;
        private System.Windows.Forms.ComboBox cbJobCard;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcJobQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPending;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTransferQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRejectQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcLossQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
