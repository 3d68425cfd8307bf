/*
 * Rewrites an existing sale invoice's details and gates and carries out the deletion of a whole
 * invoice. The modify path runs inside the caller's OlTrSave transaction. It clears the invoice's
 * detail, ledger and bundle rows, returns the previously adjusted quantities to their sale orders,
 * saves header and detail again through SaleDetailSAVE, and then reconciles the serial-on-retail
 * rows against the grid. Deletion starts at DELETE, which checks edit mode, the user's rights and
 * the freeze date before calling DeleteSaleCh or showing the reason panel. DeleMainFunc deletes
 * and logs an encrypted history row. Every method shares the form's SQL field and the GeneralClass
 * company and financial-year values.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;


namespace DRATAVIO
{
    public partial class frmSale : System.Windows.Forms.Form, ICommon
    {

        /// <summary>
        /// Re-saves the loaded invoice by delete-then-insert rather than by updating rows in place,
        /// so each row removed here has to be written again by SaleDetailSAVE further down.
        /// </summary>
        private void SaleDetailModifyNew()
        {

            // One command is reused for every statement, and each one joins OlTrSave, which the
            // caller must have begun on GeneralClass.con before this runs.
            OleDbCommand OlCmSave = new OleDbCommand();
            OlCmSave.Connection = GeneralClass.con;
            OlCmSave.Transaction = OlTrSave;

            SQL = " Delete from tSaleDetail Where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            OlCmSave.CommandText = SQL;
            OlCmSave.Parameters.Clear();
            OlCmSave.Parameters.AddWithValue("@SalInvoiceNo", txtInvoice.Text);
            OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            OlCmSave.ExecuteNonQuery();

            // Product ledger rows are keyed by the invoice number under PrdlTranNo, so this
            // removes the stock movements the old invoice posted.
            SQL = " Delete from tProductLedger Where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
            OlCmSave.CommandText = SQL;
            OlCmSave.Parameters.Clear();
            OlCmSave.Parameters.AddWithValue("@PrdlTranNo", txtInvoice.Text);
            OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            OlCmSave.ExecuteNonQuery();

            SQL = " Delete from tSaleBundleDetail Where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            OlCmSave.CommandText = SQL;
            OlCmSave.Parameters.Clear();
            OlCmSave.Parameters.AddWithValue("@SalInvoiceNo", txtInvoice.Text);
            OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            OlCmSave.ExecuteNonQuery();

            // Each dtOrderAdjust row holds product code (0), two quantities (1, 2) and order
            // number (3). Their sum is added back to SoPQty, giving the order the quantity it had
            // before the new detail takes it again.
            for (int i = 0; i < dtOrderAdjust.Rows.Count; i++)
            {
                // For example, 4 and 1 in columns 1 and 2 add 5 to that order line's SoPQty.
                decimal Qun =Convert.ToDecimal( dtOrderAdjust.Rows[i][1]) + Convert.ToDecimal(dtOrderAdjust.Rows[i][2]); 


                SQL = " Update tSaleOrderDetail set SoPQty=SoPQTY+? Where SoPrdCode=? and  SoOrderNo=? and CompId=? and FnYrCode=? ";
                OlCmSave.CommandText = SQL;
                OlCmSave.Parameters.Clear();
                OlCmSave.Parameters.AddWithValue("@Qun", Qun);
                OlCmSave.Parameters.AddWithValue("@SoPrdCode", dtOrderAdjust.Rows[i][0].ToString());
                OlCmSave.Parameters.AddWithValue("@SoOrderNo", dtOrderAdjust.Rows[i][3].ToString());
                OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                OlCmSave.ExecuteNonQuery();
            }

            // Runs only after the old rows are cleared and order quantities restored, so the fresh
            // detail does not clash with or double-count the old rows.
            SaleDetailSAVE();//Header & Detail

            if (GeneralClass.SaleDetailOnRetailReqrd == "True")
            {
                DataTable dtE = new DataTable();
                dtE.Columns.Add("PrdCd"); dtE.Columns.Add("SerNo");
               
                // Stops one row short of RowCount, so the grid's last row is never read.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // Quantity stored for a new serial row is cell 7 plus cell 8; for example, 5
                    // and 1 give 6.
                    decimal Qty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);

                    string PrdcodeE = ""; string SaleSno = "";

                    // First() throws when no stored serial row has this grid row's product code
                    // (cell 17). The empty catch turns that into "not found" and leaves PrdcodeE
                    // empty. Only the first match is recorded in dtE.
                    try
                    {
                        PrdcodeE = (from d in dtSaleDetOnRet.AsEnumerable() where d["SalPrdCode"].ToString() == dgv1.Rows[i].Cells[17].Value.ToString().Trim() select d["SalPrdCode"].ToString()).First();
                        SaleSno = (from d in dtSaleDetOnRet.AsEnumerable() where d["SalPrdCode"].ToString() == dgv1.Rows[i].Cells[17].Value.ToString().Trim() select d["SerialNo"].ToString()).First();

                        DataRow drr = dtE.NewRow();
                        drr["PrdCd"] = PrdcodeE;
                        drr["SerNo"] = SaleSno;
                        dtE.Rows.Add(drr);
                    }
                    catch (Exception ee) { }
                   
                        // A product not yet present in dtSaleDetOnRet gets a new serial-on-retail
                        // row. The last three columns are written as fixed defaults.
                        if (PrdcodeE == "")
                        {
                            SQL = " Insert Into tSaleDetailSerialOnRetail Values (?, ?, ?, ?, ?, ?,  0,'','1900-01-01' ) ";
                            OlCmSave.CommandText = SQL;
                            OlCmSave.Parameters.Clear();
                            OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                            OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                            OlCmSave.Parameters.AddWithValue("@SalInvoiceNo", txtInvoice.Text);
                            OlCmSave.Parameters.AddWithValue("@SalPrdCode", dgv1.Rows[i].Cells[17].Value.ToString().Trim());
                            OlCmSave.Parameters.AddWithValue("@PrdName", dgv1.Rows[i].Cells[4].Value.ToString().Trim());
                            OlCmSave.Parameters.AddWithValue("@Qty", Qty);
                            OlCmSave.ExecuteNonQuery();
                        }
                   
                }


                // Second pass over the stored serial rows. A row whose product code is missing
                // from dtE, meaning no grid row still carries that product, is deleted for this
                // invoice.
                for (int i = 0; i < dtSaleDetOnRet.Rows.Count; i++)
                {
                    string Prdcode="";string Sno = "";

                    // As above, a failed First() is swallowed, so Prdcode stays empty and the row
                    // is treated as no longer in the grid.
                    try
                    {
                        Prdcode = (from d in dtE.AsEnumerable() where d["PrdCd"].ToString() == dtSaleDetOnRet.Rows[i]["SalPrdCode"].ToString() select d["PrdCd"].ToString()).First();
                        Sno = (from d in dtSaleDetOnRet.AsEnumerable() where d["SerNo"].ToString() == dtSaleDetOnRet.Rows[i]["SerialNo"].ToString() select d["SerNo"].ToString()).First();
                    }
                    catch (Exception ee) { }
                    if(Prdcode=="")
                    {
                    SQL = " Delete from tSaleDetailSerialOnRetail Where SalPrdCode=? and   SerialNo=? and  SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                    OlCmSave.CommandText = SQL;
                    OlCmSave.Parameters.Clear();
                    OlCmSave.Parameters.AddWithValue("@SalPrdCode", dtSaleDetOnRet.Rows[i]["SalPrdCode"].ToString());
                    OlCmSave.Parameters.AddWithValue("@SerialNo", dtSaleDetOnRet.Rows[i]["SerialNo"].ToString());
                    OlCmSave.Parameters.AddWithValue("@SalInvoiceNo", txtInvoice.Text);
                    OlCmSave.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    OlCmSave.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    OlCmSave.ExecuteNonQuery();
                    }
                }
            }
        }

       
        /// <summary>
        /// Public entry for deleting the loaded invoice. Every failure, including the rights and
        /// freeze checks, is raised as an exception and shown in the Warning box.
        /// </summary>
        public void DELETE()
        {

            DialogResult dlg;

            try
            {
                // StatusCheck false means the form is entering a new record, so there is nothing
                // to delete.
                if (StatusCheck == true)
                {
                    dlg = MessageBox.Show("Are you sure to Delete " + lblHeader.Text + " ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlg == DialogResult.Yes)
                    {
                        // Any user other than ADMIN (case and spaces ignored) needs exactly one
                        // rights row for this form. Single() throws when there are none or
                        // several, and that also ends as a warning.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow r = (from DataRow d in GeneralClass.dtUsrAuthAssigned.AsEnumerable() where d["FormName"].ToString() == this.Name select d).Single();
                            if (Convert.ToBoolean(r["OpDelete"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Only invoices dated after DataFreezUpto can be deleted. An invoice dated
                        // on the freeze date itself is refused.
                        if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                        {

                            // When a reason is required, deletion does not happen here. The reason
                            // panel is shown, and the deletion is left to whatever handles that
                            // panel.
                            if (GeneralClass.AskDeleteReasonInSaleReqrd == false)
                            {

                                DeleteSaleCh();
                                MessageBox.Show(lblHeader.Text + " Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Form_Reset();

                            }
                            else
                            {
                                pnlReasonOfDeletion.Visible = true;
                                txtReasonOfDelete.Focus();
                            }
                        }
                        else throw new Exception("Data Freez Can't DELETE ");
                    }
                }
                else MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception k)
            {
                MessageBox.Show(k.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Throws to block deletion when a sale return or receipt has been adjusted against this
        /// invoice, or when installments exist. The first blocking document number is put in the
        /// message.
        /// </summary>
        private void ValidaInDeleteSale()
        {
            // Quotes are doubled because the invoice number is concatenated into the SQL text
            // instead of being passed as a parameter.
            string InvoiceNo = txtInvoice.Text.Replace("'", "''");

            // Adjustments are matched on invoice number and company only. The financial year is
            // not part of the filter.
            SQL = " Select PlaTranNo from tParLedgBillAdjust Where PlaInvoiceNo='" + InvoiceNo + "' and PlaTranType='Sale Return' and CompId='" + GeneralClass.CompID + "' ";
            DataTable DTable = GeneralClass.SelectionQuery(SQL);
            if (DTable.Rows.Count > 0) throw new Exception("Can't Delete !!! \n\n Sale Return available against this Invoice \n\n Sale Return No. " + DTable.Rows[0][0].ToString());

            SQL = " Select PlaTranNo from tParLedgBillAdjust Where PlaInvoiceNo='" + InvoiceNo + "' and PlaTranType='Receipt' and CompId='" + GeneralClass.CompID + "' ";
            DTable = null;
            DTable = GeneralClass.SelectionQuery(SQL);
            if (DTable.Rows.Count > 0) throw new Exception("Can't Delete !!! \n\n Receipt available against this Invoice \n\n Receipt No. " + DTable.Rows[0][0].ToString());


            SQL = " Select SalInvoiceNo from tSaleInstallment Where SalInvoiceNo='" + InvoiceNo + "' and CompId='" + GeneralClass.CompID + "' ";
            Boolean BCheck = GeneralClass.DataCheck(SQL);
            if (BCheck) throw new Exception("Installments Created Against Selected Invoice, Can't Delete");
        }



        private void DeleMainFunc()
        {

            DeleteSaleCh();
            MessageBox.Show(" SALE BILL Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


            // Logs the deletion with every value encrypted by CryptorEngine. It reads the invoice
            // number, total and reason straight from the form, so it runs after DeleteSaleCh but
            // before Form_Reset.
            SQL = " Insert Into tMainDeleHis Values ('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', '" + CryptorEngine.Encrypt(txtInvoice.Text, true) + "', '" + CryptorEngine.Encrypt(dtpInvoiceDate.Value.ToString("dd/MM/yyyyy"), true) + "', '" + CryptorEngine.Encrypt("Sale Invoice", true) + "', '" + CryptorEngine.Encrypt(txtGrand.Text, true) + "', '" + CryptorEngine.Encrypt(txtReasonOfDelete.Text, true) + "',  '" + CryptorEngine.Encrypt(GeneralClass.UserCode, true) + "', '" + CryptorEngine.Encrypt(DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss"), true) + "') ";
            GeneralClass.InsUpDeleCall(SQL);

            Form_Reset();
        }



    }
}
