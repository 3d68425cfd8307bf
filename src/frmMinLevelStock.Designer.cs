namespace DRATAVIO
{
    partial class frmMinLevelStock
    {
        /// <summary>
        /// The screen's own filters; the shared ones, the grid and the total are StockReportBase's.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMinLevelStock
            // 
            this.chbWithZero.Visible = false;
            this.Name = "frmMinLevelStock";
            this.Text = "Minimum Qty Level";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
