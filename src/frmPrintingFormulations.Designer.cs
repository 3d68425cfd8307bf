namespace DRATAVIO
{
    partial class frmPrintingFormulations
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.lblBaseQty = new System.Windows.Forms.Label();
            this.txtBaseQty = new System.Windows.Forms.TextBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.cbMaterial = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.DcProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcPrdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStore, cbStore: a formula takes no stock
            // 
            this.lblStore.Visible = false;
            this.cbStore.Visible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 48);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Finished Product";
            // 
            // cbProduct
            // 
            this.cbProduct.Location = new System.Drawing.Point(120, 45);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(260, 21);
            this.cbProduct.TabIndex = 2;
            // 
            // lblBaseQty
            // 
            this.lblBaseQty.AutoSize = true;
            this.lblBaseQty.Location = new System.Drawing.Point(400, 48);
            this.lblBaseQty.Name = "lblBaseQty";
            this.lblBaseQty.Text = "Base Qty";
            // 
            // txtBaseQty
            // 
            this.txtBaseQty.Location = new System.Drawing.Point(460, 45);
            this.txtBaseQty.Name = "txtBaseQty";
            this.txtBaseQty.Size = new System.Drawing.Size(80, 20);
            this.txtBaseQty.TabIndex = 3;
            this.txtBaseQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(12, 81);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Text = "Raw Material";
            // 
            // cbMaterial
            // 
            this.cbMaterial.Location = new System.Drawing.Point(120, 78);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new System.Drawing.Size(260, 21);
            this.cbMaterial.TabIndex = 4;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(400, 81);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Qty";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(460, 78);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.TabIndex = 5;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQty_KeyPress);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(550, 77);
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
            this.DcQty,
            this.DcPrdCode});
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Raw Material";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 300;
            // 
            // DcQty
            // 
            this.DcQty.HeaderText = "Qty";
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
            // frmPrintingFormulations
            // 
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.lblBaseQty);
            this.Controls.Add(this.txtBaseQty);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.btnAdd);
            this.KeyPreview = true;
            this.Name = "frmPrintingFormulations";
            this.Text = "Formula";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label lblBaseQty;
        private System.Windows.Forms.TextBox txtBaseQty;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.ComboBox cbMaterial;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcPrdCode;
    }
}
