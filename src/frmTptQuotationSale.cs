/*
 * Lets a user enter, change, delete and print transport quotations for a party: a header (party,
 * quote number and date, reference number and date), a grid of route lines, and terms and day
 * counts. The party and station boxes each drive a lookup grid that a prefix LIKE query refills on
 * every keystroke. The highlighted row there goes into shared fields (Pname, FromStnCode,
 * ToStnCode and so on), and Enter copies them into the text box. Finished lines go into dgv1 with
 * hidden code columns. SAVE, MODIFY and DELETE write tptQuoteSale and tptQuoteSaleDetail inside
 * one OleDb transaction on GeneralClass.con. StatusCheck chooses between new mode, set by
 * FormReset, and edit mode, set by QuotationBillOpen when a quote is opened from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;
using System.IO;
using System.Net.Mail;
using System.Net;

namespace DRATAVIO
{
    public partial class frmTptQuotationSale : Form, ICommon
    {
        /// <summary>
        /// Stays null unless something assigns it; the designer's Dispose only disposes it when it
        /// is non-null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Set by dgv1_CellDoubleClick so that RowAddModify overwrites the row at rowno instead of
        /// appending a new one. RowAddModify clears it after each add or modify, and FormReset
        /// clears it too.
        /// </summary>
        bool flagRowInModifyMode = false;  //indicates Edit Mode In Datagrid
        /// <summary>
        /// Used as the index of the grid row picked for editing: dgv1_CellDoubleClick writes it and
        /// RowModify reads it.
        /// </summary>
        int rowno = 0;                              //indicates No.of rows in Datagrid
        int rowcount = 0;                        //indicates current row number
        /// <summary>
        /// Pname and Pplace hold the last party row highlighted in dgvPartyDetails. CodeParty is
        /// the ledger code looked up from mLedger by exact party name, and it is saved as the
        /// quotation's party.
        /// </summary>
        string Pname = "", Pplace = "", CodeParty = "";
        /// <summary>
        /// False means a new quotation, where only SAVE proceeds; true means a loaded one, where
        /// only MODIFY and DELETE proceed. QuotationBillOpen sets it to true and FormReset sets it
        /// back to false.
        /// </summary>
        bool StatusCheck = false;        // Defines Row Mofification / New Record saving

        /// <summary>
        /// One query string reused by every method here. Each method assigns it before use, so
        /// calling one method from another (Validation calls fillSeries) simply overwrites it.
        /// </summary>
        string SQL = string.Empty;

        /// <summary>
        /// Control fields created and laid out by InitializeComponent, declared in this part of the
        /// class.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBillingOn;
        private System.Windows.Forms.DataGridView dgvFromStation;
        private System.Windows.Forms.DataGridView dgvToStation;
        private System.Windows.Forms.TextBox txtToStation;
        private System.Windows.Forms.TextBox txtFromStation;
        private System.Windows.Forms.Label lblFromStation;
        private System.Windows.Forms.Label lblToStation;

        /// <summary>
        /// Name and code of the station last highlighted in each lookup grid. RowAdd and RowModify
        /// copy the codes into hidden columns 9 and 10, and those columns are what gets saved.
        /// </summary>
        string FromStnName = "", FromStnCode = "";
        string ToStnName = "", ToStnCode = "";
        /// <summary>
        /// Holds the vehicle type code for the line being built. RowAddModify sets it from
        /// dtVehTypes for "Fix" billing and clears it otherwise.
        /// </summary>
        string VehTypeCode = "";

        /// <summary>
        /// Shared with SaveQuotationAndDetails, which enlists its own command in it. The
        /// transaction must therefore be begun on GeneralClass.con before that method is called.
        /// </summary>
        System.Data.OleDb.OleDbTransaction OlTrSave = null;

        /// <summary>
        /// Cache of mVehicleType rows loaded by fillVehicleTypes. RowAddModify uses it to turn a
        /// vehicle type name into its code.
        /// </summary>
        DataTable dtVehTypes = null;
        /// <summary>
        /// Blocks a second Enter in the print panel from starting another output while one is under
        /// way. PRINT and FormReset clear it, as do a completed preview, print, PDF export or email
        /// attempt.
        /// </summary>
        bool EnterKeyPressedForPrint = false;

        /// <summary>
        /// InitializeComponent assigns new instances to these two fields, replacing the objects
        /// made here. The "Print" option hands this document to the dialog so the chosen printer
        /// can be read back.
        /// </summary>
        PrintDocument printDocument1 = new PrintDocument();  //for printing
        PrintDialog printDialog1 = new PrintDialog(); //for prompting while printing

        /// <summary>
        /// Header and grid controls, also created and laid out by InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtParty;
        private System.Windows.Forms.TextBox txtPlace;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.RichTextBox rtbPartyDetails;
        private System.Windows.Forms.Label lblSONo;
        private System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.Label lblPartyAddress;
        private System.Windows.Forms.Label lblSODate;
        private System.Windows.Forms.Label lblPODate;
        private System.Windows.Forms.DateTimePicker dtpRef;
        private System.Windows.Forms.Label lblPONo;
        private System.Windows.Forms.DateTimePicker dtpQuote;
        private System.Windows.Forms.TextBox txtQuoteNo;
        private System.Windows.Forms.TextBox txtRefNo;
        private System.Windows.Forms.DataGridView dgv1;

        /// <summary>
        /// Builds all controls; the data loads in the Load handler.
        /// </summary>
        public frmTptQuotationSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enlarges the popup panel and the lookup grids at run time, since the designer keeps them
        /// tiny. It then resets the form into new-quotation mode.
        /// </summary>
        private void frmTptQuotationSale_Load(object sender, EventArgs e)
        {
            // Fixed position inside the MDI parent.
            this.Top = 3; this.Left = 65;

            // The party grid is 347 high starting at y=3, so it ends at 350. The address, mobile
            // and TIN labels start at y=351, just below it, inside the 428-high panel.
            pnlLedger.Width = 891; pnlLedger.Height = 428;
            dgvPartyDetails.Width = 883; dgvPartyDetails.Height = 347;
            //Set Party Selection Grid
            dgvFromStation.Width = 350; dgvFromStation.Height = 200;
            // Both station grids are 350 wide, which is enough for the 201 + 150 column widths set
            // when they are filled.
            dgvToStation.Width = 350; dgvToStation.Height = 200;

            //Ready For Operation
            FormReset();
        }

        /// <summary>
        /// Form-wide shortcuts, checked before the focused control sees the key. Returning true
        /// consumes the key, so End here jumps to Terms-1 from any control and never reaches a text
        /// box as caret movement.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.End: txtTerms1.Focus(); return true;
                // F5 asks before clearing when lines exist.
                case Keys.F5: RefreshForm(); return true;
                case Keys.Control | Keys.S: SAVE(); return true;
                case Keys.Control | Keys.M: MODIFY(); return true;
                case Keys.Control | Keys.D: DELETE(); return true;
                case Keys.Control | Keys.X: CLOSE(); return true;
                case Keys.Control | Keys.L: LIST(); return true;
                case Keys.Control | Keys.H: SHOW(); return true;
                case Keys.Control | Keys.P: PRINT(); return true;
                // Ctrl+R removes the grid's current line after confirmation.
                case Keys.Control | Keys.R: DelRow(); return true;
                // Alt+L returns to the party box.
                case Keys.Alt | Keys.L: txtParty.Focus(); return true;

                // Every other key goes through normal processing.
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        #region --- Editing Rows in Datagridview ---

        /// <summary>
        /// Removes the current line from dgv1 only; nothing is written to the database until SAVE
        /// or MODIFY.
        /// </summary>
        private void DelRow()
        {
            DialogResult answer;
            try
            {
                // Any exception from the removal, such as when no row is current, is dropped by
                // the empty catch below.
                answer = MessageBox.Show("Are you sure to Delete Selected Row ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    // Serial text in column 0 of the remaining rows is left as it is.
                    dgv1.Rows.Remove(dgv1.CurrentRow);
                }
            }
            catch (Exception) { }
        }
        #endregion

        /// <summary>
        /// dgv1 always carries the empty last row the code treats as a placeholder, so RowCount
        /// above 1 means at least one real line exists and a confirmation is needed.
        /// </summary>
        public void RefreshForm()
        {
            if (dgv1.RowCount > 1)
            {
                DialogResult answer = MessageBox.Show("Are You Sure To Refresh ?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes) FormReset();
            }
            else FormReset();
        }

        /// <summary>
        /// Returns the form to new-quotation mode. It clears the flags, popups, grid, line editors
        /// and terms, reloads the vehicle types and fetches the next quotation number. The date
        /// pickers are left as they are.
        /// </summary>
        private void FormReset()
        {
            EnterKeyPressedForPrint = false;
            StatusCheck = false; flagRowInModifyMode = false;
            dgvList.Visible = false;
            panelPrint.Visible = false;

            // Clearing the grid leaves only the placeholder row.
            dgv1.Rows.Clear();

            // Setting a station box to "" raises its TextChanged handler, which can show the
            // lookup grid. That is why each grid is hidden right after its box is cleared.
            txtFromStation.Text = "";
            dgvFromStation.Visible = false;
            txtToStation.Text = "";
            dgvToStation.Visible = false;
            txtRefNo.Text = "";
            // The billing type default comes from the program settings in GeneralClass.
            cbBillingOn.Text = GeneralClass.TptDefaultBillingOn;
            txtRate.Text = "0";
            txtTransistDay.Text = "0";
            txtRemarks1.Text = "";
            txtRemarks2.Text = "";

            txtTerms1.Text = ""; txtTerms2.Text = "";
            txtTerms3.Text = "";
            // Numeric boxes start at "0", matching what txt_Leave puts back when they are left
            // empty.
            txtValidityTerms.Text = "0"; txtPayDays.Text = "0";

            // Reloads dtVehTypes and the combo, so a vehicle type added elsewhere appears here.
            fillVehicleTypes();

            // Numbering runs after the controls are cleared, so the new number is the last thing
            // written to the header.
            fillSeries();
            // Clearing txtParty raises txtParty_TextChanged, whose empty-prefix search can make
            // pnlLedger visible. The panel is therefore hidden after the text is cleared, not
            // before.
            txtParty.Focus(); txtParty.Text = ""; rtbPartyDetails.Text = ""; pnlLedger.Visible = false;
        }

        /// <summary>
        /// Builds the next quotation number from the 'Quote Sale' series for the current company.
        /// The next serial is the highest saved QtsSno plus one, or the series' Starting value when
        /// there are none yet. GeneralClass.makeSeries then formats that serial with the series'
        /// prefix, suffix and digit count. For example, a highest QtsSno of 41 gives serial 42. The
        /// counter spans every financial year of the company, because the max query has no year
        /// filter.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                // dtInfo holds the series settings; dtSno holds the one-row max+1 result.
                DataTable dtInfo = new DataTable();
                DataTable dtSno = new DataTable();

                // Columns are read by position later: 0 Prefix, 1 Suffix, 2 Digit.
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Quote Sale' and CompId='" + GeneralClass.CompID + "' ";
                dtInfo = GeneralClass.SelectionQuery(SQL);

                // An aggregate over no rows still returns one row, with NULL, which the DBNull
                // check below handles.
                SQL = " Select Max(QtsSno)+1 as maxid from tptQuoteSale Where CompId='" + GeneralClass.CompID + "' ";
                dtSno = GeneralClass.SelectionQuery(SQL);

                // No quotation saved yet for this company, so the series' starting number is used
                // as is.
                if (dtSno.Rows[0][0] is DBNull)
                {
                    string starting = GeneralClass.FindCode("Select starting from mSeries where Type='Quote Sale' and CompId='" + GeneralClass.CompID + "' ", "mSeries");
                    // Convert.ToInt32 throws when the starting value is not a number. The catch
                    // then reports that the series is not created.
                    dtSno.Rows[0][0] = Convert.ToInt32(starting);
                }

                // A missing series row makes dtInfo.Rows[0] throw, which ends in the same "Series
                // Not Created" message.
                txtQuoteNo.Text = GeneralClass.makeSeries(dtInfo.Rows[0][0].ToString(), dtInfo.Rows[0][1].ToString(), dtInfo.Rows[0][2].ToString(), Convert.ToInt32(dtSno.Rows[0][0]));
                // The raw serial is kept in the hidden txtSno and saved as QtsSno, apart from the
                // formatted number.
                txtSno.Text = (dtSno.Rows[0][0].ToString());
            }
            catch (Exception) { MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Throws on the first rule broken, and the caller's catch shows the message. SAVE, MODIFY
        /// and DELETE all call it, so even a delete needs a date inside the financial year and at
        /// least one line in the grid.
        /// </summary>
        private void Validation()
        {
            // The bounds come from GeneralClass.FinYrSt and FinyrEnd; a date equal to either bound
            // passes.
            if (dtpQuote.Value < GeneralClass.FinYrSt || dtpQuote.Value > GeneralClass.FinyrEnd) throw new Exception("Quotation Date is Out of Financial Year ! Can't Save !!");
            // With only the placeholder row, cell 0 of row 0 is null, so this message shows before
            // the row-count check is reached.
            if (dgv1.Rows[0].Cells[0].Value == null) throw new Exception("No Items Entered");
            if (dgv1.Rows.Count == 1) throw new Exception("Please Add Atleast One Items");

            // Check For Duplicate No. --
            if (!StatusCheck)
            {
                // In new mode the number is read again just before saving, so a quotation saved
                // elsewhere since the form was reset moves this one on to the next serial.
                fillSeries();
                SQL = " Select FgtNo from tPrnFinishTransfer Where FgtNo='" + txtQuoteNo.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  ";
                bool result = GeneralClass.DataCheck(SQL);
                if (result == true) throw new Exception("This Transfer No. Already Saved Please Refresh Than Re-Enter");
            }
        }

        /// <summary>
        /// Saves a new quotation. The steps run in a fixed order: confirm, validate, check the
        /// user's rights, and then master plus details in one transaction. It only proceeds when
        /// StatusCheck is false; a loaded quotation must go through MODIFY.
        /// </summary>
        public void SAVE()
        {
            try
            {
                DialogResult result = MessageBox.Show("Are you sure to Save Quotation ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Validation throws straight to the outer catch, so nothing has been written
                    // yet when a rule fails.
                    Validation();

                    //Check Authority
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    {
                        // Users other than ADMIN need exactly one rights row whose FormName equals
                        // this form's Name. Single throws when there is none or more than one, and
                        // that too ends in the warning box.
                        DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                        if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                    }

                    if (!StatusCheck)
                    {
                        // A fresh transaction per save; SaveQuotationAndDetails picks it up
                        // through the shared field.
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            // saving Transaction
                            SaveQuotationAndDetails();

                            // Commit comes before FormReset, so the reset's fillSeries already
                            // sees this serial and offers the next one.
                            OlTrSave.Commit();
                            MessageBox.Show("Quotation Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            FormReset();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            // Rolling back drops the master insert too if any detail insert
                            // failed, so a half-saved quotation is not left behind.
                            OlTrSave.Rollback();
                        }
                    }
                    else throw new Exception("Running in Modify Mode");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Inserts the master row and then one detail row per grid line, using the open OlTrSave.
        /// Both inserts have no column list, so the values must follow each table's column order.
        /// Dates, company, year and user are written into the SQL text, while user-typed values go
        /// in as ? parameters.
        /// </summary>
        private void SaveQuotationAndDetails()
        {
            #region --- Save Master Details ---
            // A command of its own, enlisted in the caller's transaction so it commits or rolls
            // back with it.
            OleDbCommand odcmd = new OleDbCommand();
            odcmd.Connection = GeneralClass.con; odcmd.Transaction = OlTrSave;

            // The nine ? placeholders are filled in the order the parameters are added below. The
            // two '' and DateTime.Now literals at the end fill the last audit columns.
            SQL = " Insert Into tptQuoteSale Values (? ,?, '" + dtpQuote.Value.ToString("yyyy-MM-dd") + "',  "
                + " ?,'" + dtpRef.Value.ToString("yyyy-MM-dd") + "',?, ?,?, "
                + "  ?, ?, ?,  "
                + " '" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "',  '" + GeneralClass.UserCode + "', '" + DateTime.Now.ToString("yyyy-MM-dd") + "',"
                + " '','" + DateTime.Now.ToString("yyyy-MM-dd") + "') ";

            // OleDb binds parameters by position, so the @ names below are only labels and the
            // order of the AddWithValue calls is what counts.
            odcmd.CommandText = SQL;
            // All values are passed as strings, including serial and day counts, leaving any
            // conversion to the provider.
            odcmd.Parameters.AddWithValue("@QtsSno", txtSno.Text);
            odcmd.Parameters.AddWithValue("@QtsQuoteNo", txtQuoteNo.Text);
            odcmd.Parameters.AddWithValue("@QtsQuoteRefNo", txtRefNo.Text);
            odcmd.Parameters.AddWithValue("@QtsLdgCode", CodeParty);
            odcmd.Parameters.AddWithValue("@QtsTerms1", txtTerms1.Text);
            odcmd.Parameters.AddWithValue("@QtsTerms2", txtTerms2.Text);
            odcmd.Parameters.AddWithValue("@QtsTerms3", txtTerms3.Text);
            odcmd.Parameters.AddWithValue("@QtsValidityDays", txtValidityTerms.Text);
            odcmd.Parameters.AddWithValue("@QtsPaymentDays", txtPayDays.Text);
            // The master row goes in first; any failure here or in the loop throws to the caller,
            // which rolls back.
            odcmd.ExecuteNonQuery();

            // Save Details ---
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // The loop stops at RowCount - 1 to skip the placeholder row. The detail serial is
                // the line's position i + 1, not the text in column 0, so for example the third
                // line is saved with serial 3.
                SQL = " Insert Into tptQuoteSaleDetail Values (?," + (i + 1) + ", ?, "
                    + "  ?, ? , ?, "
                    + " ?,   ?, ? , "
                    + "  ?,'" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "')";

                odcmd.CommandText = SQL;
                // The same command is reused, so the master's nine parameters, and then the
                // previous line's, must be cleared before the next line's are added.
                odcmd.Parameters.Clear();
                odcmd.Parameters.AddWithValue("@QtsQuoteNo", txtQuoteNo.Text);
                // Cells written by RowAdd, RowModify or fillQuotationAndDetail are all strings.
                // The hidden code columns, not the visible station names, are what is stored.
                odcmd.Parameters.AddWithValue("@QtsFrmStnCode", dgv1.Rows[i].Cells["DcFromStnCode"].Value.ToString());
                odcmd.Parameters.AddWithValue("@QtsToStnCode", dgv1.Rows[i].Cells["DcToStnCode"].Value.ToString());
                // DcType holds the billing text (Weight, Size or Fix), saved as QtsBillingOn.
                odcmd.Parameters.AddWithValue("@QtsBillingOn", dgv1.Rows[i].Cells["DcType"].Value.ToString());
                // Empty for Weight and Size lines, since RowAddModify sets a code only for Fix.
                odcmd.Parameters.AddWithValue("@QtsVehTypeCode", dgv1.Rows[i].Cells["DcVehTypeCode"].Value.ToString());
                odcmd.Parameters.AddWithValue("@QtsRate", dgv1.Rows[i].Cells["DcRate"].Value.ToString());
                odcmd.Parameters.AddWithValue("@QtsTransitDays", dgv1.Rows[i].Cells["DcTransitDays"].Value.ToString());
                odcmd.Parameters.AddWithValue("@QtsRemark1", dgv1.Rows[i].Cells["DcRemarks1"].Value.ToString());
                odcmd.Parameters.AddWithValue("@QtsRemark2", dgv1.Rows[i].Cells["DcRemarks2"].Value.ToString());
                odcmd.ExecuteNonQuery();
            }
            #endregion
        }

        /// <summary>
        /// Updates a loaded quotation by deleting its master and detail rows and inserting the grid
        /// again, all in one transaction. The number and serial loaded by QuotationBillOpen are
        /// reused, so the quotation keeps its identity.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure to Update Quotation ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // Same rules as for saving; the duplicate-number part of Validation is skipped
                    // because StatusCheck is true here.
                    Validation();
                    //Check Authority
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    {
                        // Same single-row rights lookup as SAVE, but checking the OpModify flag.
                        DataRow rights = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                        if (Convert.ToBoolean(rights["OpModify"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                    }

                    if (StatusCheck)  // Modify Row
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand odcmd = new OleDbCommand();
                            odcmd.Connection = GeneralClass.con; odcmd.Transaction = OlTrSave;

                            #region --- Update/Modify Master ---
                            // Both deletes are limited to the current company and financial year.
                            SQL = " Delete from tptQuoteSale Where QtsQuoteNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            odcmd.CommandText = SQL;
                            // The parameter is added once and stays on the command, so the detail
                            // delete below, which also has one ?, reuses it.
                            odcmd.Parameters.AddWithValue("@QtsQuoteNo", txtQuoteNo.Text);
                            odcmd.ExecuteNonQuery();
                            SQL = " Delete from tptQuoteSaleDetail Where QtsQuoteNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            odcmd.CommandText = SQL;
                            odcmd.ExecuteNonQuery();
                            #endregion

                            // Reinserts from the grid; any error rolls back both deletes, so the
                            // old rows survive a failed update.
                            SaveQuotationAndDetails();
                            OlTrSave.Commit();

                            MessageBox.Show("Quotation Updated Successfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // After the update the form goes back to new-quotation mode.
                            FormReset();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message); OlTrSave.Rollback();
                        }
                    }
                    else throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Removes a loaded quotation's master and detail rows in one transaction. Validation still
        /// runs, so the grid must hold lines and the date must lie in the financial year.
        /// </summary>
        public void DELETE()
        {
            try
            {
                DialogResult dr = MessageBox.Show("Are you sure to Delete Quotation ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    Validation();
                    //Check Authority
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    {
                        DataRow rights = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                        // Same rights lookup, checking the OpDelete flag.
                        if (Convert.ToBoolean(rights["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                    }

                    if (StatusCheck)  // Modify Row
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand odcmd = new OleDbCommand();
                            odcmd.Connection = GeneralClass.con; odcmd.Transaction = OlTrSave;

                            #region --- Delete Master ---
                            SQL = " Delete from tptQuoteSale Where QtsQuoteNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            odcmd.CommandText = SQL;
                            // As in MODIFY, the single parameter serves both delete statements.
                            odcmd.Parameters.AddWithValue("@QtsQuoteNo", txtQuoteNo.Text);
                            odcmd.ExecuteNonQuery();
                            SQL = " Delete from tptQuoteSaleDetail Where QtsQuoteNo=? and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            odcmd.CommandText = SQL;
                            odcmd.ExecuteNonQuery();
                            #endregion

                            // Both deletes commit together or, through the catch, roll back
                            // together.
                            OlTrSave.Commit();
                            MessageBox.Show("Quotation Deleted Successfully ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            FormReset();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message); OlTrSave.Rollback();
                        }
                    }
                    else throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// Closes the form, asking first only when the grid holds real lines beyond the
        /// placeholder.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult Ans = MessageBox.Show("Are you sure to Close ? ", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Ans == DialogResult.Yes) this.Close();
            }
            else this.Close();
        }

        /// <summary>
        /// Turns dgvList into a full-form overlay listing the current company's quotations for the
        /// current year, in descending quote-number order. Columns are formatted by position, so
        /// the order of the SELECT list matters: number, date, reference, party.
        /// </summary>
        private void fillGrid()
        {
            dgvList.Visible = true;
            // Top 0 with 983 x 559 covers almost the whole 988 x 561 client area.
            dgvList.Top = 0;
            dgvList.Width = 983;
            dgvList.Height = 559;
            // The inner join to mLedger leaves out quotations whose party code has no ledger row.
            SQL = " Select QtsQuoteNo, QtsQuoteDate, QtsQuoteRefNo, Party from tptQuoteSale Join mLedger on tptQuoteSale.QtsLdgCode=mLedger.LdgCode "
                + "  Where tptQuoteSale.CompId='" + GeneralClass.CompID + "' and tptQuoteSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By QtsQuoteNo Desc ";

            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);

            // Binding replaces any earlier list; double-clicking a row opens it through
            // dgvList_CellDoubleClick.
            dgvList.DataSource = dt;

            dgvList.Columns[0].HeaderText = "Quote No.";
            dgvList.Columns[0].Width = 175;
            dgvList.Columns[1].HeaderText = "Quote Date";
            dgvList.Columns[1].Width = 150;
            dgvList.Columns[2].HeaderText = "Ref No.";
            dgvList.Columns[2].Width = 175;
            dgvList.Columns[3].HeaderText = "Party";
            // 175 + 150 + 175 + 483 = 983, the list's width.
            dgvList.Columns[3].Width = 483;

            dgvList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Ctrl+L shows the list; selecting from it is done by double-click.
        /// </summary>
        public void LIST()
        {
            fillGrid();
        }

        public void SHOW() { }

        /// <summary>
        /// Chooses which quotation to output and stores it in GeneralClass.repvar for the report
        /// code. It is the number on the form when the list is hidden, or the list's current row
        /// when the list is shown. With the list shown but no row current, it does nothing.
        /// </summary>
        public void PRINT()
        {
            // Cleared so the first Enter in the print panel is accepted.
            EnterKeyPressedForPrint = false;

            if (dgvList.Visible == false) GeneralClass.repvar = txtQuoteNo.Text;
            else if (dgvList.CurrentRow == null) return;
            else GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

            // The setting is compared as the text "False". In that case the preview report opens
            // at once, and otherwise the panel offering preview, print, PDF and email is shown.
            if (GeneralClass.AskPrintDetailReqrd == "False")
            {
                // Prompt Print Preview Report
                GeneralClass.RepVoucName = "TptQuote";
                // RptTransport reads RepVoucName and repvar from GeneralClass to pick the report
                // and the quotation.
                Form child = new RptTransport();
                child.MdiParent = this.MdiParent;
                child.Show();
            }
            else
            {
                panelPrint.Visible = true;
                // Starts on "Preview"; the choice is acted on when Enter is pressed in
                // cbPrintFormat_KeyPress.
                cbPrintFormat.SelectedIndex = 0;
                cbPrintFormat.Focus();
            }
        }

        /// <summary>
        /// Assigning the same text raises no TextChanged, so an empty box is set to a space and
        /// back. This forces the search to run and lists parties as soon as the box gets focus.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "") { txtParty.Text = " "; txtParty.Text = ""; }
        }

        /// <summary>
        /// Down moves into the party list. F2 opens the ledger form as a separate MDI child, and F7
        /// widens later searches to all ledgers.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) // To Focus Ledger list
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2) // Add New Ledger Acc
            {
                Form child = new frmLedger();
                child.MdiParent = this.MdiParent;
                child.Show();
            }
            else if (e.KeyData == Keys.F7) // All Ledger Account Selection
            {
                // F7 only sets the flag; the wider list appears on the next keystroke, when
                // txtParty_TextChanged runs again.
                AllLedgerSelect = true;
            }
        }

        /// <summary>
        /// Static, so the choice is shared by every open instance of this form and is not reset by
        /// FormReset.
        /// </summary>
        static bool AllLedgerSelect = false;

        /// <summary>
        /// Enter in the box accepts the party last highlighted in the list (Pname, Pplace), not the
        /// typed text. It then looks up the ledger code by exact name and moves on to the quote
        /// date.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // If no list row was highlighted since the form opened, Pname is still "" and the
                // box is emptied.
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;

                // FindCode matches on the exact party name, so two ledgers with the same name
                // resolve to whichever row it returns.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                pnlLedger.Visible = false;
                dtpQuote.Focus();
            } 
        }

        /// <summary>
        /// Runs on every exit from the box, so a party name typed in full also sets CodeParty
        /// without using the list.
        /// </summary>
        private void txtParty_Leave(object sender, EventArgs e)
        {
            CodeParty = GeneralClass.FindCode(
                  "Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
        }

        /// <summary>
        /// Refills the party list on each keystroke with ledgers whose name starts with the typed
        /// text. There are four variants: by default only SUNDRY DEBTORS, every ledger after F7,
        /// and each with or without a company filter depending on JointMastersReqrd. Every
        /// exception is swallowed by the empty catch.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Beware of Query it is tricky
                if (AllLedgerSelect==false)
                {
                    // Balance is (sum of PLsTotal + sum of PLDebit) minus (sum of PLpTotal + sum
                    // of PLCredit). For example, 500 + 100 - (200 + 50) = 350 shows as "350 Dr",
                    // -120 shows as "120 Cr", and 0 shows as "0 Cr" because only values above zero
                    // get Dr.
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, "
                            + " PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 "
                            + " THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'"
                            + " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger "
                            + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode"
                            + " Where Party IN(select Party from V_ParMas where GroupName='SUNDRY DEBTORS') and  Party Like '" + txtParty.Text.Replace("'", "''") + "%' "
                            + " Group by Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, "
                          + " PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 "
                          + " THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'"
                          + " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger "
                          + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode"
                          + " Where Party IN(select Party from V_ParMas where GroupName='SUNDRY DEBTORS') and  V_ParMas.CompId='" + GeneralClass.CompID + "' and "
                          + "  party like '" + txtParty.Text.Replace("'", "''") + "%'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                }
                else
                {
                    // Same balance logic without the debtor-group filter, used once F7 has been
                    // pressed.
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, "
                          + " PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 "
                          + " THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'"
                          + " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger "
                          + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + txtParty.Text.Replace("'", "''") + "%' "
                          + " Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, "
                          + " PlLdgCode, Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 "
                          + " THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'"
                          + " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger "
                          + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + GeneralClass.CompID + "' and "
                          + "  Party like '" + txtParty.Text.Replace("'", "''") + "%'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order by Party ";
                }

                // The inner join with tPartyLedger means a ledger with no ledger entries is never
                // listed.
                DataTable dt = new DataTable(); dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {
                    // A blank row is added at the end because pressing Enter in the grid moves the
                    // current row down one before KeyPress runs. The Enter handler therefore reads
                    // the row above, and the blank row gives the last real party a row to move
                    // onto.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    // The panel appears only when something matched; with no match the address
                    // preview is cleared too.
                    pnlLedger.Visible = true; dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }

                // Column layout by position: 0 Party, 1 Place, 2 District, 3 Balance, 4 PlLdgCode,
                // 5 Address, 6 Mobile, 7 Tin, 8 the Dr/Cr text. If the grid was never bound,
                // indexing Columns throws and the empty catch hides it.
                dgvPartyDetails.Columns[0].Width = 440; dgvPartyDetails.Columns[1].Width = 121;
                dgvPartyDetails.Columns[3].Visible = false; dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false; dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                // Column 8 is the unnamed CASE column, so it gets its header here; the numeric
                // Balance column 3 stays hidden.
                dgvPartyDetails.Columns[8].HeaderText = "Balance"; dgvPartyDetails.Columns[8].Width = 121;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception) { }
        }
 
        /// <summary>
        /// Escape returns to the party box and closes the panel. F2 adds a ledger, F4 opens the
        /// ledger statement for the current row's party, and F7 widens the search.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus(); pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2) // Add New Ledger Acc
            {
                Form child = new frmLedger();
                child.MdiParent = this.MdiParent;
                child.Show();
            }
            else if (e.KeyData == Keys.F4) // view Party Ledger
            {
                // This count includes the blank row added after the matches.
                if (dgvPartyDetails.Rows.Count >= 1)
                {
                    Form child = new frmPartyLedger();
                    child.MdiParent = this.MdiParent;
                    // The statement runs from the start of the financial year up to today.
                    DateTime start = GeneralClass.FinYrSt;
                    // Building the date from year, month and day text gives today at midnight,
                    // with the time of day dropped.
                    string todayText = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                    DateTime today = Convert.ToDateTime(todayText);
                    // The child is shown first, then filled through fillGridPartyDetail with the
                    // party name from column 0.
                    child.Show();
                    ((frmPartyLedger)child).fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), start, today);
                }
            }
            else if (e.KeyData == Keys.F7) // All Ledger Account Selection
            {
                AllLedgerSelect = true;
            }
        }

        /// <summary>
        /// Enter in the list picks a party. Because the grid has already moved down one row, the
        /// chosen row is at CurrentRow.Index - 1. Pname is read again from that row here, since
        /// RowEnter on the row below has just overwritten it.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // For example, highlighting the second party (index 1) and pressing Enter leaves
                // CurrentRow at index 2, so i = 1.
                int i = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[i].Cells[1].Value.ToString();
                txtParty.Text = Pname; pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                // Same exact-name lookup as in txtParty_KeyPress, then focus moves on to the quote
                // date.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                dtpQuote.Focus();
            }
        }

        /// <summary>
        /// Tracks the highlighted party and shows its details. The rich text box gets the address,
        /// then "place ,district", then the mobile number, each on its own line. The panel labels
        /// get address, mobile and TIN from hidden columns 5 to 7.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // On the blank last row these cells are DBNull, and ToString gives "", so Pname
                // becomes empty there.
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                //Show Details
                rtbPartyDetails.Text = ""; rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        /// <summary>
        /// Same empty-text trick as txtParty_Enter, so the station list appears on entry; the other
        /// popups are hidden so they do not overlap it.
        /// </summary>
        private void txtFromStation_Enter(object sender, EventArgs e)
        {
            if (txtFromStation.Text.Trim() == "")
            {
                txtFromStation.Text = " "; txtFromStation.Text = "";
                dgvToStation.Visible = false;
                pnlLedger.Visible = false;
            }
        }

        /// <summary>
        /// Down moves into the station list; F2 opens the district master as a separate MDI child.
        /// </summary>
        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) // To Focus Station list
                dgvFromStation.Focus();
            else if (e.KeyData == Keys.F2) // Add
            {
                Form child = new frmDistt();
                child.MdiParent = this.MdiParent;
                child.Show();
            }
        }

        /// <summary>
        /// Enter accepts the station last highlighted in the list. If none was highlighted, the box
        /// is emptied and a warning keeps focus here.
        /// </summary>
        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The box is overwritten with FromStnName, so typed text that was never picked
                // from the list is not kept.
                txtFromStation.Text = FromStnName;
                if (txtFromStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromStation.Focus();
                }
                else
                {
                    dgvFromStation.Visible = false;
                    txtToStation.Focus();
                }
            } 
        }

        /// <summary>
        /// Lists districts whose name starts with the typed text, with their state. The hidden
        /// column 2 carries DstCode, which the grid handlers copy into FromStnCode.
        /// </summary>
        private void txtFromStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict "
                    + " Join mState on mDistrict.SttCode=mState.SttCode "
                    + " Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";

                DataTable dt = new DataTable();
                dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // Blank trailing row, for the same reason as in the party list: Enter moves
                    // down one row before KeyPress reads the row above.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = dt;

                    dgvFromStation.Columns[0].Width = 201; dgvFromStation.Columns[1].Width = 150;
                    dgvFromStation.Columns[2].Visible = false;
                }
                else dgvFromStation.Visible = false;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Escape returns focus to the text box and leaves the list visible.
        /// </summary>
        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtFromStation.Focus();
            }
        }

        /// <summary>
        /// Enter takes the row above the current one, since the grid has already moved down. Any
        /// exception, such as no current row, is swallowed.
        /// </summary>
        private void dgvFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    int i = dgvFromStation.CurrentRow.Index - 1;
                    FromStnName = dgvFromStation.Rows[i].Cells[0].Value.ToString();
                    FromStnCode = dgvFromStation.Rows[i].Cells[2].Value.ToString();
                    txtFromStation.Text = FromStnName; lblToStation.Focus();
                    dgvFromStation.Visible = false;
                    txtToStation.Focus();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps FromStnName and FromStnCode on whatever row is highlighted, so Enter in the text
        /// box can use them.
        /// </summary>
        private void dgvFromStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                FromStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                FromStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// Same as the From box, hiding the other station list and the party panel.
        /// </summary>
        private void txtToStation_Enter(object sender, EventArgs e)
        {
            if (txtToStation.Text.Trim() == "")
            {
                txtToStation.Text = " "; txtToStation.Text = "";
                dgvFromStation.Visible = false;
                pnlLedger.Visible = false;
            }
        }

        /// <summary>
        /// Up goes back to the From station, in addition to the same Down and F2 keys.
        /// </summary>
        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) // To Focus Station list
                dgvToStation.Focus();
            else if (e.KeyData == Keys.F2) // Add
            {
                Form child = new frmDistt();
                child.MdiParent = this.MdiParent;
                child.Show();
            }
            else if (e.KeyData == Keys.Up)
                txtFromStation.Focus();
        }

        /// <summary>
        /// Enter accepts the highlighted destination and moves on to the billing type.
        /// </summary>
        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtToStation.Text = ToStnName;
                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation.Focus();
                }
                else
                {
                    dgvToStation.Visible = false;
                    cbBillingOn.Focus();
                }
            }
        }

        /// <summary>
        /// Same district prefix search as for the From station, feeding the destination list.
        /// </summary>
        private void txtToStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict "
                    + " Join mState on mDistrict.SttCode=mState.SttCode "
                    + " Where District like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";

                DataTable dt = new DataTable(); dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    dgvToStation.Visible = true;
                    dgvToStation.DataSource = dt;

                    dgvToStation.Columns[0].Width = 201; dgvToStation.Columns[1].Width = 150;
                    dgvToStation.Columns[2].Visible = false;
                }
                else dgvToStation.Visible = false;
            }
            catch (Exception) { }
        }

        private void dgvToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtToStation.Focus();
        }

        /// <summary>
        /// Same "row above current" rule as the From list, filling ToStnName and ToStnCode.
        /// </summary>
        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    int i = dgvToStation.CurrentRow.Index - 1;
                    ToStnName = dgvToStation.Rows[i].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[i].Cells[2].Value.ToString();
                    txtToStation.Text = ToStnName;
                    dgvToStation.Visible = false;
                    cbBillingOn.Focus();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Tracks the highlighted destination for Enter in txtToStation.
        /// </summary>
        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// Enter moves through the header in order: quote date, reference number, reference date,
        /// then the From station.
        /// </summary>
        private void dtpQuote_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRefNo.Focus();
        }

        private void txtRefNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) dtpRef.Focus();
        }

        /// <summary>
        /// From the reference date the focus goes into line entry.
        /// </summary>
        private void dtpRef_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtFromStation.Focus();
        }

        /// <summary>
        /// Each new line starts with an empty vehicle type.
        /// </summary>
        private void cbBillingOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbVehicleType.Text = "";
                cbVehicleType.Focus();
            }
        }

        /// <summary>
        /// Line entry continues with vehicle, rate, transit days, Remarks1, Remarks2; Enter in
        /// Remarks2 commits the line.
        /// </summary>
        private void cbVehicleType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRate.Focus();
        }

        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtTransistDay.Focus();
        }

        private void txtTransistDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRemarks1.Focus();
        }

        private void txtRemarks1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtRemarks2.Focus();
        }

        private void txtRemarks2_KeyDown(object sender, KeyEventArgs e)
        {
            // Adds a new line, or updates the one picked by double-click.
            if (e.KeyData == Keys.Return) { RowAddModify(); }
        }

        /// <summary>
        /// Terms entry in order: Terms-1, Terms-2, Terms-3, validity days, payment days.
        /// </summary>
        private void txtTerms1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtTerms2.Focus();
        }

        private void txtTerms2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtTerms3.Focus();
        }

        private void txtTerms3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtValidityTerms.Focus();
        }

        private void txtValidityTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtPayDays.Focus();
        }

        /// <summary>
        /// Enter in the last field saves a new quotation or updates a loaded one, depending on
        /// StatusCheck.
        /// </summary>
        private void txtPayDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (StatusCheck == false) SAVE();
                else MODIFY();
            }
        }

        /// <summary>
        /// Key filter shared by the rate, transit days, validity and payment boxes. It lets through
        /// control keys, digits and one decimal point, and at most two digits after the point when
        /// the caret is past it.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // allow control characters like backspace
            if (!char.IsControl(e.KeyChar)
                // allow digits
                 && !char.IsDigit(e.KeyChar)
                // allow '.' once
                 && e.KeyChar != '.')
                e.Handled = true;

            // allow '.' ( once only ) 
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;


            // subtext[1] is the part after the point when one exists.
            string text = (sender as TextBox).Text;
            string[] subtext = text.Split('.');
            int selectionpoint = (sender as TextBox).SelectionStart;

            // allow 2 numbers after '.' only
            if (!char.IsControl(e.KeyChar)
                 && text.IndexOf('.') < selectionpoint
                 && subtext.Length > 1
                 && subtext[1].Length == 2)
            {
                // For example, with "12.34" and the caret at the end, the point sits at index 2,
                // which is less than 5, and the decimals are already 2 long, so typing 5 is
                // blocked. With the caret at 0, a digit is allowed and gives "912.34".
                e.Handled = true;
            }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox objTextBox = sender as TextBox;

            objTextBox.Name = (sender as TextBox).Name;
            objTextBox.Text = (sender as TextBox).Text;

            // An empty numeric box becomes "0", so the Convert.ToSingle call in RowAddModify and
            // the saved values always get a number.
            if (objTextBox.Text.Trim() == "") objTextBox.Text = "0";
        }

        /// <summary>
        /// Static, so it is shared across instances. RowAddModify sets it just before RowAdd reads
        /// it.
        /// </summary>
        static int rno = 0;
        /// <summary>
        /// Checks the line editors and then appends or overwrites a grid line. It clears the
        /// per-line fields, keeping the From station so several destinations can follow from one
        /// origin. Errors, including non-numeric rate text and an unknown vehicle type under Fix
        /// billing, are shown as messages.
        /// </summary>
        private void RowAddModify()
        {
            // rno is the index of the placeholder row, which is where Rows.Add puts the new row.
            // For example, two lines plus the placeholder give Count 3, so rno is 2 and the new
            // line is numbered 3.
            rno = dgv1.Rows.Count - 1;
            try
            {
                // Convert.ToSingle throws on text that is not a number, and the catch below
                // reports it.
                if (txtFromStation.Text != "" && txtToStation.Text != "" && Convert.ToSingle(txtRate.Text) >= 0)
                {
                    // Index 2 is "Fix" in the billing list (Weight, Size, Fix). Only Fix looks up
                    // a vehicle code, by exact type name, and First throws when the name is not in
                    // dtVehTypes, for example when it is blank.
                    if (cbBillingOn.SelectedIndex == 2)
                        VehTypeCode = dtVehTypes.AsEnumerable().Where(r => r["VehicleType"].ToString() == cbVehicleType.Text).Select(d => d["VehTypeCode"].ToString()).First();
                    else
                        VehTypeCode = "";

                    // The flag set by double-click decides between appending and overwriting row
                    // rowno.
                    if (flagRowInModifyMode == false) RowAdd();
                    else RowModify();

                    txtRate.Text = "0";
                    txtTransistDay.Text = "0";
                    txtRemarks1.Text = "";
                    txtRemarks2.Text = "";
                    // Clearing the destination raises its TextChanged handler, which may show the
                    // station list again for the next line.
                    txtToStation.Text = "";
                    txtToStation.Focus();
                    flagRowInModifyMode = false;

                }
                else
                    MessageBox.Show("Check From / Destination / Rate", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Row Add/Modify \n\n " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Columns are written by position in the designer's order: Sr, From, Destination, Type,
        /// Vehicle, Rate, Transit Days, Remarks1, Remarks2, then the hidden From code, To code and
        /// vehicle type code.
        /// </summary>
        private void RowAdd()
        {
            // Rows.Add inserts the new row before the placeholder, so it lands at index rno.
            dgv1.Rows.Add();
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells[1].Value = txtFromStation.Text;
            dgv1.Rows[rno].Cells[2].Value = txtToStation.Text;
            dgv1.Rows[rno].Cells[3].Value = cbBillingOn.Text;
            dgv1.Rows[rno].Cells[4].Value = cbVehicleType.Text;
            dgv1.Rows[rno].Cells[5].Value = txtRate.Text;
            dgv1.Rows[rno].Cells[6].Value = txtTransistDay.Text;
            dgv1.Rows[rno].Cells[7].Value = txtRemarks1.Text;
            dgv1.Rows[rno].Cells[8].Value = txtRemarks2.Text;
            dgv1.Rows[rno].Cells[9].Value = FromStnCode;
            dgv1.Rows[rno].Cells[10].Value = ToStnCode;
            dgv1.Rows[rno].Cells[11].Value = VehTypeCode;
        }
        /// <summary>
        /// Overwrites columns 1 to 11 of the row picked by double-click, keeping its serial in
        /// column 0.
        /// </summary>
        private void RowModify()
        {
            dgv1.Rows[rowno].Cells[1].Value = txtFromStation.Text;
            dgv1.Rows[rowno].Cells[2].Value = txtToStation.Text;
            dgv1.Rows[rowno].Cells[3].Value = cbBillingOn.Text;
            dgv1.Rows[rowno].Cells[4].Value = cbVehicleType.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtRate.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtTransistDay.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtRemarks1.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtRemarks2.Text;
            dgv1.Rows[rowno].Cells[9].Value = FromStnCode;
            dgv1.Rows[rowno].Cells[10].Value = ToStnCode;
            dgv1.Rows[rowno].Cells[11].Value = VehTypeCode;
        }

        /// <summary>
        /// Loads a grid line back into the editors for changing and sets the modify flag. The check
        /// on column 1 skips the placeholder row and any row without a From station.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgv1.Rows[e.RowIndex].Cells[1].Value != null && dgv1.Rows[e.RowIndex].Cells[1].Value.ToString().Trim() != "")
            {
                // Setting a station box raises its search and shows the list, so each list is
                // hidden right after.
                txtFromStation.Text = dgv1.Rows[e.RowIndex].Cells[1].Value.ToString();
                dgvFromStation.Visible = false;
                txtToStation.Text = dgv1.Rows[e.RowIndex].Cells[2].Value.ToString();
                dgvToStation.Visible = false;

                // Billing is set before the vehicle type. Selecting Weight or Size raises
                // cbBillingOn_SelectedIndexChanged, which blanks the vehicle box and would
                // otherwise wipe the value set next.
                cbBillingOn.Text = dgv1.Rows[e.RowIndex].Cells[3].Value.ToString();
                cbVehicleType.Text = dgv1.Rows[e.RowIndex].Cells[4].Value.ToString();
                txtRate.Text = dgv1.Rows[e.RowIndex].Cells[5].Value.ToString();
                txtTransistDay.Text = dgv1.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtRemarks1.Text = dgv1.Rows[e.RowIndex].Cells[7].Value.ToString();
                txtRemarks2.Text = dgv1.Rows[e.RowIndex].Cells[8].Value.ToString();

                // The hidden codes are restored too, so an unchanged station keeps its code when
                // the line is saved again.
                FromStnCode = dgv1.Rows[e.RowIndex].Cells[9].Value.ToString();
                ToStnCode = dgv1.Rows[e.RowIndex].Cells[10].Value.ToString();
                VehTypeCode = dgv1.Rows[e.RowIndex].Cells[11].Value.ToString();

                // To Modify the Selected Rows
                flagRowInModifyMode = true;
                // Double-clicking makes the clicked row current, so this is the row RowModify will
                // overwrite.
                rowno = dgv1.CurrentRow.Index;
                txtFromStation.Focus();
            }
        }

        /// <summary>
        /// Weight and Size lines carry no vehicle type, so choosing either clears the vehicle box.
        /// </summary>
        private void cbBillingOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbBillingOn.SelectedIndex == 0 || cbBillingOn.SelectedIndex == 1)
            {
                cbVehicleType.Text = "";
            }
        }

        /// <summary>
        /// Loads vehicle types into dtVehTypes and the combo, with a blank first item meaning no
        /// vehicle. When JointMastersReqrd is not "False", only the current company's types are
        /// loaded.
        /// </summary>
        private void fillVehicleTypes()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select VehTypeCode, VehicleType from mVehicleType Order By VehicleType ";
            else
                SQL = " Select VehTypeCode, VehicleType from mVehicleType Where CompId='" + GeneralClass.CompID + "' Order By VehicleType ";

            // dtVehTypes is what RowAddModify searches by name, so the combo and the table must be
            // reloaded together.
            dtVehTypes = GeneralClass.SelectionQuery(SQL);
            cbVehicleType.Items.Clear();
            cbVehicleType.Items.Add("");
            for (int i = 0; i < dtVehTypes.Rows.Count; i++)
            {
                cbVehicleType.Items.Add(dtVehTypes.Rows[i]["VehicleType"].ToString());
            }
        }

        /// <summary>
        /// When the user leaves the vehicle box with a type name not found in mVehicleType, this
        /// offers to add it. The new code is "VTYP" followed by the numeric last six characters of
        /// the highest code plus one, or 100001 when the table is empty. For example, "VTYP100007"
        /// yields "VTYP100008".
        /// </summary>
        private void cbVehicleType_Leave(object sender, EventArgs e)
        {
            VehTypeCode = "";
            if (cbVehicleType.Text.Trim() != "")
            {
                // The existence check is not limited to the current company.
                string query = " Select VehicleType from mVehicleType Where VehicleType='" + cbVehicleType.Text.Trim().Replace("'", "''") + "' ";
                bool result = GeneralClass.DataCheck(query);
                if (result == false)
                {
                    DialogResult Ans = MessageBox.Show("Are you sure to Add this Vehicle Type ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Ans == DialogResult.Yes)
                    {
                        #region --- Fetting Code No. ---
                        try
                        {
                            double i = 1;
                            // The highest code is taken across every company's vehicle types.
                            string codeQuery = "Select right(max(VehTypeCode),6) from mVehicleType";
                            OleDbCommand cmd = new OleDbCommand(codeQuery, GeneralClass.con);
                            cmd.CommandType = CommandType.Text;
                            OleDbDataReader dr = cmd.ExecuteReader();
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    if (dr.IsDBNull(0))
                                    {
                                        i = 100001;
                                    }
                                    else
                                    {
                                        // Parsed as a double, which for six-digit numbers prints
                                        // back as plain digits.
                                        i = Convert.ToDouble(dr.GetValue(0).ToString());
                                        i++;
                                    }
                                }
                            }
                            // The reader is closed before the insert below uses the same
                            // connection.
                            dr.Close();
                            // If the code query failed, the catch shows the error and VehTypeCode
                            // stays "" from the start of the method.
                            VehTypeCode = "VTYP" + i.ToString();
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message); }
                        #endregion

                        // Saving Code 

                        SQL = " Insert into mVehicleType values ('" + GeneralClass.CompID + "','" + VehTypeCode + "','" + cbVehicleType.Text.Trim().Replace("'", "''") + "', "
                            + "  '" + GeneralClass.UserCode + "', '" + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "','','1900-01-01' ) ";
                        // Values are written in table column order: company, code, type name,
                        // user, timestamp, then an empty value and a fixed 1900-01-01 date.
                        GeneralClass.InsUpDeleCall(SQL);

                        MessageBox.Show("Vehicle Type Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Reloading makes the new type available to RowAddModify's lookup for Fix
                        // billing.
                        fillVehicleTypes();
                    }
                    else if (Ans == DialogResult.No) cbVehicleType.Focus();
                }
            }
        }

        /// <summary>
        /// Column 0 of the list is the quotation number.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            QuotationBillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Opens a saved quotation for changing or deleting. StatusCheck is set to true first,
        /// which switches SAVE off and MODIFY and DELETE on. dt.Rows[0] throws if the number is
        /// not found in the current company and year.
        /// </summary>
        private void QuotationBillOpen(string BlNo)
        {
            StatusCheck = true;
            // Clears the lines before loading, so the loaded quotation's lines start at index 0.
            dgv1.Rows.Clear();

            txtQuoteNo.Text = BlNo;

            SQL = " Select QtsSno, QtsQuoteNo, QtsQuoteDate, QtsQuoteRefNo, QtsQuoteRefDate, Party, QtsLdgCode, QtsTerms1, QtsTerms2,  "
                + " QtsTerms3, QtsValidityDays, QtsPaymentDays from tptQuoteSale Join mLedger on tptQuoteSale.QtsLdgCode=mLedger.LdgCode  "
                + " Where tptQuoteSale.CompId='" + GeneralClass.CompID + "' and tptQuoteSale.FnYrCode='" + GeneralClass.FnYrCode + "' and QtsQuoteNo='" + BlNo.Replace("'", "''") + "' ";

            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);

            // Fields are read by column name from the single matching master row.
            txtSno.Text = dt.Rows[0]["QtsSno"].ToString();
            txtQuoteNo.Text = dt.Rows[0]["QtsQuoteNo"].ToString();
            // Both date pickers take the stored dates, which Validation then checks against the
            // financial year.
            dtpQuote.Value = Convert.ToDateTime(dt.Rows[0]["QtsQuoteDate"]);
            txtRefNo.Text = dt.Rows[0]["QtsQuoteRefNo"].ToString();
            dtpRef.Value = Convert.ToDateTime(dt.Rows[0]["QtsQuoteRefDate"]);
            // Setting the party text raises its search and shows the panel, so it is hidden
            // straight after.
            txtParty.Text = dt.Rows[0]["Party"].ToString(); pnlLedger.Visible = false;
            // The stored ledger code is used directly, with no name lookup.
            CodeParty = dt.Rows[0]["QtsLdgCode"].ToString();

            txtTerms1.Text = dt.Rows[0]["QtsTerms1"].ToString();
            txtTerms2.Text = dt.Rows[0]["QtsTerms2"].ToString();
            txtTerms3.Text = dt.Rows[0]["QtsTerms3"].ToString();
            txtValidityTerms.Text = dt.Rows[0]["QtsValidityDays"].ToString();
            txtPayDays.Text = dt.Rows[0]["QtsPaymentDays"].ToString();

            // Loads the lines, then hides the list so the opened quotation is visible.
            fillQuotationAndDetail(BlNo);
            dgvList.Visible = false;
        }

        /// <summary>
        /// Rebuilds the grid lines from tptQuoteSaleDetail in serial order. It joins mDistrict
        /// twice to turn both station codes into names, and left joins mVehicleType so lines
        /// without a vehicle code still load.
        /// </summary>
        private void fillQuotationAndDetail(string BlNo)
        {
            // Columns are read by position and match the grid's order. Column 0, the stored
            // serial, is not copied; the grid serial is renumbered 1, 2, 3 and so on.
            SQL = " Select QtsSerial, mDistrictFrom.District as FromStn, mDistrictTo.District as ToStn, QtsBillingOn, VehicleType, QtsRate, "
            + " QtsTransitDays, QtsRemark1, QtsRemark2, QtsFrmStnCode, QtsToStnCode, QtsVehTypeCode from tptQuoteSaleDetail "
            + " Join mDistrict as mDistrictFrom on tptQuoteSaleDetail.QtsFrmStnCode=mDistrictFrom.DstCode "
            + " Join mDistrict as mDistrictTo on tptQuoteSaleDetail.QtsToStnCode=mDistrictTo.DstCode "
            + " Left Join mVehicleType on tptQuoteSaleDetail.QtsVehTypeCode=mVehicleType.VehTypeCode "
            + " Where QtsQuoteNo='" + BlNo.Replace("'", "''") + "' and tptQuoteSaleDetail.CompId='" + GeneralClass.CompID + "' "
            + " and tptQuoteSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By QtsSerial ";

            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each new row is inserted before the placeholder, so row i is the one just added.
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2].ToString();
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3].ToString();
                // With no vehicle code the left join yields NULL, and ToString gives "".
                dgv1.Rows[i].Cells[4].Value = dt.Rows[i][4].ToString();
                dgv1.Rows[i].Cells[5].Value = dt.Rows[i][5].ToString();
                dgv1.Rows[i].Cells[6].Value = dt.Rows[i][6].ToString();
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7].ToString();
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8].ToString();
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9].ToString();
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10].ToString();
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11].ToString();
            }
        }

        /// <summary>
        /// Hides the print panel without producing anything.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        /// <summary>
        /// Carries out the print panel choice on Enter. It rebuilds the database logon details and
        /// the quotation number every time, but acts only while EnterKeyPressedForPrint is false.
        /// Print, PDF and email each load QuotationSaleTpt.rpt from the program folder, apply the
        /// logon to every report table and filter the view on the quotation number.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.Database tdb;
            CrystalDecisions.CrystalReports.Engine.Tables MyDatabaseTablesForPrinting;

            // The report's own stored connection is replaced by the program's server, database and
            // login from GeneralClass.
            ConnectionInfo crdb = new ConnectionInfo();
            crdb.ServerName = GeneralClass.ServerNameReport;
            crdb.DatabaseName = GeneralClass.DataBaseName;
            crdb.UserID = GeneralClass.DataBaseUser;
            crdb.Password = GeneralClass.DataBasePassword;

            // Same choice of quotation as PRINT: the form's number, or the list's current row when
            // the list is shown.
            if (dgvList.Visible == false) GeneralClass.repvar = txtQuoteNo.Text;
            else GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

            if (e.KeyChar == '\r' && EnterKeyPressedForPrint == false) // Normal APPLICATION
            {
                // Set before any dialog opens, so further Enter presses in the combo are ignored
                // until a branch clears the flag.
                EnterKeyPressedForPrint = true;
                switch (cbPrintFormat.Text)
                {
                    // Same preview path as PRINT takes when the panel is not used.
                    case "Preview":
                        GeneralClass.RepVoucName = "TptQuote";
                        Form child = new RptTransport();
                        child.MdiParent = this.MdiParent;
                        child.Show();
                        EnterKeyPressedForPrint = false;
                        break;
                    case "Print":
                        printDialog1.Document = printDocument1;
                        // The dialog only chooses the printer; its name is passed to the report
                        // below.
                        DialogResult result = printDialog1.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            string printerName = printDocument1.PrinterSettings.PrinterName;
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(Application.StartupPath + "\\QuotationSaleTpt.rpt");
                            tdb = cryRpt.Database;
                            MyDatabaseTablesForPrinting = tdb.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table myTableForPrinting in MyDatabaseTablesForPrinting)
                            {
                                // Every table in the report gets the same connection, or the
                                // report could not log on to the database.
                                TableLogOnInfo myTableLogonInfoForPrinting = myTableForPrinting.LogOnInfo;
                                myTableLogonInfoForPrinting.ConnectionInfo = crdb;
                                myTableForPrinting.ApplyLogOnInfo(myTableLogonInfoForPrinting);
                            }
                            // The selection formula limits the report to the quotation in repvar.
                            cryRpt.RecordSelectionFormula = "{V_TptQuoteSale.QtsQuoteNo}='" + GeneralClass.repvar + "'";
                            cryRpt.PrintOptions.PrinterName = printerName;
                            // One collated copy; page numbers 0 and 0 print all pages.
                            cryRpt.PrintToPrinter(1, true, 0, 0);
                            cryRpt.Dispose(); //Dispose off the Object
                            EnterKeyPressedForPrint = false;
                        }
                        break;
                    case "Create Pdf":
                        SaveFileDialog dlg = new SaveFileDialog();
                        // The save dialog offers only .pdf files.
                        dlg.Filter = "PDF Files (*.pdf), | *.pdf";
                        dlg.RestoreDirectory = true;
                        DialogResult result1 = dlg.ShowDialog();
                        if (result1 == DialogResult.OK)
                        {
                            ReportDocument cryRpt = new ReportDocument();
                            cryRpt.Load(Application.StartupPath + "\\QuotationSaleTpt.rpt");
                            tdb = cryRpt.Database;
                            MyDatabaseTablesForPrinting = tdb.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table myTableForPrinting in MyDatabaseTablesForPrinting)
                            {
                                TableLogOnInfo myTableLogonInfoForPrinting = myTableForPrinting.LogOnInfo;
                                myTableLogonInfoForPrinting.ConnectionInfo = crdb;
                                myTableForPrinting.ApplyLogOnInfo(myTableLogonInfoForPrinting);
                            }

                            cryRpt.RecordSelectionFormula = "{V_TptQuoteSale.QtsQuoteNo}='" + GeneralClass.repvar + "'";

                            // Exports straight to the file the user chose.
                            cryRpt.ExportToDisk(ExportFormatType.PortableDocFormat, dlg.FileName);
                            cryRpt.Dispose(); MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            EnterKeyPressedForPrint = false;
                        }
                        break;
                    // Exports to a fixed Quotation.pdf in the program folder and mails it to the
                    // email address stored on the party's ledger. The email is looked up by the
                    // party name currently in txtParty.
                    case "Email To Party":
                        ReportDocument cryRpt1 = new ReportDocument();
                        cryRpt1.Load(Application.StartupPath + "\\QuotationSaleTpt.rpt");
                        tdb = cryRpt1.Database;
                        MyDatabaseTablesForPrinting = tdb.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table myTableForPrinting in MyDatabaseTablesForPrinting)
                        {
                            TableLogOnInfo myTableLogonInfoForPrinting = myTableForPrinting.LogOnInfo;
                            myTableLogonInfoForPrinting.ConnectionInfo = crdb;
                            myTableForPrinting.ApplyLogOnInfo(myTableLogonInfoForPrinting);
                        }

                        // The old file is removed first so the export writes a fresh copy.
                        if (File.Exists(Path.Combine((Application.StartupPath) + "/", "Quotation.pdf")))
                        {
                            File.Delete(Path.Combine((Application.StartupPath) + "/", "Quotation.pdf"));
                        }

                        // The report is refreshed, then the selection formula is set before the
                        // export.
                        cryRpt1.Refresh();
                        cryRpt1.RecordSelectionFormula = "{V_TptQuoteSale.QtsQuoteNo}='" + GeneralClass.repvar + "'";

                        cryRpt1.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/Quotation.pdf");

                        try
                        {
                            MailMessage mail = new MailMessage();
                            mail.From = new MailAddress(GeneralClass.EmailIdSender);
                            string PartyEmailId = GeneralClass.FindCode("Select Email from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ", "mLedger");
                            // Sending goes ahead only when the stored address is not blank and
                            // contains '@'.
                            if (PartyEmailId.Trim() != "" && PartyEmailId.Contains("@"))
                            {
                                mail.To.Add(PartyEmailId);
                                mail.Subject = "Quotation No. :" + GeneralClass.repvar;
                                mail.Body = "Dear Sir/Madam, \n\n Please find the attached Quotation \n\n " + GeneralClass.CompNameMain;

                                // Host, port, sender and password come from GeneralClass; the port
                                // text must parse as an integer.
                                SmtpClient smtp = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                smtp.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                smtp.EnableSsl = true;
                                // The attachment opens the exported file, which stays held until
                                // the message is disposed.
                                mail.Attachments.Add(new Attachment(Application.StartupPath + "/Quotation.pdf"));
                                smtp.Send(mail);

                                MessageBox.Show("Quotation has been sent to \n\n \t\t " + PartyEmailId, "DRATAVIO-Message",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Disposing the message also disposes its attachment and releases
                                // Quotation.pdf, so the next email can delete and rewrite it.
                                mail.Dispose(); smtp.Dispose();
                                EnterKeyPressedForPrint = false;
                            }
                            else MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        catch (Exception ex) { EnterKeyPressedForPrint = false; MessageBox.Show(ex.Message); }
                        break;
                }
            }
        }
    }

}
