namespace DRATAVIO
{
    partial class frmTptDocChallanRecvCommDetails
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRecvNo;
        private System.Windows.Forms.ComboBox cbRecvNo;
        private System.Windows.Forms.Label lblRecvInfo;
        private System.Windows.Forms.DataGridView dgvGRs;
        private System.Windows.Forms.Label lblTotalCases;
        private System.Windows.Forms.TextBox txtTotalCases;
        private System.Windows.Forms.Label lblTotalWeight;
        private System.Windows.Forms.TextBox txtTotalWeight;
        private System.Windows.Forms.Label lblTotalFreight;
        private System.Windows.Forms.TextBox txtTotalFreight;
        private System.Windows.Forms.Label lblToPay;
        private System.Windows.Forms.TextBox txtToPay;
        private System.Windows.Forms.Label lblCommBaseOn;
        private System.Windows.Forms.ComboBox cbCommBaseOn;
        private System.Windows.Forms.Label lblCommPer;
        private System.Windows.Forms.TextBox txtCommPer;
        private System.Windows.Forms.Label lblCommAmt;
        private System.Windows.Forms.TextBox txtCommAmt;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;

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
            this.lblRecvNo = new System.Windows.Forms.Label();
            this.cbRecvNo = new System.Windows.Forms.ComboBox();
            this.lblRecvInfo = new System.Windows.Forms.Label();
            this.dgvGRs = new System.Windows.Forms.DataGridView();
            this.lblTotalCases = new System.Windows.Forms.Label();
            this.txtTotalCases = new System.Windows.Forms.TextBox();
            this.lblTotalWeight = new System.Windows.Forms.Label();
            this.txtTotalWeight = new System.Windows.Forms.TextBox();
            this.lblTotalFreight = new System.Windows.Forms.Label();
            this.txtTotalFreight = new System.Windows.Forms.TextBox();
            this.lblToPay = new System.Windows.Forms.Label();
            this.txtToPay = new System.Windows.Forms.TextBox();
            this.lblCommBaseOn = new System.Windows.Forms.Label();
            this.cbCommBaseOn = new System.Windows.Forms.ComboBox();
            this.lblCommPer = new System.Windows.Forms.Label();
            this.txtCommPer = new System.Windows.Forms.TextBox();
            this.lblCommAmt = new System.Windows.Forms.Label();
            this.txtCommAmt = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecvNo
            // 
            this.lblRecvNo.AutoSize = true;
            this.lblRecvNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRecvNo.Location = new System.Drawing.Point(10, 14);
            this.lblRecvNo.Name = "lblRecvNo";
            this.lblRecvNo.Text = "Receive No.";
            // 
            // cbRecvNo
            // 
            this.cbRecvNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbRecvNo.Location = new System.Drawing.Point(120, 10);
            this.cbRecvNo.Name = "cbRecvNo";
            this.cbRecvNo.Size = new System.Drawing.Size(150, 23);
            this.cbRecvNo.TabIndex = 0;
            this.cbRecvNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbRecvNo_KeyPress);
            // 
            // lblRecvInfo
            // 
            this.lblRecvInfo.AutoSize = true;
            this.lblRecvInfo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRecvInfo.Location = new System.Drawing.Point(290, 14);
            this.lblRecvInfo.Name = "lblRecvInfo";
            this.lblRecvInfo.Text = "";
            // 
            // dgvGRs
            // 
            this.dgvGRs.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvGRs.Location = new System.Drawing.Point(10, 42);
            this.dgvGRs.Name = "dgvGRs";
            this.dgvGRs.Size = new System.Drawing.Size(640, 200);
            this.dgvGRs.TabIndex = 1;
            this.dgvGRs.AllowUserToAddRows = false;
            this.dgvGRs.AllowUserToDeleteRows = false;
            this.dgvGRs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvGRs.ColumnHeadersHeight = 25;
            this.dgvGRs.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_LrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_LrNo.Name = "LrNo";
            dgvGRs_LrNo.HeaderText = "G.R. No.";
            dgvGRs_LrNo.Width = 110;
            dgvGRs_LrNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_LrNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Consignee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Consignee.Name = "Consignee";
            dgvGRs_Consignee.HeaderText = "Consignee";
            dgvGRs_Consignee.Width = 200;
            dgvGRs_Consignee.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Consignee);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Cases = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Cases.Name = "Cases";
            dgvGRs_Cases.HeaderText = "Cases";
            dgvGRs_Cases.Width = 70;
            dgvGRs_Cases.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Cases);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Weight.Name = "Weight";
            dgvGRs_Weight.HeaderText = "Weight";
            dgvGRs_Weight.Width = 90;
            dgvGRs_Weight.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Weight);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_PayMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_PayMode.Name = "PayMode";
            dgvGRs_PayMode.HeaderText = "Pay Mode";
            dgvGRs_PayMode.Width = 80;
            dgvGRs_PayMode.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_PayMode);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Freight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Freight.Name = "Freight";
            dgvGRs_Freight.HeaderText = "Freight";
            dgvGRs_Freight.Width = 90;
            dgvGRs_Freight.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Freight);
            // 
            // lblTotalCases
            // 
            this.lblTotalCases.AutoSize = true;
            this.lblTotalCases.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotalCases.Location = new System.Drawing.Point(10, 256);
            this.lblTotalCases.Name = "lblTotalCases";
            this.lblTotalCases.Text = "Total Cases";
            // 
            // txtTotalCases
            // 
            this.txtTotalCases.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotalCases.Location = new System.Drawing.Point(120, 252);
            this.txtTotalCases.Name = "txtTotalCases";
            this.txtTotalCases.Size = new System.Drawing.Size(90, 23);
            this.txtTotalCases.TabIndex = 2;
            this.txtTotalCases.ReadOnly = true;
            this.txtTotalCases.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalWeight
            // 
            this.lblTotalWeight.AutoSize = true;
            this.lblTotalWeight.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotalWeight.Location = new System.Drawing.Point(220, 256);
            this.lblTotalWeight.Name = "lblTotalWeight";
            this.lblTotalWeight.Text = "Total Weight";
            // 
            // txtTotalWeight
            // 
            this.txtTotalWeight.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotalWeight.Location = new System.Drawing.Point(320, 252);
            this.txtTotalWeight.Name = "txtTotalWeight";
            this.txtTotalWeight.Size = new System.Drawing.Size(90, 23);
            this.txtTotalWeight.TabIndex = 3;
            this.txtTotalWeight.ReadOnly = true;
            this.txtTotalWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalFreight
            // 
            this.lblTotalFreight.AutoSize = true;
            this.lblTotalFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotalFreight.Location = new System.Drawing.Point(440, 256);
            this.lblTotalFreight.Name = "lblTotalFreight";
            this.lblTotalFreight.Text = "Total Freight";
            // 
            // txtTotalFreight
            // 
            this.txtTotalFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotalFreight.Location = new System.Drawing.Point(540, 252);
            this.txtTotalFreight.Name = "txtTotalFreight";
            this.txtTotalFreight.Size = new System.Drawing.Size(100, 23);
            this.txtTotalFreight.TabIndex = 4;
            this.txtTotalFreight.ReadOnly = true;
            this.txtTotalFreight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToPay
            // 
            this.lblToPay.AutoSize = true;
            this.lblToPay.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblToPay.Location = new System.Drawing.Point(440, 288);
            this.lblToPay.Name = "lblToPay";
            this.lblToPay.Text = "To Pay Total";
            // 
            // txtToPay
            // 
            this.txtToPay.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtToPay.Location = new System.Drawing.Point(540, 284);
            this.txtToPay.Name = "txtToPay";
            this.txtToPay.Size = new System.Drawing.Size(100, 23);
            this.txtToPay.TabIndex = 5;
            this.txtToPay.ReadOnly = true;
            this.txtToPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCommBaseOn
            // 
            this.lblCommBaseOn.AutoSize = true;
            this.lblCommBaseOn.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCommBaseOn.Location = new System.Drawing.Point(10, 288);
            this.lblCommBaseOn.Name = "lblCommBaseOn";
            this.lblCommBaseOn.Text = "Commission On";
            // 
            // cbCommBaseOn
            // 
            this.cbCommBaseOn.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbCommBaseOn.Location = new System.Drawing.Point(120, 284);
            this.cbCommBaseOn.Name = "cbCommBaseOn";
            this.cbCommBaseOn.Size = new System.Drawing.Size(100, 23);
            this.cbCommBaseOn.TabIndex = 6;
            this.cbCommBaseOn.Items.AddRange(new object[] { "Freight", "Weight" });
            this.cbCommBaseOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommBaseOn.SelectedIndexChanged += new System.EventHandler(this.cbCommBaseOn_SelectedIndexChanged);
            // 
            // lblCommPer
            // 
            this.lblCommPer.AutoSize = true;
            this.lblCommPer.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCommPer.Location = new System.Drawing.Point(10, 320);
            this.lblCommPer.Name = "lblCommPer";
            this.lblCommPer.Text = "Commission %";
            // 
            // txtCommPer
            // 
            this.txtCommPer.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtCommPer.Location = new System.Drawing.Point(120, 316);
            this.txtCommPer.Name = "txtCommPer";
            this.txtCommPer.Size = new System.Drawing.Size(90, 23);
            this.txtCommPer.TabIndex = 7;
            this.txtCommPer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCommPer.Leave += new System.EventHandler(this.txtCommPer_Leave);
            // 
            // lblCommAmt
            // 
            this.lblCommAmt.AutoSize = true;
            this.lblCommAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCommAmt.Location = new System.Drawing.Point(220, 320);
            this.lblCommAmt.Name = "lblCommAmt";
            this.lblCommAmt.Text = "Commission";
            // 
            // txtCommAmt
            // 
            this.txtCommAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtCommAmt.Location = new System.Drawing.Point(320, 316);
            this.txtCommAmt.Name = "txtCommAmt";
            this.txtCommAmt.Size = new System.Drawing.Size(90, 23);
            this.txtCommAmt.TabIndex = 8;
            this.txtCommAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRemarks.Location = new System.Drawing.Point(10, 352);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRemarks.Location = new System.Drawing.Point(120, 348);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(430, 23);
            this.txtRemarks.TabIndex = 9;
            // 
            // frmTptDocChallanRecvCommDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(660, 385);
            this.Controls.Add(this.lblRecvNo);
            this.Controls.Add(this.cbRecvNo);
            this.Controls.Add(this.lblRecvInfo);
            this.Controls.Add(this.dgvGRs);
            this.Controls.Add(this.lblTotalCases);
            this.Controls.Add(this.txtTotalCases);
            this.Controls.Add(this.lblTotalWeight);
            this.Controls.Add(this.txtTotalWeight);
            this.Controls.Add(this.lblTotalFreight);
            this.Controls.Add(this.txtTotalFreight);
            this.Controls.Add(this.lblToPay);
            this.Controls.Add(this.txtToPay);
            this.Controls.Add(this.lblCommBaseOn);
            this.Controls.Add(this.cbCommBaseOn);
            this.Controls.Add(this.lblCommPer);
            this.Controls.Add(this.txtCommPer);
            this.Controls.Add(this.lblCommAmt);
            this.Controls.Add(this.txtCommAmt);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Name = "frmTptDocChallanRecvCommDetails";
            this.Text = "CHALLAN COMMISSION DETAILS";
            this.Load += new System.EventHandler(this.frmTptDocChallanRecvCommDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
