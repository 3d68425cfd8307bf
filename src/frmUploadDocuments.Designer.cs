namespace DRATAVIO
{
    partial class frmUploadDocuments
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblConsumerNo;
        private System.Windows.Forms.ComboBox cbVehicleNo;
        private System.Windows.Forms.Label lblDocName;
        private System.Windows.Forms.TextBox txtDocName;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.DataGridView dgvDocuments;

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
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblConsumerNo = new System.Windows.Forms.Label();
            this.cbVehicleNo = new System.Windows.Forms.ComboBox();
            this.lblDocName = new System.Windows.Forms.Label();
            this.txtDocName = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.dgvDocuments = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblType.Location = new System.Drawing.Point(10, 14);
            this.lblType.Name = "lblType";
            this.lblType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbType.Location = new System.Drawing.Point(120, 10);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(120, 23);
            this.cbType.TabIndex = 0;
            this.cbType.Items.AddRange(new object[] { "POD", "Vehicle" });
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // lblConsumerNo
            // 
            this.lblConsumerNo.AutoSize = true;
            this.lblConsumerNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblConsumerNo.Location = new System.Drawing.Point(10, 46);
            this.lblConsumerNo.Name = "lblConsumerNo";
            this.lblConsumerNo.Text = "G.R. No.";
            // 
            // cbVehicleNo
            // 
            this.cbVehicleNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbVehicleNo.Location = new System.Drawing.Point(120, 42);
            this.cbVehicleNo.Name = "cbVehicleNo";
            this.cbVehicleNo.Size = new System.Drawing.Size(250, 23);
            this.cbVehicleNo.TabIndex = 1;
            this.cbVehicleNo.Leave += new System.EventHandler(this.cbVehicleNo_Leave);
            // 
            // lblDocName
            // 
            this.lblDocName.AutoSize = true;
            this.lblDocName.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDocName.Location = new System.Drawing.Point(10, 78);
            this.lblDocName.Name = "lblDocName";
            this.lblDocName.Text = "Document Name";
            // 
            // txtDocName
            // 
            this.txtDocName.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtDocName.Location = new System.Drawing.Point(120, 74);
            this.txtDocName.Name = "txtDocName";
            this.txtDocName.Size = new System.Drawing.Size(250, 23);
            this.txtDocName.TabIndex = 2;
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFile.Location = new System.Drawing.Point(10, 110);
            this.lblFile.Name = "lblFile";
            this.lblFile.Text = "Image File";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtFilePath.Location = new System.Drawing.Point(120, 106);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(330, 23);
            this.txtFilePath.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnBrowse.Location = new System.Drawing.Point(455, 105);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(80, 25);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDocuments.Location = new System.Drawing.Point(10, 140);
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.Size = new System.Drawing.Size(525, 220);
            this.dgvDocuments.TabIndex = 5;
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            this.dgvDocuments.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDocuments.ColumnHeadersHeight = 25;
            this.dgvDocuments.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_SrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_SrNo.Name = "SrNo";
            dgvDocuments_SrNo.HeaderText = "Sr.";
            dgvDocuments_SrNo.Width = 50;
            dgvDocuments_SrNo.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_SrNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_DocName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_DocName.Name = "DocName";
            dgvDocuments_DocName.HeaderText = "Document Name";
            dgvDocuments_DocName.Width = 250;
            dgvDocuments_DocName.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_DocName);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_DocPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_DocPath.Name = "DocPath";
            dgvDocuments_DocPath.HeaderText = "Stored As";
            dgvDocuments_DocPath.Width = 200;
            dgvDocuments_DocPath.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_DocPath);
            this.dgvDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDocuments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocuments_CellDoubleClick);
            // 
            // frmUploadDocuments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(545, 370);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblConsumerNo);
            this.Controls.Add(this.cbVehicleNo);
            this.Controls.Add(this.lblDocName);
            this.Controls.Add(this.txtDocName);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.dgvDocuments);
            this.Name = "frmUploadDocuments";
            this.Text = "UPLOAD DOCUMENTS";
            this.Load += new System.EventHandler(this.frmUploadDocuments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
