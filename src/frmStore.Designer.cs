using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmStore
    {
        private Label lblStoreType;
        private ComboBox cbStoreType;
        private Label lblRetailer;
        private ComboBox cbRetailer;

        private void InitializeComponent()
        {
            this.lblStoreType = new Label();
            this.cbStoreType = new ComboBox();
            this.lblRetailer = new Label();
            this.cbRetailer = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStoreType
            // 
            this.lblStoreType.AutoSize = true;
            this.lblStoreType.Font = this.lblName.Font;
            this.lblStoreType.Location = new Point(8, 37);
            this.lblStoreType.Name = "lblStoreType";
            this.lblStoreType.Text = "STORE TYPE";
            // 
            // cbStoreType
            // 
            this.cbStoreType.Font = this.txtName.Font;
            this.cbStoreType.Items.AddRange(new object[] { "Godown", "Counter" });
            this.cbStoreType.Location = new Point(150, 34);
            this.cbStoreType.MaxLength = 20;
            this.cbStoreType.Name = "cbStoreType";
            this.cbStoreType.Size = new Size(160, 24);
            this.cbStoreType.TabIndex = 2;
            // 
            // lblRetailer
            // 
            this.lblRetailer.AutoSize = true;
            this.lblRetailer.Font = this.lblName.Font;
            this.lblRetailer.Location = new Point(330, 37);
            this.lblRetailer.Name = "lblRetailer";
            this.lblRetailer.Text = "RETAILER (Y/N)";
            // 
            // cbRetailer
            // 
            this.cbRetailer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRetailer.Font = this.txtName.Font;
            this.cbRetailer.Items.AddRange(new object[] { "N", "Y" });
            this.cbRetailer.Location = new Point(460, 34);
            this.cbRetailer.Name = "cbRetailer";
            this.cbRetailer.Size = new Size(50, 24);
            this.cbRetailer.TabIndex = 3;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblStoreType);
            this.pnlFields.Controls.Add(this.cbStoreType);
            this.pnlFields.Controls.Add(this.lblRetailer);
            this.pnlFields.Controls.Add(this.cbRetailer);
            this.pnlFields.Size = new Size(731, 66);
            // 
            // frmStore
            // 
            this.lblName.Text = "STORE";
            this.lblForList.Text = "AVAILABLE STORES";
            this.Name = "frmStore";
            this.Text = "STORE MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
