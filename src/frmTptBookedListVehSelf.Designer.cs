namespace DRATAVIO
{
    partial class frmTptBookedListVehSelf
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptBookedListVehSelf));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbMobiles = new System.Windows.Forms.ComboBox();
            this.lblMobileNo = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbToStations = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFromStations = new System.Windows.Forms.ComboBox();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.dtpRecvDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbVehicle = new System.Windows.Forms.ComboBox();
            this.lblBookingDate = new System.Windows.Forms.Label();
            this.dtpBookingFrom = new System.Windows.Forms.DateTimePicker();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.cbBookingNo = new System.Windows.Forms.ComboBox();
            this.dtpBookingTo = new System.Windows.Forms.DateTimePicker();
            this.label24 = new System.Windows.Forms.Label();
            this.txtGRNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.chbPendingDelivery = new System.Windows.Forms.CheckBox();
            this.lblDriver = new System.Windows.Forms.Label();
            this.lblOwner = new System.Windows.Forms.Label();
            this.cbDriver = new System.Windows.Forms.ComboBox();
            this.cbOwner = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.lblDriver);
            this.groupBox1.Controls.Add(this.lblOwner);
            this.groupBox1.Controls.Add(this.cbDriver);
            this.groupBox1.Controls.Add(this.cbOwner);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbMobiles);
            this.groupBox1.Controls.Add(this.lblMobileNo);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cbToStations);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbFromStations);
            this.groupBox1.Controls.Add(this.lblFromStation);
            this.groupBox1.Controls.Add(this.dtpRecvDate);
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
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(966, 144);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Booking";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Lavender;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(463, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 16);
            this.label1.TabIndex = 726;
            this.label1.Text = "Vehicle No.";
            // 
            // cbMobiles
            // 
            this.cbMobiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbMobiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbMobiles.BackColor = System.Drawing.Color.White;
            this.cbMobiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMobiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbMobiles.ForeColor = System.Drawing.Color.Firebrick;
            this.cbMobiles.FormattingEnabled = true;
            this.cbMobiles.Location = new System.Drawing.Point(818, 84);
            this.cbMobiles.Name = "cbMobiles";
            this.cbMobiles.Size = new System.Drawing.Size(144, 24);
            this.cbMobiles.TabIndex = 725;
            this.cbMobiles.Visible = false;
            // 
            // lblMobileNo
            // 
            this.lblMobileNo.AutoSize = true;
            this.lblMobileNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobileNo.Location = new System.Drawing.Point(690, 87);
            this.lblMobileNo.Name = "lblMobileNo";
            this.lblMobileNo.Size = new System.Drawing.Size(127, 16);
            this.lblMobileNo.TabIndex = 724;
            this.lblMobileNo.Text = "Mobile-2 (Vehicle)";
            this.lblMobileNo.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Lavender;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(10, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(85, 16);
            this.label18.TabIndex = 722;
            this.label18.Text = "Booking No.";
            // 
            // cbToStations
            // 
            this.cbToStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbToStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbToStations.BackColor = System.Drawing.Color.White;
            this.cbToStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbToStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbToStations.FormattingEnabled = true;
            this.cbToStations.Location = new System.Drawing.Point(438, 84);
            this.cbToStations.Name = "cbToStations";
            this.cbToStations.Size = new System.Drawing.Size(249, 24);
            this.cbToStations.TabIndex = 721;
            this.cbToStations.Enter += new System.EventHandler(this.cbToStations_Enter);
            this.cbToStations.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbToStations_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(361, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 16);
            this.label3.TabIndex = 720;
            this.label3.Text = "To Station";
            // 
            // cbFromStations
            // 
            this.cbFromStations.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbFromStations.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFromStations.BackColor = System.Drawing.Color.White;
            this.cbFromStations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFromStations.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFromStations.ForeColor = System.Drawing.Color.Firebrick;
            this.cbFromStations.FormattingEnabled = true;
            this.cbFromStations.Location = new System.Drawing.Point(108, 84);
            this.cbFromStations.Name = "cbFromStations";
            this.cbFromStations.Size = new System.Drawing.Size(249, 24);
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
            // dtpRecvDate
            // 
            this.dtpRecvDate.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpRecvDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpRecvDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRecvDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRecvDate.Location = new System.Drawing.Point(862, 21);
            this.dtpRecvDate.Name = "dtpRecvDate";
            this.dtpRecvDate.Size = new System.Drawing.Size(100, 22);
            this.dtpRecvDate.TabIndex = 717;
            this.dtpRecvDate.Visible = false;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.BackColor = System.Drawing.Color.Lavender;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(10, 59);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(90, 16);
            this.lblParty.TabIndex = 702;
            this.lblParty.Text = "Party/Comp.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Lavender;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(795, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 718;
            this.label2.Text = "Rec.Date";
            this.label2.Visible = false;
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
            this.cbVehicle.Location = new System.Drawing.Point(550, 53);
            this.cbVehicle.Name = "cbVehicle";
            this.cbVehicle.Size = new System.Drawing.Size(412, 24);
            this.cbVehicle.TabIndex = 716;
            this.cbVehicle.Enter += new System.EventHandler(this.cbVehicle_Enter);
            this.cbVehicle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVehicle_KeyPress);
            // 
            // lblBookingDate
            // 
            this.lblBookingDate.AutoSize = true;
            this.lblBookingDate.BackColor = System.Drawing.Color.Lavender;
            this.lblBookingDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookingDate.ForeColor = System.Drawing.Color.Black;
            this.lblBookingDate.Location = new System.Drawing.Point(262, 27);
            this.lblBookingDate.Name = "lblBookingDate";
            this.lblBookingDate.Size = new System.Drawing.Size(95, 16);
            this.lblBookingDate.TabIndex = 699;
            this.lblBookingDate.Text = "Booking From";
            // 
            // dtpBookingFrom
            // 
            this.dtpBookingFrom.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingFrom.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingFrom.Location = new System.Drawing.Point(360, 23);
            this.dtpBookingFrom.Name = "dtpBookingFrom";
            this.dtpBookingFrom.Size = new System.Drawing.Size(100, 22);
            this.dtpBookingFrom.TabIndex = 0;
            this.dtpBookingFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpBookingFrom_KeyPress);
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
            this.cbParty.Location = new System.Drawing.Point(108, 54);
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
            this.cbBookingNo.Location = new System.Drawing.Point(108, 23);
            this.cbBookingNo.Name = "cbBookingNo";
            this.cbBookingNo.Size = new System.Drawing.Size(148, 24);
            this.cbBookingNo.TabIndex = 0;
            this.cbBookingNo.Enter += new System.EventHandler(this.cbBookingNo_Enter);
            this.cbBookingNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBookingNo_KeyPress);
            // 
            // dtpBookingTo
            // 
            this.dtpBookingTo.CalendarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTitleBackColor = System.Drawing.Color.White;
            this.dtpBookingTo.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            this.dtpBookingTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpBookingTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBookingTo.Location = new System.Drawing.Point(503, 22);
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
            this.label24.Location = new System.Drawing.Point(463, 26);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 16);
            this.label24.TabIndex = 713;
            this.label24.Text = "Upto";
            // 
            // txtGRNo
            // 
            this.txtGRNo.Location = new System.Drawing.Point(677, 22);
            this.txtGRNo.Name = "txtGRNo";
            this.txtGRNo.Size = new System.Drawing.Size(115, 23);
            this.txtGRNo.TabIndex = 2;
            this.txtGRNo.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Lavender;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(605, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(73, 16);
            this.label23.TabIndex = 714;
            this.label23.Text = "GR/LR No.";
            this.label23.Visible = false;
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
            this.dgvList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dgvList.Location = new System.Drawing.Point(5, 153);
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
            this.dgvList.Size = new System.Drawing.Size(1054, 398);
            this.dgvList.TabIndex = 4;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.BackColor = System.Drawing.Color.Silver;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(986, 87);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(38, 25);
            this.btnExportToExcel.TabIndex = 727;
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // chbPendingDelivery
            // 
            this.chbPendingDelivery.AutoSize = true;
            this.chbPendingDelivery.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbPendingDelivery.Location = new System.Drawing.Point(977, 30);
            this.chbPendingDelivery.Name = "chbPendingDelivery";
            this.chbPendingDelivery.Size = new System.Drawing.Size(89, 36);
            this.chbPendingDelivery.TabIndex = 728;
            this.chbPendingDelivery.Text = "Pending\r\nDelevery ";
            this.chbPendingDelivery.UseVisualStyleBackColor = true;
            this.chbPendingDelivery.CheckedChanged += new System.EventHandler(this.chbPendingDelivery_CheckedChanged);
            // 
            // lblDriver
            // 
            this.lblDriver.AutoSize = true;
            this.lblDriver.BackColor = System.Drawing.Color.Lavender;
            this.lblDriver.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriver.Location = new System.Drawing.Point(463, 120);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(46, 16);
            this.lblDriver.TabIndex = 730;
            this.lblDriver.Text = "Driver";
            this.lblDriver.Visible = false;
            // 
            // lblOwner
            // 
            this.lblOwner.AutoSize = true;
            this.lblOwner.BackColor = System.Drawing.Color.Lavender;
            this.lblOwner.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOwner.Location = new System.Drawing.Point(10, 120);
            this.lblOwner.Name = "lblOwner";
            this.lblOwner.Size = new System.Drawing.Size(50, 16);
            this.lblOwner.TabIndex = 727;
            this.lblOwner.Text = "Owner";
            this.lblOwner.Visible = false;
            // 
            // cbDriver
            // 
            this.cbDriver.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbDriver.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbDriver.BackColor = System.Drawing.Color.White;
            this.cbDriver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDriver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDriver.ForeColor = System.Drawing.Color.Firebrick;
            this.cbDriver.FormattingEnabled = true;
            this.cbDriver.Location = new System.Drawing.Point(550, 114);
            this.cbDriver.Name = "cbDriver";
            this.cbDriver.Size = new System.Drawing.Size(412, 24);
            this.cbDriver.TabIndex = 729;
            this.cbDriver.Visible = false;
            this.cbDriver.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbDriver_KeyDown);
            // 
            // cbOwner
            // 
            this.cbOwner.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbOwner.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOwner.BackColor = System.Drawing.Color.White;
            this.cbOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOwner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOwner.ForeColor = System.Drawing.Color.Firebrick;
            this.cbOwner.FormattingEnabled = true;
            this.cbOwner.Location = new System.Drawing.Point(108, 115);
            this.cbOwner.Name = "cbOwner";
            this.cbOwner.Size = new System.Drawing.Size(352, 24);
            this.cbOwner.TabIndex = 728;
            this.cbOwner.Visible = false;
            this.cbOwner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbOwner_KeyDown);
            // 
            // frmTptBookedListVehSelf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1062, 558);
            this.Controls.Add(this.chbPendingDelivery);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTptBookedListVehSelf";
            this.Text = "Booking Register (Self Vehicle)";
            this.Load += new System.EventHandler(this.frmTptBookedListVehSelf_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbToStations;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbFromStations;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.DateTimePicker dtpRecvDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbVehicle;
        private System.Windows.Forms.Label lblBookingDate;
        private System.Windows.Forms.DateTimePicker dtpBookingFrom;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.ComboBox cbBookingNo;
        private System.Windows.Forms.DateTimePicker dtpBookingTo;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtGRNo;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbMobiles;
        private System.Windows.Forms.Label lblMobileNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExportToExcel;
        private System.Windows.Forms.CheckBox chbPendingDelivery;
        private System.Windows.Forms.Label lblDriver;
        private System.Windows.Forms.Label lblOwner;
        private System.Windows.Forms.ComboBox cbDriver;
        private System.Windows.Forms.ComboBox cbOwner;
    }
}
