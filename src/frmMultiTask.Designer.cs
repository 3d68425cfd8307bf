using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmMultiTask
    {
        private IContainer components = null;
        private Label lblCategory;
        private ComboBox cbCategory;
        private Label lblCompany;
        private ComboBox cbCompany;
        private Button btnShow;
        private CheckBox chbSelectAll;
        private Label lblTask;
        private ComboBox cbTask;
        private Label lblValue;
        private ComboBox cbStatus;
        private TextBox txtValue;
        private Button btnProceed;
        private DataGridView dgvList;
        private DataGridViewCheckBoxColumn DcSelect;
        private DataGridViewTextBoxColumn DcPrdCode;
        private DataGridViewTextBoxColumn DcProduct;
        private DataGridViewTextBoxColumn DcSaleRate;
        private DataGridViewTextBoxColumn DcMRP;
        private DataGridViewTextBoxColumn DcStatus;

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
            this.lblCategory = new Label();
            this.cbCategory = new ComboBox();
            this.lblCompany = new Label();
            this.cbCompany = new ComboBox();
            this.btnShow = new Button();
            this.chbSelectAll = new CheckBox();
            this.lblTask = new Label();
            this.cbTask = new ComboBox();
            this.lblValue = new Label();
            this.cbStatus = new ComboBox();
            this.txtValue = new TextBox();
            this.btnProceed = new Button();
            this.dgvList = new DataGridView();
            this.DcSelect = new DataGridViewCheckBoxColumn();
            this.DcPrdCode = new DataGridViewTextBoxColumn();
            this.DcProduct = new DataGridViewTextBoxColumn();
            this.DcSaleRate = new DataGridViewTextBoxColumn();
            this.DcMRP = new DataGridViewTextBoxColumn();
            this.DcStatus = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new Point(8, 12);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(68, 16);
            this.lblCategory.TabIndex = 0;
            this.lblCategory.Text = "Category";
            // 
            // cbCategory
            // 
            this.cbCategory.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new Point(95, 8);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(200, 23);
            this.cbCategory.TabIndex = 1;
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new Point(310, 12);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(60, 16);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Company";
            // 
            // cbCompany
            // 
            this.cbCompany.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new Point(395, 8);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new Size(220, 23);
            this.cbCompany.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(630, 7);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(90, 27);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chbSelectAll
            // 
            this.chbSelectAll.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.chbSelectAll.Location = new Point(8, 42);
            this.chbSelectAll.Name = "chbSelectAll";
            this.chbSelectAll.Size = new Size(120, 20);
            this.chbSelectAll.TabIndex = 5;
            this.chbSelectAll.Text = "Select All";
            this.chbSelectAll.CheckedChanged += new System.EventHandler(this.chbSelectAll_CheckedChanged);
            // 
            // lblTask
            // 
            this.lblTask.AutoSize = true;
            this.lblTask.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTask.Location = new Point(150, 44);
            this.lblTask.Name = "lblTask";
            this.lblTask.Size = new Size(36, 16);
            this.lblTask.TabIndex = 6;
            this.lblTask.Text = "Task";
            // 
            // cbTask
            // 
            this.cbTask.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbTask.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTask.Items.AddRange(new object[] {
            "Set Status",
            "Revise Sale Rate %",
            "Revise MRP %"});
            this.cbTask.Location = new Point(195, 40);
            this.cbTask.Name = "cbTask";
            this.cbTask.Size = new Size(200, 23);
            this.cbTask.TabIndex = 7;
            this.cbTask.SelectedIndexChanged += new System.EventHandler(this.cbTask_SelectedIndexChanged);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new Point(410, 44);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(52, 16);
            this.lblValue.TabIndex = 8;
            this.lblValue.Text = "Status";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStatus.Items.AddRange(new object[] {
            "Active",
            "Inactive"});
            this.cbStatus.Location = new Point(530, 40);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new Size(110, 23);
            this.cbStatus.TabIndex = 9;
            // 
            // txtValue
            // 
            this.txtValue.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValue.TextAlign = HorizontalAlignment.Right;
            this.txtValue.Location = new Point(530, 40);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(80, 23);
            this.txtValue.TabIndex = 10;
            // 
            // btnProceed
            // 
            this.btnProceed.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnProceed.Location = new Point(655, 39);
            this.btnProceed.Name = "btnProceed";
            this.btnProceed.Size = new Size(110, 27);
            this.btnProceed.TabIndex = 11;
            this.btnProceed.Text = "Proceed";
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
            this.DcSelect,
            this.DcPrdCode,
            this.DcProduct,
            this.DcSaleRate,
            this.DcMRP,
            this.DcStatus});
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
            this.dgvList.Size = new Size(770, 400);
            this.dgvList.TabIndex = 12;
            // 
            // DcSelect
            // 
            this.DcSelect.HeaderText = "Select";
            this.DcSelect.Name = "DcSelect";
            this.DcSelect.Width = 50;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.Visible = false;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.ReadOnly = true;
            this.DcProduct.Width = 330;
            // 
            // DcSaleRate
            // 
            this.DcSaleRate.HeaderText = "Sale Rate";
            this.DcSaleRate.Name = "DcSaleRate";
            this.DcSaleRate.ReadOnly = true;
            this.DcSaleRate.Width = 110;
            // 
            // DcMRP
            // 
            this.DcMRP.HeaderText = "MRP";
            this.DcMRP.Name = "DcMRP";
            this.DcMRP.ReadOnly = true;
            this.DcMRP.Width = 110;
            // 
            // DcStatus
            // 
            this.DcStatus.HeaderText = "Status";
            this.DcStatus.Name = "DcStatus";
            this.DcStatus.ReadOnly = true;
            this.DcStatus.Width = 100;
            // 
            // frmMultiTask
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(780, 480);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.chbSelectAll);
            this.Controls.Add(this.lblTask);
            this.Controls.Add(this.cbTask);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnProceed);
            this.Controls.Add(this.dgvList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmMultiTask";
            this.Text = "MULTI TASK";
            this.Load += new System.EventHandler(this.frmMultiTask_Load);
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
