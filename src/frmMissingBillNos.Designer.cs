using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmMissingBillNos
    {
        private Label lblType;
        private ComboBox cbType;

        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new Point(8, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(52, 16);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Series";
            // 
            // cbType
            // 
            this.cbType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(70, 6);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(220, 23);
            this.cbType.TabIndex = 5;
            // 
            // frmMissingBillNos
            // 
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Name = "frmMissingBillNos";
            this.Text = "MISSING BILL NOS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
