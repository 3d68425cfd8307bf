using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmOrderPendingClearance
    {
        private IContainer components = null;
        private Label lblType;
        private ComboBox cbType;
        private Label lblParty;
        private ComboBox cbParty;
        private Label lblFrom;
        private DateTimePicker dtpFrom;
        private Label lblTo;
        private DateTimePicker dtpTo;
        private Button btnShow;
        private Button btnClear;
        private DataGridView dgvList;
        private DataGridViewCheckBoxColumn DcSelect;
        private DataGridViewTextBoxColumn DcOrderNo;
        private DataGridViewTextBoxColumn DcDate;
        private DataGridViewTextBoxColumn DcParty;
        private DataGridViewTextBoxColumn DcProduct;
        private DataGridViewTextBoxColumn DcOrdered;
        private DataGridViewTextBoxColumn DcPending;
        private DataGridViewTextBoxColumn DcPrdCode;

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
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.lblParty = new Label();
            this.cbParty = new ComboBox();
            this.lblFrom = new Label();
            this.dtpFrom = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpTo = new DateTimePicker();
            this.btnShow = new Button();
            this.btnClear = new Button();
            this.dgvList = new DataGridView();
            this.DcSelect = new DataGridViewCheckBoxColumn();
            this.DcOrderNo = new DataGridViewTextBoxColumn();
            this.DcDate = new DataGridViewTextBoxColumn();
            this.DcParty = new DataGridViewTextBoxColumn();
            this.DcProduct = new DataGridViewTextBoxColumn();
            this.DcOrdered = new DataGridViewTextBoxColumn();
            this.DcPending = new DataGridViewTextBoxColumn();
            this.DcPrdCode = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new Point(8, 12);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(52, 16);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Orders";
            // 
            // cbType
            // 
            this.cbType.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "Sale Order",
            "Purchase Order"});
            this.cbType.Location = new Point(80, 8);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(160, 23);
            this.cbType.TabIndex = 1;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new Point(255, 12);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new Size(44, 16);
            this.lblParty.TabIndex = 2;
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbParty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParty.Location = new Point(305, 8);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new Size(260, 23);
            this.cbParty.TabIndex = 3;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new Point(8, 44);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new Size(36, 16);
            this.lblFrom.TabIndex = 4;
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFrom.Format = DateTimePickerFormat.Short;
            this.dtpFrom.Location = new Point(80, 40);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new Size(110, 23);
            this.dtpFrom.TabIndex = 5;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new Point(205, 44);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new Size(20, 16);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpTo.Format = DateTimePickerFormat.Short;
            this.dtpTo.Location = new Point(240, 40);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new Size(110, 23);
            this.dtpTo.TabIndex = 7;
            // 
            // btnShow
            // 
            this.btnShow.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(370, 39);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(90, 27);
            this.btnShow.TabIndex = 8;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnClear
            // 
            this.btnClear.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new Point(470, 39);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(180, 27);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "Clear Ticked Lines";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            this.DcSelect,
            this.DcOrderNo,
            this.DcDate,
            this.DcParty,
            this.DcProduct,
            this.DcOrdered,
            this.DcPending,
            this.DcPrdCode});
            dgvListRowsStyle.BackColor = Color.WhiteSmoke;
            dgvListRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvListRowsStyle.ForeColor = Color.Black;
            dgvListRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvListRowsStyle.SelectionForeColor = Color.Black;
            this.dgvList.RowsDefaultCellStyle = dgvListRowsStyle;
            this.dgvList.RowHeadersWidth = 10;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Location = new Point(5, 75);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new Size(850, 420);
            this.dgvList.TabIndex = 10;
            // 
            // DcSelect
            // 
            this.DcSelect.HeaderText = "Clear";
            this.DcSelect.Name = "DcSelect";
            this.DcSelect.Width = 50;
            // 
            // DcOrderNo
            // 
            this.DcOrderNo.HeaderText = "Order No";
            this.DcOrderNo.Name = "DcOrderNo";
            this.DcOrderNo.ReadOnly = true;
            this.DcOrderNo.Width = 110;
            // 
            // DcDate
            // 
            this.DcDate.HeaderText = "Date";
            this.DcDate.Name = "DcDate";
            this.DcDate.ReadOnly = true;
            this.DcDate.Width = 95;
            // 
            // DcParty
            // 
            this.DcParty.HeaderText = "Party";
            this.DcParty.Name = "DcParty";
            this.DcParty.ReadOnly = true;
            this.DcParty.Width = 200;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 200;
            // 
            // DcOrdered
            // 
            this.DcOrdered.HeaderText = "Ordered";
            this.DcOrdered.Name = "DcOrdered";
            this.DcOrdered.ReadOnly = true;
            this.DcOrdered.Width = 80;
            // 
            // DcPending
            // 
            this.DcPending.HeaderText = "Pending";
            this.DcPending.Name = "DcPending";
            this.DcPending.ReadOnly = true;
            this.DcPending.Width = 80;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.Visible = false;
            // 
            // frmOrderPendingClearance
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(860, 500);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.dgvList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmOrderPendingClearance";
            this.Text = "PENDING ORDER CLEARANCE";
            this.Load += new System.EventHandler(this.frmOrderPendingClearance_Load);
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
