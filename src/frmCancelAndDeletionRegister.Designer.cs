using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmCancelAndDeletionRegister
    {
        private Button btnExportToExcel;

        private void InitializeComponent()
        {
            this.btnExportToExcel = new Button();
            this.SuspendLayout();
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnExportToExcel.Location = new Point(340, 5);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new Size(150, 27);
            this.btnExportToExcel.TabIndex = 4;
            this.btnExportToExcel.Text = "Export to Excel";
            this.btnExportToExcel.UseVisualStyleBackColor = true;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // frmCancelAndDeletionRegister
            // 
            this.Controls.Add(this.btnExportToExcel);
            this.Name = "frmCancelAndDeletionRegister";
            this.Text = "CANCELLED AND DELETED INVOICES";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
