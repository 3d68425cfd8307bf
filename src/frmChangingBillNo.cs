/*
 * Renames a sale invoice or sale challan number across every table that stores it, and logs the
 * change. Loading sets the type to INVOICE, which lists that type's bills from the database into
 * cbSelectBill and keeps the rows in dtBillDetails. Picking a bill fills the read-only date,
 * total, party and series boxes from the matching row. The UPDATE button (or Ctrl+S) asks for
 * confirmation and authorization on bills more than ten days old, then calls SAVE. SAVE checks
 * that the new number is unused and runs one of the transactional update methods.
 * GeneralClass.CompType "TPT" switches every step to a separate set of tables.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmChangingBillNo : Form, ICommon
    {
        #region local declaration
        /// <summary>
        /// Scratch query text shared by fillBills, fillSubSeries and the update methods; each one
        /// overwrites it before use, so it holds nothing between calls.
        /// </summary>
        private string SQL = string.Empty;
        /// <summary>
        /// Rows from the latest fillBills, in the same order as the cbSelectBill items, so a combo
        /// index is also a row index here.
        /// </summary>
        DataTable dtBillDetails;
        /// <summary>
        /// Transaction of the update that is running; each update method replaces it with a new one
        /// from BeginTransaction and commits or rolls it back before returning.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        #endregion

        #region Constructor
        public frmChangingBillNo()
        {
            InitializeComponent();
        }
        #endregion

        #region public method
        /// <summary>
        /// Form-level shortcuts: a key listed here returns true and so does not reach the focused
        /// control, while every other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    this.RefreshForm();
                    break;
                    
                // Ctrl+S goes through the button handler rather than SAVE, so the age confirmation
                // and authorization check still apply.
                case Keys.Control | Keys.S:
                    this.btnGenSave_Click(btnGenSave, EventArgs.Empty);
                    break;

                case Keys.Control | Keys.M:
                    this.MODIFY();
                    break;

                case Keys.Control | Keys.D:
                    this.DELETE();
                    break;

                case Keys.Control | Keys.X:
                    this.CLOSE();
                    break;

                case Keys.Control | Keys.L:
                    this.LIST();
                    break;

                case Keys.Control | Keys.H:
                    this.SHOW();
                    break;

                case Keys.Control | Keys.P:
                    this.PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Runs one statement on the shared connection outside any transaction and disposes the
        /// command afterwards.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand SqlCom1 = new OleDbCommand(SQL1);
            SqlCom1.Connection = GeneralClass.con;
            SqlCom1.CommandType = CommandType.Text;
            SqlCom1.ExecuteNonQuery();
            SqlCom1.Dispose();
        }

        /// <summary>
        /// Fills a new DataSet from the query and returns its result table; callers read columns by
        /// position, so the column order in each SELECT matters.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand SQLcmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter sda = new OleDbDataAdapter(SQLcmd);
            DataSet ds = new DataSet();
            sda.Fill(ds);
            DataTable dt = new DataTable();
            // Fill stores the first result set in a table named "Table"; this lookup by name finds
            // that table.
            dt = ds.Tables["table"];
            return dt;
        }

        /// <summary>
        /// OLE DB parameters are positional, so values must be passed in the same order as the ?
        /// markers in CommandText; a null value is sent as an empty string.
        /// </summary>
        private void SetParameters(OleDbCommand cmd, params object[] values)
        {
            // Clearing first lets one command object be reused for each statement of a transaction
            // without stale parameters.
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? string.Empty);
        }

        /// <summary>
        /// Resets the input boxes and reloads the bill list for the type now chosen in cbType.
        /// </summary>
        public void RefreshForm()
        {
            cbSelectBill.Text = "";
            txtConvetInBillNo.Text = "";
            // Serial number starts at "1", the same value txtSerialNo_Leave restores when the box
            // is left empty.
            txtSerialNo.Text = "1";
            fillBills();
            // With a single series the series box and label are hidden; otherwise the sub-series
            // list is loaded and the hidden change-series controls are shown.
            if (GeneralClass.MultiSeries == "False")
            {
                lblSeries.Visible = false;
                txtSeries.Visible = false;
            }
            else
            {
                fillSubSeries();
            }
        }

        /// <summary>
        /// Renames the selected bill or challan to the number typed in txtConvetInBillNo. The new
        /// number must be non-empty and must not already exist as an invoice (or, for a challan, challan) number; the serial
        /// number box must also be non-empty. cbType index 0 means INVOICE and index 1 means
        /// CHALLAN, following the order of the items in the designer.
        /// </summary>
        public void SAVE()
        {
            // Any exception from the checks or from DataCheck is shown as a plain message box.
            try
            {
                // Both boxes must hold something other than spaces; a blank serial number or new
                // number stops here with a warning.
                if (txtConvetInBillNo.Text.Trim() != "" && txtSerialNo.Text.Trim() != "" )
                {
                    string check = "";

                    // The duplicate check is chosen by type and company type: non-TPT challans
                    // check tSaleChallan within the current company and year, non-TPT invoices
                    // check tSale, and TPT companies check tptSale for either type; the two
                    // invoice queries have no company or year filter.
                    if (cbType.SelectedIndex == 1 && GeneralClass.CompType != "TPT")
                        check = " Select SchChallanNo from tSaleChallan where SchChallanNo='" + txtConvetInBillNo.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    else if (GeneralClass.CompType != "TPT")
                        check = " Select SalInvoiceNo from tSale where SalInvoiceNo='" + txtConvetInBillNo.Text.Trim().Replace("'", "''") + "' ";
                    else
                        check = " Select SalbInvoiceNo from tptSale where SalbInvoiceNo='" + txtConvetInBillNo.Text.Trim().Replace("'", "''") + "' ";

                    // A true result is treated as the new number already existing, which blocks
                    // the rename.
                    bool res = GeneralClass.DataCheck(check);

                    if (!res)
                    {
                        // cbType index 0 (INVOICE) picks the sale update for the company type;
                        // index 1 (CHALLAN) is handled below.
                        if (cbType.SelectedIndex == 0)
                        {
                            if (GeneralClass.CompType != "TPT")
                                UpdateBillNo();
                            else
                                UpdateBillNoTpt();

                            MessageBox.Show("Bill No. Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        else
                        {
                            // Non-TPT challans are renamed by UpdateChallanNo; for TPT companies a
                            // challan rename only shows a warning and changes nothing.
                            if (GeneralClass.CompType != "TPT")
                            {
                                UpdateChallanNo();
                                MessageBox.Show("Challan No. Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                RefreshForm();
                            }
                            else
                                MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }
                    else
                    {
                        // The rename is refused and no table is touched when the new number is
                        // already present.
                        MessageBox.Show("This Bill No. Already Entered", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
                else
                {
                    MessageBox.Show("Check Entered Bill No.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        /// <summary>
        /// MODIFY, DELETE, LIST, SHOW and PRINT have empty bodies, so their shortcut keys do
        /// nothing on this form.
        /// </summary>
        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        /// <summary>
        /// Ctrl+X reaches this and closes the form.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }
        #endregion

        #region Events
        /// <summary>
        /// Pins the form near the top-left of its parent area.
        /// </summary>
        private void frmChangingBillNo_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            // Setting the index raises cbType_SelectedIndexChanged, which already lists the
            // invoices; it must happen before RefreshForm because fillBills reads this index.
            cbType.SelectedIndex = 0;
            RefreshForm();
        }

        /// <summary>
        /// Loads the Sale sub-series names for the current company and financial year, sorted by
        /// name, into the change-series combo and makes it visible.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dt = SelectionQuery(SQL);
            // The old items are removed first so repeated refreshes do not add the names twice.
            cbBillSeries.Items.Clear();
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                cbBillSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
            lblBillSeries.Visible = true;
            cbBillSeries.Visible = true;
        }

        /// <summary>
        /// Picks one of four queries: invoice or challan, TPT or not. Each returns number, grand
        /// total, date and party in columns 0 to 3; only non-TPT queries add series as column 4,
        /// which cbSelectBill_SelectedIndexChanged depends on.
        /// </summary>
        private void fillBills()
        {
            if (cbType.SelectedIndex == 0)
            {
                // Non-TPT invoices with SalSaleType 'CANCEL' are left out of the list.
                if (GeneralClass.CompType != "TPT")
                    SQL = " Select SalInvoiceNo, SalGrandTotal, SalInvoiceDate, Party, SalSeries from tSale " +
                        " Join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                        " Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                        " and  SalSaleType!='CANCEL' Order By SalInvoiceNo Desc ";
                else
                    SQL = " Select SalbInvoiceNo, SalbGrandTotal, SalbInvoiceDate, Party from tptSale " +
                            " Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode " +
                            " Where tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'  " +
                            " Order By SalbInvoiceNo Desc ";

            }
            else
            {
                // Non-TPT challans are listed only while their SchInvoiceNo is empty.
                if (GeneralClass.CompType != "TPT")
                    SQL = " Select SchChallanNo, SchGrandTotal, SchChallanDate, Party, SchSeries from tSaleChallan " +
                        " Join mLedger on tSaleChallan.SchLdgCode=mLedger.LdgCode " +
                        " Where tSaleChallan.CompId='" + GeneralClass.CompID + "' and tSaleChallan.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                        " and SchInvoiceNo='' order by SchChallanNo desc ";
                else
                    SQL = " Select tSchChallanNo, tSchGrandTotal, tSchChallanDate, Party from tptDocChallan " +
                        " Join mLedger on tptDocChallan.tSchLdgCode=mLedger.LdgCode " +
                        " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                        " order by tSchChallanNo desc ";

            }
               
            // The table is kept in dtBillDetails so a later selection can read the other columns
            // of the chosen row.
            dtBillDetails = SelectionQuery(SQL);
            cbSelectBill.Items.Clear();
            // Only column 0, the number, goes into the combo, so a combo index points to the same
            // row in dtBillDetails.
            for (int i = 0; i < dtBillDetails.Rows.Count; i++)
            {
                cbSelectBill.Items.Add(dtBillDetails.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Renames a non-TPT invoice in one transaction: tax and excise tables, party ledger,
        /// product ledger, sale header, details, other charges, credit note adjustments, then a
        /// history row. Every statement matches on the old number plus CompId and FnYrCode, so a
        /// failure in any step rolls back all earlier steps.
        /// </summary>
        private void UpdateBillNo()
        {
            try
            {
                OlTrSave = null;
                // Each statement below is bound to this transaction through cmd.Transaction, which
                // the shared connection needs while it has a transaction open.
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                SQL = " Update tTaxSale set SalTaxInvoiceNo=? " +
                        " where SalTaxInvoiceNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                // Parameter order matches the markers: new number, old number, company, financial
                // year.
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tExcSale set SalExcInvoiceNo=? " +
                        " where SalExcInvoiceNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Both PLInvoiceNo and PLTranNo receive the new number; rows are matched on
                // both, so every row of this bill is renamed, and a purchase or return that
                // names the old number only as its invoice number is left alone.
                SQL = " Update tPartyLedger set PLInvoiceNo=? , PLTranNo=?  " +
                        " where PLInvoiceNo=? and PLTranNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Product ledger rows are matched on transaction number alone within the company
                // and year.
                SQL = " Update tProductLedger set PrdlTranNo=? " +
                        " where PrdlTranNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The header is the only table that also takes the serial number; with multiple
                // series it also stores the series chosen in cbBillSeries.
                if (GeneralClass.MultiSeries == "False")
                {
                    SQL = " Update tSale set SalInvoiceNo=?, SalSno=? " +
                            " where SalInvoiceNo=? and  CompId=? " +
                            " and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtSerialNo.Text, cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Update tSale set SalInvoiceNo=?, SalSno=?, " +
                        " SalSeries=?  Where SalInvoiceNo=? " +
                        " and CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    // cbBillSeries was preset to the bill's current series when the bill was
                    // picked, so the series stays the same unless the user chooses another.
                    SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtSerialNo.Text, cbBillSeries.Text, cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                SQL = " Update tSaleDetail set SalInvoiceNo=? " +
                        " where SalInvoiceNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tSaleOtherCharges Set SalInvoiceNo=? " +
                        " Where SalInvoiceNo=?  and CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tSaleCrNotesAdjust Set SalInvoiceNo=? " +
                        " Where SalInvoiceNo=?  and CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The history row takes ten positional values: company, year, old number, new
                // number, bill date, series, serial, grand total, user code and the current
                // timestamp, with dates written as yyyy-MM-dd text.
                SQL = " Insert Into tBillChangeHistory Values (?,?,?,  " +
                    " ?,?,?,?, " +
                    " ?,?, ?) ";
                cmd.CommandText = SQL;
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbSelectBill.Text, txtConvetInBillNo.Text,
                    dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), txtSeries.Text, txtSerialNo.Text, txtGrandTotal.Text,
                    GeneralClass.UserCode, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();

                // The commit is reached only after every statement above has run without an
                // exception.
                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                // The error is shown and the whole rename is undone; the exception does not reach
                // SAVE.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// TPT version of the invoice rename: sale header with serial number, bill details, then
        /// party ledger and bill adjustment rows, then history, all in one transaction.
        /// </summary>
        private void UpdateBillNoTpt()
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

            
                SQL = " Update tptSale Set SalbInvoiceNo=?, SalbSno=?  " +
                        " Where SalbInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtSerialNo.Text, cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tptSaleBdetail set SalbInvoiceNo=? " +
                        " Where SalbInvoiceNo=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Ledger and adjustment rows are matched on the old invoice number plus
                // transaction type "Sale", and both their invoice and transaction number columns
                // take the new number.
                string reff = "Sale";
                SQL = " Update tPartyLedger set PLInvoiceNo=? , PLTranNo=?  " +
                        " Where PLInvoiceNo=? and PLTranType=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), reff, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tParLedgBillAdjust set PLaInvoiceNo=? , PLaTranNo=?  " +
                        " Where PLaInvoiceNo=? and PLaTranType=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), reff, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert Into tBillChangeHistory Values (?,?,?,  " +
                    " ?,?,?,?,  " +
                    " ?,?, ?) ";

                cmd.CommandText = SQL;
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbSelectBill.Text, txtConvetInBillNo.Text,
                    dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), txtSeries.Text, txtSerialNo.Text, txtGrandTotal.Text,
                    GeneralClass.UserCode, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();

                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }
        /// <summary>
        /// Renames a non-TPT challan: tax and excise challan tables, product ledger, challan header
        /// with serial number, challan details, then history, in one transaction rolled back on any
        /// error.
        /// </summary>
        private void UpdateChallanNo()
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                SQL = " Update tTaxSaleCh set SchTaxChallanNo=? " +
                        " where SchTaxChallanNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tExcSaleCh set SchExcChallanNo=? " +
                        " where SchExcChallanNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tProductLedger set PrdlTranNo=? " +
                        " where PrdlTranNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Only the challan header takes the serial number; every other table gets just the
                // new challan number.
                SQL = " Update tSaleChallan set SchChallanNo=?, SchSno=?  " +
                        " Where SchChallanNo=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtSerialNo.Text, cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tSaleChallanDetail set SchChallanNo=? " +
                        " Where SchChallanNo=? and  CompId=? " +
                        " and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Same ten-value history row as the invoice rename, so invoice and challan changes
                // share one log table.
                SQL = " Insert Into tBillChangeHistory Values (?,?,?,  " +
                    " ?,?,?,?, " +
                    " ?,?, ?) ";
                cmd.CommandText = SQL;
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbSelectBill.Text, txtConvetInBillNo.Text,
                    dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), txtSeries.Text, txtSerialNo.Text, txtGrandTotal.Text,
                    GeneralClass.UserCode, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();

                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// TPT challan rename: document challan header and details, booking dockets for the
        /// Logistics sub-type, then ledger rows of type "Freight (Purchase)" and history, in one
        /// transaction.
        /// </summary>
        private void UpdateChallanNoTpt()
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;


                SQL = " Update tptDocChallan Set tSchChallanNo=?, tSchSno=?  " +
                        " Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtSerialNo.Text, cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tptDocChallanDetails set tSchChallanNo=? " +
                        " Where tSchChallanNo=? and  CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Only when CompSubType is "Logistics", dockets holding the old challan number get
                // the new one and DocChallan is set to 1.
                if (GeneralClass.CompSubType == "Logistics")
                {

                    SQL = " Update tptBookingDocket Set DocChallan=1, DocChallanNo=?  " +
                        " Where DocChallanNo=? and  CompId=? and FnYrCode=? ";
                    cmd.CommandText = SQL;
                    SetParameters(cmd, txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // Ledger and bill adjustment rows are matched on old number plus this transaction
                // type, so rows of other types with the same number are left alone.
                string reff = "Freight (Purchase)";
                SQL = " Update tPartyLedger set PLInvoiceNo=? , PLTranNo=?  " +
                        " Where PLInvoiceNo=? and PLTranType=? and CompId=?  and FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), reff, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Update tParLedgBillAdjust set PLaInvoiceNo=? , PLaTranNo=?  " +
                        " Where PLaInvoiceNo=? and PLaTranType=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL;
                SetParameters(cmd, txtConvetInBillNo.Text.Trim(), txtConvetInBillNo.Text.Trim(), cbSelectBill.Text.Trim(), reff, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                SQL = " Insert Into tBillChangeHistory Values (?,?,?,  " +
                    " ?,?,?,?,  " +
                    " ?,?, ?) ";
                cmd.CommandText = SQL;
                SetParameters(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, cbSelectBill.Text, txtConvetInBillNo.Text,
                    dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), txtSeries.Text, txtSerialNo.Text, txtGrandTotal.Text,
                    GeneralClass.UserCode, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.ExecuteNonQuery();

                OlTrSave.Commit();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            }
        }
        #endregion

        /// <summary>
        /// Guards SAVE by bill age: bills dated within the last ten days are saved at once, older
        /// ones need a Yes and, for non-admin users, the save right on this form.
        /// </summary>
        private void btnGenSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Example: a bill dated 11 days ago gives date + 10 days = yesterday, which is
                // earlier than now, so the confirmation appears; a bill dated 5 days ago goes
                // straight to SAVE.
                if (DateTime.Now > dtpInvoiceDate.Value.AddDays(10))
                {
                    // Button2 makes No the default, so pressing Enter cancels; answering No leaves
                    // everything unchanged.
                    DialogResult res = MessageBox.Show("You are going to Change Bill No. of more than 10 days Older Bill , \n if you are sure select Yes ??? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The user name is trimmed and upper-cased before comparing, so any casing
                        // of "admin" skips the rights check.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Exactly one rights row must match this form's Name; Single throws
                            // when there are none or several, and that error is shown like a
                            // refusal.
                            DataRow authRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            // A false OpSave raises an exception, which the catch below shows as
                            // an error, so SAVE is not called.
                            if (Convert.ToBoolean(authRow["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        
                        SAVE();
                    }
                }
                else
                {
                    SAVE();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Typed characters other than digits and control keys such as Backspace are discarded,
        /// keeping the box numeric as its label asks.
        /// </summary>
        private void txtSerialNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
            // Enter moves focus to the UPDATE button instead of saving.
            if (e.KeyChar == '\r')
                btnGenSave.Focus();
        }

        /// <summary>
        /// Enter moves on to the serial number box, in the order the form expects them to be
        /// filled.
        /// </summary>
        private void txtConvetInBillNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtSerialNo.Focus();
        }

        /// <summary>
        /// An emptied box goes back to "1", so SAVE's non-empty check normally passes for the
        /// serial number.
        /// </summary>
        private void txtSerialNo_Leave(object sender, EventArgs e)
        {
            if (txtSerialNo.Text.Trim() == "")
                txtSerialNo.Text = "1";
        }

        /// <summary>
        /// Fills the read-only boxes from the dtBillDetails row at the selected index; a failed
        /// read, for example a date that cannot be converted, is shown as a warning.
        /// </summary>
        private void cbSelectBill_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Columns are read by position: 2 is the date, 1 the grand total, 3 the party,
                // matching every fillBills query.
                dtpInvoiceDate.Value = Convert.ToDateTime(dtBillDetails.Rows[cbSelectBill.SelectedIndex][2]);
                txtGrandTotal.Text = dtBillDetails.Rows[cbSelectBill.SelectedIndex][1].ToString();
                txtParty.Text = dtBillDetails.Rows[cbSelectBill.SelectedIndex][3].ToString();
                // Only non-TPT queries return a series in column 4; TPT companies get an empty
                // series box.
                if (GeneralClass.CompType != "TPT")
                {
                    txtSeries.Text = dtBillDetails.Rows[cbSelectBill.SelectedIndex][4].ToString();
                    cbBillSeries.Text = dtBillDetails.Rows[cbSelectBill.SelectedIndex][4].ToString();
                }
                else
                    txtSeries.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads the bill list whenever the type changes; -1 means nothing is selected and is
        /// skipped.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex >= 0)
                fillBills();
        }
    }
}
