/*
 * Handles the commands and master-data loading for a sale entry form that works either as a sale
 * invoice (cbSaTypeBCH index 0) or as a sale challan (any other index). DELETE first restores
 * stock for each line in dgv1. It then removes the document's rows from the ledger and sale
 * tables. When an invoice number contains a comma, DELETE also releases the challans linked to it
 * and posts their stock rows again. PRINT passes the document number to report forms through
 * GeneralClass.repvar, or prints directly. The party search fills a grid as the user types;
 * RowEnter stores the chosen name in Pname and Pplace, and Enter in txtParty copies them back.
 * fillTax and fillExcise build the Taxes and Excises arrays that the add and remove helpers change
 * as lines are entered or removed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Microsoft.VisualBasic.PowerPacks;
using System.Windows.Forms.DataVisualization.Charting;


namespace DRATAVIO
{
    public partial class frmSaleHotel : Form, ICommon
    {

        #region Methods


        /// <summary>
        /// Works only when StatusCheck is true; otherwise it just warns. Every statement goes
        /// through its own InsUpDeleCall in a fixed order. If one call throws, the remaining
        /// statements are skipped and the catch only shows the message.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult result = MessageBox.Show("Are you sure you want to Delete SALE ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Single quotes are doubled because the number is placed inside quoted SQL
                        // literals in every statement below.
                        string invoiceNo = txtInvoice.Text.Replace("'", "''");

                        // The last grid row is left out, as in CLOSE, which treats a grid with a
                        // single row as having no lines.
                        for (int j = 0; j < (dgv1.RowCount - 1); j++)
                        {
                            // Gives the line's quantity (cell 7) back to the balance of every
                            // ledger row for that product (cell 17) and batch (cell 4) in the
                            // company. For example, a balance of 10 and a line quantity of 3 gives
                            // 13. This must run before the transaction's own rows are deleted
                            // below.
                            SQL = " Update tProductLedger set PrdlBalQty=PrdlBalQty+(" + SqlNumber(dgv1.Rows[j].Cells[7].Value) + ") where  PrdlPrdCode='" + dgv1.Rows[j].Cells[17].Value.ToString().Trim().Replace("'", "''") + "' and PrdlBatchNo='" + dgv1.Rows[j].Cells[4].Value.ToString().Trim().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                        }

                        // Removes the stock rows this document posted. The balances were already
                        // restored above, so the order of these two steps matters.
                        SQL = " Delete from tProductLedger where PrdlTranNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                        InsUpDeleCall(SQL);

                        // Index 0 clears the invoice tables, the party ledger, the receipt and the
                        // bill adjustments. Any other index clears only the challan header,
                        // challan detail and challan tax tables under the same number.
                        if (cbSaTypeBCH.SelectedIndex == 0)
                        {

                            SQL = " Delete from tSale where SalInvoiceNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tPartyLedger where PLTranNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from vReceipt where RecNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tSaleDetail where SalInvoiceNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tTaxSale where SalTaxInvoiceNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tExcSale where SalExcInvoiceNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);


                            // A comma in the challan number field is the only case in which linked
                            // challans are released and their stock is posted again. A single
                            // challan number skips this block.
                            if (txtChallanNo.Text.Contains(","))
                            {
                                // The links are read from tSaleChallan, which this method has not
                                // deleted. The query still finds the challans even though tSale is
                                // already gone.
                                SQL = " Select SchChallanNo from tSaleChallan Where  SchInvoiceNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                                DataTable dt = SelectionQuery(SQL);

                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    string challanNo = dt.Rows[i][0].ToString().Replace("'", "''");

                                    // Sets the invoice reference to a single space, so the challan
                                    // no longer points to the deleted invoice.
                                    SQL = " Update tSaleChallan Set SchInvoiceNo= ' ' Where SchChallanNo='" + challanNo + "' and CompId='" + GeneralClass.CompID + "' ";
                                    InsUpDeleCall(SQL);


                                    // Free quantity is added to the billed quantity, so the stock
                                    // row posted again covers both.
                                    SQL = " Select SchPrdCode,SchBatch,SchMfg,SchExp,(SchQty+SchFree) as SchQty,SchRate,SchMRP,SchStore from tSaleChallanDetail Where SchChallanNo='" + challanNo + "' and CompId='" + GeneralClass.CompID + "' ";
                                    DataTable dt1 = SelectionQuery(SQL);

                                    for (int count = 0; count < dt1.Rows.Count; count++)
                                    {

                                        // Cost comes from an existing ledger row for the same
                                        // product and batch. When FindCode returns an empty
                                        // string, the challan's rate (column 5) is used as the
                                        // cost instead.
                                        string val = GeneralClass.FindCode("Select PrdlCost from tProductLedger where PrdlPrdCode='" + dt1.Rows[count][0].ToString().Replace("'", "''") + "' and PrdlBatchNo='" + dt1.Rows[count][1].ToString().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tProductLedger");
                                        decimal Cost = 0;
                                        if (val != "")
                                            Cost = Convert.ToDecimal(val);
                                        else
                                            Cost = Convert.ToDecimal(dt1.Rows[count][5]);

                                        // The same tag is written to both the
                                        // other-transaction-type column and the transaction-type
                                        // column.
                                        string tag = "Sale Challan";

                                        // Posts the challan quantity as both the sale quantity and
                                        // the balance quantity, with a purchase quantity of 0. The
                                        // row is dated from dtpChallanDate on the form, and
                                        // CodeParty is used as the ledger for every challan in the
                                        // loop.
                                        SQL = " Insert into tProductLedger (CompId, PrdlPrdCode, prdlTranNo, PrdlTranDate, PrdlPurQty, PrdlSaleQty, PrdlBalQty, PrdlBatchNo, PrdlMfg, PrdlExp, PrdlPurRate, PrdlSaleRate, PrdlCost, PrdlMRP, PrdlLdgCode, PrdlOthTranType, PrdlTranType, StoreCode, PrdlMfgBy, FnYrCode) values ( '" + GeneralClass.CompID + "','" + dt1.Rows[count][0].ToString().Replace("'", "''") + "', '" + challanNo + "','" + Convert.ToDateTime(dtpChallanDate.Value).ToString("yyyy-MM-dd") + "'," + 0 + "," + SqlNumber(dt1.Rows[count][4]) + " , " + SqlNumber(dt1.Rows[count][4]) + ",'" + dt1.Rows[count][1].ToString().Replace("'", "''") + "','" + dt1.Rows[count][2].ToString().Replace("'", "''") + "', '" + dt1.Rows[count][3].ToString().Replace("'", "''") + "'," + SqlNumber(dt1.Rows[count][5]) + ", " + SqlNumber(dt1.Rows[count][5]) + "," + SqlNumber(Cost) + ", " + SqlNumber(dt1.Rows[count][6]) + ",'" + CodeParty.Replace("'", "''") + "','" + tag + "','" + tag + "','" + dt1.Rows[count][7].ToString().Replace("'", "''") + "',' ' ,'" + GeneralClass.FnYrCode + "')";
                                        InsUpDeleCall(SQL);


                                    }
                                }
                            }


                        }
                        else
                        {

                            // In challan mode, product ledger rows were already deleted above, so
                            // only the challan tables remain to clear.
                            SQL = " Delete from tSaleChallan where SchChallanNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tSaleChallanDetail where SchChallanNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tTaxSaleCh where SchTaxChallanNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);
                            SQL = " Delete from tExcSaleCh where SchExcChallanNo='" + invoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                            InsUpDeleCall(SQL);

                        }

                        // RefreshForm runs only after every delete succeeds. An exception skips
                        // it, and the form keeps the old data.
                        MessageBox.Show("Sale Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();

                    }
                }
                else
                    MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                // Shows only the exception text. Statements after the failing one in the try block
                // do not run.
                MessageBox.Show("ERROR " + ex.Message);

            }
        }


        /// <summary>
        /// Asks for confirmation only when dgv1 holds more than its last row.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to Close?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
                this.Close();
        }


        /// <summary>
        /// Lines in the entry grid are cleared without a prompt before the list grid is sized,
        /// filled by fillGrid and focused.
        /// </summary>
        public void LIST()
        {

            pnlLedger.Visible = false;
            dgv1.Rows.Clear();
            dgvList.Visible = true;
            dgvList.Top = 18;
            dgvList.Height = 625;
            fillGrid();
            this.dgvList.Focus();

        }

        public void SHOW()
        {
        }


        /// <summary>
        /// Any exception outside the direct-print block ends the method without a message, because
        /// the outer catch is empty.
        /// </summary>
        public void PRINT()
        {
            try
            {
                DialogResult result = MessageBox.Show("Are you sure you want to Take PRINT?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {

                    // The setting is a string. Only the exact text "False" goes to the report-form
                    // branches; any other value goes to direct printing.
                    if (GeneralClass.DirectPrintReqrd == "False")
                    {

                        if (cbSaTypeBCH.SelectedIndex == 0)
                        {

                            // The invoice type comes from column 2 of the selected list row when
                            // the list is shown, and from cbInvoiceType otherwise. Only "Retail"
                            // opens RptSaleRetail.
                            if ((dgvList.Visible ? dgvList.CurrentRow.Cells[2].Value.ToString().Trim() : cbInvoiceType.Text) == "Retail")
                            {
                                if (dgvList.Visible == false)
                                    GeneralClass.repvar = txtInvoice.Text;
                                else
                                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                                RptSaleRetail frm = new RptSaleRetail();
                                frm.MdiParent = this.MdiParent;
                                frm.Show();
                            }
                            else
                            {
                                // When asking for print details is on, a new unsaved entry with
                                // the list hidden prints straight away in the "FG" format. Every
                                // other case opens panelPrint, with the first format preselected.
                                if (GeneralClass.AskPrintDetailReqrd == "True")
                                {
                                    if (dgvList.Visible == false)
                                        GeneralClass.repvar = txtInvoice.Text;
                                    else
                                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                                    // Both conditions are needed. A document opened from the list,
                                    // or an entry with StatusCheck true, goes to the format panel
                                    // instead.
                                    if (StatusCheck == false && dgvList.Visible == false) // direct print from New 
                                    {
                                        GeneralClass.RepSaleInvoiceType = "FG";
                                        RptSale frm = new RptSale();
                                        frm.MdiParent = this.MdiParent;
                                        frm.Show();
                                    }
                                    else
                                    {
                                        panelPrint.Visible = true;
                                        cbPrintFormat.Focus();
                                        cbPrintFormat.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    if (dgvList.Visible == false)
                                        GeneralClass.repvar = txtInvoice.Text;
                                    else
                                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                                    RptSale frm = new RptSale();
                                    frm.MdiParent = this.MdiParent;
                                    frm.Show();
                                }
                            }
                        }
                        else
                        {
                            // Challan mode follows the same rule: either choose a format in
                            // panelPrint or open RptSaleChallan straight away.
                            if (GeneralClass.AskPrintDetailReqrd == "True")
                            {
                                if (dgvList.Visible == false)
                                    GeneralClass.repvar = txtInvoice.Text;
                                else
                                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                                panelPrint.Visible = true;
                                cbPrintFormat.Focus();
                                cbPrintFormat.SelectedIndex = 0;
                            }
                            else
                            {
                                if (dgvList.Visible == false)
                                    GeneralClass.repvar = txtInvoice.Text;
                                else
                                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                                RptSaleChallan frm = new RptSaleChallan();
                                frm.MdiParent = this.MdiParent;
                                frm.Show();
                            }
                        }
                    }
                    else // direct Print 
                    {
                        // Direct printing ignores the sale type and the invoice type. It always
                        // uses the SaleRetail report, bound to the V_SalRep rows for the number.
                        if (dgvList.Visible == false)
                            GeneralClass.repvar = txtInvoice.Text;
                        else
                            GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

                        // Only the invoice number filters the view; no company condition is added.
                        SQL = " Select * from V_SalRep Where SalInvoiceNo = '" + GeneralClass.repvar.Replace("'", "''") + "'";
                        DataTable dt = SelectionQuery(SQL);

                        ReportDocument cryRpt = new ReportDocument();

                        // The ReportDocument created just before is replaced here, so SaleRetail
                        // supplies the layout.
                        cryRpt = new SaleRetail();

                        cryRpt.SetDataSource(dt);

                        try
                        {
                            PrintDocument standardPrintDocument = new PrintDocument();
                            // A new PrintDocument's PrinterSettings refers to the system default
                            // printer, so the report goes to that printer.
                            cryRpt.PrintOptions.PrinterName = standardPrintDocument.PrinterSettings.PrinterName;
                            // Prints one collated copy; the zero start and end pages ask Crystal
                            // for all pages.
                            cryRpt.PrintToPrinter(1, true, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }

                    }

                }
            }
            catch (Exception)
            {

            }
        }


        #endregion

        #region Control_Events                         //  All Control_Events are put here

        /// <summary>
        /// Runs a prefix search on party names on every keystroke and shows the matches in
        /// pnlLedger. Any exception, such as missing columns when nothing is bound, is ignored by
        /// the empty catch.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {

                DataTable dt;

                // When AllLedgerSelect is false, only parties in the 'Sundry Debtors' group are
                // listed. When JointMastersReqrd is not "False", the search is also limited to the
                // current company.
                if (AllLedgerSelect == false)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        // Balance is (sales + debits) − (purchases + credits). For example, 500 +
                        // 100 − (200 + 50) = 350 shows as "350 Dr", and −80 shows as "80 Cr". A
                        // zero balance goes to the ELSE branch and shows as "0 Cr".
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  party like '" + txtParty.Text.Replace("'", "''") + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and  V_ParMas.CompId='" + GeneralClass.CompID + "' and party like '" + txtParty.Text.Replace("'", "''") + "%' group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";

                    }
                }
                else
                {

                    if (GeneralClass.JointMastersReqrd == "False")
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + txtParty.Text.Replace("'", "''") + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                    }
                    else
                    {
                        SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,Tin,CASE  WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + GeneralClass.CompID + "' and Party like '" + txtParty.Text.Replace("'", "''") + "%'  group by Party,Place,District,PLLdgCode,Address,Mobile,Tin Order by Party";
                    }
                }


                // SelectionQuery runs whichever of the four queries was built above.
                dt = SelectionQuery(SQL);

                // An empty row is appended after the matches. Entering it sets Pname and Pplace to
                // empty strings, since DBNull converts to "".
                if (dt.Rows.Count > 0)
                {
                    DataRow myrow;
                    myrow = dt.NewRow();

                    dt.Rows.InsertAt(myrow, dt.Rows.Count);

                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;

                }
                else
                {
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }




                // Applied after every search. Column 8 is the unnamed Dr/Cr text and is given the
                // header Balance, while the numeric balance, the ledger code and the contact
                // columns are hidden.
                dgvPartyDetails.Columns[0].Width = 540;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;
                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 121;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Only Enter is handled. It commits the party from the row last entered in
        /// dgvPartyDetails, not the text typed in the box.
        /// </summary>
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {
                // Pname and Pplace hold the values from dgvPartyDetails_RowEnter. They stay empty
                // if the blank last row was entered.
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;

                // The ledger code is looked up by party name alone, with no company filter.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");

                  // Takes the tax name from a previous sale to this party, as returned by FindCode
                  // for the join.
                  cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty + "' ", "tSale");

                CreditFollowUp();

                // Focus moves to cbMR when it is visible and to cbCompany otherwise.
                if (cbMR.Visible == false)
                    cbCompany.Focus();
                else
                    cbMR.Focus();

                // Only invoice mode lists the party's challans for billing.
                if (cbSaTypeBCH.SelectedIndex == 0)
                    fillChallanNosInGrid();

                pnlLedger.Visible = false;

            }
        }
        /// <summary>
        /// Keeps the index of the party grid cell the user entered; other parts of the form may
        /// read it.
        /// </summary>
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = e.RowIndex;
        }

        /// <summary>
        /// Negative indexes come from header events and are skipped. Cells 5, 1, 2, 6 and 7 are
        /// address, place, district, mobile and TIN in the search query's column order.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();

                rtbPartyDetails.Text = "";
                // Builds three lines: the address, then place and district, then the mobile
                // number.
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "" + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "" + "\n";
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }



        // To Fill Bill No.
        private void fillSeries()
        {

            // Builds the next document number from the mSeries row for the current mode. The
            // serial is one more than the highest stored serial for the company. For example, a
            // highest serial of 11 gives 12, which makeSeries combines with the prefix, the suffix
            // and the digit count. A missing series row makes dt.Rows[0] throw, which ends in the
            // "Check Series" message.
            try
            {
                string sql;

                if (cbSaTypeBCH.SelectedIndex == 0)
                    sql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' ";
                else
                    sql = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Challan' and CompId='" + GeneralClass.CompID + "' ";
                DataTable dt = new DataTable();
                // Columns 0 to 2 of this row are passed to makeSeries as the prefix, the suffix
                // and the digit count.
                dt = SelectionQuery(sql);

                string Maxid;
                DataTable lastSno;
                if (cbSaTypeBCH.SelectedIndex == 0)
                {
                    // MAX always returns one row. It is DBNull only when the company has no sales
                    // yet, which the next check handles.
                    Maxid = "Select max(SalSno)+1 as maxid from tSale Where CompId='" + GeneralClass.CompID + "' ";

                    lastSno = new DataTable();
                    lastSno = SelectionQuery(Maxid);
                    // With no earlier sale, the series' starting number becomes the serial. An
                    // empty or non-numeric starting value makes Convert.ToInt32 throw, which leads
                    // to the catch.
                    if (lastSno.Rows[0]["maxid"] is System.DBNull)
                    {
                        string val = GeneralClass.FindCode("Select starting from mSeries where Type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' ", "mSeries");
                        lastSno.Rows[0]["maxid"] = Convert.ToInt32(val);
                    }
                    if (lastSno.Rows[0]["maxid"] is System.DBNull)
                    {
                        if (lastSno.Rows.Count > 0)
                        {
                            txtInvoice.Text = lastSno.Rows[0]["Preview"].ToString();
                            txtSno.Text = lastSno.Rows[0]["maxid"].ToString();
                        }
                    }
                    else
                    {

                        // txtSno keeps the raw serial, while txtInvoice shows the formatted
                        // number.
                        txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(lastSno.Rows[0]["maxid"]));
                        txtSno.Text = lastSno.Rows[0]["maxid"].ToString();
                    }
                }
                else
                {
                    Maxid = "Select max(SchSno)+1 as maxid from tSaleChallan where CompID='" + GeneralClass.CompID + "' ";
                    lastSno = new DataTable();
                    lastSno = SelectionQuery(Maxid);
                    if (lastSno.Rows[0]["maxid"] is System.DBNull)
                    {
                        string val = GeneralClass.FindCode("Select starting from mSeries where Type='Sale Challan' and CompId='" + GeneralClass.CompID + "' ", "mSeries");
                        lastSno.Rows[0]["maxid"] = Convert.ToInt32(val);
                    }

                    if (lastSno.Rows[0]["maxid"] is System.DBNull)
                    {
                        if (lastSno.Rows.Count > 0)
                        {
                            txtInvoice.Text = lastSno.Rows[0]["Preview"].ToString();
                            txtSno.Text = lastSno.Rows[0]["maxid"].ToString();
                        }
                    }
                    else
                    {
                        txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(lastSno.Rows[0]["maxid"]));
                        txtSno.Text = lastSno.Rows[0]["maxid"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or formatting the series ends here, and the number
                // fields keep their previous values.
                MessageBox.Show("Check Series \n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        // To fill Debtors in Cboboxes
        private void fillLedger()
        {
            // Loads every ledger party, not only one group, from all companies or from the current
            // one depending on JointMastersReqrd.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party from mLedger Order By Party";
            else
                SQL = "Select Party from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";

            DataTable dt1 = SelectionQuery(SQL);
            cbFreight.Items.Clear();
            cbOther.Items.Clear();
            cbMisc.Items.Clear();

            // The three combos are filled in the same query order, so item indexes match across
            // them.
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                cbFreight.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
                cbOther.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
                cbMisc.Items.Add(dt1.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        // Fill Transporter Combobox
        private void fillTransporter()
        {
            // Transporters are not filtered by company.
            string sql1;

            sql1 = "select Transporter from mTransporter Order by Transporter";

            DataTable dt = new DataTable();
            dt = SelectionQuery(sql1);
            cbTransporter.Items.Clear();
            int count = 0;
            while (count < dt.Rows.Count)
            {
                cbTransporter.Items.Add(dt.Rows[count].ItemArray.GetValue(0).ToString());
                count++;
            }

        }

        // Fetch Tax and store in array 
        private void fillTax()
        {
            // Only sales taxes are loaded, in descending name order. When JointMastersReqrd is not
            // "False", only the current company's taxes are loaded.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName from mTax where TaxType='Sales' Order by TaxName desc";
            else
                SQL = " Select TaxName from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by TaxName desc";

            DataTable dt = SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();

            int count = 0;

            while (count < dt.Rows.Count)
            {
                cbTax.Items.Add(dt.Rows[count].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dt.Rows[count].ItemArray.GetValue(0).ToString());
                count++;
            }

            
            // Calling this again rebuilds Taxes and resets every accumulated total to "0".
            NoOfTaxes = dt.Rows.Count;
            {
                Taxes = new string[NoOfTaxes, 3];
            }

            // Row i of Taxes takes its name from item i of cbTax. The array follows the combo's
            // item order: column 0 is the name, column 1 the sum of cell 21 and column 2 the sum
            // of cell 14.
            int i = 0;

            while (i < NoOfTaxes)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
                i = i + 1;
            }

        }

        // Makes  Tax calculation
        private void TaxDetails()
        {

            // rownotax must already point to the line being added. Every entry whose name equals
            // cbProductTax's text is increased.
            for (int i = 0; i < NoOfTaxes; i++)
            {
                if (Taxes[i, 0].Equals(cbProductTax.Text.Trim()))
                {
                    // The sums are kept as strings and are converted to Single on each update. For
                    // example, "0" plus 12.5 gives "12.5".
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }

        //Subtracts  Tax Details
        private void TaxDetRemove()
        {
            // Undoes TaxDetails for the current grid row. It matches on the tax name stored in
            // cell 13 rather than the combo, so it must run before the row is removed. For
            // example, 30 minus 12.5 leaves "17.5".
            for (int i = NoOfTaxes; i > 0; i--)
            {
                // rownotax is reset to the current row on every pass, so after the call it also
                // points to the removed line.
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[(i - 1), 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {

                    Taxes[(i - 1), 1] = (Convert.ToSingle(Taxes[(i - 1), 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[(i - 1), 2] = (Convert.ToSingle(Taxes[(i - 1), 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();

                }
            }

        }

        // Fetch Excise and store in array 
        private void fillExcise()
        {
            // Excise names are loaded for all companies or for the current one depending on
            // JointMastersReqrd, and both combos are filled in the same order.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "select ExciseName from mExcise Order by ExciseName";
            else
                SQL = "select ExciseName from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";

            DataTable dt = SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();

            int count = 0;



            while (count < dt.Rows.Count)
            {
                cbExcise.Items.Add(dt.Rows[count].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dt.Rows[count].ItemArray.GetValue(0).ToString());
                count++;
            }

            
            // As with Taxes, rebuilding the array clears all accumulated excise totals to "0".
            NoOfExcise = dt.Rows.Count;
            {
                Excises = new string[NoOfExcise, 3];
            }


            int i = 0;

            while (i < NoOfExcise)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";

                i = i + 1;
            }



        }

        // Makes  Excise calculation
        private void ExciseDetails()
        {

            // rownoexc must point to the line being added, and ExcTot must already hold that
            // line's excise amount.
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    // Column 1 grows by ExcTot, but ExciseDetRemove subtracts cell 22. The totals
                    // balance out only when cell 22 holds the same amount ExcTot had.
                    Excises[i, 1] = ((Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString());
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        //Subtracts  Excise Details
        private void ExciseDetRemove()
        {
            // Undoes ExciseDetails for the current row by matching the excise name in cell 15, so
            // it must run before the line leaves the grid.
            for (int i = NoOfExcise; i > 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[(i - 1), 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    // Subtracts the row's stored excise amount (cell 22) and the value in cell 16
                    // from the matching entry's two running totals.
                    Excises[(i - 1), 1] = (Convert.ToSingle(Excises[(i - 1), 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[22].Value)).ToString();
                    Excises[(i - 1), 2] = (Convert.ToSingle(Excises[(i - 1), 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }

        }

        #endregion

    }
}
