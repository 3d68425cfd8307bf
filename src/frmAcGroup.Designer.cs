using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmAcGroup
    {
        private Label lblUnderGroup;
        private ComboBox cbUnderGroup;

        private void InitializeComponent()
        {
            this.lblUnderGroup = new Label();
            this.cbUnderGroup = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUnderGroup
            // 
            this.lblUnderGroup.AutoSize = true;
            this.lblUnderGroup.Font = this.lblName.Font;
            this.lblUnderGroup.Location = new Point(8, 37);
            this.lblUnderGroup.Name = "lblUnderGroup";
            this.lblUnderGroup.Text = "UNDER GROUP";
            // 
            // cbUnderGroup
            // 
            this.cbUnderGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUnderGroup.Font = this.txtName.Font;
            this.cbUnderGroup.Location = new Point(150, 34);
            this.cbUnderGroup.Name = "cbUnderGroup";
            this.cbUnderGroup.Size = new Size(360, 24);
            this.cbUnderGroup.TabIndex = 2;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblUnderGroup);
            this.pnlFields.Controls.Add(this.cbUnderGroup);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmAcGroup
            // 
            this.lblName.Text = "GROUP NAME";
            this.lblForList.Text = "AVAILABLE ACCOUNT GROUPS";
            this.Name = "frmAcGroup";
            this.Text = "ACCOUNT GROUP MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
