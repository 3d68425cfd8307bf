namespace DRATAVIO
{
    partial class frmTptQuotationSale
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTptQuotationSale));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.lblSONo = new System.Windows.Forms.Label();
            this.lblParty = new System.Windows.Forms.Label();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.lblSODate = new System.Windows.Forms.Label();
            this.lblPODate = new System.Windows.Forms.Label();
            this.dtpRef = new System.Windows.Forms.DateTimePicker();
            this.lblPONo = new System.Windows.Forms.Label();
            this.dtpQuote = new System.Windows.Forms.DateTimePicker();
            this.txtQuoteNo = new System.Windows.Forms.TextBox();
            this.txtRefNo = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.DcSr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcVehicle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTransitDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcRemarks2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcFromStnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcToStnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcVehTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvToStation = new System.Windows.Forms.DataGridView();
            this.dgvFromStation = new System.Windows.Forms.DataGridView();
            this.txtToStation = new System.Windows.Forms.TextBox();
            this.txtFromStation = new System.Windows.Forms.TextBox();
            this.lblFromStation = new System.Windows.Forms.Label();
            this.lblToStation = new System.Windows.Forms.Label();
            this.cbBillingOn = new System.Windows.Forms.ComboBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTransistDay = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRemarks1 = new System.Windows.Forms.TextBox();
            this.txtRemarks2 = new System.Windows.Forms.TextBox();
            this.txtPayDays = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTerms2 = new System.Windows.Forms.TextBox();
            this.txtValidityTerms = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTerms3 = new System.Windows.Forms.TextBox();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.txtTerms1 = new System.Windows.Forms.TextBox();
            this.cbVehicleType = new System.Windows.Forms.ComboBox();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromStation)).BeginInit();
            this.pnlLedger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.panelPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtSno);
            this.panel1.Controls.Add(this.txtParty);
            this.panel1.Controls.Add(this.txtPlace);
            this.panel1.Controls.Add(this.lblPlace);
            this.panel1.Controls.Add(this.rtbPartyDetails);
            this.panel1.Controls.Add(this.lblSONo);
            this.panel1.Controls.Add(this.lblParty);
            this.panel1.Controls.Add(this.lblPartyAddress);
            this.panel1.Controls.Add(this.lblSODate);
            this.panel1.Controls.Add(this.lblPODate);
            this.panel1.Controls.Add(this.dtpRef);
            this.panel1.Controls.Add(this.lblPONo);
            this.panel1.Controls.Add(this.dtpQuote);
            this.panel1.Controls.Add(this.txtQuoteNo);
            this.panel1.Controls.Add(this.txtRefNo);
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(982, 89);
            this.panel1.TabIndex = 2;
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(731, 46);
            this.txtSno.Name = "txtSno";
            this.txtSno.ReadOnly = true;
            this.txtSno.Size = new System.Drawing.Size(40, 20);
            this.txtSno.TabIndex = 677;
            this.txtSno.Visible = false;
            // 
            // txtParty
            // 
            this.txtParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtParty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtParty.Location = new System.Drawing.Point(76, 3);
            this.txtParty.MaxLength = 80;
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(575, 23);
            this.txtParty.TabIndex = 2;
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtParty.Enter += new System.EventHandler(this.txtParty_Enter);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            // 
            // txtPlace
            // 
            this.txtPlace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlace.Enabled = false;
            this.txtPlace.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPlace.Location = new System.Drawing.Point(721, 2);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new System.Drawing.Size(255, 23);
            this.txtPlace.TabIndex = 5;
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlace.Location = new System.Drawing.Point(657, 4);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(43, 16);
            this.lblPlace.TabIndex = 3;
            this.lblPlace.Text = "Place";
            // 
            // rtbPartyDetails
            // 
            this.rtbPartyDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbPartyDetails.Enabled = false;
            this.rtbPartyDetails.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbPartyDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.rtbPartyDetails.Location = new System.Drawing.Point(76, 29);
            this.rtbPartyDetails.MaxLength = 600;
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Size = new System.Drawing.Size(575, 54);
            this.rtbPartyDetails.TabIndex = 367;
            this.rtbPartyDetails.Text = "";
            // 
            // lblSONo
            // 
            this.lblSONo.AutoSize = true;
            this.lblSONo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSONo.Location = new System.Drawing.Point(657, 35);
            this.lblSONo.Name = "lblSONo";
            this.lblSONo.Size = new System.Drawing.Size(51, 14);
            this.lblSONo.TabIndex = 4;
            this.lblSONo.Text = "Qt. No.";
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(6, 4);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(47, 16);
            this.lblParty.TabIndex = 0;
            this.lblParty.Text = "Party";
            // 
            // lblPartyAddress
            // 
            this.lblPartyAddress.AutoSize = true;
            this.lblPartyAddress.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyAddress.Location = new System.Drawing.Point(6, 30);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Size = new System.Drawing.Size(60, 16);
            this.lblPartyAddress.TabIndex = 363;
            this.lblPartyAddress.Text = "Address";
            // 
            // lblSODate
            // 
            this.lblSODate.AutoSize = true;
            this.lblSODate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSODate.Location = new System.Drawing.Point(831, 34);
            this.lblSODate.Name = "lblSODate";
            this.lblSODate.Size = new System.Drawing.Size(37, 14);
            this.lblSODate.TabIndex = 5;
            this.lblSODate.Text = "Date";
            // 
            // lblPODate
            // 
            this.lblPODate.AutoSize = true;
            this.lblPODate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPODate.Location = new System.Drawing.Point(831, 66);
            this.lblPODate.Name = "lblPODate";
            this.lblPODate.Size = new System.Drawing.Size(37, 14);
            this.lblPODate.TabIndex = 6;
            this.lblPODate.Text = "Date";
            // 
            // dtpRef
            // 
            this.dtpRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRef.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpRef.Location = new System.Drawing.Point(872, 62);
            this.dtpRef.Name = "dtpRef";
            this.dtpRef.Size = new System.Drawing.Size(104, 22);
            this.dtpRef.TabIndex = 9;
            this.dtpRef.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpRef_KeyDown);
            // 
            // lblPONo
            // 
            this.lblPONo.AutoSize = true;
            this.lblPONo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPONo.Location = new System.Drawing.Point(657, 66);
            this.lblPONo.Name = "lblPONo";
            this.lblPONo.Size = new System.Drawing.Size(55, 14);
            this.lblPONo.TabIndex = 7;
            this.lblPONo.Text = "Ref. No.";
            // 
            // dtpQuote
            // 
            this.dtpQuote.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpQuote.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpQuote.Location = new System.Drawing.Point(872, 31);
            this.dtpQuote.Name = "dtpQuote";
            this.dtpQuote.Size = new System.Drawing.Size(104, 22);
            this.dtpQuote.TabIndex = 7;
            this.dtpQuote.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpQuote_KeyDown);
            // 
            // txtQuoteNo
            // 
            this.txtQuoteNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQuoteNo.Enabled = false;
            this.txtQuoteNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuoteNo.Location = new System.Drawing.Point(721, 30);
            this.txtQuoteNo.Name = "txtQuoteNo";
            this.txtQuoteNo.Size = new System.Drawing.Size(106, 23);
            this.txtQuoteNo.TabIndex = 6;
            // 
            // txtRefNo
            // 
            this.txtRefNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRefNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefNo.Location = new System.Drawing.Point(721, 60);
            this.txtRefNo.MaxLength = 20;
            this.txtRefNo.Name = "txtRefNo";
            this.txtRefNo.Size = new System.Drawing.Size(106, 23);
            this.txtRefNo.TabIndex = 8;
            this.txtRefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRefNo_KeyDown);
            // 
            // dgv1
            // 
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 25;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DcSr,
            this.DcFrom,
            this.DcTo,
            this.DcType,
            this.DcVehicle,
            this.DcRate,
            this.DcTransitDays,
            this.DcRemarks1,
            this.DcRemarks2,
            this.DcFromStnCode,
            this.DcToStnCode,
            this.DcVehTypeCode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.GridColor = System.Drawing.Color.Blue;
            this.dgv1.Location = new System.Drawing.Point(4, 167);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(98)))), ((int)(((byte)(210)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.RowHeadersWidth = 6;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Linen;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Blue;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.Size = new System.Drawing.Size(979, 290);
            this.dgv1.TabIndex = 27;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // DcSr
            // 
            this.DcSr.HeaderText = "Sr.";
            this.DcSr.Name = "DcSr";
            this.DcSr.ReadOnly = true;
            this.DcSr.Width = 45;
            // 
            // DcFrom
            // 
            this.DcFrom.HeaderText = "From";
            this.DcFrom.Name = "DcFrom";
            this.DcFrom.ReadOnly = true;
            this.DcFrom.Width = 200;
            // 
            // DcTo
            // 
            this.DcTo.HeaderText = "Destination";
            this.DcTo.Name = "DcTo";
            this.DcTo.ReadOnly = true;
            this.DcTo.Width = 300;
            // 
            // DcType
            // 
            this.DcType.HeaderText = "Type";
            this.DcType.Name = "DcType";
            this.DcType.ReadOnly = true;
            // 
            // DcVehicle
            // 
            this.DcVehicle.HeaderText = "Vehicle";
            this.DcVehicle.Name = "DcVehicle";
            this.DcVehicle.ReadOnly = true;
            this.DcVehicle.Width = 125;
            // 
            // DcRate
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DcRate.DefaultCellStyle = dataGridViewCellStyle5;
            this.DcRate.HeaderText = "Rate";
            this.DcRate.Name = "DcRate";
            this.DcRate.ReadOnly = true;
            // 
            // DcTransitDays
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DcTransitDays.DefaultCellStyle = dataGridViewCellStyle6;
            this.DcTransitDays.HeaderText = "Transit Days";
            this.DcTransitDays.Name = "DcTransitDays";
            this.DcTransitDays.ReadOnly = true;
            // 
            // DcRemarks1
            // 
            this.DcRemarks1.HeaderText = "Remarks1";
            this.DcRemarks1.Name = "DcRemarks1";
            this.DcRemarks1.ReadOnly = true;
            // 
            // DcRemarks2
            // 
            this.DcRemarks2.HeaderText = "Remarks2";
            this.DcRemarks2.Name = "DcRemarks2";
            this.DcRemarks2.ReadOnly = true;
            // 
            // DcFromStnCode
            // 
            this.DcFromStnCode.HeaderText = "FromStnCode";
            this.DcFromStnCode.Name = "DcFromStnCode";
            this.DcFromStnCode.ReadOnly = true;
            this.DcFromStnCode.Visible = false;
            // 
            // DcToStnCode
            // 
            this.DcToStnCode.HeaderText = "ToStnCode";
            this.DcToStnCode.Name = "DcToStnCode";
            this.DcToStnCode.ReadOnly = true;
            this.DcToStnCode.Visible = false;
            // 
            // DcVehTypeCode
            // 
            this.DcVehTypeCode.HeaderText = "VehTypeCode";
            this.DcVehTypeCode.Name = "DcVehTypeCode";
            this.DcVehTypeCode.ReadOnly = true;
            this.DcVehTypeCode.Visible = false;
            // 
            // dgvToStation
            // 
            this.dgvToStation.AllowUserToAddRows = false;
            this.dgvToStation.AllowUserToDeleteRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvToStation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvToStation.ColumnHeadersHeight = 25;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvToStation.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvToStation.Location = new System.Drawing.Point(255, 136);
            this.dgvToStation.Name = "dgvToStation";
            this.dgvToStation.ReadOnly = true;
            this.dgvToStation.RowHeadersWidth = 10;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvToStation.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvToStation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvToStation.Size = new System.Drawing.Size(139, 25);
            this.dgvToStation.TabIndex = 33;
            this.dgvToStation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvToStation_RowEnter);
            this.dgvToStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvToStation_KeyDown);
            this.dgvToStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvToStation_KeyPress);
            // 
            // dgvFromStation
            // 
            this.dgvFromStation.AllowUserToAddRows = false;
            this.dgvFromStation.AllowUserToDeleteRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFromStation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgvFromStation.ColumnHeadersHeight = 25;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFromStation.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvFromStation.Location = new System.Drawing.Point(4, 136);
            this.dgvFromStation.Name = "dgvFromStation";
            this.dgvFromStation.ReadOnly = true;
            this.dgvFromStation.RowHeadersWidth = 10;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvFromStation.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.dgvFromStation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFromStation.Size = new System.Drawing.Size(156, 24);
            this.dgvFromStation.TabIndex = 30;
            this.dgvFromStation.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFromStation_RowEnter);
            this.dgvFromStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFromStation_KeyDown);
            this.dgvFromStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFromStation_KeyPress);
            // 
            // txtToStation
            // 
            this.txtToStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToStation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtToStation.Location = new System.Drawing.Point(256, 113);
            this.txtToStation.MaxLength = 80;
            this.txtToStation.Name = "txtToStation";
            this.txtToStation.Size = new System.Drawing.Size(298, 23);
            this.txtToStation.TabIndex = 32;
            this.txtToStation.TextChanged += new System.EventHandler(this.txtToStation_TextChanged);
            this.txtToStation.Enter += new System.EventHandler(this.txtToStation_Enter);
            this.txtToStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtToStation_KeyDown);
            this.txtToStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtToStation_KeyPress);
            // 
            // txtFromStation
            // 
            this.txtFromStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFromStation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.txtFromStation.Location = new System.Drawing.Point(4, 113);
            this.txtFromStation.MaxLength = 80;
            this.txtFromStation.Name = "txtFromStation";
            this.txtFromStation.Size = new System.Drawing.Size(252, 23);
            this.txtFromStation.TabIndex = 29;
            this.txtFromStation.TextChanged += new System.EventHandler(this.txtFromStation_TextChanged);
            this.txtFromStation.Enter += new System.EventHandler(this.txtFromStation_Enter);
            this.txtFromStation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFromStation_KeyDown);
            this.txtFromStation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFromStation_KeyPress);
            // 
            // lblFromStation
            // 
            this.lblFromStation.AutoSize = true;
            this.lblFromStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFromStation.Location = new System.Drawing.Point(54, 94);
            this.lblFromStation.Name = "lblFromStation";
            this.lblFromStation.Size = new System.Drawing.Size(96, 16);
            this.lblFromStation.TabIndex = 28;
            this.lblFromStation.Text = "From Sation";
            // 
            // lblToStation
            // 
            this.lblToStation.AutoSize = true;
            this.lblToStation.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToStation.Location = new System.Drawing.Point(354, 94);
            this.lblToStation.Name = "lblToStation";
            this.lblToStation.Size = new System.Drawing.Size(91, 16);
            this.lblToStation.TabIndex = 31;
            this.lblToStation.Text = "Destination";
            // 
            // cbBillingOn
            // 
            this.cbBillingOn.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbBillingOn.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBillingOn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBillingOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBillingOn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBillingOn.FormattingEnabled = true;
            this.cbBillingOn.Items.AddRange(new object[] {
            "Weight",
            "Size",
            "Fix"});
            this.cbBillingOn.Location = new System.Drawing.Point(555, 113);
            this.cbBillingOn.Name = "cbBillingOn";
            this.cbBillingOn.Size = new System.Drawing.Size(99, 22);
            this.cbBillingOn.TabIndex = 44;
            this.cbBillingOn.SelectedIndexChanged += new System.EventHandler(this.cbBillingOn_SelectedIndexChanged);
            this.cbBillingOn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbBillingOn_KeyDown);
            // 
            // lblRate
            // 
            this.lblRate.AutoSize = true;
            this.lblRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(690, 93);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(61, 16);
            this.lblRate.TabIndex = 50;
            this.lblRate.Text = "Vehicle";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(810, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 16);
            this.label1.TabIndex = 52;
            this.label1.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(779, 112);
            this.txtRate.MaxLength = 7;
            this.txtRate.Name = "txtRate";
            this.txtRate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtRate.Size = new System.Drawing.Size(102, 23);
            this.txtRate.TabIndex = 53;
            this.txtRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRate_KeyDown);
            this.txtRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtRate.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(882, 93);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 16);
            this.label2.TabIndex = 54;
            this.label2.Text = "Transit Days";
            // 
            // txtTransistDay
            // 
            this.txtTransistDay.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransistDay.Location = new System.Drawing.Point(881, 112);
            this.txtTransistDay.MaxLength = 7;
            this.txtTransistDay.Name = "txtTransistDay";
            this.txtTransistDay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransistDay.Size = new System.Drawing.Size(102, 23);
            this.txtTransistDay.TabIndex = 55;
            this.txtTransistDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransistDay_KeyDown);
            this.txtTransistDay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtTransistDay.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(581, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 16);
            this.label3.TabIndex = 56;
            this.label3.Text = "Type";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(488, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 14);
            this.label4.TabIndex = 57;
            this.label4.Text = "Remarks";
            // 
            // txtRemarks1
            // 
            this.txtRemarks1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks1.Location = new System.Drawing.Point(555, 138);
            this.txtRemarks1.MaxLength = 50;
            this.txtRemarks1.Name = "txtRemarks1";
            this.txtRemarks1.Size = new System.Drawing.Size(224, 23);
            this.txtRemarks1.TabIndex = 58;
            this.txtRemarks1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks1_KeyDown);
            // 
            // txtRemarks2
            // 
            this.txtRemarks2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks2.Location = new System.Drawing.Point(779, 138);
            this.txtRemarks2.MaxLength = 50;
            this.txtRemarks2.Name = "txtRemarks2";
            this.txtRemarks2.Size = new System.Drawing.Size(204, 23);
            this.txtRemarks2.TabIndex = 60;
            this.txtRemarks2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks2_KeyDown);
            // 
            // txtPayDays
            // 
            this.txtPayDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPayDays.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPayDays.Location = new System.Drawing.Point(414, 537);
            this.txtPayDays.MaxLength = 3;
            this.txtPayDays.Name = "txtPayDays";
            this.txtPayDays.Size = new System.Drawing.Size(82, 23);
            this.txtPayDays.TabIndex = 669;
            this.txtPayDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPayDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPayDays_KeyDown);
            this.txtPayDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtPayDays.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(263, 541);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(141, 14);
            this.label12.TabIndex = 674;
            this.label12.Text = "Payment After (Days)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(7, 490);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 14);
            this.label10.TabIndex = 673;
            this.label10.Text = "Terms-2";
            // 
            // txtTerms2
            // 
            this.txtTerms2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerms2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms2.Location = new System.Drawing.Point(88, 487);
            this.txtTerms2.MaxLength = 100;
            this.txtTerms2.Name = "txtTerms2";
            this.txtTerms2.Size = new System.Drawing.Size(895, 23);
            this.txtTerms2.TabIndex = 666;
            this.txtTerms2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTerms2_KeyDown);
            // 
            // txtValidityTerms
            // 
            this.txtValidityTerms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValidityTerms.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValidityTerms.Location = new System.Drawing.Point(173, 537);
            this.txtValidityTerms.MaxLength = 3;
            this.txtValidityTerms.Name = "txtValidityTerms";
            this.txtValidityTerms.Size = new System.Drawing.Size(82, 23);
            this.txtValidityTerms.TabIndex = 668;
            this.txtValidityTerms.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValidityTerms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValidityTerms_KeyDown);
            this.txtValidityTerms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            this.txtValidityTerms.Leave += new System.EventHandler(this.txt_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(4, 541);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 14);
            this.label9.TabIndex = 672;
            this.label9.Text = "Quotation Validity (Days)";
            // 
            // txtTerms3
            // 
            this.txtTerms3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerms3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms3.Location = new System.Drawing.Point(88, 511);
            this.txtTerms3.MaxLength = 100;
            this.txtTerms3.Name = "txtTerms3";
            this.txtTerms3.Size = new System.Drawing.Size(895, 23);
            this.txtTerms3.TabIndex = 667;
            this.txtTerms3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTerms3_KeyDown);
            // 
            // lblWayBill
            // 
            this.lblWayBill.AutoSize = true;
            this.lblWayBill.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblWayBill.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWayBill.ForeColor = System.Drawing.Color.Black;
            this.lblWayBill.Location = new System.Drawing.Point(7, 516);
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Size = new System.Drawing.Size(57, 14);
            this.lblWayBill.TabIndex = 670;
            this.lblWayBill.Text = "Terms-3";
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblTerms.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerms.ForeColor = System.Drawing.Color.Black;
            this.lblTerms.Location = new System.Drawing.Point(7, 466);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(57, 14);
            this.lblTerms.TabIndex = 671;
            this.lblTerms.Text = "Terms-1";
            // 
            // txtTerms1
            // 
            this.txtTerms1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTerms1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTerms1.Location = new System.Drawing.Point(88, 463);
            this.txtTerms1.MaxLength = 100;
            this.txtTerms1.Name = "txtTerms1";
            this.txtTerms1.Size = new System.Drawing.Size(895, 23);
            this.txtTerms1.TabIndex = 665;
            this.txtTerms1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTerms1_KeyDown);
            // 
            // cbVehicleType
            // 
            this.cbVehicleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbVehicleType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVehicleType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVehicleType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbVehicleType.FormattingEnabled = true;
            this.cbVehicleType.Location = new System.Drawing.Point(655, 113);
            this.cbVehicleType.Name = "cbVehicleType";
            this.cbVehicleType.Size = new System.Drawing.Size(124, 22);
            this.cbVehicleType.TabIndex = 675;
            this.cbVehicleType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbVehicleType_KeyDown);
            this.cbVehicleType.Leave += new System.EventHandler(this.cbVehicleType_Leave);
            // 
            // pnlLedger
            // 
            this.pnlLedger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Controls.Add(this.label5);
            this.pnlLedger.Controls.Add(this.label6);
            this.pnlLedger.Controls.Add(this.label7);
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            this.pnlLedger.Location = new System.Drawing.Point(78, 30);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Size = new System.Drawing.Size(82, 55);
            this.pnlLedger.TabIndex = 676;
            // 
            // dgvPartyDetails
            // 
            this.dgvPartyDetails.AllowUserToAddRows = false;
            this.dgvPartyDetails.AllowUserToDeleteRows = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPartyDetails.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPartyDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgvPartyDetails.ColumnHeadersHeight = 25;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPartyDetails.DefaultCellStyle = dataGridViewCellStyle15;
            this.dgvPartyDetails.Location = new System.Drawing.Point(3, 3);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPartyDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dgvPartyDetails.RowHeadersWidth = 10;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvPartyDetails.RowsDefaultCellStyle = dataGridViewCellStyle17;
            this.dgvPartyDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPartyDetails.Size = new System.Drawing.Size(32, 35);
            this.dgvPartyDetails.TabIndex = 4;
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label5.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(8, 394);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "Tin No.  :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label6.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 372);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Mobile   :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label7.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(8, 351);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 18);
            this.label7.TabIndex = 364;
            this.label7.Text = "Address :";
            // 
            // lblLedgTin
            // 
            this.lblLedgTin.AutoSize = true;
            this.lblLedgTin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgTin.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgTin.ForeColor = System.Drawing.Color.Black;
            this.lblLedgTin.Location = new System.Drawing.Point(105, 394);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Size = new System.Drawing.Size(29, 18);
            this.lblLedgTin.TabIndex = 363;
            this.lblLedgTin.Text = "Tin";
            // 
            // lblLedgMobile
            // 
            this.lblLedgMobile.AutoSize = true;
            this.lblLedgMobile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgMobile.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgMobile.ForeColor = System.Drawing.Color.Black;
            this.lblLedgMobile.Location = new System.Drawing.Point(105, 372);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Size = new System.Drawing.Size(55, 18);
            this.lblLedgMobile.TabIndex = 362;
            this.lblLedgMobile.Text = "Mobile";
            // 
            // lblLedgAddress
            // 
            this.lblLedgAddress.AutoSize = true;
            this.lblLedgAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.lblLedgAddress.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLedgAddress.ForeColor = System.Drawing.Color.Black;
            this.lblLedgAddress.Location = new System.Drawing.Point(105, 351);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Size = new System.Drawing.Size(67, 18);
            this.lblLedgAddress.TabIndex = 0;
            this.lblLedgAddress.Text = "Address";
            // 
            // dgvList
            // 
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle18;
            this.dgvList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Book Antiqua", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(41)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dgvList.ColumnHeadersHeight = 25;
            this.dgvList.Location = new System.Drawing.Point(0, 424);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowHeadersWidth = 10;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvList.RowsDefaultCellStyle = dataGridViewCellStyle20;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Size = new System.Drawing.Size(323, 136);
            this.dgvList.TabIndex = 759;
            this.dgvList.Visible = false;
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            // 
            // panelPrint
            // 
            this.panelPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            this.panelPrint.Controls.Add(this.label13);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.label11);
            this.panelPrint.Location = new System.Drawing.Point(367, 217);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Size = new System.Drawing.Size(337, 107);
            this.panelPrint.TabIndex = 760;
            this.panelPrint.Visible = false;
            // 
            // btnClosePnlPrint
            // 
            this.btnClosePnlPrint.BackColor = System.Drawing.Color.Firebrick;
            this.btnClosePnlPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClosePnlPrint.Location = new System.Drawing.Point(298, -2);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Size = new System.Drawing.Size(38, 28);
            this.btnClosePnlPrint.TabIndex = 327;
            this.btnClosePnlPrint.Text = "X";
            this.btnClosePnlPrint.UseVisualStyleBackColor = false;
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label13.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(13, 73);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(317, 18);
            this.label13.TabIndex = 326;
            this.label13.Text = "After Selection of Format Press Enter Key";
            // 
            // cbPrintFormat
            // 
            this.cbPrintFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbPrintFormat.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPrintFormat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.cbPrintFormat.FormattingEnabled = true;
            this.cbPrintFormat.Items.AddRange(new object[] {
            "Preview",
            "Print",
            "Create Pdf",
            "Email To Party"});
            this.cbPrintFormat.Location = new System.Drawing.Point(36, 37);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Size = new System.Drawing.Size(202, 22);
            this.cbPrintFormat.TabIndex = 325;
            this.cbPrintFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintFormat_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.label11.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(33, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(214, 18);
            this.label11.TabIndex = 321;
            this.label11.Text = "Choose Your Print Format ?";
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // frmTptQuotationSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(988, 561);
            this.Controls.Add(this.dgvToStation);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.cbVehicleType);
            this.Controls.Add(this.txtPayDays);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtTerms2);
            this.Controls.Add(this.txtValidityTerms);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtTerms3);
            this.Controls.Add(this.lblWayBill);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.txtTerms1);
            this.Controls.Add(this.txtRemarks2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRemarks1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTransistDay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.lblRate);
            this.Controls.Add(this.cbBillingOn);
            this.Controls.Add(this.dgvFromStation);
            this.Controls.Add(this.txtToStation);
            this.Controls.Add(this.txtFromStation);
            this.Controls.Add(this.lblFromStation);
            this.Controls.Add(this.lblToStation);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTptQuotationSale";
            this.Text = "QUOTATION";
            this.Load += new System.EventHandler(this.frmTptQuotationSale_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvToStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFromStation)).EndInit();
            this.pnlLedger.ResumeLayout(false);
            this.pnlLedger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTransistDay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRemarks1;
        private System.Windows.Forms.TextBox txtRemarks2;
        private System.Windows.Forms.TextBox txtPayDays;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtTerms2;
        private System.Windows.Forms.TextBox txtValidityTerms;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTerms3;
        private System.Windows.Forms.Label lblWayBill;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.TextBox txtTerms1;
        private System.Windows.Forms.ComboBox cbVehicleType;
        private System.Windows.Forms.Panel pnlLedger;
        private System.Windows.Forms.DataGridView dgvPartyDetails;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblLedgTin;
        private System.Windows.Forms.Label lblLedgMobile;
        private System.Windows.Forms.Label lblLedgAddress;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.DataGridView dgvList;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcSr;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcType;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcVehicle;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcTransitDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcRemarks2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcFromStnCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcToStnCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn DcVehTypeCode;
        private System.Windows.Forms.Panel panelPrint;
        private System.Windows.Forms.Button btnClosePnlPrint;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.Label label11;
    }
}
