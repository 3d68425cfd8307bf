/*
 * Changes or removes a saved stock issue voucher through the shared OleDb connection in
 * GeneralClass.con. MODIFY and DELETE both need StatusCheck to be true and a Yes in the confirm
 * box. For users other than ADMIN they check this form's permission row, and MODIFY also limits
 * how many days after entry a voucher can change. Each then runs its statements on one
 * OleDbCommand inside the transaction held in OlTrSave, committing at the end or rolling back and
 * showing the message if an exception occurs inside it. SetCommandParameters refills that
 * command's positional parameters before every statement.
 */
namespace DRATAVIO
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public partial class frmStockIssue : Form, ICommon
    {

        /// <summary>
        /// Rewrites an existing voucher identified by txtStIssueNo, CompID and FnYrCode. The header
        /// row is updated in place, and the child rows are deleted and written again from the
        /// current form. Which child tables are touched depends on the invoice type chosen in
        /// cbInvoiceType.
        /// </summary>
        public void MODIFY()
        {
            DialogResult result;
            DataRow row;
            int allowedDays;
            DateTime entryDate;
            int daysSinceEntry;
            string cashSaleLedgerCode;
            DataTable dtParty;
            string vatPrefix;
            string taxType;
            OleDbCommand command;
            Exception exception1;
            int rowIndex;
            try
            {
                // When StatusCheck is false, the else branch throws "Running in Save Mode". The
                // outer catch shows that message and nothing is written.
                if (StatusCheck)
                {
                    result = MessageBox.Show("Are you sure to Modify STOCK ISSUE ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Only the exact user name ADMIN, after trimming and upper-casing, skips
                        // the permission and day checks. So " admin " is treated the same as
                        // ADMIN.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws if no permission row, or more than one, has this
                            // form's Name. That exception reaches the outer catch and its message
                            // is shown, so a user with no row for this form cannot modify.
                            row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single<DataRow>();
                            if (!Convert.ToBoolean(row["OpModify"]))
                            {
                                throw new Exception("You Are Not Authorised To Use This Option");
                            }
                            allowedDays = Convert.ToInt32(row["OpModifyDays"]);
                            // The stored issue date is read from the database, not from
                            // dtpStIssueDate, so moving the date on screen does not change the day
                            // limit. The issue number is placed in the literal with each single
                            // quote doubled, so a quote in the number does not end the string.
                            entryDate = Convert.ToDateTime(GeneralClass.FindCode("Select StiStIssueDate from tStockIssue Where StiStIssueNo='" + this.txtStIssueNo.Text.Replace("'", "''") + "' ", "tStockIssue"));
                            // TimeSpan.Days counts whole days only. For example, with OpModifyDays
                            // = 3, a voucher entered 3 days and 20 hours ago gives daysSinceEntry = 3, which
                            // is not greater than 3, so it can still be changed.
                            daysSinceEntry = (DateTime.Now - entryDate).Days;
                            if (daysSinceEntry > allowedDays)
                            {
                                throw new Exception(" Modification not allowed after " + allowedDays + " Day(s) From Entry Date ");
                            }
                        }
                        // Discount and rounding are recalculated before any total is read from the
                        // text boxes. The header update takes txtDiscountBill, txtRound and
                        // txtGrand as they stand after these calls.
                        this.DiscCalc();
                        this.AutoRound();
                        // When a ledger was created while the form was open, the ledger lists are
                        // reloaded. The freight, other and misc lookups below search dtLedgers, so
                        // a new name would otherwise not be found.
                        if (this.NewLedgerCreated)
                        {
                            this.fillAllLedgers();
                        }
                        // AcTranType is cleared here and set to "Stock Issue" only on the
                        // wholesale party ledger path. Any value from an earlier run does not
                        // carry over.
                        this.AcTranType = "";
                        cashSaleLedgerCode = GeneralClass.CashSaleLedgerCode;
                        // Dates are built as year-month-day text with no zero padding, so a
                        // single-digit month or day stays one digit. The same format is used for
                        // the issue, challan and LR dates.
                        this.DateStIssue = this.dtpStIssueDate.Value.Year + "-" + this.dtpStIssueDate.Value.Month + "-" + this.dtpStIssueDate.Value.Day;
                        this.DateChallan = this.dtpChallanDate.Value.Year + "-" + this.dtpChallanDate.Value.Month + "-" + this.dtpChallanDate.Value.Day;
                        this.DateLR = this.dtpLRDate.Value.Year + "-" + this.dtpLRDate.Value.Month + "-" + this.dtpLRDate.Value.Day;
                        // The party is matched by its exact name in mLedger. If several ledgers
                        // share the name, only the first returned row's LdgCode is used. If none
                        // matches, the save stops with "Select Party Properly".
                        this.SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + this.txtParty.Text.Replace("'", "''") + "' ";
                        dtParty = GeneralClass.SelectionQuery(this.SQL);
                        if (dtParty.Rows.Count > 0)
                        {
                            this.CodeParty = dtParty.Rows[0][0].ToString();
                        }
                        else
                        {
                            throw new Exception("Select Party Properly");
                        }
                        // Each of these lookups runs only when its combo box is not blank. First
                        // throws if the typed text matches no row, which stops the save with that
                        // error. When a box is blank, its code field is not set here and is
                        // written with whatever value it already holds.
                        if (this.cbTransporter.Text.Trim() != "")
                        {
                            this.CodeTpt = Enumerable.First<object>(from d in dtTransporter.AsEnumerable().Where<DataRow>(r => r["Transporter"].ToString() == cbTransporter.Text)
                                                                    select d["TptCode"]).ToString();
                        }
                        if (this.cbFreight.Text.Trim() != "")
                        {
                            this.FreightCode = Enumerable.First<object>(from d in dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbFreight.Text)
                                                                        select d["LdgCode"]).ToString();
                        }
                        if (this.cbOther.Text.Trim() != "")
                        {
                            this.OtherCode = Enumerable.First<object>(from d in dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbOther.Text)
                                                                      select d["LdgCode"]).ToString();
                        }
                        if (this.cbMisc.Text.Trim() != "")
                        {
                            this.MiscCode = Enumerable.First<object>(from d in dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbMisc.Text)
                                                                     select d["LdgCode"]).ToString();
                        }
                        // validation runs only after all the codes are resolved, and before the
                        // tax and excise codes are chosen.
                        this.validation();
                        // In BILL mode, tax and excise are chosen once for the whole voucher, so
                        // their codes come from cbTax and cbExcise. In any other mode both codes
                        // are stored as empty strings.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            this.TaxCode = Enumerable.First<object>(from d in dtTaxMasters.AsEnumerable().Where<DataRow>(r => r["TaxName"].ToString() == cbTax.Text)
                                                                    select d["TaxCode"]).ToString();
                            this.ExciseCode = Enumerable.First<object>(from d in dtExcMasters.AsEnumerable().Where<DataRow>(r => r["ExciseName"].ToString() == cbExcise.Text)
                                                                       select d["ExcCode"]).ToString();
                        }
                        else
                        {
                            this.TaxCode = "";
                            this.ExciseCode = "";
                        }
                        vatPrefix = "VAT";
                        taxType = "";
                        // taxType is Local when the first three characters are exactly "VAT", and
                        // Central otherwise. For example, "VAT 5%" gives Local and "CST 2%" gives
                        // Central. In PROD mode the test reads only the first grid row's TaxApp
                        // cell. Substring(0, 3) throws when the text is shorter than three
                        // characters, for example an empty cbTax, and that ends the save in the
                        // outer catch.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            if (this.dgv1.Rows[0].Cells[(int)StockIssueEn.TaxApp].Value.ToString().Substring(0, 3).CompareTo(vatPrefix) == 0)
                            {
                                taxType = "Local";
                            }
                            else
                            {
                                taxType = "Central";
                            }
                        }
                        else if (this.cbTax.Text.Trim().Substring(0, 3).CompareTo(vatPrefix) == 0)
                        {
                            taxType = "Local";
                        }
                        else
                        {
                            taxType = "Central";
                        }
                        // The Retail, WholeSale and StockIssue types rewrite the detail through
                        // SaveStIssueDetail and SaveStIssueTaxExcGrid. Every other type goes to
                        // the else branch, which restores stock balances and saves through
                        // SaveStoreTransfer. Unlike that branch, this one adds no balance back
                        // before its product ledger rows are deleted.
                        if (this.cbInvoiceType.Text.Trim().Equals("Retail") || this.cbInvoiceType.Text.Trim().Equals("WholeSale") || this.cbInvoiceType.Text.Trim().Equals("StockIssue"))
                        {
                            try
                            {
                                this.OlTrSave = null;
                                // OlTrSave is cleared first and then set to the new transaction.
                                // The catch below rolls back whatever this field holds, so it has
                                // to refer to this save's transaction.
                                this.OlTrSave = GeneralClass.con.BeginTransaction();
                                command = new OleDbCommand();
                                command.Connection = GeneralClass.con;
                                command.Transaction = this.OlTrSave;
                                // The Where clause matches on issue number, company and financial
                                // year. The same number in another company or year is left
                                // untouched.
                                this.SQL = " Update tStockIssue set StiStIssueDate=?, StiLdgCode=?, StiTaxType=?,  StiChallanNo=?, StiChallanDate=?, StiTptCode=?,  StiWayBill=?, StiBox=?, StiWeight=?,  StiLRNo=?, StiLRDate=?, StiRemarks=?,  StiDiscPer=?, StiDiscAmt=?, StiTotalAmount=?, StiExcise=?, StiTax=?, StiFreight=?, StiOther=?, StiMisc=?, StiRoundOff=?, StiGrandTotal=?, StiExcCode=?, StiTaxCode=?, StiFreightCode=?,StiOtherCode=?, StiMiscCode=?, StiCashPName=?, StiCashAddress=?  Where StiStIssueNo=? and CompId=? and FnYrCode=? ";
                                command.CommandText = this.SQL;
                                // The order of values must follow the placeholders: 29 SET values,
                                // then the issue number, CompID and FnYrCode, for 32 in all.
                                // txtCase feeds StiBox. Inserting or moving a column in the SQL
                                // means moving its value to the same position here.
                                this.SetCommandParameters(command, this.DateStIssue, this.CodeParty, taxType, this.txtChallanNo.Text, this.DateChallan, this.CodeTpt, this.txtWayBill.Text, this.txtCase.Text, this.txtWeight.Text, this.txtLRNo.Text, this.DateLR, this.txtRemarks.Text, this.txtDiscountPer.Text, this.txtDiscountBill.Text, this.txtTotalAmount.Text, this.txtExcise.Text, this.txtTax.Text, this.txtFreight.Text, this.txtOther.Text, this.txtMisc.Text, this.txtRound.Text, this.txtGrand.Text, this.ExciseCode, this.TaxCode, this.FreightCode, this.OtherCode, this.MiscCode, this.txtCashParty.Text, this.txtCashAddress.Text, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                // All detail and product ledger rows for this voucher are removed
                                // so that the save calls below can write the grid again. This
                                // avoids duplicate lines when rows were edited or removed.
                                this.SQL = " Delete from tStockIssueDetail Where StiStIssueNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                this.SQL = " Delete from tProductLedger Where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                // Separate per-line tax and excise tables are cleared only in PROD
                                // mode, which matches the per-line tax read from the grid above.
                                if (GeneralClass.CompTaxType == "PROD")
                                {
                                    this.SQL = " Delete from tTaxStIssue where StiTaxStIssueNo=? and CompId=? and  FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                    this.SQL = " Delete from tExcStIssue where StiExcStIssueNo=? and CompId=? and  FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                }
                                // The flag is compared with the string "True", so any other text,
                                // including "true", skips the party ledger. Only WholeSale
                                // vouchers post to the party ledger on this path.
                                if (GeneralClass.StockIssuePartyLedgerEffectReqrd == "True" && this.cbInvoiceType.Text.Trim().Equals("WholeSale"))
                                {
                                    this.AcTranType = "Stock Issue";
                                    // The old party ledger row is deleted before the new one is
                                    // inserted, so the voucher keeps one posting with the new
                                    // grand total.
                                    this.SQL = " Delete from tPartyLedger Where PlTranNo=? and PlTranType=? and CompId=?  and FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    this.SetCommandParameters(command, this.txtStIssueNo.Text, this.AcTranType, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                    // The insert names no columns, so the values must follow
                                    // tPartyLedger's column order. Eight come from parameters and
                                    // four are fixed literals.
                                    this.SQL = " Insert into tPartyLedger values (?,?,?,?, '0',?,?,0,?,0,0,?) ";
                                    command.CommandText = this.SQL;
                                    // Parameter order: CompID, the transaction type, the party
                                    // code, the issue number twice, the issue date, the grand
                                    // total and FnYrCode.
                                    this.SetCommandParameters(command, GeneralClass.CompID, this.AcTranType, this.CodeParty, this.txtStIssueNo.Text, this.txtStIssueNo.Text, this.DateStIssue, this.txtGrand.Text, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                }
                                // Both save methods run before Commit, so the rows they write
                                // belong to this transaction and are rolled back with the rest on
                                // an error.
                                this.SaveStIssueDetail();
                                this.SaveStIssueTaxExcGrid();
                                this.OlTrSave.Commit();
                                MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // The form is refreshed only after a successful commit. On failure
                                // the edited values stay on screen.
                                this.RefreshForm();
                            }
                            catch (Exception exception2)
                            {
                                // The exception is handled here and not thrown again, so the outer
                                // catch does not show the same message a second time.
                                exception1 = exception2;
                                MessageBox.Show(exception1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.OlTrSave.Rollback();
                            }
                        }
                        else
                        {
                            // For the remaining invoice types the saved lines take stock out of
                            // product and batch balances. Those balances are restored from the
                            // stored lines before the new lines are written by SaveStoreTransfer.
                            try
                            {
                                this.OlTrSave = null;
                                this.OlTrSave = GeneralClass.con.BeginTransaction();
                                command = new OleDbCommand();
                                command.Connection = GeneralClass.con;
                                command.Transaction = this.OlTrSave;
                                // This is the same 32-value header update as the first branch,
                                // with the same parameter order.
                                this.SQL = " Update tStockIssue set StiStIssueDate=?, StiLdgCode=?,StiTaxType=?, StiChallanNo=?, StiChallanDate=?, StiTptCode=?, StiWayBill=?, StiBox=?,  StiWeight=?, StiLRNo=?, StiLRDate=?, StiRemarks=?,  StiDiscPer=?, StiDiscAmt=?, StiTotalAmount=?, StiExcise=?, StiTax=?, StiFreight=?, StiOther=?, StiMisc=?, StiRoundOff=?, StiGrandTotal=?, StiExcCode=?, StiTaxCode=?, StiFreightCode=?,StiOtherCode=?, StiMiscCode=?, StiCashPName=?,StiCashAddress=? Where StiStIssueNo=? and  CompId=? and FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.DateStIssue, this.CodeParty, taxType, this.txtChallanNo.Text, this.DateChallan, this.CodeTpt, this.txtWayBill.Text, this.txtCase.Text, this.txtWeight.Text, this.txtLRNo.Text, this.DateLR, this.txtRemarks.Text, this.txtDiscountPer.Text, this.txtDiscountBill.Text, this.txtTotalAmount.Text, this.txtExcise.Text, this.txtTax.Text, this.txtFreight.Text, this.txtOther.Text, this.txtMisc.Text, this.txtRound.Text, this.txtGrand.Text, this.ExciseCode, this.TaxCode, this.FreightCode, this.OtherCode, this.MiscCode, this.txtCashParty.Text, this.txtCashAddress.Text, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                // Each stored line's quantity is added back to the balance of its
                                // product and batch. This must run before the detail and ledger
                                // rows are deleted, because the amounts come from the stored
                                // detail of the voucher being replaced, not from the edited grid.
                                this.SQL = " Select StiQty, StiPrdCode, StiBatch from tStockIssueDetail where StiStIssueNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                DataTable dtStored = new DataTable();
                                // Fill runs the command inside the open transaction, so it reads
                                // the lines as they are stored before this save deletes them.
                                new OleDbDataAdapter(command).Fill(dtStored);
                                for (rowIndex = 0; rowIndex < dtStored.Rows.Count; rowIndex++)
                                {
                                    // The quantity is in parentheses so that a negative stored
                                    // quantity is still added correctly. The update changes every
                                    // product ledger row with that product and batch in this
                                    // company and year, not only one. For example, a stored
                                    // quantity of 5 on a row whose balance is 20 sets that balance
                                    // to 25.
                                    this.SQL = " Update tProductLedger set PrdlBalQty=PrdlBalQty+(?) where  PrdlPrdCode=? and PrdlBatchNo=?  and CompId=? and FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    // Product code and batch are trimmed before matching.
                                    // Convert.ToSingle turns the stored quantity into a float.
                                    this.SetCommandParameters(command, Convert.ToSingle(dtStored.Rows[rowIndex][0]), dtStored.Rows[rowIndex][1].ToString().Trim(), dtStored.Rows[rowIndex][2].ToString().Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                }
                                this.SQL = " Delete from tStockIssueDetail where StiStIssueNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                // The voucher's own product ledger rows are removed after the
                                // balances are restored, so SaveStoreTransfer can post the new
                                // lines without leaving the old ones behind.
                                this.SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                if (GeneralClass.CompTaxType == "PROD")
                                {
                                    this.SQL = " Delete from tTaxStIssue where StiTaxStIssueNo=? and CompId=? and  FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                    this.SQL = " Delete from tExcStIssue where StiExcStIssueNo=? and CompId=? and  FnYrCode=? ";
                                    command.CommandText = this.SQL;
                                    this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                    command.ExecuteNonQuery();
                                }
                                // SaveStoreTransfer runs inside the same transaction before
                                // Commit, so a failure there also undoes the header update and the
                                // balance changes.
                                this.SaveStoreTransfer();
                                this.OlTrSave.Commit();
                                MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.RefreshForm();
                            }
                            catch (Exception exception3)
                            {
                                exception1 = exception3;
                                MessageBox.Show(exception1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.OlTrSave.Rollback();
                            }
                        }
                    }
                }
                else
                {
                    // Caught by the outer catch just below, which only shows the message.
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception exception4)
            {
                // Errors raised before a transaction starts end up here: permission, day limit,
                // party lookup, validation or tax text. At that point nothing has been written.
                exception1 = exception4;
                MessageBox.Show(exception1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Removes a voucher together with its party ledger row, detail lines, product ledger rows
        /// and, in PROD mode, its tax and excise rows. It first adds the stored quantities back to
        /// the product and batch balances. Unlike MODIFY there is no day limit, only the OpDelete
        /// permission.
        /// </summary>
        public void DELETE()
        {
            DialogResult result;
            DataRow row;
            OleDbCommand command;
            int firstRow;
            Exception exception1;
            try
            {
                if (StatusCheck)
                {
                    result = MessageBox.Show("Are you sure to Delete STOCK ISSUE ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // As in MODIFY, only ADMIN skips the check. Single throws when this form
                        // has no permission row or more than one.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single<DataRow>();
                            if (!Convert.ToBoolean(row["OpDelete"]))
                            {
                                throw new Exception("You Are Not Authorised To Use This Option");
                            }
                        }
                        // Every statement below shares one transaction, so a failure at any step
                        // rolls back all the deletions and balance changes.
                        try
                        {
                            this.OlTrSave = null;
                            this.OlTrSave = GeneralClass.con.BeginTransaction();
                            command = new OleDbCommand();
                            command.Connection = GeneralClass.con;
                            command.Transaction = this.OlTrSave;
                            // Party ledger rows are matched on the voucher number, transaction
                            // type, company and year, as in MODIFY.
                            this.SQL = " Delete from tPartyLedger Where PLTranNo=? and PlTranType=? and CompId=? and  FnYrCode=? ";
                            command.CommandText = this.SQL;
                            this.SetCommandParameters(command, this.txtStIssueNo.Text, "Stock Issue", GeneralClass.CompID, GeneralClass.FnYrCode);
                            command.ExecuteNonQuery();
                            // The header is deleted before the stock is restored. The stored
                            // detail is still there, and the transaction keeps these steps together.
                            this.SQL = " Delete from tStockIssue where StiStIssueNo=? and CompId=?  and FnYrCode=? ";
                            command.CommandText = this.SQL;
                            this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            command.ExecuteNonQuery();
                            // The stored detail lines are read before the detail delete below.
                            // That order is what lets their quantities be restored.
                            this.SQL = " Select StiQty, StiPrdCode, StiBatch from tStockIssueDetail where StiStIssueNo=? and CompId=? and  FnYrCode=? ";
                            command.CommandText = this.SQL;
                            this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            DataTable dtStored = new DataTable();
                            new OleDbDataAdapter(command).Fill(dtStored);
                            firstRow = 0;
                            // The loop covers the same stored lines as MODIFY's loop, whatever the
                            // grid now shows. With no stored lines, lastRow is -1 and it does not run.
                            int lastRow = dtStored.Rows.Count - 1;
                            for (int i = firstRow; i <= lastRow; i++)
                            {
                                // Same balance restore as in MODIFY. Each stored quantity is added
                                // to every product ledger row for its product and batch in this
                                // company and year.
                                this.SQL = " Update tProductLedger set PrdlBalQty=PrdlBalQty+(?) where  PrdlPrdCode=? and PrdlBatchNo=?  and CompId=? and FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, Convert.ToSingle(dtStored.Rows[i][0]), dtStored.Rows[i][1].ToString().Trim(), dtStored.Rows[i][2].ToString().Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                            }
                            // Detail and product ledger rows go only after the balances are
                            // restored, because the loop needs the detail rows in the database.
                            this.SQL = " Delete from tStockIssueDetail where StiStIssueNo=? and CompId=? and  FnYrCode=? ";
                            command.CommandText = this.SQL;
                            this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            command.ExecuteNonQuery();
                            this.SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
                            command.CommandText = this.SQL;
                            this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            command.ExecuteNonQuery();
                            // The tax and excise tables are cleared only in PROD mode, matching
                            // MODIFY.
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                this.SQL = " Delete from tTaxStIssue where StiTaxStIssueNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                                this.SQL = " Delete from tExcStIssue where StiExcStIssueNo=? and CompId=? and  FnYrCode=? ";
                                command.CommandText = this.SQL;
                                this.SetCommandParameters(command, this.txtStIssueNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                command.ExecuteNonQuery();
                            }
                            // The form is refreshed only after the commit. A failure keeps the
                            // voucher shown on screen.
                            this.OlTrSave.Commit();
                            MessageBox.Show("Stock Issue Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.RefreshForm();
                        }
                        catch (Exception exception2)
                        {
                            exception1 = exception2;
                            MessageBox.Show(exception1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // The exception is handled here and not thrown again, so the outer
                            // catch does not show it twice.
                            this.OlTrSave.Rollback();
                        }
                    }
                }
                else
                {
                    // A false StatusCheck blocks deletion with this message, shown by the outer
                    // catch.
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception exception3)
            {
                exception1 = exception3;
                MessageBox.Show(exception1.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads positional parameters for the next statement on a command that is reused for
        /// several statements. OleDb binds each "?" by position, not by name, so the order of the
        /// values has to match the order of the placeholders in CommandText.
        /// </summary>
        private void SetCommandParameters(OleDbCommand command, params object[] values)
        {
            // Clearing first stops parameters from the previous statement on the same command from
            // being added ahead of the new ones.
            command.Parameters.Clear();
            foreach (object value in values)
            {
                // A null value is sent as an empty string, not DBNull. So a field whose code was
                // never set is stored as "" rather than as a database null.
                command.Parameters.AddWithValue("?", value ?? "");
            }
        }

    }
}
