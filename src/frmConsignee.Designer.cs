using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    partial class frmConsignee
    {
        private Label lblType;
        private ComboBox cbType;
        private Label lblGstNo;
        private TextBox txtGstNo;
        private Label lblAddress;
        private TextBox txtAdd1;
        private TextBox txtAdd2;
        private TextBox txtAdd3;
        private Label lblPlace;
        private TextBox txtPlace;
        private Label lblCstNo;
        private TextBox txtCstNo;
        private Label lblPhone;
        private TextBox txtPhone;
        private Label lblMobile;
        private TextBox txtMobile;
        private Label lblContPerson;
        private TextBox txtContPerson;
        private Label lblContMobile;
        private TextBox txtContMobile;

        private void InitializeComponent()
        {
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.lblGstNo = new Label();
            this.txtGstNo = new TextBox();
            this.lblAddress = new Label();
            this.txtAdd1 = new TextBox();
            this.txtAdd2 = new TextBox();
            this.txtAdd3 = new TextBox();
            this.lblPlace = new Label();
            this.txtPlace = new TextBox();
            this.lblCstNo = new Label();
            this.txtCstNo = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new TextBox();
            this.lblMobile = new Label();
            this.txtMobile = new TextBox();
            this.lblContPerson = new Label();
            this.txtContPerson = new TextBox();
            this.lblContMobile = new Label();
            this.txtContMobile = new TextBox();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = this.lblName.Font;
            this.lblType.Location = new Point(8, 37);
            this.lblType.Name = "lblType";
            this.lblType.Text = "TYPE";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Font = this.txtName.Font;
            this.cbType.Items.AddRange(new object[] { "Consignor", "Consignee" });
            this.cbType.Location = new Point(150, 34);
            this.cbType.Name = "cbType";
            this.cbType.Size = new Size(160, 24);
            this.cbType.TabIndex = 2;
            // 
            // lblGstNo
            // 
            this.lblGstNo.AutoSize = true;
            this.lblGstNo.Font = this.lblName.Font;
            this.lblGstNo.Location = new Point(330, 37);
            this.lblGstNo.Name = "lblGstNo";
            this.lblGstNo.Text = "GSTIN";
            // 
            // txtGstNo
            // 
            this.txtGstNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtGstNo.Font = this.txtName.Font;
            this.txtGstNo.Location = new Point(450, 34);
            this.txtGstNo.MaxLength = 100;
            this.txtGstNo.Name = "txtGstNo";
            this.txtGstNo.Size = new Size(270, 23);
            this.txtGstNo.TabIndex = 3;
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = this.lblName.Font;
            this.lblAddress.Location = new Point(8, 66);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Text = "ADDRESS";
            // 
            // txtAdd1
            // 
            this.txtAdd1.BorderStyle = BorderStyle.FixedSingle;
            this.txtAdd1.Font = this.txtName.Font;
            this.txtAdd1.Location = new Point(150, 63);
            this.txtAdd1.MaxLength = 100;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new Size(570, 23);
            this.txtAdd1.TabIndex = 4;
            // 
            // txtAdd2
            // 
            this.txtAdd2.BorderStyle = BorderStyle.FixedSingle;
            this.txtAdd2.Font = this.txtName.Font;
            this.txtAdd2.Location = new Point(150, 92);
            this.txtAdd2.MaxLength = 100;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new Size(570, 23);
            this.txtAdd2.TabIndex = 5;
            // 
            // txtAdd3
            // 
            this.txtAdd3.BorderStyle = BorderStyle.FixedSingle;
            this.txtAdd3.Font = this.txtName.Font;
            this.txtAdd3.Location = new Point(150, 121);
            this.txtAdd3.MaxLength = 80;
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new Size(570, 23);
            this.txtAdd3.TabIndex = 6;
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Font = this.lblName.Font;
            this.lblPlace.Location = new Point(8, 153);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Text = "PLACE";
            // 
            // txtPlace
            // 
            this.txtPlace.BorderStyle = BorderStyle.FixedSingle;
            this.txtPlace.Font = this.txtName.Font;
            this.txtPlace.Location = new Point(150, 150);
            this.txtPlace.MaxLength = 50;
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new Size(160, 23);
            this.txtPlace.TabIndex = 7;
            // 
            // lblCstNo
            // 
            this.lblCstNo.AutoSize = true;
            this.lblCstNo.Font = this.lblName.Font;
            this.lblCstNo.Location = new Point(330, 153);
            this.lblCstNo.Name = "lblCstNo";
            this.lblCstNo.Text = "CST NO.";
            // 
            // txtCstNo
            // 
            this.txtCstNo.BorderStyle = BorderStyle.FixedSingle;
            this.txtCstNo.Font = this.txtName.Font;
            this.txtCstNo.Location = new Point(450, 150);
            this.txtCstNo.MaxLength = 20;
            this.txtCstNo.Name = "txtCstNo";
            this.txtCstNo.Size = new Size(270, 23);
            this.txtCstNo.TabIndex = 8;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = this.lblName.Font;
            this.lblPhone.Location = new Point(8, 182);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "PHONE";
            // 
            // txtPhone
            // 
            this.txtPhone.BorderStyle = BorderStyle.FixedSingle;
            this.txtPhone.Font = this.txtName.Font;
            this.txtPhone.Location = new Point(150, 179);
            this.txtPhone.MaxLength = 100;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(160, 23);
            this.txtPhone.TabIndex = 9;
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = this.lblName.Font;
            this.lblMobile.Location = new Point(330, 182);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Text = "MOBILE";
            // 
            // txtMobile
            // 
            this.txtMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtMobile.Font = this.txtName.Font;
            this.txtMobile.Location = new Point(450, 179);
            this.txtMobile.MaxLength = 12;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(160, 23);
            this.txtMobile.TabIndex = 10;
            this.txtMobile.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblContPerson
            // 
            this.lblContPerson.AutoSize = true;
            this.lblContPerson.Font = this.lblName.Font;
            this.lblContPerson.Location = new Point(8, 211);
            this.lblContPerson.Name = "lblContPerson";
            this.lblContPerson.Text = "CONTACT PERSON";
            // 
            // txtContPerson
            // 
            this.txtContPerson.BorderStyle = BorderStyle.FixedSingle;
            this.txtContPerson.Font = this.txtName.Font;
            this.txtContPerson.Location = new Point(150, 208);
            this.txtContPerson.MaxLength = 100;
            this.txtContPerson.Name = "txtContPerson";
            this.txtContPerson.Size = new Size(160, 23);
            this.txtContPerson.TabIndex = 11;
            // 
            // lblContMobile
            // 
            this.lblContMobile.AutoSize = true;
            this.lblContMobile.Font = this.lblName.Font;
            this.lblContMobile.Location = new Point(330, 211);
            this.lblContMobile.Name = "lblContMobile";
            this.lblContMobile.Text = "CONT. MOBILE";
            // 
            // txtContMobile
            // 
            this.txtContMobile.BorderStyle = BorderStyle.FixedSingle;
            this.txtContMobile.Font = this.txtName.Font;
            this.txtContMobile.Location = new Point(450, 208);
            this.txtContMobile.MaxLength = 12;
            this.txtContMobile.Name = "txtContMobile";
            this.txtContMobile.Size = new Size(160, 23);
            this.txtContMobile.TabIndex = 12;
            this.txtContMobile.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblType);
            this.pnlFields.Controls.Add(this.cbType);
            this.pnlFields.Controls.Add(this.lblGstNo);
            this.pnlFields.Controls.Add(this.txtGstNo);
            this.pnlFields.Controls.Add(this.lblAddress);
            this.pnlFields.Controls.Add(this.txtAdd1);
            this.pnlFields.Controls.Add(this.txtAdd2);
            this.pnlFields.Controls.Add(this.txtAdd3);
            this.pnlFields.Controls.Add(this.lblPlace);
            this.pnlFields.Controls.Add(this.txtPlace);
            this.pnlFields.Controls.Add(this.lblCstNo);
            this.pnlFields.Controls.Add(this.txtCstNo);
            this.pnlFields.Controls.Add(this.lblPhone);
            this.pnlFields.Controls.Add(this.txtPhone);
            this.pnlFields.Controls.Add(this.lblMobile);
            this.pnlFields.Controls.Add(this.txtMobile);
            this.pnlFields.Controls.Add(this.lblContPerson);
            this.pnlFields.Controls.Add(this.txtContPerson);
            this.pnlFields.Controls.Add(this.lblContMobile);
            this.pnlFields.Controls.Add(this.txtContMobile);
            this.pnlFields.Size = new Size(731, 240);
            // 
            // frmConsignee
            // 
            this.ClientSize = new Size(731, 600);
            this.lblName.Text = "NAME";
            this.lblForList.Text = "AVAILABLE CONSIGNORS / CONSIGNEES";
            this.Name = "frmConsignee";
            this.Text = "Consignor / Consignee Master";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
