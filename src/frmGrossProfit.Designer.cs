namespace DRATAVIO
{
    partial class frmGrossProfit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGrossProfit));
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.chbSummary = new System.Windows.Forms.CheckBox();
            this.lblTotalLPLsale = new System.Windows.Forms.Label();
            this.lblTotalBL = new System.Windows.Forms.Label();
            this.txtTotalLPL = new System.Windows.Forms.TextBox();
            this.txtTotalBL = new System.Windows.Forms.TextBox();
            this.chbSelectAll = new System.Windows.Forms.CheckBox();
            this.chlCompany = new System.Windows.Forms.CheckedListBox();
            this.chbAddTaxInSaleRate = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.Location = new System.Drawing.Point(596, 9);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(24, 16);
            this.lblBillsTo.TabIndex = 4;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.Location = new System.Drawing.Point(443, 9);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(40, 16);
            this.lblBillsFrom.TabIndex = 2;
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(625, 7);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(109, 23);
            this.dtpBillsTo.TabIndex = 5;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            this.dtpBillsTo.Leave += new System.EventHandler(this.dtpBillsTo_Leave);
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(488, 6);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(101, 23);
            this.dtpBillsFrom.TabIndex = 3;
            this.dtpBillsFrom.Value = new System.DateTime(2013, 4, 1, 10, 52, 0, 0);
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            this.dtpBillsFrom.Leave += new System.EventHandler(this.dtpBillsFrom_Leave);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.GridColor = System.Drawing.SystemColors.Control;
            this.dgvDetail.Location = new System.Drawing.Point(9, 38);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1018, 545);
            this.dgvDetail.TabIndex = 7;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(814, 592);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(84, 16);
            this.lblTotal.TabIndex = 12;
            this.lblTotal.Text = "Total Profit";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(901, 589);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotal.Size = new System.Drawing.Size(126, 22);
            this.txtTotal.TabIndex = 13;
            // 
            // chbSummary
            // 
            this.chbSummary.AutoSize = true;
            this.chbSummary.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSummary.Location = new System.Drawing.Point(751, 7);
            this.chbSummary.Name = "chbSummary";
            this.chbSummary.Size = new System.Drawing.Size(100, 22);
            this.chbSummary.TabIndex = 6;
            this.chbSummary.Text = "Summary";
            this.chbSummary.UseVisualStyleBackColor = true;
            this.chbSummary.CheckedChanged += new System.EventHandler(this.chbSummary_CheckedChanged);
            this.chbSummary.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbSummary_KeyPress);
            // 
            // lblTotalLPLsale
            // 
            this.lblTotalLPLsale.AutoSize = true;
            this.lblTotalLPLsale.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalLPLsale.Location = new System.Drawing.Point(228, 592);
            this.lblTotalLPLsale.Name = "lblTotalLPLsale";
            this.lblTotalLPLsale.Size = new System.Drawing.Size(106, 16);
            this.lblTotalLPLsale.TabIndex = 10;
            this.lblTotalLPLsale.Text = "Total LPL SALE";
            // 
            // lblTotalBL
            // 
            this.lblTotalBL.AutoSize = true;
            this.lblTotalBL.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalBL.Location = new System.Drawing.Point(6, 592);
            this.lblTotalBL.Name = "lblTotalBL";
            this.lblTotalBL.Size = new System.Drawing.Size(99, 16);
            this.lblTotalBL.TabIndex = 8;
            this.lblTotalBL.Text = "Total BL SALE";
            // 
            // txtTotalLPL
            // 
            this.txtTotalLPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalLPL.Location = new System.Drawing.Point(334, 589);
            this.txtTotalLPL.Name = "txtTotalLPL";
            this.txtTotalLPL.ReadOnly = true;
            this.txtTotalLPL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalLPL.Size = new System.Drawing.Size(122, 22);
            this.txtTotalLPL.TabIndex = 11;
            // 
            // txtTotalBL
            // 
            this.txtTotalBL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalBL.Location = new System.Drawing.Point(112, 589);
            this.txtTotalBL.Name = "txtTotalBL";
            this.txtTotalBL.ReadOnly = true;
            this.txtTotalBL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalBL.Size = new System.Drawing.Size(110, 22);
            this.txtTotalBL.TabIndex = 9;
            // 
            // chbSelectAll
            // 
            this.chbSelectAll.AutoSize = true;
            this.chbSelectAll.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSelectAll.ForeColor = System.Drawing.Color.Black;
            this.chbSelectAll.Location = new System.Drawing.Point(59, 7);
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Size = new System.Drawing.Size(132, 20);
            this.chbSelectAll.TabIndex = 0;
            this.chbSelectAll.Text = "Select All Group";
            this.chbSelectAll.UseVisualStyleBackColor = true;
            this.chbSelectAll.CheckedChanged += new System.EventHandler(this.chbSelectAll_CheckedChanged);
            this.chbSelectAll.Enter += new System.EventHandler(this.chbSelectAll_Enter);
            this.chbSelectAll.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbSelectAll_KeyPress);
            this.chbSelectAll.Leave += new System.EventHandler(this.chbSelectAll_Leave);
            // 
            // chlCompany
            // 
            this.chlCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chlCompany.FormattingEnabled = true;
            this.chlCompany.Location = new System.Drawing.Point(192, 6);
            this.chlCompany.Name = "chlCompany";
            this.chlCompany.Size = new System.Drawing.Size(237, 22);
            this.chlCompany.TabIndex = 1;
            this.chlCompany.ThreeDCheckBoxes = true;
            this.chlCompany.Enter += new System.EventHandler(this.chlCompany_Enter);
            this.chlCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chlCompany_KeyPress);
            this.chlCompany.Leave += new System.EventHandler(this.chlCompany_Leave);
            // 
            // chbAddTaxInSaleRate
            // 
            this.chbAddTaxInSaleRate.AutoSize = true;
            this.chbAddTaxInSaleRate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbAddTaxInSaleRate.Location = new System.Drawing.Point(857, 7);
            this.chbAddTaxInSaleRate.Name = "chbAddTaxInSaleRate";
            this.chbAddTaxInSaleRate.Size = new System.Drawing.Size(179, 22);
            this.chbAddTaxInSaleRate.TabIndex = 14;
            this.chbAddTaxInSaleRate.Text = "Add Tax In Sale Rate";
            this.chbAddTaxInSaleRate.UseVisualStyleBackColor = true;
            // 
            // frmGrossProfit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1036, 622);
            this.Controls.Add(this.chbAddTaxInSaleRate);
            this.Controls.Add(this.chbSelectAll);
            this.Controls.Add(this.chlCompany);
            this.Controls.Add(this.lblTotalLPLsale);
            this.Controls.Add(this.lblTotalBL);
            this.Controls.Add(this.txtTotalLPL);
            this.Controls.Add(this.txtTotalBL);
            this.Controls.Add(this.chbSummary);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.dgvDetail);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmGrossProfit";
            this.Text = "Gross Profit";
            this.Load += new System.EventHandler(this.frmGrossProfit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.CheckBox chbSummary;
        private System.Windows.Forms.Label lblTotalLPLsale;
        private System.Windows.Forms.Label lblTotalBL;
        private System.Windows.Forms.TextBox txtTotalLPL;
        private System.Windows.Forms.TextBox txtTotalBL;
        private System.Windows.Forms.CheckBox chbSelectAll;
        private System.Windows.Forms.CheckedListBox chlCompany;
        private System.Windows.Forms.CheckBox chbAddTaxInSaleRate;
    }
}
