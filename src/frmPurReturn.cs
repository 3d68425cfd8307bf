/*
 * Runs a purchase-return entry form. ProcessCmdKey turns keyboard shortcuts into save, modify,
 * delete, list, show, print and refresh actions. FormReset reloads the lookup tables and clears
 * every control before a new entry. SAVE checks user rights, quantities, party, the data-freeze
 * date and the financial year, then loads the party's ledger code, credit days, state and GST type
 * into fields before calling SaveData. SaveDetails writes each returned grid line to the return
 * detail table and the product ledger through one command bound to the OlTrSave transaction,
 * looking up store and product values in tables FormReset filled.
 */
using System;
using System.Data;
using System.Data.OleDb;
using DRATAVIO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

namespace DRATAVIO
{
    public partial class frmPurReturn : Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;

        private string Pname = "";
        private string Pplace = "";
        /// <summary>
        /// Party ledger code, set by SAVE from mLedger; SaveDetails writes it into every product
        /// ledger row.
        /// </summary>
        private string CodeParty = "";
        private string CodeTpt = "";
        private float amount = 0.0F;
        private int TaxNo = 0;
        private int ExcNo = 0;
        private int NoOfTaxes = 0;
        private int NoOfExcise = 0;
        private int rowcount = 0;
        /// <summary>
        /// SAVE and the Ctrl+E shortcut act only while this is false; FormReset sets it back to
        /// false.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Shared query text that many methods overwrite in turn, so its value only holds until the
        /// next query is built.
        /// </summary>
        private string SQL = string.Empty;
        private string AcTranType = "";
        /// <summary>
        /// Balance type of the selected party, copied from its mLedger row during SAVE.
        /// </summary>
        private string BalType = "";
        /// <summary>
        /// After SAVE this holds only REGISTERED or UNREGISTERED; a COMPOSITION ledger is stored as
        /// REGISTERED.
        /// </summary>
        private string LedgerGstType = "";
        

        /// <summary>
        /// Filled by fillLedger and used as the item source for the freight, misc and other ledger
        /// combo boxes.
        /// </summary>
        private DataTable dtLedgers = null;
        private DataTable dtTaxMasters=null;
        private DataTable dtExcMasters=null;
        /// <summary>
        /// Store name to StorCode lookup; SaveDetails uses it to turn each line's store into the
        /// value written as Batch.
        /// </summary>
        private DataTable dtStores=null;
        /// <summary>
        /// Product code to QtyBox lookup; SaveDetails multiplies returned plus free quantity by
        /// QtyBox when a second unit is in use.
        /// </summary>
        private DataTable dtProductMaster = null;

        private bool AllLedgerSelect = false;
        private bool dupliSeries = false;

        /// <summary>
        /// Every command built in SaveDetails joins this transaction, so it has to be open on
        /// GeneralClass.con while SaveDetails runs.
        /// </summary>
        private OleDbTransaction OlTrSave = null;

        /// <summary>
        /// Only overwritten when the party's state number is not null, so a party without a state
        /// keeps the previous value.
        /// </summary>
        private int StateNo = 0;
        /// <summary>
        /// Party credit days, read with Convert.ToInt32 during SAVE.
        /// </summary>
        private int dday = 0;

        private string TaxType = "";
        private string TaxCode = "";
        private string ExciseCode = "";
        private string FreightCode = "";
        private string OtherCode = "";
        private string MiscCode = "";


        private DataTable dtPurDueDates = null;
        private DataTable dtTransporters = null;

