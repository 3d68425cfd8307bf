namespace DRATAVIO
{
    partial class frmTptRegisterBase
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lblBillsFrom;
        protected System.Windows.Forms.DateTimePicker dtpBillsFrom;
        protected System.Windows.Forms.Label lblBillsTo;
        protected System.Windows.Forms.DateTimePicker dtpBillsTo;
        protected System.Windows.Forms.Label lblFilter;
        protected System.Windows.Forms.ComboBox cbFilter;
        protected System.Windows.Forms.DataGridView dgvDetail;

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
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblFilter = new System.Windows.Forms.Label();
            this.cbFilter = new System.Windows.Forms.ComboBox();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.Location = new System.Drawing.Point(8, 10);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From Date";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(90, 6);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 1;
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.Location = new System.Drawing.Point(215, 10);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To Date";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(280, 6);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 2;
            this.dtpBillsTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsTo_KeyDown);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFilter.Location = new System.Drawing.Point(410, 10);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Party";
            // 
            // cbFilter
            // 
            this.cbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilter.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.cbFilter.Location = new System.Drawing.Point(480, 6);
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Size = new System.Drawing.Size(280, 24);
            this.cbFilter.TabIndex = 3;
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDetail.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Location = new System.Drawing.Point(4, 38);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.RowHeadersWidth = 10;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Size = new System.Drawing.Size(1072, 495);
            this.dgvDetail.TabIndex = 4;
            // 
            // frmTptRegisterBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(1081, 537);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cbFilter);
            this.Controls.Add(this.dgvDetail);
            this.Name = "frmTptRegisterBase";
            this.Load += new System.EventHandler(this.frmTptRegisterBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
