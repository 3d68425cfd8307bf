using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmState
    {
        private Label lblCountry;
        private ComboBox cbCountry;
        private Label lblStateNo;
        private TextBox txtStateNo;

        private void InitializeComponent()
        {
            this.lblCountry = new Label();
            this.cbCountry = new ComboBox();
            this.lblStateNo = new Label();
            this.txtStateNo = new TextBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Font = this.lblName.Font;
            this.lblCountry.Location = new Point(8, 37);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "COUNTRY";
            // 
            // cbCountry
            // 
            this.cbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCountry.Font = this.txtName.Font;
            this.cbCountry.Location = new Point(150, 34);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new Size(360, 24);
            this.cbCountry.TabIndex = 2;
            // 
            // lblStateNo
            // 
            this.lblStateNo.AutoSize = true;
            this.lblStateNo.Font = this.lblName.Font;
            this.lblStateNo.Location = new Point(8, 66);
            this.lblStateNo.Name = "lblStateNo";
            this.lblStateNo.Text = "GST STATE NO.";
            // 
            // txtStateNo
            // 
            this.txtStateNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtStateNo.Font = this.txtName.Font;
            this.txtStateNo.Location = new Point(150, 63);
            this.txtStateNo.MaxLength = 2;
            this.txtStateNo.Name = "txtStateNo";
            this.txtStateNo.Size = new Size(60, 23);
            this.txtStateNo.TabIndex = 3;
            this.txtStateNo.TextAlign = HorizontalAlignment.Right;
            this.txtStateNo.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblCountry);
            this.pnlFields.Controls.Add(this.cbCountry);
            this.pnlFields.Controls.Add(this.lblStateNo);
            this.pnlFields.Controls.Add(this.txtStateNo);
            this.pnlFields.Size = new Size(731, 95);
            // 
            // frmState
            // 
            this.lblName.Text = "STATE";
            this.lblForList.Text = "AVAILABLE STATES";
            this.Name = "frmState";
            this.Text = "STATE MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
