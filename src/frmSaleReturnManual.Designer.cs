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
    
        /// <summary>Creates, names and lays out the controls the screen's code uses; wires their handlers.</summary>
        private void InitializeComponent()
        {
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.pnlParty = new System.Windows.Forms.Panel();
            this.dtpSaleRetDate = new System.Windows.Forms.DateTimePicker();
            this.txtSaleRetNo = new System.Windows.Forms.TextBox();
            this.lblSaleRetDate = new System.Windows.Forms.Label();
            this.lblSaleRetNo = new System.Windows.Forms.Label();
            this.lblAgainstInvoice = new System.Windows.Forms.Label();
            this.lblPartyAddress = new System.Windows.Forms.Label();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtPlace = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.City = new System.Windows.Forms.Label();
            this.lblPartyName = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.lblWayBill = new System.Windows.Forms.Label();
            this.txtWayBill = new System.Windows.Forms.TextBox();
            this.dtpLRDate = new System.Windows.Forms.DateTimePicker();
            this.dtpChallanDate = new System.Windows.Forms.DateTimePicker();
            this.lblChallanNo = new System.Windows.Forms.Label();
            this.lblChallanDate = new System.Windows.Forms.Label();
            this.txtChallanNo = new System.Windows.Forms.TextBox();
            this.lblLRNo = new System.Windows.Forms.Label();
            this.lblLRDate = new System.Windows.Forms.Label();
            this.txtLRNo = new System.Windows.Forms.TextBox();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtCase = new System.Windows.Forms.TextBox();
            this.lblCase = new System.Windows.Forms.Label();
            this.cbTransporter = new System.Windows.Forms.ComboBox();
            this.lblTransporter = new System.Windows.Forms.Label();
            this.lblGrand = new System.Windows.Forms.Label();
            this.txtDiscountBill = new System.Windows.Forms.TextBox();
            this.txtDiscountPer = new System.Windows.Forms.TextBox();
            this.txtExcisePer = new System.Windows.Forms.TextBox();
            this.cbExcise = new System.Windows.Forms.ComboBox();
            this.txtExcise = new System.Windows.Forms.TextBox();
            this.cbMisc = new System.Windows.Forms.ComboBox();
            this.cbOther = new System.Windows.Forms.ComboBox();
            this.cbFreight = new System.Windows.Forms.ComboBox();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.txtRound = new System.Windows.Forms.TextBox();
            this.txtTaxPer = new System.Windows.Forms.TextBox();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.txtMisc = new System.Windows.Forms.TextBox();
            this.lblExcise = new System.Windows.Forms.Label();
            this.txtFreight = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.lblFreight = new System.Windows.Forms.Label();
            this.lblMisc = new System.Windows.Forms.Label();
            this.lblRound = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.txtGrand = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.rtbPartyDetails = new System.Windows.Forms.RichTextBox();
            this.dgvExciseDetails = new System.Windows.Forms.DataGridView();
            this.ExcName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.TaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbInvoiceType = new System.Windows.Forms.ComboBox();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.lblPayment = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.pnlCashDetail = new System.Windows.Forms.Panel();
            this.txtCashAddress = new System.Windows.Forms.TextBox();
            this.txtCashParty = new System.Windows.Forms.TextBox();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.txtInvoiceNo = new System.Windows.Forms.TextBox();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.pnlStoreSelection = new System.Windows.Forms.Panel();
            this.cbStoreSelection = new System.Windows.Forms.ComboBox();
            this.lblStoreSelect = new System.Windows.Forms.Label();
            this.btnBillDetails = new System.Windows.Forms.Button();
            this.pnlBillDetails = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblTradeRate = new System.Windows.Forms.Label();
            this.txtExp = new System.Windows.Forms.TextBox();
            this.lblExp = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.lblDisc = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtMRP = new System.Windows.Forms.TextBox();
            this.lblMRP = new System.Windows.Forms.Label();
            this.txtFree = new System.Windows.Forms.TextBox();
            this.lblFree = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblRate = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblBatch = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.dgvProductDetails = new System.Windows.Forms.DataGridView();
            this.tabConProdDetails = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.txtProdRemark1 = new System.Windows.Forms.TextBox();
            this.cbStore = new System.Windows.Forms.ComboBox();
            this.txtMfg = new System.Windows.Forms.TextBox();
            this.txtProdRemark2 = new System.Windows.Forms.TextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.lblMfg = new System.Windows.Forms.Label();
            this.lblProdTax = new System.Windows.Forms.Label();
            this.cbMfgBy = new System.Windows.Forms.ComboBox();
            this.lblProdExcise = new System.Windows.Forms.Label();
            this.lblMfgBy = new System.Windows.Forms.Label();
            this.txtProductExcise = new System.Windows.Forms.TextBox();
            this.cbExciseMRPType = new System.Windows.Forms.ComboBox();
            this.txtProductTax = new System.Windows.Forms.TextBox();
            this.cbExciseOn = new System.Windows.Forms.ComboBox();
            this.lblProdRemark = new System.Windows.Forms.Label();
            this.cbTaxOn = new System.Windows.Forms.ComboBox();
            this.cbProductTax = new System.Windows.Forms.ComboBox();
            this.cbTaxMrpType = new System.Windows.Forms.ComboBox();
            this.cbProductExcise = new System.Windows.Forms.ComboBox();
            this.lblPackSize = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.cbSaleRetProdType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlDuesAdjustment = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.dgvDuesList = new System.Windows.Forms.DataGridView();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillRecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmtType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InwardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.Ref1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Particulars1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amountt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbMR = new System.Windows.Forms.ComboBox();
            this.lblMR = new System.Windows.Forms.Label();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Make = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Items = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExpDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rates = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Excise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExciseA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProdCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcWoTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WoExcAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleRetType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Store = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurCost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MfgBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuesList)).BeginInit();
            this.dgvDueAdjustList = new PMGrid();
            this.SuspendLayout();
            // dgvDueAdjustList
            this.dgvDueAdjustList.Location = new System.Drawing.Point(8, 28);
            this.dgvDueAdjustList.Name = "dgvDueAdjustList";
            this.dgvDueAdjustList.Size = new System.Drawing.Size(892, 130);
            this.dgvDueAdjustList.AllowUserToAddRows = false;
            this.dgvDueAdjustList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Ref1, this.Particulars1, this.DueDate1, this.Amountt, this.Type1, this.dataGridViewTextBoxColumn1, this.Balance1 });
            this.pnlDuesAdjustment.Controls.Add(this.dgvDueAdjustList);
            // lblHeader
            this.lblHeader.Location = new System.Drawing.Point(10, 6);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(300, 20);
            this.lblHeader.Text = "SALE RETURN";
            this.Controls.Add(this.lblHeader);
            // dtpSaleRetDate
            this.dtpSaleRetDate.Location = new System.Drawing.Point(310, 32);
            this.dtpSaleRetDate.Name = "dtpSaleRetDate";
            this.dtpSaleRetDate.Size = new System.Drawing.Size(110, 23);
            this.dtpSaleRetDate.CustomFormat = "dd/MM/yyyy";
            this.dtpSaleRetDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSaleRetDate.TabIndex = 0;
            this.Controls.Add(this.dtpSaleRetDate);
            // txtSaleRetNo
            this.txtSaleRetNo.Location = new System.Drawing.Point(95, 32);
            this.txtSaleRetNo.Name = "txtSaleRetNo";
            this.txtSaleRetNo.Size = new System.Drawing.Size(110, 23);
            this.txtSaleRetNo.TabIndex = 1;
            this.Controls.Add(this.txtSaleRetNo);
            // lblSaleRetDate
            this.lblSaleRetDate.Location = new System.Drawing.Point(270, 35);
            this.lblSaleRetDate.Name = "lblSaleRetDate";
            this.lblSaleRetDate.Size = new System.Drawing.Size(40, 20);
            this.lblSaleRetDate.Text = "Date";
            this.Controls.Add(this.lblSaleRetDate);
            // lblSaleRetNo
            this.lblSaleRetNo.Location = new System.Drawing.Point(10, 35);
            this.lblSaleRetNo.Name = "lblSaleRetNo";
            this.lblSaleRetNo.Size = new System.Drawing.Size(85, 20);
            this.lblSaleRetNo.Text = "Sale Ret. No";
            this.Controls.Add(this.lblSaleRetNo);
            // lblAgainstInvoice
            this.lblAgainstInvoice.Location = new System.Drawing.Point(430, 35);
            this.lblAgainstInvoice.Name = "lblAgainstInvoice";
            this.lblAgainstInvoice.Size = new System.Drawing.Size(105, 20);
            this.lblAgainstInvoice.Text = "Against Invoice";
            this.Controls.Add(this.lblAgainstInvoice);
            // lblPartyAddress
            this.lblPartyAddress.Location = new System.Drawing.Point(10, 91);
            this.lblPartyAddress.Name = "lblPartyAddress";
            this.lblPartyAddress.Size = new System.Drawing.Size(85, 20);
            this.lblPartyAddress.Text = "Address";
            this.Controls.Add(this.lblPartyAddress);
            // txtSno
            this.txtSno.Location = new System.Drawing.Point(210, 32);
            this.txtSno.Name = "txtSno";
            this.txtSno.Size = new System.Drawing.Size(50, 23);
            this.txtSno.TabIndex = 2;
            this.Controls.Add(this.txtSno);
            // txtPlace
            this.txtPlace.Location = new System.Drawing.Point(480, 60);
            this.txtPlace.Name = "txtPlace";
            this.txtPlace.Size = new System.Drawing.Size(150, 23);
            this.txtPlace.TabIndex = 3;
            this.Controls.Add(this.txtPlace);
            // lblPlace
            this.lblPlace.Location = new System.Drawing.Point(435, 63);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(45, 20);
            this.lblPlace.Text = "Place";
            this.Controls.Add(this.lblPlace);
            // City
            this.City.Location = new System.Drawing.Point(0, 0);
            this.City.Name = "City";
            this.City.Visible = false;
            this.City.Size = new System.Drawing.Size(10, 10);
            this.City.Text = "City";
            this.Controls.Add(this.City);
            // lblPartyName
            this.lblPartyName.Location = new System.Drawing.Point(10, 63);
            this.lblPartyName.Name = "lblPartyName";
            this.lblPartyName.Size = new System.Drawing.Size(85, 20);
            this.lblPartyName.Text = "Party";
            this.Controls.Add(this.lblPartyName);
            // lblRemarks
            this.lblRemarks.Location = new System.Drawing.Point(755, 147);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(65, 20);
            this.lblRemarks.Text = "Remarks";
            this.Controls.Add(this.lblRemarks);
            // txtRemarks
            this.txtRemarks.Location = new System.Drawing.Point(825, 144);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(260, 23);
            this.txtRemarks.TabIndex = 4;
            this.Controls.Add(this.txtRemarks);
            // lblWayBill
            this.lblWayBill.Location = new System.Drawing.Point(560, 147);
            this.lblWayBill.Name = "lblWayBill";
            this.lblWayBill.Size = new System.Drawing.Size(65, 20);
            this.lblWayBill.Text = "Way Bill";
            this.Controls.Add(this.lblWayBill);
            // txtWayBill
            this.txtWayBill.Location = new System.Drawing.Point(625, 144);
            this.txtWayBill.Name = "txtWayBill";
            this.txtWayBill.Size = new System.Drawing.Size(120, 23);
            this.txtWayBill.TabIndex = 5;
            this.Controls.Add(this.txtWayBill);
            // dtpLRDate
            this.dtpLRDate.Location = new System.Drawing.Point(945, 116);
            this.dtpLRDate.Name = "dtpLRDate";
            this.dtpLRDate.Size = new System.Drawing.Size(110, 23);
            this.dtpLRDate.CustomFormat = "dd/MM/yyyy";
            this.dtpLRDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpLRDate.TabIndex = 6;
            this.Controls.Add(this.dtpLRDate);
            // dtpChallanDate
            this.dtpChallanDate.Location = new System.Drawing.Point(945, 88);
            this.dtpChallanDate.Name = "dtpChallanDate";
            this.dtpChallanDate.Size = new System.Drawing.Size(110, 23);
            this.dtpChallanDate.CustomFormat = "dd/MM/yyyy";
            this.dtpChallanDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpChallanDate.TabIndex = 7;
            this.Controls.Add(this.dtpChallanDate);
            // lblChallanNo
            this.lblChallanNo.Location = new System.Drawing.Point(640, 91);
            this.lblChallanNo.Name = "lblChallanNo";
            this.lblChallanNo.Size = new System.Drawing.Size(85, 20);
            this.lblChallanNo.Text = "Challan No";
            this.Controls.Add(this.lblChallanNo);
            // lblChallanDate
            this.lblChallanDate.Location = new System.Drawing.Point(850, 91);
            this.lblChallanDate.Name = "lblChallanDate";
            this.lblChallanDate.Size = new System.Drawing.Size(90, 20);
            this.lblChallanDate.Text = "Challan Date";
            this.Controls.Add(this.lblChallanDate);
            // txtChallanNo
            this.txtChallanNo.Location = new System.Drawing.Point(730, 88);
            this.txtChallanNo.Name = "txtChallanNo";
            this.txtChallanNo.Size = new System.Drawing.Size(110, 23);
            this.txtChallanNo.TabIndex = 8;
            this.Controls.Add(this.txtChallanNo);
            // lblLRNo
            this.lblLRNo.Location = new System.Drawing.Point(640, 119);
            this.lblLRNo.Name = "lblLRNo";
            this.lblLRNo.Size = new System.Drawing.Size(85, 20);
            this.lblLRNo.Text = "LR No";
            this.Controls.Add(this.lblLRNo);
            // lblLRDate
            this.lblLRDate.Location = new System.Drawing.Point(850, 119);
            this.lblLRDate.Name = "lblLRDate";
            this.lblLRDate.Size = new System.Drawing.Size(90, 20);
            this.lblLRDate.Text = "LR Date";
            this.Controls.Add(this.lblLRDate);
            // txtLRNo
            this.txtLRNo.Location = new System.Drawing.Point(730, 116);
            this.txtLRNo.Name = "txtLRNo";
            this.txtLRNo.Size = new System.Drawing.Size(110, 23);
            this.txtLRNo.TabIndex = 9;
            this.Controls.Add(this.txtLRNo);
            // txtWeight
            this.txtWeight.Location = new System.Drawing.Point(470, 144);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Size = new System.Drawing.Size(80, 23);
            this.txtWeight.TabIndex = 10;
            this.Controls.Add(this.txtWeight);
            // lblWeight
            this.lblWeight.Location = new System.Drawing.Point(415, 147);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(55, 20);
            this.lblWeight.Text = "Weight";
            this.Controls.Add(this.lblWeight);
            // txtCase
            this.txtCase.Location = new System.Drawing.Point(345, 144);
            this.txtCase.Name = "txtCase";
            this.txtCase.Size = new System.Drawing.Size(60, 23);
            this.txtCase.TabIndex = 11;
            this.Controls.Add(this.txtCase);
            // lblCase
            this.lblCase.Location = new System.Drawing.Point(305, 147);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new System.Drawing.Size(40, 20);
            this.lblCase.Text = "Case";
            this.Controls.Add(this.lblCase);
            // cbTransporter
            this.cbTransporter.Location = new System.Drawing.Point(95, 144);
            this.cbTransporter.Name = "cbTransporter";
            this.cbTransporter.Size = new System.Drawing.Size(200, 23);
            this.cbTransporter.TabIndex = 12;
            this.Controls.Add(this.cbTransporter);
            // lblTransporter
            this.lblTransporter.Location = new System.Drawing.Point(10, 147);
            this.lblTransporter.Name = "lblTransporter";
            this.lblTransporter.Size = new System.Drawing.Size(85, 20);
            this.lblTransporter.Text = "Transporter";
            this.Controls.Add(this.lblTransporter);
            // lblGrand
            this.lblGrand.Location = new System.Drawing.Point(735, 637);
            this.lblGrand.Name = "lblGrand";
            this.lblGrand.Size = new System.Drawing.Size(95, 20);
            this.lblGrand.Text = "Grand Total";
            this.Controls.Add(this.lblGrand);
            // txtDiscountBill
            this.txtDiscountBill.Location = new System.Drawing.Point(1005, 480);
            this.txtDiscountBill.Name = "txtDiscountBill";
            this.txtDiscountBill.Size = new System.Drawing.Size(80, 20);
            this.txtDiscountBill.TabIndex = 13;
            this.Controls.Add(this.txtDiscountBill);
            // txtDiscountPer
            this.txtDiscountPer.Location = new System.Drawing.Point(955, 480);
            this.txtDiscountPer.Name = "txtDiscountPer";
            this.txtDiscountPer.Size = new System.Drawing.Size(45, 20);
            this.txtDiscountPer.TabIndex = 14;
            this.Controls.Add(this.txtDiscountPer);
            // txtExcisePer
            this.txtExcisePer.Location = new System.Drawing.Point(955, 524);
            this.txtExcisePer.Name = "txtExcisePer";
            this.txtExcisePer.Size = new System.Drawing.Size(45, 20);
            this.txtExcisePer.TabIndex = 15;
            this.Controls.Add(this.txtExcisePer);
            // cbExcise
            this.cbExcise.Location = new System.Drawing.Point(830, 524);
            this.cbExcise.Name = "cbExcise";
            this.cbExcise.Size = new System.Drawing.Size(120, 21);
            this.cbExcise.TabIndex = 16;
            this.Controls.Add(this.cbExcise);
            // txtExcise
            this.txtExcise.Location = new System.Drawing.Point(1005, 524);
            this.txtExcise.Name = "txtExcise";
            this.txtExcise.Size = new System.Drawing.Size(80, 20);
            this.txtExcise.TabIndex = 17;
            this.Controls.Add(this.txtExcise);
            // cbMisc
            this.cbMisc.Location = new System.Drawing.Point(830, 590);
            this.cbMisc.Name = "cbMisc";
            this.cbMisc.Size = new System.Drawing.Size(170, 21);
            this.cbMisc.TabIndex = 18;
            this.Controls.Add(this.cbMisc);
            // cbOther
            this.cbOther.Location = new System.Drawing.Point(830, 568);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(170, 21);
            this.cbOther.TabIndex = 19;
            this.Controls.Add(this.cbOther);
            // cbFreight
            this.cbFreight.Location = new System.Drawing.Point(830, 546);
            this.cbFreight.Name = "cbFreight";
            this.cbFreight.Size = new System.Drawing.Size(170, 21);
            this.cbFreight.TabIndex = 20;
            this.Controls.Add(this.cbFreight);
            // lblDiscount
            this.lblDiscount.Location = new System.Drawing.Point(735, 483);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(95, 20);
            this.lblDiscount.Text = "Discount %";
            this.Controls.Add(this.lblDiscount);
            // txtRound
            this.txtRound.Location = new System.Drawing.Point(1005, 612);
            this.txtRound.Name = "txtRound";
            this.txtRound.Size = new System.Drawing.Size(80, 20);
            this.txtRound.TabIndex = 21;
            this.Controls.Add(this.txtRound);
            // txtTaxPer
            this.txtTaxPer.Location = new System.Drawing.Point(955, 502);
            this.txtTaxPer.Name = "txtTaxPer";
            this.txtTaxPer.Size = new System.Drawing.Size(45, 20);
            this.txtTaxPer.TabIndex = 22;
            this.Controls.Add(this.txtTaxPer);
            // cbTax
            this.cbTax.Location = new System.Drawing.Point(830, 502);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(120, 21);
            this.cbTax.TabIndex = 23;
            this.Controls.Add(this.cbTax);
            // txtMisc
            this.txtMisc.Location = new System.Drawing.Point(1005, 590);
            this.txtMisc.Name = "txtMisc";
            this.txtMisc.Size = new System.Drawing.Size(80, 20);
            this.txtMisc.TabIndex = 24;
            this.Controls.Add(this.txtMisc);
            // lblExcise
            this.lblExcise.Location = new System.Drawing.Point(735, 527);
            this.lblExcise.Name = "lblExcise";
            this.lblExcise.Size = new System.Drawing.Size(95, 20);
            this.lblExcise.Text = "Excise";
            this.Controls.Add(this.lblExcise);
            // txtFreight
            this.txtFreight.Location = new System.Drawing.Point(1005, 546);
            this.txtFreight.Name = "txtFreight";
            this.txtFreight.Size = new System.Drawing.Size(80, 20);
            this.txtFreight.TabIndex = 25;
            this.Controls.Add(this.txtFreight);
            // txtOther
            this.txtOther.Location = new System.Drawing.Point(1005, 568);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(80, 20);
            this.txtOther.TabIndex = 26;
            this.Controls.Add(this.txtOther);
            // txtTax
            this.txtTax.Location = new System.Drawing.Point(1005, 502);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(80, 20);
            this.txtTax.TabIndex = 27;
            this.Controls.Add(this.txtTax);
            // lblTax
            this.lblTax.Location = new System.Drawing.Point(735, 505);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(95, 20);
            this.lblTax.Text = "Tax";
            this.Controls.Add(this.lblTax);
            // txtTotalAmount
            this.txtTotalAmount.Location = new System.Drawing.Point(1005, 458);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.Size = new System.Drawing.Size(80, 20);
            this.txtTotalAmount.TabIndex = 28;
            this.Controls.Add(this.txtTotalAmount);
            // lblFreight
            this.lblFreight.Location = new System.Drawing.Point(735, 549);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Size = new System.Drawing.Size(95, 20);
            this.lblFreight.Text = "Freight";
            this.Controls.Add(this.lblFreight);
            // lblMisc
            this.lblMisc.Location = new System.Drawing.Point(735, 593);
            this.lblMisc.Name = "lblMisc";
            this.lblMisc.Size = new System.Drawing.Size(95, 20);
            this.lblMisc.Text = "Misc";
            this.Controls.Add(this.lblMisc);
            // lblRound
            this.lblRound.Location = new System.Drawing.Point(735, 615);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(95, 20);
            this.lblRound.Text = "Round Off";
            this.Controls.Add(this.lblRound);
            // lblTotalAmount
            this.lblTotalAmount.Location = new System.Drawing.Point(735, 461);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(95, 20);
            this.lblTotalAmount.Text = "Total Amount";
            this.Controls.Add(this.lblTotalAmount);
            // lblOther
            this.lblOther.Location = new System.Drawing.Point(735, 571);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(95, 20);
            this.lblOther.Text = "Other";
            this.Controls.Add(this.lblOther);
            // txtGrand
            this.txtGrand.Location = new System.Drawing.Point(1005, 634);
            this.txtGrand.Name = "txtGrand";
            this.txtGrand.Size = new System.Drawing.Size(80, 20);
            this.txtGrand.TabIndex = 29;
            this.Controls.Add(this.txtGrand);
            // txtParty
            this.txtParty.Location = new System.Drawing.Point(95, 60);
            this.txtParty.Name = "txtParty";
            this.txtParty.Size = new System.Drawing.Size(330, 23);
            this.txtParty.TabIndex = 30;
            this.Controls.Add(this.txtParty);
            // rtbPartyDetails
            this.rtbPartyDetails.Location = new System.Drawing.Point(95, 88);
            this.rtbPartyDetails.Name = "rtbPartyDetails";
            this.rtbPartyDetails.Size = new System.Drawing.Size(535, 50);
            this.rtbPartyDetails.TabIndex = 31;
            this.Controls.Add(this.rtbPartyDetails);
            // cbInvoiceType
            this.cbInvoiceType.Location = new System.Drawing.Point(750, 32);
            this.cbInvoiceType.Name = "cbInvoiceType";
            this.cbInvoiceType.Items.AddRange(new object[] { "Retail", "WholeSale" });
            this.cbInvoiceType.Size = new System.Drawing.Size(100, 23);
            this.cbInvoiceType.TabIndex = 32;
            this.Controls.Add(this.cbInvoiceType);
            // lblSaleType
            this.lblSaleType.Location = new System.Drawing.Point(675, 35);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Size = new System.Drawing.Size(70, 20);
            this.lblSaleType.Text = "Sale Type";
            this.Controls.Add(this.lblSaleType);
            // lblPayment
            this.lblPayment.Location = new System.Drawing.Point(860, 35);
            this.lblPayment.Name = "lblPayment";
            this.lblPayment.Size = new System.Drawing.Size(60, 20);
            this.lblPayment.Text = "Payment";
            this.Controls.Add(this.lblPayment);
            // cbPayType
            this.cbPayType.Location = new System.Drawing.Point(925, 32);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Items.AddRange(new object[] { "Cash", "Credit" });
            this.cbPayType.Size = new System.Drawing.Size(100, 23);
            this.cbPayType.TabIndex = 33;
            this.Controls.Add(this.cbPayType);
            // txtCashAddress
            this.txtCashAddress.Location = new System.Drawing.Point(5, 29);
            this.txtCashAddress.Name = "txtCashAddress";
            this.txtCashAddress.Size = new System.Drawing.Size(288, 20);
            this.txtCashAddress.TabIndex = 34;
            this.pnlCashDetail.Controls.Add(this.txtCashAddress);
            // txtCashParty
            this.txtCashParty.Location = new System.Drawing.Point(5, 5);
            this.txtCashParty.Name = "txtCashParty";
            this.txtCashParty.Size = new System.Drawing.Size(288, 20);
            this.txtCashParty.TabIndex = 35;
            this.pnlCashDetail.Controls.Add(this.txtCashParty);
            // txtInvoiceNo
            this.txtInvoiceNo.Location = new System.Drawing.Point(540, 32);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(125, 23);
            this.txtInvoiceNo.TabIndex = 36;
            this.Controls.Add(this.txtInvoiceNo);
            // label1
            this.label1.Location = new System.Drawing.Point(5, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "Address :";
            this.pnlLedger.Controls.Add(this.label1);
            // label2
            this.label2.Location = new System.Drawing.Point(5, 364);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.Text = "Mobile :";
            this.pnlLedger.Controls.Add(this.label2);
            // label3
            this.label3.Location = new System.Drawing.Point(5, 386);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 20);
            this.label3.Text = "GSTIN :";
            this.pnlLedger.Controls.Add(this.label3);
            // lblLedgTin
            this.lblLedgTin.Location = new System.Drawing.Point(80, 386);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Size = new System.Drawing.Size(300, 20);
            this.lblLedgTin.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // lblLedgMobile
            this.lblLedgMobile.Location = new System.Drawing.Point(80, 364);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 20);
            this.lblLedgMobile.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            // lblLedgAddress
            this.lblLedgAddress.Location = new System.Drawing.Point(80, 342);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Size = new System.Drawing.Size(840, 20);
            this.lblLedgAddress.Text = "";
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            // cbStoreSelection
            this.cbStoreSelection.Location = new System.Drawing.Point(70, 8);
            this.cbStoreSelection.Name = "cbStoreSelection";
            this.cbStoreSelection.Size = new System.Drawing.Size(260, 21);
            this.cbStoreSelection.TabIndex = 37;
            this.pnlStoreSelection.Controls.Add(this.cbStoreSelection);
            // lblStoreSelect
            this.lblStoreSelect.Location = new System.Drawing.Point(8, 11);
            this.lblStoreSelect.Name = "lblStoreSelect";
            this.lblStoreSelect.Size = new System.Drawing.Size(60, 20);
            this.lblStoreSelect.Text = "Store";
            this.pnlStoreSelection.Controls.Add(this.lblStoreSelect);
            // btnBillDetails
            this.btnBillDetails.Location = new System.Drawing.Point(2, 2);
            this.btnBillDetails.Name = "btnBillDetails";
            this.btnBillDetails.Size = new System.Drawing.Size(144, 23);
            this.btnBillDetails.Text = "Close";
            this.btnBillDetails.TabIndex = 38;
            this.pnlBillDetails.Controls.Add(this.btnBillDetails);
            // label4
            this.label4.Location = new System.Drawing.Point(2, 2);
            this.label4.Name = "label4";
            this.label4.Visible = false;
            this.label4.Size = new System.Drawing.Size(10, 10);
            this.label4.Text = "Product";
            this.pnlBillDetails.Controls.Add(this.label4);
            // label6
            this.label6.Location = new System.Drawing.Point(2, 2);
            this.label6.Name = "label6";
            this.label6.Visible = false;
            this.label6.Size = new System.Drawing.Size(10, 10);
            this.label6.Text = "Product";
            this.pnlBillDetails.Controls.Add(this.label6);
            // txtProduct
            this.txtProduct.Location = new System.Drawing.Point(125, 189);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(200, 23);
            this.txtProduct.TabIndex = 39;
            this.Controls.Add(this.txtProduct);
            // txtAmount
            this.txtAmount.Location = new System.Drawing.Point(923, 189);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(75, 23);
            this.txtAmount.TabIndex = 40;
            this.Controls.Add(this.txtAmount);
            // lblTradeRate
            this.lblTradeRate.Location = new System.Drawing.Point(923, 172);
            this.lblTradeRate.Name = "lblTradeRate";
            this.lblTradeRate.Size = new System.Drawing.Size(75, 17);
            this.lblTradeRate.Text = "Amount";
            this.Controls.Add(this.lblTradeRate);
            // txtExp
            this.txtExp.Location = new System.Drawing.Point(568, 189);
            this.txtExp.Name = "txtExp";
            this.txtExp.Size = new System.Drawing.Size(55, 23);
            this.txtExp.TabIndex = 41;
            this.Controls.Add(this.txtExp);
            // lblExp
            this.lblExp.Location = new System.Drawing.Point(568, 172);
            this.lblExp.Name = "lblExp";
            this.lblExp.Size = new System.Drawing.Size(55, 17);
            this.lblExp.Text = "Exp";
            this.Controls.Add(this.lblExp);
            // txtDisc
            this.txtDisc.Location = new System.Drawing.Point(873, 189);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(45, 23);
            this.txtDisc.TabIndex = 42;
            this.Controls.Add(this.txtDisc);
            // lblDisc
            this.lblDisc.Location = new System.Drawing.Point(873, 172);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(45, 17);
            this.lblDisc.Text = "Disc %";
            this.Controls.Add(this.lblDisc);
            // cbCompany
            this.cbCompany.Location = new System.Drawing.Point(10, 189);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(110, 23);
            this.cbCompany.TabIndex = 43;
            this.Controls.Add(this.cbCompany);
            // lblCompany
            this.lblCompany.Location = new System.Drawing.Point(10, 172);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(110, 17);
            this.lblCompany.Text = "Company";
            this.Controls.Add(this.lblCompany);
            // txtMRP
            this.txtMRP.Location = new System.Drawing.Point(738, 189);
            this.txtMRP.Name = "txtMRP";
            this.txtMRP.Size = new System.Drawing.Size(60, 23);
            this.txtMRP.TabIndex = 44;
            this.Controls.Add(this.txtMRP);
            // lblMRP
            this.lblMRP.Location = new System.Drawing.Point(738, 172);
            this.lblMRP.Name = "lblMRP";
            this.lblMRP.Size = new System.Drawing.Size(60, 17);
            this.lblMRP.Text = "MRP";
            this.Controls.Add(this.lblMRP);
            // txtFree
            this.txtFree.Location = new System.Drawing.Point(688, 189);
            this.txtFree.Name = "txtFree";
            this.txtFree.Size = new System.Drawing.Size(45, 23);
            this.txtFree.TabIndex = 45;
            this.Controls.Add(this.txtFree);
            // lblFree
            this.lblFree.Location = new System.Drawing.Point(688, 172);
            this.lblFree.Name = "lblFree";
            this.lblFree.Size = new System.Drawing.Size(45, 17);
            this.lblFree.Text = "Free";
            this.Controls.Add(this.lblFree);
            // txtRate
            this.txtRate.Location = new System.Drawing.Point(803, 189);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(65, 23);
            this.txtRate.TabIndex = 46;
            this.Controls.Add(this.txtRate);
            // lblRate
            this.lblRate.Location = new System.Drawing.Point(803, 172);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(65, 17);
            this.lblRate.Text = "Rate";
            this.Controls.Add(this.lblRate);
            // txtQty
            this.txtQty.Location = new System.Drawing.Point(628, 189);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(55, 23);
            this.txtQty.TabIndex = 47;
            this.Controls.Add(this.txtQty);
            // txtBatchNo
            this.txtBatchNo.Location = new System.Drawing.Point(330, 189);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(173, 23);
            this.txtBatchNo.TabIndex = 48;
            this.Controls.Add(this.txtBatchNo);
            // lblQty
            this.lblQty.Location = new System.Drawing.Point(628, 172);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(55, 17);
            this.lblQty.Text = "Qty";
            this.Controls.Add(this.lblQty);
            // lblBatch
            this.lblBatch.Location = new System.Drawing.Point(330, 172);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(173, 17);
            this.lblBatch.Text = "Batch";
            this.Controls.Add(this.lblBatch);
            // lblProduct
            this.lblProduct.Location = new System.Drawing.Point(125, 172);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(200, 17);
            this.lblProduct.Text = "Product";
            this.Controls.Add(this.lblProduct);
            // txtProdRemark1
            this.txtProdRemark1.Location = new System.Drawing.Point(850, 233);
            this.txtProdRemark1.Name = "txtProdRemark1";
            this.txtProdRemark1.Size = new System.Drawing.Size(80, 23);
            this.txtProdRemark1.TabIndex = 49;
            this.Controls.Add(this.txtProdRemark1);
            // cbStore
            this.cbStore.Location = new System.Drawing.Point(10, 233);
            this.cbStore.Name = "cbStore";
            this.cbStore.Size = new System.Drawing.Size(100, 23);
            this.cbStore.TabIndex = 50;
            this.Controls.Add(this.cbStore);
            // txtMfg
            this.txtMfg.Location = new System.Drawing.Point(508, 189);
            this.txtMfg.Name = "txtMfg";
            this.txtMfg.Size = new System.Drawing.Size(55, 23);
            this.txtMfg.TabIndex = 51;
            this.Controls.Add(this.txtMfg);
            // txtProdRemark2
            this.txtProdRemark2.Location = new System.Drawing.Point(933, 233);
            this.txtProdRemark2.Name = "txtProdRemark2";
            this.txtProdRemark2.Size = new System.Drawing.Size(80, 23);
            this.txtProdRemark2.TabIndex = 52;
            this.Controls.Add(this.txtProdRemark2);
            // lblStore
            this.lblStore.Location = new System.Drawing.Point(10, 216);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(100, 17);
            this.lblStore.Text = "Store";
            this.Controls.Add(this.lblStore);
            // lblMfg
            this.lblMfg.Location = new System.Drawing.Point(508, 172);
            this.lblMfg.Name = "lblMfg";
            this.lblMfg.Size = new System.Drawing.Size(55, 17);
            this.lblMfg.Text = "Mfg";
            this.Controls.Add(this.lblMfg);
            // lblProdTax
            this.lblProdTax.Location = new System.Drawing.Point(115, 216);
            this.lblProdTax.Name = "lblProdTax";
            this.lblProdTax.Size = new System.Drawing.Size(320, 17);
            this.lblProdTax.Text = "Tax / % / Tax On / MRP Type";
            this.Controls.Add(this.lblProdTax);
            // cbMfgBy
            this.cbMfgBy.Location = new System.Drawing.Point(1018, 233);
            this.cbMfgBy.Name = "cbMfgBy";
            this.cbMfgBy.Visible = false;
            this.cbMfgBy.Size = new System.Drawing.Size(70, 23);
            this.cbMfgBy.TabIndex = 53;
            this.Controls.Add(this.cbMfgBy);
            // lblProdExcise
            this.lblProdExcise.Location = new System.Drawing.Point(440, 216);
            this.lblProdExcise.Name = "lblProdExcise";
            this.lblProdExcise.Size = new System.Drawing.Size(310, 17);
            this.lblProdExcise.Text = "Excise / % / On / MRP Type";
            this.Controls.Add(this.lblProdExcise);
            // lblMfgBy
            this.lblMfgBy.Location = new System.Drawing.Point(1018, 216);
            this.lblMfgBy.Name = "lblMfgBy";
            this.lblMfgBy.Visible = false;
            this.lblMfgBy.Size = new System.Drawing.Size(70, 17);
            this.lblMfgBy.Text = "Mfg By";
            this.Controls.Add(this.lblMfgBy);
            // txtProductExcise
            this.txtProductExcise.Location = new System.Drawing.Point(553, 233);
            this.txtProductExcise.Name = "txtProductExcise";
            this.txtProductExcise.Size = new System.Drawing.Size(40, 23);
            this.txtProductExcise.TabIndex = 54;
            this.Controls.Add(this.txtProductExcise);
            // cbExciseMRPType
            this.cbExciseMRPType.Location = new System.Drawing.Point(669, 233);
            this.cbExciseMRPType.Name = "cbExciseMRPType";
            this.cbExciseMRPType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbExciseMRPType.Size = new System.Drawing.Size(80, 23);
            this.cbExciseMRPType.TabIndex = 55;
            this.Controls.Add(this.cbExciseMRPType);
            // txtProductTax
            this.txtProductTax.Location = new System.Drawing.Point(238, 233);
            this.txtProductTax.Name = "txtProductTax";
            this.txtProductTax.Size = new System.Drawing.Size(40, 23);
            this.txtProductTax.TabIndex = 56;
            this.Controls.Add(this.txtProductTax);
            // cbExciseOn
            this.cbExciseOn.Location = new System.Drawing.Point(596, 233);
            this.cbExciseOn.Name = "cbExciseOn";
            this.cbExciseOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbExciseOn.Size = new System.Drawing.Size(70, 23);
            this.cbExciseOn.TabIndex = 57;
            this.Controls.Add(this.cbExciseOn);
            // lblProdRemark
            this.lblProdRemark.Location = new System.Drawing.Point(850, 216);
            this.lblProdRemark.Name = "lblProdRemark";
            this.lblProdRemark.Size = new System.Drawing.Size(163, 17);
            this.lblProdRemark.Text = "Remarks";
            this.Controls.Add(this.lblProdRemark);
            // cbTaxOn
            this.cbTaxOn.Location = new System.Drawing.Point(281, 233);
            this.cbTaxOn.Name = "cbTaxOn";
            this.cbTaxOn.Items.AddRange(new object[] { "Trade", "M.R.P." });
            this.cbTaxOn.Size = new System.Drawing.Size(70, 23);
            this.cbTaxOn.TabIndex = 58;
            this.Controls.Add(this.cbTaxOn);
            // cbProductTax
            this.cbProductTax.Location = new System.Drawing.Point(115, 233);
            this.cbProductTax.Name = "cbProductTax";
            this.cbProductTax.Size = new System.Drawing.Size(120, 23);
            this.cbProductTax.TabIndex = 59;
            this.Controls.Add(this.cbProductTax);
            // cbTaxMrpType
            this.cbTaxMrpType.Location = new System.Drawing.Point(354, 233);
            this.cbTaxMrpType.Name = "cbTaxMrpType";
            this.cbTaxMrpType.Items.AddRange(new object[] { "Inclusive", "Exclusive" });
            this.cbTaxMrpType.Size = new System.Drawing.Size(80, 23);
            this.cbTaxMrpType.TabIndex = 60;
            this.Controls.Add(this.cbTaxMrpType);
            // cbProductExcise
            this.cbProductExcise.Location = new System.Drawing.Point(440, 233);
            this.cbProductExcise.Name = "cbProductExcise";
            this.cbProductExcise.Size = new System.Drawing.Size(110, 23);
            this.cbProductExcise.TabIndex = 61;
            this.Controls.Add(this.cbProductExcise);
            // lblPackSize
            this.lblPackSize.Location = new System.Drawing.Point(1018, 236);
            this.lblPackSize.Name = "lblPackSize";
            this.lblPackSize.Size = new System.Drawing.Size(70, 20);
            this.lblPackSize.Text = "Pack Size";
            this.Controls.Add(this.lblPackSize);
            // lblUnit
            this.lblUnit.Location = new System.Drawing.Point(1003, 172);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(40, 17);
            this.lblUnit.Text = "Unit";
            this.Controls.Add(this.lblUnit);
            // txtUnit
            this.txtUnit.Location = new System.Drawing.Point(1003, 189);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(40, 23);
            this.txtUnit.TabIndex = 62;
            this.Controls.Add(this.txtUnit);
            // cbSaleRetProdType
            this.cbSaleRetProdType.Location = new System.Drawing.Point(755, 233);
            this.cbSaleRetProdType.Name = "cbSaleRetProdType";
            this.cbSaleRetProdType.Items.AddRange(new object[] { "1.Saleable" });
            this.cbSaleRetProdType.Size = new System.Drawing.Size(90, 23);
            this.cbSaleRetProdType.TabIndex = 63;
            this.Controls.Add(this.cbSaleRetProdType);
            // label5
            this.label5.Location = new System.Drawing.Point(8, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(300, 18);
            this.label5.Text = "Dues Adjustment";
            this.pnlDuesAdjustment.Controls.Add(this.label5);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(800, 310);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.Text = "Save";
            this.btnSave.TabIndex = 64;
            this.pnlDuesAdjustment.Controls.Add(this.btnSave);
            // label7
            this.label7.Location = new System.Drawing.Point(755, 216);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 17);
            this.label7.Text = "Return Type";
            this.Controls.Add(this.label7);
            // cbMR
            this.cbMR.Location = new System.Drawing.Point(680, 60);
            this.cbMR.Name = "cbMR";
            this.cbMR.Size = new System.Drawing.Size(200, 23);
            this.cbMR.TabIndex = 65;
            this.Controls.Add(this.cbMR);
            // lblMR
            this.lblMR.Location = new System.Drawing.Point(640, 63);
            this.lblMR.Name = "lblMR";
            this.lblMR.Size = new System.Drawing.Size(40, 20);
            this.lblMR.Text = "MR";
            this.Controls.Add(this.lblMR);
            // btnClosePnlPrint
            this.btnClosePnlPrint.Location = new System.Drawing.Point(240, 68);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Size = new System.Drawing.Size(90, 24);
            this.btnClosePnlPrint.Text = "Close";
            this.btnClosePnlPrint.TabIndex = 66;
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // label13
            this.label13.Location = new System.Drawing.Point(8, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(320, 20);
            this.label13.Text = "Print";
            this.panelPrint.Controls.Add(this.label13);
            // cbPrintFormat
            this.cbPrintFormat.Location = new System.Drawing.Point(100, 35);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Items.AddRange(new object[] { "Format 1", "Format 2" });
            this.cbPrintFormat.Size = new System.Drawing.Size(230, 21);
            this.cbPrintFormat.TabIndex = 67;
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            // label11
            this.label11.Location = new System.Drawing.Point(8, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 20);
            this.label11.Text = "Print Format";
            this.panelPrint.Controls.Add(this.label11);
            // dgv1
            this.dgv1.Location = new System.Drawing.Point(10, 262);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(1075, 190);
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.Make, this.Items, this.BatchNo, this.MfgDate, this.ExpDate, this.Quantity, this.Fre, this.Dis, this.mr, this.Rates, this.Amt, this.Excise, this.ExciseA, this.Tax, this.TaxA, this.ProdCode, this.Remark1, this.Remark2, this.DcWoTaxAmt, this.WoExcAmt, this.SaleRetType, this.Store, this.PurRate, this.PurCost, this.MfgBy });
            this.dgv1.TabIndex = 68;
            this.Controls.Add(this.dgv1);
            // pnlParty
            this.pnlParty.Location = new System.Drawing.Point(0, 0);
            this.pnlParty.Name = "pnlParty";
            this.pnlParty.Visible = false;
            this.pnlParty.Size = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.pnlParty);
            // pnlMain
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Visible = false;
            this.pnlMain.Size = new System.Drawing.Size(10, 10);
            this.Controls.Add(this.pnlMain);
            // dgvExciseDetails
            this.dgvExciseDetails.Location = new System.Drawing.Point(420, 458);
            this.dgvExciseDetails.Name = "dgvExciseDetails";
            this.dgvExciseDetails.Visible = false;
            this.dgvExciseDetails.Size = new System.Drawing.Size(300, 130);
            this.dgvExciseDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ExcName, this.ExcAmt, this.ExcValue });
            this.dgvExciseDetails.TabIndex = 69;
            this.Controls.Add(this.dgvExciseDetails);
            // dgvTaxDetails
            this.dgvTaxDetails.Location = new System.Drawing.Point(10, 458);
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.Size = new System.Drawing.Size(400, 130);
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.TaxName, this.TaxAmount, this.Value });
            this.dgvTaxDetails.TabIndex = 70;
            this.Controls.Add(this.dgvTaxDetails);
            // pnlCashDetail
            this.pnlCashDetail.Location = new System.Drawing.Point(420, 595);
            this.pnlCashDetail.Name = "pnlCashDetail";
            this.pnlCashDetail.Visible = false;
            this.pnlCashDetail.Size = new System.Drawing.Size(300, 56);
            this.Controls.Add(this.pnlCashDetail);
            // dgvList
            this.dgvList.Location = new System.Drawing.Point(5, 18);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.Visible = false;
            this.dgvList.Size = new System.Drawing.Size(1085, 551);
            this.dgvList.TabIndex = 71;
            this.Controls.Add(this.dgvList);
            // pnlLedger
            this.pnlLedger.Location = new System.Drawing.Point(95, 84);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.Visible = false;
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLedger.Size = new System.Drawing.Size(934, 437);
            this.Controls.Add(this.pnlLedger);
            // dgvPartyDetails
            this.dgvPartyDetails.Location = new System.Drawing.Point(0, 0);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.Size = new System.Drawing.Size(929, 336);
            this.dgvPartyDetails.TabIndex = 72;
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            // pnlStoreSelection
            this.pnlStoreSelection.Location = new System.Drawing.Point(380, 200);
            this.pnlStoreSelection.Name = "pnlStoreSelection";
            this.pnlStoreSelection.Visible = false;
            this.pnlStoreSelection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlStoreSelection.Size = new System.Drawing.Size(340, 40);
            this.Controls.Add(this.pnlStoreSelection);
            // pnlBillDetails
            this.pnlBillDetails.Location = new System.Drawing.Point(935, 2);
            this.pnlBillDetails.Name = "pnlBillDetails";
            this.pnlBillDetails.Size = new System.Drawing.Size(150, 28);
            this.Controls.Add(this.pnlBillDetails);
            // dgvProductDetails
            this.dgvProductDetails.Location = new System.Drawing.Point(125, 213);
            this.dgvProductDetails.Name = "dgvProductDetails";
            this.dgvProductDetails.ReadOnly = true;
            this.dgvProductDetails.Visible = false;
            this.dgvProductDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgvProductDetails.Size = new System.Drawing.Size(837, 240);
            this.dgvProductDetails.TabIndex = 73;
            this.Controls.Add(this.dgvProductDetails);
            // pnlDuesAdjustment
            this.pnlDuesAdjustment.Location = new System.Drawing.Point(90, 110);
            this.pnlDuesAdjustment.Name = "pnlDuesAdjustment";
            this.pnlDuesAdjustment.Size = new System.Drawing.Size(910, 342);
            this.pnlDuesAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDuesAdjustment.Visible = false;
            this.Controls.Add(this.pnlDuesAdjustment);
            // dgvDuesList
            this.dgvDuesList.Location = new System.Drawing.Point(8, 164);
            this.dgvDuesList.Name = "dgvDuesList";
            this.dgvDuesList.ReadOnly = true;
            this.dgvDuesList.Size = new System.Drawing.Size(892, 140);
            this.dgvDuesList.AllowUserToAddRows = false;
            this.dgvDuesList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.BillNo, this.BillRecDate, this.DueDate, this.BillAmt, this.Bal, this.AmtType, this.InwardNo });
            this.dgvDuesList.TabIndex = 74;
            this.pnlDuesAdjustment.Controls.Add(this.dgvDuesList);
            // panelPrint
            this.panelPrint.Location = new System.Drawing.Point(380, 200);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.Visible = false;
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Size = new System.Drawing.Size(340, 100);
            this.Controls.Add(this.panelPrint);
            // ExcName
            this.ExcName.HeaderText = "Exc Name";
            this.ExcName.Name = "ExcName";
            // ExcAmt
            this.ExcAmt.HeaderText = "Exc Amt";
            this.ExcAmt.Name = "ExcAmt";
            // ExcValue
            this.ExcValue.HeaderText = "Exc Value";
            this.ExcValue.Name = "ExcValue";
            // TaxName
            this.TaxName.HeaderText = "Tax Name";
            this.TaxName.Name = "TaxName";
            // TaxAmount
            this.TaxAmount.HeaderText = "Tax Amount";
            this.TaxAmount.Name = "TaxAmount";
            // Value
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            // BillNo
            this.BillNo.HeaderText = "Bill No";
            this.BillNo.Name = "BillNo";
            // BillRecDate
            this.BillRecDate.HeaderText = "Bill Rec Date";
            this.BillRecDate.Name = "BillRecDate";
            // DueDate
            this.DueDate.HeaderText = "Due Date";
            this.DueDate.Name = "DueDate";
            // BillAmt
            this.BillAmt.HeaderText = "Bill Amt";
            this.BillAmt.Name = "BillAmt";
            // Bal
            this.Bal.HeaderText = "Balance";
            this.Bal.Name = "Bal";
            // AmtType
            this.AmtType.HeaderText = "Type";
            this.AmtType.Name = "AmtType";
            // InwardNo
            this.InwardNo.HeaderText = "Inward No";
            this.InwardNo.Name = "InwardNo";
            // Ref1
            this.Ref1.HeaderText = "Ref";
            this.Ref1.Name = "Ref1";
            this.Ref1.Items.AddRange(new object[] { "New Ref", "Adj Ref" });
            // Particulars1
            this.Particulars1.HeaderText = "Particulars";
            this.Particulars1.Name = "Particulars1";
            // DueDate1
            this.DueDate1.HeaderText = "Due Date";
            this.DueDate1.Name = "DueDate1";
            // Amountt
            this.Amountt.HeaderText = "Amount";
            this.Amountt.Name = "Amountt";
            // Type1
            this.Type1.HeaderText = "Type";
            this.Type1.Name = "Type1";
            this.Type1.Items.AddRange(new object[] { "Dr", "Cr" });
            // dataGridViewTextBoxColumn1
            this.dataGridViewTextBoxColumn1.HeaderText = "Narration";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // Balance1
            this.Balance1.HeaderText = "Balance";
            this.Balance1.Name = "Balance1";
            // Sr
            this.Sr.HeaderText = "Sr";
            this.Sr.Name = "Sr";
            // Make
            this.Make.HeaderText = "Make";
            this.Make.Name = "Make";
            // Items
            this.Items.HeaderText = "Items";
            this.Items.Name = "Items";
            // BatchNo
            this.BatchNo.HeaderText = "Batch No";
            this.BatchNo.Name = "BatchNo";
            // MfgDate
            this.MfgDate.HeaderText = "Mfg Date";
            this.MfgDate.Name = "MfgDate";
            // ExpDate
            this.ExpDate.HeaderText = "Exp Date";
            this.ExpDate.Name = "ExpDate";
            // Quantity
            this.Quantity.HeaderText = "Quantity";
            this.Quantity.Name = "Quantity";
            // Fre
            this.Fre.HeaderText = "Free";
            this.Fre.Name = "Fre";
            // Dis
            this.Dis.HeaderText = "Disc %";
            this.Dis.Name = "Dis";
            // mr
            this.mr.HeaderText = "MRP";
            this.mr.Name = "mr";
            // Rates
            this.Rates.HeaderText = "Rate";
            this.Rates.Name = "Rates";
            // Amt
            this.Amt.HeaderText = "Amount";
            this.Amt.Name = "Amt";
            // Excise
            this.Excise.HeaderText = "Excise";
            this.Excise.Name = "Excise";
            // ExciseA
            this.ExciseA.HeaderText = "Excise Amt";
            this.ExciseA.Name = "ExciseA";
            // Tax
            this.Tax.HeaderText = "Tax";
            this.Tax.Name = "Tax";
            // TaxA
            this.TaxA.HeaderText = "Tax Amt";
            this.TaxA.Name = "TaxA";
            // ProdCode
            this.ProdCode.HeaderText = "Prod Code";
            this.ProdCode.Name = "ProdCode";
            // Remark1
            this.Remark1.HeaderText = "Remark 1";
            this.Remark1.Name = "Remark1";
            // Remark2
            this.Remark2.HeaderText = "Remark 2";
            this.Remark2.Name = "Remark2";
            // DcWoTaxAmt
            this.DcWoTaxAmt.HeaderText = "Wo Tax Amt";
            this.DcWoTaxAmt.Name = "DcWoTaxAmt";
            // WoExcAmt
            this.WoExcAmt.HeaderText = "Wo Exc Amt";
            this.WoExcAmt.Name = "WoExcAmt";
            // SaleRetType
            this.SaleRetType.HeaderText = "Sale Ret Type";
            this.SaleRetType.Name = "SaleRetType";
            // Store
            this.Store.HeaderText = "Store";
            this.Store.Name = "Stor";
            // PurRate
            this.PurRate.HeaderText = "Pur Rate";
            this.PurRate.Name = "PurRate";
            // PurCost
            this.PurCost.HeaderText = "Pur Cost";
            this.PurCost.Name = "PurCost";
            // MfgBy
            this.MfgBy.HeaderText = "Mfg By";
            this.MfgBy.Name = "MfgBy";
            this.Load += this.frmSaleReturn_Load;
            // events
            this.cbExcise.SelectedIndexChanged += this.cbExcise_SelectedIndexChanged;
            this.cbTax.SelectedIndexChanged += this.cbTax_SelectedIndexChanged;
            this.dgv1.Leave += this.dgv1_Leave;
            this.dgvPartyDetails.CellDoubleClick += this.dgvPartyDetails_CellDoubleClick;
            this.txtDiscountPer.Leave += this.txtDiscountPer_Leave;
            this.txtParty.KeyPress += this.txtParty_KeyPress;
            this.txtParty.TextChanged += this.txtParty_TextChanged;
            this.txtParty.Leave += this.txtParty_Leave;
            this.dgvList.CellDoubleClick += this.dgvList_CellDoubleClick;
            this.txtParty.KeyDown += this.txtParty_KeyDown;
            this.dgvPartyDetails.RowEnter += this.dgvPartyDetails_RowEnter;
            this.dgvPartyDetails.KeyDown += this.dgvPartyDetails_KeyDown;
            this.dgvPartyDetails.KeyPress += this.dgvPartyDetails_KeyPress;
            this.cbStoreSelection.SelectedIndexChanged += this.cbStoreSelection_SelectedIndexChanged;
            this.btnBillDetails.Click += this.btnBillDetails_Click;
            this.cbCompany.Enter += this.cbCompany_Enter;
            this.cbCompany.KeyPress += this.cbCompany_KeyPress;
            this.txtProduct.Enter += this.txtProduct_Enter;
            this.txtProduct.KeyDown += this.txtProduct_KeyDown;
            this.txtProduct.KeyPress += this.txtProduct_KeyPress;
            this.txtProduct.Leave += this.txtProduct_Leave;
            this.txtProduct.TextChanged += this.txtProduct_TextChanged;
            this.dgvProductDetails.RowEnter += this.dgvProductDetails_RowEnter;
            this.dgvProductDetails.KeyPress += this.dgvProductDetails_KeyPress;
            this.txtBatchNo.KeyPress += this.txtBatchNo_KeyPress;
            this.txtQty.KeyPress += this.txtQty_KeyPress;
            this.txtRate.KeyPress += this.txtRate_KeyPress;
            this.dgvDueAdjustList.KeyDown += this.dgvDueAdjustList_KeyDown;
            this.dgvDueAdjustList.PreviewKeyDown += this.dgvDueAdjustList_PreviewKeyDown;
            this.dgvDuesList.KeyDown += this.dgvDuesList_KeyDown;
            this.dgvDuesList.KeyPress += this.dgvDuesList_KeyPress;
            this.btnSave.Click += this.btnSave_Click;
            // frmSaleReturnManual
            this.pnlBillDetails.BringToFront();
            this.pnlLedger.BringToFront();
            this.pnlStoreSelection.BringToFront();
            this.panelPrint.BringToFront();
            this.dgvList.BringToFront();
            this.dgvProductDetails.BringToFront();
            this.pnlDuesAdjustment.BringToFront();
            this.ClientSize = new System.Drawing.Size(1095, 660);
            this.AutoScroll = true;
            this.KeyPreview = true;
            this.Name = "frmSaleReturnManual";
            this.Text = "Sale Return (Manual)";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExciseDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuesList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
