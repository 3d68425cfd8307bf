/*
 * Closes, lists, prints and deletes sale invoices and sale challans for this form. CLOSE and LIST
 * do nothing while the dues adjustment panel is showing, and they ask for confirmation when the
 * entry grid holds rows. LIST also checks the current user's rights before FillList swaps the
 * entry grids for the list grid. PRINT takes a document number from the text box or the selected
 * list row and passes it through static GeneralClass fields, which the report forms then read.
 * DeleteSaleCh uses the shared SQL string and OlTrSave transaction to remove an invoice with its
 * dependent rows, or a challan, in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
namespace DRATAVIO
{
    public partial class frmSale : Form,ICommon
    {
        #region Methods
        public void CLOSE()
        {
            // An open dues adjustment panel blocks closing, so the user has to finish or cancel
            // the adjustment first.
            if (!pnlDuesAdjustment.Visible)
            {
                // More than one row means the grid holds entered lines besides its blank new row,
                // so the user is asked before those lines are lost.
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult ds = MessageBox.Show("Are you sure you want to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ds == DialogResult.Yes) Close();
                }
                else Close();
            }
            else MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
       
        public  void LIST()
        {
            try
            {
                DataRow dr = null;
                // The user name is trimmed and upper-cased first, so " admin " also counts as
                // ADMIN and skips the rights check.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        // Single throws when no row matches this form's Name and also when several
                        // rows match, so both cases lead to the "User Rights Not Set" message.
                        dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                              where r["FormName"].ToString() == this.Name
                              select r).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    // The OpShow flag of the matching rights row must be true, or listing is
                    // refused with a message.
                    if (!Convert.ToBoolean(dr["OpShow"])) throw new Exception("You Are Not Authorised To Use This Option");
                }
                if (!pnlDuesAdjustment.Visible)
                {
                    if (dgv1.Rows.Count > 1)
                    {
                        DialogResult ds11 = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (ds11 == DialogResult.Yes) FillList();
                    }
                    else FillList();
                }
                else MessageBox.Show("Please Do Adjustment Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop); ;
            }
            catch (Exception ex)
            {
                // Every failure in LIST ends here, including the two rights errors raised above.
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Hides the ledger panel and last-transaction grid and clears the entry, tax and excise
        /// grids. It then shows dgvList at a fixed position and size, calls fillGrid and gives the
        /// list focus.
        /// </summary>
        void FillList()
        {
          
            pnlLedger.Visible = false;
            dgvLastTranDetails.Visible = false;    
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvList.Visible = true;
            dgvList.Top = 18; dgvList.Height = 625;
            fillGrid();
            dgvList.Focus();
        }

        
        public void SHOW()
        {
           
        }

       
        public  void PRINT()
        {
            // The flag is reset at the start of every print, so a bundle result from an earlier
            // print does not carry over to this one.
            ClassForLocVar.BundlePrintForMsgBox = false;
            // With the list hidden, the number in txtInvoice is printed. With the list shown but
            // no row selected, nothing is printed. Otherwise the first cell of the selected row is
            // used.
            if (!dgvList.Visible)
                GeneralClass.repvar = txtInvoice.Text;
            else if (dgvList.CurrentRow == null)
                return;
            else
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

            // Index 0 of cbSaTypeBCH means invoice mode, and any other index means challan mode.
            // This mode string is shared through GeneralClass.
            if (cbSaTypeBCH.SelectedIndex == 0) GeneralClass.BillChallanMode = "Invoice";
            else GeneralClass.BillChallanMode = "Challan";

            try
            {
                // Quotes are doubled so the number can sit inside an SQL literal, and null becomes
                // empty. For example, A'1 becomes A''1.
                string RepVarSql = (GeneralClass.repvar ?? "").Replace("'", "''");
                var dtBundle = new DataTable();
                if (GeneralClass.BundleReqrd == "True")
                {
                    SQL = " Select SalInvoiceNo from tSaleBundleDetail Where SalInvoiceNo='" + RepVarSql + "' and sbBundleType='BUNDLE' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    dtBundle = GeneralClass.SelectionQuery(SQL);
                    // The flag is set when the document has at least one row of type BUNDLE in
                    // tSaleBundleDetail.
                    if (dtBundle != null && dtBundle.Rows.Count > 0)
                    {
                        ClassForLocVar.BundlePrintForMsgBox = true;
                    }
                    // Failures while the bundle report rows are built are caught and ignored, so
                    // the invoice or challan still prints.
                    try
                    {
                        if (GeneralClass.BundleReqrd == "True")
                        {
                            clsBundleSerial clsBundleSerial = new clsBundleSerial();
                            clsBundleSerial.frmSale = this;

                            // The delete has no WHERE clause, so the table is emptied completely
                            // and then holds only the rows that BundleSerialPrint writes for this
                            // document.
                            SQL = " Delete from rSaleInvoiceBundle ";
                            GeneralClass.InsUpDeleCall(SQL);

                            // The query joins this transaction's product ledger rows to their
                            // bundle product, product and store. PrdlOthTranType holds the bundle
                            // product code.
                            SQL = " Select BprdCode, BundleProduct, PrdCode, Product, PrdlBatchNo, PrdlSaleQty, PrdlSaleRate, PrdlMRP from tProductLedger "
                                       + " Join mBundleProduct on tProductLedger.PrdlOthTranType=mBundleProduct.BprdCode " 
                                       + " join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode "
                                       + " join mStore on tProductLedger.StoreCode=mStore.StorCode "
                                       + " Where PrdlTranNo='" + RepVarSql + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "'  and tProductLedger.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            clsBundleSerial.dt = GeneralClass.SelectionQuery(SQL);
                            List<string> querylist = new List<string>();
                            // Each bundle product name is kept once. For example, rows for bundles
                            // X, X and Y give two names, X and Y.
                            querylist = (from d in clsBundleSerial.dt.AsEnumerable()
                                         select d["BundleProduct"].ToString()).Distinct().ToList();
                            // BundleSerialPrint runs once for each distinct bundle name, using the
                            // rows loaded into clsBundleSerial.dt.
                            Array.ForEach(querylist.ToArray(), clsBundleSerial.BundleSerialPrint);
                        }
                    }
                    catch (Exception)
                    { }

                }
             // Only an exact "SALE INVOICE" header goes to PrintSale. Any other header opens
             // RptSale as an MDI child of this form's parent.
             if (lblHeader.Text.CompareTo("SALE INVOICE") == 0)  PrintSale();
             else
                {
                    // Invoice type index 0 selects the retail report variant through
                    // RepSaleInvoiceType. RptSale is opened the same way in both cases.
                    if (cbInvoiceType.SelectedIndex == 0)
                    {
                        GeneralClass.RepSaleInvoiceType = "Rep(Issue)Retail";
                        RptSale ds = new RptSale();
                        ds.MdiParent = this.MdiParent;
                        ds.Show();
                    }
                    else
                    {
                        GeneralClass.RepSaleInvoiceType = "Rep(Issue)";
                        RptSale ds = new RptSale();
                        ds.MdiParent = this.MdiParent;
                        ds.Show();
                    }
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        #endregion

        #region EventsRegion
        /// <summary>
        /// Deletes the document in txtInvoice. In invoice mode it unlinks the invoice's challans,
        /// puts their stock back and deletes the invoice rows in one transaction, and after the
        /// commit it can re-post the challans' ledger entries. In challan mode it deletes the
        /// challan's rows, but only when no invoice references that challan.
        /// </summary>
        void DeleteSaleCh()
        {
            string InvoiceNo = txtInvoice.Text.Replace("'", "''");
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                // ValidaInDeleteSale runs before any database work.
                ValidaInDeleteSale();

                DataTable dt = null;
                // This list is read before the challans are unlinked and is kept for the ledger
                // re-posting that follows the commit.
                SQL = " Select SchChallanNo from tSaleChallan Where SchInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                dt = GeneralClass.SelectionQuery(SQL);

                try
                {
                    OlTrSave = null;
                    // The transaction is opened on the shared connection. Every command that
                    // follows must carry it in cmd.Transaction.
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;
                // The challans are unlinked and their stock put back inside the same transaction
                // as the deletes below, so a failed delete leaves them as they were.
                if (txtChallanNo.Text.Trim() != "")
                {
                    // This read goes through cmd, so it runs inside the open transaction.
                    SQL = " Select SchChallanNo from tSaleChallan Where  SchInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
                    cmd.CommandText = SQL;
                    DataTable dtSaleCh = new DataTable();
                    new OleDbDataAdapter(cmd).Fill(dtSaleCh);

                    for (int Rcount =0; Rcount < dtSaleCh.Rows.Count; Rcount++)
                    {
                        string ChallanNoSql = dtSaleCh.Rows[Rcount][0].ToString().Replace("'", "''");
                        // The challan's invoice number is set to a single space, which unlinks the
                        // challan from the invoice being deleted.
                        SQL = " Update tSaleChallan Set SchInvoiceNo= ' ' Where SchChallanNo='" + ChallanNoSql + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        // The quantity put back includes the free quantity. For example, SchQty 10
                        // with SchFree 2 returns 12.
                        SQL = " Select SchPrdCode, SchBatch, SchMfg, SchExp, (SchQty+SchFree) as SchQty, SchRate, SchMRP, SchStore from tSaleChallanDetail Where SchChallanNo='" + ChallanNoSql + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        DataTable dtSaleCh1 = new DataTable();
                        new OleDbDataAdapter(cmd).Fill(dtSaleCh1);

                        for (int Ccount = 0; Ccount < dtSaleCh1.Rows.Count; Ccount++)
                        {
                            string PrdCodeSql = dtSaleCh1.Rows[Ccount][0].ToString().Replace("'", "''");
                            string BatchSql = dtSaleCh1.Rows[Ccount][1].ToString().Replace("'", "''");
                            string MfgSql = dtSaleCh1.Rows[Ccount][2].ToString().Replace("'", "''");
                            string ExpSql = dtSaleCh1.Rows[Ccount][3].ToString().Replace("'", "''");
                            string StoreSql = dtSaleCh1.Rows[Ccount][7].ToString().Replace("'", "''");
                            string PartySql = (CodeParty ?? "").Replace("'", "''");
                            SQL = "Select PrdlCost from tProductLedger where PrdlPrdCode='" + PrdCodeSql + "' and PrdlBatchNo='" + BatchSql + "' and CompId='" + GeneralClass.CompID + "' ";
                            cmd.CommandText = SQL;
                            // ExecuteScalar gives the cost from the first matching ledger row.
                            // When there is no row or the value is null, Convert.ToString returns
                            // an empty string.
                            string findCOST = Convert.ToString(cmd.ExecuteScalar());
                            decimal dCOST = new Decimal(0);
                            // Without a ledger cost, the cost is taken from column 11 of the first
                            // grid row with the same product code. If no grid row matches either,
                            // the cost stays 0.
                            if (findCOST != "") dCOST = Convert.ToDecimal(findCOST);
                            else
                            {
                                DataGridViewRow gRow = dgv1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && Convert.ToString(r.Cells["DcPrdCode"].Value).Trim() == dtSaleCh1.Rows[Ccount][0].ToString().Trim());
                                if (gRow != null) dCOST = Convert.ToDecimal(gRow.Cells[11].Value.ToString().Trim());
                            }

                            string AcType;
                            AcType = "Sale Challan";

                            // The insert lists no columns, so its values must follow
                            // tProductLedger's column order exactly. It records the challan number
                            // and date, 0 and then the total quantity twice, the rate twice, the
                            // cost, the MRP, the party, "Sale Challan" twice, the store and the
                            // year code.
                            SQL = " Insert into tProductLedger values ( '" + GeneralClass.CompID + "'" + ",'" + PrdCodeSql + "', '" + ChallanNoSql + "'"
                                 + ",'" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "'," + 0 + "," + dtSaleCh1.Rows[Ccount][4].ToString() + " , " + dtSaleCh1.Rows[Ccount][4].ToString() + ",'" + BatchSql + "','" + MfgSql + "'," +
                                 " '" + ExpSql + "'," + dtSaleCh1.Rows[Ccount][5].ToString() + ", " + dtSaleCh1.Rows[Ccount][5].ToString() + "," + dCOST + ", " + dtSaleCh1.Rows[Ccount][6].ToString() + ",'" + PartySql + "'" +
                                 " ,'" + AcType + "','" + AcType + "','" + StoreSql + "',' ','" + GeneralClass.FnYrCode + "' )";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                    // Delete
                    if(!CancelMode)
                    {

                        // When CancelMode is set, the tSale header row is kept while all the rows
                        // that depend on it are still deleted below.
                        SQL = " Delete from tSale where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }
                        AcTranType = "Receipt Ag. Sale";
                        // Bank reconciliation entries of type "Receipt Ag. Sale" that carry this
                        // invoice number are removed.
                        SQL = " Delete from tBankReconciliation Where BrTranType='" + AcTranType + "' and BrTranNo='" + InvoiceNo + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                    
                    SQL = " Delete from tPartyLedger where PLTranNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tProductLedger where PrdlTranNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tSaleDetail where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tSaleBundleDetail where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    // The loop stops before the grid's last row, its blank new row, and relies on
                    // the grid still showing the invoice being deleted.
                    for (int iL = 0; iL < dgv1.RowCount - 1; iL++)
                    {
                        try
                        {
                            // Each line's quantity is added back to the order's SoPQty. For
                            // example, 5 added to 3 gives 8. A line whose cells are empty or not
                            // numeric fails only its own try and is skipped.
                            SQL = " Update tSaleOrderDetail Set SoPQty = SoPQty + (" + Convert.ToDecimal(dgv1.Rows[iL].Cells["DcQuantity"].Value.ToString().Trim()) + ")  where SoPrdCode='" + dgv1.Rows[iL].Cells["DcPrdCode"].Value.ToString().Trim().Replace("'", "''") + "' and SoOrderNo ='" + dgv1.Rows[iL].Cells["DcOrderNo"].Value.ToString().Trim().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {

                        }
                    }

                    SQL = " Delete from tTaxSale where SalTaxInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tExcSale where SalExcInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                // The per-item serial rows exist only when this setting is on, so they are deleted
                // only in that case.
                if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                {
                    SQL = " Delete from tSaleDetailSerialOnRetail Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
               
                SQL = " Delete from tSaleCrNotesAdjust Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallment Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleInstallmentDetails Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleOtherCharges Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tSaleDetailStaffWiseInc Where SalInvoiceNo='" + InvoiceNo + "' and CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                    // Everything up to this point is committed at once. The challan re-posting
                    // that follows runs in separate transactions.
                    OlTrSave.Commit();
                    OlTrSave = null;
                    //Updation Of PArty Ledger
                    try
                    {
                        // This runs only when challans affect the party ledger. For each challan
                        // in dt, BillOpen is called with its number, and the ledger and the tax
                        // and excise records are saved in a new transaction for that challan.
                        if (GeneralClass.PartyLedgerEffectReqInSaleChallan == true)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                GeneralClass.BillChallanMode = "Challan";
                                for (int iR = 0; iR < dt.Rows.Count; iR++)
                                {

                                    BillOpen(dt.Rows[iR]["SchChallanNo"].ToString());

                                    OlTrSave = null;
                                    OlTrSave = GeneralClass.con.BeginTransaction();
                                    cmd = new OleDbCommand();
                                    cmd.Connection = GeneralClass.con;
                                    cmd.Transaction = OlTrSave;
                                    SaleChallanParLedSAVE();
                                    SaleChallanTaxExcSaveGST();
                                    OlTrSave.Commit();
                                    OlTrSave = null;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure rolls back only the challan being processed at that moment.
                        // The invoice deletion and any challans already re-posted stay committed.
                        MessageBox.Show(ex.Message);
                        if (OlTrSave != null) OlTrSave.Rollback();
                    }




                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // Any failure before the main commit undoes all of the unlinking, stock
                    // inserts and deletes.
                    OlTrSave.Rollback();
                }
            }
            else
            {
                // This check runs outside the try, so the exception goes up to the caller and
                // nothing is deleted.
                SQL = " Select SchInvoiceNo from tSaleChallan Where SchChallanNo='" + InvoiceNo + "' and SchInvoiceNo !='' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                if (GeneralClass.DataCheck(SQL)) throw new Exception("Invoice Generated Against This Challan Can't Delete ");

                try
                {
                    OlTrSave = null;
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;
                    // The challan's header, second header, detail, bundle detail, stock, tax and
                    // excise rows are deleted together in one transaction.
                    SQL = " Delete from tSaleChallan where SchChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tSaleChallan2 where SchChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tSaleChallanDetail where SchChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tSaleChallanBundleDetail where SchChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tProductLedger where PrdlTranNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tTaxSaleCh where SchTaxChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    SQL = " Delete from tExcSaleCh where SchExcChallanNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    // Party ledger rows are removed only when the setting allows challans to post
                    // to the party ledger.
                    if (GeneralClass.PartyLedgerEffectReqInSaleChallan == true)
                    {
                        SQL = " Delete from tPartyLedger Where PlTranNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }

                    // The commit makes the challan deletion final. The catch below undoes every
                    // one of these deletes if any of them fails.
                    OlTrSave.Commit();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    OlTrSave.Rollback();
                }

            }
        }
        #endregion

    }
}
