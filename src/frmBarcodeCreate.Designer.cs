using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmBarcodeCreate
    {
        private IContainer components = null;
        private Label lblSource;
        private ComboBox cbSource;
        private Label lblCategory;
        private ComboBox cbCategory;
        private Label lblPurchase;
        private ComboBox cbPurchase;
        private Button btnShow;
        private Button btnAdd;
        private DataGridView dgvProducts;
        private Label lblForList;
        private Label lblFormat;
        private ComboBox cbFormat;
        private Button btnPrint;
        private Button btnClearLabels;
        private DataGridView dgvList;
        private DataGridViewCheckBoxColumn DcSelect;
        private DataGridViewTextBoxColumn DcPrdCode;
        private DataGridViewTextBoxColumn DcProduct;
        private DataGridViewTextBoxColumn DcBarcode;
        private DataGridViewTextBoxColumn DcBatch;
        private DataGridViewTextBoxColumn DcMRP;
        private DataGridViewTextBoxColumn DcSaleRate;
        private DataGridViewTextBoxColumn DcLabels;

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
            DataGridViewCellStyle dgvProductsHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvProductsRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListRowsStyle = new DataGridViewCellStyle();
            this.lblSource = new Label();
            this.cbSource = new ComboBox();
            this.lblCategory = new Label();
            this.cbCategory = new ComboBox();
            this.lblPurchase = new Label();
            this.cbPurchase = new ComboBox();
            this.btnShow = new Button();
            this.btnAdd = new Button();
            this.dgvProducts = new DataGridView();
            this.lblForList = new Label();
            this.lblFormat = new Label();
            this.cbFormat = new ComboBox();
            this.btnPrint = new Button();
            this.btnClearLabels = new Button();
            this.dgvList = new DataGridView();
            this.DcSelect = new DataGridViewCheckBoxColumn();
            this.DcPrdCode = new DataGridViewTextBoxColumn();
            this.DcProduct = new DataGridViewTextBoxColumn();
            this.DcBarcode = new DataGridViewTextBoxColumn();
            this.DcBatch = new DataGridViewTextBoxColumn();
            this.DcMRP = new DataGridViewTextBoxColumn();
            this.DcSaleRate = new DataGridViewTextBoxColumn();
            this.DcLabels = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvProducts)).BeginInit();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new Point(8, 12);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new Size(84, 16);
            this.lblSource.TabIndex = 0;
            this.lblSource.Text = "Labels For";
            // 
            // cbSource
            // 
            this.cbSource.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSource.Items.AddRange(new object[] {
            "Products",
            "Purchase"});
            this.cbSource.Location = new Point(110, 8);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new Size(130, 23);
            this.cbSource.TabIndex = 1;
            this.cbSource.SelectedIndexChanged += new System.EventHandler(this.cbSource_SelectedIndexChanged);
            // 
            // lblCategory
            // 
            this.lblCategory.AutoSize = true;
            this.lblCategory.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCategory.Location = new Point(255, 12);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new Size(68, 16);
            this.lblCategory.TabIndex = 2;
            this.lblCategory.Text = "Category";
            // 
            // cbCategory
            // 
            this.cbCategory.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCategory.Location = new Point(340, 8);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new Size(200, 23);
            this.cbCategory.TabIndex = 3;
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = true;
            this.lblPurchase.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchase.Location = new Point(255, 12);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new Size(76, 16);
            this.lblPurchase.TabIndex = 4;
            this.lblPurchase.Text = "Inward No";
            // 
            // cbPurchase
            // 
            this.cbPurchase.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPurchase.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPurchase.Location = new Point(340, 8);
            this.cbPurchase.Name = "cbPurchase";
            this.cbPurchase.Size = new Size(200, 23);
            this.cbPurchase.TabIndex = 5;
            // 
            // btnShow
            // 
            this.btnShow.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(555, 7);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(90, 27);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new Point(655, 7);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(140, 27);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "Add To Labels";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.BackgroundColor = Color.WhiteSmoke;
            dgvProductsHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProductsHeaderStyle.BackColor = Color.White;
            dgvProductsHeaderStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgvProductsHeaderStyle.ForeColor = SystemColors.Highlight;
            dgvProductsHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvProducts.ColumnHeadersDefaultCellStyle = dgvProductsHeaderStyle;
            this.dgvProducts.ColumnHeadersHeight = 25;
            this.dgvProducts.Columns.AddRange(new DataGridViewColumn[] {
            this.DcSelect,
            this.DcPrdCode,
            this.DcProduct,
            this.DcBarcode,
            this.DcBatch,
            this.DcMRP,
            this.DcSaleRate,
            this.DcLabels});
            dgvProductsRowsStyle.BackColor = Color.WhiteSmoke;
            dgvProductsRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvProductsRowsStyle.ForeColor = Color.Black;
            dgvProductsRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvProductsRowsStyle.SelectionForeColor = Color.Black;
            this.dgvProducts.RowsDefaultCellStyle = dgvProductsRowsStyle;
            this.dgvProducts.RowHeadersWidth = 10;
            this.dgvProducts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProducts.Location = new Point(5, 40);
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.Size = new Size(880, 230);
            this.dgvProducts.TabIndex = 8;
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
            this.DcProduct.Width = 260;
            // 
            // DcBarcode
            // 
            this.DcBarcode.HeaderText = "Barcode";
            this.DcBarcode.Name = "DcBarcode";
            this.DcBarcode.ReadOnly = true;
            this.DcBarcode.Width = 120;
            // 
            // DcBatch
            // 
            this.DcBatch.HeaderText = "Batch";
            this.DcBatch.Name = "DcBatch";
            this.DcBatch.ReadOnly = true;
            this.DcBatch.Width = 100;
            // 
            // DcMRP
            // 
            this.DcMRP.HeaderText = "MRP";
            this.DcMRP.Name = "DcMRP";
            this.DcMRP.ReadOnly = true;
            this.DcMRP.Width = 90;
            // 
            // DcSaleRate
            // 
            this.DcSaleRate.HeaderText = "Sale Rate";
            this.DcSaleRate.Name = "DcSaleRate";
            this.DcSaleRate.ReadOnly = true;
            this.DcSaleRate.Width = 90;
            // 
            // DcLabels
            // 
            this.DcLabels.HeaderText = "Labels";
            this.DcLabels.Name = "DcLabels";
            this.DcLabels.Width = 80;
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.Location = new Point(8, 280);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(124, 16);
            this.lblForList.TabIndex = 9;
            this.lblForList.Text = "Labels To Print";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFormat.Location = new Point(300, 280);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new Size(52, 16);
            this.lblFormat.TabIndex = 10;
            this.lblFormat.Text = "Format";
            // 
            // cbFormat
            // 
            this.cbFormat.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormat.Items.AddRange(new object[] {
            "Format-1",
            "Format-2"});
            this.cbFormat.Location = new Point(365, 276);
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Size = new Size(120, 23);
            this.cbFormat.TabIndex = 11;
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new Point(500, 275);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(90, 27);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClearLabels
            // 
            this.btnClearLabels.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClearLabels.Location = new Point(600, 275);
            this.btnClearLabels.Name = "btnClearLabels";
            this.btnClearLabels.Size = new Size(140, 27);
            this.btnClearLabels.TabIndex = 13;
            this.btnClearLabels.Text = "Clear Labels";
            this.btnClearLabels.UseVisualStyleBackColor = true;
            this.btnClearLabels.Click += new System.EventHandler(this.btnClearLabels_Click);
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
            dgvListRowsStyle.BackColor = Color.WhiteSmoke;
            dgvListRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvListRowsStyle.ForeColor = Color.Black;
            dgvListRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvListRowsStyle.SelectionForeColor = Color.Black;
            this.dgvList.RowsDefaultCellStyle = dgvListRowsStyle;
            this.dgvList.RowHeadersWidth = 10;
            this.dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.ReadOnly = true;
            this.dgvList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvList.Location = new Point(5, 308);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new Size(880, 220);
            this.dgvList.TabIndex = 14;
            // 
            // frmBarcodeCreate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(890, 535);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.cbSource);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.lblPurchase);
            this.Controls.Add(this.cbPurchase);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.cbFormat);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnClearLabels);
            this.Controls.Add(this.dgvList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmBarcodeCreate";
            this.Text = "BARCODE CREATION";
            this.Load += new System.EventHandler(this.frmBarcodeCreate_Load);
            ((ISupportInitialize)(this.dgvProducts)).EndInit();
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
