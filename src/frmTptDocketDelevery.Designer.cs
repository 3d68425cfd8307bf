namespace DRATAVIO
{
    partial class frmTptDocketDelevery
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUrNo;
        private System.Windows.Forms.ComboBox cbUrNo;
        private System.Windows.Forms.Label lblUrDate;
        private System.Windows.Forms.DateTimePicker dtpUrDate;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.ComboBox cbGRNo;
        private System.Windows.Forms.Label lblGrInfo;
        private System.Windows.Forms.Label lblArrival;
        private System.Windows.Forms.DateTimePicker dtpArrival;
        private System.Windows.Forms.Label lblUnloading;
        private System.Windows.Forms.DateTimePicker dtpUnloading;
        private System.Windows.Forms.Label lblDeliveryBy;
        private System.Windows.Forms.TextBox txtDeliveryBy;
        private System.Windows.Forms.CheckBox chbPOD;
        private System.Windows.Forms.Label lblAdditions;
        private System.Windows.Forms.Label lblLoadingAmt;
        private System.Windows.Forms.TextBox txtLoadingAmt;
        private System.Windows.Forms.Label lblUnloadAmt;
        private System.Windows.Forms.TextBox txtUnloadAmt;
        private System.Windows.Forms.Label lblDetenAmt;
        private System.Windows.Forms.TextBox txtDetenAmt;
        private System.Windows.Forms.Label lblExtraAmt;
        private System.Windows.Forms.TextBox txtExtraAmt;
        private System.Windows.Forms.Label lblOthCharges;
        private System.Windows.Forms.TextBox txtOthCharges;
        private System.Windows.Forms.Label lblDeductions;
        private System.Windows.Forms.Label lblDeducShort;
        private System.Windows.Forms.TextBox txtDeducShort;
        private System.Windows.Forms.Label lblDeducDamage;
        private System.Windows.Forms.TextBox txtDeducDamage;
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
            this.lblUrNo = new System.Windows.Forms.Label();
            this.cbUrNo = new System.Windows.Forms.ComboBox();
            this.lblUrDate = new System.Windows.Forms.Label();
            this.dtpUrDate = new System.Windows.Forms.DateTimePicker();
            this.lblGRNo = new System.Windows.Forms.Label();
            this.cbGRNo = new System.Windows.Forms.ComboBox();
            this.lblGrInfo = new System.Windows.Forms.Label();
            this.lblArrival = new System.Windows.Forms.Label();
            this.dtpArrival = new System.Windows.Forms.DateTimePicker();
            this.lblUnloading = new System.Windows.Forms.Label();
            this.dtpUnloading = new System.Windows.Forms.DateTimePicker();
            this.lblDeliveryBy = new System.Windows.Forms.Label();
            this.txtDeliveryBy = new System.Windows.Forms.TextBox();
            this.chbPOD = new System.Windows.Forms.CheckBox();
            this.lblAdditions = new System.Windows.Forms.Label();
            this.lblLoadingAmt = new System.Windows.Forms.Label();
            this.txtLoadingAmt = new System.Windows.Forms.TextBox();
            this.lblUnloadAmt = new System.Windows.Forms.Label();
            this.txtUnloadAmt = new System.Windows.Forms.TextBox();
            this.lblDetenAmt = new System.Windows.Forms.Label();
            this.txtDetenAmt = new System.Windows.Forms.TextBox();
            this.lblExtraAmt = new System.Windows.Forms.Label();
            this.txtExtraAmt = new System.Windows.Forms.TextBox();
            this.lblOthCharges = new System.Windows.Forms.Label();
            this.txtOthCharges = new System.Windows.Forms.TextBox();
            this.lblDeductions = new System.Windows.Forms.Label();
            this.lblDeducShort = new System.Windows.Forms.Label();
            this.txtDeducShort = new System.Windows.Forms.TextBox();
            this.lblDeducDamage = new System.Windows.Forms.Label();
            this.txtDeducDamage = new System.Windows.Forms.TextBox();
            this.lblNet = new System.Windows.Forms.Label();
            this.txtNet = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblUrNo
            // 
            this.lblUrNo.AutoSize = true;
            this.lblUrNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUrNo.Location = new System.Drawing.Point(10, 14);
            this.lblUrNo.Name = "lblUrNo";
            this.lblUrNo.Text = "U.R. No.";
            // 
            // cbUrNo
            // 
            this.cbUrNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbUrNo.Location = new System.Drawing.Point(120, 10);
            this.cbUrNo.Name = "cbUrNo";
            this.cbUrNo.Size = new System.Drawing.Size(140, 23);
            this.cbUrNo.TabIndex = 0;
            this.cbUrNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbUrNo_KeyPress);
            // 
            // lblUrDate
            // 
            this.lblUrDate.AutoSize = true;
            this.lblUrDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUrDate.Location = new System.Drawing.Point(300, 14);
            this.lblUrDate.Name = "lblUrDate";
            this.lblUrDate.Text = "U.R. Date";
            // 
            // dtpUrDate
            // 
            this.dtpUrDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpUrDate.Location = new System.Drawing.Point(380, 10);
            this.dtpUrDate.Name = "dtpUrDate";
            this.dtpUrDate.Size = new System.Drawing.Size(110, 23);
            this.dtpUrDate.TabIndex = 1;
            this.dtpUrDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblGRNo
            // 
            this.lblGRNo.AutoSize = true;
            this.lblGRNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGRNo.Location = new System.Drawing.Point(10, 46);
            this.lblGRNo.Name = "lblGRNo";
            this.lblGRNo.Text = "G.R. No.";
            // 
            // cbGRNo
            // 
            this.cbGRNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbGRNo.Location = new System.Drawing.Point(120, 42);
            this.cbGRNo.Name = "cbGRNo";
            this.cbGRNo.Size = new System.Drawing.Size(140, 23);
            this.cbGRNo.TabIndex = 2;
            this.cbGRNo.Leave += new System.EventHandler(this.cbGRNo_Leave);
            // 
            // lblGrInfo
            // 
            this.lblGrInfo.AutoSize = true;
            this.lblGrInfo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGrInfo.Location = new System.Drawing.Point(270, 46);
            this.lblGrInfo.Name = "lblGrInfo";
            this.lblGrInfo.Text = "";
            // 
            // lblArrival
            // 
            this.lblArrival.AutoSize = true;
            this.lblArrival.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblArrival.Location = new System.Drawing.Point(10, 78);
            this.lblArrival.Name = "lblArrival";
            this.lblArrival.Text = "Arrival";
            // 
            // dtpArrival
            // 
            this.dtpArrival.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpArrival.Location = new System.Drawing.Point(120, 74);
            this.dtpArrival.Name = "dtpArrival";
            this.dtpArrival.Size = new System.Drawing.Size(150, 23);
            this.dtpArrival.TabIndex = 3;
            this.dtpArrival.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpArrival.CustomFormat = "dd/MM/yyyy HH:mm";
            // 
            // lblUnloading
            // 
            this.lblUnloading.AutoSize = true;
            this.lblUnloading.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUnloading.Location = new System.Drawing.Point(300, 78);
            this.lblUnloading.Name = "lblUnloading";
            this.lblUnloading.Text = "Unloading";
            // 
            // dtpUnloading
            // 
            this.dtpUnloading.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpUnloading.Location = new System.Drawing.Point(380, 74);
            this.dtpUnloading.Name = "dtpUnloading";
            this.dtpUnloading.Size = new System.Drawing.Size(150, 23);
            this.dtpUnloading.TabIndex = 4;
            this.dtpUnloading.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUnloading.CustomFormat = "dd/MM/yyyy HH:mm";
            // 
            // lblDeliveryBy
            // 
            this.lblDeliveryBy.AutoSize = true;
            this.lblDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeliveryBy.Location = new System.Drawing.Point(10, 110);
            this.lblDeliveryBy.Name = "lblDeliveryBy";
            this.lblDeliveryBy.Text = "Delivery Done By";
            // 
            // txtDeliveryBy
            // 
            this.txtDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeliveryBy.Location = new System.Drawing.Point(120, 106);
            this.txtDeliveryBy.Name = "txtDeliveryBy";
            this.txtDeliveryBy.Size = new System.Drawing.Size(250, 23);
            this.txtDeliveryBy.TabIndex = 5;
            // 
            // chbPOD
            // 
            this.chbPOD.Font = new System.Drawing.Font("Verdana", 9F);
            this.chbPOD.Location = new System.Drawing.Point(400, 106);
            this.chbPOD.Name = "chbPOD";
            this.chbPOD.Size = new System.Drawing.Size(130, 23);
            this.chbPOD.TabIndex = 6;
            this.chbPOD.Text = "POD Received";
            this.chbPOD.Checked = true;
            // 
            // lblAdditions
            // 
            this.lblAdditions.AutoSize = true;
            this.lblAdditions.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAdditions.Location = new System.Drawing.Point(10, 142);
            this.lblAdditions.Name = "lblAdditions";
            this.lblAdditions.Text = "Additions In U.R.";
            this.lblAdditions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblLoadingAmt
            // 
            this.lblLoadingAmt.AutoSize = true;
            this.lblLoadingAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblLoadingAmt.Location = new System.Drawing.Point(10, 170);
            this.lblLoadingAmt.Name = "lblLoadingAmt";
            this.lblLoadingAmt.Text = "Loading";
            // 
            // txtLoadingAmt
            // 
            this.txtLoadingAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtLoadingAmt.Location = new System.Drawing.Point(120, 166);
            this.txtLoadingAmt.Name = "txtLoadingAmt";
            this.txtLoadingAmt.Size = new System.Drawing.Size(100, 23);
            this.txtLoadingAmt.TabIndex = 7;
            this.txtLoadingAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLoadingAmt.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblUnloadAmt
            // 
            this.lblUnloadAmt.AutoSize = true;
            this.lblUnloadAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUnloadAmt.Location = new System.Drawing.Point(10, 202);
            this.lblUnloadAmt.Name = "lblUnloadAmt";
            this.lblUnloadAmt.Text = "Unloading";
            // 
            // txtUnloadAmt
            // 
            this.txtUnloadAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtUnloadAmt.Location = new System.Drawing.Point(120, 198);
            this.txtUnloadAmt.Name = "txtUnloadAmt";
            this.txtUnloadAmt.Size = new System.Drawing.Size(100, 23);
            this.txtUnloadAmt.TabIndex = 8;
            this.txtUnloadAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnloadAmt.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblDetenAmt
            // 
            this.lblDetenAmt.AutoSize = true;
            this.lblDetenAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDetenAmt.Location = new System.Drawing.Point(10, 234);
            this.lblDetenAmt.Name = "lblDetenAmt";
            this.lblDetenAmt.Text = "Detention";
            // 
            // txtDetenAmt
            // 
            this.txtDetenAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDetenAmt.Location = new System.Drawing.Point(120, 230);
            this.txtDetenAmt.Name = "txtDetenAmt";
            this.txtDetenAmt.Size = new System.Drawing.Size(100, 23);
            this.txtDetenAmt.TabIndex = 9;
            this.txtDetenAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDetenAmt.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblExtraAmt
            // 
            this.lblExtraAmt.AutoSize = true;
            this.lblExtraAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblExtraAmt.Location = new System.Drawing.Point(10, 266);
            this.lblExtraAmt.Name = "lblExtraAmt";
            this.lblExtraAmt.Text = "Extra";
            // 
            // txtExtraAmt
            // 
            this.txtExtraAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtExtraAmt.Location = new System.Drawing.Point(120, 262);
            this.txtExtraAmt.Name = "txtExtraAmt";
            this.txtExtraAmt.Size = new System.Drawing.Size(100, 23);
            this.txtExtraAmt.TabIndex = 10;
            this.txtExtraAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtExtraAmt.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblOthCharges
            // 
            this.lblOthCharges.AutoSize = true;
            this.lblOthCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblOthCharges.Location = new System.Drawing.Point(10, 298);
            this.lblOthCharges.Name = "lblOthCharges";
            this.lblOthCharges.Text = "Other Charges";
            // 
            // txtOthCharges
            // 
            this.txtOthCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtOthCharges.Location = new System.Drawing.Point(120, 294);
            this.txtOthCharges.Name = "txtOthCharges";
            this.txtOthCharges.Size = new System.Drawing.Size(100, 23);
            this.txtOthCharges.TabIndex = 11;
            this.txtOthCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOthCharges.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblDeductions
            // 
            this.lblDeductions.AutoSize = true;
            this.lblDeductions.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeductions.Location = new System.Drawing.Point(300, 142);
            this.lblDeductions.Name = "lblDeductions";
            this.lblDeductions.Text = "Deductions In U.R.";
            this.lblDeductions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            // 
            // lblDeducShort
            // 
            this.lblDeducShort.AutoSize = true;
            this.lblDeducShort.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeducShort.Location = new System.Drawing.Point(300, 170);
            this.lblDeducShort.Name = "lblDeducShort";
            this.lblDeducShort.Text = "Shortage";
            // 
            // txtDeducShort
            // 
            this.txtDeducShort.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeducShort.Location = new System.Drawing.Point(390, 166);
            this.txtDeducShort.Name = "txtDeducShort";
            this.txtDeducShort.Size = new System.Drawing.Size(100, 23);
            this.txtDeducShort.TabIndex = 12;
            this.txtDeducShort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducShort.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblDeducDamage
            // 
            this.lblDeducDamage.AutoSize = true;
            this.lblDeducDamage.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeducDamage.Location = new System.Drawing.Point(300, 202);
            this.lblDeducDamage.Name = "lblDeducDamage";
            this.lblDeducDamage.Text = "Damage";
            // 
            // txtDeducDamage
            // 
            this.txtDeducDamage.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeducDamage.Location = new System.Drawing.Point(390, 198);
            this.txtDeducDamage.Name = "txtDeducDamage";
            this.txtDeducDamage.Size = new System.Drawing.Size(100, 23);
            this.txtDeducDamage.TabIndex = 13;
            this.txtDeducDamage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeducDamage.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblNet.Location = new System.Drawing.Point(300, 298);
            this.lblNet.Name = "lblNet";
            this.lblNet.Text = "Net Addition";
            // 
            // txtNet
            // 
            this.txtNet.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtNet.Location = new System.Drawing.Point(390, 294);
            this.txtNet.Name = "txtNet";
            this.txtNet.Size = new System.Drawing.Size(100, 23);
            this.txtNet.TabIndex = 14;
            this.txtNet.ReadOnly = true;
            this.txtNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptDocketDelevery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(560, 335);
            this.Controls.Add(this.lblUrNo);
            this.Controls.Add(this.cbUrNo);
            this.Controls.Add(this.lblUrDate);
            this.Controls.Add(this.dtpUrDate);
            this.Controls.Add(this.lblGRNo);
            this.Controls.Add(this.cbGRNo);
            this.Controls.Add(this.lblGrInfo);
            this.Controls.Add(this.lblArrival);
            this.Controls.Add(this.dtpArrival);
            this.Controls.Add(this.lblUnloading);
            this.Controls.Add(this.dtpUnloading);
            this.Controls.Add(this.lblDeliveryBy);
            this.Controls.Add(this.txtDeliveryBy);
            this.Controls.Add(this.chbPOD);
            this.Controls.Add(this.lblAdditions);
            this.Controls.Add(this.lblLoadingAmt);
            this.Controls.Add(this.txtLoadingAmt);
            this.Controls.Add(this.lblUnloadAmt);
            this.Controls.Add(this.txtUnloadAmt);
            this.Controls.Add(this.lblDetenAmt);
            this.Controls.Add(this.txtDetenAmt);
            this.Controls.Add(this.lblExtraAmt);
            this.Controls.Add(this.txtExtraAmt);
            this.Controls.Add(this.lblOthCharges);
            this.Controls.Add(this.txtOthCharges);
            this.Controls.Add(this.lblDeductions);
            this.Controls.Add(this.lblDeducShort);
            this.Controls.Add(this.txtDeducShort);
            this.Controls.Add(this.lblDeducDamage);
            this.Controls.Add(this.txtDeducDamage);
            this.Controls.Add(this.lblNet);
            this.Controls.Add(this.txtNet);
            this.Name = "frmTptDocketDelevery";
            this.Text = "G.R. DELIVERY STATUS (SELF BOOKING)";
            this.Load += new System.EventHandler(this.frmTptDocketDelevery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
