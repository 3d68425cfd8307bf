using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmDistt
    {
        private Label lblState;
        private ComboBox cbState;

        private void InitializeComponent()
        {
            this.lblState = new Label();
            this.cbState = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = this.lblName.Font;
            this.lblState.Location = new Point(8, 37);
            this.lblState.Name = "lblState";
            this.lblState.Text = "STATE";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbState.Font = this.txtName.Font;
            this.cbState.Location = new Point(150, 34);
            this.cbState.Name = "cbState";
            this.cbState.Size = new Size(360, 24);
            this.cbState.TabIndex = 2;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblState);
            this.pnlFields.Controls.Add(this.cbState);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmDistt
            // 
            this.lblName.Text = "DISTRICT";
            this.lblForList.Text = "AVAILABLE DISTRICTS";
            this.Name = "frmDistt";
            this.Text = "DISTRICT MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
