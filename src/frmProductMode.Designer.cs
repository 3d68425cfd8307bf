using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmProductMode
    {
        private Label lblDivision;
        private ComboBox cbDivision;

        private void InitializeComponent()
        {
            this.lblDivision = new Label();
            this.cbDivision = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDivision
            // 
            this.lblDivision.AutoSize = true;
            this.lblDivision.Font = this.lblName.Font;
            this.lblDivision.Location = new Point(8, 37);
            this.lblDivision.Name = "lblDivision";
            this.lblDivision.Text = "DIVISION";
            // 
            // cbDivision
            // 
            this.cbDivision.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDivision.Font = this.txtName.Font;
            this.cbDivision.Location = new Point(150, 34);
            this.cbDivision.Name = "cbDivision";
            this.cbDivision.Size = new Size(360, 24);
            this.cbDivision.TabIndex = 2;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblDivision);
            this.pnlFields.Controls.Add(this.cbDivision);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmProductMode
            // 
            this.lblName.Text = "PRODUCT MODE";
            this.lblForList.Text = "AVAILABLE PRODUCT MODES";
            this.Name = "frmProductMode";
            this.Text = "PRODUCT MODE MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
