using System;
using System.Data;
using System.Data.OleDb;

namespace DRATAVIO
{
    partial class frmSale
    {
        private static string SqlParam(OleDbCommand cmd, object value)
        {
            cmd.Parameters.AddWithValue("?", value ?? string.Empty);
            return "?";
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void SaleBillChhModify(string TaxType = "")
        {
            if (cbSaTypeBCH.SelectedIndex == 0)
            {
                try
                {
                    OlTrSave = null;
                    OlTrSave = GeneralClass.con.BeginTransaction();
                    OleDbCommand cmd = new OleDbCommand();
                    cmd.Connection = GeneralClass.con;
                    cmd.Transaction = OlTrSave;
                    cmd.Parameters.Clear();
                    SQL = " Delete from tPartyLedger where PLTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    if (cbPayType.Text.Trim().Equals("Cheque") == false || BankRecUpdateOnly == false)
                    {
                        AcTranType = "Receipt Ag. Sale";
                        cmd.Parameters.Clear();
                        SQL = " Delete from tBankReconciliation Where BrTranType=" + SqlParam(cmd, AcTranType) + " and BrTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and  CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }

                    cmd.Parameters.Clear();
                    SQL = " Delete from tTaxSale where SalTaxInvoiceNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    SQL = " Delete from tExcSale where SalExcInvoiceNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    SQL = " Delete from tSaleOtherCharges Where SalInvoiceNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + "  and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    if (dgvOtherCharges.RowCount > (1) && dgvOtherCharges.Rows[0].Cells[0].Value != null)
                    {
                        for (int ival = 0; ival <= dgvOtherCharges.RowCount - 2; ival++)
                        {
                            cmd.Parameters.Clear();
                            SQL = " Insert Into tSaleOtherCharges Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, GeneralClass.FnYrCode) + "," + SqlParam(cmd, txtInvoice.Text) + ",  " + (ival + 1) + ", " + SqlParam(cmd, dgvOtherCharges.Rows[ival].Cells[4].Value.ToString()) + ", " + SqlParam(cmd, dgvOtherCharges.Rows[ival].Cells[1].Value) + ",  " + SqlParam(cmd, dgvOtherCharges.Rows[ival].Cells[5].Value.ToString()) + ", " + SqlParam(cmd, dgvOtherCharges.Rows[ival].Cells[3].Value) + ",0" + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    System.DateTime DueDate = dtpInvoiceDate.Value;
                    DueDate = DueDate.AddDays(System.Convert.ToInt16(txtDueDays.Text));
                    var DDate = DueDate.Year + "-" + DueDate.Month + "-" + DueDate.Day;
                    if (GeneralClass.IncentiveOnSaleInvoiceReqrd == "True" && GeneralClass.IncentiveStaffWiseInSaleReqrd == false)
                    {
                        AcTranType = "Incentive On Sale";
                        cmd.Parameters.Clear();
                        SQL = " Insert into tPartyLedger Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, MRCode) + "," + SqlParam(cmd, txtInvoice.Text) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + ", " + 0 + ",'" + 0 + "', " + SqlParam(cmd, txtIncentiveOfMR.Text) + ", " + 0 + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ") ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();
                        SQL = " Insert into tParLedgBillAdjust Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, MRCode) + "," + SqlParam(cmd, txtInvoice.Text.Trim()) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text.Trim()) + "," + SqlParam(cmd, DateInvoice) + "," + SqlParam(cmd, txtIncentiveOfMR.Text) + "," + 0D + ", " + SqlParam(cmd, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year) + ",'New Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + SqlParam(cmd, GeneralClass.FnYrCode) + "," + SqlParam(cmd, txtGrand.Text) + ",'" + DDate + "') ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                    }
                    else if (GeneralClass.IncentiveStaffWiseInSaleReqrd == true)
                    {
                        for (int iRow = 0; iRow < ClassForLocVar.dtIncFromMsg.Rows.Count; iRow++)
                        {
                            MRCode = ClassForLocVar.dtIncFromMsg.Rows[iRow]["LdgCode"].ToString();
                            cmd.Parameters.Clear();
                            SQL = " Insert into tPartyLedger Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, MRCode) + "," + SqlParam(cmd, txtInvoice.Text) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + ", " + 0 + ",'" + 0 + "', " + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["IncentiveAmount"]) + ",  " + 0 + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ") ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            cmd.Parameters.Clear();
                            SQL = " Insert into tParLedgBillAdjust Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, MRCode) + "," + SqlParam(cmd, txtInvoice.Text.Trim()) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text.Trim()) + "," + SqlParam(cmd, DateInvoice) + "," + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["IncentiveAmount"]) + "," + 0D + ", " + SqlParam(cmd, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year) + ",'New Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + SqlParam(cmd, GeneralClass.FnYrCode) + "," + SqlParam(cmd, txtGrand.Text) + ",'" + DDate + "') ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            cmd.Parameters.Clear();
                            SQL = " Insert Into tSaleDetailStaffWiseInc Values (" + SqlParam(cmd, GeneralClass.CompID) + ", " + SqlParam(cmd, GeneralClass.FnYrCode) + ", " + SqlParam(cmd, txtInvoice.Text) + ",  " + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["SrNo"].ToString()) + ", " + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["LdgCode"].ToString()) + ",  " + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["IncentivePer"].ToString()) + ", " + SqlParam(cmd, ClassForLocVar.dtIncFromMsg.Rows[iRow]["IncentiveAmount"].ToString()) + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    string Series;
                    Series = "Sale";
                    if (GeneralClass.MultiSeries == "True") Series = cbBillSeries.Text;
                    decimal CashRecd = new decimal(0);
                    decimal CrAmt = new decimal(0);
                    if (cbPayType.Text.Trim().Equals("Cash") || cbPayType.Text.Trim().Equals("Card"))
                    {
                        CashRecd = System.Convert.ToDecimal(txtGrand.Text);
                    }
                    int ItWas = 0;
                    if (SezAppliedOnSelectedLedger == true) ItWas = 1;
                    var TTDueDate = dtpInvoiceDate.Value;
                    TTDueDate = TTDueDate.AddDays(System.Convert.ToInt16(txtDueDays.Text));
                    var SaleDueDate = TTDueDate.ToString("yyyy-MM-dd");
                    cmd.Parameters.Clear();
                    SQL = " Update tSale Set SalPayType=" + SqlParam(cmd, cbPayType.Text.Trim()) + ", SalInvoiceDate=" + SqlParam(cmd, DateInvoice) + ", SalLdgCode=" + SqlParam(cmd, CodeParty) + ", SalOrderNo=" + SqlParam(cmd, txtOrderNo.Text) + ",  SalOrderDate=" + SqlParam(cmd, DateOrder) + ", SalChallanNo=" + SqlParam(cmd, txtChallanNo.Text) + ", SalChallanDate=" + SqlParam(cmd, DateChallan) + ", SalTptCode=" + SqlParam(cmd, CodeTpt) + ", SalWayBill=" + SqlParam(cmd, txtWayBill.Text) + ", SalBox=" + SqlParam(cmd, txtCase.Text) + ", SalWeight=" + SqlParam(cmd, txtWeight.Text) + ", SalLRNo=" + SqlParam(cmd, txtLRNo.Text) + ",  SalLRDate=" + SqlParam(cmd, DateLR) + ", SalRemarks=" + SqlParam(cmd, txtRemarks.Text) + ", SalDiscPer=" + SqlParam(cmd, txtDiscountPer.Text) + ",  SalDiscAmt=" + SqlParam(cmd, txtDiscountBill.Text) + ", SalTotalAmount=" + SqlParam(cmd, txtTotalAmount.Text) + ", SalExcise=" + SqlParam(cmd, txtExcise.Text) + ",  SalTax=" + SqlParam(cmd, txtTax.Text) + ", SalFreight=" + SqlParam(cmd, txtFreight.Text) + ", SalOther=" + SqlParam(cmd, txtOther.Text) + ", SalMisc=" + SqlParam(cmd, txtMisc.Text) + ",  SalRoundOff=" + SqlParam(cmd, txtRound.Text) + ", SalGrandTotal=" + SqlParam(cmd, txtGrand.Text) + ", SalExcCode=" + SqlParam(cmd, ExciseCode) + ", SalTaxCode=" + SqlParam(cmd, TaxCode) + ", SalFreightCode=" + SqlParam(cmd, FreightCode) + ", SalOtherCode=" + SqlParam(cmd, OtherCode) + ", SalMiscCode=" + SqlParam(cmd, MiscCode) + ", SalCashPName=" + SqlParam(cmd, cbCashParty.Text) + ",  SalCashAddress=" + SqlParam(cmd, txtCashAddress.Text) + ", SalSeries=" + SqlParam(cmd, Series) + ", SalTaxType=" + SqlParam(cmd, TaxType) + ", SalDoctCode=" + SqlParam(cmd, DoctCode) + " , SalDueDate='" + SaleDueDate + "', SalMRCode=" + SqlParam(cmd, MRCode) + ", SalCashMobile=" + SqlParam(cmd, cbMobileCashParty.Text) + ", SalRetAmount=" + SqlParam(cmd, txtReturnAmt.Text) + ",  SalModifyNo=SalModifyNo+1 , SalFreightDetail=" + SqlParam(cmd, cbFreghtHead.Text) + ", SalExtraCode=" + SqlParam(cmd, ExtraCode) + ", SalExtra=" + SqlParam(cmd, txtExtra.Text) + ",  SalTotalQty=" + SqlParam(cmd, txtTotalQty.Text) + ", SalItemWiseTotDisc=" + SqlParam(cmd, TotItmWiseDisc) + " , SalCashTinNo=" + SqlParam(cmd, txtRegTinNo.Text) + ",  SalInvoiceIssueDateTime=" + SqlParam(cmd, txtInvoiceIssueDateTime.Text) + ", SalIncentiveOfMR=" + SqlParam(cmd, txtIncentiveOfMR.Text) + ",  SalCashRecd=" + SqlParam(cmd, CashRecd) + ", SalCashReturn=" + SqlParam(cmd, CrAmt) + ", SalServiceDueOn=" + SqlParam(cmd, ServiceDueDate) + ",  SalCurrentReadingKM=" + SqlParam(cmd, txtCurrentReadingKM.Text) + ", SalServiceDueKM=" + SqlParam(cmd, txtServiceDueOnKM.Text) + ", SalCashDiscPer= " + SqlParam(cmd, txtCashDiscPer.Text) + ",  SalCashDiscAmt= " + SqlParam(cmd, txtCashDiscAmt.Text) + ", SalOtherDiscPer=" + SqlParam(cmd, txtOtherDiscPer.Text) + ", SalOtherDiscAmt=" + SqlParam(cmd, txtOtherDiscAmt.Text) + ",  SalGstType=" + SqlParam(cmd, LedgerGstType) + ", SalCessTot=" + SqlParam(cmd, txtCess.Text) + ", SalChequeNo=" + SqlParam(cmd, txtChequeNo.Text) + ",  SalChequeDate='" + dtpChequeDate.Value.ToString("yyyy-MM-dd") + "', SalDelvLdgCode=" + SqlParam(cmd, DelvLdgCode) + ",  SalEntryTime='" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' , SalExitTime='" + dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "',  SalRemarksBills2=" + SqlParam(cmd, txtRemarksBills2.Text) + ", SalRemarksBills3=" + SqlParam(cmd, txtRemarksBills3.Text) + ",  SalRemarksBills4=" + SqlParam(cmd, txtRemarksBills4.Text) + ", SalRemarksBills5=" + SqlParam(cmd, txtRemarksBills5.Text) + ",  SalRemarksBills6=" + SqlParam(cmd, txtRemarksBills6.Text) + ", SalRemarksBills7=" + SqlParam(cmd, txtRemarksBills7.Text) + ",  SalVehicleNo=" + SqlParam(cmd, txtVehicleNo.Text) + ", SalSezApplicable=" + ItWas + ", SalTcsCode=" + SqlParam(cmd, CodeTcs) + ", SalTcs=" + SqlParam(cmd, txtTaxTCS.Text) + "  Where SalInvoiceNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                    if (GeneralClass.TaxPattern.Equals("VAT"))
                        SaleTaxExcSaveVAT();
                    else
                        SaleTaxExcSaveGST();

                    SaleParLedSAVE();

                    SaleDetailModifyNew();

                    if (cbPayType.Text.Trim().Equals("Cash") || cbPayType.Text.Trim().Equals("Card") || cbPayType.Text.Trim() == "Cheque" || cbPayType.Text.Trim() == "Paytm")
                    {
                        if (cbInvoiceType.Text == "WholeSale")
                        {
                            AcTranType = "Sale";
                            cmd.Parameters.Clear();
                            SQL = " Insert into tPartyLedger values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CodeParty) + "," + SqlParam(cmd, txtInvoice.Text) + ",'" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + ", " + 0 + "," + SqlParam(cmd, txtGrand.Text) + ", " + 0 + ", " + 0 + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            AcTranType = "Receipt Ag. Sale";
                            if (cbPayType.Text.Trim().Equals("Cash"))
                            {
                                cmd.Parameters.Clear();
                                SQL = " Insert into tPartyLedger values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CodeParty) + " ," + SqlParam(cmd, txtInvoice.Text) + ",'" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + ", " + 0 + ",'" + 0 + "', " + SqlParam(cmd, ClassForLocVar.SaleCashReceived) + ", " + 0 + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ")";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                cmd.Parameters.Clear();
                                SQL = " Insert into tParLedgBillAdjust values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CodeParty) + "," + SqlParam(cmd, txtInvoice.Text.Trim()) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text.Trim()) + "," + SqlParam(cmd, DateInvoice) + "," + SqlParam(cmd, ClassForLocVar.SaleCashReceived) + ", " + 0D + ", " + SqlParam(cmd, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year) + ",'Adj Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + SqlParam(cmd, GeneralClass.FnYrCode) + "," + SqlParam(cmd, ClassForLocVar.SaleCashReceived) + ",'" + SaleDueDate + "') ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                            else
                            {
                                cmd.Parameters.Clear();
                                SQL = " Insert into tPartyLedger values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CodeParty) + " ," + SqlParam(cmd, txtInvoice.Text) + ",'" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + ", " + 0 + ",'" + 0 + "', " + SqlParam(cmd, txtGrand.Text) + ", " + 0 + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ")";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                cmd.Parameters.Clear();
                                SQL = " Insert into tParLedgBillAdjust values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CodeParty) + "," + SqlParam(cmd, txtInvoice.Text.Trim()) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text.Trim()) + "," + SqlParam(cmd, DateInvoice) + "," + SqlParam(cmd, ClassForLocVar.SaleCashReceived) + ", " + 0D + ", " + SqlParam(cmd, txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year) + ",'Adj Ref', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "'," + SqlParam(cmd, GeneralClass.FnYrCode) + "," + SqlParam(cmd, txtGrand.Text) + ",'" + SaleDueDate + "') ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }

                        AcTranType = "Receipt Ag. Sale";
                        if (cbInvoiceType.Text == "WholeSale" && cbPayType.Text.Trim() == "Cash")
                        {
                            cmd.Parameters.Clear();
                            SQL = " Insert into tPartyLedger values ( " + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CashCode) + "," + SqlParam(cmd, txtInvoice.Text) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + "," + 0 + "," + 0 + "," + 0 + ", " + SqlParam(cmd, ClassForLocVar.SaleCashReceived) + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            cmd.Parameters.Clear();
                            SQL = " Insert into tPartyLedger values ( " + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, AcTranType) + "," + SqlParam(cmd, CashCode) + "," + SqlParam(cmd, txtInvoice.Text) + ", '" + 0 + "'," + SqlParam(cmd, txtInvoice.Text) + "," + SqlParam(cmd, DateInvoice) + "," + 0 + "," + 0 + "," + 0 + ", " + SqlParam(cmd, txtGrand.Text) + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ")";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                            if (cbPayType.Text.Trim() == "Cheque" && BankRecUpdateOnly == false)
                            {
                                cmd.Parameters.Clear();
                                SQL = " Insert Into tBankReconciliation Values (" + SqlParam(cmd, GeneralClass.CompID) + "," + SqlParam(cmd, GeneralClass.FnYrCode) + ", " + SqlParam(cmd, CashCode) + "," + SqlParam(cmd, AcTranType) + ", " + SqlParam(cmd, txtInvoice.Text) + ",'" + dtpChequeDate.Value.ToString("yyyy-MM-dd") + "'," + SqlParam(cmd, txtGrand.Text) + ",'Dr', " + SqlParam(cmd, txtChequeNo.Text) + ",'1900-01-01','')";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                            else if (cbPayType.Text.Trim() == "Cheque" && BankRecUpdateOnly == true)
                            {
                                cmd.Parameters.Clear();
                                SQL = " Update tBankReconciliation Set BrLdgCode=" + SqlParam(cmd, CashCode) + ", BrTranDate='" + dtpChequeDate.Value.ToString("yyyy-MM-dd") + "',  BrTranAmount=" + SqlParam(cmd, txtGrand.Text) + ", BrChequeNo=" + SqlParam(cmd, txtChequeNo.Text) + "  Where BrTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and BrTranType=" + SqlParam(cmd, AcTranType) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }

                    cmd.Parameters.Clear();
                    SQL = " Delete from tSaleCrNotesAdjust Where SalInvoiceNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();

                    if (dgvCrNoteAdjust.Rows.Count > (1) && dgvCrNoteAdjust.Rows[0].Cells[0].Value != null)
                    {
                        for (int ival = 0; ival <= dgvCrNoteAdjust.Rows.Count - 2; ival++)
                        {
                            cmd.Parameters.Clear();
                            SQL = " Insert Into tSaleCrNotesAdjust Values (" + SqlParam(cmd, GeneralClass.CompID) + ", " + SqlParam(cmd, GeneralClass.FnYrCode) + ", " + SqlParam(cmd, txtInvoice.Text) + ", " + SqlParam(cmd, dgvCrNoteAdjust.Rows[ival].Cells[0].Value.ToString()) + ", " + SqlParam(cmd, dgvCrNoteAdjust.Rows[ival].Cells[1].Value) + ",   " + SqlParam(cmd, dgvCrNoteAdjust.Rows[ival].Cells[2].Value) + ", " + SqlParam(cmd, dgvCrNoteAdjust.Rows[ival].Cells[3].Value) + " ) ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    OlTrSave.Commit();
                    if (BalType.CompareTo("Bill By Bill") == 0 && cbPayType.Text.Trim() == "Credit")
                    {
                        SQL = " Select PlaInvoiceNo, Min(PlaTranDate) as PurInwardDate, MAX(PlaBillAmt) as BillAmount , SUM(PlaCredit)-SUM(PlaDebit) as Balance,  Max(PlaInwardNo) as PurInwardNo, PlaLdgCode from tParLedgBillAdjust Where PlaLdgCode='" + SqlText(CodeParty) + "' and PlaTranNo!='" + SqlText(txtInvoice.Text) + "'  Group By PlaInvoiceNo, PlaLdgCode Having (SUM(PlaCredit)-SUM(PlaDebit)) > 0 Order By PlaInvoiceNo ";
                        DataTable DtPayType;
                        DtPayType = new DataTable();
                        DtPayType = GeneralClass.SelectionQuery(SQL);
                        if (DtPayType.Rows.Count > 0)
                        {
                            pnlDuesAdjustment.Visible = true;
                            if (AllBillsReSaveMode == true) AllBillsReSaveContinue = false;
                            dgvDueAdjustList.Focus();
                            DrAmt = System.Convert.ToDecimal(txtGrand.Text);
                            AmtForAdjst = System.Convert.ToDecimal(txtGrand.Text);
                        }
                        else
                        {
                            if(!AllBillsReSaveMode)
                            {
                                System.Windows.Forms.MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                Form_Reset();
                            }
                        }
                    }
                    else
                    {
                        if(!AllBillsReSaveMode)
                        {
                            System.Windows.Forms.MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            Form_Reset();
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    OlTrSave.Rollback();
                }
            }

            else
            {
                string ColHead;
                ColHead = GeneralClass.FindCode("Select SchInvoiceNo from tSaleChallan Where SchChallanNo='" + SqlText(BillNoForOpen) + "'", "tSaleChallan");
                if (ColHead.Trim() == "" || ColHead == null)
                {
                    try
                    {
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;

                        string Series;
                        Series = "Sale Challan";
                        cmd.Parameters.Clear();
                        SQL = " Update tSaleChallan set SchChallanDate=" + SqlParam(cmd, DateInvoice) + ", SchLdgCode=" + SqlParam(cmd, CodeParty) + ", SchOrderNo=" + SqlParam(cmd, txtOrderNo.Text) + ", SchOrderDate=" + SqlParam(cmd, DateOrder) + ", SchChNo=" + SqlParam(cmd, txtChallanNo.Text) + ", SchChDate=" + SqlParam(cmd, DateChallan) + ", SchTptCode=" + SqlParam(cmd, CodeTpt) + ", SchWayBill=" + SqlParam(cmd, txtWayBill.Text) + ", SchBox=" + SqlParam(cmd, txtCase.Text) + ", SchWeight=" + SqlParam(cmd, txtWeight.Text) + ", SchLRNo=" + SqlParam(cmd, txtLRNo.Text) + ", SchLRDate=" + SqlParam(cmd, DateLR) + ", SchRemarks=" + SqlParam(cmd, txtRemarks.Text) + ", SchDiscPer=" + SqlParam(cmd, txtDiscountPer.Text) + ",  SchDiscAmt=" + SqlParam(cmd, txtDiscountBill.Text) + ", SchTotalAmount=" + SqlParam(cmd, txtTotalAmount.Text) + ", SchExcise=" + SqlParam(cmd, txtExcise.Text) + ", SchTax=" + SqlParam(cmd, txtTax.Text) + ", SchFreight=" + SqlParam(cmd, txtFreight.Text) + ", SchOther=" + SqlParam(cmd, txtOther.Text) + ", SchMisc=" + SqlParam(cmd, txtMisc.Text) + ", SchRoundOff=" + SqlParam(cmd, txtRound.Text) + ", SchGrandTotal=" + SqlParam(cmd, txtGrand.Text) + ", SchExcCode=" + SqlParam(cmd, ExciseCode) + ", SchTaxCode=" + SqlParam(cmd, TaxCode) + ", SchFreightCode=" + SqlParam(cmd, FreightCode) + ",SchOtherCode=" + SqlParam(cmd, OtherCode) + ", SchMiscCode=" + SqlParam(cmd, MiscCode) + ", SchCashPName=" + SqlParam(cmd, cbCashParty.Text) + ",SchCashAddress=" + SqlParam(cmd, txtCashAddress.Text) + ",SchSeries=" + SqlParam(cmd, Series) + ",  SchRetAmount=" + SqlParam(cmd, txtReturnAmt.Text) + " , SchFreightDetail=" + SqlParam(cmd, cbFreghtHead.Text) + ",  SchExtraCode=" + SqlParam(cmd, ExtraCode) + ", SchExtra=" + SqlParam(cmd, txtExtra.Text) + ", SchTotalQty=" + SqlParam(cmd, txtTotalQty.Text) + ", SchItemWiseTotDisc=" + SqlParam(cmd, TotItmWiseDisc) + ",  SchChallanIssueDateTime=" + SqlParam(cmd, txtInvoiceIssueDateTime.Text) + ", SchCessTot=" + SqlParam(cmd, txtCess.Text) + ", SchDelvLdgCode=" + SqlParam(cmd, DelvLdgCode) + ",  SchEntryTime='" + dtpInTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' , SchExitTime='" + dtpOutTime.Value.ToString("yyyy-MM-dd HH:mm:ss") + "',  SchRemarksBills2=" + SqlParam(cmd, txtRemarksBills2.Text) + ", SchRemarksBills3=" + SqlParam(cmd, txtRemarksBills3.Text) + ",  SchRemarksBills4=" + SqlParam(cmd, txtRemarksBills4.Text) + ", SchRemarksBills5=" + SqlParam(cmd, txtRemarksBills5.Text) + ",  SchRemarksBills6=" + SqlParam(cmd, txtRemarksBills6.Text) + ", SchRemarksBills7=" + SqlParam(cmd, txtRemarksBills7.Text) + "  Where SchChallanNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();
                        SQL = " Delete from tProductLedger where PrdlTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();
                        SQL = " Delete from tSaleChallanDetail where SchChallanNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        SQL = " Delete from tSaleChallanBundleDetail where SchChallanNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();
                        SQL = " Delete from tTaxSaleCh where SchTaxChallanNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        cmd.Parameters.Clear();
                        SQL = " Delete from tExcSaleCh where SchExcChallanNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                        cmd.CommandText = SQL;
                        cmd.ExecuteNonQuery();

                        if (GeneralClass.PartyLedgerEffectReqInSaleChallan == true)
                        {
                            cmd.Parameters.Clear();
                            SQL = " Delete from tPartyLedger Where PlTranNo=" + SqlParam(cmd, txtInvoice.Text) + " and CompId=" + SqlParam(cmd, GeneralClass.CompID) + " and  FnYrCode=" + SqlParam(cmd, GeneralClass.FnYrCode) + " ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        SaleChallanDetailSAVE();
                        SaleChallanTaxExcSAVE();
                        if (GeneralClass.PartyLedgerEffectReqInSaleChallan == true)
                        {
                            SaleChallanParLedSAVE();
                            SaleChallanTaxExcSaveGST();
                        }

                        OlTrSave.Commit();
                        System.Windows.Forms.MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        Form_Reset();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                        OlTrSave.Rollback();
                    }
                }
                else
                    throw new Exception("Invoice Generated Against This Challan Can't Modify");
            }
        }
    }
}
