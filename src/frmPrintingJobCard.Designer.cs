namespace DRATAVIO
{
    partial class frmPrintingJobCard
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
            this.lblOrder = new System.Windows.Forms.Label();
            this.cbOrder = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblMR = new System.Windows.Forms.Label();
            this.cbMR = new System.Windows.Forms.ComboBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.DcOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPending = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcJobQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStore, cbStore: a job card takes no stock
            // 
            this.lblStore.Visible = false;
            this.cbStore.Visible = false;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(12, 48);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Text = "Sale Order";
            // 
            // cbOrder
            // 
            this.cbOrder.Location = new System.Drawing.Point(90, 45);
            this.cbOrder.Name = "cbOrder";
            this.cbOrder.Size = new System.Drawing.Size(160, 21);
            this.cbOrder.TabIndex = 2;
            this.cbOrder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOrder_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(260, 44);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "Add Order Lines";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblMR
            // 
            this.lblMR.AutoSize = true;
            this.lblMR.Location = new System.Drawing.Point(390, 48);
            this.lblMR.Name = "lblMR";
            this.lblMR.Text = "M.R.";
            // 
            // cbMR
            // 
            this.cbMR.Location = new System.Drawing.Point(430, 45);
            this.cbMR.Name = "cbMR";
            this.cbMR.Size = new System.Drawing.Size(220, 21);
            this.cbMR.TabIndex = 4;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(12, 81);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(90, 78);
            this.txtRemarks.MaxLength = 100;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(560, 20);
            this.txtRemarks.TabIndex = 5;
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcOrderNo,
            this.DcProduct,
            this.DcPending,
            this.DcJobQty,
            this.DcRemarks1,
            this.DcRemarks2,
            this.DcPrdCode});
            // 
            // DcOrderNo
            // 
            this.DcOrderNo.HeaderText = "Order No.";
            this.DcOrderNo.Name = "DcOrderNo";
            this.DcOrderNo.ReadOnly = true;
            this.DcOrderNo.Width = 110;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 250;
            // 
            // DcPending
            // 
            this.DcPending.HeaderText = "Pending";
            this.DcPending.Name = "DcPending";
            this.DcPending.ReadOnly = true;
            this.DcPending.Width = 90;
            // 
            // DcJobQty
            // 
            this.DcJobQty.HeaderText = "Job Qty";
            this.DcJobQty.Name = "DcJobQty";
            this.DcJobQty.Width = 90;
            // 
            // DcRemarks1
            // 
            this.DcRemarks1.HeaderText = "Remarks 1";
            this.DcRemarks1.Name = "DcRemarks1";
            this.DcRemarks1.Width = 175;
            // 
            // DcRemarks2
            // 
            this.DcRemarks2.HeaderText = "Remarks 2";
            this.DcRemarks2.Name = "DcRemarks2";
            this.DcRemarks2.Width = 175;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.Visible = false;
            // 
            // frmPrintingJobCard
            // 
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.cbOrder);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblMR);
            this.Controls.Add(this.cbMR);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.KeyPreview = true;
            this.Name = "frmPrintingJobCard";
            this.Text = "Job Card";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ComboBox cbOrder;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblMR;
        private System.Windows.Forms.ComboBox cbMR;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPending;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcJobQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
