namespace DRATAVIO
{
    partial class frmGstGrWiseBooking
    {
        private System.Windows.Forms.Button btnExportToExcel;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnExportToExcel.Location = new System.Drawing.Point(775, 5);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(140, 26);
            this.btnExportToExcel.TabIndex = 5;
            this.btnExportToExcel.Text = "Export To Excel";
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            this.Controls.Add(this.btnExportToExcel);
            // 
            // frmGstGrWiseBooking
            // 
            this.Name = "frmGstGrWiseBooking";
            this.Text = "GST - GR WISE BOOKING";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
