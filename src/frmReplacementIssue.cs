/*
 * Records replacement issue entries against pending replacement-receive records, and lists,
 * modifies, deletes and prints them. The fill methods load lookup DataTables and combo items, and
 * choosing a party in txtParty loads that party's pending receive-detail rows into dgv1. MODIFY
 * maps combo text to codes through dtLedgers and dtTransporter, which must already be filled.
 * MODIFY and DELETE both run DeleteRep inside one transaction, OlTrSave, on GeneralClass.con.
 * DeleteRep restores receive-detail counts and removes the issue, replacement and product-ledger
 * rows for txtRepNo. Many methods share the SQL field, AcTranType, CodeParty and RetCustMode, and
 * cbType index 0 selects the customer-issue variant throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
namespace DRATAVIO
{
    public partial class frmReplacementIssue : Form, ICommon
    {
        #region ICommon Members
        /// <summary>
        /// Runs only when StatusCheck is true, that is, on an entry that was loaded for editing.
        /// For cbType index 0 it rewrites the whole entry: DeleteRep undoes the old rows, then
        /// SaveReplacement and SaveDetail write the new ones. All three share OlTrSave, so a
        /// failure in any of them rolls back all three.
        /// </summary>
        public void MODIFY()
        {
            if (StatusCheck)
            {
                // Dates are built as year-month-day with no zero padding, so month 3 and day 5
                // give "yyyy-3-5".
                DateRep = dtpRep.Value.Year + "-" + dtpRep.Value.Month + "-" + dtpRep.Value.Day;
                DateBill = dtpBill.Value.Year + "-" + dtpBill.Value.Month + "-" + dtpBill.Value.Day;
                DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
               
               
                // First throws InvalidOperationException when no row matches the combo text
                // exactly (the == comparison is case-sensitive). These lookups sit outside the try
                // block, so such an exception leaves MODIFY before any transaction starts.
                if (cbTransporter.Text.Trim() != "")
                {
                    CodeTpt = (from r in dtTransporter.AsEnumerable()
                               where r["Transporter"].ToString() == cbTransporter.Text
                               select r).Select(d => d["TptCode"]).First().ToString();
                }

                if (cbFreight.Text.Trim() != "")
                {
                    FreightCode = (from r in dtLedgers.AsEnumerable()
                                     where r["Party"].ToString() == cbFreight.Text
                                     select r).Select(d => d["LdgCode"]).First().ToString();
                }
                if (cbOther.Text.Trim() != "")
                {
                    OtherCode = (from r in dtLedgers.AsEnumerable()
                               where r["Party"].ToString() == cbOther.Text
                               select r).Select(d => d["LdgCode"]).First().ToString();
                }
                if (cbMisc.Text.Trim() != "")
                {
                    MiscCode = (from r in dtLedgers.AsEnumerable()
                               where r["Party"].ToString() == cbMisc.Text
                               select r).Select(d => d["LdgCode"]).First().ToString();
                }
              
                // The discount and round-off codes are always looked up by fixed party names. If
                // dtLedgers lacks either name, First throws before anything is written.
                DiscCode = (from r in dtLedgers.AsEnumerable()
                           where r["Party"].ToString() == "DISCOUNT A/C"
                           select r).Select(d => d["LdgCode"]).First().ToString();

                RoffCode = (from r in dtLedgers.AsEnumerable()
                           where r["Party"].ToString() == "ROUND OFF A/C"
                           select r).Select(d => d["LdgCode"]).First().ToString();

                // In retail customer mode the party is always the cash-sale ledger. Otherwise a
                // blank txtParty leaves CodeParty at whatever value it already held.
                if (!RetCustMode)
                {
                    if (txtParty.Text.Trim() != "")
                    {
                        CodeParty = (from r in dtLedgers.AsEnumerable()
                                     where r["Party"].ToString() == txtParty.Text
                                     select r).Select(d => d["LdgCode"]).First().ToString();
                    }
                }
                else
                {
                    CodeParty = GeneralClass.CashSaleLedgerCode;
                }

                // For any type other than index 0, nothing is saved here; AcTranType is set and
                // only a message is shown.
                if (cbType.SelectedIndex != 0)
                {
                    AcTranType = "Replacement (Receive)";
                    MessageBox.Show("Delete & Re-Enter", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    AcTranType = "RepCust(Issue)";
                    // ValidationCheck runs before the transaction begins and outside the try, so
                    // anything it throws is not caught here.
                    ValidationCheck();
                    // The transaction must exist before DeleteRep, because every command it runs
                    // is enlisted in OlTrSave. Deleting and then re-saving keeps the same entry
                    // number in txtRepNo.
                    OlTrSave = GeneralClass.con.BeginTransaction();

                        try
                        {

                            DeleteRep();
                            SaveReplacement();
                            SaveDetail();
                            // Commit happens only after the delete and both saves succeed. On an
                            // exception, Rollback also undoes the receive-detail quantities that
                            // DeleteRep restored.
                            OlTrSave.Commit();
                            MessageBox.Show(" " + this.Text + " Updated ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            RefreshForm();
                        }
                        catch (Exception EX)
                        {

                            MessageBox.Show(EX.Message);
                            OlTrSave.Rollback();
                        }
                }
            }
            else
                MessageBox.Show("Running in SAVE Mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        void ValidationDelete()
        {

        }

        /// <summary>
        /// Reverses an issue entry. For each grid row it adds 1 to RprPQty on the receive-detail
        /// row that matches the row's product code and inward number. For example, three grid rows
        /// with the same product and inward number raise that row's RprPQty by 3. Index 0 also
        /// resets RprSameBack, while other types reset RprSentToDealer. It then deletes the issue
        /// header, replacement rows and product-ledger rows keyed by txtRepNo. Callers must have
        /// begun OlTrSave first.
        /// </summary>
        void DeleteRep()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // OleDb requires a command on a connection with a pending transaction to carry that
            // transaction, or ExecuteNonQuery throws.
            cmd.Transaction = OlTrSave;

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                if (cbType.SelectedIndex == 0)
                {
                    SQL = " Update tReplReceiveDetail set RprPQty=RprPQty+1, RprSameBack=0 Where RprPrdCode=?"
                    + " and  RprInwardNo=?"
                    + " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + 
                    GeneralClass.FnYrCode + "' ";
                }
                else
                {
                    SQL = " Update tReplReceiveDetail set RprPQty=RprPQty+1 , RprSentToDealer=0 Where RprPrdCode=?"
                        + " and  RprInwardNo=?"
                        + " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + 
                        GeneralClass.FnYrCode + "' ";
                }
                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    // OleDb binds "?" parameters by position, so the product code must be added
                    // before the inward number to match the order in the SQL.
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcProdCode"].Value.ToString());
                    cmd.Parameters.AddWithValue("?", dgv1.Rows[i].Cells["DcAgRepNo"].Value.ToString());
                    cmd.ExecuteNonQuery();
            }

            SQL = " Delete from tRepIssue Where RpiInvoiceNo=? and CompId='" + GeneralClass.CompID 
                + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", txtRepNo.Text);
            cmd.ExecuteNonQuery();

            SQL = " Delete from tReplacement Where RepIssTranNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", txtRepNo.Text);
            cmd.ExecuteNonQuery(); 

            // This delete also matches on AcTranType, so the caller must set AcTranType before
            // calling DeleteRep, as MODIFY and DELETE both do.
            SQL = " Delete from tProductLedger Where PrdlTranNo=? and PrdlTranType=? and CompId='" + GeneralClass.CompID + "'"
                + "  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("?", txtRepNo.Text);
            cmd.Parameters.AddWithValue("?", Convert.ToString(AcTranType));
            cmd.ExecuteNonQuery(); 
        }

        /// <summary>
        /// After a Yes confirmation, and only on a loaded entry, sets AcTranType from cbType and
        /// runs DeleteRep alone in a transaction. It deletes the entry without saving anything
        /// back.
        /// </summary>
        public void DELETE()
        {
            try
            {
                DialogResult Dres;
                Dres = MessageBox.Show("Are you sure to Delete Replacement ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Dres == DialogResult.Yes)
                {
                    if (StatusCheck)
                    {
                        if (cbType.SelectedIndex != 0) 
                            AcTranType = "Replacement (Receive)";
                        else
                            AcTranType = "RepCust(Issue)";

                        ValidationDelete();
                        // Because the inner catch rolls back and shows its own message, only the
                        // "Running in SAVE Mode" exception thrown below reaches the outer catch.
                        OlTrSave = GeneralClass.con.BeginTransaction();

                            try
                            {
                                DeleteRep();
                                OlTrSave.Commit();
                                MessageBox.Show(this.Text + " Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                RefreshForm();
                            }
                            catch (Exception EX)
                            {
                                MessageBox.Show(EX.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                OlTrSave.Rollback();
                            }
                    }
                    else
                        throw new Exception("Running in SAVE Mode");
                }
            }
            catch (Exception EX)
            {
                MessageBox.Show(EX.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A grid with two or more rows asks for confirmation first; a grid with zero or one row
        /// closes at once.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult Dres;
                Dres = MessageBox.Show("Are you sure to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dres == DialogResult.Yes)
                    Close();
            }
            else
                Close();
        }

        /// <summary>
        /// Clears the entry grid and lays dgvList over the form at the top with a fixed height of
        /// 545 and width of 1050, then fills and focuses it.
        /// </summary>
        public void LIST()
        {
          
            dgv1.Rows.Clear();
            dgvList.Visible = true;
            dgvList.Top = 0;
            dgvList.Height = 545;
            dgvList.Width = 1050;
            fillGrid();
            dgvList.Focus();
        }

        /// <summary>
        /// The form caption chooses between the dealer query and the customer query. The customer
        /// query adds CustName from a left join on the retail customer table.
        /// </summary>
        void fillGrid()
        {
            SQL = "";
            if (this.Text.CompareTo("RECEIVE FROM DEALER") == 0)
            {
                SQL = " Select RpiInvoiceNo, RpiInvoiceDate, Party, Place, District  from tRepIssue join V_ParMas on tRepIssue.RpiLdgCode=V_ParMas.LdgCode "
                + " Where tRepIssue.CompId='" + GeneralClass.CompID + "' and tRepIssue.FnYrCode='" + GeneralClass.FnYrCode + 
                "' and RpiSaleType='Dealer'  order by RpiInvoiceNo desc ";
            }
            else if (this.Text.CompareTo("ISSUE TO CUSTOMER") == 0)
            {
                SQL = " Select RpiInvoiceNo, RpiInvoiceDate, Party, Place, District, CustName  from tRepIssue join V_ParMas on tRepIssue.RpiLdgCode=V_ParMas.LdgCode "
                   + " left Join mCustomersRetail on tRepIssue.RpiRetCustCode=mCustomersRetail.sno "
                   + " Where tRepIssue.CompId='" + GeneralClass.CompID + "' and tRepIssue.FnYrCode='" + GeneralClass.FnYrCode +
                   "' and RpiSaleType='Customer'  order by RpiInvoiceNo desc ";
            }
            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dt;
            
            // In the customer list, a non-blank CustName in column 5 replaces the Party text in
            // column 2, and then column 5 is hidden. Columns 0 to 4 follow the same select order
            // in both queries, so the header settings below suit either list.
            if (dt.Rows.Count > 0 && this.Text.CompareTo("ISSUE TO CUSTOMER") == 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    if (dgvList.Rows[i].Cells[5].Value.ToString().Trim().CompareTo("") != 0)
                       dgvList.Rows[i].Cells[2].Value = dt.Rows[i][5].ToString();
                }
                dgvList.Columns[5].Visible = false;
            }
            dgvList.Columns[0].HeaderText = "Chh./Bill No";
            dgvList.Columns[0].Width = 125;
            dgvList.Columns[1].HeaderText = "Date";
            dgvList.Columns[1].Width = 100;
            dgvList.Columns[2].HeaderText = "Party ";
            dgvList.Columns[2].Width = 400;
            dgvList.Columns[3].HeaderText = "Place";
            dgvList.Columns[3].Width = 150;
            dgvList.Columns[4].HeaderText = "District";
            dgvList.Columns[4].Width = 150;
        }

        public void SHOW()
        {
          
        }

        /// <summary>
        /// Takes the report number from txtRepNo while the list is hidden, or from the selected
        /// list row while it is shown; with no selected row it returns. When AskPrintDetailReqrd is
        /// the string "False", RptSale opens directly with the "Rep(Issue)" type; otherwise the
        /// print panel opens with its first format selected.
        /// </summary>
        public void PRINT()
        {
            DialogResult Dres;
            Dres = MessageBox.Show("Are you sure to Print ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (Dres == DialogResult.Yes)
            {
                if (!dgvList.Visible)
                    GeneralClass.repvar = txtRepNo.Text;
                else if (dgvList.CurrentRow == null)
                    return;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepSaleInvoiceType = "Rep(Issue)";
                    RptSale RS = new RptSale();
                    RS.MdiParent = MdiParent;
                    RS.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// Fills the next entry number. Index 0 reads the 'RepCust(Issue)' series and any other
        /// index reads 'Replacement (Receive)'. The serial is max(RpiSno)+1 for the current cbType
        /// text, so a highest existing value of 41 gives 42. makeSeries then combines that serial
        /// with the series prefix, suffix and digit count.
        /// </summary>
        void fillSeries()
        {
            try
            {
                string SqlSeries = "";
                string SqlSno = "";
                string SnoStart = "";

                if (cbType.SelectedIndex == 0)
                {
                    SqlSeries = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='RepCust(Issue)' and CompId='" + GeneralClass.CompID + 
                        "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                }
                else
                {
                    SqlSeries = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Replacement (Receive)' and CompId='" + GeneralClass.CompID 
                        + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                }
                DataTable dtSeries = GeneralClass.SelectionQuery(SqlSeries);

                if (cbType.SelectedIndex == 0)
                {
                    // Single quotes in the combo text are doubled so the value stays inside the
                    // SQL string literal.
                    SqlSno = "Select max(RpiSno)+1 as maxid from tRepIssue Where RpiType='" + cbType.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID 
                        + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                }
                else
                {
                    SqlSno = "Select max(RpiSno)+1 as maxid from tRepIssue Where RpiType='" + cbType.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID 
                        + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                }

                DataTable dtSno = GeneralClass.SelectionQuery(SqlSno);
                // With no matching rows, max(RpiSno)+1 is NULL, so the starting number stored in
                // mSeries is used instead.
                if (dtSno.Rows[0][0] is DBNull)
                {
                    if (cbType.SelectedIndex == 0)
                    {
                        SnoStart = "Select starting from mSeries where Type='RepCust(Issue)' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        SnoStart = GeneralClass.FindCode(SnoStart, "mSeries");
                    }
                    else
                    {
                        SnoStart = "Select starting from mSeries where Type='Replacement (Receive)' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        SnoStart = GeneralClass.FindCode(SnoStart, "mSeries");
                    }

                    // Convert.ToInt32 throws FormatException on a non-numeric starting value; the
                    // catch below reports it as a series problem.
                    dtSno.Rows[0][0] = Convert.ToInt32(SnoStart);
                }
                if (dtSno.Rows[0][0] is DBNull)
                {
                    if (dtSno.Rows.Count > 0)
                    {
                        txtRepNo.Text = dtSno.Rows[0][4].ToString();
                        txtSno.Text = dtSno.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // dtSeries.Rows[0] throws IndexOutOfRangeException when no series row exists
                    // for this company and year, and the catch reports that as well.
                    txtRepNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(),
                                                    dtSeries.Rows[0][1].ToString(),
                                                    dtSeries.Rows[0][2].ToString(),
                                                    Convert.ToInt32(dtSno.Rows[0][0]));
                    txtSno.Text = dtSno.Rows[0][0].ToString(); 
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show("Check Series \n" + Ex.Message, "ERROR",  MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Only the store names go into the combo; dtStores keeps StorCode beside each name in the
        /// same row order.
        /// </summary>
        void fillStore()
        {
            SQL = "Select Store, StorCode from mStore Order by Store ";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStoreSelection.Items.Clear();
            for (int k = 0; k < dtStores.Rows.Count; k++)
            {
                cbStoreSelection.Items.Add(dtStores.Rows[k].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// When JointMastersReqrd is the string "False", ledgers are loaded without a CompId
        /// filter; otherwise only the current company's ledgers are loaded. dtLedgers is the table
        /// MODIFY searches for codes.
        /// </summary>
        void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Order By Party";
            else
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party ";
            dtLedgers = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            cbMisc.Items.Clear();
            // When CompType is "WRB", cbOther is neither cleared nor refilled, so it keeps the
            // items it already had.
            if (GeneralClass.CompType != "WRB")
                cbOther.Items.Clear();
            for (int k = 0; k < dtLedgers.Rows.Count; k++)
            {
                cbFreight.Items.Add(dtLedgers.Rows[k].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[k].ItemArray.GetValue(0).ToString());
                if (GeneralClass.CompType != "WRB")
                    cbOther.Items.Add(dtLedgers.Rows[k].ItemArray.GetValue(0).ToString());

            }
        }

        /// <summary>
        /// The display text uses "Product - PackSize", the same format fillReceiveGridCust writes
        /// into DcProduct.
        /// </summary>
        void fillProducts()
        {
            SQL = " Select PrdCode, (Product + ' - ' + PackSize) as Product from mProduct Order by Product ";
            dtProducts = GeneralClass.SelectionQuery(SQL);
            ProductSelect.Items.Clear();
            for (int k = 0; k < dtProducts.Rows.Count; k++)
            {
                ProductSelect.Items.Add(dtProducts.Rows[k][1].ToString());
            }
        }
       
        /// <summary>
        /// Loads one grid row for each receive-detail row of the party that still has RprPQty above
        /// 0. In retail mode it also filters on RetCustCode, an int placed into the SQL unquoted.
        /// Column indexes follow the select list: 0 company, 1 product, 2 pack size, 3 batch, 4
        /// mfg, 5 exp, 6 qty, 8 product code, 9 inward number. The free quantity in column 7 is not
        /// shown.
        /// </summary>
        void fillReceiveGridCust()
        {
            dgv1.Rows.Clear();

            if (RetCustMode)
                CodeParty = GeneralClass.CashSaleLedgerCode;

            if (!RetCustMode)
                SQL = " Select CompanyMkt, Product, PackSize, RprBatch, RprMfg, RprExp, RprQty, RprFree, RprPrdCode, tReplReceiveDetail.RprInwardNo as InwNo, RprInwardDate,  "
                + " RprPQty, tReplReceiveDetail.RprOrderNo as RprOrderNo, RprRemark1, RprRemark2, RprDateOfSale from tReplReceiveDetail join tReplReceive on tReplReceiveDetail.RprInwardNo=tReplReceive.RprInwardNo " 
                + " Join V_ProMas on tReplReceiveDetail.RprPrdCode=V_ProMas.PrdCode"
                + " Where RprPQty > 0 and RprLdgCode='" + Convert.ToString(CodeParty).Replace("'", "''") + "' ";
            else
                SQL = " Select CompanyMkt, Product, PackSize, RprBatch, RprMfg, RprExp, RprQty, RprFree, RprPrdCode, tReplReceiveDetail.RprInwardNo as InwNo, RprInwardDate, "
                + " RprPQty, tReplReceiveDetail.RprOrderNo as RprOrderNo, RprRemark1, RprRemark2, RprDateOfSale from tReplReceiveDetail join tReplReceive on tReplReceiveDetail.RprInwardNo=tReplReceive.RprInwardNo " 
                + " Join V_ProMas on tReplReceiveDetail.RprPrdCode=V_ProMas.PrdCode"
                + " Where RprPQty > 0 and RprLdgCode='" + Convert.ToString(CodeParty).Replace("'", "''") + "' and RprRetCustCode=" + RetCustCode + " ";

            dtRecdForFill = GeneralClass.SelectionQuery(SQL);
            // This is a reference assignment, so dtRepInwDet and dtRecdForFill point to the same
            // DataTable.
            dtRepInwDet = dtRecdForFill;
            for (int i = 0; i < dtRecdForFill.Rows.Count; i++)
            {

                dgv1.Rows.Add();
                // The serial is the row count after Add, so the first row gets "1", the second
                // "2", and so on.
                dgv1.Rows[dgv1.RowCount - 1].Cells["DcSr"].Value = dgv1.RowCount.ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcCompany"].Value = dtRecdForFill.Rows[i][0].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcProduct"].Value = dtRecdForFill.Rows[i][1].ToString() + " - " + dtRecdForFill.Rows[i][2].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcBatch"].Value = dtRecdForFill.Rows[i][3].ToString();

                // Convert.ToDateTime throws InvalidCastException on a DBNull date, which would
                // stop the fill partway through.
                dgv1.Rows[dgv1.RowCount - 1].Cells["DcMfg"].Value = Convert.ToDateTime(dtRecdForFill.Rows[i][4]).ToString("MM/yyyy");

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcExp"].Value = Convert.ToDateTime(dtRecdForFill.Rows[i][5]).ToString("MM/yyyy");

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcQty"].Value = dtRecdForFill.Rows[i][6].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcProdCode"].Value = dtRecdForFill.Rows[i][8].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["BatchSelect"].Value = "";

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcRemarks"].Value = "";

                // DcAgRepNo holds the inward number, which DeleteRep later uses with DcProdCode to
                // find the receive-detail row it restores.
                dgv1.Rows[dgv1.RowCount - 1].Cells["DcAgRepNo"].Value = dtRecdForFill.Rows[i][9].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcRemark1FromRecv"].Value = dtRecdForFill.Rows[i]["RprRemark1"].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcRemark2FromRecv"].Value = dtRecdForFill.Rows[i]["RprRemark2"].ToString();

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcDateOfSaleFromRecv"].Value = Convert.ToDateTime(dtRecdForFill.Rows[i]["RprDateOfSale"]).ToString("dd/MM/yyyy");

                dgv1.Rows[dgv1.RowCount - 1].Cells["DcAdd"].Value = "+";

            }
        }

        /// <summary>
        /// Lists batches of CodePrd in store StorCodeForSelect whose purchase total minus sale
        /// total is above 0, ordered by expiry and then batch. For example, purchases of 10 and
        /// sales of 7 list the batch with 3, while 10 and 10 leave it out. When dtModifyGrid is
        /// loaded, the batches this entry already uses for the product are appended, so they stay
        /// selectable. AddRange does not check for names already listed.
        /// </summary>
        void fillBatch(int RwNo)
        {
            SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger "
            + " join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode "
            + " Where PrdCode= '" + Convert.ToString(CodePrd).Replace("'", "''") + "' and tProductLedger.CompId='" + GeneralClass.CompID + "' "
            + " and tProductLedger.StoreCode='" + Convert.ToString(StorCodeForSelect).Replace("'", "''") + "'"
            + " group by PrdlBatchNo,tProductLedger.StoreCode, "
            + " PrdlMfg,PrdlExp,SaleRate,QtyBox,tProductLedger.CompId"
            + " having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 "
            + " Order by PrdlExp,PrdlBatchNo ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            List<string> BatchNo = (from d in dt.AsEnumerable()
                                    select d["PrdlBatchNo"].ToString()).ToList();
            if (dtModifyGrid != null)
            {
                var usedBatchNos = (from r in dtModifyGrid.AsEnumerable()
                           where r["RepIssPrdCode"].ToString() == CodePrd
                           select r).Select(d => d["RepIssBatchNo"].ToString()).Distinct().ToList();
                BatchNo.AddRange(usedBatchNos);
            }
            // Setting DataSource on this single cell changes the batch choices for row RwNo only.
            DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgv1.Rows[RwNo].Cells["BatchSelect"];
           
                cb.DataSource = BatchNo;
           
        }

        void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                // Writing a space and then clearing the box changes Text twice, so TextChanged
                // fires even though the box stays blank.
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus to the party grid, F2 opens the ledger form, and F7 sets
        /// AllLedgerSelect. Ctrl+N turns on retail customer mode only when CompSubType is
        /// "Electronics"; nothing here sets that mode back to false.
        /// </summary>
        void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger F = new frmLedger();
                F.MdiParent = MdiParent;
                F.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.Control && e.KeyCode == Keys.N)
            {
                if (GeneralClass.CompSubType == "Electronics")
                    RetCustMode = true;
            }
        }

        /// <summary>
        /// Enter confirms the party. In retail mode, columns 1 and 2 of the current party-grid row
        /// fill the details box and column 3 gives RetCustCode; with no current row, CurrentRow is
        /// null and this throws NullReferenceException.
        /// </summary>
        void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            PartyTextChangedReq = true;
            if (e.KeyChar == '\r')
            {
                if (RetCustMode)
                {
                    rtbPartyDetails.Text = "";
                    rtbPartyDetails.Text = dgvPartyDetails.CurrentRow.Cells[1].Value.ToString() + "\n" + dgvPartyDetails.CurrentRow.Cells[2].Value.ToString();
                    RetCustCode = Convert.ToInt32(dgvPartyDetails.CurrentRow.Cells[3].Value);
                }
                txtParty.Text = Pname;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParty.Focus();
                }
                else
                {
                    // The ledger code is found by exact party name, with quotes doubled. In retail
                    // mode fillReceiveGridCust then replaces CodeParty with the cash-sale ledger
                    // code.
                    CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                    fillReceiveGridCust();
                    pnlLedger.Visible = false;
                    dtpRep.Focus();
                }
            }
        }
    }
}
