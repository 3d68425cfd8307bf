namespace DRATAVIO
{
    partial class frmSalePurcPaymRecp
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalePurcPaymRecp));
            this.label1 = new System.Windows.Forms.Label();
            this.cbFormatType = new System.Windows.Forms.ComboBox();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(112, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.TabIndex = 406;
            this.label1.Text = "Format";
            // 
            // cbFormatType
            // 
            this.cbFormatType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFormatType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFormatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormatType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFormatType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFormatType.FormattingEnabled = true;
            this.cbFormatType.Items.AddRange(new object[] {
            "Monthly",
            "Date Wise"});
            this.cbFormatType.Location = new System.Drawing.Point(169, 6);
            this.cbFormatType.Name = "cbFormatType";
            this.cbFormatType.Size = new System.Drawing.Size(205, 22);
            this.cbFormatType.TabIndex = 405;
            this.cbFormatType.SelectedIndexChanged += new System.EventHandler(this.cbFormatType_SelectedIndexChanged);
            this.cbFormatType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFormatType_KeyDown);
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(623, 5);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 401;
            this.dtpBillsTo.Value = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
            this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(488, 5);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 400;
            this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(594, 9);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 404;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(444, 9);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 403;
            this.lblBillsFrom.Text = "From";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.GridColor = System.Drawing.Color.Bisque;
            this.dgv1.Location = new System.Drawing.Point(4, 34);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersWidth = 10;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.Size = new System.Drawing.Size(850, 524);
            this.dgv1.TabIndex = 402;
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Items.AddRange(new object[] {
            "Monthly",
            "Date Wise"});
            this.cbParty.Location = new System.Drawing.Point(380, 6);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(58, 22);
            this.cbParty.TabIndex = 407;
            this.cbParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbParty_KeyDown);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // frmSalePurcPaymRecp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 561);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbFormatType);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dgv1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSalePurcPaymRecp";
            this.Text = "SALE / RECEIPT / PURCHASE  / PAYMENT   ANALYSIS";
            this.Load += new System.EventHandler(this.frmSalePurcPaymRecp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbFormatType;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Drawing.Printing.PrintDocument printDocument1;
    }
}
