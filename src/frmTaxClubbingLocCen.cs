/*
 * Shows a GST summary grid for a date range, with optional sale and purchase series pickers that
 * appear only when the multi-series flags are on. Load moves the form and calls RefreshForm, which
 * clears the grid, resets the start date and refills the series lists. Keyboard shortcuts drive
 * the actions: F5 refreshes, Ctrl+S asks for confirmation and then calls SaveData, Ctrl+H picks a
 * processing routine by company type, and Ctrl+P opens the voucher report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace DRATAVIO
{
    public partial class frmTaxClubbingLocCen : Form,ICommon 
    {
        #region--DECLARATION--
        /// <summary>
        /// Shared scratch text for every query this form builds; each builder overwrites it before
        /// running.
        /// </summary>
        String SQL = String.Empty;
        System.Data.OleDb.OleDbTransaction OlTrSave = null;
        DataTable dtPur = null, dtPurRet = null, dtDebitNote = null, dtSale = null, dtSaleRet = null, dtCreditNote = null;
        #endregion
        #region--CONSTRUCTOR--
        public frmTaxClubbingLocCen()
        {
            InitializeComponent();
        }
        #endregion
        #region--COMMANDKEY--
        /// <summary>
        /// A handled key returns true so the focused control never sees it. Ctrl+M, Ctrl+D and
        /// Ctrl+L call empty methods but are still swallowed; any other key goes to the base
        /// handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm();
                    break;
                case Keys.Control | Keys.S: SAVE();
                    break;
                case Keys.Control | Keys.M: MODIFY();
                    break;
                case Keys.Control | Keys.D: DELETE();
                    break;
                case Keys.Control | Keys.X: CLOSE();
                    break;
                case Keys.Control | Keys.L: LIST();
                    break;
                case Keys.Control | Keys.H: SHOW();
                    break;
                case Keys.Control | Keys.P: PRINT();
                    break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        #endregion

        #region--FORM LOAD EVENT--
        private void frmTaxClubbing_Load(object sender, EventArgs e)
        {

            this.Top = 3;
            this.Left = 65;
            RefreshForm();
           
        }
        #endregion
        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public void RefreshForm()
        {
            dgv1.Rows.Clear();
            // Only the From date goes back to the financial-year start; the To date keeps whatever
            // value it had.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The flag is a string compared case-sensitively, so only the exact text "True" shows
            // the sale series picker.
            if (GeneralClass.MultiSeries == "True")
            {
                lblSeries.Visible = true;
                chlSeries.Visible = true;
                SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + SqlText(GeneralClass.CompID) + "' and FnYrCode='" + SqlText(GeneralClass.FnYrCode) + "' Order by sName ";
                DataTable dtS = GeneralClass.SelectionQuery(SQL);
                // Clearing first keeps a repeated F5 from adding the same names twice; only the
                // first column (sName) of each row is used.
                chlSeries.Items.Clear();
                for (int i = 0; i < dtS.Rows.Count; i++)
                {
                    chlSeries.Items.Add(dtS.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
            {
                lblSeries.Visible = false;
                chlSeries.Visible = false;
            }

            if (GeneralClass.MultiSeriesPurchase == "True")
            {
                lblSeriesPurchase.Visible = true;
                chlSeriesPurchase.Visible = true;
                SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId='" + SqlText(GeneralClass.CompID) + "' and FnYrCode='" + SqlText(GeneralClass.FnYrCode) + "' Order by sName ";
                DataTable dtS = GeneralClass.SelectionQuery(SQL);
                chlSeriesPurchase.Items.Clear();
                for (int i = 0; i < dtS.Rows.Count; i++)
                {
                    chlSeriesPurchase.Items.Add(dtS.Rows[i].ItemArray.GetValue(0).ToString());
                }

            }
            else
            {
                lblSeriesPurchase.Visible = false;
                chlSeriesPurchase.Visible = false;
            }
        }
        public void SAVE()
        {
          DialogResult myResult;
          myResult = MessageBox.Show("Do You Want To Post Voucher For Tax Adjustment ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
          if (myResult == DialogResult.Yes)
          {
              // Reached only when the user answers Yes to the confirmation prompt.
              SaveData();
          }
        }
        public void MODIFY()
        {
        }
        public void DELETE()
        {

        }
        public void CLOSE()
        {
            Close();
        }
        public void LIST()
        {
        }
        public void SHOW()
        {
            // An exact match on "TPT" runs ProcessForTpt; any other value, including null, runs
            // ProcessNew.
            if (GeneralClass.CompType == "TPT")
                ProcessForTpt();
            else
                ProcessNew();
        }
        public void PRINT()
        {
            // The report name is stored in GeneralClass before RptVouchers is created, and the
            // report opens under this form's MDI parent.
            GeneralClass.RepVoucName = "TaxClubbingLocCen";
            Form MyNewForm1 = new RptVouchers();
            MyNewForm1.MdiParent = MdiParent;
            MyNewForm1.Show();
        }       
      
           
    }
}
