namespace DRATAVIO
{
    partial class frmSettings : ICommon
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            //
            // txtTptBookingNoInBillingPwd
            //
            this.txtTptBookingNoInBillingPwd.Location = new System.Drawing.Point(373, 384);
            this.txtTptBookingNoInBillingPwd.Name = "txtTptBookingNoInBillingPwd";
            this.txtTptBookingNoInBillingPwd.Size = new System.Drawing.Size(100, 22);
            this.txtTptBookingNoInBillingPwd.TabIndex = 323;
            this.txtTptBookingNoInBillingPwd.UseSystemPasswordChar = true;
            //
            // btnTptBookingNoInBilling
            //
            this.btnTptBookingNoInBilling.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTptBookingNoInBilling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTptBookingNoInBilling.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTptBookingNoInBilling.ForeColor = System.Drawing.Color.White;
            this.btnTptBookingNoInBilling.Location = new System.Drawing.Point(479, 381);
            this.btnTptBookingNoInBilling.Name = "btnTptBookingNoInBilling";
            this.btnTptBookingNoInBilling.Size = new System.Drawing.Size(218, 25);
            this.btnTptBookingNoInBilling.TabIndex = 322;
            this.btnTptBookingNoInBilling.Text = "TPT BOOKING NO IN BILLING";
            this.btnTptBookingNoInBilling.UseVisualStyleBackColor = false;
            this.btnTptBookingNoInBilling.Click += new System.EventHandler(this.btnTptBookingNoInBilling_Click);
            //
            // txtBundleSysOldToNewUpdPwd
            //
            this.txtBundleSysOldToNewUpdPwd.Location = new System.Drawing.Point(721, 384);
            this.txtBundleSysOldToNewUpdPwd.Name = "txtBundleSysOldToNewUpdPwd";
            this.txtBundleSysOldToNewUpdPwd.Size = new System.Drawing.Size(100, 22);
            this.txtBundleSysOldToNewUpdPwd.TabIndex = 321;
            this.txtBundleSysOldToNewUpdPwd.UseSystemPasswordChar = true;
            //
            // btnBundleSysOldToNewUpdate
            //
            this.btnBundleSysOldToNewUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnBundleSysOldToNewUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBundleSysOldToNewUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBundleSysOldToNewUpdate.ForeColor = System.Drawing.Color.White;
            this.btnBundleSysOldToNewUpdate.Location = new System.Drawing.Point(827, 383);
            this.btnBundleSysOldToNewUpdate.Name = "btnBundleSysOldToNewUpdate";
            this.btnBundleSysOldToNewUpdate.Size = new System.Drawing.Size(191, 25);
            this.btnBundleSysOldToNewUpdate.TabIndex = 320;
            this.btnBundleSysOldToNewUpdate.Text = "BUNDLE SYSTEM UPDATE";
            this.btnBundleSysOldToNewUpdate.UseVisualStyleBackColor = false;
            this.btnBundleSysOldToNewUpdate.Click += new System.EventHandler(this.btnBundleSysOldToNewUpdate_Click);
            //
            // btnGstRegUnRegChecking
            //
            this.btnGstRegUnRegChecking.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnGstRegUnRegChecking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGstRegUnRegChecking.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGstRegUnRegChecking.ForeColor = System.Drawing.Color.White;
            this.btnGstRegUnRegChecking.Location = new System.Drawing.Point(387, 129);
            this.btnGstRegUnRegChecking.Name = "btnGstRegUnRegChecking";
            this.btnGstRegUnRegChecking.Size = new System.Drawing.Size(152, 40);
            this.btnGstRegUnRegChecking.TabIndex = 319;
            this.btnGstRegUnRegChecking.Text = "GST Reg. OR Un-Reg. Checking";
            this.btnGstRegUnRegChecking.UseVisualStyleBackColor = false;
            this.btnGstRegUnRegChecking.Click += new System.EventHandler(this.btnGstRegUnRegChecking_Click);
            //
            // txtPurcGstToSaleGstImpPwd
            //
            this.txtPurcGstToSaleGstImpPwd.Location = new System.Drawing.Point(721, 319);
            this.txtPurcGstToSaleGstImpPwd.Name = "txtPurcGstToSaleGstImpPwd";
            this.txtPurcGstToSaleGstImpPwd.Size = new System.Drawing.Size(100, 22);
            this.txtPurcGstToSaleGstImpPwd.TabIndex = 318;
            this.txtPurcGstToSaleGstImpPwd.UseSystemPasswordChar = true;
            //
            // btnPurcGstToSaleGstInProdMaster
            //
            this.btnPurcGstToSaleGstInProdMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnPurcGstToSaleGstInProdMaster.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPurcGstToSaleGstInProdMaster.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurcGstToSaleGstInProdMaster.ForeColor = System.Drawing.Color.White;
            this.btnPurcGstToSaleGstInProdMaster.Location = new System.Drawing.Point(827, 318);
            this.btnPurcGstToSaleGstInProdMaster.Name = "btnPurcGstToSaleGstInProdMaster";
            this.btnPurcGstToSaleGstInProdMaster.Size = new System.Drawing.Size(191, 39);
            this.btnPurcGstToSaleGstInProdMaster.TabIndex = 317;
            this.btnPurcGstToSaleGstInProdMaster.Text = "Purchase Gst% to Sale Gst %\r\n (Compound To Main GST )";
            this.btnPurcGstToSaleGstInProdMaster.UseVisualStyleBackColor = false;
            this.btnPurcGstToSaleGstInProdMaster.Click += new System.EventHandler(this.btnPurcGstToSaleGstInProdMaster_Click);
            //
            // txtDeliveryAtImpPwd
            //
            this.txtDeliveryAtImpPwd.Location = new System.Drawing.Point(721, 277);
            this.txtDeliveryAtImpPwd.Name = "txtDeliveryAtImpPwd";
            this.txtDeliveryAtImpPwd.Size = new System.Drawing.Size(100, 22);
            this.txtDeliveryAtImpPwd.TabIndex = 316;
            this.txtDeliveryAtImpPwd.UseSystemPasswordChar = true;
            //
            // btnDeliveryAtImport
            //
            this.btnDeliveryAtImport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnDeliveryAtImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeliveryAtImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeliveryAtImport.ForeColor = System.Drawing.Color.White;
            this.btnDeliveryAtImport.Location = new System.Drawing.Point(827, 276);
            this.btnDeliveryAtImport.Name = "btnDeliveryAtImport";
            this.btnDeliveryAtImport.Size = new System.Drawing.Size(191, 25);
            this.btnDeliveryAtImport.TabIndex = 315;
            this.btnDeliveryAtImport.Text = "DELIVERY @ IMPORT";
            this.btnDeliveryAtImport.UseVisualStyleBackColor = false;
            this.btnDeliveryAtImport.Click += new System.EventHandler(this.btnDeliveryAtImport_Click);
            //
            // txtBillToProdPwd
            //
            this.txtBillToProdPwd.Location = new System.Drawing.Point(721, 232);
            this.txtBillToProdPwd.Name = "txtBillToProdPwd";
            this.txtBillToProdPwd.Size = new System.Drawing.Size(100, 22);
            this.txtBillToProdPwd.TabIndex = 314;
            this.txtBillToProdPwd.UseSystemPasswordChar = true;
            //
            // btnBillToProd
            //
            this.btnBillToProd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnBillToProd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBillToProd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBillToProd.ForeColor = System.Drawing.Color.White;
            this.btnBillToProd.Location = new System.Drawing.Point(827, 231);
            this.btnBillToProd.Name = "btnBillToProd";
            this.btnBillToProd.Size = new System.Drawing.Size(108, 25);
            this.btnBillToProd.TabIndex = 313;
            this.btnBillToProd.Text = "BILL TO PROD";
            this.btnBillToProd.UseVisualStyleBackColor = false;
            this.btnBillToProd.Click += new System.EventHandler(this.btnBillToProd_Click);
            //
            // txtTptChallanPass
            //
            this.txtTptChallanPass.Location = new System.Drawing.Point(721, 174);
            this.txtTptChallanPass.Name = "txtTptChallanPass";
            this.txtTptChallanPass.Size = new System.Drawing.Size(100, 22);
            this.txtTptChallanPass.TabIndex = 312;
            this.txtTptChallanPass.UseSystemPasswordChar = true;
            //
            // btnTptChallanToStn
            //
            this.btnTptChallanToStn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTptChallanToStn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTptChallanToStn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTptChallanToStn.ForeColor = System.Drawing.Color.White;
            this.btnTptChallanToStn.Location = new System.Drawing.Point(827, 171);
            this.btnTptChallanToStn.Name = "btnTptChallanToStn";
            this.btnTptChallanToStn.Size = new System.Drawing.Size(175, 25);
            this.btnTptChallanToStn.TabIndex = 311;
            this.btnTptChallanToStn.Text = "TPT CHALLAN TO STN";
            this.btnTptChallanToStn.UseVisualStyleBackColor = false;
            this.btnTptChallanToStn.Click += new System.EventHandler(this.btnTptChallanToStn_Click);
            //
            // btnTransBillUpdate
            //
            this.btnTransBillUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnTransBillUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTransBillUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTransBillUpdate.ForeColor = System.Drawing.Color.White;
            this.btnTransBillUpdate.Location = new System.Drawing.Point(827, 111);
            this.btnTransBillUpdate.Name = "btnTransBillUpdate";
            this.btnTransBillUpdate.Size = new System.Drawing.Size(108, 25);
            this.btnTransBillUpdate.TabIndex = 310;
            this.btnTransBillUpdate.Text = "TPT BILL Update";
            this.btnTransBillUpdate.UseVisualStyleBackColor = false;
            this.btnTransBillUpdate.Visible = false;
            this.btnTransBillUpdate.Click += new System.EventHandler(this.btnTransBillUpdate_Click);
            //
            // btnProdRates
            //
            this.btnProdRates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnProdRates.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProdRates.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProdRates.ForeColor = System.Drawing.Color.White;
            this.btnProdRates.Location = new System.Drawing.Point(827, 66);
            this.btnProdRates.Name = "btnProdRates";
            this.btnProdRates.Size = new System.Drawing.Size(175, 25);
            this.btnProdRates.TabIndex = 309;
            this.btnProdRates.Text = "Prod. Last Rate Update";
            this.btnProdRates.UseVisualStyleBackColor = false;
            this.btnProdRates.Click += new System.EventHandler(this.btnProdRates_Click);
            //
            // txtUpdateProdRates
            //
            this.txtUpdateProdRates.Location = new System.Drawing.Point(721, 69);
            this.txtUpdateProdRates.Name = "txtUpdateProdRates";
            this.txtUpdateProdRates.Size = new System.Drawing.Size(100, 22);
            this.txtUpdateProdRates.TabIndex = 308;
            this.txtUpdateProdRates.UseSystemPasswordChar = true;
            //
            // btnUpdateBills
            //
            this.btnUpdateBills.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnUpdateBills.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateBills.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateBills.ForeColor = System.Drawing.Color.White;
            this.btnUpdateBills.Location = new System.Drawing.Point(827, 22);
            this.btnUpdateBills.Name = "btnUpdateBills";
            this.btnUpdateBills.Size = new System.Drawing.Size(140, 25);
            this.btnUpdateBills.TabIndex = 307;
            this.btnUpdateBills.Text = "Bill By Bill Update";
            this.btnUpdateBills.UseVisualStyleBackColor = false;
            this.btnUpdateBills.Click += new System.EventHandler(this.btnUpdateBills_Click);
            //
            // txtUpdateBills
            //
            this.txtUpdateBills.Location = new System.Drawing.Point(721, 25);
            this.txtUpdateBills.Name = "txtUpdateBills";
            this.txtUpdateBills.Size = new System.Drawing.Size(100, 22);
            this.txtUpdateBills.TabIndex = 306;
            this.txtUpdateBills.UseSystemPasswordChar = true;
            //
            // btnKeysSave
            //
            this.btnKeysSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnKeysSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeysSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeysSave.ForeColor = System.Drawing.Color.White;
            this.btnKeysSave.Location = new System.Drawing.Point(126, 129);
            this.btnKeysSave.Name = "btnKeysSave";
            this.btnKeysSave.Size = new System.Drawing.Size(65, 25);
            this.btnKeysSave.TabIndex = 302;
            this.btnKeysSave.Text = "SAVE";
            this.btnKeysSave.UseVisualStyleBackColor = false;
            this.btnKeysSave.Click += new System.EventHandler(this.btnKeysSave_Click);
            //
            // cbKey2
            //
            this.cbKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKey2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbKey2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbKey2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbKey2.FormattingEnabled = true;
            this.cbKey2.Items.AddRange(new object[] {
            "Q",
            "W",
            "Z"});
            this.cbKey2.Location = new System.Drawing.Point(206, 22);
            this.cbKey2.Name = "cbKey2";
            this.cbKey2.Size = new System.Drawing.Size(69, 24);
            this.cbKey2.TabIndex = 63;
            //
            // Key2
            //
            this.Key2.AutoSize = true;
            this.Key2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Key2.ForeColor = System.Drawing.Color.White;
            this.Key2.Location = new System.Drawing.Point(150, 25);
            this.Key2.Name = "Key2";
            this.Key2.Size = new System.Drawing.Size(40, 16);
            this.Key2.TabIndex = 64;
            this.Key2.Text = "Key2";
            //
            // cbKey1
            //
            this.cbKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKey1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbKey1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbKey1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(18)))), ((int)(((byte)(34)))));
            this.cbKey1.FormattingEnabled = true;
            this.cbKey1.Items.AddRange(new object[] {
            "Alt",
            "Ctrl"});
            this.cbKey1.Location = new System.Drawing.Point(69, 22);
            this.cbKey1.Name = "cbKey1";
            this.cbKey1.Size = new System.Drawing.Size(69, 24);
            this.cbKey1.TabIndex = 61;
            //
            // Key1
            //
            this.Key1.AutoSize = true;
            this.Key1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Key1.ForeColor = System.Drawing.Color.White;
            this.Key1.Location = new System.Drawing.Point(13, 25);
            this.Key1.Name = "Key1";
            this.Key1.Size = new System.Drawing.Size(40, 16);
            this.Key1.TabIndex = 62;
            this.Key1.Text = "Key1";
            //
            // btnDataBaseUpdate
            //
            this.btnDataBaseUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnDataBaseUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataBaseUpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataBaseUpdate.ForeColor = System.Drawing.Color.White;
            this.btnDataBaseUpdate.Location = new System.Drawing.Point(961, 5);
            this.btnDataBaseUpdate.Name = "btnDataBaseUpdate";
            this.btnDataBaseUpdate.Size = new System.Drawing.Size(108, 25);
            this.btnDataBaseUpdate.TabIndex = 303;
            this.btnDataBaseUpdate.Text = "DB Update";
            this.btnDataBaseUpdate.UseVisualStyleBackColor = false;
            this.btnDataBaseUpdate.Click += new System.EventHandler(this.btnDataBaseUpdate_Click);
            //
            // txtPassword
            //
            this.txtPassword.Location = new System.Drawing.Point(141, 5);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(100, 20);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            //
            // btnVerify
            //
            this.btnVerify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnVerify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ForeColor = System.Drawing.Color.White;
            this.btnVerify.Location = new System.Drawing.Point(247, 2);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(65, 25);
            this.btnVerify.TabIndex = 302;
            this.btnVerify.Text = "VERIFY";
            this.btnVerify.UseVisualStyleBackColor = false;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 16);
            this.label1.TabIndex = 303;
            this.label1.Text = "Enter Password";
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Verdana", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Location = new System.Drawing.Point(435, 5);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(322, 18);
            this.label30.TabIndex = 304;
            this.label30.Text = "! ! !          B E    C A R E F U L          ! ! !";
            //
            // btnRunScripts
            //
            this.btnRunScripts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnRunScripts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunScripts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRunScripts.ForeColor = System.Drawing.Color.White;
            this.btnRunScripts.Location = new System.Drawing.Point(847, 5);
            this.btnRunScripts.Name = "btnRunScripts";
            this.btnRunScripts.Size = new System.Drawing.Size(108, 25);
            this.btnRunScripts.TabIndex = 305;
            this.btnRunScripts.Text = "RUN";
            this.btnRunScripts.UseVisualStyleBackColor = false;
            this.btnRunScripts.Click += new System.EventHandler(this.btnRunScripts_Click);
            //
            // openFileDialog1
            //
            this.openFileDialog1.FileName = "openFileDialog1";


            //
            // chbBranchTransferOfChallanIssueReqrd
            //
            this.chbBranchTransferOfChallanIssueReqrd.AutoSize = true;
            this.chbBranchTransferOfChallanIssueReqrd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chbBranchTransferOfChallanIssueReqrd.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBranchTransferOfChallanIssueReqrd.ForeColor = System.Drawing.Color.White;
            this.chbBranchTransferOfChallanIssueReqrd.Location = new System.Drawing.Point(6, 33);
            this.chbBranchTransferOfChallanIssueReqrd.Name = "chbBranchTransferOfChallanIssueReqrd";
            this.chbBranchTransferOfChallanIssueReqrd.Size = new System.Drawing.Size(282, 20);
            this.chbBranchTransferOfChallanIssueReqrd.TabIndex = 436;
            this.chbBranchTransferOfChallanIssueReqrd.Text = "2. Branch Transfer of Challan Reqrd";
            this.toolTip1.SetToolTip(this.chbBranchTransferOfChallanIssueReqrd, "Challan will be Issued To Branch (For Multi Branch Facility)");
            this.chbBranchTransferOfChallanIssueReqrd.UseVisualStyleBackColor = true;

            //
            // frmSettings
            //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(53)))), ((int)(((byte)(101)))));
            this.ClientSize = new System.Drawing.Size(1081, 567);
            this.Controls.Add(this.btnRunScripts);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.tbPg);
            this.Controls.Add(this.btnDataBaseUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.Text = "SETTINGS";
            this.Load += new System.EventHandler(this.frmSettings_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSettings_KeyPress);
            this.tbPg.ResumeLayout(false);
            this.tbPgGeneral.ResumeLayout(false);
            this.tbPgGeneral.PerformLayout();
            this.tbAccounts.ResumeLayout(false);
            this.tbAccounts.PerformLayout();
            this.tbPgTransport.ResumeLayout(false);
            this.tbPgTransport.PerformLayout();
            this.tbPgTransport2.ResumeLayout(false);
            this.tbPgTransport2.PerformLayout();
            this.tbPgTransport3.ResumeLayout(false);
            this.tbPgTransport3.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tbPgOther.ResumeLayout(false);
            this.tbPgOther.PerformLayout();
            this.tbPgOther2.ResumeLayout(false);
            this.tbPgOther2.PerformLayout();
            this.tbPgOther3.ResumeLayout(false);
            this.tbPgOther3.PerformLayout();
            this.tbPgSeries.ResumeLayout(false);
            this.tbPgSeries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSeries)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbPgImport.ResumeLayout(false);
            this.tbPgImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOptionsImport)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinYearAvl)).EndInit();  
            this.tpTools.ResumeLayout(false);
            this.tpTools.PerformLayout();
            this.gbox.ResumeLayout(false);
            this.gbox.PerformLayout();
            this.tbPgKeys.ResumeLayout(false);
            this.tbPgKeys.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
