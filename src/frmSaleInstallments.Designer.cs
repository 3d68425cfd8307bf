using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmSaleInstallments
    {
        private IContainer components = null;
        private Label lblInvoice;
        private ComboBox cbInvoice;
        private Label lblParty;
        private TextBox txtParty;
        private Label lblInvoiceDate;
        private TextBox txtInvoiceDate;
        private Label lblBillAmount;
        private TextBox txtBillAmount;
        private Label lblDownPayment;
        private TextBox txtDownPayment;
        private Label lblNoOfInst;
        private TextBox txtNoOfInst;
        private Label lblInterval;
        private TextBox txtInterval;
        private Label lblFirstDue;
        private DateTimePicker dtpFirstDue;
        private Button btnMakeSchedule;
        private Label lblSchedule;
        private Label lblForList;
        private DataGridView dgvSchedule;
        private DataGridView dgvList;
        private DataGridViewTextBoxColumn DcInstNo;
        private DataGridViewTextBoxColumn DcDueDate;
        private DataGridViewTextBoxColumn DcAmount;
        private DataGridViewTextBoxColumn DcReceived;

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
            DataGridViewCellStyle dgvScheduleHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvScheduleRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvListRowsStyle = new DataGridViewCellStyle();
            this.lblInvoice = new Label();
            this.cbInvoice = new ComboBox();
            this.lblParty = new Label();
            this.txtParty = new TextBox();
            this.lblInvoiceDate = new Label();
            this.txtInvoiceDate = new TextBox();
            this.lblBillAmount = new Label();
            this.txtBillAmount = new TextBox();
            this.lblDownPayment = new Label();
            this.txtDownPayment = new TextBox();
            this.lblNoOfInst = new Label();
            this.txtNoOfInst = new TextBox();
            this.lblInterval = new Label();
            this.txtInterval = new TextBox();
            this.lblFirstDue = new Label();
            this.dtpFirstDue = new DateTimePicker();
            this.btnMakeSchedule = new Button();
            this.lblSchedule = new Label();
            this.lblForList = new Label();
            this.dgvSchedule = new DataGridView();
            this.dgvList = new DataGridView();
            this.DcInstNo = new DataGridViewTextBoxColumn();
            this.DcDueDate = new DataGridViewTextBoxColumn();
            this.DcAmount = new DataGridViewTextBoxColumn();
            this.DcReceived = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvSchedule)).BeginInit();
            ((ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInvoice
            // 
            this.lblInvoice.AutoSize = true;
            this.lblInvoice.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoice.Location = new Point(8, 12);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new Size(60, 16);
            this.lblInvoice.TabIndex = 0;
            this.lblInvoice.Text = "Invoice";
            // 
            // cbInvoice
            // 
            this.cbInvoice.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbInvoice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbInvoice.Location = new Point(120, 8);
            this.cbInvoice.Name = "cbInvoice";
            this.cbInvoice.Size = new Size(160, 23);
            this.cbInvoice.TabIndex = 1;
            this.cbInvoice.SelectedIndexChanged += new System.EventHandler(this.cbInvoice_SelectedIndexChanged);
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new Point(295, 12);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new Size(44, 16);
            this.lblParty.TabIndex = 2;
            this.lblParty.Text = "Party";
            // 
            // txtParty
            // 
            this.txtParty.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.ReadOnly = true;
            this.txtParty.Location = new Point(350, 8);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new Size(300, 23);
            this.txtParty.TabIndex = 3;
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceDate.Location = new Point(8, 44);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new Size(76, 16);
            this.lblInvoiceDate.TabIndex = 4;
            this.lblInvoiceDate.Text = "Bill Date";
            // 
            // txtInvoiceDate
            // 
            this.txtInvoiceDate.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceDate.ReadOnly = true;
            this.txtInvoiceDate.Location = new Point(120, 40);
            this.txtInvoiceDate.Name = "txtInvoiceDate";
            this.txtInvoiceDate.Size = new Size(110, 23);
            this.txtInvoiceDate.TabIndex = 5;
            // 
            // lblBillAmount
            // 
            this.lblBillAmount.AutoSize = true;
            this.lblBillAmount.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblBillAmount.Location = new Point(245, 44);
            this.lblBillAmount.Name = "lblBillAmount";
            this.lblBillAmount.Size = new Size(92, 16);
            this.lblBillAmount.TabIndex = 6;
            this.lblBillAmount.Text = "Bill Amount";
            // 
            // txtBillAmount
            // 
            this.txtBillAmount.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBillAmount.ReadOnly = true;
            this.txtBillAmount.TextAlign = HorizontalAlignment.Right;
            this.txtBillAmount.Location = new Point(350, 40);
            this.txtBillAmount.Name = "txtBillAmount";
            this.txtBillAmount.Size = new Size(110, 23);
            this.txtBillAmount.TabIndex = 7;
            // 
            // lblDownPayment
            // 
            this.lblDownPayment.AutoSize = true;
            this.lblDownPayment.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDownPayment.Location = new Point(475, 44);
            this.lblDownPayment.Name = "lblDownPayment";
            this.lblDownPayment.Size = new Size(100, 16);
            this.lblDownPayment.TabIndex = 8;
            this.lblDownPayment.Text = "Down Payment";
            // 
            // txtDownPayment
            // 
            this.txtDownPayment.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDownPayment.TextAlign = HorizontalAlignment.Right;
            this.txtDownPayment.Location = new Point(590, 40);
            this.txtDownPayment.Name = "txtDownPayment";
            this.txtDownPayment.Size = new Size(110, 23);
            this.txtDownPayment.TabIndex = 9;
            // 
            // lblNoOfInst
            // 
            this.lblNoOfInst.AutoSize = true;
            this.lblNoOfInst.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoOfInst.Location = new Point(8, 76);
            this.lblNoOfInst.Name = "lblNoOfInst";
            this.lblNoOfInst.Size = new Size(100, 16);
            this.lblNoOfInst.TabIndex = 10;
            this.lblNoOfInst.Text = "Installments";
            // 
            // txtNoOfInst
            // 
            this.txtNoOfInst.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtNoOfInst.TextAlign = HorizontalAlignment.Right;
            this.txtNoOfInst.Location = new Point(120, 72);
            this.txtNoOfInst.Name = "txtNoOfInst";
            this.txtNoOfInst.Size = new Size(60, 23);
            this.txtNoOfInst.TabIndex = 11;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInterval.Location = new Point(195, 76);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new Size(116, 16);
            this.lblInterval.TabIndex = 12;
            this.lblInterval.Text = "Every (Months)";
            // 
            // txtInterval
            // 
            this.txtInterval.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInterval.TextAlign = HorizontalAlignment.Right;
            this.txtInterval.Location = new Point(320, 72);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new Size(50, 23);
            this.txtInterval.TabIndex = 13;
            // 
            // lblFirstDue
            // 
            this.lblFirstDue.AutoSize = true;
            this.lblFirstDue.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFirstDue.Location = new Point(385, 76);
            this.lblFirstDue.Name = "lblFirstDue";
            this.lblFirstDue.Size = new Size(76, 16);
            this.lblFirstDue.TabIndex = 14;
            this.lblFirstDue.Text = "First Due";
            // 
            // dtpFirstDue
            // 
            this.dtpFirstDue.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpFirstDue.Format = DateTimePickerFormat.Short;
            this.dtpFirstDue.Location = new Point(470, 72);
            this.dtpFirstDue.Name = "dtpFirstDue";
            this.dtpFirstDue.Size = new Size(110, 23);
            this.dtpFirstDue.TabIndex = 15;
            // 
            // btnMakeSchedule
            // 
            this.btnMakeSchedule.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeSchedule.Location = new Point(595, 71);
            this.btnMakeSchedule.Name = "btnMakeSchedule";
            this.btnMakeSchedule.Size = new Size(150, 27);
            this.btnMakeSchedule.TabIndex = 16;
            this.btnMakeSchedule.Text = "Make Schedule";
            this.btnMakeSchedule.UseVisualStyleBackColor = true;
            this.btnMakeSchedule.Click += new System.EventHandler(this.btnMakeSchedule_Click);
            // 
            // lblSchedule
            // 
            this.lblSchedule.AutoSize = true;
            this.lblSchedule.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSchedule.Location = new Point(8, 110);
            this.lblSchedule.Name = "lblSchedule";
            this.lblSchedule.Size = new Size(68, 16);
            this.lblSchedule.TabIndex = 17;
            this.lblSchedule.Text = "Schedule";
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblForList.Location = new Point(470, 110);
            this.lblForList.Name = "lblForList";
            this.lblForList.Size = new Size(332, 16);
            this.lblForList.TabIndex = 18;
            this.lblForList.Text = "Saved Installments (double-click to open)";
            // 
            // dgvSchedule
            // 
            this.dgvSchedule.AllowUserToAddRows = false;
            this.dgvSchedule.AllowUserToDeleteRows = false;
            this.dgvSchedule.BackgroundColor = Color.WhiteSmoke;
            dgvScheduleHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvScheduleHeaderStyle.BackColor = Color.White;
            dgvScheduleHeaderStyle.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dgvScheduleHeaderStyle.ForeColor = SystemColors.Highlight;
            dgvScheduleHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgvSchedule.ColumnHeadersDefaultCellStyle = dgvScheduleHeaderStyle;
            this.dgvSchedule.ColumnHeadersHeight = 25;
            this.dgvSchedule.Columns.AddRange(new DataGridViewColumn[] {
            this.DcInstNo,
            this.DcDueDate,
            this.DcAmount,
            this.DcReceived});
            dgvScheduleRowsStyle.BackColor = Color.WhiteSmoke;
            dgvScheduleRowsStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dgvScheduleRowsStyle.ForeColor = Color.Black;
            dgvScheduleRowsStyle.SelectionBackColor = Color.FromArgb(192, 192, 255);
            dgvScheduleRowsStyle.SelectionForeColor = Color.Black;
            this.dgvSchedule.RowsDefaultCellStyle = dgvScheduleRowsStyle;
            this.dgvSchedule.RowHeadersWidth = 10;
            this.dgvSchedule.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSchedule.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dgvSchedule.Location = new Point(5, 130);
            this.dgvSchedule.Name = "dgvSchedule";
            this.dgvSchedule.Size = new Size(455, 300);
            this.dgvSchedule.TabIndex = 19;
            // 
            // DcInstNo
            // 
            this.DcInstNo.HeaderText = "Inst No";
            this.DcInstNo.Name = "DcInstNo";
            this.DcInstNo.ReadOnly = true;
            this.DcInstNo.Width = 60;
            // 
            // DcDueDate
            // 
            this.DcDueDate.HeaderText = "Due Date";
            this.DcDueDate.Name = "DcDueDate";
            this.DcDueDate.Width = 110;
            // 
            // DcAmount
            // 
            this.DcAmount.HeaderText = "Amount";
            this.DcAmount.Name = "DcAmount";
            this.DcAmount.Width = 120;
            // 
            // DcReceived
            // 
            this.DcReceived.HeaderText = "Received";
            this.DcReceived.Name = "DcReceived";
            this.DcReceived.Width = 120;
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
            this.dgvList.Location = new Point(470, 130);
            this.dgvList.Name = "dgvList";
            this.dgvList.Size = new Size(455, 300);
            this.dgvList.TabIndex = 20;
            this.dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // frmSaleInstallments
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(930, 440);
            this.Controls.Add(this.lblInvoice);
            this.Controls.Add(this.cbInvoice);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.txtParty);
            this.Controls.Add(this.lblInvoiceDate);
            this.Controls.Add(this.txtInvoiceDate);
            this.Controls.Add(this.lblBillAmount);
            this.Controls.Add(this.txtBillAmount);
            this.Controls.Add(this.lblDownPayment);
            this.Controls.Add(this.txtDownPayment);
            this.Controls.Add(this.lblNoOfInst);
            this.Controls.Add(this.txtNoOfInst);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.txtInterval);
            this.Controls.Add(this.lblFirstDue);
            this.Controls.Add(this.dtpFirstDue);
            this.Controls.Add(this.btnMakeSchedule);
            this.Controls.Add(this.lblSchedule);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.dgvSchedule);
            this.Controls.Add(this.dgvList);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "frmSaleInstallments";
            this.Text = "INSTALLMENTS (SALE)";
            this.Load += new System.EventHandler(this.frmSaleInstallments_Load);
            ((ISupportInitialize)(this.dgvSchedule)).EndInit();
            ((ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
