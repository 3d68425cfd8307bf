/*
 * Deletes, lists, prints and reopens saved transport sale invoices for the sale bill form. DELETE
 * requires StatusCheck to be true, and only BillOpen sets it, after it has loaded an invoice
 * through fillSale and one of the grid fillers. DELETE then clears the invoice from its tables
 * inside one OleDb transaction on GeneralClass.con and frees the linked LR and booking rows. LIST
 * binds a list of invoices for the current company, year and billing mode to dgvList. PRINT takes
 * its invoice number from dgvList when that list is visible, otherwise from txtInvoice, sets
 * GeneralClass report values, and raises the stored print count. All methods build their SQL in
 * the shared SQL field and pass filter text through SqlSafe.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so A'B
        /// becomes A''B; a null value becomes an empty string instead of throwing.
        /// </summary>
        private static string SqlSafe(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes the invoice in txtInvoice after a Yes/No prompt and a permission check. Any
        /// exception is shown in a message box and rolls back a pending transaction.
        /// </summary>
        public void DELETE()
        {
            try
            {
                DialogResult MsgRes;
                MsgRes = MessageBox.Show("Are you sure to Delete this Invoice ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (MsgRes == DialogResult.Yes)
                {
                    //Authorisation //
                    if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                    {
                        // Users other than ADMIN, with case and surrounding spaces ignored, need
                        // exactly one permission row for this form's Name. Single() throws if
                        // there is none or more than one, and the catch block shows that error.
                        DataRow r = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(row => row["FormName"].ToString() == this.Name).Single();
                        if (Convert.ToBoolean(r["OpDelete"]) != true)
                            throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    //End Authorisation //

                    ValidationsInDelete();
                    // The booking numbers are read before the transaction starts, because the
                    // update further down blanks InvoiceNo in tptLRdetail, after which this query
                    // would find nothing.
                    SQL=" Select BookingNo from tptLRdetail Where InvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='"+GeneralClass.CompID+"' ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    // StatusCheck is true only after BillOpen has loaded a saved invoice;
                    // otherwise the form is entering a new bill and nothing is deleted.
                    if (StatusCheck == true)
                    {
                        // The field is cleared first so a failure in BeginTransaction leaves no
                        // transaction object for the catch block to roll back.
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand oleCmd = new OleDbCommand();
                        oleCmd.Connection = GeneralClass.con;
                        // OleDb rejects a command without this Transaction while the connection
                        // has a pending local transaction, so every statement below shares this
                        // one command.
                        oleCmd.Transaction = OlTrSave;
                        // The tax row, sale header, party ledger entries and both detail tables
                        // are deleted in turn by invoice number, company and financial year; all
                        // of it commits or rolls back together.
                        SQL = " Delete from tTaxSale Where SalTaxInvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                        SQL = " Delete from tptSale Where SalbInvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                        SQL = " Delete from tPartyLedger Where PlTranNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                        SQL = " Delete from tptSaleBdetail Where SalbInvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                        SQL = " Delete from tptSaleBdetailM Where SalbInvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();

                        // Instead of being deleted, LR rows that pointed at this invoice are set
                        // back to Available=1 with an empty InvoiceNo, so they can be billed
                        // again.
                        SQL = " Update tptLRdetail Set Available=" + 1 + ", InvoiceNo='' Where InvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                        SQL = " Update tptLrDetailVehBookSelf Set Available=" + 1 + ", InvoiceNo='' Where InvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();
                    
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        oleCmd.CommandText = SQL;
                        oleCmd.ExecuteNonQuery();

                        // Only Logistics companies without manual billing mark their dockets as
                        // invoiced, so only they get DocInvoice reset to 0 here.
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            if (GeneralClass.TptManualBillingReqrd == "False")
                            {
                                // The loop stops before the grid's last row, the blank entry line
                                // when the grid allows new rows; with three bill rows plus that
                                // line, i runs 0 to 2.
                                for (int i = 0; i < dgv1.RowCount - 1; i++)
                                {
                                    // DcBookingNo is filled by fillModifiedGrid; an empty cell
                                    // makes ToString throw, which sends control to the catch block
                                    // and rolls back every delete above.
                                    SQL = " Update tptBookingDocket Set DocInvoice=0 Where DocBookingNo='" + SqlSafe(dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString()) + "'  and  DocParty='" + SqlSafe(CodeParty) + "' and CompId='" + GeneralClass.CompID + "' ";
                                    oleCmd.CommandText = SQL;
                                    oleCmd.ExecuteNonQuery();
                                }
                            }
                        }
                        // Everything from here on runs outside the transaction.
                        OlTrSave.Commit();
 
                        // Each booking number read before the deletes is freed by BookingNo alone,
                        // with no financial-year filter; two bookings, say B1 and B2, give two
                        // separate updates.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            SQL = " Update tptLRdetail Set Available=" + 1 + ", InvoiceNo='' Where BookingNo='" + SqlSafe(dt.Rows[i]["BookingNo"].ToString()) + "'  and CompId='" + GeneralClass.CompID + "' ";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                     
                        MessageBox.Show(" Invoice Successfully Deleted ", "Delete", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // RefreshForm runs only after success, so a failed delete leaves the
                        // invoice on screen.
                        RefreshForm();
                    }
                    else
                        MessageBox.Show("Running in Save mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // After Commit or Rollback the transaction's Connection is null, so an error in
                // the post-commit loop does not try to roll back again.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Closes the form when the shared Close toolbar action calls it.
        /// </summary>
        public void CLOSE()
        {
            Close();
        }

        /// <summary>
        /// Shows saved invoices in dgvList over the entry area and clears dgv1 first.
        /// </summary>
        public void LIST()
        {
            dgv1.Rows.Clear();
            DataTable dt;
            // GeneralClass.MultiSeries is compared as the text "False"; any other value adds the
            // series chosen in cbBillSeries as a filter.
            if (GeneralClass.MultiSeries == "False")
                SQL = " Select SalbInvoiceNo, SalbInvoiceDate, Party, Address, SalbGrandTotal, Convert(varchar(3),SalbModifyNo) as Modified,  Convert(varchar(3),SalbPrintNo) as Prints from tptSale Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode  Where tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalbMode='" + BillingMode + "'  Order by SalbInvoiceNo Desc ";
            else
                SQL = " Select SalbInvoiceNo, SalbInvoiceDate, Party, Address, SalbGrandTotal, Convert(varchar(3),SalbModifyNo) as Modified,  Convert(varchar(3),SalbPrintNo) as Prints from tptSale Join mLedger on tptSale.SalbLdgCode=mLedger.LdgCode  Where tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' and SalbMode='" + BillingMode + "'  and SalSeries='" + SqlSafe(cbBillSeries.Text) + "' Order by SalbInvoiceNo Desc ";
            // dgvList.DataSource is bound straight to this result, so grid row i matches dt row i
            // and the loop below can edit cells by index.
            dt = SelectionQuery(SQL);
            dgvList.DataSource = dt;
            int i = 0;
            // Cell 1 is overwritten with a dd/MM/yyyy string; for example 2024-03-05 is shown as
            // 05/03/2024.
            foreach (DataRow datrw in dt.AsEnumerable())
            {
                dgvList.Rows[i].Cells[1].Value = Convert.ToDateTime(datrw[1]).ToString("dd/MM/yyyy");
                // Modified and Prints come back as varchar(3) from the query, so these cells can
                // hold text; a count of 0 is shown as X and a count of 2 stays 2.
                if (Convert.ToInt32(dgvList.Rows[i].Cells[5].Value) == 0) dgvList.Rows[i].Cells[5].Value = "X";
                if (Convert.ToInt32(dgvList.Rows[i].Cells[6].Value) == 0) dgvList.Rows[i].Cells[6].Value = "X";
                i++;
            }
            dgvList.Columns[0].Width = 135;
            // The frozen invoice number column stays in view while the wide Party and Address
            // columns scroll sideways.
            dgvList.Columns[0].Frozen = true;
            dgvList.Columns[1].Width = 90;
            dgvList.Columns[2].Width = 400;
            dgvList.Columns[3].Width = 280;
            dgvList.Columns[4].Width = 140;
            dgvList.Columns[0].HeaderText = "Invoice No";
            dgvList.Columns[1].HeaderText = "Invoice Date";
            dgvList.Columns[2].HeaderText = "Party";
            dgvList.Columns[3].HeaderText = "Address";
            dgvList.Columns[4].HeaderText = "Grand Total";
            dgvList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[5].Width = 65;
            dgvList.Columns[6].Width = 65;
            dgvList.Visible = true;
            dgvList.Top = 0;
            dgvList.Height = 560;
            dgvList.Width = 1085;
            dgvList.Focus();
            // The ledger lookup panel is hidden so that it does not sit over the list.
            pnlLedger.Visible = false;
        }

        /// <summary>
        /// Left empty, so the SHOW action does nothing on this form.
        /// </summary>
        public void SHOW()
        {

        }

        /// <summary>
        /// Prints one invoice after a confirmation prompt; any exception, including a null
        /// CurrentRow, is shown in a message box.
        /// </summary>
        public void PRINT()
        {
            try
            {
                DialogResult MsgRes;
                MsgRes = MessageBox.Show("Are you sure to Take PRINT ? ", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (MsgRes == DialogResult.Yes)
                {
                    // When the list is hidden the invoice comes from txtInvoice, otherwise from
                    // the first cell of the selected list row.
                    if (dgvList.Visible == false)
                        GeneralClass.repvar = txtInvoice.Text;
                    else
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

                    // With one invoice covering several booking kinds, detail rows are gathered
                    // from three sources: General rows through tptBookingDocket, VehBookSelf rows
                    // through tptVehBookingSelf, and Purchase rows through tptPurchaseDetail.
                    if (GeneralClass.TptSingleInvoiceForBothBookingReqrd == true)
                    {
                        // Each query gives its columns the same aliases (GrNO, FromStn, ToStn2,
                        // Advance, ContainerNo, SealNo, ImpExpType), so Merge lines the three
                        // tables up column for column.
                        SQL = " SELECT SrNo, SalbInvoiceNo, SalbLRNo as GrNO, mDistrict.District as FromStn, DstToStn2.District as ToStn2, DocAdvParty as Advance,  DocContainerNo as ContainerNo, DocSealNo as SealNo, DocImpExpType as ImpExpType FROM tptsaleBdetail  JOIN tptBookingDocket ON tptBookingDocket.DocLrNo = tptSaleBdetail.SalbLRNo and SalbEntType='General'  Join mDistrict on tptBookingDocket.DocFromStn=mDistrict.DstCode Left Join mDistrict  as DstToStn2 on tptBookingDocket.DocToStn2=DstToStn2.DstCode  Where SalbInvoiceNo='" + SqlSafe(GeneralClass.repvar) + "' and tptsaleBdetail.CompId='" + GeneralClass.CompID + "' and tptsaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        DataTable dt1 = GeneralClass.SelectionQuery(SQL);

                        SQL = " SELECT SrNo, tptsaleBdetail.SalbInvoiceNo, SalbLRNo as GrNO, mDistrict.District as FromStn, DstToStn2.District as ToStn2,  (VehAdvance+VehAdvanceCashOnly) as Advance,  VehContainerNo as ContainerNo,  VehSealNo as SealNo, VehImpExpType as ImpExpType FROM tptsaleBdetail Join tptSale on tptSaleBdetail.SalbInvoiceNo=tptSale.SalbInvoiceNo  JOIN tptVehBookingSelf ON tptVehBookingSelf.VehGrNo = tptSaleBdetail.SalbLRNo and tptVehBookingSelf.VehParty=tptSale.SalbLdgCode and SalbEntType='VehBookSelf'  Join mDistrict on tptVehBookingSelf.vehFromStn=mDistrict.DstCode Left Join mDistrict  as DstToStn2 on tptVehBookingSelf.VehToStn2=DstToStn2.DstCode  Where tptsaleBdetail.SalbInvoiceNo='" + SqlSafe(GeneralClass.repvar) + "' and tptsaleBdetail.CompId='" + GeneralClass.CompID + "' and tptsaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        DataTable dt2 = GeneralClass.SelectionQuery(SQL);

                        SQL = " SELECT tptsaleBdetail.SrNo as SrNo, tptsaleBdetail.SalbInvoiceNo, SalbLRNo as GrNO, mDistrict.District as FromStn, DstToStn2.District as ToStn2,  ThrAdvance as Advance,  ThrContainerNo as ContainerNo, ThrSealNo as SealNo, ThrImpExpType as ImpExpType FROM tptsaleBdetail  Join tptSale on tptSaleBdetail.SalbInvoiceNo=tptSale.SalbInvoiceNo JOIN tptPurchaseDetail ON tptPurchaseDetail.ThrGrNo = tptSaleBdetail.SalbLRNo  and tptPurchaseDetail.ThrParty=tptSale.SalbLdgCode and SalbEntType='Purchase' Join mDistrict on tptPurchaseDetail.ThrFromStn=mDistrict.DstCode  Left Join mDistrict  as DstToStn2 on tptPurchaseDetail.ThrToStn2=DstToStn2.DstCode   Where tptsaleBdetail.SalbInvoiceNo='" + SqlSafe(GeneralClass.repvar) + "' and tptsaleBdetail.CompId='" + GeneralClass.CompID + "' and tptsaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        DataTable dt3 = GeneralClass.SelectionQuery(SQL);

                        // Merge adds the rows of dt2 and dt3 after those of dt1; sorting the view
                        // by SrNo and calling ToTable then gives a new table in serial order, so
                        // SrNo 1 from dt2 comes before SrNo 2 from dt1.
                        dt1.Merge(dt2);
                        dt1.Merge(dt3);
                        dt1.DefaultView.Sort = "SrNo";
                        dt1 = dt1.DefaultView.ToTable();

                        // tptsaleBdetail2 is emptied without any filter, so it holds only this
                        // invoice's rows once the loop below has run.
                        SQL = " Delete from tptsaleBdetail2 ";
                        GeneralClass.InsUpDeleCall(SQL);
                        for (int k = 0; k < dt1.Rows.Count; k++)
                        {
                            // The values are positional: company, year, invoice, GR number, from
                            // station, to station, advance, container, seal and import/export
                            // type. SrNo is not stored, so row order comes only from the order of
                            // the inserts.
                            SQL = " Insert Into tptsaleBdetail2 Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" +
                                    SqlSafe(dt1.Rows[k]["SalbInvoiceNo"].ToString()) + "',  '" + SqlSafe(dt1.Rows[k]["GrNO"].ToString()) + "', '" + SqlSafe(dt1.Rows[k]["FromStn"].ToString()) + "', '" +
                                    SqlSafe(dt1.Rows[k]["ToStn2"].ToString()) + "',  '" + SqlSafe(dt1.Rows[k]["Advance"].ToString()) + "', '" + SqlSafe(dt1.Rows[k]["ContainerNo"].ToString()) + "', '" +
                                    SqlSafe(dt1.Rows[k]["SealNo"].ToString()) + "',  '" + SqlSafe(dt1.Rows[k]["ImpExpType"].ToString()) + "' )";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                    }


                // The setting is compared as the text "False". In that case the report opens at
                // once, with no format choice.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepVoucName = "TptSale";
                    // VAT companies get type TPT; otherwise General billing gets TPTGST and every
                    // other billing mode gets TPTGSTVeh. These values are set before RptTransport
                    // is created.
                    if (GeneralClass.TaxPattern == "VAT")
                        GeneralClass.RepSaleInvoiceType = "TPT";
                    else
                    {
                        if (BillingMode == "General")
                            GeneralClass.RepSaleInvoiceType = "TPTGST";
                        else
                            GeneralClass.RepSaleInvoiceType = "TPTGSTVeh";
                    }
                    RptTransport objRpt = new RptTransport();
                    // The report opens as a child of the same MDI parent as this form.
                    objRpt.MdiParent = this.MdiParent;
                    objRpt.Show();
                }
                else
                {
                    if (dgvList.Visible == false)
                        GeneralClass.repvar = txtInvoice.Text;
                    else
                        GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

                    // An invoice being entered (StatusCheck false) with no list on screen prints
                    // straight away; a reopened invoice or a list selection shows the format panel
                    // instead.
                    if (StatusCheck == false && dgvList.Visible == false)
                    {
                        if (GeneralClass.TaxPattern == "VAT")
                        GeneralClass.RepSaleInvoiceType = "TPT";
                        else
                        {
                            if (BillingMode == "General")
                                GeneralClass.RepSaleInvoiceType = "TPTGST";
                            else
                                GeneralClass.RepSaleInvoiceType = "TPTGSTVeh";
                        }
                        RptTransport objRpt = new RptTransport();
                        objRpt.MdiParent = this.MdiParent;
                        objRpt.Show();
                    }
                    else
                    {                      
                        panelPrint.Visible = true;
                        cbPrintFormat.Focus();
                        // Setting SelectedIndex to 0 needs at least one format in the combo box;
                        // with none it throws, and the catch block shows the error.
                        cbPrintFormat.SelectedIndex = 0;
                    }
                }

                // The stored print count rises once for each confirmed PRINT, in both the direct
                // path and the panel path, on the same invoice chosen above.
                if (dgvList.Visible == false)
                {
                    SQL = " Update tptSale set SalbPrintNo=SalbPrintNo+1 Where SalbInvoiceNo='" + SqlSafe(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tptSale set SalbPrintNo=SalbPrintNo+1 Where SalbInvoiceNo='" + SqlSafe(dgvList.CurrentRow.Cells[0].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads saved invoice BlNo into the form for viewing, change or deletion.
        /// </summary>
        public void BillOpen(string BlNo)
        {
            // AllLedgerSelect is set before fillSale runs.
            AllLedgerSelect = true;
            fillSale(BlNo);
            lblOldTotal.Visible = true;
            txtOldTotal.Visible = true;
            // The grand total as loaded is copied into txtOldTotal, so the value from before
            // editing stays on screen next to any new total.
            txtOldTotal.Text = txtGrandTotal.Text;

            // Manual billing uses fillModifiedGridManual; otherwise the single-invoice-for-both
            // setting picks fillModifiedGridBothEntry over fillModifiedGrid.
            if (GeneralClass.TptManualBillingReqrd == "False")
            {
                if (GeneralClass.TptSingleInvoiceForBothBookingReqrd == false)
                    fillModifiedGrid(BlNo);
                else
                    fillModifiedGridBothEntry(BlNo);
            }
            else
                fillModifiedGridManual(BlNo);
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            dgvProductDetails.Visible = false;
            // Setting StatusCheck marks the form as showing a saved invoice; DELETE refuses to run
            // without it.
            StatusCheck = true;
        }
      /// <summary>
      /// Fills dgv1 with the detail rows of invoice BlNo; any error stops the fill and is shown as
      /// a warning.
      /// </summary>
      public void  fillModifiedGrid(string BlNo)
      {
        try
            {           
            // General billing reads dates and advances from tptBookingRegister, or from
            // tptBookingDocket for Logistics companies; every other billing mode uses
            // tptVehBookingSelf. Only the non-Logistics General query has no Order By SrNo.
            if (BillingMode == "General")
            {
                if(GeneralClass.CompSubType != "Logistics")
                     SQL=" Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, "+
                       " SalbStnCode, tptBookingRegister.BillingOn, DeliveryDate, ReachDate, UnloadingDate, SalbDetentionDays, SalbRemarks, SalbLrCharges, "+
                       " SalbDoorDeliveryCharges, SalbOther1, SalbOther2, AdvanceRecv as Advance, SalbEntType, SalbBookingNo as BookingNo from tptSaleBdetail Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode "+
                       " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode join tptBookingRegister "+
                       " on tptSaleBdetail.SalbLRNo=tptBookingRegister.LRNo and tptSaleBdetail.CompId=tptBookingRegister.CompId "+
                       " Where SalbInvoiceNo='" + SqlSafe(BlNo) + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and "+
                       " tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                else
                    SQL=" Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, "+
                        " SalbStnCode, BillingOn, DocDeleveryDate, DocArrivalDate, DocUnloadingDate, SalbDetentionDays, SalbRemarks, SalbLrCharges, "+
                        " SalbDoorDeliveryCharges, SalbOther1, SalbOther2, DocAdvParty as Advance, SalbEntType, SalbBookingNo as BookingNo from tptSaleBdetail Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode "+
                        " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode Join tptBookingDocket on tptSaleBdetail.SalbBookingNo=tptBookingDocket.DocBookingNo "+
                        " Where SalbInvoiceNo='" + SqlSafe(BlNo) + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "'  Order By SrNo ";
            }
            else
            {
                // The three SELECT lists keep the same column order even where names differ, such
                // as DeliveryDate and VehExpectDelivery, because the loop reads the first 21
                // columns by position.
                SQL=" Select SalbLRDate, SalbLRNo, PrintAs, mDistrict.District, SalbCase, SalbWeight, Rate, SalbLabour, Extra, SalbDetention, SalbFreight, SalbVehCode, "+
                       " SalbStnCode, BillingOn, VehExpectDelivery, VehArrivalDate, VehUnLoadingDate, SalbDetentionDays, SalbRemarks, SalbLrCharges, "+
                       " SalbDoorDeliveryCharges, SalbOther1, SalbOther2, (VehAdvance+VehAdvanceCashOnly) as Advance, SalbEntType, SalbBookingNo as BookingNo from tptSaleBdetail Join V_ParMas on tptSaleBdetail.SalbVehCode=V_ParMas.LdgCode "+
                       " Join mDistrict on tptSaleBdetail.SalbStnCode=mDistrict.DstCode Join tptVehBookingSelf on tptSaleBdetail.SalbLRNo=tptVehBookingSelf.VehGrNo "+
                       " Where SalbInvoiceNo='" + SqlSafe(BlNo) + "' and tptSaleBdetail.CompId='" + GeneralClass.CompID + "' and tptSaleBdetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SrNo ";
            }
            DataTable dt = SelectionQuery(SQL);
            // rowcount records how many detail rows came from the database.
            rowcount = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Values go to Rows[i], so the grid must hold no bill rows when this starts, or
                // the values land in rows that were already there.
                dgv1.Rows.Add();
                // The serial number is renumbered from 1 rather than read from SrNo.
                dgv1.Rows[i].Cells[0].Value= (i + 1).ToString();
                dgv1.Rows[i].Cells[1].Value = Convert.ToDateTime(dt.Rows[i][0]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][1];
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][2];
                dgv1.Rows[i].Cells[4].Value = dt.Rows[i][3];
                dgv1.Rows[i].Cells[5].Value = dt.Rows[i][4];
                // Weight is rounded to the number of places in DecimalInWeightTptReqrd; 12.3456
                // with 2 places gives 12.35.
                dgv1.Rows[i].Cells[6].Value = Math.Round(Convert.ToDecimal(dt.Rows[i][5]), GeneralClass.DecimalInWeightTptReqrd);
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][6];
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][7];
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells[12].Value = dt.Rows[i][11];
                dgv1.Rows[i].Cells[13].Value = dt.Rows[i][12];
                dgv1.Rows[i].Cells[14].Value = dt.Rows[i][13];
                // Convert.ToDateTime throws on a null delivery, arrival or unloading date, which
                // ends the fill at that row and goes to the warning below.
                dgv1.Rows[i].Cells[15].Value = Convert.ToDateTime(dt.Rows[i][14]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells[16].Value = Convert.ToDateTime(dt.Rows[i][15]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells[17].Value = Convert.ToDateTime(dt.Rows[i][16]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells[18].Value = dt.Rows[i][17].ToString();
                dgv1.Rows[i].Cells[19].Value = dt.Rows[i][18].ToString();
                dgv1.Rows[i].Cells[20].Value = dt.Rows[i][19].ToString();
                dgv1.Rows[i].Cells[21].Value = dt.Rows[i][20].ToString();

                // The columns after the fixed positions are read by name; DcBookingNo, filled
                // here, is what DELETE later uses to reset docket flags.
                dgv1.Rows[i].Cells["DcOther"].Value = dt.Rows[i]["SalbOther1"].ToString();
                dgv1.Rows[i].Cells["DcOther2"].Value = dt.Rows[i]["SalbOther2"].ToString();
                dgv1.Rows[i].Cells["DcAdvance"].Value = dt.Rows[i]["Advance"].ToString();
                dgv1.Rows[i].Cells["DcEntryType"].Value = dt.Rows[i]["SalbEntType"].ToString();
                dgv1.Rows[i].Cells["DcBookingNo"].Value = dt.Rows[i]["BookingNo"].ToString();
            }
            
            }
             catch (Exception ex)
             {
               // Rows already added before the error stay in the grid.
               MessageBox.Show("Error In Opening !!" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);                  
             }
      }


    }
}
