namespace DRATAVIO
{
    partial class frmLoginFormNew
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoginFormNew));
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btncancel = new System.Windows.Forms.Button();
            this.btnVerify = new System.Windows.Forms.Button();
            this.panel21 = new System.Windows.Forms.Panel();
            this.pcbYouTube = new System.Windows.Forms.PictureBox();
            this.pcbFacebook = new System.Windows.Forms.PictureBox();
            this.pcbTwitter = new System.Windows.Forms.PictureBox();
            this.pcbLinkedIn = new System.Windows.Forms.PictureBox();
            this.pcbWebsite = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cbFinYear = new System.Windows.Forms.ComboBox();
            this.lblFinYear = new System.Windows.Forms.Label();
            this.btnSignIn = new System.Windows.Forms.Button();
            this.pcbInstagram = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcbYouTube)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFacebook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwitter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLinkedIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbWebsite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInstagram)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label7.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(4, 337);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(328, 18);
            this.label7.TabIndex = 31;
            this.label7.Text = "Support : 5550100001, 5550100002";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label6.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(349, 337);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(278, 18);
            this.label6.TabIndex = 30;
            this.label6.Text = "Email : info@vendor.example";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(295, 68);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 18);
            this.label1.TabIndex = 23;
            this.label1.Text = "User ID";
            // 
            // txtUserID
            // 
            this.txtUserID.BackColor = System.Drawing.Color.Linen;
            this.txtUserID.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserID.Location = new System.Drawing.Point(392, 65);
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(230, 26);
            this.txtUserID.TabIndex = 24;
            this.txtUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserID_KeyDown);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Linen;
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(392, 97);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(230, 26);
            this.txtPassword.TabIndex = 26;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(295, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 18);
            this.label2.TabIndex = 25;
            this.label2.Text = "Password";
            // 
            // btncancel
            // 
            this.btncancel.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btncancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btncancel.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.ForeColor = System.Drawing.Color.White;
            this.btncancel.Location = new System.Drawing.Point(518, 129);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(104, 38);
            this.btncancel.TabIndex = 29;
            this.btncancel.Text = "&Cancel";
            this.btncancel.UseVisualStyleBackColor = false;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // btnVerify
            // 
            this.btnVerify.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnVerify.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVerify.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVerify.ForeColor = System.Drawing.Color.White;
            this.btnVerify.Location = new System.Drawing.Point(392, 129);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(107, 38);
            this.btnVerify.TabIndex = 27;
            this.btnVerify.Text = "&Verify";
            this.btnVerify.UseVisualStyleBackColor = false;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // panel21
            // 
            this.panel21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel21.BackgroundImage")));
            this.panel21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel21.Location = new System.Drawing.Point(4, 62);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(253, 105);
            this.panel21.TabIndex = 32;
            // 
            // pcbYouTube
            // 
            this.pcbYouTube.Image = ((System.Drawing.Image)(resources.GetObject("pcbYouTube.Image")));
            this.pcbYouTube.Location = new System.Drawing.Point(251, 275);
            this.pcbYouTube.Name = "pcbYouTube";
            this.pcbYouTube.Size = new System.Drawing.Size(56, 52);
            this.pcbYouTube.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbYouTube.TabIndex = 33;
            this.pcbYouTube.TabStop = false;
            this.pcbYouTube.Click += new System.EventHandler(this.pcbYouTube_Click);
            // 
            // pcbFacebook
            // 
            this.pcbFacebook.Image = ((System.Drawing.Image)(resources.GetObject("pcbFacebook.Image")));
            this.pcbFacebook.Location = new System.Drawing.Point(65, 275);
            this.pcbFacebook.Name = "pcbFacebook";
            this.pcbFacebook.Size = new System.Drawing.Size(56, 52);
            this.pcbFacebook.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbFacebook.TabIndex = 34;
            this.pcbFacebook.TabStop = false;
            this.pcbFacebook.Click += new System.EventHandler(this.pcbFacebook_Click);
            // 
            // pcbTwitter
            // 
            this.pcbTwitter.Image = ((System.Drawing.Image)(resources.GetObject("pcbTwitter.Image")));
            this.pcbTwitter.Location = new System.Drawing.Point(127, 275);
            this.pcbTwitter.Name = "pcbTwitter";
            this.pcbTwitter.Size = new System.Drawing.Size(56, 52);
            this.pcbTwitter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbTwitter.TabIndex = 35;
            this.pcbTwitter.TabStop = false;
            this.pcbTwitter.Click += new System.EventHandler(this.pcbTwitter_Click);
            // 
            // pcbLinkedIn
            // 
            this.pcbLinkedIn.Image = ((System.Drawing.Image)(resources.GetObject("pcbLinkedIn.Image")));
            this.pcbLinkedIn.Location = new System.Drawing.Point(189, 275);
            this.pcbLinkedIn.Name = "pcbLinkedIn";
            this.pcbLinkedIn.Size = new System.Drawing.Size(56, 52);
            this.pcbLinkedIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbLinkedIn.TabIndex = 36;
            this.pcbLinkedIn.TabStop = false;
            this.pcbLinkedIn.Click += new System.EventHandler(this.pcbLinkedIn_Click);
            // 
            // pcbWebsite
            // 
            this.pcbWebsite.Image = ((System.Drawing.Image)(resources.GetObject("pcbWebsite.Image")));
            this.pcbWebsite.Location = new System.Drawing.Point(4, 275);
            this.pcbWebsite.Name = "pcbWebsite";
            this.pcbWebsite.Size = new System.Drawing.Size(56, 52);
            this.pcbWebsite.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbWebsite.TabIndex = 37;
            this.pcbWebsite.TabStop = false;
            this.pcbWebsite.Click += new System.EventHandler(this.pcbWebsite_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 28);
            this.panel1.TabIndex = 38;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.panel2.Location = new System.Drawing.Point(0, 333);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 28);
            this.panel2.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label3.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(260, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 18);
            this.label3.TabIndex = 40;
            this.label3.Text = "Sign In";
            // 
            // cbCompany
            // 
            this.cbCompany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCompany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbCompany.BackColor = System.Drawing.Color.Linen;
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Enabled = false;
            this.cbCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCompany.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCompany.FormattingEnabled = true;
            this.cbCompany.Location = new System.Drawing.Point(392, 185);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(230, 26);
            this.cbCompany.TabIndex = 42;
            this.cbCompany.SelectedIndexChanged += new System.EventHandler(this.cbCompany_SelectedIndexChanged);
            this.cbCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbCompany_KeyDown);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.Black;
            this.lblCompany.Location = new System.Drawing.Point(295, 188);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(78, 18);
            this.lblCompany.TabIndex = 41;
            this.lblCompany.Text = "Company";
            // 
            // cbFinYear
            // 
            this.cbFinYear.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbFinYear.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbFinYear.BackColor = System.Drawing.Color.Linen;
            this.cbFinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFinYear.Enabled = false;
            this.cbFinYear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbFinYear.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFinYear.FormattingEnabled = true;
            this.cbFinYear.Items.AddRange(new object[] {
            "2013-2014"});
            this.cbFinYear.Location = new System.Drawing.Point(392, 218);
            this.cbFinYear.Name = "cbFinYear";
            this.cbFinYear.Size = new System.Drawing.Size(230, 26);
            this.cbFinYear.TabIndex = 44;
            this.cbFinYear.SelectedIndexChanged += new System.EventHandler(this.cbFinYear_SelectedIndexChanged);
            this.cbFinYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbFinYear_KeyDown);
            // 
            // lblFinYear
            // 
            this.lblFinYear.AutoSize = true;
            this.lblFinYear.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinYear.ForeColor = System.Drawing.Color.Black;
            this.lblFinYear.Location = new System.Drawing.Point(295, 221);
            this.lblFinYear.Name = "lblFinYear";
            this.lblFinYear.Size = new System.Drawing.Size(88, 18);
            this.lblFinYear.TabIndex = 43;
            this.lblFinYear.Text = "Fin.Year";
            // 
            // btnSignIn
            // 
            this.btnSignIn.BackColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btnSignIn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSignIn.Font = new System.Drawing.Font("Lucida Sans Typewriter", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSignIn.ForeColor = System.Drawing.Color.White;
            this.btnSignIn.Location = new System.Drawing.Point(514, 250);
            this.btnSignIn.Name = "btnSignIn";
            this.btnSignIn.Size = new System.Drawing.Size(108, 38);
            this.btnSignIn.TabIndex = 45;
            this.btnSignIn.Text = "&Sign In";
            this.btnSignIn.UseVisualStyleBackColor = false;
            this.btnSignIn.Click += new System.EventHandler(this.btnSignIn_Click);
            // 
            // pcbInstagram
            // 
            this.pcbInstagram.Image = ((System.Drawing.Image)(resources.GetObject("pcbInstagram.Image")));
            this.pcbInstagram.Location = new System.Drawing.Point(313, 275);
            this.pcbInstagram.Name = "pcbInstagram";
            this.pcbInstagram.Size = new System.Drawing.Size(56, 52);
            this.pcbInstagram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbInstagram.TabIndex = 46;
            this.pcbInstagram.TabStop = false;
            this.pcbInstagram.Click += new System.EventHandler(this.pcbInstagram_Click);
            // 
            // frmLoginFormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(629, 361);
            this.Controls.Add(this.pcbInstagram);
            this.Controls.Add(this.btnSignIn);
            this.Controls.Add(this.cbCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cbFinYear);
            this.Controls.Add(this.lblFinYear);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pcbWebsite);
            this.Controls.Add(this.pcbLinkedIn);
            this.Controls.Add(this.pcbTwitter);
            this.Controls.Add(this.pcbFacebook);
            this.Controls.Add(this.pcbYouTube);
            this.Controls.Add(this.panel21);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserID);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnVerify);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLoginFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sign In";
            this.Load += new System.EventHandler(this.frmLoginFormNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pcbYouTube)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFacebook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTwitter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLinkedIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbWebsite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInstagram)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtUserID;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btncancel;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.PictureBox pcbYouTube;
        private System.Windows.Forms.PictureBox pcbFacebook;
        private System.Windows.Forms.PictureBox pcbTwitter;
        private System.Windows.Forms.PictureBox pcbLinkedIn;
        private System.Windows.Forms.PictureBox pcbWebsite;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.ComboBox cbFinYear;
        private System.Windows.Forms.Label lblFinYear;
        private System.Windows.Forms.Button btnSignIn;
        private System.Windows.Forms.PictureBox pcbInstagram;
    }
}
