namespace DRATAVIO
{
    partial class frmStockInHandScrap
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmStockInHandScrap
            // 
            this.Name = "frmStockInHandScrap";
            this.Text = "Stock In Hand (Scrap)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
