namespace DRATAVIO
{
    partial class frmReOrderLevelReport
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmReOrderLevelReport
            // 
            this.chbWithZero.Visible = false;
            this.Name = "frmReOrderLevelReport";
            this.Text = "ReOrder Report";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
