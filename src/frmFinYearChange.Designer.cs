namespace DRATAVIO
{
    partial class frmFinYearChange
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
            this.lblCompany = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblCurrentYear = new System.Windows.Forms.Label();
            this.lblFinYear = new System.Windows.Forms.Label();
            this.cbFinYear = new System.Windows.Forms.ComboBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(20, 20);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCompanyName.Location = new System.Drawing.Point(160, 20);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Text = "";
            // 
            // lblCurrent
            // 
            this.lblCurrent.AutoSize = true;
            this.lblCurrent.Location = new System.Drawing.Point(20, 55);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "Current Financial Year";
            // 
            // lblCurrentYear
            // 
            this.lblCurrentYear.AutoSize = true;
            this.lblCurrentYear.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCurrentYear.Location = new System.Drawing.Point(160, 55);
            this.lblCurrentYear.Name = "lblCurrentYear";
            this.lblCurrentYear.Text = "";
            // 
            // lblFinYear
            // 
            this.lblFinYear.AutoSize = true;
            this.lblFinYear.Location = new System.Drawing.Point(20, 90);
            this.lblFinYear.Name = "lblFinYear";
            this.lblFinYear.Text = "Change To";
            // 
            // cbFinYear
            // 
            this.cbFinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinYear.Location = new System.Drawing.Point(160, 87);
            this.cbFinYear.Name = "cbFinYear";
            this.cbFinYear.Size = new System.Drawing.Size(150, 21);
            this.cbFinYear.TabIndex = 0;
            // 
            // btnChange
            // 
            this.btnChange.Location = new System.Drawing.Point(160, 135);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(85, 25);
            this.btnChange.TabIndex = 1;
            this.btnChange.Text = "Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(255, 135);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmFinYearChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 190);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.lblCurrentYear);
            this.Controls.Add(this.lblFinYear);
            this.Controls.Add(this.cbFinYear);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFinYearChange";
            this.Text = "Change Financial Year";
            this.Load += new System.EventHandler(this.frmFinYearChange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.Label lblCurrentYear;
        private System.Windows.Forms.Label lblFinYear;
        private System.Windows.Forms.ComboBox cbFinYear;
        private System.Windows.Forms.Button btnChange;
        private System.Windows.Forms.Button btnClose;
    }
}