        public frmPurReturn()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handled shortcuts return true, so the key goes no further. Any other key goes to the
        /// base handler through the default case.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.End://Go To SerialNos
                    // The setting is a string compared with "True". When serial numbers are off,
                    // End moves to the discount field instead.
                    if (GeneralClass.SerialNosReqrd == "True")
                    {
                        pnlSerial.Visible = true;
                        dgvSerialNoS.Focus();
                    }
                    else
                        txtDiscountPer.Focus();
                    break;
                case Keys.F5://REFRESH
                    RefreshForm();
                    break;
                case Keys.Control | Keys.S://SAVE
                    SAVE();
                    break;
                case Keys.Control | Keys.M://MODIFY
                    MODIFY();
                    break;
                case Keys.Control | Keys.D://DELETE
                    DELETE();
                    break;
                case Keys.Control | Keys.X://CLOSE
                    CLOSE();
                    break;
                case Keys.Control | Keys.L://LIST
                    LIST();
                    break;
                case Keys.Control | Keys.H://SHOW
                    SHOW();
                    break;
                case Keys.Control | Keys.P://PRINT
                    PRINT();
                    break;
                case Keys.Alt | Keys.I:
                    dgv1.Focus();
                    break;
                case Keys.Alt | Keys.L:
                    txtParty.Focus();
                    break;
                case Keys.Control | Keys.E:
                    // The query counts all return records of the current company. The
                    // serial-number box is shown and made editable only when more than one exists.
                    if (!StatusCheck)
                    {
                        SQL = " Select * from tPurReturn Where CompId='" + GeneralClass.CompID + "' ";
                        DataTable dtFYearDetail = GeneralClass.SelectionQuery(SQL);
                        if (dtFYearDetail.Rows.Count > 1)
                        {
                            txtSno.Visible = true;
                            txtSno.ReadOnly = false;
                            txtSno.Focus();
                        }
                    }
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmPurReturn_Load(object sender, EventArgs e)
        {
            // FormReset runs before the panels are sized and the grid columns are set, so a bill
            // opened by double-click is loaded into a form that is already reset.
            this.Left = 65; this.Top = 3;
            
            FormReset();
            pnlLedger.Width = 940;
            pnlLedger.Height = 418;
            dgvPartyDetails.Width = 929;
            dgvPartyDetails.Height = 338;
            pnlBillDetails.Width = 431;
            pnlBillDetails.Height = 159;
            pnlDuesAdjustment.Width = 910;
            pnlDuesAdjustment.Height = 342;
            ControlSetting();

            if (GeneralClass.isfromDoubleclick)
                OpenPurRet(GeneralClass.BillChhNoForOpen);

            DataRow dataRow = null;
            // Any user other than ADMIN, compared after trimming and upper-casing, needs exactly
            // one rights row for this form. Single() throws when there are none or more than one.
            // Either case, or OpSave being false, shows the same warning, but the form stays open,
            // because SAVE checks the rights again.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    dataRow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                               where r["FormName"].ToString() == this.Name
                               select r).Single();
                    if (!Convert.ToBoolean(dataRow["OpSave"]))
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                catch (Exception)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Hides grid columns 18 and 21 to 24 and gives column 4 the batch heading. For company
        /// type GEN, column 4 is widened to 200 and columns 5 and 6 are hidden.
        /// </summary>
        private void ControlSetting()
        {
            dgv1.Columns[18].Visible = false;
            dgv1.Columns[21].Visible = false;
            dgv1.Columns[22].Visible = false;
            dgv1.Columns[23].Visible = false;
            dgv1.Columns[24].Visible = false;
            dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
            if (GeneralClass.CompType == "GEN")
            {
                dgv1.Columns[4].Width = 200;
                dgv1.Columns[5].Visible = false;
                dgv1.Columns[6].Visible = false;
            }
        }
        private void ClearGrid()
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvSerialNoS.Rows.Clear();
        }

        /// <summary>
        /// Runs the statement straight on the shared connection with no transaction attached, and
        /// the affected-row count is thrown away.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            int r = cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// OleDb matches "?" placeholders by position, not by name, so the values must be given in
        /// the same order as the placeholders in the command text. Clearing first lets one command
        /// be reused for several statements.
        /// </summary>
        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
        }
        /// <summary>
        /// Fills a fresh DataSet and returns the table the adapter created. Each call opens its own
        /// adapter on the shared connection.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dti = new DataTable();
            dti = ds.Tables["table"];
            return dti;
        }
        private void fillLedger()
        {
            // When joint masters are off, every ledger in mLedger is listed. Otherwise only
            // ledgers with the current CompId are listed.
            if(GeneralClass.JointMastersReqrd=="False")
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Order By Party";
            else
                SQL = " Select Party, LdgCode, BalanceType, CrDays from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party ";

            dtLedgers = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            cbMisc.Items.Clear();
            // For company type WRB, cbOther is neither cleared nor filled here, so it keeps
            // whatever items it already had.
            if(GeneralClass.CompType!="WRB")
                cbOther.Items.Clear();
            for (int i = 0; i < dtLedgers.Rows.Count; i++)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0) + "");
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0) + "");
                if (GeneralClass.CompType != "WRB")
                    cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0) + "");
            }
        }

        /// <summary>
        /// Order matters: the masters and ledgers are reloaded before the tax combo indexes are set
        /// and the grids are cleared, and the store and product lookups are refreshed so the next
        /// save sees current master data.
        /// </summary>
        private void FormReset()
        {
            StatusCheck = false;
            pnlDuesAdjustment.Visible = false;
            dgvDueAdjustList.Rows.Clear();
            dgvDuesList.Rows.Clear();
            pnlBillDetails.Visible = true;
            pnlSerial.Visible = false;
            fillTax();
            fillExcise();
            fillSeries();
            fillTransporter();
            fillLedger();
            txtInwardNo.Visible = false;
            cbAgainstInward.Visible = true;
            pnlLedger.Visible = false;
            txtSno.Visible = false;
            dgvList.Visible = false;
            txtDiscountPer.Text = "0.00"; txtDiscountBill.Text = "0.00"; txtTotalAmount.Text = "0.00";
            txtExcisePer.Text = "0.00"; txtExcise.Text = "0.00"; txtTaxPer.Text = "0.00"; txtTax.Text = "0.00";
            txtFreight.Text = "0.00"; txtOther.Text = "0.00"; txtMisc.Text = "0.00"; txtRound.Text = "0.00";
            txtGrand.Text = "0.00"; txtParty.Text = ""; cbAgainstInward.Text = ""; txtInwardNo.Text = "";
            txtInvoiceNo.Text = ""; txtPlace.Text = ""; txtChallanNo.Text = ""; txtCase.Text = "0"; cbTransporter.Text = "";
            txtWayBill.Text = ""; txtWeight.Text = ""; txtLRNo.Text = ""; txtRemarks.Text = "";

            // In BILL mode tax and excise are picked once for the whole bill from the combos, and
            // index 0 is selected. In any other mode the combos are disabled and the per-line tax
            // grid is shown, with the excise grid shown too under VAT.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbTax.Enabled = true; cbExcise.Enabled = true;
                dgvTaxDetails.Visible = false; dgvExciseDetails.Visible = false;
                cbExcise.SelectedIndex = 0; cbTax.SelectedIndex = 0;
            }
            else
            {
                cbTax.Enabled = false; cbExcise.Enabled = false;
                dgvTaxDetails.Visible = true;
                if(GeneralClass.TaxPattern=="VAT")
                    dgvExciseDetails.Visible = true; 
            }
            ClearGrid();
            cbAgainstInward.Items.Clear();
            
            // Dates default to today while the financial year is still open. Otherwise they
            // default to the year's last day. For example, a year ending on the 31st of a month
            // that has already passed gives that 31st, which keeps the default inside the range
            // Validations accepts.
            if(GeneralClass.FinyrEnd>DateTime.Now.Date)
            {
                dtpPurRetDate.Value = DateTime.Now.Date;
                dtpLRDate.Value = DateTime.Now.Date;
                dtpChallanDate.Value = DateTime.Now.Date;
            }
            else
            {
                dtpPurRetDate.Value = GeneralClass.FinyrEnd;
                dtpLRDate.Value = GeneralClass.FinyrEnd;
                dtpChallanDate.Value = GeneralClass.FinyrEnd;
            }
            SQL = " Select Store, StorCode from mStore Order by Store ";
            dtStores = GeneralClass.SelectionQuery(SQL);
            SQL = " Select PrdCode, QtyBox from mProduct ";
            dtProductMaster = GeneralClass.SelectionQuery(SQL);
            
            // Under GST the tax label reads GST and every excise control is hidden.
            if(GeneralClass.TaxPattern.Equals("GST"))
            {
                lblTax.Text = "GST";
                lblExcise.Visible = false;
                cbExcise.Visible = false;
                txtExcisePer.Visible = false;
                txtExcise.Visible = false;
            }
            txtParty.Focus();
        }

        /// <summary>
        /// A refresh is refused while the dues adjustment panel is open. Confirmation is asked only
        /// when the grid has more than its blank new-entry row.
        /// </summary>
        public void RefreshForm()
        {
            if (!pnlDuesAdjustment.Visible)
            {
                if (dgv1.RowCount > 1)
                {
                    DialogResult dlgRslt = MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgRslt == DialogResult.Yes)
                        FormReset();
                }
                else
                    FormReset();
            }
            else
                MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        
        /// <summary>
        /// Writes the saved return's lines. It must be called with txtPurRetNo, CodeParty and the
        /// lookup tables already set, because each insert uses them directly.
        /// </summary>
        private void SaveDetails()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            HashSet<string> SerialPrdDone = new HashSet<string>();
            // Count - 1 skips the grid's trailing new-entry row. Lines with a return quantity of
            // zero are skipped entirely.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) != 0)
                {
                    string ExcCode = "", TaxCode = "";
                    // In product-wise tax mode each line's tax name is turned into its code, and
                    // so is its excise name when the pattern is not GST. The tax masters hold the
                    // purchase taxes only. First() throws when there is no match.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        if (GeneralClass.TaxPattern != "GST")
                        {
                            ExcCode = (from d in dtExcMasters.AsEnumerable()
                                       where d["ExciseName"].ToString() == dgv1.Rows[i].Cells["DcExcise"].Value.ToString()
                                       select d["ExcCode"].ToString()).First().ToString();
                        }
                        TaxCode = (from d in dtTaxMasters.AsEnumerable()
                                   where d["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString()
                                   select d["TaxCode"].ToString()).First().ToString();
                    }
                    // Month/year text becomes a year/month/day string. "03/2024" (7 characters)
                    // gives "2024/03/1". "3/2024" gives "2024/3/1". Expiry uses day 28 instead of
                    // 1. Any length other than 7 takes the single-digit branch, and text shorter
                    // than 6 characters throws.
                    string MfgDate = dgv1.Rows[i].Cells["DcMfg"].Value.ToString().Trim(), ExpDate = dgv1.Rows[i].Cells["DcExp"].Value.ToString().Trim();
                    string DtMfg, DtExp, Batch;
                    if (MfgDate.Length == 7)
                        DtMfg = MfgDate.Substring(3, 4) + "/" + MfgDate.Substring(0, 2) + "/" + 1;
                    else
                        DtMfg = MfgDate.Substring(2, 4) + "/" + MfgDate.Substring(0, 1) + "/" + 1;
                    if (ExpDate.Length == 7)
                        DtExp = ExpDate.Substring(3, 4) + "/" + ExpDate.Substring(0, 2) + "/" + 28;
                    else
                        DtExp = ExpDate.Substring(2, 4) + "/" + ExpDate.Substring(0, 1) + "/" + 28;
                    // First() throws when the line's store name is not in dtStores, which aborts
                    // the remaining inserts.
                    Batch = (from d in dtStores.AsEnumerable()
                             where d["Store"].ToString() == dgv1.Rows[i].Cells["DcStore"].Value.ToString()
                             select d["StorCode"].ToString()).First().ToString();
                    
                    // Twenty-five placeholders, filled in column order of tPurReturnDetail by the
                    // SetParameters call below.
                    SQL = " Insert into tPurReturnDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                    cmd.CommandText = SQL;
                    SetParameters(cmd,
                        Convert.ToString(GeneralClass.CompID),
                        txtPurRetNo.Text.Trim(),
                        dgv1.Rows[i].Cells["DcSr"].Value,
                        dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                        DtMfg,
                        DtExp,
                        dgv1.Rows[i].Cells["DcQuantity"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRetQty"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcFree"].Value,
                        dgv1.Rows[i].Cells["DcDisc"].Value,
                        dgv1.Rows[i].Cells["DcMrp"].Value,
                        dgv1.Rows[i].Cells["DcRate"].Value,
                        dgv1.Rows[i].Cells["DcAmount"].Value,
                        ExcCode,
                        dgv1.Rows[i].Cells["DcExciseAmt"].Value.ToString().Trim(),
                        TaxCode,
                        dgv1.Rows[i].Cells["DcTaxAmt"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRemark1"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcRemark2"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcAmtWoExc"].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells["DcAmtWoTax"].Value.ToString().Trim(),
                        Batch,
                        dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString(),
                        Convert.ToString(GeneralClass.FnYrCode));
                    cmd.ExecuteNonQuery();
                    // Cost and Rate are both read from the DcCost cell. pQty is the return
                    // quantity negated, so 5 returned gives -5.
                    decimal Cost = Convert.ToDecimal(dgv1.Rows[i].Cells["DcCost"].Value);
                    float pQty = -Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value);
                    decimal Rate = Convert.ToDecimal(dgv1.Rows[i].Cells["DcCost"].Value);
                    float boxt = (from d in dtProductMaster.AsEnumerable()
                                  where d["PrdCode"].ToString() == dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()
                                  select Convert.ToSingle(d["QtyBox"])).First();
                    // Returned plus free in base units. For example, 5 returned and 1 free with
                    // QtyBox 10 gives 60 when a second unit is in use, and 6 when it is not.
                    // First() throws when the product code is missing from dtProductMaster.
                    float pQtyFree = Convert.ToSingle(dgv1.Rows[i].Cells["DcRetQty"].Value) + Convert.ToSingle(dgv1.Rows[i].Cells["DcFree"].Value);
                    if (GeneralClass.SecondUnitReqrd == "True")
                    {
                        pQtyFree = pQtyFree * boxt;
                    }
                    AcTranType = "Purchase Return";
                    // Products that track serial numbers get one ledger row and one serial row per
                    // matching serial, each with fixed quantities 1/-1. Other products get a single
                    // ledger row carrying the totals.
                    if (GeneralClass.SerialNosReqrd == "True" && dgv1.Rows[i].Cells["DcSerReq"].Value.ToString().CompareTo("True") == 0)
                    {
                        if (SerialPrdDone.Add(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()))
                        for (int ji = 0; ji < dgvSerialNoS.Rows.Count; ji++)
                        {
                            // Serials are matched to a line by product code alone, so a product's
                            // serials are written only once, under its first grid line.
                            if (dgvSerialNoS.Rows[ji].Cells[3].Value.ToString().CompareTo(dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim()) == 0)
                            {
                                // Each serial gets a ledger row with the literal quantities 1 and
                                // -1 in place of pQtyFree and pQty, and its serial number in the
                                // batch column.
                                SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, 0, 1, -1, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                                cmd.CommandText = SQL;
                                SetParameters(cmd,
                                    Convert.ToString(GeneralClass.CompID),
                                    dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                                    txtPurRetNo.Text,
                                    dtpPurRetDate.Value.ToString("yyyy-MM-dd"),
                                    dgvSerialNoS.Rows[ji].Cells[2].Value.ToString().Trim(),
                                    DtMfg,
                                    DtExp,
                                    dgv1.Rows[i].Cells["DcRate"].Value.ToString().Trim(),
                                    Rate,
                                    Cost,
                                    dgv1.Rows[i].Cells["DcMrp"].Value,
                                    CodeParty,
                                    AcTranType,
                                    AcTranType,
                                    Batch,
                                    dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString(),
                                    Convert.ToString(GeneralClass.FnYrCode));
                                cmd.ExecuteNonQuery();
                                SQL = " Insert into tPurRetSerialDetail Values (?, ?, ?, ?, ?, ? )";
                                cmd.CommandText = SQL;
                                SetParameters(cmd,
                                    Convert.ToString(GeneralClass.CompID),
                                    txtPurRetNo.Text,
                                    dgvSerialNoS.Rows[ji].Cells[0].Value,
                                    Convert.ToString(dgvSerialNoS.Rows[ji].Cells[3].Value),
                                    Convert.ToString(dgvSerialNoS.Rows[ji].Cells[2].Value),
                                    Convert.ToString(GeneralClass.FnYrCode));
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                    else {
                        // Same column layout as the serial insert, with pQtyFree and pQty as the
                        // quantities and the line's batch number as the batch.
                        SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                        cmd.CommandText = SQL;
                        SetParameters(cmd,
                            Convert.ToString(GeneralClass.CompID),
                            dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim(),
                            txtPurRetNo.Text,
                            dtpPurRetDate.Value.ToString("yyyy-MM-dd"),
                            pQtyFree,
                            pQty,
                            dgv1.Rows[i].Cells["DcBatchNo"].Value.ToString().Trim(),
                            DtMfg,
                            DtExp,
                            dgv1.Rows[i].Cells["DcRate"].Value.ToString().Trim(),
                            Rate,
                            Cost,
                            dgv1.Rows[i].Cells["DcMrp"].Value,
                            CodeParty,
                            AcTranType,
                            AcTranType,
                            Batch,
                            dgv1.Rows[i].Cells["DcMfgBy"].Value.ToString(),
                            Convert.ToString(GeneralClass.FnYrCode));
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }


        

        /// <summary>
        /// Both ends are inclusive, so a date equal to the year's first or last day passes. The
        /// exception is shown by SAVE's catch block.
        /// </summary>
        private void Validations()
        {
            if (dtpPurRetDate.Value < GeneralClass.FinYrSt || dtpPurRetDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Purchase Return Date is Out of Financial Year ! Can't Save !!");
        }

        /// <summary>
        /// Every failure, including the rights check, the validations and any exception from
        /// SaveData, ends in SAVE's single catch, which shows only the exception message.
        /// </summary>
        public void SAVE()
        {

            DialogResult dlgRslt;
            try
            {
                if (!StatusCheck)
                {
                    dlgRslt = MessageBox.Show("Are you sure to Save PURCHASE RETURN ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (dlgRslt == DialogResult.Yes)
                    {
                        DataRow dataRow = null;
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                dataRow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                           where r["FormName"].ToString() == this.Name
                                           select r).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            if (!Convert.ToBoolean(dataRow["OpSave"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        bool GotCorrectQty = false;
                        // Scans all rows, including the blank new-entry row, whose empty cell
                        // converts to 0. Saving needs at least one row with a positive value in
                        // column 8.
                        for (int i = 0; i < dgv1.Rows.Count; i++)
                        {
                            if (Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) > 0)
                            {
                                GotCorrectQty = true;
                                break;
                            }
                        }

                        if (GotCorrectQty)
                        {
                            // More than one row means at least one real line besides the new-entry
                            // row, and the first line must have a value in its first cell.
                            if (txtParty.Text != "" && dgv1.Rows.Count > 1 && dgv1.Rows[0].Cells[0].Value != null)
                            {
                                // The return date must be strictly after the freeze date, so a
                                // return dated on that day is refused.
                                if (dtpPurRetDate.Value > GeneralClass.DataFreezUpto)
                                {
                                    // Discounts are recalculated before the year check and the
                                    // ledger lookup, so the totals reflect the grid as it is at
                                    // save time.
                                    DiscCalc();
                                    Validations();

                                    // The party name is matched exactly, with any single quote
                                    // doubled. The left join still returns the ledger when it has
                                    // no state.
                                    SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                                    DataTable dtLedger = GeneralClass.SelectionQuery(SQL);
                                    if (dtLedger.Rows.Count > 0 && dtLedger.Rows[0][0].ToString() != "")
                                    {
                                        CodeParty = dtLedger.Rows[0][0].ToString();
                                        // Credit days are converted with Convert.ToInt32, so a null
                                        // value in the database throws and aborts the save. A ledger
                                        // with no state keeps StateNo, as picking the party does.
                                        dday = Convert.ToInt32(dtLedger.Rows[0][1]);
                                        BalType = dtLedger.Rows[0][2].ToString();
                                        if (!(dtLedger.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dtLedger.Rows[0]["SttNo"]);
                                        LedgerGstType = dtLedger.Rows[0]["LdgGstType"].ToString();
                                        if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                            LedgerGstType = "REGISTERED";
                                        else
                                            LedgerGstType = "UNREGISTERED";
                                    }
                                    else
                                        throw new Exception("Select Party Properly");
                                    SaveData();
                                }
                                else
                                    throw new Exception("Data Freeze Can't Change");
                            }
                            else
                                throw new Exception("Party / Product Not Selected");
                        }
                        else
                            throw new Exception("Check Qty");
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error in Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
