using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmSaleOnRetail
    {
        private IContainer components = null;
        private Label lblInvoice;
        private ComboBox cbInvoice;
        private Label lblParty;
        private TextBox txtParty;
        private Label lblCustomer;
        private ComboBox cbCustomer;
        private Label lblRefDate;
        private DateTimePicker dtpRefDate;
        private Label lblQty;
        private TextBox txtQty;
        private Label lblSampleQty;
        private TextBox txtSampleQty;
        private Label lblDetail;
        private DataGridView dgvDetail;
        private Label lblForList;
        private DataGridView dgvList;
        private DataGridViewTextBoxColumn DcProduct;
        private DataGridViewTextBoxColumn DcSerialNo;
        private DataGridViewTextBoxColumn DcQty;
        private DataGridViewTextBoxColumn DcSample;
        private DataGridViewTextBoxColumn DcRefNo;
        private DataGridViewTextBoxColumn DcRefDate;
        private DataGridViewTextBoxColumn DcPrdCode;
        private DataGridViewTextBoxColumn DcRefDateValue;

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
            DataGridViewCellStyle dgvDetailHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvDetailRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListRowsStyle = new DataGridViewCellStyle();
            this.lblInvoice = new Label();
            this.cbInvoice = new ComboBox();
            this.lblParty = new Label();
            this.txtParty = new TextBox();
            this.lblCustomer = new Label();
            this.cbCustomer = new ComboBox();
            this.lblRefDate = new Label();
            this.dtpRefDate = new DateTimePicker();
            this.lblQty = new Label();
            this.txtQty = new TextBox();
            this.lblSampleQty = new Label();
            this.txtSampleQty = new TextBox();
            this.lblDetail = new Label();
            this.dgvDetail = new DataGridView();
            this.lblForList = new Label();
            this.dgvList = new DataGridView();
            this.DcProduct = new DataGridViewTextBoxColumn();
            this.DcSerialNo = new DataGridViewTextBoxColumn();
            this.DcQty = new DataGridViewTextBoxColumn();
            this.DcSample = new DataGridViewTextBoxColumn();
            this.DcRefNo = new DataGridViewTextBoxColumn();
            this.DcRefDate = new DataGridViewTextBoxColumn();
            this.DcPrdCode = new DataGridViewTextBoxColumn();
            this.DcRefDateValue = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvDetail)).BeginInit();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoice.Location = new Point(8, 12);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new Size(116, 16);
            this.lblInvoice.TabIndex = 0;
            this.lblInvoice.Text = "Dealer Invoice";
            // 
            // cbInvoice
            // 
            this.cbInvoice.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInvoice.Location = new Point(130, 8);
            this.cbInvoice.Name = "cbInvoice";
            this.cbInvoice.Size = new Size(160, 23);
            this.cbInvoice.TabIndex = 1;
            this.cbInvoice.SelectedIndexChanged += new System.EventHandler(this.cbInvoice_SelectedIndexChanged);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new Point(305, 12);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new Size(52, 16);
            this.lblParty.TabIndex = 2;
            this.lblParty.Text = "Dealer";
            // 
            // txtParty
            // 
            this.txtParty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.ReadOnly = true;
            this.txtParty.Location = new Point(370, 8);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new Size(300, 23);
            this.txtParty.TabIndex = 3;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new Point(8, 44);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(172, 16);
            this.lblCustomer.TabIndex = 4;
            this.lblCustomer.Text = "Retail Customer / Ref";
            // 
            // cbCustomer
            // 
            this.cbCustomer.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbCustomer.Location = new Point(185, 40);
            this.cbCustomer.Name = "cbCustomer";
            this.cbCustomer.Size = new Size(250, 23);
            this.cbCustomer.TabIndex = 5;
            // 
            // lblRefDate
            // 
            this.lblRefDate.AutoSize = true;
            this.lblRefDate.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblRefDate.Location = new Point(450, 44);
            this.lblRefDate.Name = "lblRefDate";
            this.lblRefDate.Size = new Size(36, 16);
            this.lblRefDate.TabIndex = 6;
            this.lblRefDate.Text = "Date";
            // 
            // dtpRefDate
            // 
            this.dtpRefDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpRefDate.Format = DateTimePickerFormat.Short;
            this.dtpRefDate.Location = new Point(495, 40);
            this.dtpRefDate.Name = "dtpRefDate";
            this.dtpRefDate.Size = new Size(110, 23);
            this.dtpRefDate.TabIndex = 7;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.Location = new Point(8, 76);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new Size(68, 16);
            this.lblQty.TabIndex = 8;
            this.lblQty.Text = "Quantity";
            // 
            // txtQty
            // 
            this.txtQty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.TextAlign = HorizontalAlignment.Right;
            this.txtQty.Location = new Point(185, 72);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(90, 23);
            this.txtQty.TabIndex = 9;
            // 
            // lblSampleQty
            // 
            this.lblSampleQty.AutoSize = true;
            this.lblSampleQty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSampleQty.Location = new Point(290, 76);
            this.lblSampleQty.Name = "lblSampleQty";
            this.lblSampleQty.Size = new Size(84, 16);
            this.lblSampleQty.TabIndex = 10;
            this.lblSampleQty.Text = "Sample Qty";
            // 
            // txtSampleQty
            // 
            this.txtSampleQty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSampleQty.TextAlign = HorizontalAlignment.Right;
            this.txtSampleQty.Location = new Point(385, 72);
            this.txtSampleQty.Name = "txtSampleQty";
            this.txtSampleQty.Size = new Size(90, 23);
            this.txtSampleQty.TabIndex = 11;
            // 
            // lblDetail
            // 
            this.lblDetail.AutoSize = true;
            this.lblDetail.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDetail.Location = new Point(8, 108);
            this.lblDetail.Name = "lblDetail";
            this.lblDetail.Size = new Size(484, 16);
            this.lblDetail.TabIndex = 12;
            this.lblDetail.Text = "Invoice's products (pick a row, then Save / Modify / Delete)";
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = Color.WhiteSmoke;
            dgvDetailHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvDetailHeaderStyle.BackColor = Color.White;
            dgvDetailHeaderStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgvDetailHeaderStyle.ForeColor = SystemColors.Highlight;
            dgvDetailHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDetail.ColumnHeadersDefaultCellStyle = dgvDetailHeaderStyle;
            this.dgvDetail.ColumnHeadersHeight = 25;
            this.dgvDetail.Columns.AddRange(new DataGridViewColumn[] {
            this.DcProduct,
            this.DcSerialNo,
            this.DcQty,
            this.DcSample,
            this.DcRefNo,
            this.DcRefDate,
            this.DcPrdCode,
            this.DcRefDateValue});
            dgvDetailRowsStyle.BackColor = Color.WhiteSmoke;
            dgvDetailRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvDetailRowsStyle.ForeColor = Color.Black;
            dgvDetailRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvDetailRowsStyle.SelectionForeColor = Color.Black;
            this.dgvDetail.RowsDefaultCellStyle = dgvDetailRowsStyle;
            this.dgvDetail.RowHeadersWidth = 10;
            this.dgvDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.Location = new Point(5, 128);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new Size(880, 190);
            this.dgvDetail.TabIndex = 13;
            // 
            // DcProduct
            // 
            this.DcProduct.HeaderText = "Product";
            this.DcProduct.Name = "DcProduct";
            this.DcProduct.Width = 230;
            // 
            // DcSerialNo
            // 
            this.DcSerialNo.HeaderText = "Batch / Serial";
            this.DcSerialNo.Name = "DcSerialNo";
            this.DcSerialNo.Width = 140;
            // 
            // DcQty
            // 
            this.DcQty.HeaderText = "Qty";
            this.DcQty.Name = "DcQty";
            this.DcQty.Width = 80;
            // 
            // DcSample
            // 
            this.DcSample.HeaderText = "Sample";
            this.DcSample.Name = "DcSample";
            this.DcSample.Width = 80;
            // 
            // DcRefNo
            // 
            this.DcRefNo.HeaderText = "Retail Customer / Ref";
            this.DcRefNo.Name = "DcRefNo";
            this.DcRefNo.Width = 200;
            // 
            // DcRefDate
            // 
            this.DcRefDate.HeaderText = "Date";
            this.DcRefDate.Name = "DcRefDate";
            this.DcRefDate.Width = 100;
            // 
            // DcPrdCode
            // 
            this.DcPrdCode.HeaderText = "Code";
            this.DcPrdCode.Name = "DcPrdCode";
            this.DcPrdCode.Visible = false;
            // 
            // DcRefDateValue
            // 
            this.DcRefDateValue.HeaderText = "Ref Date";
            this.DcRefDateValue.Name = "DcRefDateValue";
            this.DcRefDateValue.Visible = false;
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.Location = new Point(8, 326);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(180, 16);
            this.lblForList.TabIndex = 14;
            this.lblForList.Text = "Still Unsold On Retail";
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
            this.dgvList.Location = new Point(5, 346);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new Size(880, 200);
            this.dgvList.TabIndex = 15;
            // 
            // frmSaleOnRetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(890, 552);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.cbInvoice);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.cbCustomer);
            this.Controls.Add(this.lblRefDate);
            this.Controls.Add(this.dtpRefDate);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblSampleQty);
            this.Controls.Add(this.txtSampleQty);
            this.Controls.Add(this.lblDetail);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.dgvList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmSaleOnRetail";
            this.Text = "SALE ON RETAIL";
            this.Load += new System.EventHandler(this.frmSaleOnRetail_Load);
            ((ISupportInitialize)(this.dgvDetail)).EndInit();
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
