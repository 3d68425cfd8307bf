namespace DRATAVIO
{
    partial class frmChangingBillNo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangingBillNo));
            this.lblSelectBillNo = new System.Windows.Forms.Label();
            this.lblConvertToBill = new System.Windows.Forms.Label();
            this.cbSelectBill = new System.Windows.Forms.ComboBox();
            this.txtConvetInBillNo = new System.Windows.Forms.TextBox();
            this.btnGenSave = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtGrandTotal = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cbBillSeries = new System.Windows.Forms.ComboBox();
            this.lblBillSeries = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSelectBillNo
            // 
            this.lblSelectBillNo.AutoSize = true;
            this.lblSelectBillNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectBillNo.Location = new System.Drawing.Point(12, 122);
            this.lblSelectBillNo.Name = "lblSelectBillNo";
            this.lblSelectBillNo.Size = new System.Drawing.Size(107, 16);
            this.lblSelectBillNo.TabIndex = 0;
            this.lblSelectBillNo.Text = "Select Bill No.";
            // 
            // lblConvertToBill
            // 
            this.lblConvertToBill.AutoSize = true;
            this.lblConvertToBill.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConvertToBill.Location = new System.Drawing.Point(12, 156);
            this.lblConvertToBill.Name = "lblConvertToBill";
            this.lblConvertToBill.Size = new System.Drawing.Size(93, 16);
            this.lblConvertToBill.TabIndex = 1;
            this.lblConvertToBill.Text = "New Bill No.";
            // 
            // cbSelectBill
            // 
            this.cbSelectBill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSelectBill.FormattingEnabled = true;
            this.cbSelectBill.Location = new System.Drawing.Point(125, 120);
            this.cbSelectBill.Name = "cbSelectBill";
            this.cbSelectBill.Size = new System.Drawing.Size(227, 22);
            this.cbSelectBill.TabIndex = 2;
            this.cbSelectBill.SelectedIndexChanged += new System.EventHandler(this.cbSelectBill_SelectedIndexChanged);
            // 
            // txtConvetInBillNo
            // 
            this.txtConvetInBillNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConvetInBillNo.Location = new System.Drawing.Point(125, 155);
            this.txtConvetInBillNo.Name = "txtConvetInBillNo";
            this.txtConvetInBillNo.Size = new System.Drawing.Size(227, 23);
            this.txtConvetInBillNo.TabIndex = 3;
            this.txtConvetInBillNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConvetInBillNo_KeyPress);
            // 
            // btnGenSave
            // 
            this.btnGenSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnGenSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenSave.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenSave.ForeColor = System.Drawing.Color.White;
            this.btnGenSave.Location = new System.Drawing.Point(175, 250);
            this.btnGenSave.Name = "btnGenSave";
            this.btnGenSave.Size = new System.Drawing.Size(120, 47);
            this.btnGenSave.TabIndex = 302;
            this.btnGenSave.Text = "UPDATE";
            this.btnGenSave.UseVisualStyleBackColor = false;
            this.btnGenSave.Click += new System.EventHandler(this.btnGenSave_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Tomato;
            this.label1.Location = new System.Drawing.Point(120, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 25);
            this.label1.TabIndex = 303;
            this.label1.Text = "Be Very Careful  !!!";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.Location = new System.Drawing.Point(210, 197);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(142, 23);
            this.txtSerialNo.TabIndex = 305;
            this.txtSerialNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSerialNo_KeyPress);
            this.txtSerialNo.Leave += new System.EventHandler(this.txtSerialNo_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(12, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 32);
            this.label2.TabIndex = 304;
            this.label2.Text = "Serial No. (Numeric Only)\r\n   (of New Bill No)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(388, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 306;
            this.label3.Text = "Party Name";
            // 
            // txtParty
            // 
            this.txtParty.Enabled = false;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.Location = new System.Drawing.Point(391, 213);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(408, 23);
            this.txtParty.TabIndex = 307;
            // 
            // txtGrandTotal
            // 
            this.txtGrandTotal.Enabled = false;
            this.txtGrandTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrandTotal.Location = new System.Drawing.Point(570, 156);
            this.txtGrandTotal.Name = "txtGrandTotal";
            this.txtGrandTotal.Size = new System.Drawing.Size(229, 23);
            this.txtGrandTotal.TabIndex = 309;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(388, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 16);
            this.label4.TabIndex = 308;
            this.label4.Text = "Bill Value (Grand Total)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(388, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 16);
            this.label5.TabIndex = 310;
            this.label5.Text = "Bill Date";
            // 
            // dtpInvoiceDate
            // 
            this.dtpInvoiceDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpInvoiceDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpInvoiceDate.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpInvoiceDate.Enabled = false;
            this.dtpInvoiceDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpInvoiceDate.Location = new System.Drawing.Point(462, 120);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(100, 22);
            this.dtpInvoiceDate.TabIndex = 311;
            // 
            // txtSeries
            // 
            this.txtSeries.Enabled = false;
            this.txtSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeries.Location = new System.Drawing.Point(627, 119);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(173, 23);
            this.txtSeries.TabIndex = 313;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(568, 122);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(53, 16);
            this.lblSeries.TabIndex = 312;
            this.lblSeries.Text = "Series";
            // 
            // cbBillSeries
            // 
            this.cbBillSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBillSeries.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillSeries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbBillSeries.FormattingEnabled = true;
            this.cbBillSeries.Location = new System.Drawing.Point(570, 250);
            this.cbBillSeries.Name = "cbBillSeries";
            this.cbBillSeries.Size = new System.Drawing.Size(229, 22);
            this.cbBillSeries.TabIndex = 629;
            this.cbBillSeries.Visible = false;
            // 
            // lblBillSeries
            // 
            this.lblBillSeries.AutoSize = true;
            this.lblBillSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillSeries.Location = new System.Drawing.Point(388, 252);
            this.lblBillSeries.Name = "lblBillSeries";
            this.lblBillSeries.Size = new System.Drawing.Size(112, 16);
            this.lblBillSeries.TabIndex = 630;
            this.lblBillSeries.Text = "Change Series";
            this.lblBillSeries.Visible = false;
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "INVOICE",
            "CHALLAN"});
            this.cbType.Location = new System.Drawing.Point(125, 77);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(227, 22);
            this.cbType.TabIndex = 632;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(12, 79);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 16);
            this.label6.TabIndex = 631;
            this.label6.Text = "Type";
            // 
            // frmChangingBillNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 368);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblBillSeries);
            this.Controls.Add(this.cbBillSeries);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.dtpInvoiceDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtGrandTotal);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnGenSave);
            this.Controls.Add(this.txtConvetInBillNo);
            this.Controls.Add(this.cbSelectBill);
            this.Controls.Add(this.lblConvertToBill);
            this.Controls.Add(this.lblSelectBillNo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmChangingBillNo";
            this.Text = "Update Bill No";
            this.Load += new System.EventHandler(this.frmChangingBillNo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSelectBillNo;
        private System.Windows.Forms.Label lblConvertToBill;
        private System.Windows.Forms.ComboBox cbSelectBill;
        private System.Windows.Forms.TextBox txtConvetInBillNo;
        private System.Windows.Forms.Button btnGenSave;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSerialNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtGrandTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cbBillSeries;
        private System.Windows.Forms.Label lblBillSeries;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label6;
    }
}
