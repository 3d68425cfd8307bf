using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmTaxExcise
    {
        private Label lblExcisePer;
        private TextBox txtExcisePer;
        private Label lblTaxPer;
        private TextBox txtTaxPer;
        private Label lblExciseLedger;
        private ComboBox cbExciseLedger;
        private Label lblCessLedger;
        private ComboBox cbCessLedger;
        private Label lblHECessLedger;
        private ComboBox cbHECessLedger;

        private void InitializeComponent()
        {
            this.lblExcisePer = new Label();
            this.txtExcisePer = new TextBox();
            this.lblTaxPer = new Label();
            this.txtTaxPer = new TextBox();
            this.lblExciseLedger = new Label();
            this.cbExciseLedger = new ComboBox();
            this.lblCessLedger = new Label();
            this.cbCessLedger = new ComboBox();
            this.lblHECessLedger = new Label();
            this.cbHECessLedger = new ComboBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExcisePer
            // 
            this.lblExcisePer.AutoSize = true;
            this.lblExcisePer.Font = this.lblName.Font;
            this.lblExcisePer.Location = new Point(8, 37);
            this.lblExcisePer.Name = "lblExcisePer";
            this.lblExcisePer.Text = "EXCISE %";
            // 
            // txtExcisePer
            // 
            this.txtExcisePer.BorderStyle = BorderStyle.FixedSingle;
            this.txtExcisePer.Font = this.txtName.Font;
            this.txtExcisePer.Location = new Point(150, 34);
            this.txtExcisePer.MaxLength = 6;
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Size = new Size(100, 23);
            this.txtExcisePer.TabIndex = 2;
            this.txtExcisePer.TextAlign = HorizontalAlignment.Right;
            this.txtExcisePer.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            this.txtExcisePer.Leave += new System.EventHandler(this.txtExcisePer_Leave);
            // 
            // lblTaxPer
            // 
            this.lblTaxPer.AutoSize = true;
            this.lblTaxPer.Font = this.lblName.Font;
            this.lblTaxPer.Location = new Point(330, 37);
            this.lblTaxPer.Name = "lblTaxPer";
            this.lblTaxPer.Text = "RATE ON BILL %";
            // 
            // txtTaxPer
            // 
            this.txtTaxPer.BorderStyle = BorderStyle.FixedSingle;
            this.txtTaxPer.Font = this.txtName.Font;
            this.txtTaxPer.Location = new Point(460, 34);
            this.txtTaxPer.MaxLength = 6;
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Size = new Size(100, 23);
            this.txtTaxPer.TabIndex = 3;
            this.txtTaxPer.TextAlign = HorizontalAlignment.Right;
            this.txtTaxPer.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblExciseLedger
            // 
            this.lblExciseLedger.AutoSize = true;
            this.lblExciseLedger.Font = this.lblName.Font;
            this.lblExciseLedger.Location = new Point(8, 66);
            this.lblExciseLedger.Name = "lblExciseLedger";
            this.lblExciseLedger.Text = "EXCISE LEDGER";
            // 
            // cbExciseLedger
            // 
            this.cbExciseLedger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExciseLedger.Font = this.txtName.Font;
            this.cbExciseLedger.Location = new Point(150, 63);
            this.cbExciseLedger.Name = "cbExciseLedger";
            this.cbExciseLedger.Size = new Size(360, 24);
            this.cbExciseLedger.TabIndex = 4;
            // 
            // lblCessLedger
            // 
            this.lblCessLedger.AutoSize = true;
            this.lblCessLedger.Font = this.lblName.Font;
            this.lblCessLedger.Location = new Point(8, 95);
            this.lblCessLedger.Name = "lblCessLedger";
            this.lblCessLedger.Text = "CESS LEDGER";
            // 
            // cbCessLedger
            // 
            this.cbCessLedger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCessLedger.Font = this.txtName.Font;
            this.cbCessLedger.Location = new Point(150, 92);
            this.cbCessLedger.Name = "cbCessLedger";
            this.cbCessLedger.Size = new Size(360, 24);
            this.cbCessLedger.TabIndex = 5;
            // 
            // lblHECessLedger
            // 
            this.lblHECessLedger.AutoSize = true;
            this.lblHECessLedger.Font = this.lblName.Font;
            this.lblHECessLedger.Location = new Point(8, 124);
            this.lblHECessLedger.Name = "lblHECessLedger";
            this.lblHECessLedger.Text = "HE CESS LEDGER";
            // 
            // cbHECessLedger
            // 
            this.cbHECessLedger.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHECessLedger.Font = this.txtName.Font;
            this.cbHECessLedger.Location = new Point(150, 121);
            this.cbHECessLedger.Name = "cbHECessLedger";
            this.cbHECessLedger.Size = new Size(360, 24);
            this.cbHECessLedger.TabIndex = 6;
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblExcisePer);
            this.pnlFields.Controls.Add(this.txtExcisePer);
            this.pnlFields.Controls.Add(this.lblTaxPer);
            this.pnlFields.Controls.Add(this.txtTaxPer);
            this.pnlFields.Controls.Add(this.lblExciseLedger);
            this.pnlFields.Controls.Add(this.cbExciseLedger);
            this.pnlFields.Controls.Add(this.lblCessLedger);
            this.pnlFields.Controls.Add(this.cbCessLedger);
            this.pnlFields.Controls.Add(this.lblHECessLedger);
            this.pnlFields.Controls.Add(this.cbHECessLedger);
            this.pnlFields.Size = new Size(731, 153);
            // 
            // frmTaxExcise
            // 
            this.ClientSize = new Size(731, 560);
            this.lblName.Text = "EXCISE NAME";
            this.lblForList.Text = "AVAILABLE EXCISE HEADS";
            this.Name = "frmTaxExcise";
            this.Text = "EXCISE MASTER";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
