using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock Valuation: the value of the stock in hand (tProductLedger, purchases less
    /// sales) up to a date, at the average inward rate, the last inward rate, or batch by batch
    /// for one store. rbtnCost values at cost (PrdlCost), otherwise at purchase rate
    /// (PrdlPurRate); cbCompany index 0 is every brand. The balance sheet and the year-end
    /// opening transfer (frmSettings) make this form without showing it, set those two and call
    /// the fill methods; processBatchWise leaves its rows in GeneralClass.dtBatchStockForOpening.
    /// The year's opening stock ('Opening Stock' rows, dated the year's first day) is stock
    /// brought forward and counts on any date: the stock up to the day before the year (the
    /// profit and loss account's opening) is that.
    /// </summary>
    public partial class frmStockValuation : Form, ICommon
    {
        private DataTable dtStores = new DataTable();

        public frmStockValuation()
        {
            InitializeComponent();
        }

        private static DataTable Query(string sql, List<object> values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            for (int i = 0; i < values.Count; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void frmStockValuation_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        public void RefreshForm()
        {
            DataTable dtCompany;
            if (GeneralClass.JointMastersReqrd == "False")
                dtCompany = Query(" Select CompanyMkt from mCompanyMkt Order By CompanyMkt ", new List<object>());
            else
                dtCompany = Query(" Select CompanyMkt from mCompanyMkt Where CompId=? Order By CompanyMkt ", new List<object> { GeneralClass.CompID });
            cbCompany.Items.Clear();
            cbCompany.Items.Add("All");
            foreach (DataRow r in dtCompany.Rows)
                cbCompany.Items.Add(r[0].ToString());
            cbCompany.SelectedIndex = 0;

            dtStores = Query(" Select Store, StorCode from mStore Order by Store ", new List<object>());
            cbStore.Items.Clear();
            foreach (DataRow r in dtStores.Rows)
                cbStore.Items.Add(r["Store"].ToString());
            if (cbStore.Items.Count > 0)
                cbStore.SelectedIndex = 0;

            cbRateOn.SelectedIndex = 0;
            rbtnCost.Checked = GeneralClass.DefaultStockValuationRateOn != "Purc. Rate";
            rbtnPurRate.Checked = !rbtnCost.Checked;
            dtpUpTo.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            dgvDetail.DataSource = null;
            txtTotal.Text = "0";
        }

        private string RateColumn()
        {
            return rbtnCost.Checked ? "PrdlCost" : "PrdlPurRate";
        }

        /// <summary>
        /// Products (with their brand filter) whose stock up to the date is above nil.
        /// </summary>
        private DataTable StockInHand(DateTime upTo)
        {
            List<object> p = new List<object> { GeneralClass.CompID, upTo.Date };
            string brand = "";
            if (cbCompany.SelectedIndex > 0)
            {
                brand = " and CompanyMkt=? ";
                p.Add(cbCompany.Text);
            }
            DataTable dt = Query(" Select PrdCode, CompanyMkt, Product, PackSize, Unit, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Stock from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode "
                + " Where tProductLedger.CompId=? and (PrdlTranDate <=? or PrdlTranType='Opening Stock') " + brand + " Group By PrdCode, CompanyMkt, Product, PackSize, Unit Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0 Order By Product ", p);
            dt.Columns.Add("Rate", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));
            return dt;
        }

        /// <summary>
        /// Inward rows (purchase, opening stock, stock receive) up to the date, oldest first.
        /// </summary>
        private DataTable InwardRates(DateTime upTo)
        {
            return Query(" Select PrdlPrdCode, " + RateColumn() + " as Rate from tProductLedger Where CompId=? and PrdlTranType IN ('Purchase','Opening Stock','Stock Receive') and (PrdlTranDate <=? or PrdlTranType='Opening Stock') and " + RateColumn() + " is not null Order By PrdlTranDate ",
                new List<object> { GeneralClass.CompID, upTo.Date });
        }

        /// <summary>
        /// Values each product's stock at the rate rateOf gives it (0 when it has no inward
        /// rate), shows the rows and returns the total.
        /// </summary>
        private decimal Valuate(DataTable dt, Func<string, decimal> rateOf)
        {
            decimal total = 0;
            foreach (DataRow r in dt.Rows)
            {
                r["Rate"] = rateOf(r["PrdCode"].ToString());
                r["Amount"] = Math.Round(Convert.ToDecimal(r["Stock"]) * (decimal)r["Rate"], 2);
                total += (decimal)r["Amount"];
            }
            dgvDetail.DataSource = dt;
            txtTotal.Text = Math.Round(total, 2).ToString();
            return total;
        }

        /// <summary>
        /// Stock at the average inward rate; for example 15 in hand, bought at 5 and at 7, is 90.
        /// </summary>
        public decimal fillGridByAverageRate(DateTime upTo)
        {
            List<DataRow> rates = InwardRates(upTo).AsEnumerable().ToList();
            return Valuate(StockInHand(upTo), code =>
            {
                List<decimal> r = rates.Where(d => d["PrdlPrdCode"].ToString() == code).Select(d => Convert.ToDecimal(d["Rate"])).ToList();
                return r.Count == 0 ? 0 : r.Average();
            });
        }

        /// <summary>
        /// Stock at the rate of the latest inward row up to the date.
        /// </summary>
        public decimal fillGridByLastRate(DateTime upTo)
        {
            List<DataRow> rates = InwardRates(upTo).AsEnumerable().ToList();
            return Valuate(StockInHand(upTo), code =>
            {
                DataRow last = rates.LastOrDefault(d => d["PrdlPrdCode"].ToString() == code);
                return last == null ? 0 : Convert.ToDecimal(last["Rate"]);
            });
        }

        /// <summary>
        /// Each batch of one store whose stock up to the date is not nil, at the rate it came in
        /// at. The rows (product, brand, pack, batch, mfg, exp, Balance and BalanceQty, unit,
        /// rate, amount) are kept in GeneralClass.dtBatchStockForOpening; the total is returned.
        /// </summary>
        public decimal processBatchWise(DateTime upTo, string storeCode)
        {
            List<object> p = new List<object> { GeneralClass.CompID, storeCode, upTo.Date };
            string brand = "";
            if (cbCompany.SelectedIndex > 0)
            {
                brand = " and CompanyMkt=? ";
                p.Add(cbCompany.Text);
            }
            DataTable dt = Query(" Select PrdCode, CompanyMkt, Product, PackSize, PrdlBatchNo, PrdlMfg, PrdlExp, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as BalanceQty, Unit "
                + " from tProductLedger Join V_ProMas on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where tProductLedger.CompId=? and tProductLedger.StoreCode=? and (PrdlTranDate <=? or PrdlTranType='Opening Stock') " + brand
                + " Group By PrdCode, CompanyMkt, Product, PackSize, PrdlBatchNo, PrdlMfg, PrdlExp, Unit Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) != 0 Order By Product, PrdlBatchNo ", p);
            DataTable dtRate = Query(" Select PrdlPrdCode, PrdlBatchNo, Max(" + RateColumn() + ") as Rate from tProductLedger Where CompId=? and PrdlTranType IN ('Purchase','Opening Stock','Stock Receive') and (PrdlTranDate <=? or PrdlTranType='Opening Stock') Group By PrdlPrdCode, PrdlBatchNo ",
                new List<object> { GeneralClass.CompID, upTo.Date });
            dt.Columns.Add("Rate", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));
            decimal total = 0;
            foreach (DataRow r in dt.Rows)
            {
                DataRow rate = dtRate.AsEnumerable().FirstOrDefault(d => d["PrdlPrdCode"].ToString() == r["PrdCode"].ToString() && d["PrdlBatchNo"].ToString() == r["PrdlBatchNo"].ToString());
                r["Rate"] = rate == null || rate["Rate"] is DBNull ? 0 : Convert.ToDecimal(rate["Rate"]);
                r["Amount"] = Math.Round(Convert.ToDecimal(r["Balance"]) * (decimal)r["Rate"], 2);
                total += (decimal)r["Amount"];
            }
            GeneralClass.dtBatchStockForOpening = dt;
            dgvDetail.DataSource = dt;
            txtTotal.Text = Math.Round(total, 2).ToString();
            return total;
        }

        /// <summary>
        /// Values the stock by the chosen method: 0 average rate, 1 last rate, 2 batch wise for
        /// the chosen store.
        /// </summary>
        public void SHOW()
        {
            try
            {
                if (cbRateOn.SelectedIndex == 2)
                {
                    string store = cbStore.SelectedIndex >= 0 ? dtStores.Rows[cbStore.SelectedIndex]["StorCode"].ToString() : "";
                    processBatchWise(dtpUpTo.Value, store);
                }
                else if (cbRateOn.SelectedIndex == 1)
                    fillGridByLastRate(dtpUpTo.Value);
                else
                    fillGridByAverageRate(dtpUpTo.Value);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            SHOW();
        }

        public void SAVE() { }
        public void MODIFY() { }
        public void DELETE() { }
        public void LIST() { }
        public void PRINT() { }

        public void CLOSE()
        {
            this.Close();
        }
    }
}
