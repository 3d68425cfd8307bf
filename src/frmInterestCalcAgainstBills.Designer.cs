namespace DRATAVIO
{
    partial class frmInterestCalcAgainstBills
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterestCalcAgainstBills));
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(717, 33);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 755;
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(574, 33);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 754;
            this.dtpBillsFrom.Value = new System.DateTime(2014, 4, 1, 0, 0, 0, 0);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(683, 36);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 759;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(530, 36);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(38, 14);
            this.lblBillsFrom.TabIndex = 758;
            this.lblBillsFrom.Text = "From";
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.ForeColor = System.Drawing.Color.Black;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(55, 5);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(762, 24);
            this.cbParty.TabIndex = 753;
            this.cbParty.Leave += new System.EventHandler(this.cbParty_Leave);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(2, 9);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(47, 16);
            this.lblParty.TabIndex = 757;
            this.lblParty.Text = "Party";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.White;
            alternatingRowStyle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            alternatingRowStyle.ForeColor = System.Drawing.Color.Black;
            alternatingRowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            alternatingRowStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Location = new System.Drawing.Point(4, 57);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            rowStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            rowStyle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rowStyle.ForeColor = System.Drawing.Color.Black;
            rowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            rowStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = rowStyle;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(813, 446);
            this.dgvDetail.TabIndex = 756;
            // 
            // textBox1
            // 
            this.textBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(698, 506);
            this.textBox1.Name = "textBox1";
            this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.textBox1.Size = new System.Drawing.Size(119, 22);
            this.textBox1.TabIndex = 761;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(590, 508);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 16);
            this.label1.TabIndex = 760;
            this.label1.Text = "Total Amount";
            // 
            // frmInterestCalcAgainstBills
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 531);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmInterestCalcAgainstBills";
            this.Text = "Interest Calculation Against Bills";
            this.Load += new System.EventHandler(this.frmInterestCalcAgainstBills_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmInterestCalcAgainstBills_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
    }
}
