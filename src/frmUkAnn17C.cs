/*
 * Builds an on-screen list of purchases whose tax code is marked Form 'C' for a chosen inward-date
 * range, optionally limited to checked purchase series. It also copies that list into the
 * rUkAnn17C table and can export it as tab-separated text. RefreshForm sets the date range to the
 * financial year and fills the series list. SHOW, run by Ctrl+H or by leaving the To picker,
 * clears the grid and calls Process, which queries tPurchase, fills one row per result plus a blue
 * totals row, then has InsData replace rUkAnn17C. The grid is the shared state: the totals,
 * InsData and the export all read back from dgvDetail rather than from the query result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
namespace DRATAVIO
{
public partial  class frmUkAnn17C : Form , ICommon 
{

 /// <summary>
 /// Query text used by RefreshForm, Process and InsData; each assigns it just before use, so no
 /// value carries over from one to another.
 /// </summary>
 string SQL = String .Empty ;
    public  frmUkAnn17C()
    {
      InitializeComponent();
     
    }

    /// <summary>
    /// Places the form and fills the filters but does not run SHOW, so the grid stays empty until
    /// the user leaves the To picker or presses Ctrl+H.
    /// </summary>
    private void frmUkAnn17C_Load(object sender , EventArgs e)
    {
      this.Top = 3;
      this.Left = 65;
      RefreshForm();
    }
/// <summary>
/// Resets the range to the financial year and ends it at today while the year is still running:
/// with a year from 1 Apr to 31 Mar and today 15 Nov, To becomes 15 Nov. The series list is
/// reloaded, which drops any checks, and the grid is left as it is.
/// </summary>
public void RefreshForm()
    {
         dtpBillsFrom.Value = GeneralClass .FinYrSt ;
         if(GeneralClass .FinyrEnd <= System.DateTime .Now )
             dtpBillsTo.Value = GeneralClass.FinyrEnd;
         else 
             dtpBillsTo.Value = DateTime .Now ;

         // The flag is compared as text, and only "True" shows and fills the series list.
         if (GeneralClass.MultiSeriesPurchase == "True")
         {
             lblSeries.Visible = true;
             chlSeries.Visible = true;
             SQL = " Select sName from mSeriesSub Where sType='Purchase' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by sName ";                             
             DataTable dt = GeneralClass.SelectionQuery(SQL);
             // Clearing first keeps F5 from adding each series a second time.
             chlSeries.Items.Clear();
             for (int i = 0; i < dt.Rows.Count; i++)
             {
                 chlSeries.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
             }
         }
         else
         {
             lblSeries.Visible = false;
             chlSeries.Visible = false;
         }
    }

#region Save/Modify/Delete/Close/List

     public void SAVE()
     {}

     public void MODIFY()
     {}

    public  void DELETE()
    {}

    public void CLOSE()
    {
        this.Close();
    }
    public void LIST()
    {}
#endregion
    
/// <summary>
/// Process expects an empty grid because it adds its columns afresh and writes rows by an index
/// starting at 0. Any failure in the query, the conversions or the rUkAnn17C writes ends here as a
/// message box, and the grid may be left partly filled.
/// </summary>
public void SHOW()
     {
         try
         {
             
             ClearGrid();
             Process();

          
         }
         catch (Exception e)
         {
             MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
     }

     /// <summary>
     /// Copies the picker dates and the report name into GeneralClass before RptMasters is created;
     /// it does not run SHOW first.
     /// </summary>
     public void PRINT()
     {

         GeneralClass .VatEntryFrom  = dtpBillsFrom.Value;
         GeneralClass .VatEntryTo  = dtpBillsTo.Value ;
         GeneralClass.RepVoucName = "UkAnn17C";
         RptMasters r = new RptMasters();
         r.MdiParent = this.MdiParent;
         r.Show();
     }
     
#region ShortCutkeys

/// <summary>
/// Each case matches only its exact key combination, so Ctrl+Shift+S does nothing here. After the
/// action the key still goes on to base.ProcessCmdKey, whose result is returned.
/// </summary>
protected override bool   ProcessCmdKey(ref Message msg, Keys keyData)
    {
        switch(keyData)
        {
             
                case Keys.F5: 
                RefreshForm();break;
                case Keys.S | Keys.Control : SAVE();break;
            case Keys.M | Keys.Control : MODIFY();break;
            case Keys.D | Keys.Control : DELETE();break;
            case Keys.X | Keys.Control : CLOSE();break;
            case Keys.L | Keys.Control : LIST();break;
            case Keys.H | Keys.Control : SHOW();break;

            case Keys.P | Keys.Control : PRINT();break;
              
        }
        
  
        return base.ProcessCmdKey(ref msg, keyData);
    }
      #endregion

     private void ClearGrid()
         {
             dgvDetail.Rows.Clear();
             dgvDetail.Columns.Clear();
         }
     /// <summary>
     /// Binds positional ? parameters, which OleDb matches by order and not by name, so values must
     /// come in placeholder order; a null value is sent as DBNull. Runs on the shared
     /// GeneralClass.con.
     /// </summary>
     private void InsUpDeleCall(string SQL1, params object[] values)
      {
          OleDbCommand myCommand = new OleDbCommand(SQL1);
          myCommand.Connection = GeneralClass.con;
          myCommand.CommandType = CommandType.Text;
          foreach (object value in values)
              myCommand.Parameters.AddWithValue("?", value ?? DBNull.Value);
          myCommand.ExecuteNonQuery();
      }

      /// <summary>
      /// Uses the same positional binding as InsUpDeleCall and fills a DataSet through an adapter.
      /// </summary>
      private DataTable SelectionQuery(string SQL1, params object[] values)
      {
          OleDbCommand myCommand = new OleDbCommand(SQL1, GeneralClass.con);
          foreach (object value in values)
              myCommand.Parameters.AddWithValue("?", value ?? DBNull.Value);
          OleDbDataAdapter da = new OleDbDataAdapter(myCommand);
          DataSet ds = new DataSet();
          da.Fill(ds);
          DataTable dt = new DataTable();
          // Fill names its result table "Table", and the lookup by "table" still finds it because
          // DataSet names match case-insensitively when only one table has that name.
          dt = ds.Tables["table"];
          return dt;
      }
      /// <summary>
      /// Builds the 17 columns that Process, InsData and the export address by index, so adding or
      /// moving a column shifts every index in all three. Column 16 is hidden and carries the
      /// ledger code only for InsData.
      /// </summary>
      private void GridSetting()
      {
          dgvDetail.Columns.Add("Sr", "Sr.");
          dgvDetail.Columns.Add("Tin", " Tin No.");
          dgvDetail.Columns.Add("Party", "Party");
          dgvDetail.Columns.Add("Add", "Address");
          dgvDetail.Columns.Add("State", "State");
          dgvDetail.Columns.Add("PO", "P.O. No.");
          dgvDetail.Columns.Add("Pod", "P.O. Date");
          dgvDetail.Columns.Add("Bill", " Invoice No.");
          dgvDetail.Columns.Add("Date", "Invoice Date");
          dgvDetail.Columns.Add("RecD", "Rec.Date");
          dgvDetail.Columns.Add("Goods", "Name of Goods");
          dgvDetail.Columns.Add("Purpose", "Purpose");
          dgvDetail.Columns.Add("Amt", "Amount Excluding Tax");
          dgvDetail.Columns.Add("Tax", " Tax Amount ");
          dgvDetail.Columns.Add("Other", " Other Charges ");
          dgvDetail.Columns.Add("SaleAmt", "Sale Amount");
          dgvDetail.Columns.Add("Code", "LdgCode");
      
          dgvDetail.Columns[0].Width = 35;
          dgvDetail.Columns[1].Width = 125;
          dgvDetail.Columns[1].Width = 250;
          dgvDetail.Columns[2].Width = 250;
          dgvDetail.Columns[3].Width = 150;
          dgvDetail.Columns[4].Width = 100;
          dgvDetail.Columns[5].Width = 100;
          dgvDetail.Columns[6].Width = 100;
          dgvDetail.Columns[7].Width = 100;
          dgvDetail.Columns[8].Width = 100;
          dgvDetail.Columns[9].Width = 100;
          dgvDetail.Columns[10].Width = 100;
          dgvDetail.Columns[11].Width = 100;
          dgvDetail.Columns[12].Width = 100;
          dgvDetail.Columns[13].Width = 100;
          dgvDetail.Columns[14].Width = 100;
          dgvDetail.Columns[15].Width = 100;
          dgvDetail.Columns[16].Width = 100;
          dgvDetail.Columns[16].Visible = false;

          // Right-aligns the serial number and the four money columns.
          dgvDetail.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvDetail.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvDetail.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvDetail.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
          dgvDetail.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      }

      private  void Process()
      {
          // Builds one ? per checked series. With A and C checked, seriesMarks becomes "?, ?, ",
          // is trimmed by 2 to "?, ?", and series holds A and C.
          string seriesMarks = "";
          List<object> series = new List<object>();
          for (int k = 0; k < chlSeries.Items.Count; k++)
          {
              if (chlSeries.GetItemChecked(k))
              {
                  seriesMarks = seriesMarks + "?, ";
                  series.Add(chlSeries.Items[k].ToString());
              }
          }
          if (seriesMarks != "")
          {
              seriesMarks = seriesMarks.Substring(0, seriesMarks.Length - 2);
          }
          else
          {
              // With nothing checked, a single placeholder bound to an empty string keeps the IN
              // list from being empty, which SQL does not accept.
              seriesMarks = "?";
              series.Add("");
          }
          

          GridSetting();
          // Values follow the placeholder order: company, year code, then From and To as
          // yyyy-MM-dd text, then any series added below.
          List<object> values = new List<object>();
          values.Add(GeneralClass.CompID);
          values.Add(GeneralClass.FnYrCode);
          values.Add(dtpBillsFrom.Value.ToString("yyyy-MM-dd"));
          values.Add(dtpBillsTo.Value.ToString("yyyy-MM-dd"));
          // Any flag value other than "False" takes the series-filtered query, even when
          // RefreshForm hid the series list.
          if (GeneralClass.MultiSeriesPurchase == "False")
          {

              // The WHERE test on mTax.Form drops rows where the outer joins found no tax row, so
              // only purchases with a Form 'C' tax line remain. A purchase with several such lines
              // appears once per line, and BETWEEN includes both end dates.
              SQL = " SELECT dbo.V_ParMas.Tin, dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, dbo.tPurchase.PurOrderNo, "
               + " dbo.tPurchase.PurOrderDate, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, dbo.tPurchase.PurInwardDate, dbo.tPurchase.PurDiscAmt, "
               + " dbo.tPurchase.PurTotalAmount, dbo.tPurchase.PurTax, dbo.tPurchase.PurExcise, dbo.tPurchase.PurFreight, dbo.tPurchase.PurOther, dbo.tPurchase.PurMisc, "
               + " dbo.tPurchase.PurRoundOff, dbo.tPurchase.PurGrandTotal, tPurchase.PurLdgCode FROM dbo.mTax RIGHT OUTER JOIN dbo.tTaxPur "
               + " ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode RIGHT OUTER JOIN dbo.tPurchase ON dbo.tTaxPur.PurTaxInwardNo = dbo.tPurchase.PurInwardNo "
               + " LEFT OUTER JOIN dbo.V_ParMas ON dbo.tPurchase.PurLdgCode = dbo.V_ParMas.LdgCode"
               + " WHERE (dbo.mTax.Form = 'C') and tPurchase.CompId=? and tPurchase.FnYrCode=? "
               + " and PurInwardDate between ? "
               + " and ? order by PurInwardDate";
          }
          else
          {
              // Same as the query above apart from the PurSeries IN list, whose placeholders come
              // from seriesMarks.
              SQL = " SELECT dbo.V_ParMas.Tin, dbo.V_ParMas.Party, dbo.V_ParMas.Address, dbo.V_ParMas.Address2, dbo.V_ParMas.State, dbo.tPurchase.PurOrderNo, "
               + " dbo.tPurchase.PurOrderDate, dbo.tPurchase.PurInvoiceNo, dbo.tPurchase.PurInvoiceDate, dbo.tPurchase.PurInwardDate, dbo.tPurchase.PurDiscAmt, "
               + " dbo.tPurchase.PurTotalAmount, dbo.tPurchase.PurTax, dbo.tPurchase.PurExcise, dbo.tPurchase.PurFreight, dbo.tPurchase.PurOther, dbo.tPurchase.PurMisc, "
               + " dbo.tPurchase.PurRoundOff, dbo.tPurchase.PurGrandTotal, tPurchase.PurLdgCode FROM dbo.mTax RIGHT OUTER JOIN dbo.tTaxPur "
               + " ON dbo.mTax.TaxCode = dbo.tTaxPur.PurTaxCode RIGHT OUTER JOIN dbo.tPurchase ON dbo.tTaxPur.PurTaxInwardNo = dbo.tPurchase.PurInwardNo "
               + " LEFT OUTER JOIN dbo.V_ParMas ON dbo.tPurchase.PurLdgCode = dbo.V_ParMas.LdgCode"
               + " WHERE (dbo.mTax.Form = 'C') and tPurchase.CompId=? and tPurchase.FnYrCode=? "
               + " and PurInwardDate between ? "
               + " and ? and PurSeries IN (" + seriesMarks + ") order by PurInwardDate";
              values.AddRange(series);
          }
          DataTable  Dt = SelectionQuery(SQL, values.ToArray());

          int i = 0;
          // i is the grid row just added, so row i always matches the current DataRow; this holds
          // only because SHOW emptied the grid first.
          foreach (DataRow dr in Dt.AsEnumerable())
          {
              dgvDetail.Rows.Add();
              dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
              // Party columns come through a LEFT JOIN, so a purchase with no party row still
              // appears, with DBNull giving blank text.
              dgvDetail.Rows[i].Cells[1].Value = dr[0].ToString();
              dgvDetail.Rows[i].Cells[2].Value = dr[1].ToString();
              // Address and Address2 are joined with no separator between them.
              dgvDetail.Rows[i].Cells[3].Value = dr[2].ToString() + dr[3].ToString();
              dgvDetail.Rows[i].Cells[4].Value = dr[4].ToString();

              dgvDetail.Rows[i].Cells[5].Value = dr[5].ToString();
              // Dates are turned into dd/MM/yyyy text for display. InsData converts them back with
              // the same format.
              dgvDetail.Rows[i].Cells[6].Value = Convert.ToDateTime(dr[6]).ToString("dd/MM/yyyy");
              dgvDetail.Rows[i].Cells[7].Value = dr[7].ToString();
              dgvDetail.Rows[i].Cells[8].Value = Convert.ToDateTime(dr[8]).ToString("dd/MM/yyyy");
              dgvDetail.Rows[i].Cells[9].Value = Convert.ToDateTime(dr[9]).ToString("dd/MM/yyyy");
              // Goods and purpose are the same fixed text on every row; they are not read from the
              // query.
              dgvDetail.Rows[i].Cells[10].Value = " H.L. Medicine";
              dgvDetail.Rows[i].Cells[11].Value = " ReSale";
              // The amount excluding tax is total + PurOther - discount (columns 11, 15 and 10).
              // For example, 1000 + 20 - 50 gives 970. If any of these is DBNull, Convert.ToDouble
              // throws and SHOW reports the message.
              dgvDetail.Rows[i].Cells[12].Value = (Convert.ToDouble(dr[11]) + (Convert.ToDouble(dr[15]) - Convert.ToDouble(dr[10]))).ToString();
              dgvDetail.Rows[i].Cells[13].Value = dr[12].ToString();
              // Other charges add excise, freight, misc and round-off, which are query columns 13,
              // 14, 16 and 17. For example, 10 + 25 + 5 + 0.4 gives 40.4.
              dgvDetail.Rows[i].Cells[14].Value = (Convert.ToDouble(dr[13]) + Convert.ToDouble(dr[14]) + Convert.ToDouble(dr[16]) + Convert.ToDouble(dr[17])).ToString();
              // The sale amount is the grand total as stored, and dr[19], the ledger code, goes to
              // the hidden column 16.
              dgvDetail.Rows[i].Cells[15].Value = dr[18].ToString();
              dgvDetail.Rows[i].Cells[16].Value = dr[19].ToString();
              i++;
          }
          // Totals are summed from the grid cells rather than from the query rows. They run before
          // the totals row is added, so that row is never counted in its own sum. Each row value
          // comes back as a double, and only the totals are rounded to 2 places.
          double amountTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[12].Value));
          double taxTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[13].Value));
          double otherTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[14].Value));
          double saleTotal = dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[15].Value));

          // Here i equals the number of data rows, so the new row is the totals row. Its cells 0
          // to 11 and 16 stay null, so InsData must skip it and the export writes those cells as
          // empty fields.
          dgvDetail.Rows.Add();
          dgvDetail.Rows[i].Cells[12].Value =Math.Round (amountTotal,2).ToString();
          dgvDetail.Rows[i].Cells[13].Value = Math.Round(taxTotal, 2).ToString(); ;
          dgvDetail.Rows[i].Cells[14].Value = Math.Round(otherTotal, 2).ToString(); ;
          dgvDetail.Rows[i].Cells[15].Value = Math.Round(saleTotal, 2).ToString(); ;
          dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
          dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;
          InsData ();
      }

      /// <summary>
      /// Replaces the whole rUkAnn17C table with the grid's data rows. The delete has no filter, so
      /// rows from any earlier run, for any company, are removed.
      /// </summary>
      private void InsData ()
      {
          SQL = " Delete from rUkAnn17C ";
          InsUpDeleCall (SQL);
          // Count - 1 skips the totals row, which is always last because users cannot add rows.
          // With no query rows, only the totals row exists, the loop does not run and the table
          // stays empty.
          for (int i = 0; i < dgvDetail.Rows.Count - 1; i++)
          {
              // The 15 values have no column list, so their order must follow the column order of
              // rUkAnn17C.
              SQL = " Insert into rUkAnn17C Values(?,?,?, "
                  + " ?,?, "
                  + " ?, ?, "
                  + " ?,?,? ,  "
                  + " ? ,? ,? , ?,?) ";
              // Dates shown as dd/MM/yyyy are turned back into yyyy-MM-dd text, and ParseExact
              // throws if a cell no longer holds that format. The money cells go in as the strings
              // Process wrote.
              InsUpDeleCall(SQL,
                  GeneralClass.CompID, dgvDetail.Rows[i].Cells[16].Value.ToString(), dgvDetail.Rows[i].Cells[5].Value.ToString(),
                  DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[6].Value), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString ("yyyy-MM-dd"), Convert.ToString(dgvDetail.Rows[i].Cells[7].Value),
                  DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[8].Value), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"), DateTime.ParseExact(Convert.ToString(dgvDetail.Rows[i].Cells[9].Value), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd"),
                  dgvDetail.Rows[i].Cells[10].Value.ToString(), dgvDetail.Rows[i].Cells[11].Value.ToString(), dgvDetail.Rows[i].Cells[12].Value,
                  dgvDetail.Rows[i].Cells[13].Value, dgvDetail.Rows[i].Cells[14].Value, dgvDetail.Rows[i].Cells[15].Value, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd")); 
              }
      }


    /// <summary>
    /// With KeyPreview on, Enter anywhere on the form is also sent on as Tab, moving focus to the
    /// next control; the key press is not marked handled.
    /// </summary>
    private void frmUkAnn17C_KeyPress(object sender , KeyPressEventArgs e)
    {
      if(e.KeyChar == (char)Keys.Enter)
        SendKeys.Send ("{TAB}");
    }

    /// <summary>
    /// Leaving the To picker is what refreshes the grid; a date past the financial year end only
    /// shows a warning.
    /// </summary>
    private void dtpBillsTo_Leave(object sender , EventArgs e)
    {
      if(dtpBillsTo.Value > GeneralClass.FinyrEnd)
        MessageBox.Show("Please Check Date" , "Warning" , MessageBoxButtons.OK , MessageBoxIcon.Warning );
      else
        SHOW();
    }

    /// <summary>
    /// Leaving From only warns when the date is before the year start and does not refresh the
    /// grid.
    /// </summary>
    private void dtpBillsFrom_Leave(object sender , EventArgs e)
    {
      if(dtpBillsFrom.Value < GeneralClass.FinYrSt )
        MessageBox.Show("Please Check Date" , "Warning" , MessageBoxButtons.OK , MessageBoxIcon.Warning );
    }

    /// <summary>
    /// Writes the grid as tab-separated text to Ann17C.xls in the application folder, replacing any
    /// earlier file. Every column is written, including the hidden LdgCode column, and each line
    /// ends in a tab.
    /// </summary>
    private void btnExportToExcel_Click(object sender, EventArgs e)
    {
        int iColCount;
        string file = Path.Combine(System.Windows.Forms.Application.StartupPath, "Ann17C.xls");
        System.IO.StreamWriter sw = new StreamWriter(file);
        iColCount = dgvDetail.Columns.Count; 
        for (int i = 0; i < iColCount; i++)
        {
            sw.Write(dgvDetail.Columns[i].HeaderText.ToString().ToUpper() + "\t");
            
        }
        sw.WriteLine();  
        for (int i = 0; i < dgvDetail.Rows.Count; i++)
        {
            for (int j = 0; j < iColCount; j++)
            {
                if (dgvDetail.Rows[i].Cells[j].Value != null)
                {
                    // Only column 1, Tin No., gets a leading apostrophe before its value.
                    if (j == 1)
                    {
                        sw.Write("'" + dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                    }
                    else
                        sw.Write(dgvDetail.Rows[i].Cells[j].Value.ToString() + "\t");
                }
                else
                {
                    // An empty cell still writes a tab so that later fields stay in their columns,
                    // as in the totals row.
                    sw.Write("\t");
                }
            }
            sw.WriteLine();  
        }
        sw.Close();
        MessageBox.Show("Successfully Exported", "Saved", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Grows the list to 222 pixels while it has focus so that series can be checked, and the Leave
    /// handler shrinks it back to one line, as a drop-down would.
    /// </summary>
    private void chlSeries_Enter(object sender, EventArgs e)
    {
        chlSeries.Height = 222;
        chlSeries.ForeColor = Color.DarkOrange;
    }

    private void chlSeries_Leave(object sender, EventArgs e)
    {
        chlSeries.Height = 22;
        chlSeries.ForeColor = Color.Black;
    }
}
}
