/*
 * Maintains the company table through a form that switches between new-company and modify mode via
 * StatusCheck. RefreshForm resets the form to new mode and proposes codes, and a grid double-click
 * loads a company and switches to modify mode. Values and Columns are parallel arrays that drive
 * both SAVE's insert and MODIFY's update. SAVE works out every new code before opening one
 * transaction, then writes the company, its year, control rows, opening ledger rows and an excise
 * head, rolling all of it back on any exception.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Admin › Main Company: adds, lists and modifies the companies (Company) with the columns the
    /// login reads and the registers print. A new company is a trial company (cCLNO 'TRIAL') and
    /// gets its first financial year (mFinYear) and that year's settings rows (mCtrl, mCtrlOther,
    /// mCtrlOther2, mCtrlOther3, mCtrlTrans, mCtrlTrans2, mCtrlTrans3), so it can be signed in to.
    /// StatusCheck is false for a new company and true after a grid double-click.
    /// </summary>
    public partial class frmMainCompany : AdminFormBase
    {
        /// <summary>
        /// SAVE throws unless this is false and MODIFY throws unless it is true; Validations checks
        /// the year dates only when it is false.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Its rows are added to cbState in the same order, so a combo index is also a row index
        /// here; StateCode and the double-click both rely on that.
        /// </summary>
        private DataTable dtStates;

        public frmMainCompany()
        {
            InitializeComponent();
        }

        private void frmMainCompany_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>New-company mode; proposes the next code, "COID" and 4 digits (the first COID1001), and this year's dates for its first year.</summary>
        public override void RefreshForm()
        {
            StatusCheck = false;
            dtStates = Query(" Select State, SttCode from mState Order by State ");
            cbState.Items.Clear();
            foreach (DataRow r in dtStates.Rows) cbState.Items.Add(r["State"].ToString());
            foreach (TextBox t in new[] { txtName, txtShortName, txtAddress, txtAddress2, txtCity, txtPin, txtPhone, txtMobile, txtEmail, txtGstNo, txtPan, txtBillHeading })
                t.Text = "";
            cbState.SelectedIndex = -1;
            cbCompType.Text = "WHS";
            cbCompSubType.Text = "General";
            cbTaxType.Text = "PROD";
            cbTaxPattern.Text = "GST";
            cbGstType.Text = "REGISTERED";
            // If the session's FinYrSt is later than the picker's MinDate it is used; otherwise
            // the April-to-March year holding today is used, e.g. today 15 Feb 2025 gives month 2
            // < 4, so 1 Apr 2024.
            dtpYearFrom.Value = GeneralClass.FinYrSt > dtpYearFrom.MinDate ? GeneralClass.FinYrSt : new DateTime(DateTime.Today.Month >= 4 ? DateTime.Today.Year : DateTime.Today.Year - 1, 4, 1);
            // The year ends the day before its anniversary, e.g. 1 Apr 2024 gives 31 Mar 2025.
            dtpYearTo.Value = dtpYearFrom.Value.AddYears(1).AddDays(-1);
            dtpYearFrom.Enabled = dtpYearTo.Enabled = true;
            fillGrid();
            try
            {
                // In LIKE each "_" matches one character, so only codes of COID plus four
                // characters count, and right(...,4) takes those four.
                string max = GeneralClass.FindCode(" Select right(max(CompID),4) from Company Where CompID like 'COID____' ", "Company");
                // An empty result starts at COID1001; otherwise "1007" gives COID1008. A
                // non-numeric tail makes Convert throw, and the catch below shows the message.
                txtCode.Text = "COID" + (max == "" ? 1001 : Convert.ToInt32(max) + 1);
                // isnull makes an empty table propose 1.
                txtSno.Text = GeneralClass.FindCode(" Select isnull(max(cSno),0)+1 from Company ", "Company");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            txtName.Focus();
        }

        private void fillGrid()
        {
            // Headers and widths below are set by position, so this column order must stay; the
            // double-click also reads CompID from cell 0.
            dgv1.DataSource = Query(" Select CompID, cSno, cName, cShortName, cCity, cCompType, CompSubType, cTaxPattern, cGST from Company Order by cSno ");
            string[] heads = { "Code", "S.No.", "Company Name", "Short Name", "City", "Type", "Sub Type", "Tax", "GST No." };
            int[] widths = { 80, 45, 220, 90, 100, 50, 80, 45, 130 };
            for (int i = 0; i < heads.Length; i++)
            {
                dgv1.Columns[i].HeaderText = heads[i];
                dgv1.Columns[i].Width = widths[i];
            }
        }

        /// <summary>
        /// Returns "" when no state is chosen, but Validations rejects that case before Values is
        /// ever called.
        /// </summary>
        private string StateCode() => cbState.SelectedIndex < 0 ? "" : dtStates.Rows[cbState.SelectedIndex]["SttCode"].ToString();

        /// <summary>
        /// Each failure throws with its message, and the caller's catch shows it and stops the save
        /// or update.
        /// </summary>
        private void Validations()
        {
            if (txtName.Text.Trim() == "")
                throw new Exception("Please Enter Company Name");
            if (txtShortName.Text.Trim() == "")
                throw new Exception("Please Enter Short Name");
            if (cbState.SelectedIndex < 0)
                throw new Exception("Please Select State");
            int n;
            // Values later uses Convert.ToInt32 on this text and relies on this check.
            if (!int.TryParse(txtSno.Text, out n))
                throw new Exception("Please Check S.No.");
            // Excluding the form's own code lets a company keep its short name when modified; in
            // new mode the code is the proposed one and matches no row.
            if (Query(" Select CompID from Company Where cShortName=? and CompID<>? ", txtShortName.Text.Trim(), txtCode.Text).Rows.Count > 0)
                throw new Exception("This Short Name is already Exist !!! ");
            // Only new mode writes a year, so only then are the dates checked.
            if (!StatusCheck && dtpYearTo.Value.Date <= dtpYearFrom.Value.Date)
                throw new Exception("Please Check Financial Year Dates");
        }

        /// <summary>The values of the columns both SAVE and MODIFY write, in the order of Columns.</summary>
        private object[] Values()
        {
            // Each element must sit at the same index as its column name in Columns; adding a
            // column means adding it at the same position in both arrays.
            return new object[] { Convert.ToInt32(txtSno.Text), txtName.Text.Trim(), txtShortName.Text.Trim(), txtAddress.Text.Trim(), txtAddress2.Text.Trim(), txtCity.Text.Trim(),
                StateCode(), txtPin.Text.Trim(), txtPhone.Text.Trim(), txtMobile.Text.Trim(), txtEmail.Text.Trim(), txtGstNo.Text.Trim(), txtPan.Text.Trim(),
                cbCompType.Text, cbTaxType.Text, cbCompSubType.Text, cbTaxPattern.Text, cbGstType.Text, txtBillHeading.Text.Trim() };
        }

        private static readonly string[] Columns = { "cSno", "cName", "cShortName", "cAddress", "cAddress2", "cCity", "cState", "cPin", "cPhone", "cMobile", "cEmail", "cGST", "cPan",
            "cCompType", "cTaxType", "CompSubType", "cTaxPattern", "cGstType", "cBillHeading" };

        /// <summary>Adds the company as a trial company with its first year and that year's settings rows.</summary>
        public override void SAVE()
        {
            OleDbTransaction tr = null;
            try
            {
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                DialogResult d = MessageBox.Show("Are you sure to Save Company ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (d != DialogResult.Yes) return;
                Validations();
                string comp = txtCode.Text;
                // Financial-year codes are numbered across all companies: no rows gives FNY10001,
                // and a max tail of "10004" gives FNY10005.
                string max = GeneralClass.FindCode(" Select right(max(FinCode),5) from mFinYear ", "mFinYear");
                string fnYr = "FNY" + (max == "" ? 10001 : Convert.ToInt32(max) + 1);
                DateTime from = dtpYearFrom.Value.Date, to = dtpYearTo.Value.Date;
                // the Cash, ROUND OFF A/C and DISCOUNT A/C ledgers there are (masters are joint: the vouchers look a ledger up by its name alone) and its own nil excise head (the product master reads it by company)
                Func<string, string> ledger = name => Query(" Select LdgCode from mLedger Where Party=? ", name).Rows[0][0].ToString();
                string cash = ledger("Cash"), roundOff = ledger("ROUND OFF A/C"), discount = ledger("DISCOUNT A/C");
                // The new excise head gets EXC plus max+1, e.g. a tail of 10003 gives EXC10004.
                int exc = Convert.ToInt32(GeneralClass.FindCode(" Select right(max(ExcCode),5) from mExcise ", "mExcise"));
                string opl = GeneralClass.FindCode(" Select right(max(OplCode),5) from mOpLedger ", "mOpLedger");
                // op holds the current maximum, or 10000 when there is none, and is
                // pre-incremented below, so the first new row gets max+1.
                int op = opl == "" ? 10000 : Convert.ToInt32(opl);
                // The layout is CompID at 0, cCLNO at 1, and Values() from index 2 on, matching
                // the insert's column list.
                object[] values = new object[] { comp, "TRIAL" };
                Array.Resize(ref values, 2 + Columns.Length);
                Values().CopyTo(values, 2);

                tr = GeneralClass.con.BeginTransaction();
                // new string(',', 19) turns into nineteen ", ?" after the first "?, ?", giving 21
                // placeholders for the 21 values.
                Execute(tr, " Insert into Company (CompID, cCLNO, " + string.Join(", ", Columns) + ") values (?, ?" + new string(',', Columns.Length).Replace(",", ", ?") + ") ", values);
                // FinYearName is the two calendar years, e.g. 2024-2025.
                Execute(tr, " Insert into mFinYear (CompID, FinCode, FinYearName, StartDate, EndDate) values (?, ?, ?, ?, ?) ", comp, fnYr, from.Year + "-" + to.Year, from, to);
                // Both freeze dates are set to the day before the year starts, e.g. 31 Mar 2024.
                // The cash ledger also serves as the card and Paytm ledger.
                Execute(tr, " Insert into mCtrl (CompID, FnYrCode, DataFreezUpto, BankFreezUpto, CashSaleLedgerCode, CardSaleLedgerCode, PaytmSaleLedgerCode, RoundOffLedgerCode, DiscountLedgerCode) values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                    comp, fnYr, from.AddDays(-1), from.AddDays(-1), cash, cash, cash, roundOff, discount);
                foreach (string l in new[] { cash, roundOff, discount })
                {
                    // its opening rows, as the ledger master writes them (0, Dr): the vouchers list ledgers through tPartyLedger
                    string opCode = "OPL" + (++op);
                    // The OplCode is reused as the party-ledger row's invoice and transaction
                    // numbers.
                    Execute(tr, " Insert into mOpLedger (CompID, OplCode, LdgCode, Opening, BalType, OpenDate, FnYrCode) values (?, ?, ?, 0, 'Dr', ?, ?) ", comp, opCode, l, from, fnYr);
                    Execute(tr, " Insert into tPartyLedger (CompId, PLTranType, PLLdgCode, PLInvoiceNo, PLInwardNo, PLTranNo, PLTranDate, PLpTotal, PLsTotal, PLCredit, PLDebit, FnYrCode) values (?, 'Opening', ?, ?, '0', ?, ?, 0, 0, 0, 0, ?) ", comp, l, opCode, opCode, from, fnYr);
                }
                Execute(tr, " Insert into mExcise (CompId, ExcCode, ExciseName, ExcisePer, TaxPer) values (?, ?, 'NIL', 0, 0) ", comp, "EXC" + (exc + 1));
                Execute(tr, " Insert into mCtrlOther (CompId, FnYrCode, TaxSystem, TaxPattern, SmsSenderID, SmsMsgStart, SmsMsgEnd) values (?, ?, ?, ?, '', '', '') ", comp, fnYr, cbTaxType.Text, cbTaxPattern.Text);
                // Only the keys are written here; these statements set no other columns.
                foreach (string table in new[] { "mCtrlOther2", "mCtrlOther3", "mCtrlTrans", "mCtrlTrans2", "mCtrlTrans3" })
                    Execute(tr, " Insert into " + table + " (CompId, FnYrCode) values (?, ?) ", comp, fnYr);
                // Commit comes only after every insert has succeeded.
                tr.Commit();
                MessageBox.Show("Company Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                // After a commit the transaction's Connection is null, so a later failure does not
                // try to roll back.
                if (tr != null && tr.Connection != null) tr.Rollback();
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Changes the company's details; for the signed-in company the login's values are taken over again.</summary>
        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Running in Save Mode");
                DialogResult d = MessageBox.Show("Are You Sure To Update Company ? ", "Confirm Record for Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d != DialogResult.Yes) return;
                Validations();
                object[] values = Values();
                Array.Resize(ref values, values.Length + 1);
                values[values.Length - 1] = txtCode.Text;
                // Joining with "=?, " and adding "=?" gives 19 assignments, and the code appended
                // to values fills the WHERE placeholder.
                Execute(null, " Update Company Set " + string.Join("=?, ", Columns) + "=? Where CompID=? ", values);
                // Applies only when the edited code is the signed-in GeneralClass.CompID.
                if (txtCode.Text == GeneralClass.CompID) ApplyCompany(txtShortName.Text.Trim());
                MessageBox.Show("Company Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv1.CurrentRow == null) return;
            DataTable dt = Query(" Select " + string.Join(", ", Columns) + " from Company Where CompID=? ", dgv1.CurrentRow.Cells[0].Value.ToString());
            // If the row is gone, the form keeps its previous mode and contents.
            if (dt.Rows.Count == 0) return;
            StatusCheck = true;
            DataRow r = dt.Rows[0];
            txtCode.Text = dgv1.CurrentRow.Cells[0].Value.ToString();
            txtSno.Text = r["cSno"].ToString();
            txtName.Text = r["cName"].ToString();
            txtShortName.Text = r["cShortName"].ToString();
            txtAddress.Text = r["cAddress"].ToString();
            txtAddress2.Text = r["cAddress2"].ToString().Trim();
            txtCity.Text = r["cCity"].ToString();
            cbState.SelectedIndex = -1;
            // The state is matched by SttCode; when nothing matches the combo stays at -1, and
            // Validations blocks the update until a state is chosen.
            for (int i = 0; i < dtStates.Rows.Count; i++)
                if (dtStates.Rows[i]["SttCode"].ToString() == r["cState"].ToString()) cbState.SelectedIndex = i;
            txtPin.Text = r["cPin"].ToString();
            txtPhone.Text = r["cPhone"].ToString();
            txtMobile.Text = r["cMobile"].ToString();
            txtEmail.Text = r["cEmail"].ToString();
            txtGstNo.Text = r["cGST"].ToString();
            txtPan.Text = r["cPan"].ToString();
            cbCompType.Text = r["cCompType"].ToString();
            cbTaxType.Text = r["cTaxType"].ToString();
            cbCompSubType.Text = r["CompSubType"].ToString();
            cbTaxPattern.Text = r["cTaxPattern"].ToString();
            cbGstType.Text = r["cGstType"].ToString();
            txtBillHeading.Text = r["cBillHeading"].ToString();
            // Modify mode never writes mFinYear, so the year pickers are locked; RefreshForm
            // enables them again.
            dtpYearFrom.Enabled = dtpYearTo.Enabled = false;
        }
    }
}
