using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmGrossProfitBillWise
    {
        private Label lblParty;
        private ComboBox cbParty;
        private Label lblTotalProfit;
        private TextBox txtTotalProfit;

        private void InitializeComponent()
        {
            this.lblParty = new Label();
            this.cbParty = new ComboBox();
            this.lblTotalProfit = new Label();
            this.txtTotalProfit = new TextBox();
            this.SuspendLayout();
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new Point(340, 10);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new Size(44, 16);
            this.lblParty.TabIndex = 4;
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParty.Location = new Point(392, 6);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new Size(300, 23);
            this.cbParty.TabIndex = 5;
            // 
            // lblTotalProfit
            // 
            this.lblTotalProfit.AutoSize = true;
            this.lblTotalProfit.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProfit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblTotalProfit.Location = new Point(600, 530);
            this.lblTotalProfit.Name = "lblTotalProfit";
            this.lblTotalProfit.Size = new Size(148, 16);
            this.lblTotalProfit.TabIndex = 6;
            this.lblTotalProfit.Text = "Total Gross Profit";
            // 
            // txtTotalProfit
            // 
            this.txtTotalProfit.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalProfit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTotalProfit.ReadOnly = true;
            this.txtTotalProfit.TextAlign = HorizontalAlignment.Right;
            this.txtTotalProfit.Location = new Point(760, 526);
            this.txtTotalProfit.Name = "txtTotalProfit";
            this.txtTotalProfit.Size = new Size(120, 23);
            this.txtTotalProfit.TabIndex = 7;
            // 
            // frmGrossProfitBillWise
            // 
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblTotalProfit);
            this.Controls.Add(this.txtTotalProfit);
            this.Name = "frmGrossProfitBillWise";
            this.Text = "GROSS PROFIT BILL WISE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
