using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmImportProducts
    {
        private IContainer components = null;
        private Label lblFile;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnRead;
        private Button btnImport;
        private Label lblColumns;
        private DataGridView dgvPreview;
        private Label lblResult;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle dgvPreviewHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvPreviewRowsStyle = new DataGridViewCellStyle();
            this.lblFile = new Label();
            this.txtFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnRead = new Button();
            this.btnImport = new Button();
            this.lblColumns = new Label();
            this.dgvPreview = new DataGridView();
            this.lblResult = new Label();
            ((ISupportInitialize)(this.dgvPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFile.Location = new Point(8, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new Size(84, 16);
            this.lblFile.TabIndex = 0;
            this.lblFile.Text = "Excel File";
            // 
            // txtFile
            // 
            this.txtFile.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFile.ReadOnly = true;
            this.txtFile.Location = new Point(100, 8);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new Size(430, 23);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowse.Location = new Point(540, 7);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(90, 27);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnRead
            // 
            this.btnRead.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnRead.Location = new Point(640, 7);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new Size(90, 27);
            this.btnRead.TabIndex = 3;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnImport
            // 
            this.btnImport.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new Point(740, 7);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(110, 27);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumns.AutoSize = false;
            this.lblColumns.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColumns.Location = new Point(8, 42);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new Size(880, 32);
            this.lblColumns.TabIndex = 5;
            this.lblColumns.Text = "Headings";
            // 
            // dgvPreview
            // 
            this.dgvPreview.AllowUserToAddRows = false;
            this.dgvPreview.AllowUserToDeleteRows = false;
            this.dgvPreview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPreview.BackgroundColor = Color.WhiteSmoke;
            dgvPreviewHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvPreviewHeaderStyle.BackColor = Color.White;
            dgvPreviewHeaderStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgvPreviewHeaderStyle.ForeColor = SystemColors.Highlight;
            dgvPreviewHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPreview.ColumnHeadersDefaultCellStyle = dgvPreviewHeaderStyle;
            this.dgvPreview.ColumnHeadersHeight = 25;
            dgvPreviewRowsStyle.BackColor = Color.WhiteSmoke;
            dgvPreviewRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvPreviewRowsStyle.ForeColor = Color.Black;
            dgvPreviewRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvPreviewRowsStyle.SelectionForeColor = Color.Black;
            this.dgvPreview.RowsDefaultCellStyle = dgvPreviewRowsStyle;
            this.dgvPreview.RowHeadersWidth = 10;
            this.dgvPreview.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPreview.ReadOnly = true;
            this.dgvPreview.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPreview.Location = new Point(5, 78);
            this.dgvPreview.Name = "dgvPreview";
            this.dgvPreview.Size = new Size(880, 410);
            this.dgvPreview.TabIndex = 6;
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblResult.Location = new Point(8, 496);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new Size(4, 16);
            this.lblResult.TabIndex = 7;
            this.lblResult.Text = "";
            // 
            // frmImportProducts
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(890, 520);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.dgvPreview);
            this.Controls.Add(this.lblResult);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmImportProducts";
            this.Text = "IMPORT PRODUCTS FROM EXCEL";
            this.Load += new System.EventHandler(this.frmImportProducts_Load);
            ((ISupportInitialize)(this.dgvPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
