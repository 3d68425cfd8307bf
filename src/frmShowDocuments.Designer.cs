namespace DRATAVIO
{
    partial class frmShowDocuments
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowDocuments));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pcbImage = new System.Windows.Forms.PictureBox();
            this.lblSelectDocs = new System.Windows.Forms.Label();
            this.cbDocuments = new System.Windows.Forms.ComboBox();
            this.lblConsumerNo = new System.Windows.Forms.Label();
            this.cbVehicleNo = new System.Windows.Forms.ComboBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.cbType);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.pcbImage);
            this.pnlMain.Controls.Add(this.lblSelectDocs);
            this.pnlMain.Controls.Add(this.cbDocuments);
            this.pnlMain.Controls.Add(this.lblConsumerNo);
            this.pnlMain.Controls.Add(this.cbVehicleNo);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(939, 631);
            this.pnlMain.TabIndex = 0;
            // 
            // pcbImage
            // 
            this.pcbImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcbImage.Location = new System.Drawing.Point(7, 37);
            this.pcbImage.Name = "pcbImage";
            this.pcbImage.Size = new System.Drawing.Size(927, 581);
            this.pcbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbImage.TabIndex = 201;
            this.pcbImage.TabStop = false;
            this.pcbImage.Click += new System.EventHandler(this.pcbImage_Click);
            // 
            // lblSelectDocs
            // 
            this.lblSelectDocs.AutoSize = true;
            this.lblSelectDocs.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectDocs.Location = new System.Drawing.Point(493, 6);
            this.lblSelectDocs.Name = "lblSelectDocs";
            this.lblSelectDocs.Size = new System.Drawing.Size(118, 19);
            this.lblSelectDocs.TabIndex = 4;
            this.lblSelectDocs.Text = "Select Document";
            // 
            // cbDocuments
            // 
            this.cbDocuments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDocuments.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDocuments.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDocuments.FormattingEnabled = true;
            this.cbDocuments.Location = new System.Drawing.Point(617, 5);
            this.cbDocuments.Name = "cbDocuments";
            this.cbDocuments.Size = new System.Drawing.Size(317, 24);
            this.cbDocuments.TabIndex = 5;
            this.cbDocuments.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDocuments_KeyPress);
            // 
            // lblConsumerNo
            // 
            this.lblConsumerNo.AutoSize = true;
            this.lblConsumerNo.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsumerNo.Location = new System.Drawing.Point(177, 6);
            this.lblConsumerNo.Name = "lblConsumerNo";
            this.lblConsumerNo.Size = new System.Drawing.Size(82, 19);
            this.lblConsumerNo.TabIndex = 2;
            this.lblConsumerNo.Text = "Vehicle No.";
            // 
            // cbVehicleNo
            // 
            this.cbVehicleNo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbVehicleNo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbVehicleNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVehicleNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbVehicleNo.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbVehicleNo.FormattingEnabled = true;
            this.cbVehicleNo.Location = new System.Drawing.Point(264, 4);
            this.cbVehicleNo.Name = "cbVehicleNo";
            this.cbVehicleNo.Size = new System.Drawing.Size(224, 24);
            this.cbVehicleNo.TabIndex = 3;
            this.cbVehicleNo.Leave += new System.EventHandler(this.cbConsumerNo_Leave);
            // 
            // cbType
            // 
            this.cbType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "POD",
            "Vehicle"});
            this.cbType.Location = new System.Drawing.Point(53, 4);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(119, 24);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Type";
            // 
            // frmShowDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 631);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmShowDocuments";
            this.Text = "Show Documents";
            this.Load += new System.EventHandler(this.frmShowDocuments_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmShowDocuments_KeyPress);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lblConsumerNo;
        private System.Windows.Forms.ComboBox cbVehicleNo;
        private System.Windows.Forms.PictureBox pcbImage;
        private System.Windows.Forms.Label lblSelectDocs;
        private System.Windows.Forms.ComboBox cbDocuments;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label1;
    }
}
