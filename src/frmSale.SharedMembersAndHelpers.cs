using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Members of frmSale shared by its pieces:
    /// the purchase number and command of SavePurchaseInAnotherBranch and SaleBillChhSave, the
    /// grid column positions of the bundle and dues grids, the sale's table of parties, and the
    /// small helper classes the pieces create (ChallanTotals, PlaDictionaryClass, clsBundleSerial).
    /// </summary>
    public partial class frmSale
    {
        string PurInwrdNo = "";
        OleDbCommand cmd;
        DataTable dtSal = new DataTable();

        /// <summary>Column positions of dgvBundle, dgvDuesList and dgvDueAdjustList.</summary>
        enum dgv { Column0, Column1, Column2, Column3, Column4, Column5, Column6, Column7, Column8, Column9, Column10, Column11 }

        /// <summary>Taxable and excisable value of the bundle line just added: its amount.</summary>
        private void calculateAmt(decimal amt)
        {
            TaxTot = amt;
            ExcTot = amt;
        }

        /// <summary>
        /// Totals of the challans a bill is made from (SAVE from challans): AddChallanRow adds one challan
        /// row of tSaleChallan to them.
        /// </summary>
        internal class ChallanTotals
        {
            public string Chno;
            public DataTable dtTaxDett, dtExcDett;
            public decimal Disc, Exc, Tax, Frg, Oth, Mis, Amtt, BoxT, Extra;

            public void AddChallanRow(DataRow r)
            {
                Disc += Convert.ToDecimal(r["SchDiscAmt"]);
                Exc += Convert.ToDecimal(r["SchExcise"]);
                Tax += Convert.ToDecimal(r["SchTax"]);
                Frg += Convert.ToDecimal(r["SchFreight"]);
                Oth += Convert.ToDecimal(r["SchOther"]);
                Mis += Convert.ToDecimal(r["SchMisc"]);
                Amtt += Convert.ToDecimal(r["SchTotalAmount"]);
                BoxT += Convert.ToDecimal(r["SchBox"]);
                Extra += Convert.ToDecimal(r["SchExtra"]);
            }
        }

        /// <summary>The party's bills still due, as fillDueList reads them.</summary>
        class PlaDictionaryClass
        {
            public DataTable dtDueList;
        }

        /// <summary>
        /// Bundle lines of a printed invoice: BundleSerialPrint writes the lines of one bundle
        /// product (rows of dt) into rSaleInvoiceBundle, which the invoice print reads.
        /// </summary>
        class clsBundleSerial
        {
            public frmSale frmSale;
            public DataTable dt;

            public void BundleSerialPrint(string bundleProduct)
            {
                foreach (DataRow r in dt.AsEnumerable().Where(d => d["BundleProduct"].ToString() == bundleProduct))
                {
                    OleDbCommand c = new OleDbCommand(" Insert into rSaleInvoiceBundle (BprdCode, BundleProduct, PrdCode, Product, PrdlBatchNo, BunSaleQty, BunSaleRate, BunMRP) values (?, ?, ?, ?, ?, ?, ?, ?) ", GeneralClass.con);
                    foreach (string col in new[] { "BprdCode", "BundleProduct", "PrdCode", "Product", "PrdlBatchNo", "PrdlSaleQty", "PrdlSaleRate", "PrdlMRP" })
                        c.Parameters.AddWithValue("?", r[col]);
                    c.ExecuteNonQuery();
                }
            }
        }
            /// <summary>
        /// Purchase detail, ledger and serial rows of one product for SavePurchaseInAnotherBranch
        /// (GetProductData in frmSale.BranchPurchaseProductData.cs). This part holds what the caller sets (cmd, frmObj,
        /// RwNo, SrNoSerEnt), the scopes GetProductData reads them through (CurrentCommand, CurrentSale) and the scope
        /// classes of its filters (ProductScope, SerialScope, LineScope, LineTaxScope), whose lookups are the ones
        /// SavePurchaseInAnotherBranch makes for a line.
        /// </summary>
        private sealed partial class SerialNosInsert
        {
            public OleDbCommand cmd;
            public frmSale frmObj;
            public int RwNo, SrNoSerEnt;

            internal class CommandScope { public OleDbCommand command; }
            internal class SaleScope { public frmSale SaleForm; public string PurInwrdNo; }

            CommandScope CurrentCommand { get { return new CommandScope { command = cmd }; } }
            SaleScope CurrentSale { get { return new SaleScope { SaleForm = frmObj, PurInwrdNo = frmObj.PurInwrdNo }; } }

            static string Cell(DataGridViewRow r, string col) { return Convert.ToString(r.Cells[col].Value); }

            /// <summary>One product: row i of the sale grid is its first line.</summary>
            internal class ProductScope
            {
                public SerialNosInsert Owner; public CommandScope Cmd; public SaleScope Sale;
                public string rwPrdCd; public int i;
                DataGridViewRow Row { get { return Sale.SaleForm.dgv1.Rows[i]; } }
                bool Same(DataGridViewRow r) { return Cell(r, "DcPrdCode").Trim() == rwPrdCd; }
                public bool MatchesMfg(DataRow r) { return r["ComMfgName"].ToString() == Cell(Row, "DcPurMfgBy"); }
                public bool MatchesStore(DataRow r) { return r["Store"].ToString() == Cell(Row, "DcStore"); }
                public bool SameProductForDisc(DataGridViewRow r) { return Same(r); }
                public bool SameProductForDisc2(DataGridViewRow r) { return Same(r); }
                public bool SameProductForDisc3(DataGridViewRow r) { return Same(r); }
                public bool SameProductForDiscRs(DataGridViewRow r) { return Same(r); }
                public bool SameProductForCashDisc(DataGridViewRow r) { return Same(r); }
                public bool SameProductForOtherDisc(DataGridViewRow r) { return Same(r); }
                public bool SameProductForTaxAmtt(DataGridViewRow r) { return Same(r); }
                public bool SameProductForExcAmtt(DataGridViewRow r) { return Same(r); }
                public bool SameProductForTaxAmt(DataGridViewRow r) { return Same(r); }
                public bool SameProductForExciseAmt(DataGridViewRow r) { return Same(r); }
                public bool MatchesTax(DataRow r) { return r["TaxName"].ToString() == Cell(Row, "DcTax"); }
                public bool MatchesExcise(DataRow r) { return r["ExciseName"].ToString() == Cell(Row, "DcExcCat"); }
                public bool SameProductForBatch(DataGridViewRow r) { return Same(r); }
                public bool SameProductForQty(DataGridViewRow r) { return Same(r); }
                public bool SameProductForQty2(DataGridViewRow r) { return Same(r); }
                public bool SameProductForFree(DataGridViewRow r) { return Same(r); }
                public bool SameProductForAmt(DataGridViewRow r) { return Same(r); }
                public bool MatchesProdCode(DataRow r) { return r["ProdCode"].ToString().Trim() == rwPrdCd; }
            }

            /// <summary>The serial path: the purchase tax code of the product's tax percent.</summary>
            internal class SerialScope
            {
                public ProductScope Product; public SerialNosInsert Owner; public CommandScope Cmd; public SaleScope Sale;
                public string TxPr;
                public bool MatchesTaxPer(DataRow r) { return r["TaxPer"].ToString() == TxPr; }
            }

            /// <summary>The line path: row j of the sale grid.</summary>
            internal class LineScope
            {
                public ProductScope Product; public SerialNosInsert Owner; public CommandScope Cmd; public SaleScope Sale;
                public int j;
                DataGridViewRow Row { get { return Sale.SaleForm.dgv1.Rows[j]; } }
                public bool MatchesTax(DataRow r) { return r["TaxName"].ToString() == Cell(Row, "DcTax"); }
                public bool MatchesExcise(DataRow r) { return r["ExciseName"].ToString() == Cell(Row, "DcExcCat"); }
                public bool MatchesMfg(DataRow r) { return r["ComMfgName"].ToString() == Cell(Row, "DcPurMfgBy"); }
                public bool MatchesStore(DataRow r) { return r["Store"].ToString() == Cell(Row, "DcStore"); }
                public bool MatchesProdCode(DataRow r) { return r["ProdCode"].ToString().Trim() == Cell(Row, "DcPrdCode").Trim(); }
            }

            /// <summary>One line of the line path: the purchase tax code of its tax percent.</summary>
            internal class LineTaxScope
            {
                public LineScope Line; public ProductScope Product; public SerialNosInsert Owner; public CommandScope Cmd; public SaleScope Sale;
                public string TxPr;
                public bool MatchesTaxPer(DataRow r) { return r["TaxPer"].ToString() == TxPr; }
            }
        }
    }
}
