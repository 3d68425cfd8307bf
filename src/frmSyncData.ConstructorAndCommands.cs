using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The constructor of frmSyncData, the tables its other pieces fill and read, GridSetting,
    /// and the ICommon methods.
    /// </summary>
    public partial class frmSyncData : Form, ICommon
    {
        public static DataTable dtTaxMasters;
        public static DataTable dtTaxDet;
        DataTable dtTcsTaxMas, dtStores, dtProdMas, dtMerChant, dtSaleFromOnline;
        List<string> LstBillsOnlineFiltered = new List<string>();

        public frmSyncData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties dgv1 and gives it the columns the chosen type fills by name: the stock rows of
        /// Old_ShowDataForUpload, or the online bill rows of old_ShowBillsFromOnlineServer.
        /// </summary>
        private void GridSetting()
        {
            string[] cols = cbType.Text.Trim().Equals("Current Stocks for Upload")
                ? new[] { "DcSr", "DcCompID", "DcProduct", "DcBarcode", "DcMinQty", "DcMaxQty", "DcPurcRate", "DcSaleRate", "DcMrp", "DcBalance", "DcBatchNo", "DcExp" }
                : new[] { "BillNo", "BillDate", "OrderID", "OrderDate", "NetAmount", "PaymentType", "OrderQty", "OrderRate", "OrderAmount", "TaxID", "DisID", "OtherTax",
                          "DelCharges", "BillToPartyName", "BillToMobileNo", "BillToAddress1", "BillToAddress2", "BillToAddress3", "BillToPinCode", "BillToState",
                          "Barcode", "ProBatchNo", "SaleRate", "PurRate", "MRP", "TaxPer", "DcExp" };
            dgv1.DataSource = null;
            dgv1.Rows.Clear();
            dgv1.Columns.Clear();
            foreach (string c in cols)
                dgv1.Columns.Add(c, c.StartsWith("Dc") ? c.Substring(2) : c);
        }

        /// <summary>
        /// Loads the masters the saves read (sales and TCS taxes, stores, products) and the
        /// company's sale bill series, and empties the grid.
        /// </summary>
        public void RefreshForm()
        {
            fillTax();
            fillTcsTax();
            fillStore();
            fillCombos();

            OleDbCommand cmd = new OleDbCommand(" Select sName from mSeriesSub Where sType='Sale' and CompId=? and FnYrCode=? Order by sName ", GeneralClass.con);
            cmd.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            cbBillSeries.Items.Clear();
            foreach (DataRow r in dt.Rows)
                cbBillSeries.Items.Add(r["sName"].ToString());

            dgv1.DataSource = null;
            dgv1.Rows.Clear();
        }

        public void SAVE() { }
        public void MODIFY() { }
        public void DELETE() { }
        public void LIST() { }
        public void SHOW() { }
        public void PRINT() { }
        public void CLOSE() { this.Close(); }
    }
}
