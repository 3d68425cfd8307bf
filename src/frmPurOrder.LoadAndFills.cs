/*
 * Sets up and resets a purchase order entry form: on load it positions the window, resets the
 * inputs, refills lookup lists from the database, and checks whether the current user may save.
 * Keyboard shortcuts route to the form's save, modify, delete, list, show, print, refresh and
 * row-delete commands. Order lines live in dgv1, whose numbered columns hold quantities, rates,
 * discounts, amounts, tax names and values. In product-wise tax mode ("PROD"), running per-tax and
 * per-excise totals are kept in the Taxes and Excises arrays; fillTax and fillExcise size and zero
 * them, and TaxDetails, ExciseDetails and the two remove methods adjust them as lines change.
 * Every query runs on the shared GeneralClass connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form, ICommon
    {
        #region Variables
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Reset to false by ResetForm each time the form is cleared.
        /// </summary>
        bool StatusCheck = false;
        float amount = 0;
        bool flag = false;
        int rowno = 0;
        bool flagModify = false;
        int rowcount = 0;
        string Pname = "", Pplace = "";
        string CodeParty = "";
        string CodePrd = "";
        string TaxCode = "";
        string ExciseCode = "";
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string TptCode = "";
        string CompMfgCode = "";
        /// <summary>
        /// Product list filled by fillDtProducts, filtered by the marketing company chosen in
        /// cbCompany.
        /// </summary>
        DataTable dtProducts = null;
        /// <summary>
        /// The tax and excise master tables are cached here so fillProductDetails can look up a
        /// percentage by name without another query.
        /// </summary>
        DataTable dtTaxMasters = null;
        DataTable dtExcMasters = null;
        DataTable dtCompanyMkt = null;
        DataTable dtCompanyMfg = null;
        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        string PrdName = "";
        /// <summary>
        /// Row counters used while DelRow rebuilds the tax and excise summary grids.
        /// </summary>
        int TaxNo = 0, ExcNo = 0;
        /// <summary>
        /// Row counts of the tax and excise master tables; they give the first dimension of the
        /// Taxes and Excises arrays and bound every loop over them.
        /// </summary>
        int NoOfTaxes = 0, NoOfExcise = 0;
        /// <summary>
        /// Shared query text, overwritten by each fill method, so its value holds only until the
        /// next fill call.
        /// </summary>
        string SQL = string.Empty;
        string BalType = "";
        string LedgerGstType = "";
        int dday = 0;
        int StateNo;
        OleDbTransaction OlTrSave = null;
        bool AllLedgerSelect = false;
        bool PartySearchingStyle2 = false;
        #endregion
        public frmPurOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles shortcut keys before the focused control sees them. Each handled key returns
        /// true, so the control does not also act on it; any other key goes to the base
        /// implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // End closes the bill-details panel and the lookup grids and jumps to the
                // transporter box.
                case (Keys.End):
                    pnlBillDetails.Visible = false;
                    cbTransporter.Focus();
                    dgvLastTranDetails.Visible = false;
                    dgvProductDetails.Visible = false;
                    break;
                case Keys.F12:
                    dgv1.Focus();
                    break;
                case Keys.F5:
                    RefreshForm();
                    break;
                // Control combinations run the form-level commands; Control+R deletes the current
                // order line after confirmation.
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
                case Keys.Control | Keys.R:
                    DelRow();
                    break;
                // Alt combinations only move focus to the product, party or discount box.
                case Keys.Alt | Keys.I:
                    txtProduct.Focus();
                    break;
                case Keys.Alt | Keys.L:
                    txtParty.Focus();
                    break;
                case Keys.Alt | Keys.D:
                    txtDiscountPer.Focus();
                    break;                
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }
        /// <summary>
        /// The form is placed at fixed coordinates, then ResetForm fills every lookup before any
        /// order can be opened into it. ControlSetting runs after a possible OrderOpen, so its
        /// enable and visibility settings are applied last.
        /// </summary>
        private void frmPurOrder_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            ResetForm();
            txtParty.Focus();

            pnlLedger.Width = 897;
            pnlLedger.Height = 419;
            dgvPartyDetails.Width = 891;
            dgvPartyDetails.Height = 338;

            dgvProductDetails.Width = 816;
            dgvLastTranDetails.Width = 956;
            // When another screen opened this form by double-click, GeneralClass carries the flag
            // and the order number to load.
            if (GeneralClass.isfromDoubleclick)
                OrderOpen(GeneralClass.BillChhNoForOpen);
            ControlSetting();

            DataRow dr = null;
            // Users other than ADMIN (compared in upper case after trimming) need exactly one
            // authorisation row for this form's name. Single throws on zero or several matches,
            // and that case, like OpSave being false, ends in the same warning. The form stays
            // open after the warning.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                try
                {
                    dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == (this.Name)).Single();
                    if (!Convert.ToBoolean(dr["OpSave"])) throw new Exception("You Are Not Authorised To Use This Option");
                }
                catch (Exception)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        #region User Defined Functions
        /// <summary>
        /// Runs an insert, update or delete on the shared connection. ExecuteNonQuery requires that
        /// connection to be open already; no transaction is set on the command.
        /// </summary>
        private void InsUpDeleCall(string SQL1)
        {
            OleDbCommand Ocmd = new OleDbCommand(SQL1);
            Ocmd.Connection = GeneralClass.con;
            Ocmd.CommandType = CommandType.Text;
            Ocmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Fill stores the result in a table named "Table". The lookup by "table" still finds it
        /// because DataSet table names match case-insensitively when only one name fits. The
        /// DataTable created just before is replaced at once.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand OCmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter ODa = new OleDbDataAdapter(OCmd);
            DataSet DS = new DataSet();
            ODa.Fill(DS);
            DataTable DT = new DataTable();
            DT = DS.Tables["table"];
            return DT;
        }
        /// <summary>
        /// OleDb binds "?" markers by position, not by name, so Values must come in the order the
        /// markers appear in SQL1. A null value is sent as DBNull.Value.
        /// </summary>
        private DataTable SelectionQuery(string SQL1, params object[] Values)
        {
            OleDbCommand OCmd = new OleDbCommand(SQL1, GeneralClass.con);
            foreach (object Value in Values)
                OCmd.Parameters.AddWithValue("?", Value ?? DBNull.Value);
            OleDbDataAdapter ODa = new OleDbDataAdapter(OCmd);
            DataSet DS = new DataSet();
            ODa.Fill(DS);
            return DS.Tables["table"];
        }
        /// <summary>
        /// Acts only after a Yes answer and only on a real current row, never on the grid's empty
        /// new-entry row. In PROD mode the line's tax and excise figures are subtracted from the
        /// Taxes and Excises totals first, because the remove methods read the current row and must
        /// do so before it is removed.
        /// </summary>
        private void DelRow()
        {
            DialogResult Dr = MessageBox.Show("Are you sure to Delete Selected Row ? ",
                                                                "Confirmation",
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Question);
            if (Dr == DialogResult.Yes && dgv1.CurrentRow != null && !dgv1.CurrentRow.IsNewRow)
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    TaxDetRemove();
                    ExciseDetRemove();
                }

                dgv1.Rows.Remove(dgv1.CurrentRow);
                // Renumbers the serial column of every row except the trailing new-entry row, so
                // three remaining lines become 1, 2 and 3 with no gaps.
                for (int i = 1; i < dgv1.Rows.Count; i++)
                {
                    dgv1.Rows[i - 1].Cells[0].Value = i;
                }

                float totamt = 0, amt = 0, tax = 0, excise = 0;
                // Recomputes each line amount as cell 8 times cell 4, less the percentage in cell
                // 7. For example 10 × 5 = 50, less 10% = 45. Cells in the empty new-entry row hold
                // null, which Convert.ToSingle turns into 0, so that row adds nothing.
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    amt = Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) * Convert.ToSingle(dgv1.Rows[i].Cells[4].Value);
                    amt = amt - amt * Convert.ToSingle(dgv1.Rows[i].Cells[7].Value) / 100;
                    dgv1.Rows[i].Cells[9].Value = amt.ToString();
                    totamt = totamt + amt;
                    tax = tax + Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                    excise = excise + Convert.ToSingle(dgv1.Rows[i].Cells[13].Value);                   
                }
                txtTotalAmount.Text = totamt.ToString();
                txtTax.Text = tax.ToString();
                txtExcise.Text = excise.ToString();
                // The grand total adds tax and excise to the goods total, reading tax and excise
                // back from the boxes just written.
                txtGrand.Text = (Convert.ToSingle(txtTax.Text) + Convert.ToSingle(txtExcise.Text) + totamt).ToString();

                if (GeneralClass.CompTaxType == "PROD")
                {
                    // Clears the tax summary grid from the second-last row down to row 0, leaving
                    // only the trailing new-entry row. It then re-adds one row for each tax whose
                    // taxable total is still positive, so a tax left with no lines drops out.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                        }
                    }
                    TaxNo = 0; ExcNo = 0;

                    for (int i = 0; i < NoOfTaxes; i++)
                    {
                        if (Convert.ToSingle(Taxes[i, 1]) > 0)
                        {
                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[i, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[i, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[i, 2];
                            TaxNo = TaxNo + 1;
                        }

                    }
                    if (dgvExciseDetails.Rows.Count > 1)
                    {
                        for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                        {
                            dgvExciseDetails.Rows.Remove(dgvExciseDetails.Rows[i]);
                        }
                    }
                    for (int i = 0; i < NoOfExcise; i++)
                    {
                        if (Convert.ToSingle(Excises[i, 1]) > 0)
                        {
                            dgvExciseDetails.Rows.Add();
                            dgvExciseDetails.Rows[ExcNo].Cells[0].Value = Excises[i, 0];
                            dgvExciseDetails.Rows[ExcNo].Cells[1].Value = Excises[i, 1];
                            dgvExciseDetails.Rows[ExcNo].Cells[2].Value = Excises[i, 2];
                            ExcNo = ExcNo + 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads one product's details into the entry boxes. The lookup key is the CodePrd field,
        /// which must be set before the call and is overwritten with the PrdCode returned. Columns
        /// are read by position, so they must stay in the order of the select list.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {

            SQL = " Select PrdCode, Unit, PackSize, TaxName, TaxOn, TaxMrpType, ExciseName, ExciseOn, ExciseMrpType, Mrp, PurcRate, SerialNo, Product from V_ProMas " +
                  " Where PrdCode = ? ";

            DataTable DTable = SelectionQuery(SQL, CodePrd);

            if (DTable.Rows.Count > 0)
            {
                CodePrd = DTable.Rows[0][0].ToString();
                txtUnit.Text = DTable.Rows[0][1].ToString();
                lblPackSize.Text = DTable.Rows[0][2].ToString();
                cbProductTax.Text = DTable.Rows[0][3].ToString();
                cbTaxOn.Text = DTable.Rows[0][4].ToString();
                cbTaxMrpType.Text = DTable.Rows[0][5].ToString();
                cbProductExcise.Text = DTable.Rows[0][6].ToString();

                // In PROD mode the percentages come from the cached master tables by name.
                // FirstOrDefault gives null when no name matches, leaving the box empty.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).FirstOrDefault();
                    txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).FirstOrDefault();
                }

                cbExciseOn.Text = DTable.Rows[0][7].ToString();
                cbExciseMRPType.Text = DTable.Rows[0][8].ToString();

                // While flag is true the user's current MRP and rate are kept, and only the other
                // product fields are refreshed.
                if (!flag)
                {
                    txtMRP.Text = DTable.Rows[0][9].ToString();
                    txtRate.Text = DTable.Rows[0][10].ToString();
                }

                // A product with no stored MRP or rate shows 0.00 so later Convert calls on these
                // boxes have a number to read.
                if (String.IsNullOrEmpty(txtMRP.Text)) txtMRP.Text = "0.00";
                if (String.IsNullOrEmpty(txtRate.Text)) txtRate.Text = "0.00";
            }
        }
        /// <summary>
        /// Works out the next order number for the company and financial year. The next serial is
        /// max(PoSno)+1. When no order exists yet, MAX is NULL and the serial falls back to the
        /// series' starting value. For example, with 41 as the highest stored serial, makeSeries
        /// builds the display number from prefix, suffix, digit count and 42.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Purchase Order' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable Dtb = SelectionQuery(SQL);
                SQL = "Select max(PoSno)+1 as maxid from tPurOrder where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable Dtb1 = SelectionQuery(SQL);
                if (Dtb1.Rows[0][0] is DBNull)
                {
                    SQL = "Select starting from mSeries where Type='Purchase Order' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                    string FactSno = GeneralClass.FindCode(SQL, "mSeries");
                    Dtb1.Rows[0][0] = Convert.ToInt32(FactSno);
                }
                if (Dtb1.Rows[0][0] is DBNull)
                {
                    if (Dtb1.Rows.Count > 0)
                    {
                        txtOrderNo.Text = Dtb1.Rows[0][4].ToString();
                        txtSno.Text = Dtb1.Rows[0][0].ToString();
                    }
                }
                else
                {
                    txtOrderNo.Text = GeneralClass.makeSeries(Dtb.Rows[0][0].ToString(), Dtb.Rows[0][1].ToString(), Dtb.Rows[0][2].ToString(), Convert.ToInt32(Dtb1.Rows[0][0]));
                    txtSno.Text = Dtb1.Rows[0][0].ToString();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Used when several sub-series are allowed: lists their names alphabetically, warns when
        /// there are none, and selects the first if any exist. The series controls are shown in
        /// both cases.
        /// </summary>
        private void fillSubSeries()
        {
            SQL = " Select sName from mSeriesSub Where sType='Purchase Order' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";
            DataTable dt = SelectionQuery(SQL);
            cbSeries.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
                MessageBox.Show("Series Not Created , Create from Setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            lblSeries.Visible = true;
            cbSeries.Visible = true;
            if (cbSeries.Items.Count > 0)
                cbSeries.SelectedIndex = 0;
        }
        /// <summary>
        /// When JointMastersReqrd is the string "False", every ledger is read; any other value
        /// limits the query to the current CompId. The other fill methods use the same rule. The
        /// freight, other and misc lists get identical items in dtLedgers row order, so item index
        /// i is table row i.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party, LdgCode from mLedger Order By Party";
            else
                SQL = " Select Party, LdgCode from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";

            dtLedgers = SelectionQuery(SQL);
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();
            for (int i = 0; i < dtLedgers.Rows.Count; i++)
            {
                cbFreight.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dtLedgers.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// "All" takes index 0, so combo item i matches dtCompanyMkt row i-1. fillDtProducts treats
        /// index 0 as no company filter.
        /// </summary>
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Order by CompanyMkt ";
            else
                SQL = " Select CompanyMkt, ComMktCode from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";

            dtCompanyMkt = SelectionQuery(SQL);
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            for (int i = 0; i < dtCompanyMkt.Rows.Count; i++)
            {
                cbCompany.Items.Add(dtCompanyMkt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Unlike the other fills, this one queries through GeneralClass.SelectionQuery rather than
        /// the form's own helper.
        /// </summary>
        private void fillMfgCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Order by CompanyMfg";
            else
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + GeneralClass.CompID + "' Order by CompanyMfg";

            dtCompanyMfg = GeneralClass.SelectionQuery(SQL);
            cbMfgBy.Items.Clear();
            for (int i = 0; i < dtCompanyMfg.Rows.Count; i++)
            {
                cbMfgBy.Items.Add(dtCompanyMfg.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        private void fillTransporter()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Transporter, TptCode from mTransporter Order by Transporter";
            else
                SQL = " Select Transporter, TptCode from mTransporter Where CompId='" + GeneralClass.CompID + "' Order by Transporter";

            dtTransporter = SelectionQuery(SQL);
            cbTransporter.Items.Clear();
            for (int i = 0; i < dtTransporter.Rows.Count; i++)
            {
                cbTransporter.Items.Add(dtTransporter.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Reads purchase taxes in descending name order. cbTax gets a leading "As Applicable"
        /// entry; cbProductTax does not, so cbProductTax item i matches dtTaxMasters row i. The
        /// Taxes array relies on that match.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";

            dtTaxMasters = SelectionQuery(SQL);
            if (dtTaxMasters.Rows.Count > 0)
            {
                cbTax.Items.Clear();
                cbProductTax.Items.Clear();
                cbTax.Items.Add("As Applicable");
                for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
                {
                    cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
                MessageBox.Show("No Tax Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Each Taxes row holds a tax name, its taxable total (summed from dgv1 cell 18) and
            // its tax amount (summed from cell 11), both kept as strings and started at "0".
            // Refilling the taxes therefore discards any running totals.
            NoOfTaxes = dtTaxMasters.Rows.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbProductTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
            }
        }
        /// <summary>
        /// Finds the Taxes entry named by cbProductTax and first adds line rownotax to it. It then
        /// overwrites that entry with a fresh sum over all rows except the new-entry row whose cell
        /// 10 holds the same name, so the result is a full recount. For example, lines with taxable
        /// 100 and 200 under one tax give "300". When no name matches, x ends at NoOfTaxes and
        /// nothing changes.
        /// </summary>
        private void TaxDetails()
        {
            float potax = 0, tax = 0;
            int x;

            for (x = 0; x < NoOfTaxes; x++)
            {
                if (Taxes[x, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[x, 1] = (Convert.ToSingle(Taxes[x, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[18].Value)).ToString();
                    Taxes[x, 2] = (Convert.ToSingle(Taxes[x, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[11].Value)).ToString();

                    for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                    {
                        if (Taxes[x, 0].ToString().Trim().Equals(dgv1.Rows[i].Cells[10].Value.ToString().Trim()))
                        {
                            potax = potax + Convert.ToSingle(dgv1.Rows[i].Cells[18].Value);
                            tax = tax + Convert.ToSingle(dgv1.Rows[i].Cells[11].Value);
                        }
                    }
                    break;
                }
            }
            if (x < NoOfTaxes)
            {
                Taxes[x, 1] = potax.ToString();
                Taxes[x, 2] = tax.ToString();
            }
        }
        /// <summary>
        /// Points rownotax at the current line and subtracts its cell 18 and cell 11 values from
        /// each Taxes entry whose name equals that line's trimmed cell 10. The line must still be
        /// in the grid when this runs.
        /// </summary>
        private void TaxDetRemove()
        {
            rownotax = dgv1.CurrentRow.Index;
            for (int i = NoOfTaxes - 1; i >= 0; i--)
            {
                if (Taxes[i, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[10].Value.ToString().Trim()) == 0)
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[18].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[11].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Same pattern as fillTax, but names are in ascending order. Excises rows hold an excise
        /// name, the total from dgv1 cell 19 and the excise amount from cell 13.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName ";
            else
                SQL = " select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName ";

            dtExcMasters = SelectionQuery(SQL);
            if (dtExcMasters.Rows.Count > 0)
            {
                cbExcise.Items.Clear();
                cbProductExcise.Items.Clear();
                cbExcise.Items.Add("As Applicable");
                for (int i = 0; i < dtExcMasters.Rows.Count; i++)
                {
                    cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                }
            }
            else
                MessageBox.Show("No Excise Master Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbProductExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }
        /// <summary>
        /// Purely incremental: line rownoexc's values are added to the matching entry and never
        /// recounted. Each line must therefore be added exactly once, and ExciseDetRemove is the
        /// only way to take it back out.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Trim().Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[19].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[13].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Matches entries against the current line's cell 12 excise name and subtracts its cell 19
        /// and cell 13 values. It must run before the line is removed.
        /// </summary>
        private void ExciseDetRemove()
        {
            rownoexc = dgv1.CurrentRow.Index;
            for (int i = NoOfExcise - 1; i >= 0; i--)
            {
                if (Excises[i, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[12].Value.ToString().Trim()) == 0)
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[19].Value)).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[13].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Index 0 ("All") loads every product. Any other selection filters by the marketing
        /// company's name, passed as a positional parameter; the CompId value is joined into the
        /// text instead.
        /// </summary>
        private void fillDtProducts()
        {
            if (cbCompany.SelectedIndex == 0)
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = "Select Product, PackSize, Unit, CompanyMkt, PrdCode from V_ProMas Order By Product ";
                else
                    SQL = "Select Product, PackSize, Unit, CompanyMkt, PrdCode from V_ProMas Where CompId='" + GeneralClass.CompID + "' Order By Product ";

                dtProducts = SelectionQuery(SQL);
            }
            else
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = "Select Product, PackSize, Unit, CompanyMkt, PrdCode from V_ProMas where CompanyMkt=? Order By Product";
                else
                    SQL = "Select Product, PackSize, Unit, CompanyMkt, PrdCode from V_ProMas where CompanyMkt=? and CompId='" + GeneralClass.CompID + "' Order By Product ";

                dtProducts = SelectionQuery(SQL, cbCompany.Text.Trim());
            }
        }
        /// <summary>
        /// Returns the form to a blank new order. It hides popups, shows or hides the series
        /// controls, refills every lookup, resets amounts to zero, adjusts tax columns to the tax
        /// mode, clears order lines and sets default dates. Because fillTax and fillExcise rebuild
        /// Taxes and Excises, any running tax totals are lost too.
        /// </summary>
        private void ResetForm()
        {
            panelPrint.Visible = false;
            dgvLastTranDetails.Visible = false;
            pnlBillDetails.Visible = true;
            dgvProductDetails.Visible = false;
            StatusCheck = false;
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            if (!GeneralClass.MultiSeriesInPurOrderReqrd)
            {
                lblSeries.Visible = false;
                cbSeries.Visible = false;
                txtPlace.Width = 268;
            }
            else
            {
                lblSeries.Visible = true;
                cbSeries.Visible = true;
                txtPlace.Width = 111;
            }

            // Multi-series mode lets the user pick a sub-series; otherwise the next number is
            // calculated straight away by fillSeries.
            if (GeneralClass.MultiSeriesInPurOrderReqrd)
                fillSubSeries();
            else
            {
                fillSeries();
            }
            fillCompany();
            fillMfgCompany();
            fillTransporter();
            fillTax();
            fillLedger();
            fillExcise();
            txtValidityTerms.Text = "0";
            txtPayDays.Text = "0";
            txtTerms2.Text = "";
            txtFreightTerms.Text = "";
            txtDeleveryTerms.Text = "";
            txtExciseTerms.Text = "";
            txtDiscountBill.Text = "0.00";
            txtDiscountPer.Text = "0.00";
            txtTaxPer.Text = "0.00";
            txtExcisePer.Text = "0.00";
            cbExcise.SelectedIndex = 0;
            if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
            cbCompany.Text = "";
            txtProduct.Text = "";
            txtParty.Text = "";
            cbTax.Text = "";
            cbTransporter.Text = "";
            txtRemarks.Text = "";
            txtPlace.Text = "";
            txtTotalAmount.Text = "0.00";
            txtTax.Text = "0.00";
            txtGrand.Text = "0.00";
            txtFreight.Text = "0.00";
            txtOther.Text = "0.00";
            txtMisc.Text = "0.00";
            txtRound.Text = "0.00";
            txtDisc.Text = "0.00";
            txtRate.Text = "0.00";
            txtMRP.Text = "0.00";
            txtQty.Text = "0";
            txtFree.Text = "0";
            txtQuotNo.Text = "";
            txtExcise.Text = "0.00";
            txtWayBill.Text = "";
            txtTerms.Text = "";
            tabConProdDetails.Visible = false;
            txtSno.Visible = false;

            // In BILL mode tax and excise apply to the whole bill, so the per-line tax and excise
            // columns are hidden. In other modes they come per product, so the bill-level tax and
            // excise choices are disabled.
            if (GeneralClass.CompTaxType == "BILL")
            {
                dgv1.Columns[10].Visible = false;
                dgv1.Columns[11].Visible = false;
                dgv1.Columns[12].Visible = false;
                dgv1.Columns[13].Visible = false;
                dgv1.Columns[18].Visible = false;
                dgv1.Columns[19].Visible = false;
            }
            else
            {
                cbExcise.Enabled = false;
                cbTax.Enabled = false;
            }
            dgv1.Columns[14].Visible = false;            

            // Removes every order line but the trailing new-entry row. Going from the end toward 0
            // keeps the remaining indexes valid as rows disappear.
            if (dgv1.Rows.Count > 1)
            {
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }

            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            // Dates default to today while today is before the financial-year end; on or after
            // that date they default to the year-end instead.
            if (GeneralClass.FinyrEnd > DateTime.Now.Date)
            {
                dtpOrderDate.Value = DateTime.Now.Date;
                dtpQuotDate.Value = DateTime.Now.Date;
            }
            else
            {
                dtpOrderDate.Value = GeneralClass.FinyrEnd;
                dtpQuotDate.Value = GeneralClass.FinyrEnd;
            }
        }
        /// <summary>
        /// The purchase option flags are strings, and only the exact value "False" disables free
        /// quantity, per-product discount or MRP entry. The tax and excise summary grids are always
        /// hidden here.
        /// </summary>
        private void ControlSetting()
        {
            if (GeneralClass.FreeQtyReqrdInPurchase == "False")
                txtFree.Enabled = false;
            if (GeneralClass.ProductWiseDiscReqrdInPurchase == "False")
                txtDisc.Enabled = false;
            if (GeneralClass.MrpReqrdInPurchase == "False")
                txtMRP.Enabled = false;
           
            lblWayBill.Text = "Terms-3";

            dgvTaxDetails.Visible = false;
            dgvExciseDetails.Visible = false;
        }
        #endregion
        /// <summary>
        /// A row count above 1 means at least one real line beyond the new-entry row. Only then
        /// does the user confirm before all entries are cleared.
        /// </summary>
        public void RefreshForm()
        {
            if (dgv1.RowCount > 1)
            {
                DialogResult Dr = MessageBox.Show("Are you sure to Refresh ? ",
                                                                   "Confirmation",
                                                                   MessageBoxButtons.YesNo,
                                                                   MessageBoxIcon.Question);
                if (Dr == DialogResult.Yes)
                    ResetForm();
            }
            else ResetForm();
        }

    }
}
