using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Rates of a category's products at once (Homeo companies): the category's products with
    /// their MRP, sale and purchase rates in a grid; one rate set for all of them with Set, or
    /// each typed; SAVE (or MODIFY) writes them to the product master, where the sale and purchase
    /// screens take them.
    /// </summary>
    public partial class frmCategoryWiseRatesUpdateForHomeo : RateFormBase
    {
        DataTable dtCategories;

        public frmCategoryWiseRatesUpdateForHomeo()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                dtCategories = Query(" Select Category, CatCode from mCategory Order By Category");
            else
                dtCategories = Query(" Select Category, CatCode from mCategory Where CompId=? Order By Category", GeneralClass.CompID);
            FillItems(dtCategories, cbCategory.Items);
            cbCategory.Text = "";
            cbRateOn.SelectedIndex = 0;
            txtRate.Text = "0.00";
            dgv1.Rows.Clear();
        }

        /// <summary>The category's products with their rates.</summary>
        public override void SHOW()
        {
            dgv1.Rows.Clear();
            string SQL = " Select Product+' - '+PackSize as Product, MRP, SaleRate, PurcRate, PrdCode from mProduct Where CatCode=? ";
            DataTable dt = GeneralClass.JointMastersReqrd == "False" ? Query(SQL + " Order By Product", CodeOf(dtCategories, cbCategory.Text))
                : Query(SQL + " and CompId=? Order By Product", CodeOf(dtCategories, cbCategory.Text), GeneralClass.CompID);
            foreach (DataRow r in dt.Rows)
                dgv1.Rows.Add(r.ItemArray);
        }

        public override void LIST()
        {
            SHOW();
        }

        public override void SAVE()
        {
            UpdateRates("OpSave");
        }

        public override void MODIFY()
        {
            UpdateRates("OpModify");
        }

        public override void DELETE()
        {
        }

        void UpdateRates(string option)
        {
            Run(null, "Are you sure to Update Rates of " + cbCategory.Text + " ?", "Confirm Record for Updation", option, () =>
            {
                if (CodeOf(dtCategories, cbCategory.Text) == "")
                    throw new Exception("Select Category Properly");
                if (dgv1.Rows.Count == 0)
                    throw new Exception("No Product in This Category");
                InTransaction(() =>
                {
                    foreach (DataGridViewRow r in dgv1.Rows)
                        Exec(" Update mProduct Set MRP=?, SaleRate=?, PurcRate=? Where PrdCode=? ", Num(r.Cells[1].Value), Num(r.Cells[2].Value), Num(r.Cells[3].Value), r.Cells[4].Value);
                });
            }, "Updated");
        }

        private void cbCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCategory.SelectedIndex >= 0) SHOW();
        }

        /// <summary>The rate typed goes into the column picked (MRP, Sale Rate or Purchase Rate) of every product shown.</summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            try
            {
                decimal rate = Num(txtRate.Text);
                foreach (DataGridViewRow r in dgv1.Rows)
                    r.Cells[cbRateOn.SelectedIndex + 1].Value = rate;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
