using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmDeleteHistory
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
            this.lblType.Location = new Point(340, 10);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(60, 16);
            this.lblType.TabIndex = 4;
            this.lblType.Text = "Records";
            // 
            // cbType
            // 
            this.cbType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "Deleted Bills",
            "Removed Products"});
            this.cbType.Location = new Point(415, 6);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(200, 23);
            this.cbType.TabIndex = 5;
            // 
            // frmDeleteHistory
            // 
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Name = "frmDeleteHistory";
            this.Text = "DELETE RECORDS";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
