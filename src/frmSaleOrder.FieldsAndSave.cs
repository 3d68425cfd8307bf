/*
 * Sale order entry form: loads the tax, excise, product, company, transporter and ledger masters
 * into the combo boxes and tables, numbers new orders from the sale order series, and writes an
 * order's header, lines and tax rows to tSaleOrder, tSaleOrderDetail and tTaxSo. ResetForm clears
 * the screen and reloads every master. SAVE and MODIFY both run ValidationsWithCodeGen, which sets
 * CodeParty, TaxCode and ExciseCode and returns the tax type. They then call SaveOrder inside one
 * transaction on the shared connection. StatusCheck chooses the mode: false allows only SAVE, true
 * allows only MODIFY.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The sale order's fields, constructor, master fills, RefreshForm, SAVE and MODIFY
    /// (tSaleOrder and its detail rows).
    /// </summary>
    public partial class frmSaleOrder : Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// False means a new order is on screen, so SAVE runs; true means an opened order is being
        /// modified, so MODIFY runs. ResetForm sets it back to false.
        /// </summary>
        bool StatusCheck = false;
        bool flag = false;
        bool AllLedgerSelect = false;
        bool PartySearchingStyle2 = false;
        decimal amount = 0;
        decimal TaxTot = 0, ExcTot = 0;
        int i = 0;
        int rowno = 0, rowcount = 0, RowNoforDgvParty = 0;
        int TaxNo = 0, ExcNo = 0, NoOfTaxes = 0;
        string SQL = string.Empty;
        string Pname = "", Pplace = "";
        string CodeParty = "", CodePrd = "", PrdName = "", UnitName = "", PackSize = "", Company = "";
        string CodeOfPrdTax = "", CodeOfPrdExc = "", OrderNoForOpen = "", searchvalue = "";
        string TaxCode = "", ExciseCode = "";
        /// <summary>
        /// One row per tax master, in cbProductTax order, with the name in column 0 and three
        /// numeric strings starting at "0".
        /// </summary>
        string[,] Taxes;
        DataTable dtProducts = null, dtTaxMasters = null, dtExcMasters = null, dtLedgers = null, dtTransporter = null;
        /// <summary>
        /// Transaction that SAVE and MODIFY begin and then commit or roll back; SaveOrder's
        /// commands run inside it.
        /// </summary>
        OleDbTransaction OlTrSave = null;

        public frmSaleOrder()
        {
            InitializeComponent();
            // Fills every combo box and the order number before the form is shown.
            ResetForm();
        }

        /// <summary>
        /// Runs a query on the shared connection and returns the filled table. OLE DB binds "?"
        /// markers by position, so Values must follow the markers' order in SQL1, and a null value
        /// is sent as DBNull.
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

        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value ?? string.Empty);
        }

        // The masters are the same in every year; the year column is the current one, as the
        // order's readers compare it.
        private void fillTax()
        {
            // The first "?" fills the selected FnYrCode column and the second filters CompId,
            // matching the order of the values passed below.
            SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, CompId, ? as FnYrCode from mTax where TaxType='Sales' and CompId=? Order by TaxName desc";
            dtTaxMasters = SelectionQuery(SQL, GeneralClass.FnYrCode, GeneralClass.CompID);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            // Only cbTax gets "As Applicable" at index 0, so tax master i is item i+1 in cbTax but
            // item i in cbProductTax and row i in Taxes.
            cbTax.Items.Add("As Applicable");
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[i]["TaxName"].ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[i]["TaxName"].ToString());
            }
            NoOfTaxes = dtTaxMasters.Rows.Count;
            Taxes = new string[NoOfTaxes, 4];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbProductTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
                Taxes[i, 3] = "0";
            }
        }

        private void fillExcise()
        {
            // Excise masters are filtered by company only, and the names fill both the header and
            // the per-product excise boxes.
            SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId=? Order by ExciseName ";
            dtExcMasters = SelectionQuery(SQL, GeneralClass.CompID);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            cbExcise.Items.Add("As Applicable");
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i]["ExciseName"].ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[i]["ExciseName"].ToString());
            }
        }

        private void fillDtProducts()
        {
            // Index 0 is "All" and -1 is no selection; both load every product of the company,
            // while any other index filters by the selected marketing company.
            if (cbCompany.SelectedIndex <= 0)
                dtProducts = SelectionQuery("Select Product, PackSize, Unit, CompanyMkt, PrdCode, Category from V_ProMas Where CompId=? Order By Product ", GeneralClass.CompID);
            else
                dtProducts = SelectionQuery("Select Product, PackSize, Unit, CompanyMkt, PrdCode, Category from V_ProMas where CompanyMkt=? and CompId=? Order By Product", cbCompany.Text.Trim(), GeneralClass.CompID);
        }

        private void fillSeries()
        {
            try
            {
                // Only the first series row is used; Prefix, Suffix and Digit are read by position
                // as columns 0, 1 and 2.
                DataTable Dtb = SelectionQuery(" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Order' and CompId=? ", GeneralClass.CompID);
                DataTable Dtb1 = SelectionQuery("Select max(SoSno)+1 as maxid from tSaleOrder where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // With no orders yet for the company and year, MAX gives DBNull and the series'
                // Starting number is used; otherwise the number is the highest SoSno plus one, so
                // a highest value of 41 gives 42.
                int sno = Dtb1.Rows[0][0] is DBNull ? Convert.ToInt32(Dtb.Rows[0]["Starting"]) : Convert.ToInt32(Dtb1.Rows[0][0]);
                txtSONo.Text = GeneralClass.makeSeries(Dtb.Rows[0][0].ToString(), Dtb.Rows[0][1].ToString(), Dtb.Rows[0][2].ToString(), sno);
                txtSno.Text = sno.ToString();
            }
            catch (Exception)
            {
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void ResetForm()
        {
            StatusCheck = false;
            flag = false;
            panelPrint.Visible = false;
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            pnlProductDetails.Visible = false;
            dgvProductDetails.Visible = false;
            // The series is filled first, so a reset after a save shows the next number.
            fillSeries();
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            foreach (DataRow r in SelectionQuery(" Select CompanyMkt from mCompanyMkt Where CompId=? Order by CompanyMkt ", GeneralClass.CompID).Rows)
                cbCompany.Items.Add(r[0].ToString());
            dtTransporter = SelectionQuery(" Select Transporter, TptCode, CompId, ? as FnYrCode from mTransporter Where CompId=? Order by Transporter", GeneralClass.FnYrCode, GeneralClass.CompID);
            cbTransporter.Items.Clear();
            foreach (DataRow r in dtTransporter.Rows) cbTransporter.Items.Add(r["Transporter"].ToString());
            dtLedgers = SelectionQuery(" Select Party, LdgCode, CompId, ? as FnYrCode from mLedger Where CompId=? Order By Party", GeneralClass.FnYrCode, GeneralClass.CompID);
            cbFreight.Items.Clear(); cbOther.Items.Clear(); cbMisc.Items.Clear();
            foreach (DataRow r in dtLedgers.Rows)
            {
                cbFreight.Items.Add(r["Party"].ToString());
                cbOther.Items.Add(r["Party"].ToString());
                cbMisc.Items.Add(r["Party"].ToString());
            }
            fillTax();
            fillExcise();
            fillDtProducts();
            cbTax.SelectedIndex = 0;
            cbExcise.SelectedIndex = 0;
            txtParty.Text = ""; txtPlace.Text = ""; txtPONo.Text = ""; txtWayBill.Text = ""; cbTransporter.Text = "";
            txtTerms.Text = ""; txtRemarks.Text = ""; rtbPartyDetails.Text = "";
            cbCompany.Text = ""; txtProduct.Text = ""; txtQty.Text = "0"; txtFree.Text = "0"; txtDisc.Text = "0.00"; txtMRP.Text = "0.00"; txtRate.Text = "0.00";
            txtProdRemark1.Text = ""; txtProdRemark2.Text = "";
            foreach (TextBox t in new[] { txtTotalAmount, txtDiscountPer, txtDiscountBill, txtExcisePer, txtExcise, txtTaxPer, txtTax, txtFreight, txtOther, txtMisc, txtRound, txtGrand })
                t.Text = "0.00";
            cbFreight.Text = ""; cbOther.Text = ""; cbMisc.Text = "";
            // In "PROD" mode tax and excise are chosen per product line, so the header boxes stay
            // at "As Applicable" and are locked.
            if (GeneralClass.CompTaxType == "PROD")
            {
                cbExcise.Enabled = false;
                cbTax.Enabled = false;
            }
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            rno = 0;
            // The date is today, or the financial year's last day if that day has already passed,
            // so a new order falls inside the year.
            DateTime today = GeneralClass.FinyrEnd > DateTime.Now.Date ? DateTime.Now.Date : GeneralClass.FinyrEnd;
            dtpSO.Value = today;
            dtpPO.Value = today;
        }

        public void RefreshForm()
        {
            // More than one row means at least one line is entered beside the grid's trailing row,
            // so the user is asked before the lines are cleared.
            if (dgv1.RowCount > 1)
            {
                if (MessageBox.Show("Are you sure to Refresh ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    ResetForm();
            }
            else ResetForm();
        }

        /// <summary>An order with a line already sold against it (pending quantity below the ordered) stays.</summary>
        private void ValidaInDeleteSaleOrder()
        {
            // A line whose SoPQty is below its SoQty has been sold against; one such line is
            // enough to block the delete, and the exception carries the message shown to the user.
            DataTable dt = SelectionQuery(" Select SoPrdCode from tSaleOrderDetail Where SoOrderNo=? and CompId=? and FnYrCode=? and SoPQty < SoQty ", txtSONo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            if (dt.Rows.Count > 0)
                throw new Exception("Can't Delete !!! \n\n Sale made against this Order");
        }

        /// <summary>Party, tax/excise codes and the date, as frmPurOrder checks them; gives the order's tax type.</summary>
        private string ValidationsWithCodeGen()
        {
            // The left join keeps a party that has no state; its SttNo is then DBNull and is read
            // as 0 below.
            DataTable dtpart = SelectionQuery(" Select LdgCode, SttNo from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party=? ", txtParty.Text);
            if (dtpart.Rows.Count > 0 && dtpart.Rows[0][0].ToString() != "")
                CodeParty = dtpart.Rows[0][0].ToString();
            else
                throw new Exception("Select Party Properly");
            // The grid keeps one trailing row that the save loops skip, so a count of 1 or an
            // empty first cell means no product line.
            if (dgv1.Rows.Count <= 1 || dgv1.Rows[0].Cells[0].Value == null)
                throw new Exception("Party / Product not Selected");

            // Index 0 ("As Applicable") gives "NA"; otherwise First throws if the typed text
            // matches no master name, and that ends the save.
            TaxCode = cbTax.SelectedIndex > 0 ? dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First() : "NA";
            ExciseCode = cbExcise.SelectedIndex > 0 ? dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"].ToString()).First() : "NA";

            // The date check comes after the code lookups; each failed check throws a message that
            // SAVE or MODIFY shows.
            if (dtpSO.Value.Date < GeneralClass.FinYrSt || dtpSO.Value.Date > GeneralClass.FinyrEnd)
                throw new Exception("Order Date is Out of Financial Year ! Can't Save !!");

            int StateNo = dtpart.Rows[0]["SttNo"] is DBNull ? 0 : Convert.ToInt32(dtpart.Rows[0]["SttNo"]);
            // Under "VAT" the tax name decides: a name starting "VAT" is Local and any other is
            // Central. In "PROD" mode that name comes from the first line's DcTax. Otherwise the
            // party's state number is compared with the main company's: equal gives Local, and a
            // party with no state (0) is Central unless the company's number is 0.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                string tax = GeneralClass.CompTaxType == "PROD" ? dgv1.Rows[0].Cells["DcTax"].Value.ToString() : cbTax.Text.Trim();
                return tax.StartsWith("VAT") ? "Local" : "Central";
            }
            return GeneralClass.MainCompanyStateNo.Equals(StateNo) ? "Local" : "Central";
        }

        /// <summary>Writes the order's header, lines and tax rows in the open transaction, in the tables' column order.</summary>
        private void SaveOrder(OleDbCommand cmd, string TaxType)
        {
            // The 30 markers take the values below in the table's column order, because the insert
            // names no columns.
            cmd.CommandText = " Insert into tSaleOrder values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
            SetParameters(cmd, GeneralClass.CompID, txtSno.Text.Trim(), txtSONo.Text.Trim(), dtpSO.Value.ToString("yyyy-MM-dd"), txtPONo.Text,
                dtpPO.Value.ToString("yyyy-MM-dd"), CodeParty, txtWayBill.Text, cbTransporter.Text, txtTerms.Text, txtRemarks.Text,
                txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text,
                txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, cbFreight.Text, cbOther.Text, cbMisc.Text,
                cbExcise.Text, cbTax.Text, GeneralClass.FnYrCode, TaxType);
            cmd.ExecuteNonQuery();

            // Count - 1 skips the grid's trailing row.
            for (int x = 0; x < dgv1.Rows.Count - 1; x++)
            {
                DataGridViewRow r = dgv1.Rows[x];
                string LineTax = "NA", LineExc = "NA";
                // Per-line tax and excise codes are looked up only in "PROD" mode; a name with no
                // match, or any other mode, stores "NA".
                if (GeneralClass.CompTaxType == "PROD")
                {
                    LineTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Convert.ToString(r.Cells["DcTax"].Value).Trim()).Select(d => d["TaxCode"].ToString()).FirstOrDefault() ?? "NA";
                    LineExc = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == Convert.ToString(r.Cells["DcExcise"].Value).Trim()).Select(d => d["ExcCode"].ToString()).FirstOrDefault() ?? "NA";
                }
                cmd.CommandText = " Insert into tSaleOrderDetail values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                // Cell 4 is passed twice, and the last value, 0, fills the final column.
                SetParameters(cmd, GeneralClass.CompID, txtSONo.Text.Trim(), r.Cells[0].Value, Convert.ToString(r.Cells[14].Value).Trim(),
                    r.Cells[4].Value, r.Cells[5].Value, r.Cells[6].Value, r.Cells[7].Value, r.Cells[8].Value, r.Cells[9].Value,
                    LineExc, Convert.ToDecimal(r.Cells["DcExciseAmt"].Value), LineTax, Convert.ToDecimal(r.Cells["DcTaxAmt"].Value),
                    Convert.ToString(r.Cells[15].Value), Convert.ToString(r.Cells[16].Value), r.Cells[4].Value, GeneralClass.FnYrCode, 0);
                cmd.ExecuteNonQuery();
            }

            if (GeneralClass.CompTaxType == "PROD")
            {
                // Each tax summary row becomes one tTaxSo row, with its grid index x as the first
                // value, so a MODIFY renumbers from 0.
                for (int x = 0; x < dgvTaxDetails.Rows.Count - 1; x++)
                {
                    DataGridViewRow r = dgvTaxDetails.Rows[x];
                    string code = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == r.Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    cmd.CommandText = " Insert into tTaxSo values (?,?,?,?,?,?,?,?) ";
                    SetParameters(cmd, x, txtSONo.Text.Trim(), code, Convert.ToDecimal(r.Cells[1].Value), Convert.ToDecimal(r.Cells[2].Value),
                        Convert.ToDecimal(r.Cells[4].Value), GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
            else if (cbTax.SelectedIndex > 0)
            {
                cmd.CommandText = " Insert into tTaxSo values (?,?,?,?,?,?,?,?) ";
                // Without per-product tax, one row is written for the header tax. Its taxable
                // amount is the total less the bill discount, so 1000.00 minus 50.00 gives 950.00.
                // Nothing is written when "As Applicable" is chosen.
                SetParameters(cmd, 0, txtSONo.Text.Trim(), TaxCode, Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text),
                    Convert.ToDecimal(txtTax.Text), 0, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
        }

        private void Rights(string Op)
        {
            // A user named "admin" in any letter case, with spaces trimmed, skips the check.
            if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
            {
                DataRow dr;
                // Single throws when this form has no rights row or has more than one, and both
                // cases give the same message.
                try { dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single(); }
                catch (Exception) { throw new Exception("User Rights Not Set For Current User"); }
                // Op names a boolean column of the rights row, such as "OpSave" or "OpModify".
                if (Convert.ToBoolean(dr[Op]) == false) throw new Exception("You Are Not Authorised To Use This Option");
            }
        }

        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                {
                    if (MessageBox.Show("Are you sure to SAVE SALE ORDER ?", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Rights("OpSave");
                        // Rights and validation run before the transaction begins, so their
                        // failures leave nothing open to roll back.
                        string TaxType = ValidationsWithCodeGen();
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            SaveOrder(cmd, TaxType);
                            OlTrSave.Commit();
                        }
                        catch (Exception)
                        {
                            // The rollback undoes the header and any lines already inserted. The
                            // rethrow sends the message to the outer catch, so no success message
                            // appears.
                            OlTrSave.Rollback();
                            throw;
                        }
                        if (MessageBox.Show("Sale Order Saved Successfully !!! \n\n Do you want to take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            PRINT();
                        // If PRINT left the print panel open, the form is not reset and the saved
                        // order stays on screen.
                        if (!panelPrint.Visible) ResetForm();
                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception lexp)
            {
                MessageBox.Show(lexp.Message, "Error in Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Writes the opened order again: its rows are deleted and the screen's rows inserted, in one transaction.</summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    if (MessageBox.Show("Are you sure to Update SALE ORDER ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Rights("OpModify");
                        string TaxType = ValidationsWithCodeGen();
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            // The three tables are cleared for this order number, company and
                            // year, and the screen's rows are then inserted by SaveOrder. The key
                            // comes from txtSONo, so the number must be the one that was opened.
                            foreach (string t in new[] { " Delete from tSaleOrder Where SoOrderNo=? and CompId=? and FnYrCode=? ", " Delete from tSaleOrderDetail Where SoOrderNo=? and CompId=? and FnYrCode=? ", " Delete from tTaxSo Where SoTaxOrderNo=? and CompId=? and FnYrCode=? " })
                            {
                                cmd.CommandText = t;
                                SetParameters(cmd, txtSONo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
                                cmd.ExecuteNonQuery();
                            }
                            SaveOrder(cmd, TaxType);
                            OlTrSave.Commit();
                        }
                        catch (Exception)
                        {
                            // On failure the deletes are undone too, so the stored order keeps its
                            // old rows.
                            OlTrSave.Rollback();
                            throw;
                        }
                        MessageBox.Show("Sale Order Updated", "Modify", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // The reset sets StatusCheck back to false, which returns the form to
                        // new-order mode.
                        ResetForm();
                    }
                }
                else
                    MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception lexp)
            {
                MessageBox.Show(lexp.Message, "Error in Modify", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
