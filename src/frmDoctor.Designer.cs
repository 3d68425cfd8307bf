using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmDoctor
    {
        private Label lblAddress;
        private TextBox txtAddress;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label lblRegNo;
        private TextBox txtRegNo;

        private void InitializeComponent()
        {
            this.lblAddress = new Label();
            this.txtAddress = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblRegNo = new Label();
            this.txtRegNo = new TextBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = this.lblName.Font;
            this.lblAddress.Location = new Point(8, 37);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "ADDRESS";
            // 
            // txtAddress
            // 
            this.txtAddress.BorderStyle = BorderStyle.FixedSingle;
            this.txtAddress.Font = this.txtName.Font;
            this.txtAddress.Location = new Point(150, 34);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new Size(570, 23);
            this.txtAddress.TabIndex = 2;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = this.lblName.Font;
            this.lblMobile.Location = new Point(8, 66);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "MOBILE";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile.Font = this.txtName.Font;
            this.txtMobile.Location = new Point(150, 63);
            this.txtMobile.MaxLength = 10;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(160, 23);
            this.txtMobile.TabIndex = 3;
            this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblRegNo
            // 
            this.lblRegNo.AutoSize = true;
            this.lblRegNo.Font = this.lblName.Font;
            this.lblRegNo.Location = new Point(330, 66);
            this.lblRegNo.Name = "lblRegNo";
            this.lblRegNo.Text = "REG. NO.";
            // 
            // txtRegNo
            // 
            this.txtRegNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtRegNo.Font = this.txtName.Font;
            this.txtRegNo.Location = new Point(420, 63);
            this.txtRegNo.MaxLength = 20;
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new Size(300, 23);
            this.txtRegNo.TabIndex = 4;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblAddress);
            this.pnlFields.Controls.Add(this.txtAddress);
            this.pnlFields.Controls.Add(this.lblMobile);
            this.pnlFields.Controls.Add(this.txtMobile);
            this.pnlFields.Controls.Add(this.lblRegNo);
            this.pnlFields.Controls.Add(this.txtRegNo);
            this.pnlFields.Size = new Size(731, 95);
            // 
            // frmDoctor
            // 
            this.lblName.Text = "DOCTOR";
            this.lblForList.Text = "AVAILABLE DOCTORS";
            this.Name = "frmDoctor";
            this.Text = "DOCTOR MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
