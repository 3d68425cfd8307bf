namespace DRATAVIO
{
    partial class frmTptChallanDelevery
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRecvNo;
        private System.Windows.Forms.ComboBox cbRecvNo;
        private System.Windows.Forms.Label lblRecvInfo;
        private System.Windows.Forms.Label lblDeliveryDate;
        private System.Windows.Forms.DateTimePicker dtpDeliveryDate;
        private System.Windows.Forms.Label lblDeliveryBy;
        private System.Windows.Forms.TextBox txtDeliveryBy;
        private System.Windows.Forms.DataGridView dgvGRs;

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
            this.lblDeliveryDate = new System.Windows.Forms.Label();
            this.dtpDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.lblDeliveryBy = new System.Windows.Forms.Label();
            this.txtDeliveryBy = new System.Windows.Forms.TextBox();
            this.dgvGRs = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRecvNo
            // 
            this.lblRecvNo.AutoSize = true;
            this.lblRecvNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRecvNo.Location = new System.Drawing.Point(10, 14);
            this.lblRecvNo.Name = "lblRecvNo";
            this.lblRecvNo.Text = "Recv./Issue No.";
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
            // lblDeliveryDate
            // 
            this.lblDeliveryDate.AutoSize = true;
            this.lblDeliveryDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeliveryDate.Location = new System.Drawing.Point(10, 46);
            this.lblDeliveryDate.Name = "lblDeliveryDate";
            this.lblDeliveryDate.Text = "Delivery Date";
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpDeliveryDate.Location = new System.Drawing.Point(120, 42);
            this.dtpDeliveryDate.Name = "dtpDeliveryDate";
            this.dtpDeliveryDate.Size = new System.Drawing.Size(110, 23);
            this.dtpDeliveryDate.TabIndex = 1;
            this.dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblDeliveryBy
            // 
            this.lblDeliveryBy.AutoSize = true;
            this.lblDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeliveryBy.Location = new System.Drawing.Point(250, 46);
            this.lblDeliveryBy.Name = "lblDeliveryBy";
            this.lblDeliveryBy.Text = "Delivery Done By";
            // 
            // txtDeliveryBy
            // 
            this.txtDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeliveryBy.Location = new System.Drawing.Point(360, 42);
            this.txtDeliveryBy.Name = "txtDeliveryBy";
            this.txtDeliveryBy.Size = new System.Drawing.Size(200, 23);
            this.txtDeliveryBy.TabIndex = 2;
            // 
            // dgvGRs
            // 
            this.dgvGRs.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvGRs.Location = new System.Drawing.Point(10, 76);
            this.dgvGRs.Name = "dgvGRs";
            this.dgvGRs.Size = new System.Drawing.Size(900, 280);
            this.dgvGRs.TabIndex = 3;
            this.dgvGRs.AllowUserToAddRows = false;
            this.dgvGRs.AllowUserToDeleteRows = false;
            this.dgvGRs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvGRs.ColumnHeadersHeight = 25;
            this.dgvGRs.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewCheckBoxColumn dgvGRs_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dgvGRs_Select.Name = "Select";
            dgvGRs_Select.HeaderText = "Delivered";
            dgvGRs_Select.Width = 70;
            dgvGRs_Select.ReadOnly = false;
            this.dgvGRs.Columns.Add(dgvGRs_Select);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_BookingNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_BookingNo.Name = "BookingNo";
            dgvGRs_BookingNo.HeaderText = "Booking No.";
            dgvGRs_BookingNo.Width = 130;
            dgvGRs_BookingNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_BookingNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_LrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_LrNo.Name = "LrNo";
            dgvGRs_LrNo.HeaderText = "G.R. No.";
            dgvGRs_LrNo.Width = 90;
            dgvGRs_LrNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_LrNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Consignee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Consignee.Name = "Consignee";
            dgvGRs_Consignee.HeaderText = "Consignee";
            dgvGRs_Consignee.Width = 170;
            dgvGRs_Consignee.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Consignee);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_PayMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_PayMode.Name = "PayMode";
            dgvGRs_PayMode.HeaderText = "Pay Mode";
            dgvGRs_PayMode.Width = 75;
            dgvGRs_PayMode.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_PayMode);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Freight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Freight.Name = "Freight";
            dgvGRs_Freight.HeaderText = "Freight";
            dgvGRs_Freight.Width = 80;
            dgvGRs_Freight.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_Freight);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_DeleveryCharges = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_DeleveryCharges.Name = "DeleveryCharges";
            dgvGRs_DeleveryCharges.HeaderText = "Delivery Chrg.";
            dgvGRs_DeleveryCharges.Width = 90;
            dgvGRs_DeleveryCharges.ReadOnly = false;
            this.dgvGRs.Columns.Add(dgvGRs_DeleveryCharges);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_Demmurage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_Demmurage.Name = "Demmurage";
            dgvGRs_Demmurage.HeaderText = "Demmurage";
            dgvGRs_Demmurage.Width = 85;
            dgvGRs_Demmurage.ReadOnly = false;
            this.dgvGRs.Columns.Add(dgvGRs_Demmurage);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_DeliveredOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_DeliveredOn.Name = "DeliveredOn";
            dgvGRs_DeliveredOn.HeaderText = "Delivered On";
            dgvGRs_DeliveredOn.Width = 90;
            dgvGRs_DeliveredOn.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_DeliveredOn);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_DoneBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_DoneBy.Name = "DoneBy";
            dgvGRs_DoneBy.HeaderText = "Done By";
            dgvGRs_DoneBy.Width = 100;
            dgvGRs_DoneBy.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_DoneBy);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvGRs_UrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvGRs_UrNo.Name = "UrNo";
            dgvGRs_UrNo.HeaderText = "U.R. No.";
            dgvGRs_UrNo.Width = 80;
            dgvGRs_UrNo.ReadOnly = true;
            this.dgvGRs.Columns.Add(dgvGRs_UrNo);
            // 
            // frmTptChallanDelevery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(920, 365);
            this.Controls.Add(this.lblRecvNo);
            this.Controls.Add(this.cbRecvNo);
            this.Controls.Add(this.lblRecvInfo);
            this.Controls.Add(this.lblDeliveryDate);
            this.Controls.Add(this.dtpDeliveryDate);
            this.Controls.Add(this.lblDeliveryBy);
            this.Controls.Add(this.txtDeliveryBy);
            this.Controls.Add(this.dgvGRs);
            this.Name = "frmTptChallanDelevery";
            this.Text = "CHALLAN DELIVERY STATUS";
            this.Load += new System.EventHandler(this.frmTptChallanDelevery_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGRs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
