namespace DRATAVIO
{
    partial class frmTptCoverLetter
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCvnNo;
        private System.Windows.Forms.ComboBox cbCvnNo;
        private System.Windows.Forms.Label lblCvnDate;
        private System.Windows.Forms.DateTimePicker dtpCvnDate;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.ComboBox cbParty;
        private System.Windows.Forms.Label lblDocType;
        private System.Windows.Forms.ComboBox cbDocType;
        private System.Windows.Forms.Button btnGetList;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.DataGridView dgvDocuments;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtTotal;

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
            this.lblCvnNo = new System.Windows.Forms.Label();
            this.cbCvnNo = new System.Windows.Forms.ComboBox();
            this.lblCvnDate = new System.Windows.Forms.Label();
            this.dtpCvnDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.cbParty = new System.Windows.Forms.ComboBox();
            this.lblDocType = new System.Windows.Forms.Label();
            this.cbDocType = new System.Windows.Forms.ComboBox();
            this.btnGetList = new System.Windows.Forms.Button();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.dgvDocuments = new System.Windows.Forms.DataGridView();
            this.lblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCvnNo
            // 
            this.lblCvnNo.AutoSize = true;
            this.lblCvnNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCvnNo.Location = new System.Drawing.Point(10, 14);
            this.lblCvnNo.Name = "lblCvnNo";
            this.lblCvnNo.Text = "Letter No.";
            // 
            // cbCvnNo
            // 
            this.cbCvnNo.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbCvnNo.Location = new System.Drawing.Point(120, 10);
            this.cbCvnNo.Name = "cbCvnNo";
            this.cbCvnNo.Size = new System.Drawing.Size(160, 23);
            this.cbCvnNo.TabIndex = 0;
            this.cbCvnNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCvnNo_KeyPress);
            // 
            // lblCvnDate
            // 
            this.lblCvnDate.AutoSize = true;
            this.lblCvnDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblCvnDate.Location = new System.Drawing.Point(330, 14);
            this.lblCvnDate.Name = "lblCvnDate";
            this.lblCvnDate.Text = "Date";
            // 
            // dtpCvnDate
            // 
            this.dtpCvnDate.Font = new System.Drawing.Font("Verdana", 9F);
            this.dtpCvnDate.Location = new System.Drawing.Point(380, 10);
            this.dtpCvnDate.Name = "dtpCvnDate";
            this.dtpCvnDate.Size = new System.Drawing.Size(110, 23);
            this.dtpCvnDate.TabIndex = 1;
            this.dtpCvnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblParty
            // 
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblParty.Location = new System.Drawing.Point(10, 46);
            this.lblParty.Name = "lblParty";
            this.lblParty.Text = "Party";
            // 
            // cbParty
            // 
            this.cbParty.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbParty.Location = new System.Drawing.Point(120, 42);
            this.cbParty.Name = "cbParty";
            this.cbParty.Size = new System.Drawing.Size(360, 23);
            this.cbParty.TabIndex = 2;
            // 
            // lblDocType
            // 
            this.lblDocType.AutoSize = true;
            this.lblDocType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDocType.Location = new System.Drawing.Point(10, 78);
            this.lblDocType.Name = "lblDocType";
            this.lblDocType.Text = "Send";
            // 
            // cbDocType
            // 
            this.cbDocType.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbDocType.Location = new System.Drawing.Point(120, 74);
            this.cbDocType.Name = "cbDocType";
            this.cbDocType.Size = new System.Drawing.Size(100, 23);
            this.cbDocType.TabIndex = 3;
            this.cbDocType.Items.AddRange(new object[] { "Bill", "G.R." });
            this.cbDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnGetList
            // 
            this.btnGetList.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnGetList.Location = new System.Drawing.Point(240, 73);
            this.btnGetList.Name = "btnGetList";
            this.btnGetList.Size = new System.Drawing.Size(100, 25);
            this.btnGetList.TabIndex = 4;
            this.btnGetList.Text = "Get List";
            this.btnGetList.Click += new System.EventHandler(this.btnGetList_Click);
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSubject.Location = new System.Drawing.Point(10, 110);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtSubject.Location = new System.Drawing.Point(120, 106);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(470, 23);
            this.txtSubject.TabIndex = 5;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRemarks.Location = new System.Drawing.Point(10, 142);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Text = "Remarks";
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtRemarks.Location = new System.Drawing.Point(120, 138);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(470, 46);
            this.txtRemarks.TabIndex = 6;
            this.txtRemarks.Multiline = true;
            // 
            // dgvDocuments
            // 
            this.dgvDocuments.Font = new System.Drawing.Font("Verdana", 9F);
            this.dgvDocuments.Location = new System.Drawing.Point(10, 192);
            this.dgvDocuments.Name = "dgvDocuments";
            this.dgvDocuments.Size = new System.Drawing.Size(580, 230);
            this.dgvDocuments.TabIndex = 7;
            this.dgvDocuments.AllowUserToAddRows = false;
            this.dgvDocuments.AllowUserToDeleteRows = false;
            this.dgvDocuments.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvDocuments.ColumnHeadersHeight = 25;
            this.dgvDocuments.RowHeadersWidth = 10;
            System.Windows.Forms.DataGridViewCheckBoxColumn dgvDocuments_Select = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            dgvDocuments_Select.Name = "Select";
            dgvDocuments_Select.HeaderText = "Send";
            dgvDocuments_Select.Width = 50;
            dgvDocuments_Select.ReadOnly = false;
            this.dgvDocuments.Columns.Add(dgvDocuments_Select);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_DocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_DocNo.Name = "DocNo";
            dgvDocuments_DocNo.HeaderText = "No.";
            dgvDocuments_DocNo.Width = 140;
            dgvDocuments_DocNo.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_DocNo);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_DocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_DocDate.Name = "DocDate";
            dgvDocuments_DocDate.HeaderText = "Date";
            dgvDocuments_DocDate.Width = 110;
            dgvDocuments_DocDate.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_DocDate);
            System.Windows.Forms.DataGridViewTextBoxColumn dgvDocuments_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgvDocuments_Amount.Name = "Amount";
            dgvDocuments_Amount.HeaderText = "Amount";
            dgvDocuments_Amount.Width = 120;
            dgvDocuments_Amount.ReadOnly = true;
            this.dgvDocuments.Columns.Add(dgvDocuments_Amount);
            this.dgvDocuments.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDocuments_CellEndEdit);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblTotal.Location = new System.Drawing.Point(360, 434);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtTotal.Location = new System.Drawing.Point(420, 430);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(160, 23);
            this.txtTotal.TabIndex = 8;
            this.txtTotal.ReadOnly = true;
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmTptCoverLetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.ClientSize = new System.Drawing.Size(600, 465);
            this.Controls.Add(this.lblCvnNo);
            this.Controls.Add(this.cbCvnNo);
            this.Controls.Add(this.lblCvnDate);
            this.Controls.Add(this.dtpCvnDate);
            this.Controls.Add(this.lblParty);
            this.Controls.Add(this.cbParty);
            this.Controls.Add(this.lblDocType);
            this.Controls.Add(this.cbDocType);
            this.Controls.Add(this.btnGetList);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.txtSubject);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dgvDocuments);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Name = "frmTptCoverLetter";
            this.Text = "COVERING LETTER";
            this.Load += new System.EventHandler(this.frmTptCoverLetter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDocuments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
