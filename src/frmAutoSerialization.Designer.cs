using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmAutoSerialization
    {
        private IContainer components = null;
        private Label lblVoucherType;
        private ComboBox cbVoucherType;
        private Button btnProceed;
        private DataGridView dgvList;
        private Label lblNote;
        private DataGridViewTextBoxColumn DcSr;
        private DataGridViewTextBoxColumn DcDate;
        private DataGridViewTextBoxColumn DcOldNo;
        private DataGridViewTextBoxColumn DcNewNo;
        private DataGridViewTextBoxColumn DcSno;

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
            DataGridViewCellStyle dgvListHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListRowsStyle = new DataGridViewCellStyle();
            this.lblVoucherType = new Label();
            this.cbVoucherType = new ComboBox();
            this.btnProceed = new Button();
            this.dgvList = new DataGridView();
            this.lblNote = new Label();
            this.DcSr = new DataGridViewTextBoxColumn();
            this.DcDate = new DataGridViewTextBoxColumn();
            this.DcOldNo = new DataGridViewTextBoxColumn();
            this.DcNewNo = new DataGridViewTextBoxColumn();
            this.DcSno = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.AutoSize = true;
            this.lblVoucherType.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVoucherType.Location = new Point(8, 12);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Size = new Size(100, 16);
            this.lblVoucherType.TabIndex = 0;
            this.lblVoucherType.Text = "Voucher Type";
            // 
            // cbVoucherType
            // 
            this.cbVoucherType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbVoucherType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVoucherType.Items.AddRange(new object[] {
            "Receipt",
            "Receipt (Other)",
            "Payment",
            "Contra",
            "Journal",
            "Debit Note",
            "Credit Note"});
            this.cbVoucherType.Location = new Point(120, 8);
            this.cbVoucherType.Name = "cbVoucherType";
            this.cbVoucherType.Size = new Size(220, 23);
            this.cbVoucherType.TabIndex = 1;
            this.cbVoucherType.SelectedIndexChanged += new System.EventHandler(this.cbVoucherType_SelectedIndexChanged);
            // 
            // btnProceed
            // 
            this.btnProceed.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnProceed.Location = new Point(360, 6);
            this.btnProceed.Name = "btnProceed";
            this.btnProceed.Size = new Size(120, 27);
            this.btnProceed.TabIndex = 2;
            this.btnProceed.Text = "Renumber";
            this.btnProceed.UseVisualStyleBackColor = true;
            this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvList.BackgroundColor = Color.WhiteSmoke;
            dgvListHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvListHeaderStyle.BackColor = Color.White;
            dgvListHeaderStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgvListHeaderStyle.ForeColor = SystemColors.Highlight;
            dgvListHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dgvListHeaderStyle;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Columns.AddRange(new DataGridViewColumn[] {
            this.DcSr,
            this.DcDate,
            this.DcOldNo,
            this.DcNewNo,
            this.DcSno});
            dgvListRowsStyle.BackColor = Color.WhiteSmoke;
            dgvListRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvListRowsStyle.ForeColor = Color.Black;
            dgvListRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvListRowsStyle.SelectionForeColor = Color.Black;
            this.dgvList.RowsDefaultCellStyle = dgvListRowsStyle;
            this.dgvList.RowHeadersWidth = 10;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ReadOnly = true;
            this.dgvList.Location = new Point(5, 42);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new Size(620, 430);
            this.dgvList.TabIndex = 3;
            // 
            // DcSr
            // 
            this.DcSr.HeaderText = "Sr";
            this.DcSr.Name = "DcSr";
            this.DcSr.Width = 50;
            // 
            // DcDate
            // 
            this.DcDate.HeaderText = "Date";
            this.DcDate.Name = "DcDate";
            this.DcDate.Width = 110;
            // 
            // DcOldNo
            // 
            this.DcOldNo.HeaderText = "Present No";
            this.DcOldNo.Name = "DcOldNo";
            this.DcOldNo.Width = 190;
            // 
            // DcNewNo
            // 
            this.DcNewNo.HeaderText = "New No";
            this.DcNewNo.Name = "DcNewNo";
            this.DcNewNo.Width = 190;
            // 
            // DcSno
            // 
            this.DcSno.HeaderText = "Serial";
            this.DcSno.Name = "DcSno";
            this.DcSno.Visible = false;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblNote.Location = new Point(8, 480);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(668, 16);
            this.lblNote.TabIndex = 4;
            this.lblNote.Text = "Vouchers of the year in date order get the series numbers from its starting number.";
            // 
            // frmAutoSerialization
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(630, 505);
            this.Controls.Add(this.lblVoucherType);
            this.Controls.Add(this.cbVoucherType);
            this.Controls.Add(this.btnProceed);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblNote);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmAutoSerialization";
            this.Text = "VOUCHER SERIALIZATION";
            this.Load += new System.EventHandler(this.frmAutoSerialization_Load);
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
