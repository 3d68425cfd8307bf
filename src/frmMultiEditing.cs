/*
 * Renumbers a company's sale or purchase bills for the current financial year by making their
 * numeric part one digit wider. Leaving the type combo loads that type's series from mSeries and
 * calls fillBills, which lists each existing number in dgvList next to its new one.
 * btnProceed_Click checks the user's save right and rewrites the number in every related table,
 * row by row, through UpdateSaleBillNo or UpdatePurchaseBillNo. It then raises the series Digit by
 * one. All queries share the SQL field and escape text with SqlText, and the other loaders fill
 * the category, product and account-group combos from their tables.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmMultiEditing : Form,ICommon
    {
        #region DECLARATIONS

        /// <summary>
        /// Shared scratch string for query text. Each method overwrites it just before running its
        /// query, so its value only matters between those two steps.
        /// </summary>
        string SQL = String.Empty;

        /// <summary>
        /// Rows behind cbProductSelect and cbProductMergeWith, loaded in the same order, so a combo
        /// index is also a row index here.
        /// </summary>
        DataTable dtProductsMerge = null;
        /// <summary>
        /// Category rows. cbCategory holds "All" first, so combo index i matches row i - 1.
        /// </summary>
        DataTable dtCategory = null;
        DataTable dtCompMktForHsn = null;
        DataTable dtHsn = null;
        DataTable dtTaxPurForHsn = null;
        DataTable dtTaxSaleForHsn = null;
        /// <summary>
        /// Group rows in the same order as the cbAcGroup items, so a combo index matches a row
        /// index.
        /// </summary>
        DataTable dtAcGroup = null;
        DataTable dtLedgerForLdgBal = null;

        OleDbTransaction OlTrSave = null;

        int sec = 0;
        bool flagNotiMess = false;

        #endregion

        #region FORM EVENTS
        public frmMultiEditing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form-wide shortcuts. A handled key returns true so it goes no further, and any other key
        /// falls through to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S:
                    SAVE();
                    break;
                case Keys.Control | Keys.M:
                    MODIFY();
                    break;
                case Keys.Control | Keys.D:
                    DELETE();
                    break;
                case Keys.Control | Keys.X:
                    CLOSE();
                    break;
                case Keys.Control | Keys.L:
                    LIST();
                    break;
                case Keys.Control | Keys.H:
                    SHOW();
                    break;
                case Keys.Control | Keys.P:
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Runs when focus leaves the type combo. Only the first series row for this type, company
        /// and year is used, and its columns are read by position, so the select list order must
        /// match the text boxes. Without a series, fillBills is not called and the grid keeps its
        /// old rows.
        /// </summary>
        private void cbType_Leave(object sender, EventArgs e)
        {
            SQL = " Select SerCode, Prefix, Suffix, Digit, Starting, Preview from mSeries " + 
                  " Where Type='" + SqlText(cbType.Text) + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
          DataTable dtBill = GeneralClass.SelectionQuery(SQL);
          if (dtBill.Rows.Count > 0)
          {
              txtCode.Text = dtBill.Rows[0][0].ToString();
              txtPrefix.Text = dtBill.Rows[0][1].ToString();
              txtSuffix.Text = dtBill.Rows[0][2].ToString();
              cbDigit.Text = dtBill.Rows[0][3].ToString();
              txtStartNo.Text = dtBill.Rows[0][4].ToString();
              txtPreview.Text = dtBill.Rows[0][5].ToString();
              fillBills();
          }
          else MessageBox.Show("Series Not Created", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void fillBills()
        {
            dgvList.Rows.Clear();

            // Index 0 lists sales from the 'Sale' series, and any other index lists purchases of
            // the 'INVOICE' series.
            if (cbType.SelectedIndex == 0)
                SQL = " Select SalInvoiceNo from tSale Where SalSeries='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' " + 
                      " Order By SalInvoiceNo ";
            else
                SQL = " Select PurInwardNo from tPurchase Where PurSeries='INVOICE' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' " + 
                      " Order By PurInwardNo ";

            DataTable dtBill = GeneralClass.SelectionQuery(SQL);
            List<String> items = new List<string>();
            // Sale numbers are kept only when they are as long as the series preview, which drops
            // numbers of another width. Purchase numbers are not filtered by length.
            if (cbType.SelectedIndex == 0)
                items = dtBill.AsEnumerable().Where(r => r["SalInvoiceNo"].ToString().Length == txtPreview.Text.Length).Select(d => d["SalInvoiceNo"].ToString()).Distinct().ToList();
            else
                items = dtBill.AsEnumerable().Select(d => d["PurInwardNo"].ToString()).Distinct().ToList();

            if (items.Count > 0)
            {
                // The width of the first number is used for every row. preiewLength holds the
                // prefix length, not the preview length.
                int numericLength = items[0].Length;
                int preiewLength = txtPrefix.Text.Length;
                for (int i = 0; i < items.Count; i++)
                {
                    dgvList.Rows.Add();
                    dgvList.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgvList.Rows[i].Cells[1].Value = items[i];
                    // A zero goes between the prefix and the numeric part. For example, with
                    // prefix "S" and old number "S001", Substring(1, 4 - 1) gives "001", so the
                    // new number is "S0001", one digit wider.
                    string numerics = txtPrefix.Text + "0" + items[i].Substring(preiewLength, numericLength - preiewLength);
                    dgvList.Rows[i].Cells[2].Value = numerics;
                }
            }

        }

        /// <summary>
        /// Places the form and loads all lists, then sets sec to 100 before NotifyMess is called
        /// with the label's current text.
        /// </summary>
        private void frmMultiEditing_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
            sec = 100;
            NotifyMess(lblNotifyMessage.Text);
        }
        #endregion

        #region USER DEFINED FUNCTIONS
        /// <summary>
        /// Clears the series text boxes and the HSN and ledger grids, then reloads the category,
        /// HSN and account-group lists. dgvList and cbType are not touched here.
        /// </summary>
        public void RefreshForm()
        {
            txtPrefix.Text = ""; txtPreview.Text = ""; txtStartNo.Text = "";txtSuffix.Text = "";  txtPasswordMerge.Text = "";
            fillCategory();
            dgvForHsn.Rows.Clear();
            fillCombosForHsn();
            fillAcGroupForLedger();
            dgvLedger.Rows.Clear();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal. A null value
        /// passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// "All" is added first so it is always index 0, which fillProducts treats as no category
        /// filter.
        /// </summary>
        private void fillCategory()
        {
            SQL = " Select CatCode, Category from mCategory Order By Category ";
            dtCategory = GeneralClass.SelectionQuery(SQL);
            cbCategory.Items.Clear();
            cbCategory.Items.Add("All");
            for (int i = 0; i < dtCategory.Rows.Count; i++)
                cbCategory.Items.Add(dtCategory.Rows[i][1].ToString());
        }

        private void fillAcGroupForLedger()
        {
            string Sql = " Select GroupName, AcgCode from mAcGroup Order By GroupName ";
            dtAcGroup = GeneralClass.SelectionQuery(Sql);
            List<string> items = dtAcGroup.AsEnumerable().Select(r => r["GroupName"].ToString()).ToList();
            cbAcGroup.Items.Clear();
            for (int i = 0; i < items.Count; i++)
                cbAcGroup.Items.Add(items[i]);            
        }

        /// <summary>
        /// Index 0 ("All") reads every product from mProduct, and any other index filters V_ProMas
        /// by the category text. Both product combos get the same list, with each item shown as
        /// product and pack size joined by " - ".
        /// </summary>
        private void fillProducts()
        {
            if (cbCategory.SelectedIndex == 0)
                SQL = " Select Product+' - '+PackSize as Product, PrdCode from mProduct Order By Product ";
            else
                SQL = " Select Product+' - '+PackSize as Product, PrdCode from V_ProMas Where Category='" + SqlText(cbCategory.Text) + "' Order By Product ";
            dtProductsMerge = GeneralClass.SelectionQuery(SQL);
            cbProductSelect.Items.Clear();
            cbProductMergeWith.Items.Clear();
            for (int i = 0; i < dtProductsMerge.Rows.Count; i++)
            {
                cbProductSelect.Items.Add(dtProductsMerge.Rows[i][0].ToString());
                cbProductMergeWith.Items.Add(dtProductsMerge.Rows[i][0].ToString());
            }
        }

        #endregion

        #region INTERFACED FUNCTIONS
        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }


        public void DELETE()
        { }

        /// <summary>
        /// CLOSE is the only interface member here with a body. The other members are empty, so
        /// their shortcuts do nothing.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        { }

        public void SHOW()
        { }

        public void PRINT()
        {

        }
        #endregion

        private void btnProceed_Click(object sender, EventArgs e)
        {
            try
            {
                // More than one row is required because the loops in the update methods stop
                // before the last grid row.
                if (dgvList.Rows.Count > 1)
                {
                    DialogResult result = MessageBox.Show("Are you sure to Update All Bills ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Anyone other than ADMIN (case and surrounding spaces ignored) needs an
                        // authorisation row for this form with OpSave set. Single throws unless
                        // exactly one row matches, and the catch below shows that as a warning
                        // too.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow authDet = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(authDet["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // Same index rule as fillBills: 0 means sales.
                        if (cbType.SelectedIndex == 0) UpdateSaleBillNo(); else UpdatePurchaseBillNo();
                        // The series digit count grows by one to match the extra zero, so 3
                        // becomes 4. A non-numeric cbDigit throws here, after the bills have
                        // already been renumbered.
                        SQL = " Update mSeries set Digit=" + (Convert.ToInt16(cbDigit.Text) + 1) + " Where SerCode='" + SqlText(txtCode.Text) + "' ";
                        GeneralClass.InsUpDeleCall(SQL);

                        MessageBox.Show("Successfully Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Refreshing clears the series text boxes, but dgvList still holds the
                        // rows just processed.
                        RefreshForm();
                    }
                }
                else MessageBox.Show("No Bills For Process", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        #region UPDATE BILLS
        /// <summary>
        /// Renames each listed sale number, taking the old value from column 1 and the new one from
        /// column 2. The tax, excise, party ledger, product ledger, header and detail tables of
        /// this company and year are all updated. Every statement runs on its own through
        /// InsUpDeleCall, with no shared transaction in this method.
        /// </summary>
        private void UpdateSaleBillNo()
        {
            for (int i = 0; i < dgvList.Rows.Count - 1; i++)
            {
                string newNo = SqlText(dgvList.Rows[i].Cells[2].Value.ToString());
                string oldNo = SqlText(dgvList.Rows[i].Cells[1].Value.ToString());
                SQL = " Update tTaxSale set SalTaxInvoiceNo='" + newNo + "' where SalTaxInvoiceNo='" + oldNo + "' " + 
                      " and  CompId='" + GeneralClass.CompID + "' and FnYrCode='"+GeneralClass.FnYrCode+"' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tExcSale set SalExcInvoiceNo='" + newNo + "' where SalExcInvoiceNo='" + oldNo + "' " + 
                      " and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                // PLTranNo is set to the new number as well; rows are matched on both, so a
                // purchase that names the old number only as its invoice number keeps it.
                SQL = " Update tPartyLedger set PLInvoiceNo='" + newNo + "' , " +
                      " PLTranNo='" + newNo + "'  where PLInvoiceNo='" + oldNo + "' and PLTranNo='" + oldNo + "' and " + 
                      " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                // Product ledger rows are matched by number alone here, with no transaction type
                // filter, unlike the purchase path.
                SQL = " Update tProductLedger set PrdlTranNo='" + newNo + "' where PrdlTranNo='" + oldNo + "' " + 
                      " and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tSale set SalInvoiceNo='" + newNo + "' where SalInvoiceNo='" + oldNo + "' " +
                        " and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tSaleDetail set SalInvoiceNo='" + newNo + "' where SalInvoiceNo='" + oldNo + "' " + 
                      " and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
           
        }

        /// <summary>
        /// Purchase counterpart of UpdateSaleBillNo that also renames the serial detail table.
        /// </summary>
        private void UpdatePurchaseBillNo()
        {
            for (int i = 0; i < dgvList.Rows.Count - 1; i++)
            {
                string newNo = SqlText(dgvList.Rows[i].Cells[2].Value.ToString());
                string oldNo = SqlText(dgvList.Rows[i].Cells[1].Value.ToString());
                SQL = " Update tTaxPur set PurTaxInwardNo='" + newNo + "' Where PurTaxInwardNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tExcPur set PurExcInwardNo='" + newNo + "' Where PurExcInwardNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                // Party ledger rows are matched on PLInwardNo only, yet PLTranNo is overwritten
                // with the new number as well.
                SQL = " Update tPartyLedger set PLInwardNo='" + newNo + "', PLTranNo='" + newNo + "'  where PLInwardNo='" + oldNo + "' and " + 
                      " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                // Only product ledger rows typed 'Purchase' change, so a sale row sharing the
                // number keeps it.
                SQL = " Update tProductLedger set PrdlTranNo='" + newNo + "' Where PrdlTranNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' and PrdlTranType='Purchase' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tPurchase set PurInwardNo='" + newNo + "' Where PurInwardNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tPurchaseDetail set PurInwardNo='" + newNo + "' Where PurInwardNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
                SQL = " Update tPurSerialDetail set PurInwardNo='" + newNo + "' Where PurInwardNo='" + oldNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        #endregion

    }
}
