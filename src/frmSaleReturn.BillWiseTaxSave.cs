/*
 * Posts a bill-wise sale return's tax and excise figures inside the save transaction.
 * BillWiseTaxSaving runs only when the company tax type is "BILL". It looks up the selected tax
 * and excise rows in dtTaxMasters and dtExcMasters and writes five tPartyLedger rows: amount, tax,
 * excise, cess and HE cess. It then writes one tTaxSaleRet row and one tExcSaleRet row. Every
 * insert goes through ExecuteSql, which runs whatever statement is currently held in the shared
 * SQL field.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        private void BillWiseTaxSaving()
        {
            // The command is bound to the shared connection and to OlTrSave, so these inserts
            // commit or roll back with the rest of the save; OlTrSave must already be open.
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            
            string InvDate = "";
            string InvCode, InvAmt, SaleTax, InvCess, InvHECess;
            decimal Cess, HECess, SaleExAmt;

            string PkSr;
            int ItmSr;

            // Month and day are not zero-padded, so month 3 appears as "3".
            InvDate = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;

            // For any other tax type the method writes nothing.
            if (GeneralClass.CompTaxType == "BILL")
            {
                // First throws InvalidOperationException if no tax row matches the selected name,
                // so nothing is inserted.
                InvAmt = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                SaleTax = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();

                InvCode = "Sale/Ret Amount";
                // With no column list, the twelve arguments must follow tPartyLedger's column
                // order; the amount goes eleventh, after three zero decimals.
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                ExecuteSql(cmd, GeneralClass.CompID, InvCode, InvAmt, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, InvDate,
                           0d, 0d, 0d, Convert.ToDecimal(txtTotalAmount.Text), GeneralClass.FnYrCode);

                InvCode = "Sale/Ret Tax";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                ExecuteSql(cmd, GeneralClass.CompID, InvCode, SaleTax, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, InvDate,
                           0d, 0d, 0d, Convert.ToDecimal(txtTax.Text), GeneralClass.FnYrCode);

                //excise details
                InvAmt = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                InvCess = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                InvHECess = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                string Excise = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                // Excise is a percentage of the total, and cess and HE cess are 2% and 1% of that
                // excise; a total of 1000 at 10 gives 100, 2 and 1.
                SaleExAmt = (System.Convert.ToDecimal(txtTotalAmount.Text) * System.Convert.ToDecimal(Excise) / 100);
                Cess = SaleExAmt * 2 / 100;
                HECess = SaleExAmt * 1 / 100;

                InvCode = "Sale/Ret Excise ";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                ExecuteSql(cmd, GeneralClass.CompID, InvCode, InvAmt, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, InvDate,
                           0d, 0d, 0d, SaleExAmt, GeneralClass.FnYrCode);

                InvCode = "Sale/Ret Cess on ";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                ExecuteSql(cmd, GeneralClass.CompID, InvCode, InvCess, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, InvDate,
                           0d, 0d, 0d, Cess, GeneralClass.FnYrCode);

                InvCode = "Sale/Ret HE Cess on ";
                SQL = " Insert into tPartyLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ";
                ExecuteSql(cmd, GeneralClass.CompID, InvCode, InvHECess, cbAgainstInvoice.Text, "0", txtSaleRetNo.Text, InvDate,
                           0d, 0d, 0d, HECess, GeneralClass.FnYrCode);

                // Both rows below use item serial 0, giving one row per return rather than one per
                // item.
                ItmSr = 0;

                // This lookup matches on the trimmed combo text, unlike the lookups above.
                PkSr = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text.Trim()).Select(d => d["TaxCode"].ToString()).First();

                SQL = " Insert into tTaxSaleRet values (?, ?, ?, ?, ?, ?, ?)";
                ExecuteSql(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), ItmSr, PkSr,
                           Convert.ToDecimal(txtTotalAmount.Text), Convert.ToDecimal(txtTax.Text), GeneralClass.FnYrCode);

                PkSr = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text.Trim()).Select(d => d["ExcCode"].ToString()).First();

                SQL = " Insert into tExcSaleRet values (?, ?, ?, ?, ?, ?, ?)";
                ExecuteSql(cmd, GeneralClass.CompID, txtSaleRetNo.Text.Trim(), ItmSr, PkSr,
                           Convert.ToDecimal(txtTotalAmount.Text), Convert.ToDecimal(txtExcise.Text), GeneralClass.FnYrCode);
            }
        }

        private void ExecuteSql(OleDbCommand cmd, params object[] values)
        {
            // SQL must be assigned before each call, because this helper runs whatever statement
            // the field holds.
            cmd.CommandText = SQL;
            // The same command is reused for every insert, so earlier parameters must be removed.
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }
    }
}
