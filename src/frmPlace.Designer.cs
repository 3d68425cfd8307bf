using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmPlace
    {
        private Label lblDistrict;
        private ComboBox cbDistrict;

        private void InitializeComponent()
        {
            this.lblDistrict = new Label();
            this.cbDistrict = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoSize = true;
            this.lblDistrict.Font = this.lblName.Font;
            this.lblDistrict.Location = new Point(8, 37);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Text = "DISTRICT";
            // 
            // cbDistrict
            // 
            this.cbDistrict.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDistrict.Font = this.txtName.Font;
            this.cbDistrict.Location = new Point(150, 34);
            this.cbDistrict.Name = "cbDistrict";
            this.cbDistrict.Size = new Size(360, 24);
            this.cbDistrict.TabIndex = 2;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblDistrict);
            this.pnlFields.Controls.Add(this.cbDistrict);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmPlace
            // 
            this.lblName.Text = "PLACE";
            this.lblForList.Text = "AVAILABLE PLACES";
            this.Name = "frmPlace";
            this.Text = "PLACE MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
