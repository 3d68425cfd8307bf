using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The stores and godowns (Master › List › Store) of the sale, purchase and stock screens'
    /// store boxes, with their type and retailer flag: the restaurant bill takes its stock from the
    /// first store of type Counter that is not a retailer's (N).
    /// </summary>
    public partial class frmStore : frmMasterBase
    {
        public frmStore()
            : base("Store", "mStore", "StorCode", "Store", "STOR", 4, false)
        {
            InitializeComponent();
        }

        protected override string[] ExtraColumns { get { return new[] { "StorType", "StorRetailer" }; } }

        protected override object[] ExtraValues() { return new object[] { cbStoreType.Text.Trim(), cbRetailer.Text }; }

        protected override void ClearExtra()
        {
            cbStoreType.Text = "Godown";
            cbRetailer.SelectedIndex = 0;
        }

        protected override void ShowExtra(DataGridViewRow row)
        {
            cbStoreType.Text = row.Cells["StorType"].Value.ToString();
            cbRetailer.SelectedIndex = row.Cells["StorRetailer"].Value.ToString() == "Y" ? 1 : 0;
        }

        protected override void fillGrid()
        {
            base.fillGrid();
            dgv1.Columns["StorType"].HeaderText = lblStoreType.Text;
            dgv1.Columns["StorRetailer"].HeaderText = lblRetailer.Text;
        }

        protected override void ValidaInDelete()
        {
            Used("tProductLedger", "StoreCode", txtCode.Text, "Stock Entries");
        }
    }
}
