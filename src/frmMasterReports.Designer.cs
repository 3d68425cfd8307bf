namespace DRATAVIO
{
    partial class frmMasterReports
    {
        private System.Windows.Forms.Label lblMaster;
        private System.Windows.Forms.ComboBox cbMaster;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.DataGridView dgvList;

        private void InitializeComponent()
        {
            this.lblMaster = new System.Windows.Forms.Label { Name = "lblMaster", Text = "Master", AutoSize = true, Location = new System.Drawing.Point(12, 15) };
            this.cbMaster = new System.Windows.Forms.ComboBox { Name = "cbMaster", DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
                Location = new System.Drawing.Point(80, 12), Size = new System.Drawing.Size(200, 24), TabIndex = 0 };
            this.lblFilter = new System.Windows.Forms.Label { Name = "lblFilter", Text = "Name Has", AutoSize = true, Location = new System.Drawing.Point(300, 15) };
            this.txtFilter = new System.Windows.Forms.TextBox { Name = "txtFilter", Location = new System.Drawing.Point(395, 12), Size = new System.Drawing.Size(220, 23), TabIndex = 1 };
            this.btnShow = new System.Windows.Forms.Button { Name = "btnShow", Text = "Show", Location = new System.Drawing.Point(630, 10), Size = new System.Drawing.Size(90, 27), TabIndex = 2 };
            this.lblCount = new System.Windows.Forms.Label { Name = "lblCount", Text = "", AutoSize = true, Location = new System.Drawing.Point(740, 15) };
            this.dgvList = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Location = new System.Drawing.Point(12, 48);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 25;
            this.dgvList.Size = new System.Drawing.Size(980, 480);
            this.dgvList.TabIndex = 3;
            // 
            // frmMasterReports
            // 
            this.ClientSize = new System.Drawing.Size(1004, 540);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblMaster, this.cbMaster, this.lblFilter, this.txtFilter, this.btnShow, this.lblCount, this.dgvList });
            this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.Name = "frmMasterReports";
            this.Text = "Master Report (All in One)";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
