namespace DRATAVIO
{
    partial class frmMainCompany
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblSno = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblShortName = new System.Windows.Forms.Label();
            this.txtShortName = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblGstNo = new System.Windows.Forms.Label();
            this.txtGstNo = new System.Windows.Forms.TextBox();
            this.lblPan = new System.Windows.Forms.Label();
            this.txtPan = new System.Windows.Forms.TextBox();
            this.lblCompType = new System.Windows.Forms.Label();
            this.cbCompType = new System.Windows.Forms.ComboBox();
            this.lblCompSubType = new System.Windows.Forms.Label();
            this.cbCompSubType = new System.Windows.Forms.ComboBox();
            this.lblTaxType = new System.Windows.Forms.Label();
            this.cbTaxType = new System.Windows.Forms.ComboBox();
            this.lblTaxPattern = new System.Windows.Forms.Label();
            this.cbTaxPattern = new System.Windows.Forms.ComboBox();
            this.lblGstType = new System.Windows.Forms.Label();
            this.cbGstType = new System.Windows.Forms.ComboBox();
            this.lblBillHeading = new System.Windows.Forms.Label();
            this.txtBillHeading = new System.Windows.Forms.TextBox();
            this.lblYearFrom = new System.Windows.Forms.Label();
            this.dtpYearFrom = new System.Windows.Forms.DateTimePicker();
            this.lblYearTo = new System.Windows.Forms.Label();
            this.dtpYearTo = new System.Windows.Forms.DateTimePicker();
            this.lblForList = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(15, 18);
            this.lblCode.Name = "lblCode";
            this.lblCode.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.ReadOnly = true;
            this.txtCode.Location = new System.Drawing.Point(120, 15);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(100, 20);
            this.txtCode.TabIndex = 0;
            // 
            // lblSno
            // 
            this.lblSno.AutoSize = true;
            this.lblSno.Location = new System.Drawing.Point(390, 18);
            this.lblSno.Name = "lblSno";
            this.lblSno.Text = "S.No.";
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(490, 15);
            this.txtSno.Name = "txtSno";
            this.txtSno.Size = new System.Drawing.Size(60, 20);
            this.txtSno.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(15, 45);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Company Name";
            // 
            // txtName
            // 
            this.txtName.MaxLength = 100;
            this.txtName.Location = new System.Drawing.Point(120, 42);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 2;
            // 
            // lblShortName
            // 
            this.lblShortName.AutoSize = true;
            this.lblShortName.Location = new System.Drawing.Point(390, 45);
            this.lblShortName.Name = "lblShortName";
            this.lblShortName.Text = "Short Name";
            // 
            // txtShortName
            // 
            this.txtShortName.MaxLength = 10;
            this.txtShortName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtShortName.Location = new System.Drawing.Point(490, 42);
            this.txtShortName.Name = "txtShortName";
            this.txtShortName.Size = new System.Drawing.Size(100, 20);
            this.txtShortName.TabIndex = 3;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(15, 72);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.MaxLength = 80;
            this.txtAddress.Location = new System.Drawing.Point(120, 69);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(250, 20);
            this.txtAddress.TabIndex = 4;
            // 
            // lblCity
            // 
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(390, 72);
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.MaxLength = 50;
            this.txtCity.Location = new System.Drawing.Point(490, 69);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(170, 20);
            this.txtCity.TabIndex = 5;
            // 
            // lblAddress2
            // 
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(15, 99);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Text = "Address 2";
            // 
            // txtAddress2
            // 
            this.txtAddress2.MaxLength = 80;
            this.txtAddress2.Location = new System.Drawing.Point(120, 96);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(250, 20);
            this.txtAddress2.TabIndex = 6;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(390, 99);
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Location = new System.Drawing.Point(490, 96);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(170, 21);
            this.cbState.TabIndex = 7;
            // 
            // lblPin
            // 
            this.lblPin.AutoSize = true;
            this.lblPin.Location = new System.Drawing.Point(15, 126);
            this.lblPin.Name = "lblPin";
            this.lblPin.Text = "Pin";
            // 
            // txtPin
            // 
            this.txtPin.MaxLength = 10;
            this.txtPin.Location = new System.Drawing.Point(120, 123);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(100, 20);
            this.txtPin.TabIndex = 8;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(390, 126);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "Phone";
            // 
            // txtPhone
            // 
            this.txtPhone.MaxLength = 50;
            this.txtPhone.Location = new System.Drawing.Point(490, 123);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(170, 20);
            this.txtPhone.TabIndex = 9;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Location = new System.Drawing.Point(15, 153);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "Mobile";
            // 
            // txtMobile
            // 
            this.txtMobile.MaxLength = 50;
            this.txtMobile.Location = new System.Drawing.Point(120, 150);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(150, 20);
            this.txtMobile.TabIndex = 10;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(390, 153);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Location = new System.Drawing.Point(490, 150);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(170, 20);
            this.txtEmail.TabIndex = 11;
            // 
            // lblGstNo
            // 
            this.lblGstNo.AutoSize = true;
            this.lblGstNo.Location = new System.Drawing.Point(15, 180);
            this.lblGstNo.Name = "lblGstNo";
            this.lblGstNo.Text = "GST No.";
            // 
            // txtGstNo
            // 
            this.txtGstNo.MaxLength = 20;
            this.txtGstNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGstNo.Location = new System.Drawing.Point(120, 177);
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new System.Drawing.Size(150, 20);
            this.txtGstNo.TabIndex = 12;
            // 
            // lblPan
            // 
            this.lblPan.AutoSize = true;
            this.lblPan.Location = new System.Drawing.Point(390, 180);
            this.lblPan.Name = "lblPan";
            this.lblPan.Text = "PAN";
            // 
            // txtPan
            // 
            this.txtPan.MaxLength = 25;
            this.txtPan.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPan.Location = new System.Drawing.Point(490, 177);
            this.txtPan.Name = "txtPan";
            this.txtPan.Size = new System.Drawing.Size(170, 20);
            this.txtPan.TabIndex = 13;
            // 
            // lblCompType
            // 
            this.lblCompType.AutoSize = true;
            this.lblCompType.Location = new System.Drawing.Point(15, 207);
            this.lblCompType.Name = "lblCompType";
            this.lblCompType.Text = "Company Type";
            // 
            // cbCompType
            // 
            this.cbCompType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbCompType.Items.AddRange(new object[] {
            "WHS",
            "RTL",
            "GEN",
            "MFG",
            "TPT",
            "WRB"});
            this.cbCompType.Location = new System.Drawing.Point(120, 204);
            this.cbCompType.Name = "cbCompType";
            this.cbCompType.Size = new System.Drawing.Size(100, 21);
            this.cbCompType.TabIndex = 14;
            // 
            // lblCompSubType
            // 
            this.lblCompSubType.AutoSize = true;
            this.lblCompSubType.Location = new System.Drawing.Point(390, 207);
            this.lblCompSubType.Name = "lblCompSubType";
            this.lblCompSubType.Text = "Sub Type";
            // 
            // cbCompSubType
            // 
            this.cbCompSubType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbCompSubType.Items.AddRange(new object[] {
            "General",
            "Restaurant",
            "Hotel",
            "Homeo",
            "Logistics",
            "ReceiptOnly",
            "Tyre",
            "Shoes",
            "Electronics",
            "Woolen",
            "Icecream",
            "Plywood",
            "Studio",
            "Printing",
            "C & F"});
            this.cbCompSubType.Location = new System.Drawing.Point(490, 204);
            this.cbCompSubType.Name = "cbCompSubType";
            this.cbCompSubType.Size = new System.Drawing.Size(170, 21);
            this.cbCompSubType.TabIndex = 15;
            // 
            // lblTaxType
            // 
            this.lblTaxType.AutoSize = true;
            this.lblTaxType.Location = new System.Drawing.Point(15, 234);
            this.lblTaxType.Name = "lblTaxType";
            this.lblTaxType.Text = "Tax Type";
            // 
            // cbTaxType
            // 
            this.cbTaxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbTaxType.Items.AddRange(new object[] {
            "PROD",
            "BILL"});
            this.cbTaxType.Location = new System.Drawing.Point(120, 231);
            this.cbTaxType.Name = "cbTaxType";
            this.cbTaxType.Size = new System.Drawing.Size(100, 21);
            this.cbTaxType.TabIndex = 16;
            // 
            // lblTaxPattern
            // 
            this.lblTaxPattern.AutoSize = true;
            this.lblTaxPattern.Location = new System.Drawing.Point(390, 234);
            this.lblTaxPattern.Name = "lblTaxPattern";
            this.lblTaxPattern.Text = "Tax Pattern";
            // 
            // cbTaxPattern
            // 
            this.cbTaxPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbTaxPattern.Items.AddRange(new object[] {
            "GST",
            "VAT"});
            this.cbTaxPattern.Location = new System.Drawing.Point(490, 231);
            this.cbTaxPattern.Name = "cbTaxPattern";
            this.cbTaxPattern.Size = new System.Drawing.Size(100, 21);
            this.cbTaxPattern.TabIndex = 17;
            // 
            // lblGstType
            // 
            this.lblGstType.AutoSize = true;
            this.lblGstType.Location = new System.Drawing.Point(15, 261);
            this.lblGstType.Name = "lblGstType";
            this.lblGstType.Text = "GST Type";
            // 
            // cbGstType
            // 
            this.cbGstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbGstType.Items.AddRange(new object[] {
            "REGISTERED",
            "COMPOSITION",
            "UNREGISTERED"});
            this.cbGstType.Location = new System.Drawing.Point(120, 258);
            this.cbGstType.Name = "cbGstType";
            this.cbGstType.Size = new System.Drawing.Size(150, 21);
            this.cbGstType.TabIndex = 18;
            // 
            // lblBillHeading
            // 
            this.lblBillHeading.AutoSize = true;
            this.lblBillHeading.Location = new System.Drawing.Point(390, 261);
            this.lblBillHeading.Name = "lblBillHeading";
            this.lblBillHeading.Text = "Bill Heading";
            // 
            // txtBillHeading
            // 
            this.txtBillHeading.MaxLength = 25;
            this.txtBillHeading.Location = new System.Drawing.Point(490, 258);
            this.txtBillHeading.Name = "txtBillHeading";
            this.txtBillHeading.Size = new System.Drawing.Size(170, 20);
            this.txtBillHeading.TabIndex = 19;
            // 
            // lblYearFrom
            // 
            this.lblYearFrom.AutoSize = true;
            this.lblYearFrom.Location = new System.Drawing.Point(15, 288);
            this.lblYearFrom.Name = "lblYearFrom";
            this.lblYearFrom.Text = "First Year From";
            // 
            // dtpYearFrom
            // 
            this.dtpYearFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpYearFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpYearFrom.Location = new System.Drawing.Point(120, 285);
            this.dtpYearFrom.Name = "dtpYearFrom";
            this.dtpYearFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpYearFrom.TabIndex = 20;
            // 
            // lblYearTo
            // 
            this.lblYearTo.AutoSize = true;
            this.lblYearTo.Location = new System.Drawing.Point(390, 288);
            this.lblYearTo.Name = "lblYearTo";
            this.lblYearTo.Text = "To";
            // 
            // dtpYearTo
            // 
            this.dtpYearTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpYearTo.CustomFormat = "dd/MM/yyyy";
            this.dtpYearTo.Location = new System.Drawing.Point(490, 285);
            this.dtpYearTo.Name = "dtpYearTo";
            this.dtpYearTo.Size = new System.Drawing.Size(100, 20);
            this.dtpYearTo.TabIndex = 21;
            // 
            // lblForList
            // 
            this.lblForList.AutoSize = true;
            this.lblForList.Location = new System.Drawing.Point(15, 315);
            this.lblForList.Name = "lblForList";
            this.lblForList.Text = "Double-click a company to modify it";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.ReadOnly = true;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Location = new System.Drawing.Point(15, 335);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(650, 200);
            this.dgv1.TabIndex = 22;
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            // 
            // frmMainCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 550);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblSno);
            this.Controls.Add(this.txtSno);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblShortName);
            this.Controls.Add(this.txtShortName);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblCity);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.lblAddress2);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.lblPin);
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblPhone);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.lblMobile);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblGstNo);
            this.Controls.Add(this.txtGstNo);
            this.Controls.Add(this.lblPan);
            this.Controls.Add(this.txtPan);
            this.Controls.Add(this.lblCompType);
            this.Controls.Add(this.cbCompType);
            this.Controls.Add(this.lblCompSubType);
            this.Controls.Add(this.cbCompSubType);
            this.Controls.Add(this.lblTaxType);
            this.Controls.Add(this.cbTaxType);
            this.Controls.Add(this.lblTaxPattern);
            this.Controls.Add(this.cbTaxPattern);
            this.Controls.Add(this.lblGstType);
            this.Controls.Add(this.cbGstType);
            this.Controls.Add(this.lblBillHeading);
            this.Controls.Add(this.txtBillHeading);
            this.Controls.Add(this.lblYearFrom);
            this.Controls.Add(this.dtpYearFrom);
            this.Controls.Add(this.lblYearTo);
            this.Controls.Add(this.dtpYearTo);
            this.Controls.Add(this.lblForList);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMainCompany";
            this.Text = "Main Company";
            this.Load += new System.EventHandler(this.frmMainCompany_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblSno;
        private System.Windows.Forms.TextBox txtSno;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblShortName;
        private System.Windows.Forms.TextBox txtShortName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblGstNo;
        private System.Windows.Forms.TextBox txtGstNo;
        private System.Windows.Forms.Label lblPan;
        private System.Windows.Forms.TextBox txtPan;
        private System.Windows.Forms.Label lblCompType;
        private System.Windows.Forms.ComboBox cbCompType;
        private System.Windows.Forms.Label lblCompSubType;
        private System.Windows.Forms.ComboBox cbCompSubType;
        private System.Windows.Forms.Label lblTaxType;
        private System.Windows.Forms.ComboBox cbTaxType;
        private System.Windows.Forms.Label lblTaxPattern;
        private System.Windows.Forms.ComboBox cbTaxPattern;
        private System.Windows.Forms.Label lblGstType;
        private System.Windows.Forms.ComboBox cbGstType;
        private System.Windows.Forms.Label lblBillHeading;
        private System.Windows.Forms.TextBox txtBillHeading;
        private System.Windows.Forms.Label lblYearFrom;
        private System.Windows.Forms.DateTimePicker dtpYearFrom;
        private System.Windows.Forms.Label lblYearTo;
        private System.Windows.Forms.DateTimePicker dtpYearTo;
        private System.Windows.Forms.Label lblForList;
        private System.Windows.Forms.DataGridView dgv1;
    }
}
