namespace DRATAVIO
{
    partial class frmUserAuthority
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
            this.lblUser = new System.Windows.Forms.Label();
            this.cbUser = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.dgvRights = new System.Windows.Forms.DataGridView();
            this.lblRightsHelp = new System.Windows.Forms.Label();
            this.lblModifyUptoDays = new System.Windows.Forms.Label();
            this.txtModifyUptoDays = new System.Windows.Forms.TextBox();
            this.lblDeleteUptoDays = new System.Windows.Forms.Label();
            this.txtDeleteUptoDays = new System.Windows.Forms.TextBox();
            this.lblCompanies = new System.Windows.Forms.Label();
            this.chlCompanies = new System.Windows.Forms.CheckedListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.colFormName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaption = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colModify = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colPrint = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colModifyDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRights)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(20, 18);
            this.lblUser.Name = "lblUser";
            this.lblUser.Text = "User";
            // 
            // cbUser
            // 
            this.cbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUser.Location = new System.Drawing.Point(80, 15);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(180, 21);
            this.cbUser.TabIndex = 0;
            this.cbUser.SelectedIndexChanged += new System.EventHandler(this.cbUser_SelectedIndexChanged);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Location = new System.Drawing.Point(290, 18);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Text = "Company";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(360, 15);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(160, 21);
            this.cbCompany.TabIndex = 1;
            this.cbCompany.SelectedIndexChanged += new System.EventHandler(this.cbCompany_SelectedIndexChanged);
            // 
            // dgvRights
            // 
            this.dgvRights.AllowUserToAddRows = false;
            this.dgvRights.AllowUserToDeleteRows = false;
            this.dgvRights.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRights.RowHeadersVisible = false;
            this.dgvRights.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFormName,
            this.colCaption,
            this.colSave,
            this.colModify,
            this.colDelete,
            this.colPrint,
            this.colShow,
            this.colModifyDays});
            this.dgvRights.Location = new System.Drawing.Point(20, 50);
            this.dgvRights.Name = "dgvRights";
            this.dgvRights.Size = new System.Drawing.Size(600, 410);
            this.dgvRights.TabIndex = 2;
            this.dgvRights.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRights_ColumnHeaderMouseClick);
            // 
            // lblRightsHelp
            // 
            this.lblRightsHelp.AutoSize = true;
            this.lblRightsHelp.Location = new System.Drawing.Point(20, 465);
            this.lblRightsHelp.Name = "lblRightsHelp";
            this.lblRightsHelp.Text = "Click a column heading to tick or clear it for all";
            // 
            // lblModifyUptoDays
            // 
            this.lblModifyUptoDays.AutoSize = true;
            this.lblModifyUptoDays.Location = new System.Drawing.Point(635, 50);
            this.lblModifyUptoDays.Name = "lblModifyUptoDays";
            this.lblModifyUptoDays.Text = "Modify up to (days back)";
            // 
            // txtModifyUptoDays
            // 
            this.txtModifyUptoDays.Location = new System.Drawing.Point(635, 68);
            this.txtModifyUptoDays.Name = "txtModifyUptoDays";
            this.txtModifyUptoDays.Size = new System.Drawing.Size(80, 20);
            this.txtModifyUptoDays.TabIndex = 3;
            // 
            // lblDeleteUptoDays
            // 
            this.lblDeleteUptoDays.AutoSize = true;
            this.lblDeleteUptoDays.Location = new System.Drawing.Point(635, 98);
            this.lblDeleteUptoDays.Name = "lblDeleteUptoDays";
            this.lblDeleteUptoDays.Text = "Delete up to (days back)";
            // 
            // txtDeleteUptoDays
            // 
            this.txtDeleteUptoDays.Location = new System.Drawing.Point(635, 116);
            this.txtDeleteUptoDays.Name = "txtDeleteUptoDays";
            this.txtDeleteUptoDays.Size = new System.Drawing.Size(80, 20);
            this.txtDeleteUptoDays.TabIndex = 4;
            // 
            // lblCompanies
            // 
            this.lblCompanies.AutoSize = true;
            this.lblCompanies.Location = new System.Drawing.Point(635, 150);
            this.lblCompanies.Name = "lblCompanies";
            this.lblCompanies.Text = "Companies the user may open";
            // 
            // chlCompanies
            // 
            this.chlCompanies.CheckOnClick = true;
            this.chlCompanies.Location = new System.Drawing.Point(635, 168);
            this.chlCompanies.Name = "chlCompanies";
            this.chlCompanies.Size = new System.Drawing.Size(170, 290);
            this.chlCompanies.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(540, 485);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(85, 25);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(635, 485);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(85, 25);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(730, 485);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // colFormName
            // 
            this.colFormName.Visible = false;
            this.colFormName.Name = "colFormName";
            this.colFormName.HeaderText = "Form";
            // 
            // colCaption
            // 
            this.colCaption.ReadOnly = true;
            this.colCaption.Width = 230;
            this.colCaption.Name = "colCaption";
            this.colCaption.HeaderText = "Form / Menu";
            // 
            // colSave
            // 
            this.colSave.Width = 55;
            this.colSave.Name = "colSave";
            this.colSave.HeaderText = "Save";
            // 
            // colModify
            // 
            this.colModify.Width = 55;
            this.colModify.Name = "colModify";
            this.colModify.HeaderText = "Modify";
            // 
            // colDelete
            // 
            this.colDelete.Width = 55;
            this.colDelete.Name = "colDelete";
            this.colDelete.HeaderText = "Delete";
            // 
            // colPrint
            // 
            this.colPrint.Width = 55;
            this.colPrint.Name = "colPrint";
            this.colPrint.HeaderText = "Print";
            // 
            // colShow
            // 
            this.colShow.Width = 55;
            this.colShow.Name = "colShow";
            this.colShow.HeaderText = "Show";
            // 
            // colModifyDays
            // 
            this.colModifyDays.Width = 80;
            this.colModifyDays.Name = "colModifyDays";
            this.colModifyDays.HeaderText = "Modify Days";
            // 
            // frmUserAuthority
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.dgvRights);
            this.Controls.Add(this.lblRightsHelp);
            this.Controls.Add(this.lblModifyUptoDays);
            this.Controls.Add(this.txtModifyUptoDays);
            this.Controls.Add(this.lblDeleteUptoDays);
            this.Controls.Add(this.txtDeleteUptoDays);
            this.Controls.Add(this.lblCompanies);
            this.Controls.Add(this.chlCompanies);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmUserAuthority";
            this.Text = "User Rights";
            this.Load += new System.EventHandler(this.frmUserAuthority_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRights)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.ComboBox cbUser;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.DataGridView dgvRights;
        private System.Windows.Forms.Label lblRightsHelp;
        private System.Windows.Forms.Label lblModifyUptoDays;
        private System.Windows.Forms.TextBox txtModifyUptoDays;
        private System.Windows.Forms.Label lblDeleteUptoDays;
        private System.Windows.Forms.TextBox txtDeleteUptoDays;
        private System.Windows.Forms.Label lblCompanies;
        private System.Windows.Forms.CheckedListBox chlCompanies;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFormName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaption;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSave;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colModify;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colDelete;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colPrint;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colModifyDays;
    }
}
