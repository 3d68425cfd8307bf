using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmGstSalesWithoutHsn
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmGstSalesWithoutHsn
            // 
            this.Name = "frmGstSalesWithoutHsn";
            this.Text = "SALES/PURCHASE WITHOUT HSN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
