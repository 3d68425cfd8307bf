using System;
using System.Reflection;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Help › About: the product's name and version (from the assembly), the company signed in to,
    /// the support contacts of the login screen, and the licence state as the main window shows it
    /// (its lblLicMessage).
    /// </summary>
    public partial class AboutBox1 : AdminFormBase
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        public override void RefreshForm()
        {
            Assembly asm = typeof(AboutBox1).Assembly;
            AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute));
            lblProductName.Text = product != null && product.Product != "" ? product.Product : asm.GetName().Name;
            lblVersion.Text = "Version " + asm.GetName().Version;
            lblCompany.Text = GeneralClass.CompNameMain == null || GeneralClass.CompNameMain == "" ? "" : "Company : " + GeneralClass.CompNameMain;
            lblLicence.Text = LicenceState();
        }

        /// <summary>What the main window's licence label says; "Unregistered Software" when the main window shows none.</summary>
        private string LicenceState()
        {
            Control[] found = MdiParent == null ? new Control[0] : MdiParent.Controls.Find("lblLicMessage", true);
            return found.Length > 0 && found[0].Text.Trim() != "" ? found[0].Text : "Unregistered Software";
        }

        private void btnOK_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
