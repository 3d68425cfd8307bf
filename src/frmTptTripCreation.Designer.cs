namespace DRATAVIO
{
    partial class frmTptTripCreation
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTripNo;
        private System.Windows.Forms.ComboBox cbTripNo;
        private System.Windows.Forms.Label lblTripDate;
        private System.Windows.Forms.DateTimePicker dtpTripDate;
        private System.Windows.Forms.Label lblVehicle;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.Button btnGetBookings;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.DataGridView dgvBookings;
        private System.Windows.Forms.Label lblTotalFreight;
        private System.Windows.Forms.TextBox txtTotalFreight;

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
            this.lblTripNo = new System.Windows.Forms.Label();
            this.cbTripNo = new System.Windows.Forms.ComboBox();
            this.lblTripDate = new System.Windows.Forms.Label();
            this.dtpTripDate = new System.Windows.Forms.DateTimePicker();
            this.lblVehicle = new System.Windows.Forms.Label();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.btnGetBookings = new System.Windows.Forms.Button();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dgvBookings = new System.Windows.Forms.DataGridView();
            this.lblTotalFreight = new System.Windows.Forms.Label();
            this.txtTotalFreight = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTripNo
            // 
            this.lblTripNo.AutoSize = true;
            this.lblTripNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTripNo.Location = new System.Drawing.Point(10, 14);
            this.lblTripNo.Name = "lblTripNo";
            this.lblTripNo.Text = "Trip No.";
            // 
            // cbTripNo
            // 
            this.cbTripNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbTripNo.Location = new System.Drawing.Point(120, 10);
            this.cbTripNo.Name = "cbTripNo";
            this.cbTripNo.Size = new System.Drawing.Size(140, 23);
            this.cbTripNo.TabIndex = 0;
            this.cbTripNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTripNo_KeyPress);
            // 
            // lblTripDate
            // 
            this.lblTripDate.AutoSize = true;
            this.lblTripDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTripDate.Location = new System.Drawing.Point(300, 14);
            this.lblTripDate.Name = "lblTripDate";
            this.lblTripDate.Text = "Date";
            // 
            // dtpTripDate
            // 
            this.dtpTripDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpTripDate.Location = new System.Drawing.Point(360, 10);
            this.dtpTripDate.Name = "dtpTripDate";
            this.dtpTripDate.Size = new System.Drawing.Size(110, 23);
            this.dtpTripDate.TabIndex = 1;
            this.dtpTripDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblVehicle
            // 
            this.lblVehicle.AutoSize = true;
            this.lblVehicle.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblVehicle.Location = new System.Drawing.Point(10, 46);
            this.lblVehicle.Name = "lblVehicle";
            this.lblVehicle.Text = "Vehicle";
            // 
            // cbVehicle
            // 
            this.cbVehicle.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbVehicle.Location = new System.Drawing.Point(120, 42);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(220, 23);
            this.cbVehicle.TabIndex = 2;
            // 
            // btnGetBookings
            // 
            this.btnGetBookings.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnGetBookings.Location = new System.Drawing.Point(350, 41);
            this.btnGetBookings.Name = "btnGetBookings";
            this.btnGetBookings.Size = new System.Drawing.Size(120, 25);
            this.btnGetBookings.TabIndex = 3;
            this.btnGetBookings.Text = "Get Bookings";
            this.btnGetBookings.Click += new System.EventHandler(this.btnGetBookings_Click);
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRemarks.Location = new System.Drawing.Point(10, 78);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRemarks.Location = new System.Drawing.Point(120, 74);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(360, 23);
            this.txtRemarks.TabIndex = 4;
            // 
            // dgvBookings
            // 
            this.dgvBookings.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvBookings.Location = new System.Drawing.Point(10, 108);
            this.dgvBookings.Name = "dgvBookings";
            this.dgvBookings.Size = new System.Drawing.Size(700, 250);
            this.dgvBookings.TabIndex = 5;
            this.dgvBookings.AllowUserToAddRows = false;
            this.dgvBookings.AllowUserToDeleteRows = false;
            this.dgvBookings.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvBookings.ColumnHeadersHeight = 25;
            this.dgvBookings.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewCheckBoxColumn dgvBookings_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dgvBookings_Select.Name = "Select";
            dgvBookings_Select.HeaderText = "Trip";
            dgvBookings_Select.Width = 45;
            dgvBookings_Select.ReadOnly = false;
            this.dgvBookings.Columns.Add(dgvBookings_Select);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_BookingNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_BookingNo.Name = "BookingNo";
            dgvBookings_BookingNo.HeaderText = "Booking No.";
            dgvBookings_BookingNo.Width = 110;
            dgvBookings_BookingNo.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_BookingNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_BookingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_BookingDate.Name = "BookingDate";
            dgvBookings_BookingDate.HeaderText = "Date";
            dgvBookings_BookingDate.Width = 90;
            dgvBookings_BookingDate.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_BookingDate);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_Party = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_Party.Name = "Party";
            dgvBookings_Party.HeaderText = "Party";
            dgvBookings_Party.Width = 170;
            dgvBookings_Party.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_Party);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_FromStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_FromStn.Name = "FromStn";
            dgvBookings_FromStn.HeaderText = "From";
            dgvBookings_FromStn.Width = 90;
            dgvBookings_FromStn.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_FromStn);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_ToStn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_ToStn.Name = "ToStn";
            dgvBookings_ToStn.HeaderText = "To";
            dgvBookings_ToStn.Width = 90;
            dgvBookings_ToStn.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_ToStn);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvBookings_Freight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvBookings_Freight.Name = "Freight";
            dgvBookings_Freight.HeaderText = "Freight";
            dgvBookings_Freight.Width = 90;
            dgvBookings_Freight.ReadOnly = true;
            this.dgvBookings.Columns.Add(dgvBookings_Freight);
            this.dgvBookings.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBookings_CellEndEdit);
            // 
            // lblTotalFreight
            // 
            this.lblTotalFreight.AutoSize = true;
            this.lblTotalFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotalFreight.Location = new System.Drawing.Point(480, 372);
            this.lblTotalFreight.Name = "lblTotalFreight";
            this.lblTotalFreight.Text = "Total Freight";
            // 
            // txtTotalFreight
            // 
            this.txtTotalFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotalFreight.Location = new System.Drawing.Point(580, 368);
            this.txtTotalFreight.Name = "txtTotalFreight";
            this.txtTotalFreight.Size = new System.Drawing.Size(110, 23);
            this.txtTotalFreight.TabIndex = 6;
            this.txtTotalFreight.ReadOnly = true;
            this.txtTotalFreight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptTripCreation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(720, 405);
            this.Controls.Add(this.lblTripNo);
            this.Controls.Add(this.cbTripNo);
            this.Controls.Add(this.lblTripDate);
            this.Controls.Add(this.dtpTripDate);
            this.Controls.Add(this.lblVehicle);
            this.Controls.Add(this.cbVehicle);
            this.Controls.Add(this.btnGetBookings);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dgvBookings);
            this.Controls.Add(this.lblTotalFreight);
            this.Controls.Add(this.txtTotalFreight);
            this.Name = "frmTptTripCreation";
            this.Text = "OWN VEHICLE - TRIP MANAGEMENT";
            this.Load += new System.EventHandler(this.frmTptTripCreation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBookings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
