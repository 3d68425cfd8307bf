namespace DRATAVIO
{
    partial class frmTptMoneyReceipt
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMrcNo;
        private System.Windows.Forms.ComboBox cbMrcNo;
        private System.Windows.Forms.Label lblMrcDate;
        private System.Windows.Forms.DateTimePicker dtpMrcDate;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.ComboBox cbTax;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.Label lblTaxAmt;
        private System.Windows.Forms.TextBox txtTaxAmt;
        private System.Windows.Forms.Label lblGrandTotal;
        private System.Windows.Forms.TextBox txtGrandTotal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMrcNo = new System.Windows.Forms.Label();
            this.cbMrcNo = new System.Windows.Forms.ComboBox();
            this.lblMrcDate = new System.Windows.Forms.Label();
            this.dtpMrcDate = new System.Windows.Forms.DateTimePicker();
            this.lblGRNo = new System.Windows.Forms.Label();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.lblTaxAmt = new System.Windows.Forms.Label();
            this.txtTaxAmt = new System.Windows.Forms.TextBox();
            this.lblGrandTotal = new System.Windows.Forms.Label();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblMrcNo
            // 
            this.lblMrcNo.AutoSize = true;
            this.lblMrcNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblMrcNo.Location = new System.Drawing.Point(10, 14);
            this.lblMrcNo.Name = "lblMrcNo";
            this.lblMrcNo.Text = "Receipt No.";
            // 
            // cbMrcNo
            // 
            this.cbMrcNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbMrcNo.Location = new System.Drawing.Point(120, 10);
            this.cbMrcNo.Name = "cbMrcNo";
            this.cbMrcNo.Size = new System.Drawing.Size(160, 23);
            this.cbMrcNo.TabIndex = 0;
            this.cbMrcNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMrcNo_KeyPress);
            // 
            // lblMrcDate
            // 
            this.lblMrcDate.AutoSize = true;
            this.lblMrcDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblMrcDate.Location = new System.Drawing.Point(300, 14);
            this.lblMrcDate.Name = "lblMrcDate";
            this.lblMrcDate.Text = "Date";
            // 
            // dtpMrcDate
            // 
            this.dtpMrcDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpMrcDate.Location = new System.Drawing.Point(360, 10);
            this.dtpMrcDate.Name = "dtpMrcDate";
            this.dtpMrcDate.Size = new System.Drawing.Size(110, 23);
            this.dtpMrcDate.TabIndex = 1;
            this.dtpMrcDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblGRNo
            // 
            this.lblGRNo.AutoSize = true;
            this.lblGRNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGRNo.Location = new System.Drawing.Point(10, 46);
            this.lblGRNo.Name = "lblGRNo";
            this.lblGRNo.Text = "G.R. No.";
            // 
            // txtGRNo
            // 
            this.txtGRNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGRNo.Location = new System.Drawing.Point(120, 42);
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Size = new System.Drawing.Size(160, 23);
            this.txtGRNo.TabIndex = 2;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.Location = new System.Drawing.Point(10, 78);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbParty.Location = new System.Drawing.Point(120, 74);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(360, 23);
            this.cbParty.TabIndex = 3;
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTax.Location = new System.Drawing.Point(10, 110);
            this.lblTax.Name = "lblTax";
            this.lblTax.Text = "GST";
            // 
            // cbTax
            // 
            this.cbTax.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbTax.Location = new System.Drawing.Point(120, 106);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(200, 23);
            this.cbTax.TabIndex = 4;
            this.cbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTax.SelectedIndexChanged += new System.EventHandler(this.cbTax_SelectedIndexChanged);
            // 
            // lblFreight
            // 
            this.lblFreight.AutoSize = true;
            this.lblFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFreight.Location = new System.Drawing.Point(10, 142);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight";
            // 
            // txtFreight
            // 
            this.txtFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtFreight.Location = new System.Drawing.Point(120, 138);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Size = new System.Drawing.Size(160, 23);
            this.txtFreight.TabIndex = 5;
            this.txtFreight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFreight.TextChanged += new System.EventHandler(this.txtFreight_TextChanged);
            // 
            // lblTaxAmt
            // 
            this.lblTaxAmt.AutoSize = true;
            this.lblTaxAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTaxAmt.Location = new System.Drawing.Point(10, 174);
            this.lblTaxAmt.Name = "lblTaxAmt";
            this.lblTaxAmt.Text = "Tax Amount";
            // 
            // txtTaxAmt
            // 
            this.txtTaxAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTaxAmt.Location = new System.Drawing.Point(120, 170);
            this.txtTaxAmt.Name = "txtTaxAmt";
            this.txtTaxAmt.Size = new System.Drawing.Size(160, 23);
            this.txtTaxAmt.TabIndex = 6;
            this.txtTaxAmt.ReadOnly = true;
            this.txtTaxAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.AutoSize = true;
            this.lblGrandTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGrandTotal.Location = new System.Drawing.Point(10, 206);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.Text = "Grand Total";
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGrandTotal.Location = new System.Drawing.Point(120, 202);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Size = new System.Drawing.Size(160, 23);
            this.txtGrandTotal.TabIndex = 7;
            this.txtGrandTotal.ReadOnly = true;
            this.txtGrandTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptMoneyReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(500, 245);
            this.Controls.Add(this.lblMrcNo);
            this.Controls.Add(this.cbMrcNo);
            this.Controls.Add(this.lblMrcDate);
            this.Controls.Add(this.dtpMrcDate);
            this.Controls.Add(this.lblGRNo);
            this.Controls.Add(this.txtGRNo);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblTax);
            this.Controls.Add(this.cbTax);
            this.Controls.Add(this.lblFreight);
            this.Controls.Add(this.txtFreight);
            this.Controls.Add(this.lblTaxAmt);
            this.Controls.Add(this.txtTaxAmt);
            this.Controls.Add(this.lblGrandTotal);
            this.Controls.Add(this.txtGrandTotal);
            this.Name = "frmTptMoneyReceipt";
            this.Text = "G.R. RECEIPT";
            this.Load += new System.EventHandler(this.frmTptMoneyReceipt_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
