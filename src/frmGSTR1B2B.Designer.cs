namespace DRATAVIO
{
    partial class frmGSTR1B2B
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

        private void InitializeComponent()
        {
            this.lblBillsFrom = new System.Windows.Forms.Label();
            this.dtpBillsFrom = new System.Windows.Forms.DateTimePicker();
            this.lblBillsTo = new System.Windows.Forms.Label();
            this.dtpBillsTo = new System.Windows.Forms.DateTimePicker();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.chlSeries = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // lblBillsFrom
            // 
            this.lblBillsFrom.AutoSize = true;
            this.lblBillsFrom.Location = new System.Drawing.Point(12, 15);
            this.lblBillsFrom.Name = "lblBillsFrom";
            this.lblBillsFrom.Text = "FROM";
            // 
            // dtpBillsFrom
            // 
            this.dtpBillsFrom.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsFrom.Location = new System.Drawing.Point(60, 12);
            this.dtpBillsFrom.Name = "dtpBillsFrom";
            this.dtpBillsFrom.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsFrom.TabIndex = 0;
            this.dtpBillsFrom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpBillsFrom_KeyDown);
            // 
            // lblBillsTo
            // 
            this.lblBillsTo.AutoSize = true;
            this.lblBillsTo.Location = new System.Drawing.Point(175, 15);
            this.lblBillsTo.Name = "lblBillsTo";
            this.lblBillsTo.Text = "TO";
            // 
            // dtpBillsTo
            // 
            this.dtpBillsTo.CustomFormat = "dd/MM/yyyy";
            this.dtpBillsTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBillsTo.Location = new System.Drawing.Point(205, 12);
            this.dtpBillsTo.Name = "dtpBillsTo";
            this.dtpBillsTo.Size = new System.Drawing.Size(100, 20);
            this.dtpBillsTo.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(320, 15);
            this.lblType.Name = "lblType";
            this.lblType.Text = "TYPE";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Items.AddRange(new object[] {
            "SALE",
            "PURCHASE"});
            this.cbType.Location = new System.Drawing.Point(365, 12);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(110, 21);
            this.cbType.TabIndex = 2;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(490, 15);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "SERIES";
            // 
            // chlSeries
            // 
            this.chlSeries.CheckOnClick = true;
            this.chlSeries.Location = new System.Drawing.Point(545, 12);
            this.chlSeries.Name = "chlSeries";
            this.chlSeries.Size = new System.Drawing.Size(150, 94);
            this.chlSeries.TabIndex = 3;
            // 
            // frmGSTR1B2B
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 130);
            this.Controls.Add(this.lblBillsFrom);
            this.Controls.Add(this.dtpBillsFrom);
            this.Controls.Add(this.lblBillsTo);
            this.Controls.Add(this.dtpBillsTo);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.chlSeries);
            this.Name = "frmGSTR1B2B";
            this.Text = "GST RETURN";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBillsFrom;
        private System.Windows.Forms.DateTimePicker dtpBillsFrom;
        private System.Windows.Forms.Label lblBillsTo;
        private System.Windows.Forms.DateTimePicker dtpBillsTo;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.CheckedListBox chlSeries;
    }
}
