namespace DRATAVIO
{
    partial class frmPrintingJobCardApproveAndIssue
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
            this.DcBatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcStock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcReqQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcIssueQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.lblNote.Text = "Batch and Issue Qty may be changed in the grid";
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcBatchNo,
            this.DcStock,
            this.DcReqQty,
            this.DcIssueQty,
            this.DcPrdCode});
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Raw Material";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 280;
            // 
            // DcBatchNo
            // 
            this.DcBatchNo.HeaderText = "Batch No.";
            this.DcBatchNo.Name = "DcBatchNo";
            this.DcBatchNo.Width = 120;
            // 
            // DcStock
            // 
            this.DcStock.HeaderText = "Stock";
            this.DcStock.Name = "DcStock";
            this.DcStock.ReadOnly = true;
            this.DcStock.Width = 90;
            // 
            // DcReqQty
            // 
            this.DcReqQty.HeaderText = "Required Qty";
            this.DcReqQty.Name = "DcReqQty";
            this.DcReqQty.ReadOnly = true;
            this.DcReqQty.Width = 100;
            // 
            // DcIssueQty
            // 
            this.DcIssueQty.HeaderText = "Issue Qty";
            this.DcIssueQty.Name = "DcIssueQty";
            this.DcIssueQty.Width = 100;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmPrintingJobCardApproveAndIssue
            // 
            this.Controls.Add(this.lblJobCard);
            this.Controls.Add(this.cbJobCard);
            this.Controls.Add(this.lblNote);
            this.KeyPreview = true;
            this.Name = "frmPrintingJobCardApproveAndIssue";
            this.Text = "Job Card Approval & Issue";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblJobCard;
        private System.Windows.Forms.ComboBox cbJobCard;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcBatchNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcReqQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcIssueQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
