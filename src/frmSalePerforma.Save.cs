/*
 * Saves a sale proforma from the form's current entries. SAVE runs the confirmation and
 * user-rights checks, calls DiscCalc and AutoRound, then turns the party, transporter, doctor, MR,
 * ledger, tax and excise names into codes held in form fields, calls validation, and hands over to
 * SaleBillChhSave. SaleDetailSAVE and SaleTaxExcSAVE each write rows to tables through
 * GeneralClass.con inside the OlTrSave transaction, so that transaction must be open before either
 * runs. Both read the same shared fields (SQL, CodeTax, CodeExcise) and GeneralClass.CompTaxType,
 * which picks per-line "PROD" handling or whole-bill "BILL" handling.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;
namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, DRATAVIO.ICommon
    {
        /// <summary>
        /// Entry point for saving. Every exception raised anywhere below, including a failed lookup
        /// or a rights check, is caught at the end and shown as an error message box, so nothing is
        /// saved past the point of failure.
        /// </summary>
        public void SAVE()
        {
            try
            {
                // When StatusCheck is true the form is in modify mode, and this method only shows
                // a warning.
                if (!StatusCheck)
                {
                    // Question
                    DialogResult RES;
                    RES = MessageBox.Show("Are you sure to SAVE PERFORMA " + cbSaTypeBCH.Text + " ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (RES == DialogResult.Yes)
                    {
                        DataRow dr = null;
                        // The user name is trimmed and upper-cased before the comparison, so "
                        // admin " also skips the rights lookup.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                // Single throws when the form has no rights row or more than one.
                                // Either case is reported as missing user rights.
                                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            // The OpSave column must convert to true, otherwise the save is
                            // refused.
                            if (!Convert.ToBoolean(dr["OpSave"]))
                            {
                                throw new Exception("You Are Not Authorised To Use This Option");
                            }
                        }
                                            
                        // Discount and rounding are recalculated before any codes are read. Totals
                        // from these steps are read later in the save.
                        DiscCalc();
                        AutoRound();
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        
                        #region Get Codes
                        // Quotes in the party name are doubled so that names such as O'Neil stay
                        // inside the string literal. CrDays is selected, but only columns 0 and 2
                        // are read.
                        SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dt = GeneralClass.SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            CodeParty = dt.Rows[0][0].ToString();
                            BalType = dt.Rows[0][2].ToString();
                        }
                        else
                        {
                            throw new Exception("Select Party Properly");
                        }
                        // Dates are built as year-month-day without zero padding, so 5 March 2024
                        // becomes "2024-3-5".
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        // Each optional combo is looked up only when it has text. First throws
                        // when the typed text matches no row, which ends the save with that error.
                        // A blank combo leaves the matching code field holding whatever value it
                        // had before.
                        if (cbTransporter.Text.Trim() != "")
                        {
                            CodeTpt = dtTransporter.AsEnumerable()
                            .Where(r => r["Transporter"].ToString() == cbTransporter.Text)
                            .Select(d => d["TptCode"]).First().ToString();
                        }
                        if (cbDoctor.Text.Trim() != "")
                        {
                            DoctCode = dtDoctors.AsEnumerable()
                               .Where(r => r["Doctor"].ToString() == cbDoctor.Text)
                               .Select(d => d["DoctCode"]).First().ToString();
                        }
                        if (cbMR.Text.Trim() != "")
                        {
                            MRCode = dtMRs.AsEnumerable()
                               .Where(r => r["Party"].ToString() == cbMR.Text)
                               .Select(d => d["LdgCode"]).First().ToString();
                        }
                        if (cbExtra.Text.Trim() != "")
                        {
                            // The extra, freight, other and misc combos all resolve against the
                            // same ledger table, dtLedgers, by party name.
                            ExtraCode = dtLedgers.AsEnumerable()
                                .Where(r => r["Party"].ToString() == cbExtra.Text)
                                .Select(d => d["LdgCode"]).First().ToString();
                        }
                        if (cbFreight.Text.Trim() != "")
                        {
                            FreightCode = dtLedgers.AsEnumerable()
                               .Where(r => r["Party"].ToString() == cbFreight.Text)
                                .Select(d => d["LdgCode"]).First().ToString();
                        }
                        if (cbOther.Text.Trim() != "")
                        {
                            OtherCode = dtLedgers.AsEnumerable()
                               .Where(r => r["Party"].ToString() == cbOther.Text)
                                .Select(d => d["LdgCode"]).First().ToString();
                        }
                        if (cbMisc.Text.Trim() != "")
                        {
                            MiscCode = dtLedgers.AsEnumerable()
                               .Where(r => r["Party"].ToString() == cbMisc.Text)
                                .Select(d => d["LdgCode"]).First().ToString();
                        }
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;
                        #endregion
                        // validation runs after all codes are resolved and before the tax and
                        // excise codes are read.
                        validation();
                        #region Tax/Exc Codes
                        // In BILL mode the header tax and excise come from the combos. In any
                        // other mode they come from the first row of each details grid, so those
                        // grids need at least one row with a name in cell 0.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = dtTaxMasters.AsEnumerable()
                                .Where(r => r["TaxName"].ToString() == cbTax.Text)
                                .Select(d => d["TaxCode"]).First().ToString();
                            ExciseCode = dtExcMasters.AsEnumerable()
                                .Where(r => r["ExciseName"].ToString() == cbExcise.Text)
                                .Select(d => d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = dtTaxMasters.AsEnumerable()
                                .Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[0].Cells[0].Value.ToString())
                                .Select(d => d["TaxCode"]).First().ToString();
                            ExciseCode = dtExcMasters.AsEnumerable()
                                .Where(r => r["ExciseName"].ToString() == dgvExciseDetails.Rows[0].Cells[0].Value.ToString())
                                .Select(d => d["ExcCode"]).First().ToString();
                        }
                        #endregion
                        // The actual record writing starts here, after every code field is filled.
                        SaleBillChhSave();
                    }
                }
                else
                {
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region Save Details
        /// <summary>
        /// Inserts one tSalePerfDetail row per filled grid line. One command object is reused, with
        /// its text and parameters replaced on each pass.
        /// </summary>
        private void SaleDetailSAVE()
        {
            OleDbCommand OlQrySaveDetail = new OleDbCommand();
            OlQrySaveDetail.Connection = GeneralClass.con;
            OlQrySaveDetail.Transaction = OlTrSave;
            // The loop stops before the final row, which is the grid's new-row slot when adding
            // rows is enabled. Rows whose first cell is null are skipped, and the line number (i +
            // 1) keeps the grid position, so skipped rows leave gaps.
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    // The per-row fields are reset here, so outside PROD mode the excise and tax
                    // codes are inserted as empty strings.
                    CodeExcise = "";
                    CodeTax = "";
                    DateMfg = "";
                    DateExp = "";
                    Mfg = "";
                    Exp = "";
                    // In PROD mode each line carries its own excise (cell 15) and tax (cell 13,
                    // read through its formatted value). An unmatched name throws from First.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = dtExcMasters.AsEnumerable()
                            .Where(r => r["ExciseName"].ToString() == dgv1.Rows[i].Cells[15].Value.ToString())
                            .Select(d => d["ExcCode"]).First().ToString();
                        CodeTax = dtTaxMasters.AsEnumerable()
                            .Where(r => r["TaxName"].ToString() == dgv1.Rows[i].Cells[13].EditedFormattedValue.ToString())
                            .Select(d => d["TaxCode"]).First().ToString();
                    }
                    #region New MFG/EXP Logic
                    // Mfg was just reset to "", so this branch only checks whether the
                    // manufacturing cell is empty. An empty cell gets the placeholder 1900/01/01.
                    if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(Mfg) == 0)
                    {
                        DateMfg = "1900/01/01";
                    }
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells[5].Value.ToString();
                        // A seven-character value such as "03/2024" becomes "2024/03/1". Any other
                        // length is read as a one-digit month, so "3/2024" becomes "2024/3/1". The
                        // day is always set to 1.
                        if (Mfg.Length == 7)
                        {
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1;
                        }
                        else
                        {
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1;
                        }
                    }

                    // Expiry is parsed the same way with day 28, so "11/2025" becomes
                    // "2025/11/28". An empty cell gets 1900/01/28.
                    if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo(Exp) == 0)
                    {
                        DateExp = "1900/01/28";
                    }
                    else
                    {
                        Exp = dgv1.Rows[i].Cells[6].Value.ToString();
                        if (Exp.Length == 7)
                        {
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28;
                        }
                        else
                        {
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28;
                        }
                    }
                    #endregion
                    // The store name in cell 25 must match a row in dtStores, otherwise First
                    // throws.
                    StrCode = dtStores.AsEnumerable()
                            .Where(r => r["Store"].ToString() == dgv1.Rows[i].Cells[25].EditedFormattedValue.ToString())
                            .Select(d => d["StorCode"]).First().ToString();

                    // Text columns are put straight into the statement with quotes doubled.
                    // Numeric columns are left as ? placeholders. The column order must match the
                    // table's physical column order, because no column list is given.
                    SQL = " Insert into tSalePerfDetail values ('" + GeneralClass.CompID + "','" + cbInvoiceType.Text.Replace("'", "''") + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "','" +
                     dgv1.Rows[i].Cells[20].Value.ToString().Trim().Replace("'", "''") + "'," + (i + 1) + ",'" + dgv1.Rows[i].Cells[17].Value.ToString().Trim().Replace("'", "''") + "','" +
                     dgv1.Rows[i].Cells[4].Value.ToString().Trim().Replace("'", "''") + "','" + DateMfg + "','" + DateExp + "', ?,  " +
                     "?, ? , ?, " +
                     "?, ?,'" + CodeExcise + "',?,'" +
                     CodeTax + "',?,'" + dgv1.Rows[i].Cells[18].Value.ToString().Trim().Replace("'", "''") + "','" +
                     dgv1.Rows[i].Cells[19].Value.ToString().Trim().Replace("'", "''") + "', ?, ?, " +
                     "?, ?, '"+StrCode+"', ?,"+
                     "?,'"+dgv1.Rows[i].Cells[28].Value.ToString().Replace("'", "''")+"','" + GeneralClass.FnYrCode + "','"+
                     dgv1.Rows[i].Cells[29].Value.ToString().Replace("'", "''") + "')";

                    OlQrySaveDetail.CommandText = SQL;
                    OlQrySaveDetail.Parameters.Clear();
                    // The numeric cells are sent as parameters with their boxed grid values; a
                    // null cell is sent as DBNull.
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[7].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[8].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[9].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[10].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[11].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[12].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[16].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[14].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[21].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[22].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[23].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[24].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[26].Value);
                    OlQrySaveDetail.Parameters.AddWithValue("?", dgv1.Rows[i].Cells[27].Value);
                    foreach (OleDbParameter p in OlQrySaveDetail.Parameters)
                    {
                        if (p.Value == null) p.Value = DBNull.Value;
                    }
                    OlQrySaveDetail.ExecuteNonQuery();
                }
            }
        }
        #endregion
        #region Save Tax_Exc Details
        /// <summary>
        /// Writes the tax and excise breakdown rows for the invoice. In PROD mode it writes one row
        /// per details-grid line. In BILL mode it writes a single tax row and a single excise row
        /// built from the bill totals.
        /// </summary>
        private void SaleTaxExcSAVE()
        {
            OleDbCommand OlQrySaveTaxExc = new OleDbCommand();
            OlQrySaveTaxExc.Connection = GeneralClass.con;
            OlQrySaveTaxExc.Transaction = OlTrSave;
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Rows are numbered from 0 (i), unlike the detail lines, which start at 1. The
                // final grid row is skipped, as in SaleDetailSAVE.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // The tax name in cell 0 must match dtTaxMasters. Cells 1 and 2 are sent as
                    // the two numeric parameters.
                    CodeTax = dtTaxMasters.AsEnumerable()
                            .Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString())
                            .Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxSalePerf values ('" + GeneralClass.CompID + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "'," + i + ",'" + CodeTax + "', ?, ?,'" + GeneralClass.FnYrCode + "')";
                    OlQrySaveTaxExc.CommandText = SQL;
                    OlQrySaveTaxExc.Parameters.Clear();
                    OlQrySaveTaxExc.Parameters.AddWithValue("?", dgvTaxDetails.Rows[i].Cells[1].Value);
                    OlQrySaveTaxExc.Parameters.AddWithValue("?", dgvTaxDetails.Rows[i].Cells[2].Value);
                    OlQrySaveTaxExc.ExecuteNonQuery();
                }

                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // The excise rows follow the same pattern against dtExcMasters and
                    // tExcSalePerf.
                    CodeExcise = dtExcMasters.AsEnumerable()
                            .Where(r => r["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString())
                            .Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcSalePerf values ('" + GeneralClass.CompID + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "'," + i + ",'" + CodeExcise + "', ?, ?,'" + GeneralClass.FnYrCode + "' )";
                    OlQrySaveTaxExc.CommandText = SQL;
                    OlQrySaveTaxExc.Parameters.Clear();
                    OlQrySaveTaxExc.Parameters.AddWithValue("?", dgvExciseDetails.Rows[i].Cells[1].Value);
                    OlQrySaveTaxExc.Parameters.AddWithValue("?", dgvExciseDetails.Rows[i].Cells[2].Value);
                    OlQrySaveTaxExc.ExecuteNonQuery();
                }
            }
            if (GeneralClass.CompTaxType == "BILL")
            {
                Decimal TotalTaxableValue;
                // Taxable value is total amount plus other charges minus bill discount. For
                // example, 1000 + (50 - 30) = 1020. A blank or non-numeric text box throws
                // FormatException here.
                TotalTaxableValue = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));
                CodeTax = dtTaxMasters.AsEnumerable()
                            .Where(r => r["TaxName"].ToString() == cbTax.Text)
                            .Select(d => d["TaxCode"]).First().ToString();
                // The single BILL tax row always uses sequence number 0.
                SQL = " Insert into tTaxSalePerf values ('" + GeneralClass.CompID + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "'," + 0 + ",'" + CodeTax + "',?, ?,'" + GeneralClass.FnYrCode + "')";
                OlQrySaveTaxExc.CommandText = SQL;
                OlQrySaveTaxExc.Parameters.Clear();
                OlQrySaveTaxExc.Parameters.AddWithValue("?", TotalTaxableValue);
                OlQrySaveTaxExc.Parameters.AddWithValue("?", Convert.ToDecimal(txtTax.Text));
                OlQrySaveTaxExc.ExecuteNonQuery();

                CodeExcise = dtExcMasters.AsEnumerable()
                            .Where(r => r["ExciseName"].ToString() == cbExcise.Text)
                            .Select(d => d["ExcCode"]).First().ToString();
                // Excise uses the same taxable value as tax, with the excise amount from txtExcise
                // as its second parameter.
                SQL = " Insert into tExcSalePerf values ('" + GeneralClass.CompID + "','" + txtInvoice.Text.Trim().Replace("'", "''") + "'," + 0 + ",'" + CodeExcise + "',?, ?,'" + GeneralClass.FnYrCode + "' )";
                OlQrySaveTaxExc.CommandText = SQL;
                OlQrySaveTaxExc.Parameters.Clear();
                OlQrySaveTaxExc.Parameters.AddWithValue("?", TotalTaxableValue);
                OlQrySaveTaxExc.Parameters.AddWithValue("?", Convert.ToDecimal(txtExcise.Text));
                OlQrySaveTaxExc.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
