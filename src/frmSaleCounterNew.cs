/*
 * Saves a counter sale bill as one OleDb transaction on the shared connection GeneralClass.con.
 * SaleBillChhSave first classifies the sale as Local or Central. It then starts the transaction
 * held in the form field OlTrSave, writes a receipt row to tPartyLedger for Cash, Card or Paytm
 * bills, and inserts the tSale master row. After that it calls the detail, tax and party-ledger
 * savers, which enlist their own commands in the same transaction. SaleDetailSAVE walks the grid,
 * writing tSaleDetail and tProductLedger rows, updating the product sale rate and reducing
 * sale-order quantities. The commit happens only after every saver returns, and any exception
 * rolls the whole bill back.
 */
namespace DRATAVIO
{
    #region Namespace Inclusion
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Linq;

    #endregion
    public partial class frmSaleCounterNew : Form, ICommon
    {
        /// <summary>
        /// Builds and saves the whole bill from the form's controls and fields, then offers
        /// printing; the form is refreshed only on the success path.
        /// </summary>
        private void SaleBillChhSave()
        {
            // Only the first three characters of a tax name are compared with TaxPattern. For
            // example, a name starting "VAT" gives Local and one starting "CST" gives Central.
            String TaxPattern = "VAT", CompSaleFlag="";
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                // Under PROD the tax comes per product, so the first grid row's tax name in cell
                // 13 decides for the whole bill; otherwise the tax combo decides.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    //CompTax VAT OR CST
                    // Check on TaxCode here in grid if VAT then Local othervise Central
                    // CompTaxType System from Product 
                    // 1st Row First Column  = TaxCode

                    if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo(TaxPattern) == 0)
                        CompSaleFlag = "Local";
                    else
                        CompSaleFlag = "Central";

                }
                else
                {
                    // Check On Tax cbo if VAT then Local othervise Central

                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(TaxPattern) == 0)
                        CompSaleFlag = "Local";
                    else
                        CompSaleFlag = "Central";

                }
            }
            else
            {
                //For Woolen CST;
                if (GeneralClass.CompSubType == "Woolen")
                {
                    // Woolen companies under a non-VAT pattern compare the company's state with
                    // the bill's StateNo; all other non-VAT companies are always Local.
                    if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                        CompSaleFlag = "Local";
                    else
                        CompSaleFlag = "Central";
                }
                else
                    CompSaleFlag = "Local";
            }

            // Save Master




            try
            {
                // OlTrSave is a form field because SaleDetailSAVE, SaleTaxExcSAVE and
                // SaleParLedSAVE attach their commands to it, so it must be begun before they run.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                cmd.Connection = GeneralClass.con;
                // OleDb refuses to run a command on a connection with a pending transaction unless
                // the command's Transaction is set, so every command here carries OlTrSave.
                cmd.Transaction = OlTrSave;
                // if payment mode is cash then save in party ledger

                if (cbPayType.Text.Trim() == "Cash" || cbPayType.Text.Trim() == "Card" || cbPayType.Text.Trim() == "Paytm")
                {
                    // Walk-in payments are booked immediately as a receipt against the cash
                    // account, with the invoice number filling both text placeholders and the
                    // grand total the amount.
                    AcTranType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + AcTranType + "','" + CashCode + "',?, '" + 0 + "',?" +
                             ",'" + DateInvoice + "'," + 0 + "," + 0 + "," + 0 + ", " +
                             "?,'" + GeneralClass.FnYrCode + "')";

                    cmd.CommandText = SQL;
                    SetSaveParameters(cmd, txtInvoice.Text, txtInvoice.Text, txtGrand.Text);
                    cmd.ExecuteNonQuery();

                    // From here the bill's party becomes the cash account, so the master row and
                    // later ledger rows point at CashCode.
                    CodeParty = CashCode;
                }

                
                // Save Master with invoice No. 
               
                DateTime Dtp = dtpInvoiceDate.Value;
                // Built without zero padding, so month 3 and day 5 become Year-3-5 rather than
                // Year-03-05.
                String DateInvoiceTime = Dtp.Year + "-" + Dtp.Month + "-" + Dtp.Day;
                String DocNature = "Sale Counter";
                int Imported = 0;

                // The ? placeholders are positional and are filled, in order, by the fifteen
                // values passed just below: serial, pay type, invoice, discounts, totals,
                // round-off, grand total, cash party, cash received, cash returned and cess.
                SQL = " Insert into tSale values ( '" + GeneralClass.CompID + "',?,'Retail', ?, ?,'" + DateInvoice + "','" + CodeParty +
                     "','','" + DateOrder + "' ,'', '" + DateChallan + "','" + CodeTpt + "','','" + 0
                    + "','','','" + DateLR + "', '', ?,?,?,"
                    + "?, ?,?," + 0 + ", " +
                    0 + ",?,?, '" + ExciseCode
                    + "','" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "',?"
                    + ", '','" + DocNature + "','" + CompSaleFlag + "','" + DoctCode + "','" + DateInvoiceTime + "','" + MRCode +
                    "', '" + 0 + "'," + 0 + ", " + 0 + "," + 0 + " ,'" + GeneralClass.FnYrCode + "','', '" + ExtraCode + "'," + 0 + " ," + 0 + "," + TotItmWiseDisc + ",'" + 0 + "','" + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:tt") + "', '" + PrevBalance + "','0', ?, ? ,'1900-01-01'," + 0 + "," + 0 + "," + 0 + ",  " + 0 + " ," + 0 + "," + 0 + ",'" + LedgerGstType + "',?,'','1900-01-01','" + CodeParty + "',  '" + dtpInvoiceDate.Value.ToString("HH:mm:ss") + "' , '" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "',  '" + dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "','','','','','','','',"+Imported+",'',"+0+" ) ";


                cmd.CommandText = SQL;
                SetSaveParameters(cmd, txtSno.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text,
                    txtExcise.Text, txtTax.Text, txtFreight.Text, txtRound.Text, txtGrand.Text, cbCashParty.Text, txtCashRecd.Text, txtCashReturn.Text, txtCess.Text);
                // The master row is inserted before any detail rows, all inside the same
                // uncommitted transaction.
                cmd.ExecuteNonQuery();


                // Inner Detail

                SaleDetailSAVE();

                // Inner Taxes
                SaleTaxExcSAVE();

                // Inner ProductLedger

                SaleParLedSAVE();
                     
                // Nothing is durable until this commit, so a failure in any of the three savers
                // undoes the master and receipt rows as well.
                OlTrSave.Commit();

                DialogResult iReturn = MessageBox.Show(" SALE BILL SAVED !!! \n\n Do you want to Take Print ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (iReturn == DialogResult.Yes)
                {
                    // The setting is compared as the string "True". When it matches, the invoice
                    // number is stored in GeneralClass.repvar and the print-format panel is shown
                    // instead of printing directly.
                    if (GeneralClass.AskPrintDetailReqrd == "True")
                    {
                        GeneralClass.repvar = txtInvoice.Text;
                        panelPrint.Visible = true;
                        cbPrintFormat.SelectedIndex = 0;
                        cbPrintFormat.Focus();
                    }
                    else
                    {
                        PRINT();
                        // The form is cleared only after printing, so PRINT still sees the saved
                        // bill's values.
                        RefreshForm();
                    }
                }
                else
                    RefreshForm();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // On failure the form is not refreshed, so the entered bill stays on screen for
                // another attempt.
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Must run inside SaleBillChhSave after OlTrSave has begun, because its commands use that
        /// transaction and share CodeParty, DateInvoice and StrCode with it.
        /// </summary>
        void SaleDetailSAVE()
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            String SaleOrderBatch;
            decimal NewBalance;
            string OrderSaleChallan;
            decimal TotalQty;

            // Inner Sale Detail
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                // The loop stops one short of Rows.Count, so the last grid row is never saved, and
                // rows whose first cell is null are skipped.
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    // Mfg and Exp are reset to empty strings, so the comparisons below treat an
                    // empty date cell as having no date.
                    CodeExcise = "";CodeTax = "";DateMfg = "";DateExp = "";Mfg= "";Exp= "";
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Under PROD, the excise and tax names shown in the row are turned back
                        // into codes through the master tables; First throws if a name has no
                        // match.
                        CodeExcise = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].Equals(dgv1.Rows[i].Cells[15].Value.ToString())).Select(d => d["ExcCode"]).First().ToString();
                        CodeTax = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].Equals(dgv1.Rows[i].Cells[13].Value.ToString())).Select(d => d["TaxCode"]).First().ToString();
                    }

                    // An empty manufacturing cell is stored as 1900/01/01.
                    if (dgv1.Rows[i].Cells[5].Value.ToString().CompareTo(Mfg) == 0)
                        DateMfg = "1900/01/01";
                    else
                    {
                        Mfg = dgv1.Rows[i].Cells[5].Value.ToString();
                        // A seven-character value in MM/YYYY form yields YYYY/MM/1, and any other
                        // length is read as M/YYYY, yielding YYYY/M/1.
                        if (Mfg.Length == 7)
                            DateMfg = Mfg.Substring(3, 4) + "/" + Mfg.Substring(0, 2) + "/" + 1;
                        else
                            DateMfg = Mfg.Substring(2, 4) + "/" + Mfg.Substring(0, 1) + "/" + 1;
                    }

                    if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo(Exp) == 0)
                        DateExp = "1900/01/28";
                    else
                    {
                        Exp = dgv1.Rows[i].Cells[6].Value.ToString();

                        // Expiry dates follow the same layouts but use day 28; an empty cell gives
                        // 1900/01/28.
                        if (Exp.Length == 7)
                            DateExp = Exp.Substring(3, 4) + "/" + Exp.Substring(0, 2) + "/" + 28;
                        else
                            DateExp = Exp.Substring(2, 4) + "/" + Exp.Substring(0, 1) + "/" + 28;
                    }


                    // The store is always the STOR1001 entry of dtStores; First throws if that
                    // entry is absent.
                    StrCode = dtStores.AsEnumerable().Where(d => d["StorCode"].Equals("STOR1001")).Select(d => d["StorCode"]).First().ToString();
                    SaleOrderBatch = dgv1.Rows[i].Cells[4].Value.ToString().Trim();
                    // A row without a batch number takes the invoice number as its batch.
                    if (SaleOrderBatch.Trim() == "")
                        SaleOrderBatch = txtInvoice.Text;



                    // The row's position, i + 1, is written as its serial number in the bill.
                    SQL = " Insert into tSaleDetail values ('" + GeneralClass.CompID + "','Retail',?, ?,"
                            + (i + 1) + ",?, ?,?,?, "
                            + 0 + ",   ?, ? , ?, ?,  "
                            + "?,'" + CodeExcise + "',?,'" + CodeTax + "',?" +
                            ", ?,?, ?"
                            + ",  ?, ?"
                            + ", ?, '" + StrCode + "',  ?,?,?" +
                            ", '" + GeneralClass.FnYrCode + "',?, ?,   ?, ?,"
                            + "? ," + 0 + "," + 0 + ",   ?, "
                + "? , ?, ?,   ? , ?" +
                     "," + 0  + ",'') ";


                    cmd.CommandText = SQL;
                    // Values are passed in placeholder order; cell 8 appears twice because two
                    // columns receive it.
                    SetSaveParameters(cmd, txtInvoice.Text.Trim(), dgv1.Rows[i].Cells[20].Value.ToString().Trim(), dgv1.Rows[i].Cells[17].Value.ToString().Trim(), SaleOrderBatch, DateMfg, DateExp,
                        dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[10].Value, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[12].Value, dgv1.Rows[i].Cells[16].Value, dgv1.Rows[i].Cells[14].Value,
                        dgv1.Rows[i].Cells[18].Value.ToString().Trim(), dgv1.Rows[i].Cells[19].Value.ToString().Trim(), dgv1.Rows[i].Cells[21].Value, dgv1.Rows[i].Cells[22].Value, dgv1.Rows[i].Cells[23].Value,
                        dgv1.Rows[i].Cells[24].Value, dgv1.Rows[i].Cells[26].Value, dgv1.Rows[i].Cells[27].Value, dgv1.Rows[i].Cells[28].Value.ToString(), dgv1.Rows[i].Cells[29].Value.ToString(), dgv1.Rows[i].Cells[31].Value,
                        dgv1.Rows[i].Cells[32].Value, dgv1.Rows[i].Cells[33].Value.ToString(), dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells["DcConversion"].Value,
                        dgv1.Rows[i].Cells["DcCessAmt"].Value, dgv1.Rows[i].Cells["DcDisc2"].Value, dgv1.Rows[i].Cells["DcDisc3"].Value, dgv1.Rows[i].Cells["DcRemark3"].Value.ToString());
                    cmd.ExecuteNonQuery();
                    // Parameters are cleared here so that the product-ledger insert starts from an
                    // empty parameter list.
                    cmd.Parameters.Clear();

                    // Quantity leaving stock includes free units. For example, 5 sold plus 1 free
                    // gives TotalQty 6 and NewBalance -6.
                    TotalQty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);// Total Qty + Free Qty
                    NewBalance = -TotalQty;
                    AcTranType = "Sale";

                    //Save Product 
                    SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "',?, ?,'" + DateInvoice +
                    "'," + 0 + "," + TotalQty + " ," + NewBalance + ",?, ?, ?,?" +
                    ",?,   ?,?,'" + CodeParty +
                    "','" + AcTranType + "', '" + AcTranType + "','" + StrCode + "',?,'" + GeneralClass.FnYrCode + "')";


                    cmd.CommandText = SQL;
                    SetSaveParameters(cmd, dgv1.Rows[i].Cells[17].Value.ToString().Trim(), txtInvoice.Text.Trim(), SaleOrderBatch, DateMfg, DateExp, dgv1.Rows[i].Cells[31].Value,
                        dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[32].Value, dgv1.Rows[i].Cells[10].Value, Convert.ToString(dgv1.Rows[i].Cells[33].Value));
                    cmd.ExecuteNonQuery();

                    //Update Product Master
                    SQL = "Update mProduct set SaleRate= ?  where PrdCode=? ";
                    cmd.CommandText = SQL;
                    // The product master's sale rate is overwritten with this row's rate from cell
                    // 11, so the latest bill sets the next default.
                    SetSaveParameters(cmd, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[17].Value.ToString().Trim());
                    cmd.ExecuteNonQuery();


                    OrderSaleChallan = "NA";
                    // Cell 20 holds the sale-order number, and "NA" means the row is not linked to
                    // an order.
                    if (dgv1.Rows[i].Cells[20].Value.ToString().CompareTo(OrderSaleChallan.ToString()) != 0)
                    {
                        TotalQty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);// Total Qty + Free Qty

                        //Update Product Sale Order Detail
                        SQL = " Update tSaleOrderDetail set SoPQty=SoPQTY-" + TotalQty + " where SoPrdCode=? and  SoOrderNo=?  ";

                        cmd.CommandText = SQL;
                        // The order's pending quantity drops by sold plus free units. For example,
                        // a pending 10 with 6 billed leaves 4.
                        SetSaveParameters(cmd, dgv1.Rows[i].Cells[17].Value.ToString().Trim(), dgv1.Rows[i].Cells[20].Value.ToString().Trim());
                        cmd.ExecuteNonQuery();
                    }

                }
            }
        }
    }
}
