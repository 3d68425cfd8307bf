using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmPhoneDirectory
    {
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblMobile;
        private TextBox txtMobile;

        private void InitializeComponent()
        {
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = this.lblName.Font;
            this.lblPhone.Location = new Point(8, 37);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "PHONE";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = BorderStyle.FixedSingle;
            this.txtPhone.Font = this.txtName.Font;
            this.txtPhone.Location = new Point(150, 34);
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(160, 23);
            this.txtPhone.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = this.lblName.Font;
            this.lblMobile.Location = new Point(330, 37);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "MOBILE";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile.Font = this.txtName.Font;
            this.txtMobile.Location = new Point(420, 34);
            this.txtMobile.MaxLength = 50;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(160, 23);
            this.txtMobile.TabIndex = 3;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblPhone);
            this.pnlFields.Controls.Add(this.txtPhone);
            this.pnlFields.Controls.Add(this.lblMobile);
            this.pnlFields.Controls.Add(this.txtMobile);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmPhoneDirectory
            // 
            this.lblName.Text = "NAME";
            this.lblForList.Text = "PHONE DIRECTORY";
            this.Name = "frmPhoneDirectory";
            this.Text = "PHONE DIRECTORY";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
