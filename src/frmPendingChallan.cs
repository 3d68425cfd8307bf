/*
 * Lists sale challans of the current company and financial year, dated in the chosen range, whose
 * invoice number is blank, either one row per challan or one row per challan line. GridSetting
 * builds the columns and ReportRows builds the matching query, and both switch on the same cbType
 * index, so they must change together. OpenDocument takes the challan number from the clicked row
 * and passes it to OpenSale as a challan.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Sale challans not yet billed (SchInvoiceNo blank, as frmSale tests it), bill-wise or with
    /// their lines; a double-click opens the challan in frmSale.
    /// </summary>
    public partial class frmPendingChallan : SalePurReportBase
    {
        public frmPendingChallan()
        {
            InitializeComponent();
        }

        protected override void GridSetting()
        {
            // Index 1 is PRODUCT WISE in the designer's list, giving one row per challan line.
            if (cbType.SelectedIndex == 1)
            {
                // OpenDocument reads the cell back by this SchChallanNo name in both layouts.
                TextColumn("SchChallanNo", "Challan No.", 90);
                DateColumn("SchChallanDate", "Challan Date");
                TextColumn("Party", "Party", 200);
                TextColumn("Product", "Product", 200);
                TextColumn("PackSize", "Pack Size", 80);
                TextColumn("SchBatch", "Batch No.", 90);
                NumColumn("SchQty", "Quantity", 80, 3, true);
                NumColumn("SchRate", "Rate", 80, 2, false);
                NumColumn("SchAmount", "Amount", 100, 2, true);
            }
            else
            {
                TextColumn("Party", "Party", 300);
                TextColumn("SchChallanNo", "Challan No.", 100);
                DateColumn("SchChallanDate", "Challan Date");
                NumColumn("SchGrandTotal", "Challan Amount", 120, 2, true);
                TextColumn("SchRemarks", "Remarks", 250);
            }
        }

        protected override DataTable ReportRows()
        {
            // These four fill the Where clause's first four placeholders in this order; Filter
            // gets the same list for any party clause it appends after them.
            List<object> values = new List<object> { GeneralClass.CompID, GeneralClass.FnYrCode, From, To };
            if (cbType.SelectedIndex == 1)
                SQL = " Select tSaleChallan.SchChallanNo as SchChallanNo, SchChallanDate, Party, Product, PackSize, SchBatch, SchQty, SchRate, SchAmount from tSaleChallan " +
                      " join tSaleChallanDetail on tSaleChallan.SchChallanNo=tSaleChallanDetail.SchChallanNo and tSaleChallan.CompId=tSaleChallanDetail.CompId " +
                      " join V_ProMas on tSaleChallanDetail.SchPrdCode=V_ProMas.PrdCode join mLedger on tSaleChallan.SchLdgCode=mLedger.LdgCode ";
            else
                SQL = " Select Party, SchChallanNo, SchChallanDate, SchGrandTotal, SchRemarks from tSaleChallan join mLedger on tSaleChallan.SchLdgCode=mLedger.LdgCode ";
            // Only an empty-text SchInvoiceNo counts as unbilled here.
            SQL += " Where tSaleChallan.CompId=? and tSaleChallan.FnYrCode=? and SchInvoiceNo='' and SchChallanDate between ? and ? " +
                   Filter("Party", cbParty, values) + " Order by SchChallanDate, SchChallanNo ";
            return SelectionQuery(SQL, values.ToArray());
        }

        protected override void OpenDocument(DataGridViewRow row)
        {
            OpenSale(row.Cells["SchChallanNo"].Value.ToString(), "Challan");
        }
    }
}
