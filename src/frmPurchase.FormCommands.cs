/*
 * Loads the lists for a purchase or replacement entry form, finds the next inward number, resets
 * the form, checks input before a save, deletes a saved challan or replacement receipt, and
 * handles the list, print and close commands. All database work goes through two helpers. They
 * bind each command to the shared GeneralClass.con connection and to the OlTrSave transaction, so
 * every read, update and delete here runs inside whatever transaction that field holds. Whether
 * the form is a purchase or a replacement is read from lblHeader's text each time. FormReset
 * drives the fills and ends by choosing the purchase type, which either calls fillSeries directly
 * or only sets the type's selected index.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    // Working fields, the query helpers, the lists' fills, the reset, the checks before a save,
    // the deletes of a challan and of a replacement receipt, and the ICommon list, show, print
    // and close actions.
    public partial class frmPurchase : Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These counters and running totals start at zero here, and FormReset below does not set
        /// them back: it clears only the grids, text boxes, combo texts and code strings.
        /// </summary>
        int rno = 0;
        int rownotax = 0;
        int rownoexc = 0;
        string[,] Taxes;
        string[,] Excises;
        decimal TaxT = 0, TaxTo = 0, excT = 0, excTo = 0;
        decimal TotalQtyPur = 0;
        decimal cCostOth = 0;
        decimal ppd = 0, qpd = 0, cod = 0;
        decimal MomFeeLiqValue = 0, MomFeeBeerValue = 0;
        decimal TotalPurcBL = 0, TotalPurcLPL = 0, TotalPurcLPldeshi = 0;
        string InwardNoForOpen = "";
        bool PrdTxtChngCheck = false;

        /// <summary>
        /// Runs the SQL text exactly as given, with no parameters, so any values must already be in
        /// the string. The affected-row count is discarded.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd1 = new OleDbCommand(SQL1, GeneralClass.con);
            cmd1.Transaction = OlTrSave;
            cmd1.ExecuteNonQuery();
        }

        /// <summary>
        /// OleDb matches "?" placeholders by position, not by name, so the values must come in the
        /// order the placeholders appear. In fillSeries, SerType, CompID and FnYrCode fill Type=?,
        /// CompId=? and FnYrCode=? in turn. Delete and Update statements also pass through here;
        /// their returned table is empty and ignored.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] values)
        {
            OleDbCommand Cmd = new OleDbCommand(SQL1, GeneralClass.con);
            Cmd.Transaction = OlTrSave;
            foreach (object v in values) Cmd.Parameters.AddWithValue("?", v);
            DataTable Dt = new DataTable();
            new OleDbDataAdapter(Cmd).Fill(Dt);
            return Dt;
        }

        private void fillLedger()
        {
            // Each combo box is cleared before it is filled, so repeated resets do not duplicate
            // names. The party names are listed in name order, and dtLedgers keeps each name's
            // LdgCode beside it.
            dtLedgers = SelectionQuery("Select Party, LdgCode from mLedger order by Party");
            foreach (ComboBox cb in new[] { cbFreight, cbOther, cbMisc, cbOtherCharges })
            {
                cb.Items.Clear();
                foreach (DataRow r in dtLedgers.Rows) cb.Items.Add(r["Party"].ToString());
            }
            dtTransporter = SelectionQuery("Select Transporter, TptCode from mTransporter order by Transporter");
            cbTransporter.Items.Clear();
            foreach (DataRow r in dtTransporter.Rows) cbTransporter.Items.Add(r["Transporter"].ToString());
        }

        private void fillMfgCompany()
        {
            // Only the table is loaded; the name column comes back aliased as ComMfgName.
            dtCompanyMfg = SelectionQuery("Select ComMfgCode, CompanyMfg as ComMfgName from mCompanyMfg order by CompanyMfg");
        }

        private void fillDtProdMast(bool reload)
        {
            // In the product list's columns (company, product, pack, balance, unit, box quantity,
            // code: the grid's RowEnter reads cells 1 and 6), with the serial-number flag.
            dtProdMast = SelectionQuery(" Select CompanyMkt as COMPANY, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BALANCE, Unit as UNIT, QtyBox, PrdCode, SerialNo, PrdCode as ProductCode from V_ProMas "
                + " Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where PrdStatus='Active' Group By CompanyMkt, Product, PackSize, Unit, QtyBox, PrdCode, SerialNo Order By Product ");
        }

        /// <summary>
        /// The next inward number from the series: the
        /// highest serial of the bills (or challans) of this company and year plus one, or the
        /// series' starting number when none is saved yet. A replacement numbers from its own
        /// series, named as its stock ledger rows (RepCust(Receive), Replacement (Issue)), and
        /// counts the replacements of its type, as the replacement sale does.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                // Any header other than the purchase text counts as a replacement. For example,
                // the issue header with index 1 gives "Replacement (Issue)", while the purchase
                // header gives "Purchase Challan" at index 1 and "Purchase" otherwise.
                bool repl = lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0;
                string SerType = repl ? (cbPurcType.SelectedIndex == 1 ? "Replacement (Issue)" : "RepCust(Receive)") : cbPurcType.SelectedIndex == 1 ? "Purchase Challan" : "Purchase";
                DataTable dt = SelectionQuery(" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where Type=? and CompId=? and FnYrCode=? ", SerType, GeneralClass.CompID, GeneralClass.FnYrCode);
                DataTable dt1;
                // The replacement count matches RprType against the combo's text ("Customer" or
                // "Dealer"), not against its index.
                if (repl)
                    dt1 = SelectionQuery(" Select max(RprSno)+1 as maxid from tReplReceive Where RprType=? and CompId=? and FnYrCode=? ", cbPurcType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                else if (cbPurcType.SelectedIndex == 1)
                    dt1 = SelectionQuery(" Select max(PchSno)+1 as maxid from tPurChallan Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                else
                    dt1 = SelectionQuery(" Select max(PurSno)+1 as maxid from tPurchase Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // MAX over no rows is NULL, so the first number of a year is the series' Starting
                // value. With Starting 1, the first serial is 1; if the highest saved serial is
                // 41, the next is 42.
                if (dt1.Rows[0][0] is DBNull)
                    dt1.Rows[0][0] = Convert.ToInt32(dt.Rows[0][3]);
                // Prefix, Suffix and Digit, columns 0 to 2 of the series row, are formatted with
                // the serial, and txtSno keeps the bare number.
                txtInwardNo.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(dt1.Rows[0][0]));
                txtSno.Text = dt1.Rows[0][0].ToString();
            }
            catch (Exception)
            {
                // Any failure lands here, such as no series row (Rows[0] of an empty table throws)
                // or a bad conversion. The inward number is blanked, but txtSno keeps its earlier
                // value.
                txtInwardNo.Text = "";
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillLastTrans()
        {
            // With no product chosen, the last-transactions grid is left as it is.
            if (CodePrd == "") return;
            // Lines from every financial year of this company are listed, since there is no
            // FnYrCode filter. They are ordered by inward number, newest first.
            dgvLastTranDetails.DataSource = SelectionQuery("Select PurInwardNo, PurBatch, PurQty, PurFree, PurRate, PurMRP from tPurchaseDetail Where PurPrdCode=? and CompId=? order by PurInwardNo desc", CodePrd, GeneralClass.CompID);
        }

        private void ValidationCheck()
        {
            // A failure is signalled by throwing after focus has moved to the field to correct, so
            // the caller must catch it and show the message. The party may stay blank only in
            // RetCustMode.
            if (txtParty.Text.Trim() == "" && RetCustMode == false)
            {
                txtParty.Focus();
                throw new Exception("You Have Not Selected Any Party");
            }
            if (dgv1.Rows.Count == 0)
            {
                txtProduct.Focus();
                throw new Exception("Product Not Selected");
            }
        }

        private void TcsCalcForWRB()
        {
            // Only GrandCalc is run again.
            GrandCalc();
        }

        /// <summary>
        /// Back to a new, empty bill: the lists reloaded, the totals at zero, today's dates, the
        /// invoice type and the next inward number.
        /// </summary>
        private void FormReset()
        {
            StatusCheck = false;
            flagModify = false;
            editingGridRow = false;
            dgv1.Rows.Clear(); dgvTaxDetails.Rows.Clear(); dgvExciseDetails.Rows.Clear(); dgvOtherCharges.Rows.Clear(); dgvSerialNoS.Rows.Clear();
            dgvList.Visible = false; pnlLedger.Visible = false; pnlOrder.Visible = false;
            foreach (TextBox t in new[] { txtParty, txtInvoiceNo, txtChallanNo, txtOrderNo, txtLRNo, txtWayBill, txtRemarks, txtWeight, txtProduct, txtQty, txtMfg, txtExp, txtPlace })
                t.Text = "";
            foreach (TextBox t in new[] { txtTotalAmount, txtTax, txtExcise, txtFreight, txtOther, txtMisc, txtRound, txtDiscountBill, txtDiscountPer, txtGrand, txtTotalQty, txtCess, txtTaxTCS, txtRate, txtMRP, txtDisc, txtQty2, txtDiscInRs, txtTradeRate, txtTaxPer, txtExcisePer, txtCashDiscPer, txtCashDiscAmt, txtOtherDiscPer, txtOtherDiscAmt, txtDisc2Per, txtDisc3Per })
                t.Text = "0.00";
            txtFree.Text = "0"; txtCase.Text = "0"; txtDueDays.Text = "0"; txtTotalBL.Text = "0"; txtTotalLPL.Text = "0";
            rtbPartyDetails.Text = "";
            cbTransporter.Text = ""; cbFreight.Text = ""; cbOther.Text = ""; cbMisc.Text = ""; cbTCS.Text = ""; cbBatch.Text = "";
            chbAgOrder.Checked = false; chbAgOrder.Enabled = true;
            // All five dates take today's date, unless the financial year has already ended; then
            // they take the year's last day.
            dtpInwardDate.Value = dtpInvoiceDate.Value = dtpOrderDate.Value = dtpChallanDate.Value = dtpLRDate.Value = GeneralClass.FinyrEnd > DateTime.Now.Date ? DateTime.Now.Date : GeneralClass.FinyrEnd;
            CodeParty = ""; CodePrd = ""; PrdName = "";
            CodeTpt = ""; TaxCode = ""; ExciseCode = ""; FreightCode = ""; OtherCode = ""; MiscCode = ""; CodeTcs = "";
            // The lists are reloaded on every reset, so masters added since the form opened
            // appear.
            fillLedger(); fillTax(); fillExcise(); fillTcsTax(); fillMfgCompany(); fillDtProdMast(false); GeneralClass.BasicHeads();
            dtStores = SelectionQuery(" Select Store, StorCode, StorCode as Code, Store as StorDesc from mStore Order by Store ");
            cbStore.Items.Clear();
            foreach (DataRow r in dtStores.Rows) cbStore.Items.Add(r["Store"].ToString());
            // The first store is preselected when any exists.
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = 0;
            cbCompany.Items.Clear();
            // "All" stays at index 0, ahead of the marketing companies in name order.
            cbCompany.Items.Add("All");
            foreach (DataRow r in SelectionQuery(" Select CompanyMkt from mCompanyMkt Order by CompanyMkt ").Rows) cbCompany.Items.Add(r[0].ToString());
            if (cbTaxType.Items.Count > 0) cbTaxType.SelectedIndex = 0;
            // a replacement's type is its party, as its list and the dealer's pick list read it: the
            // receipt from a customer the first, the issue to a dealer the second
            if (lblHeader.Text.CompareTo("PURCHASE (GOODS RECEIPT)") != 0 && cbPurcType.Items[0].ToString() != "Customer")
            {
                // The list is rebuilt only when its first item is not already "Customer", so later
                // resets leave it alone.
                cbPurcType.Items.Clear();
                cbPurcType.Items.AddRange(new object[] { "Customer", "Dealer" });
            }
            // The issue-to-dealer header picks index 1; every other header picks index 0.
            int type = lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") == 0 ? 1 : 0;
            // Setting the index it already has would not count as a change, so fillSeries is
            // called directly in that case.
            if (cbPurcType.SelectedIndex == type) fillSeries(); else cbPurcType.SelectedIndex = type;
        }

        public void RefreshForm()
        {
            FormReset();
        }

        private void DelePurchaseChallan()
        {
            // The header, detail, tax and excise tables are all matched on PchInwardNo and CompId.
            // Since they run inside OlTrSave, the caller's commit or rollback decides whether the
            // deletes stay.
            foreach (string t in new[] { "tPurChallan", "tPurChallanDetail", "tTaxPurCh", "tExcPurCh" })
                SelectionQuery("Delete from " + t + " Where PchInwardNo=? and CompId=?", txtInwardNo.Text.Trim(), GeneralClass.CompID);
            // The stock ledger rows of this inward number go too, which removes its quantities
            // from the BALANCE that fillDtProdMast sums.
            SelectionQuery("Delete from tProductLedger Where PrdlTranNo=? and CompId=?", txtInwardNo.Text.Trim(), GeneralClass.CompID);
        }

        private void DeleReplRec()
        {
            // an issue to a dealer gives its receipt lines back to the pending list, as its modify does
            if (cbPurcType.SelectedIndex != 0)
                foreach (DataGridViewRow r in dgv1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow))
                    SelectionQuery("Update tReplReceiveDetail Set RprSentToDealer=0 Where RprPrdCode=? and RprBatch=? and RprInwardNo=? and CompId=?",
                        r.Cells["DcPrdCode"].Value.ToString().Trim(), r.Cells["DcBatch"].Value.ToString().Trim(), r.Cells["DcOrderNo"].Value.ToString().Trim(), GeneralClass.CompID);
            SelectionQuery("Delete from tReplReceive Where RprInwardNo=? and CompId=?", txtInwardNo.Text.Trim(), GeneralClass.CompID);
            SelectionQuery("Delete from tReplReceiveDetail Where RprInwardNo=? and CompId=?", txtInwardNo.Text.Trim(), GeneralClass.CompID);
            // The tax and excise rows are matched by inward number only, without CompId.
            SelectionQuery("Delete from tTaxReplRec Where RprTaxInwardNo=?", txtInwardNo.Text.Trim());
            SelectionQuery("Delete from tExcReplRec Where RprExcInwardNo=?", txtInwardNo.Text.Trim());
            SelectionQuery("Delete from tProductLedger Where PrdlTranNo=? and CompId=?", txtInwardNo.Text.Trim(), GeneralClass.CompID);
        }

        /// <summary>
        /// The bills (or challans) of this company and year in the list grid, laid over the entry
        /// area; Enter or a double click opens one.
        /// </summary>
        public void LIST()
        {
            try
            {
                // ADMIN, compared trimmed and upper-cased, skips the rights check. Other users
                // need exactly one rights row for this form's Name; Single throws on none or on
                // several, and both cases are reported as rights not set.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr1 = null;
                    try
                    {
                        dr1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    if (Convert.ToBoolean(dr1["OpShow"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                }
                // The entry grids are cleared before the list opens, so lines of a bill not yet
                // saved are lost.
                dgv1.Rows.Clear();
                dgvSerialNoS.Rows.Clear();
                dgvList.Visible = true;
                fillGrid();
                // The list is laid over the entry area at a fixed position and size.
                dgvList.Top = 18;
                dgvList.Height = 601;
                dgvList.Width = 954;
                dgvList.BringToFront();
                dgvList.Focus();
                pnlLedger.Visible = false;
            }
            catch (Exception Ex)
            {
                // Every failure above, including the rights checks, ends here with its message.
                MessageBox.Show("Error In List \n\n" + Ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public void SHOW()
        {

        }

        /// <summary>
        /// Prints the bill on screen, or the one selected in the list: straight to the purchase
        /// voucher report, or through the print-format panel when the setting asks for it.
        /// </summary>
        public void PRINT()
        {
            // Nothing happens unless the user answers Yes.
            DialogResult dlgRslt = MessageBox.Show("Are you sure to take PRINT ?", "Confirm for PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgRslt == DialogResult.Yes)
            {
                // With the list open but no row selected, the method returns without a message.
                // Otherwise the first cell of the selected row is handed on through
                // GeneralClass.repvar.
                if (dgvList.Visible && dgvList.CurrentRow == null) return;
                if (dgvList.Visible) GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                else GeneralClass.repvar = txtInwardNo.Text;
                // The setting is compared as text and case-sensitively, so any value other than
                // exactly "False", even "false", opens the print-format panel.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepVoucName = "Purchase";
                    RptVouchers rvs = new RptVouchers();
                    // The report opens as a child of this form's own MDI parent.
                    rvs.MdiParent = MdiParent;
                    rvs.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    panelPrint.BringToFront();
                    // The first print format is preselected so the panel can be confirmed straight
                    // away.
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
        }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
