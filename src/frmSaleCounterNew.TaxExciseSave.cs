/*
 * Posts the tax and excise entries of one sale invoice to the database through the form's shared
 * connection and the transaction held in OlTrSave, which must already be set when SaleTaxExcSAVE
 * runs; the method never commits or rolls back. The company's tax type picks the path: "PROD"
 * takes one entry per row of the tax and excise grids, and "BILL" applies the single tax and
 * excise chosen in the combo boxes to the whole bill. Both paths write ledger rows to tPartyLedger
 * and detail rows to tTaxSale and tExcSale. Names are looked up in dtTaxMasters and dtExcMasters,
 * and every insert refills one reused command through SetSaveParameters.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Data.OleDb;

using Microsoft.VisualBasic;

#endregion

namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form,ICommon
    {
        private void SaleTaxExcSAVE()
        {
            // One command serves every insert below, so each statement runs on GeneralClass.con
            // inside OlTrSave and only its text and parameters change between executions.
            OleDbCommand cmdSave = new OleDbCommand();
            cmdSave.Connection = GeneralClass.con;
            cmdSave.Transaction = OlTrSave;
            #region TAX CALULATION
            // The comparison is exact and case-sensitive, and a tax type other than "PROD" or
            // "BILL" writes nothing at all.
            if (GeneralClass.CompTaxType == "PROD")
            {
                string dblTaxDet, dblExcDet, dblCessDet, dblHECessDet;
                // Rows whose amount in cell 1 is not above zero are skipped; an empty cell
                // converts to 0, so blank grid rows post no ledger entries.
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // Each lookup takes the first master row whose TaxName matches cell 0. If
                        // no row matches, First throws InvalidOperationException, which leaves the
                        // method after some inserts have already run in the transaction.
                        dblTaxDet = dtTaxMasters.AsEnumerable().Where(d => Convert.ToString(d["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(d => d["Amount"]).First().ToString();
                        dblExcDet = dtTaxMasters.AsEnumerable().Where(d => Convert.ToString(d["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(d => d["Tax"]).First().ToString();
                        AcTranType = "Sale Amount";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmdSave.CommandText = SQL;
                        // The insert has no column list, and OleDb binds "?" placeholders by
                        // position, so these twelve values must follow the table's column order.
                        // The account string taken from the master's Amount column goes third, and
                        // the posted figure, here the taxable amount in cell 1, goes tenth.
                        SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblTaxDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                            0.00, 0.00, dgvTaxDetails.Rows[i].Cells[1].Value, 0.00, GeneralClass.FnYrCode);
                        cmdSave.ExecuteNonQuery();
                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmdSave.CommandText = SQL;
                        // The tax amount in cell 2 is posted against the account string from the
                        // master's Tax column.
                        SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblExcDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                            0.00, 0.00, dgvTaxDetails.Rows[i].Cells[2].Value, 0.00, GeneralClass.FnYrCode);
                        cmdSave.ExecuteNonQuery();
                    }
                }
                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        dblExcDet = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["ExciseAmount"]).First().ToString();
                        dblCessDet = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["CessAmount"]).First().ToString();
                        dblHECessDet = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["HECessAmount"]).First().ToString();
                        string Taxper = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["ExcisePer"]).First().ToString();
                        // Excise is the row amount times ExcisePer over 100. For example, 5000 at
                        // 12 gives 600, and the cess lines below then give 2% and 1% of that, 12
                        // and 6.
                        decimal decExcise = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(Taxper) / 100;
                        decimal decCess = decExcise * 2 / 100;
                        decimal decHECess = decExcise * 1 / 100;
                        // The excise name in cell 0 is built into the transaction type with a
                        // trailing space, so each grid row gets its own labelled ledger entries.
                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmdSave.CommandText = SQL;
                        SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblExcDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                            0.00, 0.00, decExcise, 0.00, GeneralClass.FnYrCode);
                        cmdSave.ExecuteNonQuery();
                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmdSave.CommandText = SQL;
                        SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblCessDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                            0.00, 0.00, decCess, 0.00, GeneralClass.FnYrCode);
                        cmdSave.ExecuteNonQuery();
                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmdSave.CommandText = SQL;
                        SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblHECessDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                            0.00, 0.00, decHECess, 0.00, GeneralClass.FnYrCode);
                        cmdSave.ExecuteNonQuery();
                    }
                }
                // These detail loops stop before the last grid row and have no amount filter, so
                // rows with a zero amount are still stored as long as they are not the final row.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => Convert.ToString(p["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxSale values (?,?,?,?,?,?,?,?)";
                    cmdSave.CommandText = SQL;
                    // The loop index is stored as the row's serial number within the invoice.
                    // Cells 1, 2 and 4 are passed through with whatever type the grid holds, and
                    // the invoice number is trimmed here but not in the ledger rows.
                    SetSaveParameters(cmdSave, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeTax, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value,
                        GeneralClass.FnYrCode, dgvTaxDetails.Rows[i].Cells[4].Value);
                    cmdSave.ExecuteNonQuery();
                }
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => Convert.ToString(p["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcSale values (?,?,?,?,?,?,?)";
                    cmdSave.CommandText = SQL;
                    // tExcSale takes seven values, one fewer than tTaxSale, because no value from
                    // a fourth grid cell is stored.
                    SetSaveParameters(cmdSave, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeExcise, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value,
                        GeneralClass.FnYrCode);
                    cmdSave.ExecuteNonQuery();
                }
            }
            #endregion
            if (GeneralClass.CompTaxType == "BILL")
            {
                // In this path the tax and excise come from the combo box text, and a name missing
                // from the masters makes First throw.
                string TaxAmount = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                string TaxTaxPer = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();
                // Convert.ToDecimal throws FormatException when either box holds text that is not
                // a number, including an empty box, and that stops the save before any row of this
                // path is written.
                decimal Amt = Convert.ToDecimal(txtTotalAmount.Text) - (Convert.ToDecimal(txtDiscountBill.Text));
                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmdSave.CommandText = SQL;
                SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, TaxAmount, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                    0.00, 0.00, Amt, 0.00, GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmdSave.CommandText = SQL;
                // txtTax.Text is passed as a string, so AddWithValue binds it as text and the
                // database must convert it to the column's type.
                SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, TaxTaxPer, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                    0.00, 0.00, txtTax.Text, 0.00, GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
                string dblExcDet = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                string dblCessDet = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                string dblHECessDet = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                string Taxper = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();
                // The excise base here is Amt, the total after the bill discount, as for the sale
                // amount and the tTaxSale and tExcSale rows. With a total of 1000, a discount of
                // 100 and 10% excise, the excise is 90.
                decimal decExcise = Amt * Convert.ToDecimal(Taxper) / 100;
                decimal decCess = decExcise * 2 / 100;
                decimal decHECess = decExcise * 1 / 100;
                // Unlike the grid path, the excise ledger labels here carry no excise name.
                AcTranType = "Sale Excise ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmdSave.CommandText = SQL;
                SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblExcDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                    0.00, 0.00, decExcise, 0.00, GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
                AcTranType = "Sale Cess on ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmdSave.CommandText = SQL;
                SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblCessDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                    0.00, 0.00, decCess, 0.00, GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
                AcTranType = "Sale HE Cess on ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmdSave.CommandText = SQL;
                SetSaveParameters(cmdSave, GeneralClass.CompID, AcTranType, dblHECessDet, txtInvoice.Text, 0, txtInvoice.Text, DateInvoice,
                    0.00, 0.00, decHECess, 0.00, GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                SQL = " Insert into tTaxSale values (?,?,?,?,?,?,?,?)";
                cmdSave.CommandText = SQL;
                // Serial number 0 is used because the bill path stores a single detail row.
                // txtCess.Text fills the eighth column, which in the grid path is taken from cell
                // 4.
                SetSaveParameters(cmdSave, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeTax, Amt, txtTax.Text,
                    GeneralClass.FnYrCode, txtCess.Text);
                cmdSave.ExecuteNonQuery();
                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                SQL = " Insert into tExcSale values (?,?,?,?,?,?,?)";
                cmdSave.CommandText = SQL;
                // The excise row stores Amt and the excise box text, while the ledger above posts
                // the computed decExcise.
                SetSaveParameters(cmdSave, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeExcise, Amt, txtExcise.Text,
                    GeneralClass.FnYrCode);
                cmdSave.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Replaces the command's parameters with the given values in the order they are passed,
        /// which is the order OleDb binds them to the "?" placeholders.
        /// </summary>
        private void SetSaveParameters(OleDbCommand cmdSave, params object[] values)
        {
            // Clearing first matters because the command is reused; without it parameters would
            // pile up across inserts, and the count would no longer match the placeholders.
            cmdSave.Parameters.Clear();
            foreach (object value in values)
            {
                // A null value, such as an empty grid cell, is sent as DBNull.Value, and
                // AddWithValue infers the parameter type from each value's runtime type.
                cmdSave.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }

    }
}
