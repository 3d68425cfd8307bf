namespace DRATAVIO
{
    partial class frmStockInHandWithPurDate
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmStockInHandWithPurDate
            // 
            this.chbWithZero.Visible = false;
            this.Name = "frmStockInHandWithPurDate";
            this.Text = "Stock In Hand (With Purchase Date)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
