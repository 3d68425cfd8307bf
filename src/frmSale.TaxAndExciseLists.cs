/*
 * Keeps the sale form's per-tax and per-excise totals in step with the item grid dgv1, and loads
 * the master lists behind them. fillTax and fillExcise query the masters, fill the combo boxes and
 * build the Taxes and Excises arrays with one zeroed entry per listed name. Those arrays must be
 * built before TaxDetails, ExciseDetails or the remove methods index them. The add methods read
 * the grid row held in rownotax or rownoexc, while the remove methods set those fields to the row
 * they are given. Party selection and a product balance table are handled here too.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        #region Details

        /// <summary>
        /// Queries sales tax masters in descending name order into dtTaxMasters, which holds every
        /// row whatever the combos later show. The query is limited to GeneralClass.CompID unless
        /// JointMastersReqrd is exactly the string "False".
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";

            dtTaxMasters = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            cbTaxOtherCharges.Items.Clear();
            int i = 0;
            while (i < dtTaxMasters.Rows.Count)
            {
                // With a single pattern, names are filtered by substring. Under VAT, a name
                // holding "VAT" or "CST" is listed; under any other pattern, one holding "GST" is
                // listed, and only these reach cbTaxOtherCharges. With both patterns, every name
                // goes to the two main combos, and the other-charges combo stays empty.
                if (GeneralClass.VatAndGstBothInSaleReqrd == false)
                {
                    if (GeneralClass.TaxPattern == "VAT")
                    {
                        if (dtTaxMasters.Rows[i][0].ToString().Contains("VAT") == true || dtTaxMasters.Rows[i][0].ToString().Contains("CST") == true)
                        {
                            cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                        }
                    }
                    else
                    {
                        if (dtTaxMasters.Rows[i][0].ToString().Contains("GST") == true)
                        {
                            cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                            cbTaxOtherCharges.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                        }
                    }
                }
                else
                {
                    cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                }
                i++;
            }
            // Taxes is sized from cbTax, not dtTaxMasters, so its indexes follow the filtered
            // list. Each entry holds the name plus string totals for the DcTaxAmtt, DcTaxAmt and
            // DcCessAmt grid columns, all starting at "0".
            NoOfTaxes = cbTax.Items.Count;
            Taxes = new string[NoOfTaxes, 4];
            int a = 0;
            while (a < NoOfTaxes)
            {
                Taxes[a, 0] = cbTax.Items[a].ToString();
                Taxes[a, 1] = "0";
                Taxes[a, 2] = "0";
                Taxes[a, 3] = "0";
                a++;
            }
        }

        /// <summary>
        /// Updates the Taxes entry whose trimmed name equals cbProductTax.Text; if no entry
        /// matches, nothing changes.
        /// </summary>
        private void TaxDetails()
        {
            decimal TaxTotAmt = 0;
            decimal TaxTot = 0;
            decimal CessTot = 0;
           
            int i = 0;
            // Tax + Tax Amt.
            for (i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].ToString().Trim().Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToDecimal(Taxes[i, 1]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmtt"].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToDecimal(Taxes[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[i, 3] = (Convert.ToDecimal(Taxes[i, 3]) + Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();
                    
                    // The sums just added are then replaced. All grid rows except the last whose
                    // DcTax equals the name are summed afresh, and after the loop the sums are
                    // written rounded to two places. For example, rows of 100.004 and 50.45 total
                    // 150.454, which is stored as 150.45.
                    int j = 0;
                    for (j = 0; j < (dgv1.Rows.Count - 1); j++)
                    {
                        if (Taxes[i, 0].ToString().Trim().Equals(dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim()))
                        {
                            TaxTotAmt = TaxTotAmt + Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmtt"].Value);
                            TaxTot = TaxTot + Convert.ToDecimal(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                            CessTot = CessTot + Convert.ToDecimal(dgv1.Rows[j].Cells["DcCessAmt"].Value);
                        }
                    }
                    // break leaves i at the matched index, which the check after the loop uses to
                    // tell a match from running off the end.
                    break;
                }
            }
            if (i < NoOfTaxes)
            {
                Taxes[i, 1] = Math.Round(TaxTotAmt,2).ToString();
                Taxes[i, 2] = Math.Round(TaxTot,2).ToString();
                Taxes[i, 3] = Math.Round(CessTot,2).ToString();
            }
        }

        /// <summary>
        /// Adds ExcTot and grid row rownoexc's DcExciseAmt to every Excises entry named like
        /// cbProductExcise.Text. Unlike TaxDetails, it neither stops at the first match nor rescans
        /// the grid.
        /// </summary>
        private void ExciseDetails()
        {
            int i = 0;

            for (i = 0; i < NoOfExcise; i++)
            {
                // The name must match exactly, as ExciseDetRemove matches it.
                if (Excises[i, 0].Trim().Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToDecimal(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToDecimal(Excises[i, 2]) + Convert.ToDecimal(dgv1.Rows[rownoexc].Cells["DcExciseAmt"].Value)).ToString();
                }
            }
        }

        /// <summary>
        /// Subtracts grid row RwwNo's three amounts from each Taxes entry whose name equals that
        /// row's DcTax cell, and leaves rownotax pointing at the row. The stored name is compared
        /// untrimmed against the trimmed cell, so a stored name with surrounding spaces is not
        /// reduced.
        /// </summary>
        private void TaxDetRemove(int RwwNo)
        {
            int i = 0;
            for (i = NoOfTaxes; i > 0; i--)
            {
                rownotax = RwwNo;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells["DcTax"].Value.ToString().Trim()) == 0)
                {
                    Taxes[i - 1, 1] = (Convert.ToDecimal(Taxes[i - 1, 1]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmtt"].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToDecimal(Taxes[i - 1, 2]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcTaxAmt"].Value)).ToString();
                    Taxes[i - 1, 3] = (Convert.ToDecimal(Taxes[i - 1, 3]) - Convert.ToDecimal(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString(); 
                }
            }
        }

        /// <summary>
        /// Loads excise masters in ascending name order into dtExcMasters and both excise combos,
        /// filtered by company under the same rule as fillTax.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            
            dtExcMasters = SelectionQuery(SQL);
                cbExcise.Items.Clear();
                cbProductExcise.Items.Clear();
                int i = 0;
                while (i < dtExcMasters.Rows.Count)
                {
                    cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                    i++;
                }
                // Here the count comes from the query rows, which match the combo items one for
                // one because no names are filtered out. Each entry holds the name and two totals
                // starting at "0".
                NoOfExcise = dtExcMasters.Rows.Count;
                Excises = new string[NoOfExcise, 3];
                int a = 0;
                while (a < NoOfExcise)
                {
                    Excises[a, 0] = cbExcise.Items[a].ToString();
                    Excises[a, 1] = "0";
                    Excises[a, 2] = "0";
                    a++;
                }
        }

        /// <summary>
        /// Acts only under the VAT pattern: it takes grid row RwwNo's DcExcAmtt and DcExciseAmt off
        /// each Excises entry matching its DcExcise cell, and sets rownoexc to that row.
        /// </summary>
        private void ExciseDetRemove(int RwwNo)
        {
            if (GeneralClass.TaxPattern == "VAT")
            {
                int i = 0;
                for (i = NoOfExcise; i > 0; i--)
                {
                    rownoexc = RwwNo;
                    if (Excises[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells["DcExcise"].Value.ToString().Trim()) == 0)
                    {
                        // Only entries whose first total is positive are reduced, so an excise
                        // with a zero total stays at zero.
                        if (Convert.ToDecimal(Excises[i - 1, 1]) > 0)
                        {
                            Excises[i - 1, 1] = (Convert.ToDecimal(Excises[i - 1, 1]) - Convert.ToDecimal(dgv1.Rows[rownoexc].Cells["DcExcAmtt"].Value)).ToString();
                            Excises[i - 1, 2] = (Convert.ToDecimal(Excises[i - 1, 2]) - Convert.ToDecimal(dgv1.Rows[rownoexc].Cells["DcExciseAmt"].Value)).ToString();

                        }
                    }
                }
            }
        }
        #endregion

        #region Listview Events

        /// <summary>
        /// Fills the party fields from the double-clicked row: cell 0 is the name, cell 2 the
        /// place, and cells 1, 3 and 4 become three newline-ended lines of details. The ledger
        /// panel is then hidden. Header clicks arrive with row index -1 and are ignored.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();

                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
                txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
            }
        }
        #endregion

        /// <summary>
        /// Loads active products with their bal, Unit, QtyBox and PrdCode from V_ProductLedgerNeg
        /// into dtProMasForNegStock, ordered by product, then pack size. Company filtering follows
        /// the same JointMastersReqrd rule as the tax and excise masters.
        /// </summary>
        private void fillDtProdMasForNegStock()
        {
            if (GeneralClass.JointMastersReqrd == "False")
            {
                 SQL = " Select CompanyMkt, Product, PackSize, bal, Unit, QtyBox, PrdCode from V_ProductLedgerNeg  Where PrdStatus='Active' Order By Product, PackSize";
            }
            else
            {
                SQL = " Select CompanyMkt, Product, PackSize, bal, Unit, QtyBox, PrdCode from V_ProductLedgerNeg  Where  V_ProductLedgerNeg.CompId='" + GeneralClass.CompID + "'  and PrdStatus='Active' Order By Product, PackSize";
            }
            dtProMasForNegStock = GeneralClass.SelectionQuery(SQL);
        }
       
    }
}
