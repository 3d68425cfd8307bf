namespace DRATAVIO
{
    partial class frmStockAndSalesAnalysis
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmStockAndSalesAnalysis
            // 
            this.Name = "frmStockAndSalesAnalysis";
            this.Text = "Stock And Sales Analysis";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
