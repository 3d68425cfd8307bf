namespace DRATAVIO
{
    partial class frmKOT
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
            this.lblTable = new System.Windows.Forms.Label();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblRemark1 = new System.Windows.Forms.Label();
            this.txtRemark1 = new System.Windows.Forms.TextBox();
            this.txtRemark2 = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStore, cbStore: a kitchen order takes no stock
            // 
            this.lblStore.Visible = false;
            this.cbStore.Visible = false;
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new System.Drawing.Point(12, 48);
            this.lblTable.Name = "lblTable";
            this.lblTable.Text = "Table No.";
            // 
            // cbTable
            // 
            this.cbTable.Location = new System.Drawing.Point(90, 45);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(160, 21);
            this.cbTable.TabIndex = 2;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 81);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Item";
            // 
            // cbProduct
            // 
            this.cbProduct.Location = new System.Drawing.Point(90, 78);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(240, 21);
            this.cbProduct.TabIndex = 3;
            this.cbProduct.SelectedIndexChanged += new System.EventHandler(this.cbProduct_SelectedIndexChanged);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(345, 81);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(375, 78);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(70, 20);
            this.txtQty.TabIndex = 4;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Location = new System.Drawing.Point(455, 81);
            this.lblRate.Name = "lblRate";
            this.lblRate.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(490, 78);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(80, 20);
            this.txtRate.TabIndex = 5;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemark1
            // 
            this.lblRemark1.AutoSize = true;
            this.lblRemark1.Location = new System.Drawing.Point(585, 81);
            this.lblRemark1.Name = "lblRemark1";
            this.lblRemark1.Text = "Remarks";
            // 
            // txtRemark1
            // 
            this.txtRemark1.Location = new System.Drawing.Point(640, 78);
            this.txtRemark1.MaxLength = 100;
            this.txtRemark1.Name = "txtRemark1";
            this.txtRemark1.Size = new System.Drawing.Size(120, 20);
            this.txtRemark1.TabIndex = 6;
            // 
            // txtRemark2
            // 
            this.txtRemark2.Location = new System.Drawing.Point(765, 78);
            this.txtRemark2.MaxLength = 100;
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Size = new System.Drawing.Size(120, 20);
            this.txtRemark2.TabIndex = 7;
            this.txtRemark2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemark2_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(895, 77);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgv1
            // 
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcProduct,
            this.DcQty,
            this.DcRate,
            this.DcRemark1,
            this.DcRemark2,
            this.DcPrdCode});
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Item";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 300;
            // 
            // DcQty
            // 
            this.DcQty.HeaderText = "Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.Width = 80;
            // 
            // DcRate
            // 
            this.DcRate.HeaderText = "Rate";
            this.DcRate.Name = "DcRate";
            this.DcRate.Width = 90;
            // 
            // DcRemark1
            // 
            this.DcRemark1.HeaderText = "Remarks 1";
            this.DcRemark1.Name = "DcRemark1";
            this.DcRemark1.Width = 200;
            // 
            // DcRemark2
            // 
            this.DcRemark2.HeaderText = "Remarks 2";
            this.DcRemark2.Name = "DcRemark2";
            this.DcRemark2.Width = 200;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.ReadOnly = true;
            this.DcPrdCode.Visible = false;
            // 
            // frmKOT
            // 
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.cbTable);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblRemark1);
            this.Controls.Add(this.txtRemark1);
            this.Controls.Add(this.txtRemark2);
            this.Controls.Add(this.btnAdd);
            this.KeyPreview = true;
            this.Name = "frmKOT";
            this.Text = "K.O.T.";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label lblRemark1;
        private System.Windows.Forms.TextBox txtRemark1;
        private System.Windows.Forms.TextBox txtRemark2;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemark2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
