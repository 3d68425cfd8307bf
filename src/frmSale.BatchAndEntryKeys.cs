/*
 * Loads the stock batches of the current product into the batch grid and copies the chosen batch
 * into the line-entry boxes. It also filters keystrokes in the quantity, free, discount, MRP and
 * rate boxes, and moves focus through the header fields on Enter. fillBatch picks one of six SQL
 * queries from the edit state and the second-unit and combined-stock settings, then trims rows and
 * fills the grid. For MFG companies it also builds dtFgtRemarks. DgvBatchDetKeyPress later reads
 * that grid by column index and reads dtFgtRemarks, so fillBatch must run before it. Both methods
 * share CodePrd, StatusCheck, flag and rowno with the rest of the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace DRATAVIO
{
public partial class frmSale : Form, ICommon
{

/// <summary>
/// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns null into
/// an empty string; for example O'Neil becomes O''Neil.
/// </summary>
private static string EscapeSqlValue(string value)
{
    return value == null ? "" : value.Replace("'", "''");
}
      
/// <summary>
/// Rebuilds the batch grid from scratch for CodePrd in store StorCodeForSelect, clearing rows,
/// columns and the search box first. Balance in every query is SUM(PrdlPurQty) minus
/// SUM(PrdlSaleQty) per batch, ordered by expiry and then batch number.
/// </summary>
private void fillBatch()
{
// Cell selection is used when serial numbers are on, so the checkbox column added below can be
// clicked.
if (GeneralClass.SerialNosReqrd != "True")
    dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
else
    dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.CellSelect;
fillLastTrans();
dgvBatchDetails.Rows.Clear();
dgvBatchDetails.Columns.Clear();
txtSearch.Text = "";
SQL = "";
int i;
// For a new entry only batches with a positive balance are returned (the HAVING clause). When
// StatusCheck is set, every batch is returned and the zero-balance ones are pruned after the
// query.
if (!StatusCheck)
{
    if (GeneralClass.SecondUnitReqrd == "True")
        SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, " +
            "PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode " +
            "Where PrdCode= '" + EscapeSqlValue(CodePrd) + "' and tProductLedger.CompId='" + EscapeSqlValue(GeneralClass.CompID) +
            "'  and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox, tProductLedger.CompId " +
            " Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) > 0  Order By PrdlExp, PrdlBatchNo ";
    else
    {
        // With combined stocks the CompId filter and grouping are dropped, so one row pools the
        // balance of all companies in the store.
        if (!GeneralClass.CombinedStocksForSale)
            SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, " +
            "PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + EscapeSqlValue(CodePrd) + "'" +
            " and  tProductLedger.CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "' " +
               " Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox, tProductLedger.CompId  " +
            " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  Order by PrdlExp, PrdlBatchNo ";
        else
            SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as Balance, " +
            "PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + EscapeSqlValue(CodePrd) + "'" +
            " and  tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "' " +
               " Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox  " +
            " Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  Order by PrdlExp, PrdlBatchNo ";
    }
}
else
{
     // There is no HAVING clause here, so exhausted batches come back too and are filtered by the
     // loop after the query.
     if (GeneralClass.SecondUnitReqrd == "True")
        SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as Balance, PrdlMfg," +
             " QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" +
             " where PrdCode= '" + EscapeSqlValue(CodePrd) + "' and tProductLedger.CompId='" + EscapeSqlValue(GeneralClass.CompID) +
             "'  and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) +
             "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox, tProductLedger.CompId" +
             " Order By PrdlExp, PrdlBatchNo ";
    else
    {
        if (!GeneralClass.CombinedStocksForSale)
            SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg," +
            "QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" +
            " where PrdCode= '" + EscapeSqlValue(CodePrd) + "' and tProductLedger.CompId='" + EscapeSqlValue(GeneralClass.CompID) + "'" +
            "  and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "'" +
                "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
        else
            SQL = " Select PrdlBatchNo, PrdlExp , SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg," +
           "QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode" +
           " where PrdCode= '" + EscapeSqlValue(CodePrd) + "'" +
           "  and tProductLedger.StoreCode='" + EscapeSqlValue(StorCodeForSelect) + "'" +
               "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, SaleRate, QtyBox Order By PrdlExp, PrdlBatchNo ";
    }
}

DataTable dt = new DataTable();
dt = SelectionQuery(SQL);
if (StatusCheck)
{
    // Drops zero-balance batches except the one already in txtBatchNo, so the line being edited
    // can still pick its own batch. The i-- re-checks the row that shifts into the freed index.
    // With balances [0, 5] and a different batch in the box, row 0 is removed, i returns to 0, and
    // the row with 5 is examined next.
    for (i = 0; i < dt.Rows.Count; i++)
    {
        if (Convert.ToDouble(dt.Rows[i][3]) == 0)
        {
            if (!dt.Rows[i][0].ToString().Trim().Equals(txtBatchNo.Text.Trim()))
            {
                dt.Rows.RemoveAt(i);
                i--;
            }
        }
    }
}

// Grid columns keep a fixed order (0 batch, 1 expiry, 2 MRP, 3 rate, 4 balance, 5 mfg, optional 6
// checkbox). DgvBatchDetKeyPress reads them by these indexes, so reordering breaks it.
dgvBatchDetails.Columns.Add("Batch", "Batch No.");
dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");
// Serial-tracked products get a checkbox column; the grid is made editable and the first five
// columns are locked again.
if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq=="True")
{
    DataGridViewCheckBoxColumn dgvChk = new DataGridViewCheckBoxColumn();
    CheckBox chkRequis = new CheckBox();
    dgvChk.Width = 25;
    dgvBatchDetails.Columns.Add(dgvChk);
    dgvBatchDetails.ReadOnly = false;
    dgvBatchDetails.Columns[0].ReadOnly = true;
    dgvBatchDetails.Columns[1].ReadOnly = true;
    dgvBatchDetails.Columns[2].ReadOnly = true;
    dgvBatchDetails.Columns[3].ReadOnly = true;
    dgvBatchDetails.Columns[4].ReadOnly = true;
}
dgvBatchDetails.Columns[0].Width = 105;
dgvBatchDetails.Columns[1].Width = 85;
dgvBatchDetails.Columns[2].Width = 76;
dgvBatchDetails.Columns[3].Width = 77;
dgvBatchDetails.Columns[4].Width = 85;
dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

// GEN companies hide both date columns and widen the batch column instead.
if (GeneralClass.CompType == "GEN")
{
    dgvBatchDetails.Columns[0].Width = 170;
    dgvBatchDetails.Columns[1].Visible = false;
    dgvBatchDetails.Columns[5].Visible = false;
}
if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
    dgvBatchDetails.Columns[6].ReadOnly = false;

dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;
// One empty DataRow is appended after the last batch whenever any batch was found.
if (dt.Rows.Count > 0)
{
    DataRow dr = dt.NewRow();
    dt.Rows.InsertAt(dr, dt.Rows.Count);
}
try
{
    decimal mrp;
    for (i = 0; i < dt.Rows.Count; i++)
    {
        bool ok = true;
        // Unless a batch may be sold on several lines, a new entry skips batches of this product
        // that already appear in dgv1.
        if (!GeneralClass.MultipleSaleOfSingleBatch)
        {
            if (!StatusCheck && !flag)
            {
                for (int j = 0; j < dgv1.RowCount - 1; j++)//1 is substracted because last row of dgv1 is empty
                {
                    if (dgv1.Rows[j].Cells["DcPrdCode"].Value.ToString().CompareTo(CodePrd) == 0 && dgv1.Rows[j].Cells["DcBatchNo"].Value.ToString().CompareTo(dt.Rows[i][0].ToString()) == 0)
                    {
                        ok = false;
                        break;
                    }
                }
            }
        }
        if (ok)
        {
            dgvBatchDetails.Rows.Add();
            int n = dgvBatchDetails.Rows.Count - 1;
            dgvBatchDetails.Rows[n].Cells[0].Value = dt.Rows[i][0];
            // Dates are shown as month and year only, without zero padding or day.
            DateTime t = Convert.ToDateTime(dt.Rows[i][1]);
            string exp = t.Month + "/" + t.Year;
            mrp = 0;
            dgvBatchDetails.Rows[n].Cells[1].Value = exp;
            if (GeneralClass.CompType == "WHS" || GeneralClass.CompType == "RTL")
            {
                // For WHS and RTL companies, a batch that expires before today plus NearExpiryDays
                // is painted red with white text. Rows equal to the fixed comparison date in the
                // code are left uncoloured.
                if (t < System.DateTime.Now.AddDays(GeneralClass.NearExpiryDays) && t != Convert.ToDateTime("1900/01/28"))
                {
                    dgvBatchDetails.Rows[n].DefaultCellStyle.BackColor = Color.Red;
                    dgvBatchDetails.Rows[n].DefaultCellStyle.ForeColor = Color.White;
                }
            }
            // MRP is not in the batch query; it is the highest PrdlMrp over all ledger rows of
            // this product and batch, with no store filter. It is limited to the company unless
            // stocks are combined.
            if (!GeneralClass.CombinedStocksForSale)
                mrp = Convert.ToDecimal(GeneralClass.FindCode("Select MAX(PrdlMrp) from tProductLedger Where PrdlPrdCode='" + 
                    EscapeSqlValue(CodePrd) + "' and PrdlBatchNo='" + EscapeSqlValue(dt.Rows[i][0].ToString()) + "' and CompId='" + 
                    EscapeSqlValue(GeneralClass.CompID) + "' ", "tProductLedger"));
            else
                mrp = Convert.ToDecimal(GeneralClass.FindCode("Select MAX(PrdlMrp) from tProductLedger Where PrdlPrdCode='" + 
                    EscapeSqlValue(CodePrd) + "' and PrdlBatchNo='" + EscapeSqlValue(dt.Rows[i][0].ToString()) + "' ", "tProductLedger"));
            // The MRP is rounded to two decimals; the sale rate and balance are copied as
            // returned.
            dgvBatchDetails.Rows[n].Cells[2].Value = Math.Round(mrp, 2);
            dgvBatchDetails.Rows[n].Cells[3].Value = dt.Rows[i][2];
            dgvBatchDetails.Rows[n].Cells[4].Value = dt.Rows[i][3];
            t = Convert.ToDateTime(dt.Rows[i][4]);
            exp = t.Month + "/" + t.Year;
            dgvBatchDetails.Rows[n].Cells[5].Value = exp;
        }
    }

}
catch (Exception)
{
}
// Builds the remarks lookup used when a batch is picked. Finish-transfer rows supply Remarks1 and
// get an empty Remarks2 column. Single-to-multi transfer rows, which carry both remarks, are
// merged into the same table.
if (GeneralClass.CompType == "MFG")
{
    SQL = " Select distinct FgtPrdCode as PrdCode, FgtBatchNo as BatchNo, FgtRemarks as Remarks1 from tPrnFinishTransferDetails " +
        " Where CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and  FgtPrdCode='" + EscapeSqlValue(CodePrd) + "' ";
    dtFgtRemarks = GeneralClass.SelectionQuery(SQL);
    DataColumn dc = new DataColumn("Remarks2", typeof(System.String));
    dc.DefaultValue = "";
    dtFgtRemarks.Columns.Add(dc);
    SQL = " Select distinct StmPrdCode as PrdCode, StmBatchNo as BatchNo, StmRemarks1 as Remarks1, StmRemarks2 as Remarks2 from tPrnSingleToMultiTransferDetails " +
        " Where CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' and StmPrdCode='" + EscapeSqlValue(CodePrd) + "' ";
    DataTable dt2 = GeneralClass.SelectionQuery(SQL);
    dtFgtRemarks.Merge(dt2);
}
}

/// <summary>
/// Copies the chosen batch row into the entry boxes, works out available quantity and the rate,
/// then hides the batch panel and moves focus to quantity or rate.
/// </summary>
private void DgvBatchDetKeyPress(int dgvbatchrow)
{
PrdTxtChngCheck = false;
dgvProductDetails.Visible = false;

this.txtBatchNo.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[0].Value.ToString();
this.txtExp.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[1].Value.ToString();
this.txtMRP.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[2].Value.ToString();

string GrdBt = dgvBatchDetails.Rows[dgvbatchrow].Cells[0].Value.ToString().Trim();
string bt = "";
// When modifying an existing line, bt is that line's batch from column 4 of dgv1.
if (flag)
    bt = dgv1.Rows[rowno].Cells[4].Value.ToString().Trim();

decimal qty = 0;
decimal free = 0;
decimal freeStripUnit = 0;
decimal QtyBox = 1;

// When editing a saved bill on the same batch, what this bill already took is added back to the
// stock balance. With balance 10, SalQty 2, QtyBox 10, SalFree 1 and SalQty2 3, the available
// quantity is 10 + 20 + 1 + 3 = 34.
if (StatusCheck && flag && GrdBt.CompareTo(bt) == 0)
{
    // If a lookup finds no row, First throws and the catch keeps the values read so far; the rest
    // stay at 0, with QtyBox at 1.
    try
    {
    qty = dtSaleDetail.AsEnumerable().Where(d => d.Field<string>("SalPrdCode") == CodePrd
        && d.Field<string>("SalBatchNo") == txtBatchNo.Text.Trim()).Select(d => Convert.ToDecimal(d["SalQty"])).First();

    free = dtSaleDetail.AsEnumerable().Where(d => d.Field<string>("SalPrdCode") == CodePrd
        && d.Field<string>("SalBatchNo") == txtBatchNo.Text.Trim()).Select(d => Convert.ToDecimal(d["SalFree"])).First();

   freeStripUnit = dtSaleDetail.AsEnumerable().Where(d => d.Field<string>("SalPrdCode") == CodePrd
       && d.Field<string>("SalBatchNo") == txtBatchNo.Text.Trim()).Select(d => Convert.ToDecimal(d["SalQty2"])).First();

   QtyBox = dtSaleDetail.AsEnumerable().Where(d => d.Field<string>("SalPrdCode") == CodePrd
       && d.Field<string>("SalBatchNo") == txtBatchNo.Text.Trim()).Select(d => Convert.ToDecimal(d["QtyBox"])).First();
    }
    catch (Exception)
    { }

    txtAvlQty.Text = (Convert.ToDecimal(dgvBatchDetails.Rows[dgvbatchrow].Cells["Balance"].Value) + (qty * QtyBox) + free + freeStripUnit).ToString();
}
else
  txtAvlQty.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[4].Value.ToString();

this.txtMfg.Text = dgvBatchDetails.Rows[dgvbatchrow].Cells[5].Value.ToString();



// The rate is filled only for a new line, so editing keeps the rate already on the line.
if (!flag)
{
   // The rate is purchase cost plus the product's MinMarginPer percent, rounded to
   // DecimalInRateReqrd. A cost of 100 with a 12.5 margin gives 112.5. Any failed lookup leaves
   // txtRate unchanged.
   if (GeneralClass.CostMarginShowInSaleRateReqrd)
    {
        try
        {
            decimal PurCost = Convert.ToDecimal(GeneralClass.FindCode(" Select PrdlCost from tProductLedger Where PrdlPrdCode='"
                + EscapeSqlValue(CodePrd) + "' and PrdlBatchNo='" + EscapeSqlValue(txtBatchNo.Text) + "' and PrdlTranType != 'Sale' and CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' ", "tProductLedger"));
            decimal Margin = Convert.ToDecimal(ClassForLocVar.dtProductMaster.AsEnumerable()
                .Where(r => r["PrdCode"].ToString() == CodePrd).Select(d => Convert.ToDecimal(d["MinMarginPer"])).First());

            txtRate.Text = Math.Round((PurCost + (PurCost * Margin / 100)), GeneralClass.DecimalInRateReqrd).ToString();
        }
        catch (Exception)
        { }
    }
    else
    {
        // The retail conversion rate is MRP divided by the product's QtyBox; an MRP of 120 with
        // QtyBox 10 gives 12.
        if (GeneralClass.CompType == "RTL" && GeneralClass.ConversionReqrd == "True" && GeneralClass.RetailSaleMrpConversionInRateReqrd == "True")
        {
            QtyBox = Convert.ToDecimal(GeneralClass.FindCode("Select QtyBox from mProduct Where PrdCode='" + EscapeSqlValue(CodePrd) + "' ", "mProduct"));
            txtRate.Text = (Convert.ToDecimal(txtMRP.Text) / QtyBox).ToString();
        }
        else
            fillSaleRate();
    }
}

this.dgvBatchDetails.Visible = false;
this.pnlBatch.Visible = false;
// Serial-tracked products sell one unit per line, so quantity is preset to 1 and focus skips to
// the rate.
if (GeneralClass.SerialNosReqrd == "True" && PrdSerNoReq == "True")
{
    txtQty.Text = "1";
    txtRate.Focus();
}
else
    txtQty.Focus();

this.lblProductWithPack.Text = this.lblProductWithPack.Text + " (Avl.Qty. = " + txtAvlQty.Text + ")";
try
{
    // When no remarks row matches the product and batch, First throws and the catch leaves both
    // remark boxes as they were.
    if (GeneralClass.CompType == "MFG")
    {
        txtProdRemark1.Text = dtFgtRemarks.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd && r["BatchNo"].ToString() == txtBatchNo.Text)
            .Select(d => d["Remarks1"].ToString()).First(); 
        txtProdRemark2.Text = dtFgtRemarks.AsEnumerable().Where(r => r["PrdCode"].ToString() == CodePrd && r["BatchNo"].ToString() == txtBatchNo.Text)
            .Select(d => d["Remarks2"].ToString()).First();
    }
}
catch(Exception)
{}


// This runs after all other rate logic and also when editing, so a matching batch-register row
// overrides both rate and discount.
if (GeneralClass2.SaleRateFromBatchMaster)
{
    SQL = " Select SaleRate, SaleDiscPer from tBatchRegister Where BatchNo='" + EscapeSqlValue(txtBatchNo.Text.Trim()) + "' and " +
        " PrdCode='" + EscapeSqlValue(CodePrd) + "' and  CompId='" + EscapeSqlValue(GeneralClass.CompID) + "' ";
    DataTable dt = GeneralClass.SelectionQuery(SQL);
    if (dt.Rows.Count > 0)
    {
        txtRate.Text = Math.Round(Convert.ToDecimal(dt.Rows[0]["SaleRate"]), GeneralClass.DecimalInRateReqrd).ToString();
        txtDisc.Text = Math.Round(Convert.ToDecimal(dt.Rows[0]["SaleDiscPer"]), GeneralClass.DecimalInDiscPerReqrd).ToString();
    }
}


}

/// <summary>
/// Enter picks a batch. Other printable characters feed an incremental search in the current
/// column.
/// </summary>
private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
{
      try
  {
      if (e.KeyChar == '\r')
      {

          // The picked batch is the row above the current one, or row 0 when the current row is
          // the first.
          int rowno = 0;
          if (dgvBatchDetails.CurrentRow.Index > 0)
              rowno = dgvBatchDetails.CurrentRow.Index - 1;
          DgvBatchDetKeyPress(rowno);
      }
      // Only punctuation-like characters reach txtSearch; letters and digits are excluded here.
      if(!char.IsControl(e.KeyChar) && !char.IsLetterOrDigit(e.KeyChar))
                  {
      txtSearch.Text += e.KeyChar;
                  }
  }
        catch(Exception)
  { }
  
  try
  {
dgvBatchDetails.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
          // searchvalue keeps growing with every key, including Enter, and is not cleared here.
          // Each match test uses the whole accumulated text against the current column,
          // case-insensitively.
          searchvalue += e.KeyChar;
         foreach (DataGridViewRow row in dgvBatchDetails.Rows)
         {
             row.Selected = false;
             // Only the first row containing the search text is selected and scrolled into view;
             // the loop stops there.
             if (row.Cells[dgvBatchDetails.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
             {
                 row.Selected = true;
                 dgvBatchDetails.FirstDisplayedScrollingRowIndex = row.Index;
                 break;
             }
         }
     }
     catch (Exception)
     { }
}
/// <summary>
/// Also closes the batch panel on any key. Only digits, control keys and a single point are
/// accepted.
/// </summary>
private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
{
this.dgvBatchDetails.Visible = false;
this.pnlBatch.Visible = false;
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
    e.Handled = true;
// only allow one decimal point
if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
    e.Handled = true;
// Decimal places are capped at DecimalInQtyReqrd, checked only with no selection, since typing
// over a selection replaces it. With 2 and text 5.25, the tail .25 has length 3, so another digit
// is blocked.
if (!char.IsControl(e.KeyChar) && txtQty.SelectionLength == 0)
{
    if (txtQty.Text.IndexOf('.') > -1 && txtQty.Text.Substring(txtQty.Text.IndexOf('.')).Length >= GeneralClass.DecimalInQtyReqrd + 1)
        e.Handled = true;
}
}

/// <summary>
/// Free quantity accepts digits, one point and one plus sign, so entries such as 5+1 can be typed.
/// </summary>
private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
{
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46 && e.KeyChar != 43)
    e.Handled = true;
// only allow one decimal point
if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
    e.Handled = true;
else if (e.KeyChar == '+' && (sender as TextBox).Text.IndexOf('+') > -1)
    e.Handled = true;

// After a point up to three characters may follow. When there is no point, up to two characters
// may follow a plus: 5+12 is accepted, then further keys are blocked.
if (!char.IsControl(e.KeyChar) && txtFree.SelectionLength == 0)
{
    if (txtFree.Text.IndexOf('.') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('.')).Length >= 4)
        e.Handled = true;
    else if (txtFree.Text.IndexOf('+') > -1 && txtFree.Text.Substring(txtFree.Text.IndexOf('+')).Length >= 3)
        e.Handled = true;
}

}

/// <summary>
/// Discount accepts digits, one point and one minus sign, anywhere in the text.
/// </summary>
private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
{
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46 && e.KeyChar != 45)
    e.Handled = true;
// only allow one decimal point
if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
    e.Handled = true;
if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('-') > -1)
    e.Handled = true;

// Two decimals are allowed after the point. After a minus, up to DecimalInDiscPerReqrd characters
// may follow.
if (!char.IsControl(e.KeyChar) && txtDisc.SelectionLength == 0)
{
    if (txtDisc.Text.IndexOf('.') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('.')).Length >= 3)
        e.Handled = true;
    if (txtDisc.Text.IndexOf('-') > -1 && txtDisc.Text.Substring(txtDisc.Text.IndexOf('-')).Length >= GeneralClass.DecimalInDiscPerReqrd + 1)
        e.Handled = true;

}
}

/// <summary>
/// Enter jumps to the rate box. The rest limits MRP to digits, one point and two decimals.
/// </summary>
private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == (char)Keys.Enter)
    txtRate.Focus();
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
    e.Handled = true;
// only allow one decimal point
if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
    e.Handled = true;
if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
{
    if (txtMRP.Text.IndexOf('.') > -1 && txtMRP.Text.Substring(txtMRP.Text.IndexOf('.')).Length >= 3)
        e.Handled = true;
}

}

private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
{
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != 46)
    e.Handled = true;
// only allow one decimal point
if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
    e.Handled = true;
// Rate decimals are capped at DecimalInRateReqrd, counted the same way as in txtQty_KeyPress.
if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
{
    if (txtRate.Text.IndexOf('.') > -1 && txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= GeneralClass.DecimalInRateReqrd + 1)
        e.Handled = true;
}

}

private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
{
    txtProdRemark2.Focus();
}
}

/// <summary>
/// Enter on the second remark commits the line through ProductRowAddModify and returns to the
/// product box, unless a third remark is enabled.
/// </summary>
private void txtProdRemark2_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
{
    if (GeneralClass.ProductRemarks3InSaleReqrd)
        txtProdRemark3.Focus();
    else
    {
        ProductRowAddModify();
        txtProduct.Focus();
    }
}
}

/// <summary>
/// Any key here closes the last-transaction and batch popups. Enter walks the header chain: order
/// date, challan number, challan date, transporter, way bill, vehicle number.
/// </summary>
private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
{
dgvLastTranDetails.Visible = false;
dgvBatchDetails.Visible = false;
pnlBatch.Visible = false;
if (e.KeyChar == '\r')
{
    dtpOrderDate.Focus();
}
}

private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
{
    txtChallanNo.Focus();
}
}

private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
{
    dtpChallanDate.Focus();
}
}

private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
{
    cbTransporter.Focus();

}
}

/// <summary>
/// Space clears the transporter selection rather than typing into the box.
/// </summary>
private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
{
    if (e.KeyChar == '\r')
        txtWayBill.Focus();
    else if (e.KeyChar == ' ')
        cbTransporter.SelectedIndex = -1;
}

private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
    txtVehicleNo.Focus();
}

/// <summary>
/// Case count accepts only digits and control keys; Enter moves to weight.
/// </summary>
private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
{
if (e.KeyChar == '\r')
    txtWeight.Focus();
if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
    e.Handled = true;
}
}
}
