namespace DRATAVIO
{
    partial class frmSeries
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
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.lblDigit = new System.Windows.Forms.Label();
            this.cbDigit = new System.Windows.Forms.ComboBox();
            this.lblStartNo = new System.Windows.Forms.Label();
            this.txtStartNo = new System.Windows.Forms.TextBox();
            this.lblPreview = new System.Windows.Forms.Label();
            this.txtPreview = new System.Windows.Forms.TextBox();
            this.lblForList = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(20, 20);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.ReadOnly = true;
            this.txtCode.Location = new System.Drawing.Point(110, 17);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(240, 20);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbType.Items.AddRange(new object[] {
            "Sale Invoice",
            "Sale Challan",
            "Sale Order",
            "Sale Return",
            "Performa Invoice",
            "Quote Sale",
            "Quote Purchase",
            "Purchase",
            "Purchase Challan",
            "Purchase Order",
            "Purchase Return",
            "Pur Return Challan",
            "Stock Issue",
            "Stock Receive",
            "RepCust(Receive)",
            "Replacement (Issue)",
            "Replacement (Receive)",
            "RepCust(Issue)",
            "Receipt",
            "Receipt (Other)",
            "Payment",
            "Contra",
            "Journal",
            "Journal (GST Inward)",
            "Journal (Tax Adjustment)",
            "Debit Note",
            "Credit Note",
            "G.R. No.",
            "Tpt Challan (Docket)",
            "Tpt Challan (Third Party)",
            "Tpt Challan Receive",
            "Tpt Purchase (General)",
            "Tpt Sale (Docket Received)",
            "Tpt Sale (Loader)"});
            this.cbType.Location = new System.Drawing.Point(300, 17);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(200, 21);
            this.cbType.TabIndex = 1;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(20, 52);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Text = "Prefix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.MaxLength = 20;
            this.txtPrefix.Location = new System.Drawing.Point(110, 49);
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(100, 20);
            this.txtPrefix.TabIndex = 2;
            this.txtPrefix.TextChanged += new System.EventHandler(this.Preview);
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(240, 52);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Text = "Suffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.MaxLength = 20;
            this.txtSuffix.Location = new System.Drawing.Point(300, 49);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(100, 20);
            this.txtSuffix.TabIndex = 3;
            this.txtSuffix.TextChanged += new System.EventHandler(this.Preview);
            // 
            // lblDigit
            // 
            this.lblDigit.AutoSize = true;
            this.lblDigit.Location = new System.Drawing.Point(420, 52);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Text = "Digits";
            // 
            // cbDigit
            // 
            this.cbDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigit.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cbDigit.Location = new System.Drawing.Point(470, 49);
            this.cbDigit.Name = "cbDigit";
            this.cbDigit.Size = new System.Drawing.Size(60, 21);
            this.cbDigit.TabIndex = 4;
            this.cbDigit.SelectedIndexChanged += new System.EventHandler(this.Preview);
            // 
            // lblStartNo
            // 
            this.lblStartNo.AutoSize = true;
            this.lblStartNo.Location = new System.Drawing.Point(20, 84);
            this.lblStartNo.Name = "lblStartNo";
            this.lblStartNo.Text = "Start No.";
            // 
            // txtStartNo
            // 
            this.txtStartNo.MaxLength = 9;
            this.txtStartNo.Location = new System.Drawing.Point(110, 81);
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Size = new System.Drawing.Size(100, 20);
            this.txtStartNo.TabIndex = 5;
            this.txtStartNo.TextChanged += new System.EventHandler(this.Preview);
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Location = new System.Drawing.Point(240, 84);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Text = "Preview";
            // 
            // txtPreview
            // 
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Location = new System.Drawing.Point(300, 81);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.Size = new System.Drawing.Size(200, 20);
            this.txtPreview.TabIndex = 6;
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Location = new System.Drawing.Point(20, 115);
            this.lblForList.Name = "lblForList";
            this.lblForList.Text = "Double-click a series to modify or delete it";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.ReadOnly = true;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Location = new System.Drawing.Point(20, 135);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(680, 280);
            this.dgv1.TabIndex = 7;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // frmSeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 430);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblPrefix);
            this.Controls.Add(this.txtPrefix);
            this.Controls.Add(this.lblSuffix);
            this.Controls.Add(this.txtSuffix);
            this.Controls.Add(this.lblDigit);
            this.Controls.Add(this.cbDigit);
            this.Controls.Add(this.lblStartNo);
            this.Controls.Add(this.txtStartNo);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.txtPreview);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSeries";
            this.Text = "Series";
            this.Load += new System.EventHandler(this.frmSeries_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.Label lblDigit;
        private System.Windows.Forms.ComboBox cbDigit;
        private System.Windows.Forms.Label lblStartNo;
        private System.Windows.Forms.TextBox txtStartNo;
        private System.Windows.Forms.Label lblPreview;
        private System.Windows.Forms.TextBox txtPreview;
        private System.Windows.Forms.Label lblForList;
        private System.Windows.Forms.DataGridView dgv1;
    }
}
