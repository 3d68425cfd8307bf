/*
 * Rebuilds the rTaxClubLC report table from the grid: it deletes all existing rows, then inserts
 * one row per named GROUP or LEDGER grid row, tagged with the company and the bill date range.
 * Grid rows of any other type are skipped.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;

namespace DRATAVIO
{
    public partial class frmTaxClubbingLocCen : Form, ICommon
    {
        private void InsData()
        {
            // Runs before the inserts so the table holds only this run's rows.
            SQL = " Delete from rTaxClubLC ";
            GeneralClass.InsUpDeleCall(SQL);

            // Counts GROUP rows; each ledger takes the count of the group above it, so GROUP,
            // LEDGER, LEDGER, GROUP, LEDGER gives 1, 1, 1, 2, 2.
            int SlNo = 0;

            // The grid has no new-row placeholder, so every row is kept.
            for (int i = 0; i<dgv1.RowCount; i++)
            {

                if(dgv1.Rows[i].Cells[1].Value.ToString() != ""){
                    if (dgv1.Rows[i].Cells["DcType"].Value.ToString() == "GROUP")
                    {

                        SlNo++;
                        // Group rows carry zeros in every amount column; i+1 records the grid
                        // position.
                        SQL = " Insert Into rTaxClubLC Values ('" + GeneralClass.CompID + "', '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "',   '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "', '" + SlNo + "', " + (i+1) + ", '" + dgv1.Rows[i].Cells[1].Value.ToString().Replace("'", "''") + "',   " + 0 + "," + 0 + ", " + 0 + ", " + 0 + "," + 0 + ", " + 0 + ") ";
                        GeneralClass.InsUpDeleCall(SQL);

                    }
                    else if(dgv1.Rows[i].Cells["DcType"].Value.ToString() == "LEDGER")
                    {
                        // Ledger amounts go through SqlNumber so the SQL text always uses a dot
                        // decimal separator.
                        SQL = " Insert Into rTaxClubLC Values ('" + GeneralClass.CompID + "', '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "',   '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "', '" + SlNo + "', " + (i + 1) + ", '" + dgv1.Rows[i].Cells[1].Value.ToString().Replace("'", "''") + "',   " + SqlNumber(dgv1.Rows[i].Cells[2].Value) + "," + SqlNumber(dgv1.Rows[i].Cells[3].Value) + ", " + SqlNumber(dgv1.Rows[i].Cells[4].Value) + ",   " + SqlNumber(dgv1.Rows[i].Cells[5].Value) + "," + SqlNumber(dgv1.Rows[i].Cells["DcTaxTotal"].Value) + "," + SqlNumber(dgv1.Rows[i].Cells["DcCess"].Value) + ") ";
                        GeneralClass.InsUpDeleCall(SQL);

                    }
                        
                }
                    
            }
        }

        private static string SqlNumber(object value)
        {
            // Parses with the user's culture and writes invariant, so "1234,5" under a
            // comma-decimal culture becomes "1234.5"; a null value gives 0.
            return Convert.ToDecimal(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
        }

        
    }
}
