namespace DRATAVIO
{
    partial class frmWrbStockAndSalesAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWrbStockAndSalesAnalysis));
            this.lblTotalPurLPL = new System.Windows.Forms.Label();
            this.lblTotalPurBL = new System.Windows.Forms.Label();
            this.txTotalPurLPL = new System.Windows.Forms.TextBox();
            this.txtTotalPurBL = new System.Windows.Forms.TextBox();
            this.lblTotalLPLsale = new System.Windows.Forms.Label();
            this.lblTotalBL = new System.Windows.Forms.Label();
            this.txtTotalLPL = new System.Windows.Forms.TextBox();
            this.txtTotalBL = new System.Windows.Forms.TextBox();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTotalPurLPL
            // 
            this.lblTotalPurLPL.AutoSize = true;
            this.lblTotalPurLPL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPurLPL.Location = new System.Drawing.Point(226, 620);
            this.lblTotalPurLPL.Name = "lblTotalPurLPL";
            this.lblTotalPurLPL.Size = new System.Drawing.Size(105, 16);
            this.lblTotalPurLPL.TabIndex = 368;
            this.lblTotalPurLPL.Text = "Total LPL(PUR)";
            // 
            // lblTotalPurBL
            // 
            this.lblTotalPurBL.AutoSize = true;
            this.lblTotalPurBL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalPurBL.Location = new System.Drawing.Point(4, 620);
            this.lblTotalPurBL.Name = "lblTotalPurBL";
            this.lblTotalPurBL.Size = new System.Drawing.Size(98, 16);
            this.lblTotalPurBL.TabIndex = 367;
            this.lblTotalPurBL.Text = "Total BL(PUR)";
            // 
            // txTotalPurLPL
            // 
            this.txTotalPurLPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txTotalPurLPL.Location = new System.Drawing.Point(332, 617);
            this.txTotalPurLPL.Name = "txTotalPurLPL";
            this.txTotalPurLPL.ReadOnly = true;
            this.txTotalPurLPL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txTotalPurLPL.Size = new System.Drawing.Size(122, 22);
            this.txTotalPurLPL.TabIndex = 366;
            // 
            // txtTotalPurBL
            // 
            this.txtTotalPurBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalPurBL.Location = new System.Drawing.Point(110, 617);
            this.txtTotalPurBL.Name = "txtTotalPurBL";
            this.txtTotalPurBL.ReadOnly = true;
            this.txtTotalPurBL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalPurBL.Size = new System.Drawing.Size(110, 22);
            this.txtTotalPurBL.TabIndex = 365;
            // 
            // lblTotalLPLsale
            // 
            this.lblTotalLPLsale.AutoSize = true;
            this.lblTotalLPLsale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalLPLsale.Location = new System.Drawing.Point(682, 622);
            this.lblTotalLPLsale.Name = "lblTotalLPLsale";
            this.lblTotalLPLsale.Size = new System.Drawing.Size(106, 16);
            this.lblTotalLPLsale.TabIndex = 364;
            this.lblTotalLPLsale.Text = "Total LPL SALE";
            // 
            // lblTotalBL
            // 
            this.lblTotalBL.AutoSize = true;
            this.lblTotalBL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBL.Location = new System.Drawing.Point(460, 622);
            this.lblTotalBL.Name = "lblTotalBL";
            this.lblTotalBL.Size = new System.Drawing.Size(99, 16);
            this.lblTotalBL.TabIndex = 363;
            this.lblTotalBL.Text = "Total BL SALE";
            // 
            // txtTotalLPL
            // 
            this.txtTotalLPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalLPL.Location = new System.Drawing.Point(788, 619);
            this.txtTotalLPL.Name = "txtTotalLPL";
            this.txtTotalLPL.ReadOnly = true;
            this.txtTotalLPL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalLPL.Size = new System.Drawing.Size(122, 22);
            this.txtTotalLPL.TabIndex = 362;
            // 
            // txtTotalBL
            // 
            this.txtTotalBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalBL.Location = new System.Drawing.Point(566, 619);
            this.txtTotalBL.Name = "txtTotalBL";
            this.txtTotalBL.ReadOnly = true;
            this.txtTotalBL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalBL.Size = new System.Drawing.Size(110, 22);
            this.txtTotalBL.TabIndex = 361;
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(559, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsTo.TabIndex = 357;
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(397, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpBillsFrom.TabIndex = 356;
            this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 0, 0, 0, 0);
            this.dtpBillsFrom.Leave += new System.EventHandler(this.dtpBillsFrom_Leave);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.Black;
            this.lblBillsTo.Location = new System.Drawing.Point(517, 12);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(24, 16);
            this.lblBillsTo.TabIndex = 360;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Black;
            this.lblBillsFrom.Location = new System.Drawing.Point(346, 12);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(40, 16);
            this.lblBillsFrom.TabIndex = 359;
            this.lblBillsFrom.Text = "From";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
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
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDetail.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.Location = new System.Drawing.Point(7, 37);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1051, 576);
            this.dgvDetail.TabIndex = 358;
            // 
            // frmWrbStockAndSalesAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1064, 650);
            this.Controls.Add(this.lblTotalPurLPL);
            this.Controls.Add(this.lblTotalPurBL);
            this.Controls.Add(this.txTotalPurLPL);
            this.Controls.Add(this.txtTotalPurBL);
            this.Controls.Add(this.lblTotalLPLsale);
            this.Controls.Add(this.lblTotalBL);
            this.Controls.Add(this.txtTotalLPL);
            this.Controls.Add(this.txtTotalBL);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmWrbStockAndSalesAnalysis";
            this.Text = "Stock And Sales Analysis (WRB)";
            this.Load += new System.EventHandler(this.frmWrbStockAndSalesAnalysis_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTotalPurLPL;
        private System.Windows.Forms.Label lblTotalPurBL;
        private System.Windows.Forms.TextBox txTotalPurLPL;
        private System.Windows.Forms.TextBox txtTotalPurBL;
        private System.Windows.Forms.Label lblTotalLPLsale;
        private System.Windows.Forms.Label lblTotalBL;
        private System.Windows.Forms.TextBox txtTotalLPL;
        private System.Windows.Forms.TextBox txtTotalBL;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DataGridView dgvDetail;
    }
}
