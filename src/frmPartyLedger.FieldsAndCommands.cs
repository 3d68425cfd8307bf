using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The fields, events, constructor and ICommon members of frmPartyLedger.
    /// </summary>
    public partial class frmPartyLedger
    {
        string SQL = String.Empty;
        string PCode = "";
        string Pname = "";
        string Pplace = "";
        string AcGroup = "";
        string searchvalue = "";
        bool PartySearchingStyle2 = false;
        /// <summary>
        /// An OPENING row heads the ledger.
        /// </summary>
        bool OpeningReqrd = true;
        /// <summary>
        /// False hides 'Stock Issue' and 'Receipt (Other)' entries.
        /// </summary>
        bool AllRecordShow = false;

        public delegate void DoubleClickBtn(String Bno);
        /// <summary>
        /// Hands a booking number to the booking form opened from the ledger.
        /// </summary>
        public static event DoubleClickBtn BookingClickFired;
        /// <summary>
        /// Hands a bill number to a screen that reopens it (frmPurchase listens).
        /// </summary>
        public static event DoubleClickBtn ClickFired;

        public frmPartyLedger()
        {
            InitializeComponent();
        }

        private void frmPartyLedger_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            RefreshForm();
        }

        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cm = new OleDbCommand(SQL1, GeneralClass.con);
            cm.CommandType = CommandType.Text;
            cm.ExecuteNonQuery();
        }

        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmdSelect = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapSelect = new OleDbDataAdapter(cmdSelect);
            DataSet ds = new DataSet();
            adapSelect.Fill(ds);
            return ds.Tables[0];
        }

        public void RefreshForm()
        {
            lblNarration.Text = "";
            lblRecvNo.Text = "";
            txtTotalCr.Text = "";
            txtTotalDr.Text = "";
            cbSearch.SelectedIndex = 0;
            dtpBillsFrom.Value = Convert.ToDateTime(GeneralClass.FinYrSt);
            txtParty.Text = null;
            pnlLedger.Visible = false;
        }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            DialogResult dlgRes = MessageBox.Show("Are you sure to Close ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRes == DialogResult.Yes)
            {
                this.Close();
            }
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Fills the ledger of the party in txtParty for the chosen range and search.
        /// </summary>
        public void SHOW()
        {
            try
            {
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtParty.Focus();
                    return;
                }
                dgvDetail.Rows.Clear();
                fillGridPartyDetailNew(txtParty.Text, dtpBillsFrom.Value, dtpBillsTo.Value);
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the party ledger report on the ledger shown: ForIns copies the grid into the
        /// report's table (SHOW's fill does so too; a ledger another screen opens through
        /// fillGridPartyDetail does not) and RptPartyLedger shows it.
        /// </summary>
        public void PRINT()
        {
            ForIns();
            RptPartyLedger frm = new RptPartyLedger();
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }
    }
}
