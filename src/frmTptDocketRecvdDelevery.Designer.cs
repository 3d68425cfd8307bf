namespace DRATAVIO
{
    partial class frmTptDocketRecvdDelevery
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblUrNo;
        private System.Windows.Forms.ComboBox cbUrNo;
        private System.Windows.Forms.Label lblUrDate;
        private System.Windows.Forms.DateTimePicker dtpUrDate;
        private System.Windows.Forms.Label lblGRNo;
        private System.Windows.Forms.ComboBox cbGRNo;
        private System.Windows.Forms.Label lblGrInfo;
        private System.Windows.Forms.Label lblDeliveryDate;
        private System.Windows.Forms.DateTimePicker dtpDeliveryDate;
        private System.Windows.Forms.Label lblDeliveryBy;
        private System.Windows.Forms.TextBox txtDeliveryBy;
        private System.Windows.Forms.Label lblFreight;
        private System.Windows.Forms.TextBox txtFreight;
        private System.Windows.Forms.Label lblDeleveryCharges;
        private System.Windows.Forms.TextBox txtDeleveryCharges;
        private System.Windows.Forms.Label lblDemmurage;
        private System.Windows.Forms.TextBox txtDemmurage;
        private System.Windows.Forms.Label lblLabour;
        private System.Windows.Forms.TextBox txtLabour;
        private System.Windows.Forms.Label lblCartage;
        private System.Windows.Forms.TextBox txtCartage;
        private System.Windows.Forms.Label lblOtherCharges;
        private System.Windows.Forms.TextBox txtOtherCharges;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.Label lblTds;
        private System.Windows.Forms.ComboBox cbTds;
        private System.Windows.Forms.Label lblTdsAmt;
        private System.Windows.Forms.TextBox txtTdsAmt;
        private System.Windows.Forms.Label lblNetAmount;
        private System.Windows.Forms.TextBox txtNetAmount;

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
            this.lblDeliveryDate = new System.Windows.Forms.Label();
            this.dtpDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.lblDeliveryBy = new System.Windows.Forms.Label();
            this.txtDeliveryBy = new System.Windows.Forms.TextBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.lblDeleveryCharges = new System.Windows.Forms.Label();
            this.txtDeleveryCharges = new System.Windows.Forms.TextBox();
            this.lblDemmurage = new System.Windows.Forms.Label();
            this.txtDemmurage = new System.Windows.Forms.TextBox();
            this.lblLabour = new System.Windows.Forms.Label();
            this.txtLabour = new System.Windows.Forms.TextBox();
            this.lblCartage = new System.Windows.Forms.Label();
            this.txtCartage = new System.Windows.Forms.TextBox();
            this.lblOtherCharges = new System.Windows.Forms.Label();
            this.txtOtherCharges = new System.Windows.Forms.TextBox();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblTds = new System.Windows.Forms.Label();
            this.cbTds = new System.Windows.Forms.ComboBox();
            this.lblTdsAmt = new System.Windows.Forms.Label();
            this.txtTdsAmt = new System.Windows.Forms.TextBox();
            this.lblNetAmount = new System.Windows.Forms.Label();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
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
            this.lblGRNo.Text = "G.R. (Receive)";
            // 
            // cbGRNo
            // 
            this.cbGRNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbGRNo.Location = new System.Drawing.Point(120, 42);
            this.cbGRNo.Name = "cbGRNo";
            this.cbGRNo.Size = new System.Drawing.Size(220, 23);
            this.cbGRNo.TabIndex = 2;
            this.cbGRNo.Leave += new System.EventHandler(this.cbGRNo_Leave);
            // 
            // lblGrInfo
            // 
            this.lblGrInfo.AutoSize = true;
            this.lblGrInfo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblGrInfo.Location = new System.Drawing.Point(10, 72);
            this.lblGrInfo.Name = "lblGrInfo";
            this.lblGrInfo.Text = "";
            // 
            // lblDeliveryDate
            // 
            this.lblDeliveryDate.AutoSize = true;
            this.lblDeliveryDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeliveryDate.Location = new System.Drawing.Point(10, 100);
            this.lblDeliveryDate.Name = "lblDeliveryDate";
            this.lblDeliveryDate.Text = "Delivery Date";
            // 
            // dtpDeliveryDate
            // 
            this.dtpDeliveryDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpDeliveryDate.Location = new System.Drawing.Point(120, 96);
            this.dtpDeliveryDate.Name = "dtpDeliveryDate";
            this.dtpDeliveryDate.Size = new System.Drawing.Size(110, 23);
            this.dtpDeliveryDate.TabIndex = 3;
            this.dtpDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblDeliveryBy
            // 
            this.lblDeliveryBy.AutoSize = true;
            this.lblDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeliveryBy.Location = new System.Drawing.Point(250, 100);
            this.lblDeliveryBy.Name = "lblDeliveryBy";
            this.lblDeliveryBy.Text = "Delivery Done By";
            // 
            // txtDeliveryBy
            // 
            this.txtDeliveryBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeliveryBy.Location = new System.Drawing.Point(360, 96);
            this.txtDeliveryBy.Name = "txtDeliveryBy";
            this.txtDeliveryBy.Size = new System.Drawing.Size(180, 23);
            this.txtDeliveryBy.TabIndex = 4;
            // 
            // lblFreight
            // 
            this.lblFreight.AutoSize = true;
            this.lblFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFreight.Location = new System.Drawing.Point(10, 132);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Text = "Freight (To Pay)";
            // 
            // txtFreight
            // 
            this.txtFreight.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtFreight.Location = new System.Drawing.Point(120, 128);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Size = new System.Drawing.Size(100, 23);
            this.txtFreight.TabIndex = 5;
            this.txtFreight.ReadOnly = true;
            this.txtFreight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeleveryCharges
            // 
            this.lblDeleveryCharges.AutoSize = true;
            this.lblDeleveryCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDeleveryCharges.Location = new System.Drawing.Point(10, 164);
            this.lblDeleveryCharges.Name = "lblDeleveryCharges";
            this.lblDeleveryCharges.Text = "Delivery Charges";
            // 
            // txtDeleveryCharges
            // 
            this.txtDeleveryCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDeleveryCharges.Location = new System.Drawing.Point(120, 160);
            this.txtDeleveryCharges.Name = "txtDeleveryCharges";
            this.txtDeleveryCharges.Size = new System.Drawing.Size(100, 23);
            this.txtDeleveryCharges.TabIndex = 6;
            this.txtDeleveryCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDeleveryCharges.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblDemmurage
            // 
            this.lblDemmurage.AutoSize = true;
            this.lblDemmurage.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDemmurage.Location = new System.Drawing.Point(10, 196);
            this.lblDemmurage.Name = "lblDemmurage";
            this.lblDemmurage.Text = "Demmurage";
            // 
            // txtDemmurage
            // 
            this.txtDemmurage.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDemmurage.Location = new System.Drawing.Point(120, 192);
            this.txtDemmurage.Name = "txtDemmurage";
            this.txtDemmurage.Size = new System.Drawing.Size(100, 23);
            this.txtDemmurage.TabIndex = 7;
            this.txtDemmurage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDemmurage.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblLabour
            // 
            this.lblLabour.AutoSize = true;
            this.lblLabour.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblLabour.Location = new System.Drawing.Point(250, 132);
            this.lblLabour.Name = "lblLabour";
            this.lblLabour.Text = "Labour";
            // 
            // txtLabour
            // 
            this.txtLabour.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtLabour.Location = new System.Drawing.Point(360, 128);
            this.txtLabour.Name = "txtLabour";
            this.txtLabour.Size = new System.Drawing.Size(100, 23);
            this.txtLabour.TabIndex = 8;
            this.txtLabour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLabour.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblCartage
            // 
            this.lblCartage.AutoSize = true;
            this.lblCartage.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCartage.Location = new System.Drawing.Point(250, 164);
            this.lblCartage.Name = "lblCartage";
            this.lblCartage.Text = "Cartage";
            // 
            // txtCartage
            // 
            this.txtCartage.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtCartage.Location = new System.Drawing.Point(360, 160);
            this.txtCartage.Name = "txtCartage";
            this.txtCartage.Size = new System.Drawing.Size(100, 23);
            this.txtCartage.TabIndex = 9;
            this.txtCartage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCartage.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblOtherCharges
            // 
            this.lblOtherCharges.AutoSize = true;
            this.lblOtherCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblOtherCharges.Location = new System.Drawing.Point(250, 196);
            this.lblOtherCharges.Name = "lblOtherCharges";
            this.lblOtherCharges.Text = "Other Charges";
            // 
            // txtOtherCharges
            // 
            this.txtOtherCharges.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtOtherCharges.Location = new System.Drawing.Point(360, 192);
            this.txtOtherCharges.Name = "txtOtherCharges";
            this.txtOtherCharges.Size = new System.Drawing.Size(100, 23);
            this.txtOtherCharges.TabIndex = 10;
            this.txtOtherCharges.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherCharges.Leave += new System.EventHandler(this.Amount_Leave);
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotalAmount.Location = new System.Drawing.Point(10, 232);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Text = "Total";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotalAmount.Location = new System.Drawing.Point(120, 228);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(100, 23);
            this.txtTotalAmount.TabIndex = 11;
            this.txtTotalAmount.ReadOnly = true;
            this.txtTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTds
            // 
            this.lblTds.AutoSize = true;
            this.lblTds.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTds.Location = new System.Drawing.Point(250, 232);
            this.lblTds.Name = "lblTds";
            this.lblTds.Text = "T.D.S.";
            // 
            // cbTds
            // 
            this.cbTds.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbTds.Location = new System.Drawing.Point(360, 228);
            this.cbTds.Name = "cbTds";
            this.cbTds.Size = new System.Drawing.Size(160, 23);
            this.cbTds.TabIndex = 12;
            this.cbTds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTds.SelectedIndexChanged += new System.EventHandler(this.cbTds_SelectedIndexChanged);
            // 
            // lblTdsAmt
            // 
            this.lblTdsAmt.AutoSize = true;
            this.lblTdsAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTdsAmt.Location = new System.Drawing.Point(250, 264);
            this.lblTdsAmt.Name = "lblTdsAmt";
            this.lblTdsAmt.Text = "T.D.S. Amount";
            // 
            // txtTdsAmt
            // 
            this.txtTdsAmt.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTdsAmt.Location = new System.Drawing.Point(360, 260);
            this.txtTdsAmt.Name = "txtTdsAmt";
            this.txtTdsAmt.Size = new System.Drawing.Size(100, 23);
            this.txtTdsAmt.TabIndex = 13;
            this.txtTdsAmt.ReadOnly = true;
            this.txtTdsAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.AutoSize = true;
            this.lblNetAmount.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblNetAmount.Location = new System.Drawing.Point(10, 264);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Text = "Consignee Bill";
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtNetAmount.Location = new System.Drawing.Point(120, 260);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.Size = new System.Drawing.Size(100, 23);
            this.txtNetAmount.TabIndex = 14;
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptDocketRecvdDelevery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.lblUrNo);
            this.Controls.Add(this.cbUrNo);
            this.Controls.Add(this.lblUrDate);
            this.Controls.Add(this.dtpUrDate);
            this.Controls.Add(this.lblGRNo);
            this.Controls.Add(this.cbGRNo);
            this.Controls.Add(this.lblGrInfo);
            this.Controls.Add(this.lblDeliveryDate);
            this.Controls.Add(this.dtpDeliveryDate);
            this.Controls.Add(this.lblDeliveryBy);
            this.Controls.Add(this.txtDeliveryBy);
            this.Controls.Add(this.lblFreight);
            this.Controls.Add(this.txtFreight);
            this.Controls.Add(this.lblDeleveryCharges);
            this.Controls.Add(this.txtDeleveryCharges);
            this.Controls.Add(this.lblDemmurage);
            this.Controls.Add(this.txtDemmurage);
            this.Controls.Add(this.lblLabour);
            this.Controls.Add(this.txtLabour);
            this.Controls.Add(this.lblCartage);
            this.Controls.Add(this.txtCartage);
            this.Controls.Add(this.lblOtherCharges);
            this.Controls.Add(this.txtOtherCharges);
            this.Controls.Add(this.lblTotalAmount);
            this.Controls.Add(this.txtTotalAmount);
            this.Controls.Add(this.lblTds);
            this.Controls.Add(this.cbTds);
            this.Controls.Add(this.lblTdsAmt);
            this.Controls.Add(this.txtTdsAmt);
            this.Controls.Add(this.lblNetAmount);
            this.Controls.Add(this.txtNetAmount);
            this.Name = "frmTptDocketRecvdDelevery";
            this.Text = "G.R. DELIVERY STATUS (RECIEVED FOR DELIVERY)";
            this.Load += new System.EventHandler(this.frmTptDocketRecvdDelevery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
