/*
 * Shows a modal message, building a fresh form for each call. In the BundleSaleManual mode the
 * same dialog also offers an editable grid bound to an empty three-column table, and OK hands that
 * table to ClassForLocVar.dtBundleSale for the caller to read once ShowDialog returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The general message box frmSale opens. DisplayForm shows the
    /// message; when ClassForLocVar.MessageBoxCallTypeForGen is "BundleSaleManual" it also takes the
    /// bundle's component lines (Prodcode, Qty, BatchNo), which OK leaves in
    /// ClassForLocVar.dtBundleSale for frmSale to add to its bundle grid.
    /// </summary>
    public class frmMessageBoxForGeneral : Form
    {
        private Label lblMessage;
        private DataGridView dgvBundleSale;
        private Button btnOk;
        private DataTable dtBundleSale;

        public frmMessageBoxForGeneral()
        {
            lblMessage = new Label { Name = "lblMessage", Dock = DockStyle.Top, Height = 30 };
            // With DialogResult OK and AcceptButton set, a click or Enter ends ShowDialog with OK.
            btnOk = new Button { Name = "btnOk", Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            dgvBundleSale = new DataGridView { Name = "dgvBundleSale", Dock = DockStyle.Fill };
            btnOk.Click += btnOk_Click;
            // The Fill grid is added before the docked button and label, so it takes only the
            // space they leave.
            Controls.Add(dgvBundleSale);
            Controls.Add(btnOk);
            Controls.Add(lblMessage);
            AcceptButton = btnOk;
            Text = "Message";
            StartPosition = FormStartPosition.CenterParent;
            Width = 500; Height = 300;
            Load += frmMessageBoxForGeneral_Load;
        }

        public static DialogResult DisplayForm(string text)
        {
            frmMessageBoxForGeneral mb = new frmMessageBoxForGeneral();
            mb.lblMessage.Text = text;
            // Closing with the window's close box returns Cancel and skips btnOk_Click, so
            // ClassForLocVar.dtBundleSale stays as it was.
            return mb.ShowDialog();
        }

        private void frmMessageBoxForGeneral_Load(object sender, EventArgs e)
        {
            dgvBundleSale.Visible = ClassForLocVar.MessageBoxCallTypeForGen == "BundleSaleManual";
            dtBundleSale = new DataTable();
            dtBundleSale.Columns.Add("Prodcode", typeof(string));
            dtBundleSale.Columns.Add("Qty", typeof(decimal));
            dtBundleSale.Columns.Add("BatchNo", typeof(string));
            dgvBundleSale.DataSource = dtBundleSale;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hands over the grid's own table, not a copy, so the rows typed in the grid are what
            // the caller reads.
            if (ClassForLocVar.MessageBoxCallTypeForGen == "BundleSaleManual")
                ClassForLocVar.dtBundleSale = dtBundleSale;
        }
    }
}
