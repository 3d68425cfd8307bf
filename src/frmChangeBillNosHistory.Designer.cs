using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmChangeBillNosHistory
    {

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmChangeBillNosHistory
            // 
            this.Name = "frmChangeBillNosHistory";
            this.Text = "BILL CHANGE RECORDS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
