namespace DRATAVIO
{
    partial class frmCategoryProductBillWiseSaleReport
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblType.Visible = false;
            this.cbType.Visible = false;
            this.lblParty.Visible = false;
            this.cbParty.Visible = false;
            this.lblFilter.Text = "Category";
            this.Name = "frmCategoryProductBillWiseSaleReport";
            this.Text = "Category/Product/Bill Wise Sale";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
