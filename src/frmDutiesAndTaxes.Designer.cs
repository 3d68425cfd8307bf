namespace DRATAVIO
{
    partial class frmDutiesAndTaxes
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.DataGridView dgvDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxHead;
        private System.Windows.Forms.DataGridViewTextBoxColumn Output;
        private System.Windows.Forms.DataGridViewTextBoxColumn Input;
        private System.Windows.Forms.DataGridViewTextBoxColumn Net;
        private System.Windows.Forms.DataGridViewTextBoxColumn LdgCode;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.TextBox txtNet;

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
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxHead = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Output = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Input = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Net = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblOutput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.lblNet = new System.Windows.Forms.Label();
            this.txtNet = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsFrom.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsFrom.Location = new System.Drawing.Point(12, 12);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "From";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsFrom.Location = new System.Drawing.Point(60, 8);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsFrom.TabIndex = 0;
            this.dtpBillsFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsFrom_KeyPress);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblBillsTo.ForeColor = System.Drawing.Color.Blue;
            this.lblBillsTo.Location = new System.Drawing.Point(185, 12);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "To";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBillsTo.Location = new System.Drawing.Point(215, 8);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(110, 23);
            this.dtpBillsTo.TabIndex = 1;
            this.dtpBillsTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBillsTo_KeyPress);
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.AllowUserToDeleteRows = false;
            this.dgvDetail.BackgroundColor = System.Drawing.Color.White;
            this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.TaxHead, this.Output, this.Input, this.Net, this.LdgCode });
            this.dgvDetail.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDetail.MultiSelect = false;
            this.dgvDetail.ReadOnly = true;
            this.dgvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDetail.RowHeadersVisible = false;
            this.dgvDetail.Location = new System.Drawing.Point(12, 40);
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.Size = new System.Drawing.Size(700, 470);
            this.dgvDetail.TabIndex = 2;
            this.dgvDetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellDoubleClick);
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.Width = 40;
            // 
            // TaxHead
            // 
            this.TaxHead.HeaderText = "TAX HEAD";
            this.TaxHead.Name = "TaxHead";
            this.TaxHead.Width = 250;
            // 
            // Output
            // 
            this.Output.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Output.HeaderText = "OUTPUT TAX";
            this.Output.Name = "Output";
            this.Output.Width = 130;
            // 
            // Input
            // 
            this.Input.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Input.HeaderText = "INPUT TAX";
            this.Input.Name = "Input";
            this.Input.Width = 130;
            // 
            // Net
            // 
            this.Net.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Net.HeaderText = "NET";
            this.Net.Name = "Net";
            this.Net.Width = 130;
            // 
            // LdgCode
            // 
            this.LdgCode.HeaderText = "LdgCode";
            this.LdgCode.Name = "LdgCode";
            this.LdgCode.Visible = false;
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblOutput.ForeColor = System.Drawing.Color.Black;
            this.lblOutput.Location = new System.Drawing.Point(12, 523);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Text = "Output Tax";
            // 
            // txtOutput
            // 
            this.txtOutput.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtOutput.ReadOnly = true;
            this.txtOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutput.Location = new System.Drawing.Point(110, 520);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(130, 24);
            this.txtOutput.TabIndex = 3;
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblInput.ForeColor = System.Drawing.Color.Black;
            this.lblInput.Location = new System.Drawing.Point(255, 523);
            this.lblInput.Name = "lblInput";
            this.lblInput.Text = "Input Tax";
            // 
            // txtInput
            // 
            this.txtInput.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtInput.ReadOnly = true;
            this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtInput.Location = new System.Drawing.Point(345, 520);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(130, 24);
            this.txtInput.TabIndex = 4;
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblNet.ForeColor = System.Drawing.Color.Black;
            this.lblNet.Location = new System.Drawing.Point(490, 523);
            this.lblNet.Name = "lblNet";
            this.lblNet.Text = "Net";
            // 
            // txtNet
            // 
            this.txtNet.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.txtNet.ReadOnly = true;
            this.txtNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNet.Location = new System.Drawing.Point(530, 520);
            this.txtNet.Name = "txtNet";
            this.txtNet.Size = new System.Drawing.Size(180, 24);
            this.txtNet.TabIndex = 5;
            // 
            // frmDutiesAndTaxes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 586);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.dgvDetail);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.txtOutput);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.txtNet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDutiesAndTaxes";
            this.Text = "Duties and Taxes";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
