using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : System.Windows.Forms.Form, ICommon
    {
        private void SaveTaxExcGST()
        {
            System.Data.OleDb.OleDbCommand OlCmdSaveTax = new System.Data.OleDb.OleDbCommand();
            OlCmdSaveTax.Connection = GeneralClass.con;
            OlCmdSaveTax.Transaction = OlTrSave;
            string InvNo = txtInvoiceNo.Text;
            if (InvNo.Trim() == ("")) InvNo = txtSaleRetNo.Text;
            InvNo = InvNo.Replace("'", "''");
            string SaleRetNo = txtSaleRetNo.Text.Replace("'", "''");

            string NarrCash = "";
            string SaveDate = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
            if (GeneralClass.CompTaxType == "PROD")
            {
                for (int i = 0; i < dgvTaxDetails.RowCount; i++)
                {
                    if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                    {
                        var TaxDt = dtTaxMasters.AsEnumerable().Where<DataRow>(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Single();
                        String Amount = TaxDt["Amount"].ToString();
                        String Tax = TaxDt["Tax"].ToString();
                        String CgstAmtCode = TaxDt["CgstAmtCode"].ToString();
                        String CgstTaxCode = TaxDt["CgstTaxCode"].ToString();
                        String IgstAmtCode = TaxDt["IgstAmtCode"].ToString();
                        String IgstTaxCode = TaxDt["IgstTaxCode"].ToString();
                        String CessTaxCode = TaxDt["CessTaxCode"].ToString();
                        if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                        {
                            Decimal _Tax = 0;
                            Decimal _CGST = 0;
                            Decimal _SGST = 0;
                            Decimal _Cess = 0;
                            Decimal _IGST = 0;
                            _IGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[1].Value);
                            _SGST = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            _Cess = Convert.ToDecimal(dgvTaxDetails.Rows[i].Cells[2].Value) / 2;
                            _CGST = 0;

                            NarrCash = "Sale/Ret Amount";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + Amount + "','" + InvNo + "', '" + 0 + "','" + SaleRetNo + "','" + SaveDate + "'," + 0 + "," + 0 + "," + 0 + "," + _IGST + ",  '" + GeneralClass.FnYrCode + "') ";
                            OlCmdSaveTax.CommandText = SQL;
                            OlCmdSaveTax.ExecuteNonQuery();
                            NarrCash = "Sale/Ret Tax";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + Tax + "','" + InvNo + "', '" + 0 + "','" + SaleRetNo + "','" + SaveDate + "', " + 0 + "," + 0 + "," + 0 + "," + _SGST + ",  '" + GeneralClass.FnYrCode + "') ";
                            OlCmdSaveTax.CommandText = SQL;
                            OlCmdSaveTax.ExecuteNonQuery();
                            NarrCash = "Sale/Ret Tax";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + CgstTaxCode + "','" + InvNo + "', '" + 0 + "','" + SaleRetNo + "','" + SaveDate + "', " + 0 + "," + 0 + "," + 0 + "," + _Cess + ",  '" + GeneralClass.FnYrCode + "') ";
                            OlCmdSaveTax.CommandText = SQL;
                            OlCmdSaveTax.ExecuteNonQuery();
                        }
                        else
                        {
                            NarrCash = "Sale/Ret Amount";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + IgstAmtCode + "','" + InvNo + "', '" + 0 + "','" + SaleRetNo + "','" + SaveDate + "',"
                                + 0 + "," + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[1].Value + ",  '" + GeneralClass.FnYrCode + "') ";
                            OlCmdSaveTax.CommandText = SQL;
                            OlCmdSaveTax.ExecuteNonQuery();

                            NarrCash = "Sale/Ret Tax";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + IgstTaxCode + "','" + InvNo + "', '" + 0 + "','" + SaleRetNo + "','" + SaveDate + "', "
                                + 0 + "," + 0 + "," + 0 + "," + dgvTaxDetails.Rows[i].Cells[2].Value + ",  '" + GeneralClass.FnYrCode + "') ";
                            OlCmdSaveTax.CommandText = SQL;
                            OlCmdSaveTax.ExecuteNonQuery();
                        }
                    }
                }

                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    var t = dtTaxMasters.AsEnumerable().Where<DataRow>(d => d["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(d => d["TaxCode"].ToString()).First<String>();
                    SQL = " Insert into tTaxSaleRet values ('" + GeneralClass.CompID + "','" + SaleRetNo.Trim() + "'," + i + ", '" + t.ToString() + "'," + dgvTaxDetails.Rows[i].Cells[1].Value + ", " + dgvTaxDetails.Rows[i].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                }
            }
            else if (GeneralClass.CompTaxType == "BILL")
            {
                var TaxDt = dtTaxMasters.AsEnumerable().Where<DataRow>(r => r["TaxName"].ToString() == cbTax.Text.ToString()).Single();
                String Amount = TaxDt["Amount"].ToString();
                String Tax = TaxDt["Tax"].ToString();
                String CgstAmtCode = TaxDt["CgstAmtCode"].ToString();
                String CgstTaxCode = TaxDt["CgstTaxCode"].ToString();
                String IgstAmtCode = TaxDt["IgstAmtCode"].ToString();
                String IgstTaxCode = TaxDt["IgstTaxCode"].ToString();
                String CessTaxCode = TaxDt["CessTaxCode"].ToString();
                Decimal _Amount = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                {
                    Decimal _Tax = 0;
                    Decimal _CGST = 0;
                    Decimal _SGST = 0;
                    Decimal _Cess = 0;
                    Decimal _IGST = 0;
                    _IGST = Convert.ToDecimal(_Amount);
                    _SGST = Convert.ToDecimal(txtTax.Text) / 2;
                    _Cess = Convert.ToDecimal(txtTax.Text) / 2;
                    _CGST = 0;

                    NarrCash = "Sale/Ret Amount";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + Amount + "','" + InvNo + "', '" + 0 + "', '" + SaleRetNo + "','" + SaveDate + "', "
                        + 0 + "," + 0 + "," + 0 + "," + _IGST + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                    NarrCash = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + Tax + "','" + InvNo + "', '" + 0 + "', '" + SaleRetNo + "','" + SaveDate + "', "
                        + 0 + "," + 0 + "," + 0 + "," + _SGST + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                    NarrCash = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + CgstTaxCode + "','" + InvNo + "', '" + 0 + "', '" + SaleRetNo + "','" + SaveDate + "', "
                        + 0 + "," + 0 + "," + 0 + "," + _Cess + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                }

                else
                {
                    NarrCash = "Sale/Ret Amount";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + IgstAmtCode + "','" + InvNo + "', '" + 0 + "', '" + SaleRetNo + "','" + SaveDate + "', "
                        + 0 + "," + 0 + "," + 0 + "," + _Amount + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                    NarrCash = "Sale/Ret Tax";
                    SQL = " Insert into tPartyLedger Values ('" + GeneralClass.CompID + "','" + NarrCash + "','" + IgstTaxCode + "','" + InvNo + "', '" + 0 + "', '" + SaleRetNo + "','" + SaveDate + "', "
                        + 0 + "," + 0 + "," + 0 + "," + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "') ";
                    OlCmdSaveTax.CommandText = SQL;
                    OlCmdSaveTax.ExecuteNonQuery();
                }
                CodeTax = dtTaxMasters.AsEnumerable().Where<DataRow>(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First<object>().ToString();
                SQL = " Insert into tTaxSaleRet values ('" + GeneralClass.CompID + "','" + SaleRetNo.Trim() + "'," + 0 + ",'" + CodeTax + "'," + _Amount + ", " + Convert.ToDecimal(txtTax.Text) + ",'" + GeneralClass.FnYrCode + "')";
                OlCmdSaveTax.CommandText = SQL;
                OlCmdSaveTax.ExecuteNonQuery();
            }
        }

        #region Modify
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult dr1 = MessageBox.Show("Are you sure to Update SALE RETURN ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr1 == DialogResult.Yes)
                    {
                        System.Data.DataRow Drow = null;
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            #region User Authentication
                            try
                            { Drow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where<System.Data.DataRow>(r => r["FormName"].ToString() == this.Name).Single(); }
                            catch (Exception) { throw new System.Exception("User Rights Not Set For Current User"); }
                            if (Convert.ToBoolean(Drow["OpModify"]) == false)
                                throw new System.Exception("You Are Not Authorised To Use This Option");
                            #endregion
                        }

                        #region getData

                        CashCode = GeneralClass.CashSaleLedgerCode;
                        DateSaleRet = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        if (cbTax.Text.Trim() != "")
                        {
                            TaxCode = dtTaxMasters.AsEnumerable().Where<DataRow>(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"].ToString()).First<String>();
                        }
                        if (cbExcise.Text.Trim() != "")
                        {
                            ExciseCode = dtExcMasters.AsEnumerable().Where<DataRow>(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"].ToString()).First<String>();
                        }
                        if (cbFreight.Text.Trim() != "")
                        {

                            FreightCode = dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"].ToString()).First<String>();
                        }
                        if (cbOther.Text.Trim() != "")
                        {

                            OtherCode = dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"].ToString()).First<String>();
                        }
                        if (cbMisc.Text.Trim() != "")
                        {

                            MiscCode = dtLedgers.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"].ToString()).First<String>();
                        }

                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dt = GeneralClass.SelectionQuery(SQL);
                        if (dt.Rows.Count > 0)
                        {
                            CodeParty = dt.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dt.Rows[0][1]);
                            BalType = dt.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                            LedgerGstType = dt.Rows[0]["LdgGstType"].ToString();
                            if (LedgerGstType.Trim().Equals("REGISTERED") || (LedgerGstType.Trim().Equals("COMPOSITION")))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }
                        else throw new System.Exception("Select Party Properly");
                        if (cbMR.Text.Trim() != "")
                        {
                            MRCode = dtMRs.AsEnumerable().Where<DataRow>(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"]).First<object>().ToString();
                        }
                        #endregion

                        validation();
                        DiscCalc();
                        AutoRound();
                        UpdateSaleRet();
                    }
                }
                else
                {
                    MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UpdateSaleRet()
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                System.Data.OleDb.OleDbCommand OlCmdSaveTransactions = new System.Data.OleDb.OleDbCommand();
                OlCmdSaveTransactions.Connection = GeneralClass.con;
                OlCmdSaveTransactions.Transaction = OlTrSave;
                UpdateSaleRetAndDetail();
                SaveSaleRetParLedg();
                if (GeneralClass.TaxPattern == "GST")
                    SaveTaxExcGST();
                else
                {
                    if (GeneralClass.CompTaxType == "PROD")
                        ProdWiseTaxSaving();
                    else
                        BillWiseTaxSaving();
                }
                OlTrSave.Commit();
                if (BalType.CompareTo("Bill By Bill") == 0)
                {
                    pnlDuesAdjustment.Visible = true;
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Focus();
                    Amtt = Convert.ToDecimal(txtGrand.Text);
                }
                else
                {
                    MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    FormReset();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }

        }
        #endregion
    }
}
