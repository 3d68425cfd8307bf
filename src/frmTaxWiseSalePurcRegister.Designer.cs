using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmTaxWiseSalePurcRegister
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTaxWiseSalePurcRegister
            // 
            this.Name = "frmTaxWiseSalePurcRegister";
            this.Text = "TAX WISE SALE/PURCHASE REGISTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
