/*
 * Records a sale return on a Windows Forms screen: shortcut keys call the form's actions, and
 * loading resets the form, sets up the grid columns and checks whether the user may save.
 * TaxCalcBillWise adds up the line totals in column 13 of the item grid, writes the total amount
 * and tax boxes, and then calls fillGrandTotal to combine every charge box into the grand total.
 * ProdWiseTaxSaving writes ledger and tax rows through ExecuteInsert on the shared
 * GeneralClass.con inside OlTrSave. It reads dtTaxMasters and dtExcMasters, so the transaction
 * must be open and both tables loaded before it is called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        private string Pname = string.Empty;
        private string Pplace = string.Empty;
        private string CodeParty = string.Empty;
        bool flag = false;
        string CodeTpt = "";
        int rowno = 0;
        float amount = 0.0f;
        int TaxNo = 0;
        int ExcNo = 0;
        int NoOfTaxes = 0;
        int NoOfExcise = 0;
        float TaxTot = 0.0f;
        float ExcTot = 0.0f;
        int rowcount = 0;
        bool StatusCheck = false;
        private string AcTranType = "";
        private string Cash = "Cash";

        //variables for Item Grid
        string DateSaleRet = "";
        string DateChallan = "";
        string DateLR = "";
        //variables for Tax Grid
        string TaxCode = "";
        //Variable for Excise Grid
        string ExciseCode = "";
        //Variables for Other Grid
        string FreightCode = "";
        string OtherCode = "";
        string MiscCode = "";
        string CodeExcise = "";
        string CodeTax = "";
        //variables for Batchwise
        string mfg = "";
        string exp = "";
        string DateMfg = "";
        string DateExp = "";
        //variables for Filling Stores
        string StorCodeForSelect = "";
        string LedgerGstType = "";
        bool AllLedgerSelect = false;
        private String SQL = String.Empty;
        string BalType = "";
        //variable for transaction
        System.Data.OleDb.OleDbTransaction OlTrSave = null;
        int StateNo = 0;
        decimal DrAmt = 0;

        //GST related
        int dday = 0;
        string MRCode = "";

        //Data Tables
        DataTable dtMRs = null;
        /// <summary>
        /// Tax master rows matched by TaxName in ProdWiseTaxSaving to get the Amount, Tax and
        /// TaxCode columns; First() throws if a grid tax name has no match here.
        /// </summary>
        DataTable dtTaxMasters = null;
        /// <summary>
        /// Excise master rows matched by ExciseName to get the ExciseAmount, CessAmount,
        /// HECessAmount, ExcisePer and ExcCode columns; a missing name makes First() throw.
        /// </summary>
        DataTable dtExcMasters = null;
        /// <summary>
        /// Filled by fillStore in Store order, so combo item j stands for row j of this table and
        /// its StorCode.
        /// </summary>
        DataTable dtStores = null;
        DataTable dtCompanyMkt = null;
        DataTable dtCompanyMfg = null;
        DataTable dtLedgers = null;
        DataTable dtTransporter = null;
        DataTable dtDueDates = null;
        DataTable dtAllLedgers = null;
        DataTable dtSalDueDates = null;
        bool PartySearchingStyle2 = false;

        public frmSaleReturn()
        {
            InitializeComponent();
        }

        //KeyPress of Shortcut Keys
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // A key handled here returns true, so it never reaches the focused control; any other
            // key goes to the base class. Ctrl+R is taken and does nothing.
            switch (keyData)
            {
                case Keys.End:
                    txtDiscountPer.Focus();
                    break;
                case Keys.F5:
                    RefreshForm();
                    break;
                case Keys.S | Keys.Control:
                    SAVE();
                    break;
                case Keys.M | Keys.Control:
                    MODIFY();
                    break;
                case Keys.D | Keys.Control:
                    DELETE();
                    break;
                case Keys.X | Keys.Control:
                    CLOSE();
                    break;
                case Keys.L | Keys.Control:
                    LIST();
                    break;
                case Keys.H | Keys.Control:
                    SHOW();
                    break;
                case Keys.P | Keys.Control:
                    PRINT();
                    break;
                case Keys.R | Keys.Control:
                    break;
                case Keys.I | Keys.Alt:
                    dgv1.Focus();
                    break;
                case Keys.L | Keys.Alt:
                    txtParty.Focus();
                    break;
                case Keys.G | Keys.Control:
                    // MultiStoreReqrd is compared as the string "True", so any other text keeps
                    // the store panel hidden.
                    if (GeneralClass.MultiStoreReqrd == "True")
                    {
                        pnlStoreSelection.Visible = true;
                        cbStoreSelection.Focus();
                    }
                    break;
                case Keys.E | Keys.Control:
                    if (StatusCheck == false)
                    {
                        SQL = " Select * from tSaleReturn Where CompId='" + GeneralClass.CompID + "' ";
                        System.Data.DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                        // The serial box opens only when the company has more than one saved
                        // return; with zero or one record Ctrl+E does nothing.
                        if (dt1.Rows.Count > 1)
                        {
                            txtSno.Visible = true; ; txtSno.ReadOnly = false; txtSno.Focus();
                        }
                    }
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        private void frmSaleReturn_Load(object sender, EventArgs e)
        {
            this.Left = 65;
            this.Top = 3;
            // FormReset runs before the grid columns are set up and before any bill is opened from
            // a double click, so the opened bill is not wiped afterwards.
            FormReset();
            pnlLedger.Width = 936;
            pnlLedger.Height = 440;
            pnlDuesAdjustment.Width = 910;
            pnlDuesAdjustment.Height = 342;
            ControlSetting();
            if (GeneralClass.isfromDoubleclick == true) OpenSaleRet(GeneralClass.BillChhNoForOpen);
            DataRow dr1 = null;
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)//to give authorisation before saving
            {
                try
                {
                    // Single() throws when this form name has no row or more than one row. The
                    // catch shows the same warning for that case and for OpSave being false, and
                    // the form stays open either way.
                    dr1 = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr1["OpSave"]) == false)
                    { throw new Exception("You Are Not Authorised To Use This Option"); }
                }
                catch (Exception)
                {
                    MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + lblHeader.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        void ControlSetting()
        {
            // Column indexes follow the designer's column order, so adding or moving a grid column
            // shifts what these lines hide.
            dgv1.Columns[18].Visible = false; //TaxCode
            dgv1.Columns[21].Visible = false; //SchDiscHead
            dgv1.Columns[22].Visible = false; //SchAmount
            dgv1.Columns[24].Visible = false;  //Discount

            //These Two Lines Changes according to Comp Type
            dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
            // For GEN companies the batch column is widened to 200 and the packing and sample
            // columns are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                dgv1.Columns[4].Width = 200;
                dgv1.Columns[5].Visible = false; //Packing
                dgv1.Columns[6].Visible = false; //Sample
            }

        }
        /// <summary>
        /// Works in two ways. For an MRP-inclusive tax name the tax is taken out of the summed line
        /// totals: a sum of 1180 at 18% gives a total of 118000/118 = 1000 and a tax of 180.
        /// Otherwise the tax is added on top: 5% of (1000 − 0 discount + 0 excise + 0 other) = 50,
        /// with freight and misc left out of the base. Any exception, such as an unknown tax name
        /// or an empty box, is swallowed and leaves the boxes partly updated.
        /// </summary>
        private void TaxCalcBillWise()//for calculating gst for bill wise
        {
            try
            {
                if (cbTax.Text.Contains("M.R.P.") || cbTax.Text.Contains("MRP"))
                {
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    decimal TotSale = 0; int i = 0;
                    // Stops at Count − 1 to skip the grid's blank new row.
                    for (; i < dgv1.Rows.Count - 1; i++)
                    {
                        TotSale = TotSale + Convert.ToDecimal(dgv1.Rows[i].Cells[13].Value);//LineTot Double Asigned
                    }
                    decimal TotVal = ((TotSale * 100) / (Convert.ToDecimal(txtTaxPer.Text) + 100));
                    decimal GST = (TotVal * Convert.ToDecimal(txtTaxPer.Text) / 100);
                    txtTotalAmount.Text = TotVal.ToString();
                    txtTax.Text = GST.ToString();
                    decimal TotAmt = Convert.ToDecimal(txtTotalAmount.Text);
                    // The total is rounded to 2 places here; the tax is rounded later in
                    // fillGrandTotal.
                    TotAmt = Math.Round(TotAmt, 2);
                    txtTotalAmount.Text = TotAmt.ToString();
                    fillGrandTotal();
                }
                else
                {
                    decimal TotSale = 0; int i = 0;
                    for (; i < dgv1.Rows.Count - 1; i++)
                    {
                        TotSale = TotSale + Convert.ToDecimal(dgv1.Rows[i].Cells[13].Value);//LineTot Double Asigned
                    }
                    txtTotalAmount.Text = TotSale.ToString();
                    txtTaxPer.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxName='" + cbTax.Text.Replace("'", "''") + "'", "mTax");
                    txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text))) / 100).ToString();
                    fillGrandTotal();
                }
            }
            catch (Exception)
            { }
        }
        private void fillGrandTotal()
        {
            try
            {
                // Reset first, so if a later conversion fails the box shows 0.00 instead of an old
                // grand total.
                txtGrand.Text = "0.00";
                // Grand = total − discount + freight + other + misc + round + tax + excise. It
                // uses the tax before rounding, so a tax of 180.004 counts in full and only the
                // final sum is rounded.
                txtGrand.Text = ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text))).ToString();
                float Excise1 = Convert.ToSingle(txtExcise.Text);
                Excise1 = (float)Math.Round(Excise1, 2);
                double GrandT = Convert.ToDouble(txtGrand.Text);
                GrandT = Math.Round(GrandT, 2);
                txtExcise.Text = Excise1.ToString();
                txtGrand.Text = GrandT.ToString();

                float Tax = Convert.ToSingle(txtTax.Text);
                Tax = (float)Math.Round(Tax, 2);
                txtTax.Text = Tax.ToString();
            }
            catch (Exception)
            { }
        }
        void ClearGrid()
        {
            //Clearing Item Grid
            if (dgv1.Rows.Count > 1)
            {
                // Goes backwards from Count − 2, so indexes don't shift during removal and the
                // blank new row, which can't be removed, stays.
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }
            //Clearing Tax Grid
            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.RemoveAt(i);
                }
            }
            //Clearing Excise Grid
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Runs a statement on the shared connection with no transaction set.
        /// </summary>
        void InsUpDeleCall(string SQL1)
        {
            System.Data.OleDb.OleDbCommand command = new OleDbCommand(SQL1);
            command.Connection = GeneralClass.con;
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
        }
        System.Data.DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);
            DataSet ds = new DataSet();
            da.Fill(ds);
            DataTable dtGrid = new DataTable();
            // Fill names its first table "Table"; a lookup by name ignores case when only one
            // table matches, so "table" finds it.
            dtGrid = ds.Tables["table"];
            return dtGrid;
        }
        void fillStore()
        {
            SQL = " Select Store, StorCode from mStore Order By Store ";

            dtStores = GeneralClass.SelectionQuery(SQL);

            cbStoreSelection.Items.Clear();

            // Items are added in table order, which keeps combo indexes in line with dtStores
            // rows.
            for (int j = 0; j < dtStores.Rows.Count; j++)
            {
                cbStoreSelection.Items.Add(dtStores.Rows[j].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// OleDb binds "?" placeholders by position, so the values must be passed in the target
        /// table's column order. Clearing the parameters lets one command be reused for the next
        /// insert.
        /// </summary>
        private void ExecuteInsert(OleDbCommand cmd, string sql, params object[] values)
        {
            cmd.CommandText = sql;
            cmd.Parameters.Clear();
            foreach (object v in values)
            {
                cmd.Parameters.AddWithValue("?", v);
            }
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Does anything only when CompTaxType is "PROD". Tax grid column 1 holds the taxable
        /// amount and column 2 the tax for each tax name.
        /// </summary>
        void ProdWiseTaxSaving()
        {
            OleDbCommand cmdNew1 = new OleDbCommand();
            cmdNew1.Connection = GeneralClass.con;
            cmdNew1.Transaction = OlTrSave;
            string LedgName = ""; string Amount1 = ""; string TaxCode1 = ""; string Tax1 = "";
            // Month and day are not zero-padded, so single-digit parts come out as one digit.
            string DateL = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
            if (GeneralClass.CompTaxType == "PROD")
            {
                #region Saving Product Wise Tax
                // Covers every row, including the blank new row; Convert.ToSingle of a null cell
                // gives 0, so the check below skips it.
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        Amount1 = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString().Trim() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["Amount"]).First().ToString();
                        Tax1 = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString().Trim() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["Tax"]).First().ToString();
                        LedgName = "Sale/Ret Amount";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        // Twelve positional values: company, ledger name, ledger code, invoice,
                        // "0", return number, date, three zeros, amount and financial year. The
                        // amount row posts the taxable value to the tax's Amount ledger.
                        ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, LedgName, Amount1, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, DateL, 0d, 0d, 0d, dgvTaxDetails.Rows[i].Cells[1].Value, GeneralClass.FnYrCode);

                        LedgName = "Sale/Ret Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        // The same layout, posting the tax value in column 2 to the tax's Tax
                        // ledger.
                        ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, LedgName, Tax1, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, DateL, 0d, 0d, 0d, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    }
                }

                #region Save into tTaxSaleRet
                // Here the new row is left out by RowCount − 1. Each tax line's grid position i is
                // stored as its serial, so row order sets the serial numbers.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    TaxCode1 = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString().Trim() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    SQL = " Insert into tTaxSaleRet values (?,?,?,?,?,?,?)";
                    ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, TaxCode1, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                }

                #endregion

                #endregion

                #region Saving Product Wise Excise
                // Excise is saved only when TaxPattern is "VAT", and only inside the product-wise
                // branch.
                if (GeneralClass.TaxPattern == "VAT")
                {
                    #region Saving ED etc
                    for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                    {
                        if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                        {
                            string ED = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString().Trim() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExciseAmount"]).First().ToString();
                            string CESS = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString().Trim() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["CessAmount"]).First().ToString();
                            string HECESS = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString().Trim() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["HECessAmount"]).First().ToString();
                            string Per = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString().Trim() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcisePer"]).First().ToString();

                            // Excise = base × ExcisePer / 100; cess is 2% of that and HE cess 1%.
                            // A base of 10000 at 12% gives 1200, cess 24 and HE cess 12.
                            decimal ExcVal = (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(Per)) / 100;
                            decimal Cess = (ExcVal * 2) / 100;
                            decimal HECess = (ExcVal * 1) / 100;
                            // The ledger name has the excise name and a trailing space added, so
                            // each excise head gets its own three ledger rows.
                            LedgName = "Sale/Ret Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                            ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, LedgName, ED, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, DateL, 0d, 0d, 0d, ExcVal, GeneralClass.FnYrCode);

                            LedgName = "Sale/Ret Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                            ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, LedgName, CESS, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, DateL, 0d, 0d, 0d, Cess, GeneralClass.FnYrCode);

                            LedgName = "Sale/Ret HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                            ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, LedgName, HECESS, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, DateL, 0d, 0d, 0d, HECess, GeneralClass.FnYrCode);
                        }
                    }


                    #endregion

                    #region Save into tExcSaleRet
                    // One tExcSaleRet row for each excise line except the new row, with grid
                    // position i as its serial.
                    for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                    {
                        string Code = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString().Trim() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();
                        SQL = " Insert into tExcSaleRet values (?,?,?,?,?,?,?)";
                        ExecuteInsert(cmdNew1, SQL, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, Code, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    }

                    #endregion
                }

                #endregion
            }
        }
    }
}
