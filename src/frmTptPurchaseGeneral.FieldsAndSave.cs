/*
 * Saves a general transport purchase and resets the form for the next one. The constructor loads
 * the tax, product, vehicle, store, manufacturer and ledger lists and then clears the screen. SAVE
 * checks the mode, asks for confirmation, checks the user's permission, looks up the party's code
 * and state and the vehicle's code, and then runs ValidationCheck. Inside one transaction it calls
 * SaveData, SaveTaxExcGST and SaveParty, and it commits only if all three succeed. Fields such as
 * StateNo, TaxType and OlTrSave carry values between these steps, so SAVE has to set them before
 * ValidationCheck and SaveData read them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The general transport purchase's fields, its constructor, RefreshForm, SAVE,
    /// ValidationCheck, SaveData and EmptyControlsAfterAddModifyRow.
    /// </summary>
    public partial class frmTptPurchaseGeneral
    {
        /// <summary>
        /// TaxType is set by ValidationCheck from StateNo, which SAVE fills from the party's ledger
        /// state.
        /// </summary>
        string SQL = "", Pname = "", Pplace = "", TaxType = "";
        /// <summary>
        /// StatusCheck is true while a saved bill is open through BillOpen, and SAVE refuses to
        /// insert in that state.
        /// </summary>
        bool StatusCheck = false, RowInModifyMode = false, AllLedgerSelect = false;
        /// <summary>
        /// NoOfTaxes is the row count of Taxes, and both are built by fillTax.
        /// </summary>
        int RwNoForAddEdit = 0, NoOfTaxes = 0, TaxNo = 0, rowcount = 0, StateNo = 0;
        decimal TaxTot = 0;
        string[,] Taxes;
        /// <summary>
        /// SAVE creates this transaction before SaveData runs, and SaveData attaches its commands
        /// to it.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        DataTable dtTaxMasters, dtProdMast, dtVehicle, dtStores, dtLedgers, dtCompanyMfg;

        public frmTptPurchaseGeneral()
        {
            InitializeComponent();
            // fillTax must run before RefreshForm, because RefreshForm resets the first NoOfTaxes
            // rows of Taxes, which fillTax creates.
            fillTax();
            fillCombos();
            fillLedger();
            RefreshForm();
        }

        /// <summary>Clears the screen for a new purchase and numbers it from the series.</summary>
        public void RefreshForm()
        {
            // Clearing StatusCheck takes the form out of modify mode, so a later SAVE is allowed
            // to insert.
            StatusCheck = false; RowInModifyMode = false;
            // Only text boxes placed directly on the form are cleared here; the product-line boxes
            // are reset by EmptyControlsAfterAddModifyRow.
            foreach (Control c in Controls)
                if (c is TextBox) c.Text = "";
            EmptyControlsAfterAddModifyRow();
            // The amount boxes get "0" rather than an empty string, so the Convert.ToDecimal calls
            // in GrandCalc and SaveData can parse them.
            foreach (TextBox t in new[] { txtTotalAmount, txtTax, txtCess, txtOther, txtRound, txtGrandTotal, txtOldTotal })
                t.Text = "0";
            dgv1.Rows.Clear(); dgvTaxDetails.Rows.Clear();
            // Each tax name in column 0 is kept, and only its taxable, tax and cess sums go back
            // to zero.
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 1] = "0"; Taxes[i, 2] = "0"; Taxes[i, 3] = "0";
            }
            cbVehicle.SelectedIndex = -1; cbOther.SelectedIndex = -1;
            dgvList.Visible = false; pnlLedger.Visible = false;
            lblOldTotal.Visible = false; txtOldTotal.Visible = false;
            dtpInwardDate.Value = DateTime.Today; dtpInvoiceDate.Value = DateTime.Today;
            // fillSeries runs last, so the new receipt number reflects what is already saved.
            fillSeries();
        }

        /// <summary>Empties the product line after it went into the grid.</summary>
        private void EmptyControlsAfterAddModifyRow()
        {
            RowInModifyMode = false;
            cbProduct.SelectedIndex = -1;
            txtSerialNo.Text = ""; txtProdRemark1.Text = ""; txtProdRemark2.Text = "";
            foreach (TextBox t in new[] { txtMeter, txtQuantity, txtRate, txtAmount, txtDisc1Per, txtDisc2Per, txtDisc3Per, txtDiscInRs })
                t.Text = "0";
        }

        /// <summary>
        /// A purchase needs its party, its vehicle and at least one line; the tax type follows the
        /// party's state (as the transport purchase decides it).
        /// </summary>
        private void ValidationCheck()
        {
            // CodeParty is left empty by SAVE when the party name is not found in mLedger, so an
            // unknown party is rejected here.
            if (txtParty.Text.Trim() == "" || CodeParty == "")
                throw new Exception("Party Not Selected");
            if (cbVehicle.Text.Trim() == "" || VehCode == "")
                throw new Exception("Vehicle Not Selected");
            // The grid always keeps an empty new-row placeholder as its last row, so a count of 1
            // means no product lines.
            if (dgv1.RowCount <= 1)
                throw new Exception("No Product Added");
            // Both bounds are inclusive, so dates on the first and last day of the financial year
            // pass.
            if (dtpInwardDate.Value < GeneralClass.FinYrSt || dtpInwardDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Date is Out of Financial Year ! Can't Save !!");
            // OtherCode is cleared on each check, so a code from an earlier save does not carry
            // over when the other-charges box is empty.
            OtherCode = "";
            if (cbOther.Text.Trim() != "")
            {
                OleDbCommand cmdOther = new OleDbCommand("Select LdgCode from mLedger Where Party=?", GeneralClass.con);
                SetParams(cmdOther, cbOther.Text);
                // the first row's code, "" when there is none (as GeneralClass.FindCode)
                OtherCode = Convert.ToString(cmdOther.ExecuteScalar());
            }
            // A party in the company's own state is taxed as Local; for example, state 24 against
            // company state 24 gives Local, and state 27 gives Central.
            TaxType = GeneralClass.MainCompanyStateNo.Equals(StateNo) ? "Local" : "Central";
        }

        public void SAVE()
        {
            try
            {
                if (StatusCheck)
                    throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                // The ADMIN comparison ignores case and surrounding spaces. For any other user,
                // Single() throws unless exactly one permission row matches this form, and the
                // outer catch shows that error.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    if (Convert.ToBoolean(dr["OpSave"]) == false)
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                OleDbCommand cmdParty = new OleDbCommand(" Select LdgCode, SttNo from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party=? ", GeneralClass.con);
                SetParams(cmdParty, txtParty.Text);
                DataTable dtParty = new DataTable();
                new OleDbDataAdapter(cmdParty).Fill(dtParty);
                CodeParty = "";
                // A missing party leaves CodeParty empty, and ValidationCheck then rejects the
                // purchase.
                if (dtParty.Rows.Count > 0 && dtParty.Rows[0][0].ToString() != "")
                {
                    CodeParty = dtParty.Rows[0][0].ToString();
                    if (dtParty.Rows[0]["SttNo"] is DBNull)
                        throw new Exception("Please Select State In Ledger of " + txtParty.Text);
                    StateNo = Convert.ToInt32(dtParty.Rows[0]["SttNo"]);
                }
                // First() throws when the vehicle text is not in the loaded vehicle list, and the
                // outer catch reports it.
                VehCode = cbVehicle.Text.Trim() == "" ? "" : dtVehicle.AsEnumerable().Where(r => r["Party"].ToString() == cbVehicle.Text).Select(r => r["LdgCode"].ToString()).First();
                ValidationCheck();

                // Failures before this point only show a message; from here on, every write joins
                // this one transaction.
                OlTrSave = GeneralClass.con.BeginTransaction();
                try
                {
                    // The header row is inserted first, then the tax rows, then the party entries,
                    // all in the same transaction.
                    SaveData();
                    SaveTaxExcGST();
                    SaveParty();
                    OlTrSave.Commit();
                    MessageBox.Show("Successfully Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    RefreshForm();
                }
                catch (Exception er)
                {
                    MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The message is shown before the rollback, and the form keeps its entries so
                    // the user can try again.
                    OlTrSave.Rollback();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The purchase and its lines, in the columns fillInvoice and fillModifiedGrid read back.</summary>
        private void SaveData()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The 19 positional placeholders are filled in the same order as the values passed to
            // SetParams below, so the column list and the value list must change together.
            cmd.CommandText = " Insert into tptPurchaseGen (CompID, FnYrCode, ThrgPurSno, ThrgPurRecvNo, ThrgPurRecvDate, ThrgPurLdgCode, ThrgPurInvoiceNo, ThrgPurInvoiceDate, " +
                " ThrgVehCode, ThrgPurRemarks1, ThrgPurRemarks2, ThrgPurRemarks3, ThrgPurTotalAmount, ThrgPurTax, ThrgPurCessTot, ThrgOtherCode, ThrgOtherAmt, ThrgPurRoundOff, " +
                " ThrgPurGrandTotal) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
            SetParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, Convert.ToInt32(txtSno.Text), txtInwardNo.Text, dtpInwardDate.Value.Date, CodeParty, txtInvoiceNo.Text.Trim(),
                dtpInvoiceDate.Value.Date, VehCode, txtRemarksBill1.Text, txtRemarksBill2.Text, txtRemarksBill3.Text, Convert.ToDecimal(txtTotalAmount.Text),
                Convert.ToDecimal(txtTax.Text), Convert.ToDecimal(txtCess.Text), OtherCode, Convert.ToDecimal(txtOther.Text), Convert.ToDecimal(txtRound.Text),
                Convert.ToDecimal(txtGrandTotal.Text));
            cmd.ExecuteNonQuery();

            // The last grid row is the placeholder and is skipped, and each saved line's
            // ThrgSerial is its grid position plus one.
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                DataGridViewCellCollection c = dgv1.Rows[i].Cells;
                // Tax, store and manufacturer names shown in the grid are mapped back to their
                // codes, and a name with no match is saved as an empty code.
                string taxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == Convert.ToString(c["DcTax"].Value)).Select(r => r["TaxCode"].ToString()).FirstOrDefault() ?? "";
                string storeCode = dtStores.AsEnumerable().Where(r => r["Store"].ToString() == Convert.ToString(c["DcStore"].Value)).Select(r => r["StorCode"].ToString()).FirstOrDefault() ?? "";
                string mfgCode = dtCompanyMfg.AsEnumerable().Where(r => r["CompanyMfg"].ToString() == Convert.ToString(c["DcMfgBy"].Value)).Select(r => r["ComMfgCode"].ToString()).FirstOrDefault() ?? "";
                // The same command object is reused for every line; its text is replaced and its
                // 22 positional values are bound again for each row.
                cmd.CommandText = " Insert into tptPurchaseGenDetail (CompID, FnYrCode, ThrgPurRecvNo, ThrgSerial, ThrgPrdCode, ThrgSerialNo, ThrgMeter, ThrgQty, ThrgRate, ThrgAmount, " +
                    " ThrgDisc1Per, ThrgDisc2Per, ThrgDisc3Per, ThrgDiscInRs, ThrgTaxCode, ThrgTaxOnAmt, ThrgTaxAmt, ThrgCessAmt, ThrgRemarks, ThrgRemarks2, ThrgMfgByCode, " +
                    " ThrgStoreCode) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                SetParams(cmd, GeneralClass.CompID, GeneralClass.FnYrCode, txtInwardNo.Text, i + 1, Convert.ToString(c["DcPrdCode"].Value), Convert.ToString(c["DcSerialNo"].Value),
                    Convert.ToDecimal(c["DcMeter"].Value), Convert.ToDecimal(c["DcQty"].Value), Convert.ToDecimal(c["DcRate"].Value), Convert.ToDecimal(c["DcAmount"].Value),
                    Convert.ToDecimal(c["DcDisc1"].Value), Convert.ToDecimal(c["DcDisc2"].Value), Convert.ToDecimal(c["DcDisc3"].Value), Convert.ToDecimal(c["DcDiscInRs"].Value),
                    taxCode, Convert.ToDecimal(c["DcTaxOnAmt"].Value), Convert.ToDecimal(c["DcTaxAmt"].Value), Convert.ToDecimal(c["DcCessAmt"].Value),
                    Convert.ToString(c["DcProdRemark1"].Value), Convert.ToString(c["DcProdRemark2"].Value), mfgCode, storeCode);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
