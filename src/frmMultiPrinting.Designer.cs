namespace DRATAVIO
{
    partial class frmMultiPrinting
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiPrinting));
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.cbBillsFrom = new System.Windows.Forms.ComboBox();
            this.cbBillsTo = new System.Windows.Forms.ComboBox();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.grpBoxPrintType = new System.Windows.Forms.GroupBox();
            this.rbtnOriginal = new System.Windows.Forms.RadioButton();
            this.rbtnDuplicate = new System.Windows.Forms.RadioButton();
            this.rbtnTriplicate = new System.Windows.Forms.RadioButton();
            this.rbtnBlank = new System.Windows.Forms.RadioButton();
            this.grpBoxPrintType.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Sale",
            "Purchase"});
            this.cbType.Location = new System.Drawing.Point(94, 29);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(321, 24);
            this.cbType.TabIndex = 1;
            this.cbType.Leave += new System.EventHandler(this.cbType_Leave);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(18, 31);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(279, 100);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(136, 23);
            this.dtpBillsTo.TabIndex = 7;
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(94, 100);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(151, 23);
            this.dtpBillsFrom.TabIndex = 5;
            this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTo.ForeColor = System.Drawing.Color.White;
            this.lblDateTo.Location = new System.Drawing.Point(251, 104);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(21, 14);
            this.lblDateTo.TabIndex = 6;
            this.lblDateTo.Text = "To";
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateFrom.ForeColor = System.Drawing.Color.White;
            this.lblDateFrom.Location = new System.Drawing.Point(19, 103);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(72, 14);
            this.lblDateFrom.TabIndex = 4;
            this.lblDateFrom.Text = "Date From";
            // 
            // cbBillsFrom
            // 
            this.cbBillsFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillsFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillsFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbBillsFrom.FormattingEnabled = true;
            this.cbBillsFrom.Location = new System.Drawing.Point(94, 147);
            this.cbBillsFrom.Name = "cbBillsFrom";
            this.cbBillsFrom.Size = new System.Drawing.Size(151, 24);
            this.cbBillsFrom.TabIndex = 9;
            // 
            // cbBillsTo
            // 
            this.cbBillsTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillsTo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillsTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbBillsTo.FormattingEnabled = true;
            this.cbBillsTo.Location = new System.Drawing.Point(279, 147);
            this.cbBillsTo.Name = "cbBillsTo";
            this.cbBillsTo.Size = new System.Drawing.Size(136, 24);
            this.cbBillsTo.TabIndex = 11;
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.White;
            this.lblBillsFrom.Location = new System.Drawing.Point(19, 150);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(66, 14);
            this.lblBillsFrom.TabIndex = 8;
            this.lblBillsFrom.Text = "Bills From";
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.White;
            this.lblBillsTo.Location = new System.Drawing.Point(251, 151);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 10;
            this.lblBillsTo.Text = "To";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.ForeColor = System.Drawing.Color.White;
            this.lblParty.Location = new System.Drawing.Point(18, 194);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(40, 14);
            this.lblParty.TabIndex = 12;
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.White;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.ForeColor = System.Drawing.Color.Blue;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(94, 190);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(321, 24);
            this.cbParty.TabIndex = 13;
            // 
            // cbSeries
            // 
            this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSeries.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbSeries.FormattingEnabled = true;
            this.cbSeries.Items.AddRange(new object[] {
            "Select Type",
            "Purchase Order",
            "Purchase ",
            "Purchase Return",
            "Sale Order",
            "Sale Invoice",
            "Sale Return",
            "Stock Issue",
            "Stock Receive",
            "Payment",
            "Receipt",
            "Journal",
            "Contra",
            "Debit Note",
            "Credit Note"});
            this.cbSeries.Location = new System.Drawing.Point(94, 65);
            this.cbSeries.Name = "cbSeries";
            this.cbSeries.Size = new System.Drawing.Size(321, 24);
            this.cbSeries.TabIndex = 3;
            this.cbSeries.Leave += new System.EventHandler(this.cbSeries_Leave);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.ForeColor = System.Drawing.Color.White;
            this.lblSeries.Location = new System.Drawing.Point(18, 67);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(48, 16);
            this.lblSeries.TabIndex = 2;
            this.lblSeries.Text = "Series";
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(196, 295);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(76, 29);
            this.btnPrint.TabIndex = 14;
            this.btnPrint.Text = "PRINT";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // grpBoxPrintType
            // 
            this.grpBoxPrintType.Controls.Add(this.rbtnBlank);
            this.grpBoxPrintType.Controls.Add(this.rbtnTriplicate);
            this.grpBoxPrintType.Controls.Add(this.rbtnDuplicate);
            this.grpBoxPrintType.Controls.Add(this.rbtnOriginal);
            this.grpBoxPrintType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxPrintType.ForeColor = System.Drawing.Color.White;
            this.grpBoxPrintType.Location = new System.Drawing.Point(22, 230);
            this.grpBoxPrintType.Name = "grpBoxPrintType";
            this.grpBoxPrintType.Size = new System.Drawing.Size(393, 47);
            this.grpBoxPrintType.TabIndex = 15;
            this.grpBoxPrintType.TabStop = false;
            this.grpBoxPrintType.Text = "Print Type";
            // 
            // rbtnOriginal
            // 
            this.rbtnOriginal.AutoSize = true;
            this.rbtnOriginal.Location = new System.Drawing.Point(28, 19);
            this.rbtnOriginal.Name = "rbtnOriginal";
            this.rbtnOriginal.Size = new System.Drawing.Size(86, 18);
            this.rbtnOriginal.TabIndex = 0;
            this.rbtnOriginal.TabStop = true;
            this.rbtnOriginal.Text = "ORIGINAL";
            this.rbtnOriginal.UseVisualStyleBackColor = true;
            // 
            // rbtnDuplicate
            // 
            this.rbtnDuplicate.AutoSize = true;
            this.rbtnDuplicate.Location = new System.Drawing.Point(121, 19);
            this.rbtnDuplicate.Name = "rbtnDuplicate";
            this.rbtnDuplicate.Size = new System.Drawing.Size(94, 18);
            this.rbtnDuplicate.TabIndex = 1;
            this.rbtnDuplicate.TabStop = true;
            this.rbtnDuplicate.Text = "DUPLICATE";
            this.rbtnDuplicate.UseVisualStyleBackColor = true;
            // 
            // rbtnTriplicate
            // 
            this.rbtnTriplicate.AutoSize = true;
            this.rbtnTriplicate.Location = new System.Drawing.Point(225, 19);
            this.rbtnTriplicate.Name = "rbtnTriplicate";
            this.rbtnTriplicate.Size = new System.Drawing.Size(96, 18);
            this.rbtnTriplicate.TabIndex = 2;
            this.rbtnTriplicate.TabStop = true;
            this.rbtnTriplicate.Text = "TRIPLICATE";
            this.rbtnTriplicate.UseVisualStyleBackColor = true;
            // 
            // rbtnBlank
            // 
            this.rbtnBlank.AutoSize = true;
            this.rbtnBlank.Location = new System.Drawing.Point(327, 19);
            this.rbtnBlank.Name = "rbtnBlank";
            this.rbtnBlank.Size = new System.Drawing.Size(65, 18);
            this.rbtnBlank.TabIndex = 3;
            this.rbtnBlank.TabStop = true;
            this.rbtnBlank.Text = "BLANK";
            this.rbtnBlank.UseVisualStyleBackColor = true;
            // 
            // frmMultiPrinting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.ClientSize = new System.Drawing.Size(428, 329);
            this.Controls.Add(this.grpBoxPrintType);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.cbSeries);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.cbBillsTo);
            this.Controls.Add(this.cbBillsFrom);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblType);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMultiPrinting";
            this.Text = "Multi Printing";
            this.Load += new System.EventHandler(this.frmMultiPrinting_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMultiPrinting_KeyPress);
            this.grpBoxPrintType.ResumeLayout(false);
            this.grpBoxPrintType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.ComboBox cbBillsFrom;
        private System.Windows.Forms.ComboBox cbBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.ComboBox cbSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.GroupBox grpBoxPrintType;
        private System.Windows.Forms.RadioButton rbtnTriplicate;
        private System.Windows.Forms.RadioButton rbtnDuplicate;
        private System.Windows.Forms.RadioButton rbtnOriginal;
        private System.Windows.Forms.RadioButton rbtnBlank;
    }
}
