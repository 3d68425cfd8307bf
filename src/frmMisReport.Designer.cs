using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmMisReport
    {
        private IContainer components = null;
        protected Label lblFrom;
        protected DateTimePicker dtpFrom;
        protected Label lblTo;
        protected DateTimePicker dtpTo;
        protected Button btnShow;
        protected DataGridView dgvList;
        protected Label lblCount;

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
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.lblFrom = new Label();
            this.dtpFrom = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpTo = new DateTimePicker();
            this.btnShow = new Button();
            this.dgvList = new DataGridView();
            this.lblCount = new Label();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new Point(8, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(46, 16);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(62, 6);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(110, 23);
            this.dtpFrom.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new Point(182, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(25, 16);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(214, 6);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(110, 23);
            this.dtpTo.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnShow.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(862, 5);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(90, 27);
            this.btnShow.TabIndex = 20;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.BackgroundColor = Color.WhiteSmoke;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.BackColor = Color.White;
            columnHeadersStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.Highlight;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgvList.ColumnHeadersHeight = 25;
            rowsStyle.BackColor = Color.WhiteSmoke;
            rowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowsStyle.ForeColor = Color.Black;
            rowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            rowsStyle.SelectionForeColor = Color.Black;
            this.dgvList.RowsDefaultCellStyle = rowsStyle;
            this.dgvList.Location = new Point(5, 70);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 10;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new Size(950, 452);
            this.dgvList.TabIndex = 21;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new Point(8, 530);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(80, 14);
            this.lblCount.TabIndex = 22;
            this.lblCount.Text = "Records : 0";
            // 
            // frmMisReport
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(960, 552);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblCount);
            this.MaximizeBox = false;
            this.Name = "frmMisReport";
            this.StartPosition = FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.frmMisReport_Load);
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
