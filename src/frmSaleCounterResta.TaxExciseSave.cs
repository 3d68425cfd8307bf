/*
 * Posts a sale's tax and excise amounts to tPartyLedger and stores per-invoice detail rows in
 * tTaxSale and tExcSale, all inside the shared transaction OlTrSave. SaleTaxExcSAVE picks its path
 * by GeneralClass.CompTaxType: "PROD" walks the tax and excise grids row by row, while "BILL" uses
 * the single tax and excise chosen in the combo boxes together with the bill totals. Before each
 * insert the form field SQL is set, and ExecuteInsert then binds the given values in order as
 * positional parameters. The posted codes are looked up by name in dtTaxMasters and dtExcMasters,
 * so those tables and OlTrSave must be ready before the call.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        // saving tax and excise ledger entries
        void SaleTaxExcSAVE()
        {
            // Two commands are kept, but both share the same connection and transaction, and
            // ExecuteInsert rebuilds their text and parameters on every call.
            OleDbCommand QryExc = new OleDbCommand();
            OleDbCommand QryTax = new OleDbCommand();

            QryExc.Connection = GeneralClass.con;
            QryTax.Connection = GeneralClass.con;

            // OleDb requires a command's Transaction to match the pending transaction on its
            // connection, or ExecuteNonQuery throws, so OlTrSave must already be open on
            // GeneralClass.con.
            QryExc.Transaction = OlTrSave;
            QryTax.Transaction = OlTrSave;

            // The two mode checks are separate ifs with no else, so any other CompTaxType value
            // posts nothing at all.
            if (GeneralClass.CompTaxType == "PROD")
            {
                //Tax posting
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    // Only rows with a positive amount in column 1 are posted. A null cell
                    // converts to 0 and is skipped.
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        // First throws InvalidOperationException when no master row has this
                        // TaxName, which stops the save part-way through the transaction.
                        var taxAmountcode = dtTaxMasters.AsEnumerable().Where(d => Convert.ToString(d["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(d => d["Amount"]).First().ToString();
                        var Taxcode = dtTaxMasters.AsEnumerable().Where(d => Convert.ToString(d["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(d => d["Tax"]).First().ToString();
                        
                        AcTranType = "Sale Amount";

                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        // The statement has no column list, so the twelve values must follow
                        // tPartyLedger's column order exactly. Grid column 1 is posted here and
                        // column 2 in the next entry.
                        ExecuteInsert(QryTax, GeneralClass.CompID, AcTranType, taxAmountcode, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, dgvTaxDetails.Rows[i].Cells[1].Value, 0, GeneralClass.FnYrCode);

                        AcTranType = "Sale Tax";

                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteInsert(QryTax, GeneralClass.CompID, AcTranType, Taxcode, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, dgvTaxDetails.Rows[i].Cells[2].Value, 0, GeneralClass.FnYrCode);
                    }
                }

                //Excise posting
                for (int i = 0; i < dgvExciseDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        var ExciseAmount = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["ExciseAmount"]).First().ToString();
                        var CessAmount = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["CessAmount"]).First().ToString();
                        var HECessAmount = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["HECessAmount"]).First().ToString();
                        var ExcisePer = dtExcMasters.AsEnumerable().Where(d => Convert.ToString(d["ExciseName"]) == Convert.ToString(dgvExciseDetails.Rows[i].Cells[0].Value)).Select(d => d["ExcisePer"]).First().ToString();

                        // The excise rate is applied to the row's column 1 amount. For example,
                        // 1000 at ExcisePer 12 gives 120, then 2% cess gives 2.4 and 1% HE cess
                        // gives 1.2. Cells[1].Value cannot be null here because the row passed the
                        // check above.
                        decimal ExcAmount = (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(ExcisePer)) / 100;
                        decimal CessCharge = (ExcAmount * 2) / 100;
                        decimal HECessCharge = (ExcAmount * 1) / 100;

                        // The excise name is added to the type text so that entries from different
                        // grid rows can be told apart.
                        AcTranType = "Sale Excise " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, ExciseAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, ExcAmount, 0, GeneralClass.FnYrCode);
                        AcTranType = "Sale Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, CessAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, CessCharge, 0, GeneralClass.FnYrCode);
                        AcTranType = "Sale HE Cess on " + dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";

                        SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                        ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, HECessAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, HECessCharge, 0, GeneralClass.FnYrCode);
                    }
                }

                //Store tax data into table
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // This loop stops at RowCount - 1, leaving out the grid's last row. Unlike the
                    // posting loop, it keeps rows with zero amounts. The row index i is stored as
                    // the line number.
                    CodeTax = dtTaxMasters.AsEnumerable().Where(p => Convert.ToString(p["TaxName"]) == Convert.ToString(dgvTaxDetails.Rows[i].Cells[0].Value)).Select(p => p["TaxCode"]).First().ToString();

                    SQL = " Insert into tTaxSale values (?,?,?,?,?,?,?,?)";
                    // Eight values in tTaxSale column order, with grid column 4 last.
                    ExecuteInsert(QryTax, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeTax, dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode, dgvTaxDetails.Rows[i].Cells[4].Value);
                }

                //Store excise data into table
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // This lookup compares with ToString() instead of Convert.ToString, so a null
                    // name cell throws NullReferenceException.
                    CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();

                    SQL = " Insert into tExcSale values (?,?,?,?,?,?,?)";
                    ExecuteInsert(QryTax, GeneralClass.CompID, txtInvoice.Text.Trim(), i, CodeExcise, dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                }
            }

            if (GeneralClass.CompTaxType == "BILL")
            {
                // In bill mode the combo box text selects a single tax master row, and First
                // throws if the text matches no TaxName.
                var taxLedgerCode = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                var Taxcode = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();

                // For example, a total of 5000 with a bill discount of 200 gives 4800. Empty or
                // non-numeric text in either box throws FormatException.
                decimal taxableAmount = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text);
                AcTranType = "Sale Amount";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                ExecuteInsert(QryTax, GeneralClass.CompID, AcTranType, taxLedgerCode, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, taxableAmount, 0, GeneralClass.FnYrCode);

                AcTranType = "Sale Tax";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";

                // The tax amount is passed as the text box string itself, not as a number.
                ExecuteInsert(QryTax, GeneralClass.CompID, AcTranType, Taxcode, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, txtTax.Text, 0, GeneralClass.FnYrCode);
                // Exces posting
                var ExciseAmount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                var CessAmount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                var HECessAmount = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                var ExcisePer = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                // In bill mode excise is figured on the total after the bill discount, the same
                // figure as the sale amount posted above.
                decimal ExcAmount = (taxableAmount * Convert.ToDecimal(ExcisePer)) / 100;
                // Continuing the example, 4800 at ExcisePer 12.5 gives an excise of 600, a cess of
                // 12 and an HE cess of 6.
                decimal CessCharge = (ExcAmount * 2) / 100;
                decimal HECessCharge = (ExcAmount * 1) / 100;

                // The type labels carry no excise name, because bill mode posts only one excise.
                AcTranType = "Sale Excise ";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";

                ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, ExciseAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, ExcAmount, 0, GeneralClass.FnYrCode);
                AcTranType = "Sale Cess on ";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, CessAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, CessCharge, 0, GeneralClass.FnYrCode);
                AcTranType = "Sale HE Cess on ";

                SQL = " Insert into tPartyLedger values (?,?,?,?,?,?,?,?,?,?,?,?) ";
                ExecuteInsert(QryExc, GeneralClass.CompID, AcTranType, HECessAmount, txtInvoice.Text, "0", txtInvoice.Text, DateInvoice, 0, 0, HECessCharge, 0, GeneralClass.FnYrCode);
                // Store tax in data bse
                CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();

                SQL = " Insert into tTaxSale values (?,?,?,?,?,?,?,?)";
                // Stored with line number 0 as a single row. txtCess supplies the last value where
                // the grid path uses column 4.
                ExecuteInsert(QryTax, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeTax, taxableAmount, txtTax.Text, GeneralClass.FnYrCode, txtCess.Text);
                //save excise details

                CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();

                SQL = " Insert into tExcSale values (?,?,?,?,?,?,?)";
                // The excise detail records the same taxableAmount as its base, and txtExcise
                // supplies the excise figure.
                ExecuteInsert(QryTax, GeneralClass.CompID, txtInvoice.Text.Trim(), 0, CodeExcise, taxableAmount, txtExcise.Text, GeneralClass.FnYrCode);
            }

        }

        // runs the current SQL statement with its values as positional parameters
        void ExecuteInsert(OleDbCommand Qry, params object[] values)
        {
            // The command text comes from the form field SQL, so each caller has to set SQL right
            // before calling.
            Qry.CommandText = SQL;
            // The same command object is reused for many inserts, so without this clear the
            // parameters from earlier calls would pile up in front of the new ones.
            Qry.Parameters.Clear();
            foreach (object value in values)
            {
                // OleDb binds "?" placeholders by position, not by name, so the order of values
                // decides which column each one fills. A null is replaced with DBNull.Value
                // because a parameter whose Value is null is sent with no value.
                Qry.Parameters.AddWithValue("?", value ?? DBNull.Value);
            }
            // No exception is caught here, so a failed insert passes straight back to the code
            // running the save transaction.
            Qry.ExecuteNonQuery();
        }

    }
}
