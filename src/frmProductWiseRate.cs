using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The company's product wise price list (mProductWiseRate, one row a product): ten rate
    /// columns, discount and deal. The sale screens read the column the party's rate type names
    /// (mLedger.SaleRate Rate1 … Rate10 reads ProdWrRate1 … ProdWrRate10). The grid shows the saved
    /// list; SAVE and MODIFY write it as it stands, DELETE takes the current product's rates out,
    /// PRINT prints the list at the rate picked.
    /// </summary>
    public partial class frmProductWiseRate : RateFormBase
    {
        DataTable dtProducts;

        public frmProductWiseRate()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            dtProducts = Products();
            FillItems(dtProducts, DcProduct.Items);
            LIST();
            if (cbPrintRate.SelectedIndex < 0) cbPrintRate.SelectedIndex = 0;
        }

        /// <summary>Shows the saved list.</summary>
        public override void LIST()
        {
            dgv1.Rows.Clear();
            foreach (DataRow r in Query(" Select Product+' - '+PackSize as Product, ProdWrRate1, ProdWrRate2, ProdWrRate3, ProdWrRate4, ProdWrRate5, ProdWrRate6, ProdWrRate7, ProdWrRate8, ProdWrRate9, ProdWrRate10, " +
                " ProdWrDisc, ProdWrDealQty, ProdWrDealFree from mProductWiseRate Join mProduct on mProductWiseRate.ProdWrPrdCode=mProduct.PrdCode Where mProductWiseRate.CompId=? Order By Product", GeneralClass.CompID).Rows)
                dgv1.Rows.Add(r.ItemArray);
        }

        public override void SAVE()
        {
            Run(null, "Are you sure to SAVE Product Wise Rates ?", "Confirm Record for SAVE", "OpSave", WriteList, "Saved");
        }

        public override void MODIFY()
        {
            Run(null, "Are you sure to Modify Product Wise Rates ?", "Confirm Record for Modification", "OpModify", WriteList, "Updated");
        }

        /// <summary>The grid's rows become the company's list.</summary>
        void WriteList()
        {
            List<DataGridViewRow> rows = dgv1.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && Convert.ToString(r.Cells[0].Value).Trim() != "").ToList();
            if (rows.Count == 0)
                throw new Exception("No Items Selected");
            if (rows.Select(r => r.Cells[0].Value.ToString()).Distinct().Count() != rows.Count)
                throw new Exception("This Product Already Added");
            InTransaction(() =>
            {
                Exec(" Delete from mProductWiseRate Where CompId=?", GeneralClass.CompID);
                foreach (DataGridViewRow r in rows)
                {
                    List<object> values = new List<object> { GeneralClass.CompID, CodeOf(dtProducts, r.Cells[0].Value), Num(r.Cells["DcDealFree"].Value), Num(r.Cells["DcDealQty"].Value), Num(r.Cells["DcDisc"].Value) };
                    for (int i = 1; i <= 10; i++) values.Add(Num(r.Cells[i].Value));
                    Exec(" Insert into mProductWiseRate (CompId, ProdWrPrdCode, ProdWrDealFree, ProdWrDealQty, ProdWrDisc, ProdWrRate1, ProdWrRate2, ProdWrRate3, ProdWrRate4, ProdWrRate5, " +
                        " ProdWrRate6, ProdWrRate7, ProdWrRate8, ProdWrRate9, ProdWrRate10) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", values.ToArray());
                }
            });
        }

        /// <summary>The current product's rates go out of the list.</summary>
        public override void DELETE()
        {
            if (dgv1.CurrentRow == null || dgv1.CurrentRow.IsNewRow) return;
            string product = Convert.ToString(dgv1.CurrentRow.Cells[0].Value);
            Run(null, "Are you sure to Delete Rates of " + product + " ?", "Confirm Record for Deletion", "OpDelete",
                () => Exec(" Delete from mProductWiseRate Where ProdWrPrdCode=? and CompId=?", CodeOf(dtProducts, product), GeneralClass.CompID), "Deleted");
        }

        /// <summary>The list at the rate picked in cbPrintRate, through RptMasters' "ProductWiseRate".</summary>
        public override void PRINT()
        {
            try
            {
                CheckRight("OpPrint");
                GeneralClass.rptSelectionParameter = cbPrintRate.Text;
                GeneralClass.repvar = GeneralClass.CompID;
                GeneralClass.RepVoucName = "ProductWiseRate";
                RptMasters rptform = new RptMasters();
                rptform.MdiParent = this.MdiParent;
                rptform.Show();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dgv1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }
    }
}
