using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmUnit
    {
        private Label lblDescription;
        private TextBox txtDescription;

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = this.lblName.Font;
            this.lblDescription.Location = new Point(8, 37);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "GST UQC";
            // 
            // txtDescription
            // 
            this.txtDescription.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescription.Font = this.txtName.Font;
            this.txtDescription.Location = new Point(150, 34);
            this.txtDescription.MaxLength = 50;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(360, 23);
            this.txtDescription.TabIndex = 2;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblDescription);
            this.pnlFields.Controls.Add(this.txtDescription);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmUnit
            // 
            this.lblName.Text = "UNIT";
            this.lblForList.Text = "AVAILABLE UNITS";
            this.Name = "frmUnit";
            this.Text = "UNIT MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
