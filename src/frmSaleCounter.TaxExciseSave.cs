/*
 * Posts the tax and excise side of a sale invoice to the ledger table tPartyLedger and to the
 * per-invoice tables tTaxSale and tExcSale. All of this runs inside the save transaction OlTrSave
 * on the shared GeneralClass.con connection. SaleTaxExcSAVE picks a path from
 * GeneralClass.CompTaxType. "PROD" walks the tax and excise grids row by row, while "BILL" posts
 * one set of rows from the combo-box choices and the bill totals. Every insert goes through
 * SetInsertParameters. The method neither commits nor rolls back, and an exception from any
 * lookup, conversion or insert propagates out of it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        /// <summary>
        /// OleDb binds parameters by position, not by name, so every "?" has the same name and the
        /// values must follow the placeholder order. For an insert without a column list, that
        /// order is the table's column order. Clearing first lets one command object be reused for
        /// every insert, and a C# null becomes DBNull.Value so the column gets a database NULL.
        /// </summary>
        private void SetInsertParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
            {
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Also writes the form's shared fields AcTranType, SQL, CodeTax and CodeExcise as it goes,
        /// so after the call they hold the values of the last insert made.
        /// </summary>
        private void SaleTaxExcSAVE()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // With a pending local transaction on the connection, OleDb requires each command to
            // carry that transaction, otherwise ExecuteNonQuery throws.
            cmd.Transaction = OlTrSave;

            // The string comparison is exact. The two ifs are independent, and any CompTaxType
            // other than "PROD" or "BILL" posts nothing at all.
            if (GeneralClass.CompTaxType == "PROD")
            {

                // Each tax grid row holds the tax name in column 0, the amount in column 1 and the
                // tax in column 2. A row with an amount yields one sale-amount and one tax ledger
                // row.
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                  

                    // Convert.ToSingle of a null cell gives 0, so empty rows and rows with a zero
                    // or negative amount post nothing.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // First() throws when no master row has this tax name, so every name in
                        // the grid must exist in dtTaxMasters. The master's Amount column supplies
                        // the sales account and Tax supplies the tax account.
                        string salesAccount = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Amount"]).First().ToString();
                        string taxAccount = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["Tax"]).First().ToString();
                     
                        // The ledger row has twelve positional values: company, transaction type,
                        // account, invoice number, "0", invoice number again, date, two zeros, the
                        // posted amount, another zero and the financial year.
                        AcTranType = "Sale Amount";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL;
                        SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, salesAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, dgvTaxDetails.Rows[i].Cells[1].Value, 0d, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();



                        // Same twelve-value layout as the sale-amount row, with the tax account
                        // and the tax figure from column 2.
                        AcTranType = "Sale Tax";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL;
                        SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, taxAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, dgvTaxDetails.Rows[i].Cells[2].Value, 0d, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }

                }




                // Each excise grid row with a positive amount in column 1 produces three ledger
                // postings: excise, cess and HE cess.
                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // Each excise name must exist in dtExcMasters, or First() throws.
                        // ExciseAmount, CessAmount and HECessAmount name the accounts that the
                        // three postings below go to.
                        string exciseAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["ExciseAmount"]).First().ToString();
                       
                        string cessAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["CessAmount"]).First().ToString();
                        string heCessAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["HECessAmount"]).First().ToString();
                        string excisePer = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(d => d["ExcisePer"]).First().ToString();
                        // Convert.ToDecimal throws if the cell or ExcisePer is not numeric. For
                        // example, an amount of 20,000 at an ExcisePer of 12 gives 2,400 excise,
                        // then cess of 48 (2%) and HE cess of 24 (1%).
                        decimal exciseValue = Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(excisePer) / 100;
                        decimal cessValue = exciseValue * 2.00M / 100;
                        decimal heCessValue = exciseValue * 1.00M / 100;

                        // The trimmed excise name is built into the transaction type, so each
                        // excise head's postings stay apart in the ledger.
                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL;
                        SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, exciseAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, exciseValue, 0d, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();


                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL;
                        SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, cessAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, cessValue, 0d, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();



                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        cmd.CommandText = SQL;
                        SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, heCessAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, heCessValue, 0d, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();


                    }
                }


                // The bound RowCount - 1 leaves out the grid's last row. There is no amount filter
                // here, so each other row, zero or not, gets a tTaxSale row with its index i as
                // SalTaxSerial.
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => p["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(p => p["TaxCode"]).First().ToString();
                    SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values (?,?,?,?,?,?,?)";
                    cmd.CommandText = SQL;
                    SetInsertParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeTax.ToString(), dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

                // tExcSale is inserted without a column list, so the seven values must match the
                // table's column order. That order is company, invoice, serial i, excise code,
                // column 1 and column 2.
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()).Select(p => p["ExcCode"]).First().ToString();
                    SQL = " Insert into tExcSale values (?,?,?,?,?,?,? )";
                    cmd.CommandText = SQL;
                    SetInsertParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeExcise.ToString(), dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
            // In BILL mode, one tax heading from cbTax and one excise heading from cbExcise apply
            // to the whole bill. The lookups compare the untrimmed combo text against master
            // names, and First() throws if none match.
            if (GeneralClass.CompTaxType == "BILL")
            {
                string salesAccount = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                
                string taxAccount = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();
              

                // Both text boxes must parse as decimals. An empty or non-numeric box throws
                // FormatException and stops the save partway through the transaction.
                decimal TaxableAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);

                AcTranType = "Sale Amount";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, salesAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, TaxableAmount, 0d, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();



                AcTranType = "Sale Tax";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmd.CommandText = SQL;
                // The tax amount is passed as the string in txtTax, not as a computed number.
                SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, taxAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, txtTax.Text, 0d, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();


                string exciseAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                string cessAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                string heCessAccount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                string excisePer = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                // Excise here is on TaxableAmount, after the bill discount, as are the sale amount
                // and the tTaxSale and tExcSale rows. A total of 10,000 with 500 discount at 10%
                // gives 950 excise.
                decimal exciseValue = TaxableAmount * Convert.ToDecimal(excisePer) / 100;
                // Cess and HE cess are 2% and 1% of the excise. For example, 950 excise gives 19
                // and 9.50.
                decimal cessValue = exciseValue * 2.00M / 100;
                decimal heCessValue = exciseValue * 1.00M / 100;

                // Unlike the PROD path, these transaction types carry no excise name, only a
                // trailing space.
                AcTranType = "Sale Excise ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,? ) ";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, exciseAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, exciseValue, 0d, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();


                AcTranType = "Sale Cess on ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,? ) ";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, cessAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, cessValue, 0d, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();



                AcTranType = "Sale HE Cess on ";
                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, AcTranType, heCessAccount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0d, 0d, heCessValue, 0d, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();





                // The serial is fixed at 0, since this path writes a single tTaxSale row per
                // invoice. It stores TaxableAmount as the amount and the text of txtTax as the
                // tax.
                CodeTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                SQL = " Insert into tTaxSale (CompId, SalTaxInvoiceNo, SalTaxSerial, SalTaxCode, SalTaxAmount, SalTaxTax, FnYrCode) values (?,?,?,?,?,?,?)";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeTax.ToString(), TaxableAmount, txtTax.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // The excise row stores TaxableAmount and the text shown in txtExcise, in the same
                // column order as the PROD insert.
                CodeExcise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                SQL = " Insert into tExcSale values (?,?,?,?,?,?,? )";
                cmd.CommandText = SQL;
                SetInsertParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeExcise.ToString(), TaxableAmount, txtExcise.Text, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
   



            }


        }
    }
}
