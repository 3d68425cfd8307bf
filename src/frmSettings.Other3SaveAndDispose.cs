/*
 * Saves three checkbox settings for the current company and financial year into mCtrlOther3, and
 * disposes the form's components. The save handler sets the form's SQL field with a lookup, then
 * reuses it for either an update or an insert, depending on whether a row was found.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Security.Principal;
using System.ServiceProcess;

namespace DRATAVIO
{
    public partial class frmSettings : Form, ICommon
    {
        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void btnSave_Other3_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Dlg = MessageBox.Show("Are you sure to Save ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dlg == DialogResult.Yes)
                {
                    int BillWith_Barcode = 0;
                    int PcsRatePattern = 0;
                    int NoPrefix = 0;
                    // Each checkbox becomes 1 or 0; the local names differ from the columns they
                    // fill (SaleRateFromBatchMaster, InPurchaseProductDetail, TcsReqrd).
                    if (chbSaleRateFromBatchMasterReqrd.Checked) BillWith_Barcode = 1; else BillWith_Barcode = 0;
                    if (chbInPurchaseProductDetailReqrd.Checked) PcsRatePattern = 1; else PcsRatePattern = 0;
                    if (chbTcsReqrd.Checked) NoPrefix = 1; else NoPrefix = 0;

                    SQL = " Select SaleRateFromBatchMaster from mCtrlOther3 Where CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and FnYrCode='" + EscapeSqlValue(GeneralClass.FnYrCode) + "' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    // Updates only when a row exists and its first column is non-empty; a missing
                    // row, or a null or empty value, takes the insert branch.
                    if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                    {
                        SQL = " Update mCtrlOther3 Set SaleRateFromBatchMaster=" + BillWith_Barcode + ", InPurchaseProductDetail=" + PcsRatePattern + ", TcsReqrd=" + NoPrefix + "  Where CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and FnYrCode='" + EscapeSqlValue(GeneralClass.FnYrCode) + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                    else
                    {
                        // Values are positional, so they must follow the table's column order:
                        // CompId, FnYrCode, then the three flags.
                        SQL = " Insert mCtrlOther3 Values ('" + EscapeSqlValue(GeneralClass.CompID) + "', '" + EscapeSqlValue(GeneralClass.FnYrCode) + "'," + BillWith_Barcode + ", " + PcsRatePattern + ", " + NoPrefix + ") ";
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                    MessageBox.Show("Saved Successfully");
                }
            }
            catch (Exception ex)
            {
                // Any failure in the queries skips the success message and shows the exception
                // text instead.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
