namespace DRATAVIO
    {
        public partial class frmBalanceSheet : System.Windows.Forms.Form
        {
            private System.ComponentModel.IContainer components = null;
            private System.Windows.Forms.DateTimePicker dtpBillsTo;
            private System.Windows.Forms.DateTimePicker dtpBillsFrom;
            private System.Windows.Forms.Label lblBillsTo;
            private System.Windows.Forms.Label lblBillsFrom;
            private System.Windows.Forms.TextBox txtTotalCr;
            private System.Windows.Forms.TextBox txtTotalDr;
            private System.Windows.Forms.DataGridView dgvDetail;
            private System.Windows.Forms.ComboBox cbFormatType;
            private System.Windows.Forms.Label label1;
            private System.Drawing.Printing.PrintDocument printDocument1;
            protected override void Dispose(bool disposing)
            {
                if (disposing && components != null)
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
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBalanceSheet));
                this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
                this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
                this.lblBillsTo = new System.Windows.Forms.Label();
                this.lblBillsFrom = new System.Windows.Forms.Label();
                this.txtTotalCr = new System.Windows.Forms.TextBox();
                this.txtTotalDr = new System.Windows.Forms.TextBox();
                this.dgvDetail = new System.Windows.Forms.DataGridView();
                this.cbFormatType = new System.Windows.Forms.ComboBox();
                this.label1 = new System.Windows.Forms.Label();
                this.printDocument1 = new System.Drawing.Printing.PrintDocument();
                ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
                this.SuspendLayout();
                // 
                // dtpBillsTo
                // 
                this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                this.dtpBillsTo.Location = new System.Drawing.Point(405, 5);
                this.dtpBillsTo.Name = "dtpBillsTo";
                this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
                this.dtpBillsTo.TabIndex = 1;
                this.dtpBillsTo.Value = new System.DateTime(2014, 3, 31, 0, 0, 0, 0);
                this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
                // 
                // dtpBillsFrom
                // 
                this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
                this.dtpBillsFrom.Location = new System.Drawing.Point(270, 5);
                this.dtpBillsFrom.Name = "dtpBillsFrom";
                this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
                this.dtpBillsFrom.TabIndex = 0;
                this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
                this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
                // 
                // lblBillsTo
                // 
                this.lblBillsTo.AutoSize = true;
                this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
                this.lblBillsTo.Location = new System.Drawing.Point(376, 9);
                this.lblBillsTo.Name = "lblBillsTo";
                this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
                this.lblBillsTo.TabIndex = 397;
                this.lblBillsTo.Text = "To";
                // 
                // lblBillsFrom
                // 
                this.lblBillsFrom.AutoSize = true;
                this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
                this.lblBillsFrom.Location = new System.Drawing.Point(226, 9);
                this.lblBillsFrom.Name = "lblBillsFrom";
                this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
                this.lblBillsFrom.TabIndex = 396;
                this.lblBillsFrom.Text = "From";
                // 
                // txtTotalCr
                // 
                this.txtTotalCr.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtTotalCr.Location = new System.Drawing.Point(672, 584);
                this.txtTotalCr.Name = "txtTotalCr";
                this.txtTotalCr.ReadOnly = true;
                this.txtTotalCr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.txtTotalCr.Size = new System.Drawing.Size(147, 27);
                this.txtTotalCr.TabIndex = 393;
                // 
                // txtTotalDr
                // 
                this.txtTotalDr.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.txtTotalDr.Location = new System.Drawing.Point(494, 584);
                this.txtTotalDr.Name = "txtTotalDr";
                this.txtTotalDr.ReadOnly = true;
                this.txtTotalDr.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.txtTotalDr.Size = new System.Drawing.Size(151, 27);
                this.txtTotalDr.TabIndex = 392;
                // 
                // dgvDetail
                // 
                this.dgvDetail.AllowUserToAddRows = false;
                this.dgvDetail.AllowUserToDeleteRows = false;
                this.dgvDetail.AllowUserToOrderColumns = true;
                dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
                dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
                this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                this.dgvDetail.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
                this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
                dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
                dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
                dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
                this.dgvDetail.ColumnHeadersHeight = 25;
                dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
                dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
                dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
                dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
                dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
                this.dgvDetail.GridColor = System.Drawing.Color.Bisque;
                this.dgvDetail.Location = new System.Drawing.Point(2, 34);
                this.dgvDetail.Name = "dgvDetail";
                this.dgvDetail.ReadOnly = true;
                dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
                dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
                this.dgvDetail.RowHeadersWidth = 10;
                dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
                this.dgvDetail.Size = new System.Drawing.Size(830, 544);
                this.dgvDetail.TabIndex = 2;
                this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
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
            "Format-1",
            "Format-2"});
                this.cbFormatType.Location = new System.Drawing.Point(656, 7);
                this.cbFormatType.Name = "cbFormatType";
                this.cbFormatType.Size = new System.Drawing.Size(176, 22);
                this.cbFormatType.TabIndex = 398;
                this.cbFormatType.SelectedIndexChanged += new System.EventHandler(this.cbFormatType_SelectedIndexChanged);
                this.cbFormatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFormatType_KeyPress);
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label1.ForeColor = System.Drawing.Color.Blue;
                this.label1.Location = new System.Drawing.Point(599, 11);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(51, 14);
                this.label1.TabIndex = 399;
                this.label1.Text = "Format";
                // 
                // printDocument1
                // 
                this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
                this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
                // 
                // frmBalanceSheet
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.BackColor = System.Drawing.SystemColors.Control;
                this.ClientSize = new System.Drawing.Size(833, 612);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.cbFormatType);
                this.Controls.Add(this.dtpBillsTo);
                this.Controls.Add(this.dtpBillsFrom);
                this.Controls.Add(this.lblBillsTo);
                this.Controls.Add(this.lblBillsFrom);
                this.Controls.Add(this.txtTotalCr);
                this.Controls.Add(this.txtTotalDr);
                this.Controls.Add(this.dgvDetail);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.Name = "frmBalanceSheet";
                this.Text = "Balance Sheet";
                this.Load += new System.EventHandler(this.frmBalanceSheet_Load);
                ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

        }

    }
