using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmLogBook
    {
        private Label lblUser;
        private ComboBox cbUser;
        private Label lblType;
        private ComboBox cbType;

        private void InitializeComponent()
        {
            this.lblUser = new Label();
            this.cbUser = new ComboBox();
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.Location = new Point(340, 10);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new Size(36, 16);
            this.lblUser.TabIndex = 4;
            this.lblUser.Text = "User";
            // 
            // cbUser
            // 
            this.cbUser.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUser.Location = new Point(385, 6);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new Size(150, 23);
            this.cbUser.TabIndex = 5;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new Point(545, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(36, 16);
            this.lblType.TabIndex = 6;
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Location = new Point(592, 6);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(220, 23);
            this.cbType.TabIndex = 7;
            // 
            // frmLogBook
            // 
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Name = "frmLogBook";
            this.Text = "LOG REGISTER";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
