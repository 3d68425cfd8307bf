namespace DRATAVIO
{
    partial class frmTransportReports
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransportReports));
            this.txtTax = new System.Windows.Forms.TextBox();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.cbBills = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtNoOfBills = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubTotal = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlParty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTax
            // 
            this.txtTax.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new System.Drawing.Point(604, 511);
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = true;
            this.txtTax.Size = new System.Drawing.Size(146, 23);
            this.txtTax.TabIndex = 20;
            this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlParty
            // 
            this.pnlParty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pnlParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlParty.Controls.Add(this.cbBills);
            this.pnlParty.Controls.Add(this.label1);
            this.pnlParty.Controls.Add(this.lblBillsTo);
            this.pnlParty.Controls.Add(this.dtpBillsTo);
            this.pnlParty.Controls.Add(this.dtpBillsFrom);
            this.pnlParty.Controls.Add(this.lblBillsFrom);
            this.pnlParty.Controls.Add(this.cbParty);
            this.pnlParty.Controls.Add(this.cbType);
            this.pnlParty.Controls.Add(this.lblType);
            this.pnlParty.Controls.Add(this.lblParty);
            this.pnlParty.ForeColor = System.Drawing.Color.Black;
            this.pnlParty.Location = new System.Drawing.Point(0, 1);
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Size = new System.Drawing.Size(986, 80);
            this.pnlParty.TabIndex = 13;
            // 
            // cbBills
            // 
            this.cbBills.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbBills.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBills.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBills.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBills.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBills.FormattingEnabled = true;
            this.cbBills.Items.AddRange(new object[] {
            "Sale Challan",
            "Sale Invoice",
            "Purchase Challan",
            "Purchase Invoice",
            "Sale Order",
            "Purchase Order",
            "Sale Return",
            "Purchase Return",
            "Stock Receive",
            "Stock Issue"});
            this.cbBills.Location = new System.Drawing.Point(790, 42);
            this.cbBills.Name = "cbBills";
            this.cbBills.Size = new System.Drawing.Size(191, 26);
            this.cbBills.TabIndex = 9;
            this.cbBills.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBills_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(609, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "Invoice / Challan No's";
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(439, 45);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(25, 18);
            this.lblBillsTo.TabIndex = 6;
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(478, 41);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(121, 26);
            this.dtpBillsTo.TabIndex = 7;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(302, 41);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(124, 26);
            this.dtpBillsFrom.TabIndex = 5;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(245, 44);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(48, 18);
            this.lblBillsFrom.TabIndex = 4;
            this.lblBillsFrom.Text = "From";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(302, 7);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(679, 26);
            this.cbParty.TabIndex = 3;
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.DropDownWidth = 225;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Challan (Party)",
            "Challan (Vehicle)",
            "Challan (Broker)",
            "Invoice",
            "Invoice (Others)",
            "Service Tax",
            "Received Challan (Party)",
            "Received Challan (Vehicle)",
            "Received Challan (Broker)",
            "Third Party Challan (Party)",
            "Third Party Challan (Vehicle)"});
            this.cbType.Location = new System.Drawing.Point(51, 7);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(191, 26);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(4, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(43, 18);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(245, 9);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(52, 18);
            this.lblParty.TabIndex = 2;
            this.lblParty.Text = "Party ";
            // 
            // txtNoOfBills
            // 
            this.txtNoOfBills.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfBills.Location = new System.Drawing.Point(99, 511);
            this.txtNoOfBills.Name = "txtNoOfBills";
            this.txtNoOfBills.ReadOnly = true;
            this.txtNoOfBills.Size = new System.Drawing.Size(100, 23);
            this.txtNoOfBills.TabIndex = 18;
            this.txtNoOfBills.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(565, 514);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 18);
            this.label4.TabIndex = 19;
            this.label4.Text = "TAX";
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubTotal.Location = new System.Drawing.Point(399, 511);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(161, 23);
            this.txtSubTotal.TabIndex = 22;
            this.txtSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(825, 511);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(161, 23);
            this.txtTotal.TabIndex = 17;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(767, 514);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 18);
            this.label3.TabIndex = 16;
            this.label3.Text = "TOTAL";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 514);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 18);
            this.label2.TabIndex = 15;
            this.label2.Text = "No of Bills";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.GridColor = System.Drawing.SystemColors.Control;
            this.dgvList.Location = new System.Drawing.Point(0, 81);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(986, 428);
            this.dgvList.TabIndex = 14;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(306, 514);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 18);
            this.label5.TabIndex = 21;
            this.label5.Text = "SUB TOTAL";
            // 
            // frmTransportReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(986, 531);
            this.Controls.Add(this.txtTax);
            this.Controls.Add(this.pnlParty);
            this.Controls.Add(this.txtNoOfBills);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSubTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTransportReports";
            this.Text = "TRANSPORT REPORTS";
            this.Load += new System.EventHandler(this.frmTransportReports_Load);
            this.pnlParty.ResumeLayout(false);
            this.pnlParty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel pnlParty;
        private System.Windows.Forms.ComboBox cbBills;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtNoOfBills;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSubTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Label label5;
    }
}
