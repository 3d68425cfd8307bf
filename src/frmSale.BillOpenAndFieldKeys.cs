/*
 * Handles keyboard and field events on the sale form and reopens a saved bill for editing. Enter
 * on a row of the bill list grid sets GeneralClass.BillChallanMode from cbSaTypeBCH, then passes
 * the row's bill number to BillOpen. BillOpen clears the item, tax, excise and credit-note grids
 * and reloads the tax, TCS and excise masters. It then fills the form from either the invoice or
 * the challan loaders and locks the fields that identify the bill. Leaving the doctor box can add
 * an unknown doctor under a generated code and reloads dtDoctors. The other handlers move focus,
 * open master forms, look up percentages and store codes in cached DataTables, and default emptied
 * boxes to zero.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using System.Data.OleDb;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        /// <summary>
        /// Acts only when the doctor text is non-blank and has no exact match in mDoctors. Single
        /// quotes are doubled for both the check and the insert. After a Yes, a code is built, the
        /// row is inserted for the current company and dtDoctors is reloaded so the new name can be
        /// selected. A No, or a failure while building the code, leaves the table and dtDoctors
        /// unchanged.
        /// </summary>
        private void cbDoctor_Leave(object sender, EventArgs e)
        {
            string newDoctCode = "";
            if (cbDoctor.Text.Trim() != "")
            {
                String SQLD = "Select Doctor from mDoctors where Doctor='" + cbDoctor.Text.Trim().Replace("'", "''") + "'";

                bool ExistDoct = GeneralClass.DataCheck(SQLD);

                if (ExistDoct == false)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to Add ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dr == DialogResult.Yes)
                    {
                        // Replaced by the loop below whenever the query returns a row. A NULL
                        // maximum, which an empty table gives, yields 1001, and any other value
                        // yields its suffix plus one. For example, a highest code of DOCT1007
                        // gives right four "1007", then 1008, then "DOCT1008".
                        decimal Num = 1;

                        try
                        {
                            var cmd = new OleDbCommand("Select right(max(DoctCode),4) from mDoctors", GeneralClass.con);
                            cmd.CommandType = CommandType.Text;
                            using (OleDbDataReader rd = cmd.ExecuteReader())
                            if (rd.HasRows)
                            {
                                while (rd.Read())
                                {
                                    if (rd.IsDBNull(0))
                                        Num = 1001;
                                    else
                                    {
                                        // The suffix is parsed as a decimal, so it must be purely
                                        // numeric. A non-numeric suffix throws here, and the catch
                                        // below reports it and adds no doctor.
                                        Num = Convert.ToDecimal(rd.GetValue(0).ToString());
                                        Num = Num + 1;
                                    }

                                }
                            }

                            newDoctCode = "DOCT" + Num.ToString();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }

                        // The insert has no column list, so its values must follow mDoctors'
                        // column order: company, code, name, then an empty text, a zero and
                        // another empty text.
                        SQL = "Insert into mDoctors values ( '" + GeneralClass.CompID + "','" + newDoctCode + "',  '" + cbDoctor.Text.Trim().Replace("'", "''") + "','',0,'' )";
                        InsUpDeleCall(SQL);
                        MessageBox.Show(lblDoctor.Text + " Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // With JointMastersReqrd "False" the reload takes doctors of every
                        // company, and otherwise only those of GeneralClass.CompID.
                        if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select Doctor, DoctCode from mDoctors ";
                        else
                            SQL = " Select Doctor, DoctCode from mDoctors Where CompId='" + GeneralClass.CompID + "' ";
                        dtDoctors = SelectionQuery(SQL);
                    }
                }
            }
        }

        private void cbDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter moves focus here. The same
            // holds for every KeyData comparison in this form.
            if (e.KeyData == Keys.Return) cbMobileCashParty.Focus();
        }

        /// <summary>
        /// Down moves into the party list grid. F2 sets NewLedgerCreated and opens frmLedger as a
        /// child of the same MDI parent. F7 sets AllLedgerSelect, and F8 flips PartySearchingStyle2
        /// each time it is pressed.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                NewLedgerCreated = true;
                frmLedger LD = new frmLedger();
                LD.MdiParent = MdiParent;
                LD.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Down enters the product grid, Up returns to cbCompany, and F2 opens the product master
        /// in the MDI parent. F6 flips ProdCodeWiseSearch on every press, and Escape clears flag.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvProductDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster prod = new frmProductMaster();
                prod.MdiParent = MdiParent;
                prod.Show();
            }
            else if (e.KeyData == Keys.Up)
                cbCompany.Focus();
            else if (e.KeyData == Keys.F6) ProdCodeWiseSearch = !ProdCodeWiseSearch;
            else if (e.KeyData == Keys.Escape) flag = false;
        }

        private void dgvProductDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the product grid and hands focus back to the product box.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvProductDetails.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster prod = new frmProductMaster();
                prod.MdiParent = MdiParent;
                prod.Show();
            }
        }

        private void dgvList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter's row is kept before the grid moves on from it, which it does not on the last row.
            if (e.KeyData == Keys.Return)
                ListRowOnEnter = dgvList.CurrentRow.Index;
        }

        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Must run before BillOpen, which branches on this mode. Index 0 means invoice and
                // every other index means challan.
                if (cbSaTypeBCH.SelectedIndex == 0)
                    GeneralClass.BillChallanMode = "Invoice";
                else
                    GeneralClass.BillChallanMode = "Challan";
                int SelectIndex = 0;
                // Pressing Enter in a DataGridView moves to the next row (on the last row it stays)
                // before KeyPress fires, so the row the user meant is the one KeyDown kept. With
                // only one row, row 0 is used.
                if (dgvList.Rows.Count > 1)
                    SelectIndex = ListRowOnEnter;
                // Column 0 of the list grid holds the bill number that BillOpen loads.
                BillNoForOpen = dgvList.Rows[SelectIndex].Cells[0].Value.ToString();
                BillOpen(BillNoForOpen);
            }
            else
            {
                // Any key other than Enter extends searchvalue, which this handler never resets,
                // so typing "a" then "b" searches for "ab". The first row whose cell in the
                // current column contains that text, ignoring case, is selected and scrolled to
                // the top. Any exception, such as one from an empty cell or from no current cell,
                // is shown in a message box.
                try
                {
                    dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    searchvalue = searchvalue + e.KeyChar;
                    foreach (DataGridViewRow row in dgvList.Rows)
                    {
                        if (row.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                        {
                            row.Selected = true;
                            dgvList.FirstDisplayedScrollingRowIndex = row.Index;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reads the bill adjustments of one transaction, filtered by company and financial year
        /// and ordered by PlaSerial, and appends them to dgvDueAdjustList. A null bill number is
        /// treated as empty text.
        /// </summary>
        private void fillAdjustedGrid(string BlNo)
        {
            string sqlA = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + (BlNo ?? "").Replace("'", "''") + "'   and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by PlaSerial ";
            DataTable dtF2 = new DataTable();
            dtF2 = SelectionQuery(sqlA);
            if (dtF2.Rows.Count >= 1)
            {
                for (int i = 0; i < dtF2.Rows.Count; i++)
                {
                    // Each added row is filled through index i, so the values land on the new row
                    // only while the grid had no rows before the loop.
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Rows[i].Cells[0].Value = dtF2.Rows[i][0].ToString().Trim();
                    dgvDueAdjustList.Rows[i].Cells[1].Value = dtF2.Rows[i][1].ToString();
                    // The date is shown as day/month/year. Column 4 is the fixed label "Cr" for
                    // every row.
                    dgvDueAdjustList.Rows[i].Cells[2].Value = Convert.ToDateTime(dtF2.Rows[i][2]).ToString("dd/MM/yyyy");
                    dgvDueAdjustList.Rows[i].Cells[3].Value = dtF2.Rows[i][3].ToString();
                    dgvDueAdjustList.Rows[i].Cells[4].Value = "Cr";
                }
            }
        }

        /// <summary>
        /// The order matters. Grids are cleared and the tax, TCS and excise masters are reloaded
        /// before any bill data is read. In invoice mode the header loads first, followed by items,
        /// bundles when BundleReqrd is "True", tax, excise, credit notes and adjustments. In
        /// challan mode items load before the header, and there are no bundle, credit-note or
        /// adjustment steps.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            AllLedgerSelect = true;
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvCrNoteAdjust.Rows.Clear();
            fillTax();
            fillTcsTax();
            fillExcise();

            if (GeneralClass.BillChallanMode == "Invoice")
            {
                fillSale(BlNo);
                fillModifiedGrid(BlNo);
                if (GeneralClass.BundleReqrd == "True")
                    fillModifiedGridBundle(BlNo);
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
                fillModifiedCrNoteGrid(BlNo);
                fillAdjustedGrid(BlNo);
            }
            else
            {
                fillModifiedGridChallan(BlNo);
                fillSaleChallan(BlNo);
                fillTaxGrid(BlNo);
                fillExciseGrid(BlNo);
            }

            // The bill's store is taken from the DcStore cell of the first item row and is left
            // unchanged when that cell is empty. Rows[0] must exist.
            if (dgv1.Rows[0].Cells["DcStore"].Value != null)
                cbStoreSelection.Text = dgv1.Rows[0].Cells["DcStore"].Value.ToString();

            // Puts the form into its state for an opened bill. StatusCheck is set, flag is
            // cleared, and type, series and bill number are locked. The grand total as loaded is
            // copied into txtOldTotal, and the bill list and ledger panel are hidden.
            StatusCheck = true;
            flag = false;
            cbInvoiceType.Enabled = false;
            cbSaTypeBCH.Enabled = false;
            cbBillSeries.Enabled = false;
            txtSno.Visible = false;
            txtSno.ReadOnly = true;
            txtInvoice.ReadOnly = true;
            lblOldTotal.Visible = true;
            txtOldTotal.Visible = true;
            txtOldTotal.Text = txtGrand.Text;
            dgvList.Visible = false;
            pnlLedger.Visible = false;

            // For cheque bills, the bank list is rebuilt from ledgers in three bank group names,
            // and the bank whose LdgCode equals CodeParty is selected. CodeParty must match one of
            // them, as First() throws otherwise.
            if (cbPayType.Text.Trim().Equals("Cheque"))
            {
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('BANK ACCOUNTS','CURRENT ACCOUNT','BANK OD A/c') Order By Party ";
                dtBankMas = GeneralClass.SelectionQuery(SQL);
                cbBank.Items.Clear();
                for (int i = 0; i < dtBankMas.Rows.Count; i++)
                {
                    cbBank.Items.Add(dtBankMas.Rows[i]["Party"].ToString());
                }
                cbBank.Text = dtBankMas.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["Party"].ToString()).First();
            }
        }

        private void dgvBatchDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides both the batch grid and its panel and returns focus to the product box.
            if (e.KeyData == Keys.Escape)
            {
                txtProduct.Focus();
                dgvBatchDetails.Visible = false;
                pnlBatch.Visible = false;
            }
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtProduct.Focus();
        }

        /// <summary>
        /// Maps the chosen store name to its StorCode through dtStores and mirrors the name into
        /// cbStore. The name must exist in dtStores, or First() throws.
        /// </summary>
        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            StorCodeForSelect = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStoreSelection.Text).Select(d => d["StorCode"].ToString()).First();
            cbStore.Text = cbStoreSelection.Text;
        }

        private void cbStoreSelection_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter does the same mapping, then closes the store panel and moves on to cbCompany.
            if (e.KeyChar == '\r')
            {
                StorCodeForSelect = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == cbStoreSelection.Text).Select(d => d["StorCode"].ToString()).First();
                cbStore.Text = cbStoreSelection.Text;
                pnlStoreSelection.Visible = false;
                cbCompany.Focus();
            }
        }

        private void cbCompany_Enter(object sender, EventArgs e)
        {
        }

        private void cbProductTax_Enter(object sender, EventArgs e)
        {
        }

        private void cbTax_Enter(object sender, EventArgs e)
        {
            // Opens the tax list as soon as the box gets focus.
            cbTax.DroppedDown = true;
        }

        /// <summary>
        /// Looks up the tax percentage in dtTaxMasters by name, and the name must be present for
        /// First() to succeed. A name containing "M.R.P." or "MRP" sets the MRP type to Inclusive
        /// and any other name sets it to Exclusive. Tax-on is "Trade" in both cases.
        /// </summary>
        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
            if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
        }

        private void txtTax_Leave(object sender, EventArgs e)
        {
            // Only exactly empty text becomes "0", and whitespace is left as typed. The three
            // Leave handlers below follow the same rule.
            if (txtTax.Text == "") txtTax.Text = "0";
        }

        private void txtExcise_Leave(object sender, EventArgs e)
        {
            if (txtExcise.Text == "") txtExcise.Text = "0";
        }

        private void txtTaxPer_Leave(object sender, EventArgs e)
        {
            if (txtTaxPer.Text == "") txtTaxPer.Text = "0";
        }

        private void txtExcisePer_Leave(object sender, EventArgs e)
        {
            if (txtExcisePer.Text == "") txtExcisePer.Text = "0";
        }

        /// <summary>
        /// Rebuilds the payment types. Index 0 offers Cash, Card, Cheque and Paytm with Cash
        /// chosen, and other indexes offer Cash and Credit with Credit chosen. Because the default
        /// is set just above, a change right here goes to the Cash branch for index 0 and to the
        /// last branch otherwise.
        /// </summary>
        private void cbInvoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbCashParty.Text = "";
            cbPayType.Items.Clear();
            if (cbInvoiceType.SelectedIndex == 0)
            {
                cbPayType.Items.Add("Cash");
                cbPayType.Items.Add("Card");
                cbPayType.Items.Add("Cheque");
                cbPayType.Items.Add("Paytm");
                cbPayType.Text = "Cash";
            }
            else
            {
                cbPayType.Items.Add("Cash");
                cbPayType.Items.Add("Credit");
                cbPayType.Text = "Credit";
            }

            // For Cash, Card or Paytm on index 0, the party is fixed to the ledger named by the
            // matching GeneralClass ledger code. Party entry is then hidden and disabled, and the
            // cash-detail panel is shown. Cheque and every non-zero index restore the party
            // controls.
            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Cash"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Card"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else if (cbInvoiceType.SelectedIndex == 0 && cbPayType.Text.Trim().Equals("Paytm"))
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ", "mLedger");
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting a blank box to a space and then back to empty changes Text twice, so
            // TextChanged fires for both changes, and any whitespace left in the box is cleared.
            // Entering the product box also hides tabControl1.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }

            tabControl1.Visible = false;
        }

        /// <summary>
        /// Same double text change as on the product box, here for the party box.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Uses the row above CurrentRow, as Enter has already moved the grid down a row
                // (its new-entry row follows the last line). The tax and excise row pointers
                // follow that row.
                fillDetailsForRowModify(dgv1.CurrentRow.Index - 1);
                rownotax = dgv1.CurrentRow.Index - 1;
                rownoexc = dgv1.CurrentRow.Index - 1;
            }
        }

        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // PageDown saves the current product line through ProductRowAddModify and returns to
            // the product box for the next line. Escape goes back to the rate box.
            if (e.KeyData == Keys.PageDown)
            {
                ProductRowAddModify();
                txtProduct.Focus();
            }
            else if (e.KeyData == Keys.Escape)
                txtRate.Focus();
        }

        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looks up the excise percentage in dtExcMasters by ExciseName. A name that is not
            // present makes First() throw.
            txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
        }

        /// <summary>
        /// Enter moves through a fixed chain: cbMR goes to cbCompany, cbExcise to cbTax, and cbTax
        /// to cbFreight.
        /// </summary>
        private void cbMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbCompany.Focus();
        }

        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                cbFreight.Focus();
        }

        /// <summary>
        /// Enter moves to the rupee discount box when DiscInRsReqrd is "True", and to the first
        /// remark box otherwise. Only control keys, digits and one point get through, and Enter
        /// passes as a control key.
        /// </summary>
        private void txtRate2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (GeneralClass.DiscInRsReqrd == "True")
                    txtDiscInRs.Focus();
                else
                    txtProdRemark1.Focus();
            }

            if ((!char.IsControl(e.KeyChar))
            && (!char.IsDigit(e.KeyChar))
            && (e.KeyChar != '.'))
                e.Handled = true;
            // only allow one decimal point
            if ((e.KeyChar == '.')
            && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;

            // Once the text after the point is three characters long, counting the point, further
            // input is blocked unless some text is selected. For example, with "12.34" the part
            // ".34" has length 3, so another typed digit is rejected.
            if ((!char.IsControl(e.KeyChar))
            && (txtRate2.SelectionLength == 0))
                if ((txtRate2.Text.IndexOf('.') > -1) && (txtRate2.Text.Substring(txtRate2.Text.IndexOf('.')).Length >= 3))
                    e.Handled = true;
        }

        private void txtRate2_Leave(object sender, EventArgs e)
        {
            // A blank rate is shown as "0.00" on leaving the box.
            if (txtRate2.Text.Trim() == "")
                txtRate2.Text = "0.00";
        }
    }
}
