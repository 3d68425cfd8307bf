/*
 * Posts the tax and excise side of a sale return into the party ledger and into the tax and excise
 * detail tables. Every insert runs on GeneralClass.con under the OlTrSave transaction, which the
 * caller must open before calling either method; neither method commits or rolls back.
 * ProdWiseTaxSaving walks the tax and excise grids row by row, but only when the company tax type
 * is "PROD". BillWiseTaxSaving posts one set of entries taken from the tax and excise combo boxes
 * and the total text boxes. Both methods set the shared SQL field and then call
 * ExecuteSaleRetInsert.
 */
using System;
using System.Data;
using System.Linq; 
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form
    {
        /// <summary>
        /// Runs whatever statement is in the form's SQL field, so callers must assign SQL before
        /// each call. OLE DB binds "?" placeholders by position, so the order of values must match
        /// the table's column order. A null value is sent as DBNull.Value.
        /// </summary>
        private void ExecuteSaleRetInsert(OleDbCommand cmd, params object[] values)
        {
            cmd.CommandText = SQL;
            // The same command object is reused for every insert, so old parameters are cleared
            // first; otherwise they would pile up and no longer match the placeholder count.
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        private void ProdWiseTaxSaving()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            // The ledger reference is the invoice number, or the return number when the invoice
            // box is blank or only whitespace.
            string AcTranNo = txtInvoiceNo.Text;
            if (AcTranNo.Trim() == "")
                AcTranNo = txtSaleRetNo.Text;
            string AcTranType = "";
            // Month and day are not zero-padded, so month 3 and day 5 give "year-3-5".
            string dt = dtpSaleRetDate.Value.Year+"-"+dtpSaleRetDate.Value.Month+"-"+dtpSaleRetDate.Value.Day;
            // In any other tax mode this method inserts nothing.
            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    // Only rows whose taxable amount in column 1 is above zero get ledger entries.
                    // Convert.ToSingle turns a null cell into 0, so empty rows are skipped.
                    if(Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value)>0)
                    {
                        // First() throws if the grid's tax name has no row in dtTaxMasters, which
                        // aborts the save partway through the transaction.
                        string AcNo = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["Amount"]).First().ToString();
                        // Each tax row gives two ledger rows: the "Amount" account takes the
                        // taxable amount (column 1) and the "Tax" account takes the tax (column
                        // 2).
                        string AcNo1 = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["Tax"]).First().ToString();
                        AcTranType = "Sale/Ret Amount" ;
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        // Twelve values for twelve placeholders; the three 0.00 values and the "0"
                        // are fixed for every ledger row written here.
                        ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, AcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, dgvTaxDetails.Rows[i].Cells[1].Value, GeneralClass.FnYrCode);

                        AcTranType = "Sale/Ret Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, AcNo1, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    }
                }

                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {

                    if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {

                        string exAcNo = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExciseAmount"]).First().ToString();
                        string CeAcNo = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["CessAmount"]).First().ToString();
                        string HeAcNo = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["HECessAmount"]).First().ToString();
                        string ExPer = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcisePer"]).First().ToString();
                        // The excise rate comes from the master, and cess and HE cess are fixed at
                        // 2% and 1% of the excise. For example, 1000 at 12% gives an excise of
                        // 120, a cess of 2.4 and an HE cess of 1.2.
                        decimal ExAmt = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ExPer) / 100;
                        decimal CeessAmount = ExAmt * 2 / 100;
                        decimal HEssAmount = ExAmt * 1 / 100;
                        // The transaction type carries the trimmed excise name plus a trailing
                        // space, so each excise row is labelled separately.
                        AcTranType = "Sale/Ret Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, exAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, ExAmt, GeneralClass.FnYrCode);

                        AcTranType = "Sale/Ret Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, CeAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, CeessAmount, GeneralClass.FnYrCode);

                        AcTranType = "Sale/Ret HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, HeAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, HEssAmount, GeneralClass.FnYrCode);
                    }
                }

                // This loop stops one short of RowCount, so the grid's last row is left out. It
                // has no above-zero filter, so rows with a zero amount still get a detail record.
                // The loop index i is stored as the line number.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    string code = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                    SQL = " Insert into tTaxSaleRet values (?,?,?,?,?,?,?)";
                    ExecuteSaleRetInsert(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, code, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                }

                // Stores the grid's column 2 value as the excise amount rather than the ExAmt
                // computed above, and also leaves out the last grid row.
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    string code = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();
                    SQL = " Insert into tExcSaleRet values (?,?,?,?,?,?,?)";
                    ExecuteSaleRetInsert(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, code, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                }
            }
        }

        /// <summary>
        /// Runs with no tax-type check and always writes five ledger rows and two detail rows, even
        /// when the amounts are zero. The rows use the tax and excise names picked in the combo
        /// boxes and the total, tax and excise text boxes.
        /// </summary>
        private void BillWiseTaxSaving()
        {   
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            string AcTranNo = txtInvoiceNo.Text;
            if (AcTranNo.Trim() == "")
                AcTranNo = txtSaleRetNo.Text;

            string dt = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;

            String AcNo="", AcNo1="", exAcNo, CeAcNo, HeAcNo;
            decimal ExAmt, CeessAmount, HEssAmount;
            String ExPer;
            // Account lookups match the untrimmed combo text against TaxName, and First() throws
            // if there is no match.
            AcNo = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
            AcNo1 = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();

            // AcTranType is not declared in this method, so these assignments write the
            // class-level member, unlike the local one in ProdWiseTaxSaving.
            AcTranType = "Sale/Ret Amount" ;
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            // Every ledger entry uses AcTranNo as the reference, so a blank invoice number falls
            // back to the return number, as in the line-wise path.
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, AcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, txtTotalAmount.Text, GeneralClass.FnYrCode);

            AcTranType = "Sale/Ret Tax";
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, AcNo1, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, txtTax.Text, GeneralClass.FnYrCode);

            exAcNo = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
            CeAcNo = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
            HeAcNo = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
            ExPer = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();
            // Convert.ToDecimal throws a FormatException if the total is blank or not a number.
            // The ledger rows above pass the raw text and let the provider convert it.
            ExAmt = Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ExPer) / 100;
            CeessAmount = ExAmt * 2 / 100;
            HEssAmount = ExAmt * 1 / 100;

            // Unlike the line-wise path, these type strings do not include the excise name.
            AcTranType = "Sale/Ret Excise ";
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, exAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, ExAmt, GeneralClass.FnYrCode);

            AcTranType = "Sale/Ret Cess on " ;
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, CeAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, CeessAmount, GeneralClass.FnYrCode);

            AcTranType = "Sale/Ret HE Cess on ";
            SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, AcTranType, HeAcNo, AcTranNo, "0", txtSaleRetNo.Text, dt, 0.00, 0.00, 0.00, HEssAmount, GeneralClass.FnYrCode);

            // Only one detail row is written per table, so the line number is fixed at 0.
            int i = 0;
            // This lookup trims the combo text, while the account lookups above use it untrimmed.
            string code = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.Trim()).Select(d => d["TaxCode"].ToString()).First();
            SQL = " Insert into tTaxSaleRet values (?,?,?,?,?,?,?)";
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, code, txtTotalAmount.Text, txtTax.Text, GeneralClass.FnYrCode);

            string excCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text.Trim()).Select(d => d["ExcCode"].ToString()).First();
            SQL = " Insert into tExcSaleRet values (?,?,?,?,?,?,?)";
            // The excise detail takes the amount from txtExcise.Text, not the ExAmt computed
            // above.
            ExecuteSaleRetInsert(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), i, excCode, txtTotalAmount.Text, txtExcise.Text, GeneralClass.FnYrCode);

        }
    }
}
