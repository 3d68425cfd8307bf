/*
 * Builds the tax-wise sale and purchase register from the tax lines of the sale and purchase
 * bills. FillGrid groups those lines by tax name and rate and turns each group into a grid row
 * with its total. PRINT copies the grid's rows into the report table and opens the report viewer
 * on them.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Vat Return › Tax Wise Sale/Purc Register: the sale bills (tTaxSale, cancelled bills
    /// left out) and purchase bills (tTaxPur) of a period grouped by tax rate (mTax): the number
    /// of bills, the taxable value, tax and cess, and their total. PRINT puts the rows in
    /// rTaxWiseSalePurcReg and opens the register (RptMasters "TaxWiseSalePurcRegister").
    /// </summary>
    public partial class frmTaxWiseSalePurcRegister : frmMisReport
    {
        public frmTaxWiseSalePurcRegister()
        {
            InitializeComponent();
        }

        protected override DataTable FillGrid()
        {
            // Counting distinct bill numbers gives the number of bills per rate, not the number of
            // tax lines. The Left Join keeps lines whose tax code has no mTax row, and those come
            // back with NULL name and rate. The values fill the eight '?' marks by position, four
            // per half of the union. Ordering by column 1 descending puts 'Sale' before
            // 'Purchase', then by rate.
            DataTable rows = MisData.Query(" Select 'Sale' as RegType, TaxName, TaxPer, Count(Distinct SalTaxInvoiceNo) as Bills, Sum(SalTaxAmount) as Taxable, Sum(SalTaxTax) as Tax, Sum(SalTaxCess) as Cess from tTaxSale "
                + " Join tSale on tTaxSale.SalTaxInvoiceNo=tSale.SalInvoiceNo and tTaxSale.CompId=tSale.CompId and tTaxSale.FnYrCode=tSale.FnYrCode "
                + " Left Join mTax on tTaxSale.SalTaxCode=mTax.TaxCode and mTax.CompId=tSale.CompId "
                + " Where tSale.CompId=? and tSale.FnYrCode=? and SalInvoiceDate between ? and ? and SalSaleType!='CANCEL' Group By TaxName, TaxPer "
                + " Union All "
                + " Select 'Purchase', TaxName, TaxPer, Count(Distinct PurTaxInwardNo), Sum(PurTaxAmount), Sum(PurTaxTax), Sum(PurTaxCess) from tTaxPur "
                + " Join tPurchase on tTaxPur.PurTaxInwardNo=tPurchase.PurInwardNo and tTaxPur.CompId=tPurchase.CompId and tTaxPur.FnYrCode=tPurchase.FnYrCode "
                + " Left Join mTax on tTaxPur.PurTaxCode=mTax.TaxCode and mTax.CompId=tPurchase.CompId "
                + " Where tPurchase.CompId=? and tPurchase.FnYrCode=? and PurInwardDate between ? and ? Group By TaxName, TaxPer "
                + " Order By 1 Desc, 3 ",
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date,
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date);
            DataTable dt = Table("Type", "Tax", "#Rate %", "Bills", "#Taxable Value", "#Tax Amount", "#Cess", "#Total");
            foreach (DataRow r in rows.Rows)
            {
                decimal taxable = Convert.ToDecimal(r["Taxable"]), tax = Convert.ToDecimal(r["Tax"]), cess = Convert.ToDecimal(r["Cess"]);
                // A NULL rate from the Left Join shows as 0. The bill count is stored as text,
                // which is why PRINT converts it back with Convert.ToInt32. Total is taxable plus
                // tax plus cess, e.g. 1000 + 180 + 0 = 1180.
                dt.Rows.Add(r["RegType"], r["TaxName"], r["TaxPer"] is DBNull ? 0 : r["TaxPer"], r["Bills"].ToString(), taxable, tax, cess, taxable + tax + cess);
            }
            return dt;
        }

        /// <summary>Empties rTaxWiseSalePurcReg, puts the grid's rows in it and opens the register.</summary>
        public override void PRINT()
        {
            try
            {
                CheckRight("OpPrint");
                // PRINT can be used before the grid has been shown, so it fills the grid first.
                if (GridRows == null) SHOW();
                // The whole report table is emptied, not just this company's rows, before the rows
                // are written again.
                MisData.Exec(" Delete from rTaxWiseSalePurcReg ");
                int sno = 0;
                // The serial number starts at 1 and follows the grid's order. The thirteen values
                // go into the table's columns by position.
                foreach (DataRow r in GridRows.Rows)
                    MisData.Exec(" Insert Into rTaxWiseSalePurcReg Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                        GeneralClass.CompID, GeneralClass.FnYrCode, ++sno, r["Type"], r["Tax"], r["Rate %"], Convert.ToInt32(r["Bills"]),
                        r["Taxable Value"], r["Tax Amount"], r["Cess"], r["Total"], dtpFrom.Value.Date, dtpTo.Value.Date);
                GeneralClass.RepVoucName = "TaxWiseSalePurcRegister";
                new RptMasters { MdiParent = this.MdiParent }.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
