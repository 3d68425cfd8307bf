using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The summary's tables and grid rows of frmTaxClubbingLocCen, and its key and button
    /// handlers.
    /// </summary>
    public partial class frmTaxClubbingLocCen : Form, ICommon
    {
        /// <summary>
        /// Outward tax (sales less sale returns and credit notes) and inward tax (purchases less
        /// purchase returns and debit notes) of the date range, one LEDGER row per tax under a
        /// GROUP row each; Local tax is halved into S-GST and C-GST, Central tax is I-GST. The
        /// balance is outward less inward tax. The rows are kept in rTaxClubLC for printing.
        /// </summary>
        private void ProcessNew()
        {
            dtSale = TaxLines(" Select TaxName, TaxPer, SalTaxType, SalTaxAmount, SalTaxTax, SalTaxCess from tTaxSale Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo Where tSale.SalSaleType != 'CANCEL' and tSale.CompId=? and tSale.SalInvoiceDate between ? and ? ", chlSeries, "SalSeries");
            dtSaleRet = TaxLines(" Select TaxName, TaxPer, SrtTaxType as SalTaxType, SrtTaxAmount as SalTaxAmount, SrtTaxTax as SalTaxTax, 0 as SalTaxCess from tTaxSaleRet Join mTax on tTaxSaleRet.SrtTaxCode=mTax.TaxCode Join tSaleReturn on tTaxSaleRet.SrtTaxSaleRetNo=tSaleReturn.SrtSaleRetNo Where tSaleReturn.CompId=? and tSaleReturn.SrtSaleRetDate between ? and ? ", null, null);
            dtCreditNote = TaxLines(" Select TaxName, TaxPer, CnTaxType as SalTaxType, CnTaxAmount as SalTaxAmount, CnTaxTax as SalTaxTax, CnTaxCess as SalTaxCess from tTaxCreditNote Join vCreditNote on tTaxCreditNote.CnNo=vCreditNote.CnNo Join mTax on tTaxCreditNote.CnTaxCode=mTax.TaxCode Where vCreditNote.CompId=? and vCreditNote.CnDate between ? and ? ", null, null);
            dtPur = TaxLines(" Select TaxName, TaxPer, PurTaxType as SalTaxType, PurTaxAmount as SalTaxAmount, PurTaxTax as SalTaxTax, PurTaxCess as SalTaxCess from tTaxPur Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo Where tPurchase.CompId=? and tPurchase.PurInwardDate between ? and ? ", chlSeriesPurchase, "PurSeries");
            dtPurRet = TaxLines(" Select TaxName, TaxPer, PrtTaxType as SalTaxType, PrtTaxAmount as SalTaxAmount, PrtTaxTax as SalTaxTax, 0 as SalTaxCess from tTaxPurRet Join mTax on tTaxPurRet.PrtTaxCode=mTax.TaxCode Join tPurReturn on tTaxPurRet.PrtPurRetNo=tPurReturn.PrtPurRetNo Where tPurReturn.CompId=? and tPurReturn.PrtPurRetDate between ? and ? ", null, null);
            dtDebitNote = TaxLines(" Select TaxName, TaxPer, DnTaxType as SalTaxType, DnTaxAmount as SalTaxAmount, DnTaxTax as SalTaxTax, DnTaxCess as SalTaxCess from tTaxDebitNote Join vDebitNote on tTaxDebitNote.DnNo=vDebitNote.DnNo Join mTax on tTaxDebitNote.DnTaxCode=mTax.TaxCode Where vDebitNote.CompId=? and vDebitNote.DnDate between ? and ? ", null, null);

            dgv1.Rows.Clear();
            decimal outTax = AddGroup("OUTWARD SUPPLIES", "SALE", dtSale, dtSaleRet, dtCreditNote);
            decimal inTax = AddGroup("INWARD SUPPLIES", "PURCHASE", dtPur, dtPurRet, dtDebitNote);
            txtBalance.Text = Math.Round(outTax - inTax, 2).ToString("0.00");
            InsData();
        }

        /// <summary>Transport companies: the outward tax of their freight bills only.</summary>
        private void ProcessForTpt()
        {
            dtSale = TaxLines(" Select TaxName, TaxPer, SalbTaxType as SalTaxType, SalbTotalAmount as SalTaxAmount, SalbTaxAmt as SalTaxTax, 0 as SalTaxCess from tptSale Join mTax on tptSale.SalbTaxCode=mTax.TaxCode Where tptSale.CompID=? and SalbInvoiceDate between ? and ? ", null, null);
            dgv1.Rows.Clear();
            txtBalance.Text = Math.Round(AddGroup("OUTWARD SUPPLIES", "SALE", dtSale), 2).ToString("0.00");
            InsData();
        }

        /// <summary>
        /// Posts no tax adjustment voucher; it does nothing.
        /// </summary>
        private void SaveData()
        {
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            SHOW();
            if (GeneralClass.CompType == "TPT")
                For3BcreationTpt();
            else
                For3Bcreation();
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { dtpBillsTo.Focus(); }
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) { SHOW(); }
        }

        /// <summary>
        /// Runs a tax-line query whose three parameters are company, from date and to date; the
        /// checked series of the list, when it shows, narrow it.
        /// </summary>
        private DataTable TaxLines(string sql, CheckedListBox series, string seriesColumn)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", dtpBillsFrom.Value.Date);
            cmd.Parameters.AddWithValue("?", dtpBillsTo.Value.Date);
            if (series != null && series.Visible && series.CheckedItems.Count > 0)
            {
                cmd.CommandText += " and " + seriesColumn + " IN (" + string.Join(",", Enumerable.Repeat("?", series.CheckedItems.Count)) + ") ";
                foreach (object item in series.CheckedItems) cmd.Parameters.AddWithValue("?", item.ToString());
            }
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Adds a GROUP row and one LEDGER row per tax (the first table less the others) and gives
        /// the group's total tax.
        /// </summary>
        private decimal AddGroup(string groupName, string saleOrPurchase, DataTable dtMain, params DataTable[] dtLess)
        {
            int r = dgv1.Rows.Add();
            dgv1.Rows[r].Cells["DcTaxName"].Value = groupName;
            dgv1.Rows[r].Cells["DcType"].Value = "GROUP";
            dgv1.Rows[r].Cells["DcSaleOrPurchase"].Value = saleOrPurchase;
            decimal groupTax = 0;
            var lines = dtMain.AsEnumerable().Select(d => new { d, sign = 1m })
                .Concat(dtLess.SelectMany(t => t.AsEnumerable().Select(d => new { d, sign = -1m })));
            foreach (var tax in lines.GroupBy(l => l.d["TaxName"].ToString()))
            {
                decimal taxable = tax.Sum(l => l.sign * Convert.ToDecimal(l.d["SalTaxAmount"]));
                decimal local = tax.Where(l => l.d["SalTaxType"].ToString().Trim() == "Local").Sum(l => l.sign * Convert.ToDecimal(l.d["SalTaxTax"]));
                decimal central = tax.Where(l => l.d["SalTaxType"].ToString().Trim() == "Central").Sum(l => l.sign * Convert.ToDecimal(l.d["SalTaxTax"]));
                decimal cess = tax.Sum(l => l.sign * Convert.ToDecimal(l.d["SalTaxCess"]));
                r = dgv1.Rows.Add();
                DataGridViewRow row = dgv1.Rows[r];
                row.Cells["DcSr"].Value = r + 1;
                row.Cells["DcTaxName"].Value = tax.Key;
                row.Cells["DcTaxableAmt"].Value = Math.Round(taxable, 2);
                row.Cells["DcSgstAmt"].Value = Math.Round(local / 2, 2);
                row.Cells["DcCgstAmt"].Value = Math.Round(local / 2, 2);
                row.Cells["DcIgstAmt"].Value = Math.Round(central, 2);
                row.Cells["DcCess"].Value = Math.Round(cess, 2);
                row.Cells["DcTaxTotal"].Value = Math.Round(local + central + cess, 2);
                row.Cells["DcType"].Value = "LEDGER";
                row.Cells["DcTaxPer"].Value = tax.First().d["TaxPer"];
                row.Cells["DcSaleOrPurchase"].Value = saleOrPurchase;
                groupTax += local + central + cess;
            }
            return groupTax;
        }
    }
}
