namespace DRATAVIO
{
    partial class frmSettings
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(507, 152);
            this.panel1.TabIndex = 77;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(333, 90);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "SAVE";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtsName
            // 
            this.txtsName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtsName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtsName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtsName.Location = new System.Drawing.Point(59, 14);
            this.txtsName.MaxLength = 30;
            this.txtsName.Name = "txtsName";
            this.txtsName.Size = new System.Drawing.Size(253, 23);
            this.txtsName.TabIndex = 2;
            this.txtsName.Leave += new System.EventHandler(this.txtsName_Leave);
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.ForeColor = System.Drawing.Color.White;
            this.btnRemove.Location = new System.Drawing.Point(426, 90);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(65, 25);
            this.btnRemove.TabIndex = 76;
            this.btnRemove.Text = "REMOVE";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cbDigit
            // 
            this.cbDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDigit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDigit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDigit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbDigit.FormattingEnabled = true;
            this.cbDigit.Items.AddRange(new object[] {
            "3",
            "4",
            "5"});
            this.cbDigit.Location = new System.Drawing.Point(230, 53);
            this.cbDigit.Name = "cbDigit";
            this.cbDigit.Size = new System.Drawing.Size(82, 24);
            this.cbDigit.TabIndex = 5;
            this.cbDigit.Leave += new System.EventHandler(this.cbDigit_Leave);
            // 
            // txtPreview
            // 
            this.txtPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPreview.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtPreview.Location = new System.Drawing.Point(60, 90);
            this.txtPreview.Name = "txtPreview";
            this.txtPreview.ReadOnly = true;
            this.txtPreview.Size = new System.Drawing.Size(252, 23);
            this.txtPreview.TabIndex = 74;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreview.ForeColor = System.Drawing.Color.White;
            this.lblPreview.Location = new System.Drawing.Point(4, 90);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(59, 16);
            this.lblPreview.TabIndex = 73;
            this.lblPreview.Text = "Preview";
            // 
            // txtStartNo
            // 
            this.txtStartNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStartNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtStartNo.Location = new System.Drawing.Point(404, 53);
            this.txtStartNo.MaxLength = 5;
            this.txtStartNo.Name = "txtStartNo";
            this.txtStartNo.Size = new System.Drawing.Size(87, 23);
            this.txtStartNo.TabIndex = 6;
            this.txtStartNo.Leave += new System.EventHandler(this.txtStartNo_Leave);
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStart.ForeColor = System.Drawing.Color.White;
            this.lblStart.Location = new System.Drawing.Point(330, 56);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(69, 16);
            this.lblStart.TabIndex = 72;
            this.lblStart.Text = "Start No.";
            // 
            // lblDigit
            // 
            this.lblDigit.AutoSize = true;
            this.lblDigit.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDigit.ForeColor = System.Drawing.Color.White;
            this.lblDigit.Location = new System.Drawing.Point(165, 56);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(37, 16);
            this.lblDigit.TabIndex = 71;
            this.lblDigit.Text = "Digit";
            // 
            // txtSuffix
            // 
            this.txtSuffix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSuffix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSuffix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtSuffix.Location = new System.Drawing.Point(60, 53);
            this.txtSuffix.MaxLength = 10;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(88, 23);
            this.txtSuffix.TabIndex = 4;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuffix.ForeColor = System.Drawing.Color.White;
            this.lblSuffix.Location = new System.Drawing.Point(5, 56);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(45, 16);
            this.lblSuffix.TabIndex = 70;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtPrefix
            // 
            this.txtPrefix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrefix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrefix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtPrefix.Location = new System.Drawing.Point(404, 13);
            this.txtPrefix.MaxLength = 10;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(87, 23);
            this.txtPrefix.TabIndex = 3;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrefix.ForeColor = System.Drawing.Color.White;
            this.lblPrefix.Location = new System.Drawing.Point(330, 16);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(44, 16);
            this.lblPrefix.TabIndex = 69;
            this.lblPrefix.Text = "Prefix";
            // 
            // lblsName
            // 
            this.lblsName.AutoSize = true;
            this.lblsName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsName.ForeColor = System.Drawing.Color.White;
            this.lblsName.Location = new System.Drawing.Point(4, 16);
            this.lblsName.Name = "lblsName";
            this.lblsName.Size = new System.Drawing.Size(44, 16);
            this.lblsName.TabIndex = 68;
            this.lblsName.Text = "Name";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Sale",
            "Sale Challan",
            "Purchase",
            "Purchase Order",
            "Sale Performa"});
            this.cbType.Location = new System.Drawing.Point(74, 25);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(252, 24);
            this.cbType.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.ForeColor = System.Drawing.Color.White;
            this.lblType.Location = new System.Drawing.Point(18, 28);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(40, 16);
            this.lblType.TabIndex = 60;
            this.lblType.Text = "Type";
            // 
            // tbPgImport
            // 
            this.tbPgImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tbPgImport.Controls.Add(this.label45);
            this.tbPgImport.Controls.Add(this.txtPasswordImport);
            this.tbPgImport.Controls.Add(this.btnSaveImport);
            this.tbPgImport.Controls.Add(this.dgvOptionsImport);
            this.tbPgImport.Controls.Add(this.label44);
            this.tbPgImport.Controls.Add(this.cbOptionsImport);
            this.tbPgImport.Controls.Add(this.label43);
            this.tbPgImport.Controls.Add(this.cbBranchImport);
            this.tbPgImport.Location = new System.Drawing.Point(4, 25);
            this.tbPgImport.Name = "tbPgImport";
            this.tbPgImport.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgImport.Size = new System.Drawing.Size(1078, 509);
            this.tbPgImport.TabIndex = 9;
            this.tbPgImport.Text = "    Import    ";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Black;
            this.label45.Location = new System.Drawing.Point(342, 327);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(124, 16);
            this.label45.TabIndex = 744;
            this.label45.Text = "Type <IMPORT>";
            // 
            // txtPasswordImport
            // 
            this.txtPasswordImport.Location = new System.Drawing.Point(477, 326);
            this.txtPasswordImport.Name = "txtPasswordImport";
            this.txtPasswordImport.Size = new System.Drawing.Size(100, 22);
            this.txtPasswordImport.TabIndex = 743;
            // 
            // btnSaveImport
            // 
            this.btnSaveImport.BackColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.btnSaveImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveImport.ForeColor = System.Drawing.Color.White;
            this.btnSaveImport.Location = new System.Drawing.Point(583, 322);
            this.btnSaveImport.Name = "btnSaveImport";
            this.btnSaveImport.Size = new System.Drawing.Size(80, 30);
            this.btnSaveImport.TabIndex = 742;
            this.btnSaveImport.Text = "SAVE";
            this.btnSaveImport.UseVisualStyleBackColor = false;
            this.btnSaveImport.Click += new System.EventHandler(this.btnSaveImport_Click);
            // 
            // dgvOptionsImport
            // 
            this.dgvOptionsImport.AllowUserToAddRows = false;
            this.dgvOptionsImport.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOptionsImport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOptionsImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOptionsImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.DcName,
            this.DcSelect,
            this.DcCode});
            this.dgvOptionsImport.Location = new System.Drawing.Point(129, 99);
            this.dgvOptionsImport.Name = "dgvOptionsImport";
            this.dgvOptionsImport.RowHeadersWidth = 10;
            this.dgvOptionsImport.Size = new System.Drawing.Size(534, 202);
            this.dgvOptionsImport.TabIndex = 741;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Sr";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 65;
            // 
            // DcName
            // 
            this.DcName.HeaderText = "Name";
            this.DcName.Name = "DcName";
            this.DcName.Width = 380;
            // 
            // DcSelect
            // 
            this.DcSelect.HeaderText = "Select";
            this.DcSelect.Name = "DcSelect";
            this.DcSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DcSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.DcSelect.Width = 75;
            // 
            // DcCode
            // 
            this.DcCode.HeaderText = "CODE";
            this.DcCode.Name = "DcCode";
            this.DcCode.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label44.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.Black;
            this.label44.Location = new System.Drawing.Point(10, 57);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(65, 18);
            this.label44.TabIndex = 740;
            this.label44.Text = "Options";
            // 
            // cbOptionsImport
            // 
            this.cbOptionsImport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbOptionsImport.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOptionsImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOptionsImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbOptionsImport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOptionsImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbOptionsImport.FormattingEnabled = true;
            this.cbOptionsImport.Items.AddRange(new object[] {
            "Tax Master"});
            this.cbOptionsImport.Location = new System.Drawing.Point(129, 57);
            this.cbOptionsImport.MaxLength = 100;
            this.cbOptionsImport.Name = "cbOptionsImport";
            this.cbOptionsImport.Size = new System.Drawing.Size(534, 22);
            this.cbOptionsImport.TabIndex = 739;
            this.cbOptionsImport.SelectedIndexChanged += new System.EventHandler(this.cbOptionsImport_SelectedIndexChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label43.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.Black;
            this.label43.Location = new System.Drawing.Point(10, 17);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(104, 18);
            this.label43.TabIndex = 738;
            this.label43.Text = "From Branch";
            // 
            // cbBranchImport
            // 
            this.cbBranchImport.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbBranchImport.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbBranchImport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBranchImport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBranchImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbBranchImport.FormattingEnabled = true;
            this.cbBranchImport.Location = new System.Drawing.Point(129, 17);
            this.cbBranchImport.MaxLength = 100;
            this.cbBranchImport.Name = "cbBranchImport";
            this.cbBranchImport.Size = new System.Drawing.Size(534, 22);
            this.cbBranchImport.TabIndex = 7;
            this.cbBranchImport.SelectedIndexChanged += new System.EventHandler(this.cbBranchImport_SelectedIndexChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tabPage4.Controls.Add(this.label101);
            this.tabPage4.Controls.Add(this.txtPassForCopyDataInMddleYear);
            this.tabPage4.Controls.Add(this.btnCopyDataOfCurrFinYearTo2020);
            this.tabPage4.Controls.Add(this.btnTransferOpeningStockTo2020_21);
            this.tabPage4.Controls.Add(this.btnTransferOpeningLedgerBalanceTo2020);
            this.tabPage4.Controls.Add(this.btnDataSplit);
            this.tabPage4.Controls.Add(this.btnTransferPendingChallan);
            this.tabPage4.Controls.Add(this.btnTransferOpeningLedgerBalanceTo2019);
            this.tabPage4.Controls.Add(this.btnTransferOpeningStockTo2019);
            this.tabPage4.Controls.Add(this.btnCreateNewDB);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Controls.Add(this.btnCreateNewFinYear);
            this.tabPage4.Controls.Add(this.txtPassForCreateFinYear);
            this.tabPage4.Controls.Add(this.txtFinYearName);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.dgvFinYearAvl);
            this.tabPage4.Controls.Add(this.dtpFinYrTo);
            this.tabPage4.Controls.Add(this.dtpFinYrFrom);
            this.tabPage4.Controls.Add(this.lblBillsTo);
            this.tabPage4.Controls.Add(this.lblBillsFrom);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1078, 509);
            this.tabPage4.TabIndex = 6;
            this.tabPage4.Text = "     Fin. Year      ";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label101.ForeColor = System.Drawing.Color.White;
            this.label101.Location = new System.Drawing.Point(457, 389);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(121, 32);
            this.label101.TabIndex = 343;
            this.label101.Text = "Enter Password\r\nFor Copy Data";
            // 
            // txtPassForCopyDataInMddleYear
            // 
            this.txtPassForCopyDataInMddleYear.Location = new System.Drawing.Point(459, 428);
            this.txtPassForCopyDataInMddleYear.Name = "txtPassForCopyDataInMddleYear";
            this.txtPassForCopyDataInMddleYear.Size = new System.Drawing.Size(119, 22);
            this.txtPassForCopyDataInMddleYear.TabIndex = 342;
            this.txtPassForCopyDataInMddleYear.UseSystemPasswordChar = true;
            // 
            // btnCopyDataOfCurrFinYearTo2020
            // 
            this.btnCopyDataOfCurrFinYearTo2020.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnCopyDataOfCurrFinYearTo2020.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyDataOfCurrFinYearTo2020.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyDataOfCurrFinYearTo2020.ForeColor = System.Drawing.Color.White;
            this.btnCopyDataOfCurrFinYearTo2020.Location = new System.Drawing.Point(584, 389);
            this.btnCopyDataOfCurrFinYearTo2020.Name = "btnCopyDataOfCurrFinYearTo2020";
            this.btnCopyDataOfCurrFinYearTo2020.Size = new System.Drawing.Size(369, 61);
            this.btnCopyDataOfCurrFinYearTo2020.TabIndex = 341;
            this.btnCopyDataOfCurrFinYearTo2020.Text = "2.Copy Data of Current Fin Year To 2020-21\r\n(USE ONLY IN MIDDLE OF YEAR)";
            this.btnCopyDataOfCurrFinYearTo2020.UseVisualStyleBackColor = false;
            this.btnCopyDataOfCurrFinYearTo2020.Click += new System.EventHandler(this.btnCopyDataOfCurrFinYearTo2020_Click);
            // 
            // btnTransferOpeningStockTo2020_21
            // 
            this.btnTransferOpeningStockTo2020_21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTransferOpeningStockTo2020_21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferOpeningStockTo2020_21.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferOpeningStockTo2020_21.ForeColor = System.Drawing.Color.White;
            this.btnTransferOpeningStockTo2020_21.Location = new System.Drawing.Point(584, 327);
            this.btnTransferOpeningStockTo2020_21.Name = "btnTransferOpeningStockTo2020_21";
            this.btnTransferOpeningStockTo2020_21.Size = new System.Drawing.Size(369, 25);
            this.btnTransferOpeningStockTo2020_21.TabIndex = 340;
            this.btnTransferOpeningStockTo2020_21.Text = "4.Transfter Stocks From DratavioData To DratavioData2021";
            this.btnTransferOpeningStockTo2020_21.UseVisualStyleBackColor = false;
            this.btnTransferOpeningStockTo2020_21.Click += new System.EventHandler(this.btnTransferOpeningStockTo2020_21_Click);
            // 
            // btnTransferOpeningLedgerBalanceTo2020
            // 
            this.btnTransferOpeningLedgerBalanceTo2020.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTransferOpeningLedgerBalanceTo2020.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferOpeningLedgerBalanceTo2020.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferOpeningLedgerBalanceTo2020.ForeColor = System.Drawing.Color.White;
            this.btnTransferOpeningLedgerBalanceTo2020.Location = new System.Drawing.Point(584, 358);
            this.btnTransferOpeningLedgerBalanceTo2020.Name = "btnTransferOpeningLedgerBalanceTo2020";
            this.btnTransferOpeningLedgerBalanceTo2020.Size = new System.Drawing.Size(369, 25);
            this.btnTransferOpeningLedgerBalanceTo2020.TabIndex = 339;
            this.btnTransferOpeningLedgerBalanceTo2020.Text = "3.Transfter Ledger Balance From DratavioData To DratavioData2021";
            this.btnTransferOpeningLedgerBalanceTo2020.UseVisualStyleBackColor = false;
            this.btnTransferOpeningLedgerBalanceTo2020.Click += new System.EventHandler(this.btnTransferOpeningLedgerBalanceTo2020_Click);
            // 
            // btnDataSplit
            // 
            this.btnDataSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnDataSplit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataSplit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataSplit.ForeColor = System.Drawing.Color.White;
            this.btnDataSplit.Location = new System.Drawing.Point(421, 242);
            this.btnDataSplit.Name = "btnDataSplit";
            this.btnDataSplit.Size = new System.Drawing.Size(236, 25);
            this.btnDataSplit.TabIndex = 338;
            this.btnDataSplit.Text = "DATA SPLIT";
            this.btnDataSplit.UseVisualStyleBackColor = false;
            this.btnDataSplit.Visible = false;
            this.btnDataSplit.Click += new System.EventHandler(this.btnDataSplit_Click);
            // 
            // btnTransferPendingChallan
            // 
            this.btnTransferPendingChallan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnTransferPendingChallan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferPendingChallan.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferPendingChallan.ForeColor = System.Drawing.Color.White;
            this.btnTransferPendingChallan.Location = new System.Drawing.Point(584, 158);
            this.btnTransferPendingChallan.Name = "btnTransferPendingChallan";
            this.btnTransferPendingChallan.Size = new System.Drawing.Size(369, 53);
            this.btnTransferPendingChallan.TabIndex = 337;
            this.btnTransferPendingChallan.Text = "Transfter  Pending Challan\'s To 2019-20\r\n           (Not Recommended)";
            this.btnTransferPendingChallan.UseVisualStyleBackColor = false;
            this.btnTransferPendingChallan.Visible = false;
            this.btnTransferPendingChallan.Click += new System.EventHandler(this.btnTransferPendingChallan_Click);
            // 
            // btnTransferOpeningLedgerBalanceTo2019
            // 
            this.btnTransferOpeningLedgerBalanceTo2019.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTransferOpeningLedgerBalanceTo2019.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferOpeningLedgerBalanceTo2019.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferOpeningLedgerBalanceTo2019.ForeColor = System.Drawing.Color.White;
            this.btnTransferOpeningLedgerBalanceTo2019.Location = new System.Drawing.Point(584, 118);
            this.btnTransferOpeningLedgerBalanceTo2019.Name = "btnTransferOpeningLedgerBalanceTo2019";
            this.btnTransferOpeningLedgerBalanceTo2019.Size = new System.Drawing.Size(369, 25);
            this.btnTransferOpeningLedgerBalanceTo2019.TabIndex = 336;
            this.btnTransferOpeningLedgerBalanceTo2019.Text = "Transfter Ledger Balance From DratavioData To DratavioData1920";
            this.btnTransferOpeningLedgerBalanceTo2019.UseVisualStyleBackColor = false;
            this.btnTransferOpeningLedgerBalanceTo2019.Click += new System.EventHandler(this.btnTransferOpeningLedgerBalanceTo2019_Click);
            // 
            // btnTransferOpeningStockTo2019
            // 
            this.btnTransferOpeningStockTo2019.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTransferOpeningStockTo2019.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransferOpeningStockTo2019.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransferOpeningStockTo2019.ForeColor = System.Drawing.Color.White;
            this.btnTransferOpeningStockTo2019.Location = new System.Drawing.Point(584, 76);
            this.btnTransferOpeningStockTo2019.Name = "btnTransferOpeningStockTo2019";
            this.btnTransferOpeningStockTo2019.Size = new System.Drawing.Size(369, 25);
            this.btnTransferOpeningStockTo2019.TabIndex = 335;
            this.btnTransferOpeningStockTo2019.Text = "Transfter Stocks From DratavioData To DratavioData1920";
            this.btnTransferOpeningStockTo2019.UseVisualStyleBackColor = false;
            this.btnTransferOpeningStockTo2019.Click += new System.EventHandler(this.btnTransferOpeningStockTo2019_Click);
            // 
            // btnCreateNewDB
            // 
            this.btnCreateNewDB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnCreateNewDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateNewDB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateNewDB.ForeColor = System.Drawing.Color.White;
            this.btnCreateNewDB.Location = new System.Drawing.Point(584, 296);
            this.btnCreateNewDB.Name = "btnCreateNewDB";
            this.btnCreateNewDB.Size = new System.Drawing.Size(369, 25);
            this.btnCreateNewDB.TabIndex = 334;
            this.btnCreateNewDB.Text = "1.Create New DB && Fin.Year 20-21";
            this.btnCreateNewDB.UseVisualStyleBackColor = false;
            this.btnCreateNewDB.Click += new System.EventHandler(this.btnCreateNewDB_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(85, 369);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 16);
            this.label11.TabIndex = 333;
            this.label11.Text = "Enter Password";
            // 
            // btnCreateNewFinYear
            // 
            this.btnCreateNewFinYear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnCreateNewFinYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateNewFinYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateNewFinYear.ForeColor = System.Drawing.Color.White;
            this.btnCreateNewFinYear.Location = new System.Drawing.Point(88, 394);
            this.btnCreateNewFinYear.Name = "btnCreateNewFinYear";
            this.btnCreateNewFinYear.Size = new System.Drawing.Size(243, 37);
            this.btnCreateNewFinYear.TabIndex = 332;
            this.btnCreateNewFinYear.Text = "Create New Fin.Year";
            this.btnCreateNewFinYear.UseVisualStyleBackColor = false;
            this.btnCreateNewFinYear.Click += new System.EventHandler(this.btnCreateNewFinYear_Click);
            // 
            // txtPassForCreateFinYear
            // 
            this.txtPassForCreateFinYear.Location = new System.Drawing.Point(212, 368);
            this.txtPassForCreateFinYear.Name = "txtPassForCreateFinYear";
            this.txtPassForCreateFinYear.Size = new System.Drawing.Size(119, 22);
            this.txtPassForCreateFinYear.TabIndex = 331;
            this.txtPassForCreateFinYear.UseSystemPasswordChar = true;
            // 
            // txtFinYearName
            // 
            this.txtFinYearName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinYearName.Enabled = false;
            this.txtFinYearName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFinYearName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.txtFinYearName.Location = new System.Drawing.Point(88, 265);
            this.txtFinYearName.MaxLength = 10;
            this.txtFinYearName.Name = "txtFinYearName";
            this.txtFinYearName.Size = new System.Drawing.Size(100, 23);
            this.txtFinYearName.TabIndex = 329;
            this.txtFinYearName.Text = "2020-21";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(14, 266);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 16);
            this.label10.TabIndex = 330;
            this.label10.Text = "Fin.Year";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(141, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(223, 16);
            this.label9.TabIndex = 328;
            this.label9.Text = "AVAILABLE FINANCIAL YEARS";
            // 
            // dgvFinYearAvl
            // 
            this.dgvFinYearAvl.AllowUserToAddRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFinYearAvl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFinYearAvl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFinYearAvl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sr,
            this.FnYrCode,
            this.FinYear,
            this.From,
            this.To,
            this.DcSelectFinYr});
            this.dgvFinYearAvl.Location = new System.Drawing.Point(17, 36);
            this.dgvFinYearAvl.Name = "dgvFinYearAvl";
            this.dgvFinYearAvl.RowHeadersWidth = 10;
            this.dgvFinYearAvl.Size = new System.Drawing.Size(448, 202);
            this.dgvFinYearAvl.TabIndex = 327;
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr";
            this.Sr.Name = "Sr";
            this.Sr.ReadOnly = true;
            this.Sr.Width = 35;
            // 
            // FnYrCode
            // 
            this.FnYrCode.HeaderText = "FnYrCode";
            this.FnYrCode.Name = "FnYrCode";
            this.FnYrCode.ReadOnly = true;
            // 
            // FinYear
            // 
            this.FinYear.HeaderText = "Fin . Year";
            this.FinYear.Name = "FinYear";
            this.FinYear.ReadOnly = true;
            // 
            // From
            // 
            this.From.HeaderText = "From";
            this.From.Name = "From";
            this.From.ReadOnly = true;
            // 
            // To
            // 
            this.To.HeaderText = "To";
            this.To.Name = "To";
            this.To.ReadOnly = true;
            // 
            // DcSelectFinYr
            // 
            this.DcSelectFinYr.HeaderText = "Select";
            this.DcSelectFinYr.Name = "DcSelectFinYr";
            // 
            // dtpFinYrTo
            // 
            this.dtpFinYrTo.Enabled = false;
            this.dtpFinYrTo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFinYrTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinYrTo.Location = new System.Drawing.Point(231, 304);
            this.dtpFinYrTo.Name = "dtpFinYrTo";
            this.dtpFinYrTo.Size = new System.Drawing.Size(100, 23);
            this.dtpFinYrTo.TabIndex = 324;
            this.dtpFinYrTo.Value = new System.DateTime(2021, 3, 31, 0, 0, 0, 0);
            // 
            // dtpFinYrFrom
            // 
            this.dtpFinYrFrom.Enabled = false;
            this.dtpFinYrFrom.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFinYrFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFinYrFrom.Location = new System.Drawing.Point(88, 304);
            this.dtpFinYrFrom.Name = "dtpFinYrFrom";
            this.dtpFinYrFrom.Size = new System.Drawing.Size(100, 23);
            this.dtpFinYrFrom.TabIndex = 323;
            this.dtpFinYrFrom.Value = new System.DateTime(2020, 4, 1, 0, 0, 0, 0);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsTo.ForeColor = System.Drawing.Color.White;
            this.lblBillsTo.Location = new System.Drawing.Point(197, 307);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Size = new System.Drawing.Size(21, 14);
            this.lblBillsTo.TabIndex = 326;
            this.lblBillsTo.Text = "To";
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillsFrom.ForeColor = System.Drawing.Color.White;
            this.lblBillsFrom.Location = new System.Drawing.Point(14, 307);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Size = new System.Drawing.Size(72, 14);
            this.lblBillsFrom.TabIndex = 325;
            this.lblBillsFrom.Text = "From Date";
            // 
            // tpTools
            // 
            this.tpTools.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tpTools.Controls.Add(this.label111);
            this.tpTools.Controls.Add(this.txtDeleteAllProductsType);
            this.tpTools.Controls.Add(this.label52);
            this.tpTools.Controls.Add(this.txtPasswordTools);
            this.tpTools.Controls.Add(this.gbox);
            this.tpTools.Controls.Add(this.cbBatchMerge);
            this.tpTools.Controls.Add(this.lblBatchMergeTools);
            this.tpTools.Controls.Add(this.btnBatchUpdate);
            this.tpTools.Controls.Add(this.txtExp);
            this.tpTools.Controls.Add(this.txtMfg);
            this.tpTools.Controls.Add(this.lblExp);
            this.tpTools.Controls.Add(this.lblMfgDate);
            this.tpTools.Controls.Add(this.cbBatch);
            this.tpTools.Controls.Add(this.lblBatch);
            this.tpTools.Controls.Add(this.cbCompany);
            this.tpTools.Controls.Add(this.lblCompany);
            this.tpTools.Controls.Add(this.cbProduct);
            this.tpTools.Controls.Add(this.lblProduct);
            this.tpTools.Location = new System.Drawing.Point(4, 25);
            this.tpTools.Name = "tpTools";
            this.tpTools.Padding = new System.Windows.Forms.Padding(3);
            this.tpTools.Size = new System.Drawing.Size(1078, 509);
            this.tpTools.TabIndex = 4;
            this.tpTools.Text = "     Tools    ";
            this.tpTools.Click += new System.EventHandler(this.tpTools_Click);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.BackColor = System.Drawing.Color.Red;
            this.label111.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label111.ForeColor = System.Drawing.Color.White;
            this.label111.Location = new System.Drawing.Point(113, 292);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(247, 18);
            this.label111.TabIndex = 748;
            this.label111.Text = "TYPE <DELETE ALL PRODUCTS>";
            // 
            // txtDeleteAllProductsType
            // 
            this.txtDeleteAllProductsType.Location = new System.Drawing.Point(109, 313);
            this.txtDeleteAllProductsType.Name = "txtDeleteAllProductsType";
            this.txtDeleteAllProductsType.Size = new System.Drawing.Size(253, 22);
            this.txtDeleteAllProductsType.TabIndex = 747;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.Black;
            this.label52.Location = new System.Drawing.Point(259, 230);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(121, 16);
            this.label52.TabIndex = 746;
            this.label52.Text = "Enter Password";
            // 
            // txtPasswordTools
            // 
            this.txtPasswordTools.Location = new System.Drawing.Point(386, 227);
            this.txtPasswordTools.Name = "txtPasswordTools";
            this.txtPasswordTools.Size = new System.Drawing.Size(100, 22);
            this.txtPasswordTools.TabIndex = 745;
            this.txtPasswordTools.UseSystemPasswordChar = true;
            // 
            // gbox
            // 
            this.gbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.gbox.Controls.Add(this.rbtnDeleteAllProductsOfSelectedCompany);
            this.gbox.Controls.Add(this.rbtnMfgExpDateUpdateTools);
            this.gbox.Controls.Add(this.rbtnMergeBatchNoTools);
            this.gbox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbox.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbox.Location = new System.Drawing.Point(147, 12);
            this.gbox.Name = "gbox";
            this.gbox.Size = new System.Drawing.Size(632, 42);
            this.gbox.TabIndex = 741;
            this.gbox.TabStop = false;
            this.gbox.Text = "Option";
            // 
            // rbtnDeleteAllProductsOfSelectedCompany
            // 
            this.rbtnDeleteAllProductsOfSelectedCompany.AutoSize = true;
            this.rbtnDeleteAllProductsOfSelectedCompany.BackColor = System.Drawing.Color.White;
            this.rbtnDeleteAllProductsOfSelectedCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnDeleteAllProductsOfSelectedCompany.ForeColor = System.Drawing.Color.Red;
            this.rbtnDeleteAllProductsOfSelectedCompany.Location = new System.Drawing.Point(376, 13);
            this.rbtnDeleteAllProductsOfSelectedCompany.Name = "rbtnDeleteAllProductsOfSelectedCompany";
            this.rbtnDeleteAllProductsOfSelectedCompany.Size = new System.Drawing.Size(179, 20);
            this.rbtnDeleteAllProductsOfSelectedCompany.TabIndex = 2;
            this.rbtnDeleteAllProductsOfSelectedCompany.TabStop = true;
            this.rbtnDeleteAllProductsOfSelectedCompany.Text = "DELETE ALL PRODUCTS";
            this.rbtnDeleteAllProductsOfSelectedCompany.UseVisualStyleBackColor = false;
            // 
            // rbtnMfgExpDateUpdateTools
            // 
            this.rbtnMfgExpDateUpdateTools.AutoSize = true;
            this.rbtnMfgExpDateUpdateTools.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMfgExpDateUpdateTools.Location = new System.Drawing.Point(23, 13);
            this.rbtnMfgExpDateUpdateTools.Name = "rbtnMfgExpDateUpdateTools";
            this.rbtnMfgExpDateUpdateTools.Size = new System.Drawing.Size(190, 20);
            this.rbtnMfgExpDateUpdateTools.TabIndex = 0;
            this.rbtnMfgExpDateUpdateTools.TabStop = true;
            this.rbtnMfgExpDateUpdateTools.Text = "Update Mfg. && Exp. Date";
            this.rbtnMfgExpDateUpdateTools.UseVisualStyleBackColor = true;
            this.rbtnMfgExpDateUpdateTools.CheckedChanged += new System.EventHandler(this.rbtnMfgExpDateUpdateTools_CheckedChanged);
            // 
            // rbtnMergeBatchNoTools
            // 
            this.rbtnMergeBatchNoTools.AutoSize = true;
            this.rbtnMergeBatchNoTools.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtnMergeBatchNoTools.Location = new System.Drawing.Point(222, 13);
            this.rbtnMergeBatchNoTools.Name = "rbtnMergeBatchNoTools";
            this.rbtnMergeBatchNoTools.Size = new System.Drawing.Size(141, 20);
            this.rbtnMergeBatchNoTools.TabIndex = 1;
            this.rbtnMergeBatchNoTools.TabStop = true;
            this.rbtnMergeBatchNoTools.Text = "Merge Batch No. ";
            this.rbtnMergeBatchNoTools.UseVisualStyleBackColor = true;
            // 
            // cbBatchMerge
            // 
            this.cbBatchMerge.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbBatchMerge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBatchMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBatchMerge.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBatchMerge.ForeColor = System.Drawing.Color.Black;
            this.cbBatchMerge.FormattingEnabled = true;
            this.cbBatchMerge.Location = new System.Drawing.Point(523, 120);
            this.cbBatchMerge.Name = "cbBatchMerge";
            this.cbBatchMerge.Size = new System.Drawing.Size(256, 24);
            this.cbBatchMerge.TabIndex = 739;
            // 
            // lblBatchMergeTools
            // 
            this.lblBatchMergeTools.AutoSize = true;
            this.lblBatchMergeTools.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchMergeTools.Location = new System.Drawing.Point(421, 125);
            this.lblBatchMergeTools.Name = "lblBatchMergeTools";
            this.lblBatchMergeTools.Size = new System.Drawing.Size(99, 16);
            this.lblBatchMergeTools.TabIndex = 740;
            this.lblBatchMergeTools.Text = "Merge Batch";
            // 
            // btnBatchUpdate
            // 
            this.btnBatchUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnBatchUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBatchUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBatchUpdate.ForeColor = System.Drawing.Color.White;
            this.btnBatchUpdate.Location = new System.Drawing.Point(492, 226);
            this.btnBatchUpdate.Name = "btnBatchUpdate";
            this.btnBatchUpdate.Size = new System.Drawing.Size(65, 25);
            this.btnBatchUpdate.TabIndex = 5;
            this.btnBatchUpdate.Text = "Update";
            this.btnBatchUpdate.UseVisualStyleBackColor = false;
            this.btnBatchUpdate.Click += new System.EventHandler(this.btnBatchUpdate_Click);
            // 
            // txtExp
            // 
            this.txtExp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExp.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExp.ForeColor = System.Drawing.Color.Black;
            this.txtExp.Location = new System.Drawing.Point(411, 152);
            this.txtExp.MaxLength = 7;
            this.txtExp.Name = "txtExp";
            this.txtExp.Size = new System.Drawing.Size(146, 26);
            this.txtExp.TabIndex = 4;
            this.txtExp.Leave += new System.EventHandler(this.txtExp_Leave);
            // 
            // txtMfg
            // 
            this.txtMfg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMfg.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMfg.ForeColor = System.Drawing.Color.Black;
            this.txtMfg.Location = new System.Drawing.Point(147, 151);
            this.txtMfg.MaxLength = 7;
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Size = new System.Drawing.Size(146, 26);
            this.txtMfg.TabIndex = 3;
            this.txtMfg.Leave += new System.EventHandler(this.txtMfg_Leave);
            // 
            // lblExp
            // 
            this.lblExp.AutoSize = true;
            this.lblExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblExp.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExp.ForeColor = System.Drawing.Color.Black;
            this.lblExp.Location = new System.Drawing.Point(298, 154);
            this.lblExp.Name = "lblExp";
            this.lblExp.Size = new System.Drawing.Size(80, 18);
            this.lblExp.TabIndex = 738;
            this.lblExp.Text = "Exp. Date";
            // 
            // lblMfgDate
            // 
            this.lblMfgDate.AutoSize = true;
            this.lblMfgDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblMfgDate.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMfgDate.ForeColor = System.Drawing.Color.Black;
            this.lblMfgDate.Location = new System.Drawing.Point(33, 155);
            this.lblMfgDate.Name = "lblMfgDate";
            this.lblMfgDate.Size = new System.Drawing.Size(80, 18);
            this.lblMfgDate.TabIndex = 737;
            this.lblMfgDate.Text = "Mfg. Date";
            // 
            // cbBatch
            // 
            this.cbBatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbBatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBatch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbBatch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBatch.ForeColor = System.Drawing.Color.Black;
            this.cbBatch.FormattingEnabled = true;
            this.cbBatch.Location = new System.Drawing.Point(147, 120);
            this.cbBatch.Name = "cbBatch";
            this.cbBatch.Size = new System.Drawing.Size(256, 24);
            this.cbBatch.TabIndex = 2;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatch.Location = new System.Drawing.Point(77, 125);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(50, 16);
            this.lblBatch.TabIndex = 734;
            this.lblBatch.Text = "Batch";
            // 
            // cbCompany
            // 
            this.cbCompany.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.ForeColor = System.Drawing.Color.Black;
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(147, 60);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(256, 24);
            this.cbCompany.TabIndex = 0;
            this.cbCompany.Leave += new System.EventHandler(this.cbCompany_Leave);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new System.Drawing.Point(6, 64);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(135, 16);
            this.lblCompany.TabIndex = 733;
            this.lblCompany.Text = "Company/Mkt By";
            // 
            // cbProduct
            // 
            this.cbProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbProduct.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProduct.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbProduct.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbProduct.ForeColor = System.Drawing.Color.Black;
            this.cbProduct.FormattingEnabled = true;
            this.cbProduct.Location = new System.Drawing.Point(147, 90);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(632, 24);
            this.cbProduct.TabIndex = 1;
            this.cbProduct.Leave += new System.EventHandler(this.cbProduct_Leave);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(77, 93);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(64, 16);
            this.lblProduct.TabIndex = 732;
            this.lblProduct.Text = "Product";
            // 
            // tbPgKeys
            // 
            this.tbPgKeys.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.tbPgKeys.Controls.Add(this.btnTarriffUpdate);
            this.tbPgKeys.Controls.Add(this.txtProductLederUpdAccrdSaleDetPwd);
            this.tbPgKeys.Controls.Add(this.btnProductLedgerUpdate);
            this.tbPgKeys.Controls.Add(this.label100);
            this.tbPgKeys.Controls.Add(this.txtDeleteMyDataValidation);
            this.tbPgKeys.Controls.Add(this.txtDeleteAllDataExpectMastersPwd);
            this.tbPgKeys.Controls.Add(this.btnDeleteAllDataExpectMasters);
            this.tbPgKeys.Controls.Add(this.txtTptBookingNoInBillingPwd);
            this.tbPgKeys.Controls.Add(this.btnTptBookingNoInBilling);
            this.tbPgKeys.Controls.Add(this.txtBundleSysOldToNewUpdPwd);
            this.tbPgKeys.Controls.Add(this.btnBundleSysOldToNewUpdate);
            this.tbPgKeys.Controls.Add(this.btnGstRegUnRegChecking);
            this.tbPgKeys.Controls.Add(this.txtPurcGstToSaleGstImpPwd);
            this.tbPgKeys.Controls.Add(this.btnPurcGstToSaleGstInProdMaster);
            this.tbPgKeys.Controls.Add(this.txtDeliveryAtImpPwd);
            this.tbPgKeys.Controls.Add(this.btnDeliveryAtImport);
            this.tbPgKeys.Controls.Add(this.txtBillToProdPwd);
            this.tbPgKeys.Controls.Add(this.btnBillToProd);
            this.tbPgKeys.Controls.Add(this.txtTptChallanPass);
            this.tbPgKeys.Controls.Add(this.btnTptChallanToStn);
            this.tbPgKeys.Controls.Add(this.btnTransBillUpdate);
            this.tbPgKeys.Controls.Add(this.btnProdRates);
            this.tbPgKeys.Controls.Add(this.txtUpdateProdRates);
            this.tbPgKeys.Controls.Add(this.btnUpdateBills);
            this.tbPgKeys.Controls.Add(this.txtUpdateBills);
            this.tbPgKeys.Controls.Add(this.btnKeysSave);
            this.tbPgKeys.Controls.Add(this.cbKey2);
            this.tbPgKeys.Controls.Add(this.Key2);
            this.tbPgKeys.Controls.Add(this.cbKey1);
            this.tbPgKeys.Controls.Add(this.Key1);
            this.tbPgKeys.Location = new System.Drawing.Point(4, 25);
            this.tbPgKeys.Name = "tbPgKeys";
            this.tbPgKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tbPgKeys.Size = new System.Drawing.Size(1078, 509);
            this.tbPgKeys.TabIndex = 2;
            this.tbPgKeys.Text = "     Keys      ";
            // 
            // btnTarriffUpdate
            // 
            this.btnTarriffUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTarriffUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTarriffUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTarriffUpdate.ForeColor = System.Drawing.Color.White;
            this.btnTarriffUpdate.Location = new System.Drawing.Point(469, 231);
            this.btnTarriffUpdate.Name = "btnTarriffUpdate";
            this.btnTarriffUpdate.Size = new System.Drawing.Size(218, 25);
            this.btnTarriffUpdate.TabIndex = 330;
            this.btnTarriffUpdate.Text = "TARRIFF UPDATE";
            this.btnTarriffUpdate.UseVisualStyleBackColor = false;
            this.btnTarriffUpdate.Visible = false;
            this.btnTarriffUpdate.Click += new System.EventHandler(this.btnTarriffUpdate_Click);
            // 
            // txtProductLederUpdAccrdSaleDetPwd
            // 
            this.txtProductLederUpdAccrdSaleDetPwd.Location = new System.Drawing.Point(721, 427);
            this.txtProductLederUpdAccrdSaleDetPwd.Name = "txtProductLederUpdAccrdSaleDetPwd";
            this.txtProductLederUpdAccrdSaleDetPwd.Size = new System.Drawing.Size(100, 22);
            this.txtProductLederUpdAccrdSaleDetPwd.TabIndex = 329;
            this.txtProductLederUpdAccrdSaleDetPwd.UseSystemPasswordChar = true;
            // 
            // btnProductLedgerUpdate
            // 
            this.btnProductLedgerUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnProductLedgerUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProductLedgerUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProductLedgerUpdate.ForeColor = System.Drawing.Color.White;
            this.btnProductLedgerUpdate.Location = new System.Drawing.Point(827, 426);
            this.btnProductLedgerUpdate.Name = "btnProductLedgerUpdate";
            this.btnProductLedgerUpdate.Size = new System.Drawing.Size(191, 25);
            this.btnProductLedgerUpdate.TabIndex = 328;
            this.btnProductLedgerUpdate.Text = "PRODUCT LEDGER UPDATE";
            this.btnProductLedgerUpdate.UseVisualStyleBackColor = false;
            this.btnProductLedgerUpdate.Click += new System.EventHandler(this.btnProductLedgerUpdate_Click);
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100.ForeColor = System.Drawing.Color.White;
            this.label100.Location = new System.Drawing.Point(14, 259);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(376, 18);
            this.label100.TabIndex = 327;
            this.label100.Text = "TYPE <DELETE ALL DATA I HAVE TAKEN BACKUP>";
            // 
            // txtDeleteMyDataValidation
            // 
            this.txtDeleteMyDataValidation.Location = new System.Drawing.Point(8, 281);
            this.txtDeleteMyDataValidation.Name = "txtDeleteMyDataValidation";
            this.txtDeleteMyDataValidation.Size = new System.Drawing.Size(389, 22);
            this.txtDeleteMyDataValidation.TabIndex = 326;
            // 
            // txtDeleteAllDataExpectMastersPwd
            // 
            this.txtDeleteAllDataExpectMastersPwd.Location = new System.Drawing.Point(8, 309);
            this.txtDeleteAllDataExpectMastersPwd.Name = "txtDeleteAllDataExpectMastersPwd";
            this.txtDeleteAllDataExpectMastersPwd.Size = new System.Drawing.Size(100, 22);
            this.txtDeleteAllDataExpectMastersPwd.TabIndex = 325;
            this.txtDeleteAllDataExpectMastersPwd.UseSystemPasswordChar = true;
            // 
            // btnDeleteAllDataExpectMasters
            // 
            this.btnDeleteAllDataExpectMasters.BackColor = System.Drawing.Color.Red;
            this.btnDeleteAllDataExpectMasters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAllDataExpectMasters.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAllDataExpectMasters.ForeColor = System.Drawing.Color.White;
            this.btnDeleteAllDataExpectMasters.Location = new System.Drawing.Point(114, 306);
            this.btnDeleteAllDataExpectMasters.Name = "btnDeleteAllDataExpectMasters";
            this.btnDeleteAllDataExpectMasters.Size = new System.Drawing.Size(283, 25);
            this.btnDeleteAllDataExpectMasters.TabIndex = 324;
            this.btnDeleteAllDataExpectMasters.Text = "DELETE ALL DATA EXCEPT MASTERS";
            this.btnDeleteAllDataExpectMasters.UseVisualStyleBackColor = false;
            this.btnDeleteAllDataExpectMasters.Click += new System.EventHandler(this.btnDeleteAllDataExpectMasters_Click);
        }

        #endregion
    }
}
