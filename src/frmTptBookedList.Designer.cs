namespace DRATAVIO
{
    partial class frmTptBookedList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        public delegate void DoubleClickBtn(string Bno);
        public static event DoubleClickBtn ClickFired;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptBookedList));
            this.label18 = new System.Windows.Forms.Label();
            this.dtpBookingFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dtpBookingTo = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPayMode = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chbPartyBalanceReqrd = new System.Windows.Forms.CheckBox();
            this.lblBroker = new System.Windows.Forms.Label();
            this.lblConsignor = new System.Windows.Forms.Label();
            this.cbBrokers = new System.Windows.Forms.ComboBox();
            this.cbConsignor = new System.Windows.Forms.ComboBox();
            this.cbToStations = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFromStations = new System.Windows.Forms.ComboBox();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.dtpRecvDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.chbPendingDelivery = new System.Windows.Forms.CheckBox();
            this.cbMobiles = new System.Windows.Forms.ComboBox();
            this.btnSendSMS = new System.Windows.Forms.Button();
            this.btnListForSms = new System.Windows.Forms.Button();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chbCancelGR = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Lavender;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(17, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 16);
            this.label18.TabIndex = 700;
            this.label18.Text = "Booking No.";
            // 
            // dtpBookingFrom
            // 
            this.dtpBookingFrom.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingFrom.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingFrom.Location = new System.Drawing.Point(360, 24);
            this.dtpBookingFrom.Name = "dtpBookingFrom";
            this.dtpBookingFrom.Size = new System.Drawing.Size(100, 22);
            this.dtpBookingFrom.TabIndex = 0;
            this.dtpBookingFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingFrom_KeyPress);
            // 
            // lblBookingDate
            // 
            this.lblBookingDate.AutoSize = true;
            this.lblBookingDate.BackColor = System.Drawing.Color.Lavender;
            this.lblBookingDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingDate.ForeColor = System.Drawing.Color.Black;
            this.lblBookingDate.Location = new System.Drawing.Point(262, 28);
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Size = new System.Drawing.Size(95, 16);
            this.lblBookingDate.TabIndex = 699;
            this.lblBookingDate.Text = "Booking From";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Lavender;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(466, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 16);
            this.label1.TabIndex = 704;
            this.label1.Text = "Vehicle";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.BackColor = System.Drawing.Color.Lavender;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(10, 58);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(90, 16);
            this.lblParty.TabIndex = 702;
            this.lblParty.Text = "Party/Comp.";
            // 
            // txtGRNo
            // 
            this.txtGRNo.Location = new System.Drawing.Point(677, 23);
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Size = new System.Drawing.Size(115, 23);
            this.txtGRNo.TabIndex = 2;
            this.txtGRNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGRNo_KeyPress);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Lavender;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(605, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 16);
            this.label23.TabIndex = 714;
            this.label23.Text = "GR/LR No.";
            // 
            // dtpBookingTo
            // 
            this.dtpBookingTo.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingTo.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingTo.Location = new System.Drawing.Point(503, 23);
            this.dtpBookingTo.Name = "dtpBookingTo";
            this.dtpBookingTo.Size = new System.Drawing.Size(100, 22);
            this.dtpBookingTo.TabIndex = 1;
            this.dtpBookingTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingTo_KeyPress);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Lavender;
            this.label24.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(463, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 16);
            this.label24.TabIndex = 713;
            this.label24.Text = "Upto";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.chbCancelGR);
            this.groupBox1.Controls.Add(this.cbPayMode);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.chbPartyBalanceReqrd);
            this.groupBox1.Controls.Add(this.lblBroker);
            this.groupBox1.Controls.Add(this.lblConsignor);
            this.groupBox1.Controls.Add(this.cbBrokers);
            this.groupBox1.Controls.Add(this.cbConsignor);
            this.groupBox1.Controls.Add(this.cbToStations);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbFromStations);
            this.groupBox1.Controls.Add(this.lblFromStation);
            this.groupBox1.Controls.Add(this.lblMobileNo);
            this.groupBox1.Controls.Add(this.dtpRecvDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblParty);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbVehicle);
            this.groupBox1.Controls.Add(this.lblBookingDate);
            this.groupBox1.Controls.Add(this.dtpBookingFrom);
            this.groupBox1.Controls.Add(this.cbParty);
            this.groupBox1.Controls.Add(this.cbBookingNo);
            this.groupBox1.Controls.Add(this.dtpBookingTo);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.txtGRNo);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(966, 144);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Booking";
            // 
            // cbPayMode
            // 
            this.cbPayMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbPayMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPayMode.BackColor = System.Drawing.Color.White;
            this.cbPayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPayMode.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPayMode.ForeColor = System.Drawing.Color.Firebrick;
            this.cbPayMode.FormattingEnabled = true;
            this.cbPayMode.Items.AddRange(new object[] {
            "To Be Billed",
            "To Pay",
            "Paid"});
            this.cbPayMode.Location = new System.Drawing.Point(818, 114);
            this.cbPayMode.Name = "cbPayMode";
            this.cbPayMode.Size = new System.Drawing.Size(144, 24);
            this.cbPayMode.TabIndex = 728;
            this.cbPayMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbPayMode_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(718, 117);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 727;
            this.label8.Text = "Pay Mode";
            // 
            // chbPartyBalanceReqrd
            // 
            this.chbPartyBalanceReqrd.AutoSize = true;
            this.chbPartyBalanceReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPartyBalanceReqrd.Location = new System.Drawing.Point(469, 114);
            this.chbPartyBalanceReqrd.Name = "chbPartyBalanceReqrd";
            this.chbPartyBalanceReqrd.Size = new System.Drawing.Size(152, 20);
            this.chbPartyBalanceReqrd.TabIndex = 726;
            this.chbPartyBalanceReqrd.Text = "Party Balance Req.";
            this.chbPartyBalanceReqrd.UseVisualStyleBackColor = true;
            this.chbPartyBalanceReqrd.Visible = false;
            // 
            // lblBroker
            // 
            this.lblBroker.AutoSize = true;
            this.lblBroker.BackColor = System.Drawing.Color.Lavender;
            this.lblBroker.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBroker.Location = new System.Drawing.Point(10, 116);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Size = new System.Drawing.Size(49, 16);
            this.lblBroker.TabIndex = 723;
            this.lblBroker.Text = "Broker";
            // 
            // lblConsignor
            // 
            this.lblConsignor.AutoSize = true;
            this.lblConsignor.BackColor = System.Drawing.Color.Lavender;
            this.lblConsignor.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsignor.Location = new System.Drawing.Point(466, 56);
            this.lblConsignor.Name = "lblConsignor";
            this.lblConsignor.Size = new System.Drawing.Size(72, 16);
            this.lblConsignor.TabIndex = 722;
            this.lblConsignor.Text = "Consignor";
            // 
            // cbBrokers
            // 
            this.cbBrokers.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbBrokers.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBrokers.BackColor = System.Drawing.Color.White;
            this.cbBrokers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrokers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBrokers.ForeColor = System.Drawing.Color.Firebrick;
            this.cbBrokers.FormattingEnabled = true;
            this.cbBrokers.Location = new System.Drawing.Point(108, 114);
            this.cbBrokers.Name = "cbBrokers";
            this.cbBrokers.Size = new System.Drawing.Size(352, 24);
            this.cbBrokers.TabIndex = 725;
            this.cbBrokers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrokers_KeyPress);
            // 
            // cbConsignor
            // 
            this.cbConsignor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbConsignor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbConsignor.BackColor = System.Drawing.Color.White;
            this.cbConsignor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConsignor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbConsignor.ForeColor = System.Drawing.Color.Firebrick;
            this.cbConsignor.FormattingEnabled = true;
            this.cbConsignor.Location = new System.Drawing.Point(544, 53);
            this.cbConsignor.Name = "cbConsignor";
            this.cbConsignor.Size = new System.Drawing.Size(418, 24);
            this.cbConsignor.TabIndex = 724;
            this.cbConsignor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbConsignor_KeyPress);
            // 
            // cbToStations
            // 
            this.cbToStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbToStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbToStations.BackColor = System.Drawing.Color.White;
            this.cbToStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToStations.DropDownWidth = 200;
            this.cbToStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbToStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbToStations.FormattingEnabled = true;
            this.cbToStations.Location = new System.Drawing.Point(297, 84);
            this.cbToStations.Name = "cbToStations";
            this.cbToStations.Size = new System.Drawing.Size(163, 24);
            this.cbToStations.TabIndex = 721;
            this.cbToStations.Enter += new System.EventHandler(this.cbToStations_Enter);
            this.cbToStations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbToStations_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(262, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 16);
            this.label3.TabIndex = 720;
            this.label3.Text = "To ";
            // 
            // cbFromStations
            // 
            this.cbFromStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFromStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFromStations.BackColor = System.Drawing.Color.White;
            this.cbFromStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromStations.DropDownWidth = 200;
            this.cbFromStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFromStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbFromStations.FormattingEnabled = true;
            this.cbFromStations.Location = new System.Drawing.Point(108, 84);
            this.cbFromStations.Name = "cbFromStations";
            this.cbFromStations.Size = new System.Drawing.Size(148, 24);
            this.cbFromStations.TabIndex = 719;
            this.cbFromStations.Enter += new System.EventHandler(this.cbFromStations_Enter);
            this.cbFromStations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFromStations_KeyPress);
            // 
            // lblFromStation
            // 
            this.lblFromStation.AutoSize = true;
            this.lblFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromStation.Location = new System.Drawing.Point(10, 87);
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Size = new System.Drawing.Size(93, 16);
            this.lblFromStation.TabIndex = 718;
            this.lblFromStation.Text = "From Station";
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileNo.Location = new System.Drawing.Point(718, 87);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Size = new System.Drawing.Size(96, 16);
            this.lblMobileNo.TabIndex = 722;
            this.lblMobileNo.Text = "Mob-2 (Veh.)";
            // 
            // dtpRecvDate
            // 
            this.dtpRecvDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpRecvDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRecvDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecvDate.Location = new System.Drawing.Point(862, 22);
            this.dtpRecvDate.Name = "dtpRecvDate";
            this.dtpRecvDate.Size = new System.Drawing.Size(100, 22);
            this.dtpRecvDate.TabIndex = 717;
            this.dtpRecvDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpRecvDate_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Lavender;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(795, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 718;
            this.label2.Text = "Rec.Date";
            // 
            // cbVehicle
            // 
            this.cbVehicle.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbVehicle.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVehicle.BackColor = System.Drawing.Color.White;
            this.cbVehicle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVehicle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVehicle.ForeColor = System.Drawing.Color.Firebrick;
            this.cbVehicle.FormattingEnabled = true;
            this.cbVehicle.Location = new System.Drawing.Point(544, 85);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(168, 24);
            this.cbVehicle.TabIndex = 716;
            this.cbVehicle.Enter += new System.EventHandler(this.cbVehicle_Enter);
            this.cbVehicle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVehicle_KeyPress);
            // 
            // cbParty
            // 
            this.cbParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbParty.BackColor = System.Drawing.Color.White;
            this.cbParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbParty.ForeColor = System.Drawing.Color.Firebrick;
            this.cbParty.FormattingEnabled = true;
            this.cbParty.Location = new System.Drawing.Point(108, 53);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(352, 24);
            this.cbParty.TabIndex = 715;
            this.cbParty.Enter += new System.EventHandler(this.cbParty_Enter);
            this.cbParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbParty_KeyPress);
            // 
            // cbBookingNo
            // 
            this.cbBookingNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBookingNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBookingNo.BackColor = System.Drawing.Color.White;
            this.cbBookingNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBookingNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBookingNo.ForeColor = System.Drawing.Color.Firebrick;
            this.cbBookingNo.FormattingEnabled = true;
            this.cbBookingNo.Location = new System.Drawing.Point(108, 24);
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Size = new System.Drawing.Size(148, 24);
            this.cbBookingNo.TabIndex = 0;
            this.cbBookingNo.Enter += new System.EventHandler(this.cbBookingNo_Enter);
            this.cbBookingNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBookingNo_KeyPress);
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvList.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvList.GridColor = System.Drawing.SystemColors.Control;
            this.dgvList.Location = new System.Drawing.Point(7, 153);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvList.Size = new System.Drawing.Size(1046, 390);
            this.dgvList.TabIndex = 3;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvList_KeyDown);
            // 
            // chbPendingDelivery
            // 
            this.chbPendingDelivery.AutoSize = true;
            this.chbPendingDelivery.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPendingDelivery.Location = new System.Drawing.Point(979, 12);
            this.chbPendingDelivery.Name = "chbPendingDelivery";
            this.chbPendingDelivery.Size = new System.Drawing.Size(89, 36);
            this.chbPendingDelivery.TabIndex = 717;
            this.chbPendingDelivery.Text = "Pending\r\nDelevery ";
            this.chbPendingDelivery.UseVisualStyleBackColor = true;
            this.chbPendingDelivery.CheckedChanged += new System.EventHandler(this.chbPendingDelivery_CheckedChanged);
            // 
            // cbMobiles
            // 
            this.cbMobiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMobiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMobiles.BackColor = System.Drawing.Color.White;
            this.cbMobiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMobiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMobiles.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMobiles.ForeColor = System.Drawing.Color.Firebrick;
            this.cbMobiles.FormattingEnabled = true;
            this.cbMobiles.Location = new System.Drawing.Point(825, 87);
            this.cbMobiles.Name = "cbMobiles";
            this.cbMobiles.Size = new System.Drawing.Size(144, 24);
            this.cbMobiles.TabIndex = 723;
            this.cbMobiles.Enter += new System.EventHandler(this.cbMobiles_Enter);
            this.cbMobiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMobiles_KeyPress);
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendSMS.Location = new System.Drawing.Point(979, 86);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(75, 36);
            this.btnSendSMS.TabIndex = 724;
            this.btnSendSMS.Text = "Send SMS";
            this.btnSendSMS.UseVisualStyleBackColor = true;
            this.btnSendSMS.Visible = false;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // btnListForSms
            // 
            this.btnListForSms.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnListForSms.Location = new System.Drawing.Point(979, 51);
            this.btnListForSms.Name = "btnListForSms";
            this.btnListForSms.Size = new System.Drawing.Size(75, 36);
            this.btnListForSms.TabIndex = 725;
            this.btnListForSms.Text = "List For\r\n  SMS";
            this.btnListForSms.UseVisualStyleBackColor = true;
            this.btnListForSms.Visible = false;
            this.btnListForSms.Click += new System.EventHandler(this.btnListForSms_Click);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.Silver;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(1012, 124);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(38, 25);
            this.btnExportToExcel.TabIndex = 726;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.DarkGreen;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(506, 546);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 13);
            this.label4.TabIndex = 728;
            this.label4.Text = "Delivered && Billed";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.RoyalBlue;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(184, 546);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(161, 13);
            this.label5.TabIndex = 729;
            this.label5.Text = "Billed But Not Delivered";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Orange;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(8, 546);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 13);
            this.label6.TabIndex = 730;
            this.label6.Text = "Not Delivered && Not Billed";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.GreenYellow;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(346, 546);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(160, 13);
            this.label7.TabIndex = 731;
            this.label7.Text = "Delivered but not Billed";
            // 
            // chbCancelGR
            // 
            this.chbCancelGR.AutoSize = true;
            this.chbCancelGR.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbCancelGR.ForeColor = System.Drawing.Color.Red;
            this.chbCancelGR.Location = new System.Drawing.Point(620, 115);
            this.chbCancelGR.Name = "chbCancelGR";
            this.chbCancelGR.Size = new System.Drawing.Size(93, 20);
            this.chbCancelGR.TabIndex = 729;
            this.chbCancelGR.Text = "Cancel GR";
            this.chbCancelGR.UseVisualStyleBackColor = true;
            this.chbCancelGR.CheckedChanged += new System.EventHandler(this.chbCancelGR_CheckedChanged);
            // 
            // frmTptBookedList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1062, 561);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnListForSms);
            this.Controls.Add(this.btnSendSMS);
            this.Controls.Add(this.cbMobiles);
            this.Controls.Add(this.chbPendingDelivery);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTptBookedList";
            this.Text = "Booking Register (Report)";
            this.Load += new System.EventHandler(this.frmTptBookedList_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.DateTimePicker dtpBookingFrom;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DateTimePicker dtpBookingTo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.CheckBox chbPendingDelivery;
        private System.Windows.Forms.DateTimePicker dtpRecvDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFromStations;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.ComboBox cbToStations;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbMobiles;
        private System.Windows.Forms.Label lblMobileNo;
        private System.Windows.Forms.Label lblBroker;
        private System.Windows.Forms.Label lblConsignor;
        private System.Windows.Forms.ComboBox cbBrokers;
        private System.Windows.Forms.ComboBox cbConsignor;
        private System.Windows.Forms.Button btnSendSMS;
        private System.Windows.Forms.Button btnListForSms;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chbPartyBalanceReqrd;
        private System.Windows.Forms.ComboBox cbPayMode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chbCancelGR;


    }
}
