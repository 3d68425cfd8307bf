/*
 * Loads one saved sale invoice into the form for the current company and financial year. It reads
 * the invoice header row and copies its fields into the header, footer and total controls. Stored
 * codes are turned into display names through master tables the form already holds. It then
 * rebuilds the other-charges grid and the bill-adjustment grid from their own tables. Only the
 * first row returned by the header query is used, and every read expects that row to exist.
 */
using CrystalDecisions.Shared;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    //frmSale
    public partial class frmSale : Form, ICommon
    {
        #region "VariableAndProcedureDeclaration"


        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. Null is passed through as null.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void fillSale(string BlNo)
        {
            // The invoice is matched on number, company and financial year, so the same number in
            // another year is not loaded.
            SQL = " Select * from tSale Where SalInvoiceNo='" + SqlLiteral(BlNo) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

            var dt = GeneralClass.SelectionQuery(SQL);

            // Rows[0] throws when no invoice matches, so the caller must pass a number that exists
            // in the current year.
            txtSno.Text = dt.Rows[0]["SalSno"].ToString();

            var SaleType = dt.Rows[0]["SalSaleType"].ToString().Trim();
            // Only an exact, case-sensitive "Retail" selects type index 0. Every other value,
            // including "CANCEL", selects index 1.
            if (SaleType.CompareTo("Retail") == 0)
                cbInvoiceType.SelectedIndex = 0;
            else
                cbInvoiceType.SelectedIndex = 1;

            // A cancelled invoice writes a banner into cell 2 of the first line row and disables
            // product entry. This needs dgv1 to already have a row 0.
            if (SaleType.Trim().CompareTo("CANCEL") == 0)
            {
                dgv1.Rows[0].Cells[2].Value = "    C   A   N   C   E   L   L   E   D    ";
                txtProduct.Enabled = false;
            }

            cbPayType.Text = dt.Rows[0]["SalPayType"].ToString().Trim();

            txtInvoice.Text = dt.Rows[0]["SalInvoiceNo"].ToString();
            dtpInvoiceDate.Value = Convert.ToDateTime(dt.Rows[0]["SalInvoiceDate"]);
            CodeParty = dt.Rows[0]["SalLdgCode"].ToString();

            // The SEZ flag is updated only when the ledger row is found; otherwise it keeps
            // whatever value it had before.
            if (GeneralClass.SezSupplyReqrd)
            {
                SQL = " Select LdgSezApplicable from mLedger2 Where LdgCode='" + SqlLiteral(CodeParty) + "' ";
                var dtCode = GeneralClass.SelectionQuery(SQL);
                if (dtCode != null && dtCode.Rows.Count > 0)
                    SezAppliedOnSelectedLedger = Convert.ToBoolean(dtCode.Rows[0]["LdgSezApplicable"]);
            }

            if (dt.Rows[0]["SalTcsCode"] != null)
                if (dt.Rows[0]["SalTcsCode"].ToString() != "")
                {
                    // A non-empty TCS code must match exactly one tax master row; Single throws
                    // when there is none or more than one.
                    DataRow Dr = dtTcsTaxMas.AsEnumerable().Where(Ac => Ac["TaxCode"].ToString() == dt.Rows[0]["SalTcsCode"].ToString()).Single();

                    cbTCS.Text = Dr["TaxName"].ToString();
                    txtTaxPerTCS.Text = Dr["TaxPer"].ToString();
                }
            txtTaxTCS.Text = dt.Rows[0]["SalTcs"].ToString();

            txtOrderNo.Text = dt.Rows[0]["SalOrderNo"].ToString();
            dtpOrderDate.Value = Convert.ToDateTime(dt.Rows[0]["SalOrderDate"]);
            txtChallanNo.Text = dt.Rows[0]["SalChallanNo"].ToString();
            dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0]["SalChallanDate"]);
            // If no transporter matches, First throws, the error is ignored, and the transporter
            // box keeps its earlier text.
            try
            {
                cbTransporter.Text = dtTransporter.AsEnumerable().Where(r => r["Transporter"].Equals(dt.Rows[0]["SalTransporter"])).Select(d => d["Transporter"].ToString()).First();
            }
            catch (Exception)
            {
            }
            txtWayBill.Text = dt.Rows[0]["SalWayBill"].ToString();
            txtCase.Text = dt.Rows[0]["SalBox"].ToString();
            txtWeight.Text = dt.Rows[0]["SalWeight"].ToString();
            txtLRNo.Text = dt.Rows[0]["SalLRNo"].ToString();
            dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0]["SalLRDate"]);
            txtRemarks.Text = dt.Rows[0]["SalRemarks"].ToString();
            txtDiscountPer.Text = dt.Rows[0]["SalDiscPer"].ToString();
            txtDiscountBill.Text = dt.Rows[0]["SalDiscAmt"].ToString();

            if (GeneralClass.CompTaxType == "BILL")
            {
                // For bill-wise tax, the excise and tax codes are turned into names. First throws
                // if a code is missing from its master, and this is not caught here. IndexOf gives
                // -1 for a name that is not in the list, which clears the selection.
                string Exciseslno = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].Equals(dt.Rows[0]["SalExcCode"])).Select(d => d["ExciseName"].ToString()).First();
                cbExcise.SelectedIndex = cbExcise.Items.IndexOf(Exciseslno);
                string Taxslno = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].Equals(dt.Rows[0]["SalTaxCode"])).Select(d => d["TaxName"].ToString()).First();
                cbTax.SelectedIndex = cbTax.Items.IndexOf(Taxslno);
            }
            txtExcise.Text = dt.Rows[0]["SalExcise"].ToString();
            txtTax.Text = dt.Rows[0]["SalTax"].ToString();
            txtFreight.Text = dt.Rows[0]["SalFreight"].ToString();
            txtOther.Text = dt.Rows[0]["SalOther"].ToString();
            txtMisc.Text = dt.Rows[0]["SalMisc"].ToString();
            txtRound.Text = dt.Rows[0]["SalRoundOff"].ToString();
            try
            {
                // For the freight, other and misc charge accounts, an unmatched code empties the
                // box instead of keeping old text.
                cbFreight.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].Equals(dt.Rows[0]["SalFreightCode"])).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
                cbFreight.Text = "";
            }
            try
            {
                cbOther.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].Equals(dt.Rows[0]["SalOtherCode"])).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
                cbOther.Text = "";
            }
            try
            {
                cbMisc.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].Equals(dt.Rows[0]["SalMiscCode"])).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
                cbMisc.Text = "";
            }

            cbCashParty.Text = dt.Rows[0]["SalCashPName"].ToString();
            txtCashAddress.Text = dt.Rows[0]["SalCashAddress"].ToString();
            try
            {
                // The party name is looked up from CodeParty, which was set from SalLdgCode above.
                txtParty.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == CodeParty).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
            }

            // A series that is not in the list gives index -1, so no series is selected.
            cbBillSeries.SelectedIndex = cbBillSeries.Items.IndexOf(dt.Rows[0]["SalSeries"].ToString());
            try
            {
                cbDoctor.Text = dtDoctors.AsEnumerable().Where(r => r["DocCode"].Equals(dt.Rows[0]["SalDocCode"])).Select(d => d["Doctor"].ToString()).First();
            }
            catch (Exception)
            {
            }
            txtTotalAmount.Text = dt.Rows[0]["SalTotalAmount"].ToString();
            txtGrand.Text = dt.Rows[0]["SalGrandTotal"].ToString();
            dtpInvoiceDate.Focus();

            try
            {
                cbMR.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].Equals(dt.Rows[0]["SalMrLdgCode"])).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
            }

            cbMobileCashParty.Text = dt.Rows[0]["SalCashMobile"].ToString();

            txtReturnAmt.Text = dt.Rows[0]["SalRetAmount"].ToString();
            // The replacement fields are only made visible here. A zero return amount does not
            // hide fields left visible by an earlier load.
            if (Convert.ToDecimal(dt.Rows[0]["SalRetAmount"]) > 0)
            {
                txtReturnAmt.Visible = true;
                lblReplacement.Visible = true;
            }

            cbFreghtHead.Text = dt.Rows[0]["SalFreightDetail"].ToString();

            try
            {
                cbExtra.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].Equals(dt.Rows[0]["SalExtraLdgCode"])).Select(d => d["Party"].ToString()).First();
            }
            catch (Exception)
            {
            }
            txtExtra.Text = dt.Rows[0]["SalExtra"].ToString();

            txtTotalQty.Text = dt.Rows[0]["SalTotalQty"].ToString();

            TotItmWiseDisc = Convert.ToDecimal(dt.Rows[0]["SalItemWiseTotDisc"]);
            txtRegTinNo.Text = dt.Rows[0]["SalCashTinNo"].ToString();
            txtInvoiceIssueDateTime.Text = dt.Rows[0]["SalInvoiceIssueDateTime"].ToString();
            txtInvoice.Text = dt.Rows[0]["SalInvoiceNo"].ToString();
            // Due days are the whole days between the due date and the invoice date. For example,
            // an invoice dated the 1st that is due on the 31st gives 30.
            txtDueDays.Text = (Convert.ToDateTime(dt.Rows[0]["SalDueDate"]) - Convert.ToDateTime(dt.Rows[0]["SalInvoiceDate"])).Days.ToString();

            txtIncentiveOfMR.Text = dt.Rows[0]["SalIncentiveOfMR"].ToString();
            txtCurrentReadingKM.Text = dt.Rows[0]["SalCurrentReadingKM"].ToString();
            txtServiceDueOnKM.Text = dt.Rows[0]["SalServiceDueKM"].ToString();

            txtCashDiscPer.Text = dt.Rows[0]["SalCashDiscPer"].ToString();
            txtCashDiscAmt.Text = dt.Rows[0]["SalCashDiscAmt"].ToString();

            txtOtherDiscPer.Text = dt.Rows[0]["SalOtherDiscPer"].ToString();
            txtOtherDiscAmt.Text = dt.Rows[0]["SalOtherDiscAmt"].ToString();

            txtCess.Text = dt.Rows[0]["SalCessTot"].ToString();

            txtChequeNo.Text = dt.Rows[0]["SalChequeNo"].ToString();
            dtpChequeDate.Value = Convert.ToDateTime(dt.Rows[0]["SalChequeDate"]);
            // An empty delivery code clears the selection. A non-empty code must exist in the
            // ledgers, or First throws.
            if (dt.Rows[0]["SalDelvLdgCode"].ToString() != null && dt.Rows[0]["SalDelvLdgCode"].ToString() != "") cbDelivery.Text = dtAllLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == dt.Rows[0]["SalDelvLdgCode"].ToString()).Select(d => d["Party"].ToString()).First(); else
                cbDelivery.SelectedIndex = -1;

            dtpInTime.Value = Convert.ToDateTime(dt.Rows[0]["SalEntryTime"]);
            dtpOutTime.Value = Convert.ToDateTime(dt.Rows[0]["SalExitTime"]);

            txtRemarksBills2.Text = dt.Rows[0]["SalRemarksBills2"].ToString();
            txtRemarksBills3.Text = dt.Rows[0]["SalRemarksBills3"].ToString();
            txtRemarksBills4.Text = dt.Rows[0]["SalRemarksBills4"].ToString();
            txtRemarksBills5.Text = dt.Rows[0]["SalRemarksBills5"].ToString();
            txtRemarksBills6.Text = dt.Rows[0]["SalRemarksBills6"].ToString();
            txtRemarksBills7.Text = dt.Rows[0]["SalRemarksBills7"].ToString();
            txtVehicleNo.Text = dt.Rows[0]["SalVehicleNo"].ToString();

            // Both grids are cleared before they are refilled, so rows from a previously loaded
            // invoice do not stay.
            pnlLedger.Visible = false;
            dgvOtherCharges.Rows.Clear();

            // The inner joins drop any charge whose ledger or tax code has no master row. The
            // order is by serial so the lines come back as they were entered.
            SQL = " Select Party, SalOthLdgAmt, TaxName, SalOthTaxAmount, SalOthLdgCode, SalOthTaxCode, SalOthTaxCess from tSaleOtherCharges " +
                " Join mLedger on tSaleOtherCharges.SalOthLdgCode=mLedger.LdgCode Join mTax on tSaleOtherCharges.SalOthTaxCode=mTax.TaxCode " +
                " Where SalInvoiceNo='" + SqlLiteral(BlNo) + "' and tSaleOtherCharges.CompID='" + GeneralClass.CompID + "' and " +
                " tSaleOtherCharges.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SalOthSerial  ";
            var dtOtherCharges = GeneralClass.SelectionQuery(SQL);

            // The grid was just cleared, so row i matches result row i. Only the first six columns
            // are copied, in the order of the select list, which leaves the cess column unused.
            for (var i = 0; i <= dtOtherCharges.Rows.Count - 1; i++)
            {
                dgvOtherCharges.Rows.Add();
                dgvOtherCharges.Rows[i].Cells[0].Value = dtOtherCharges.Rows[i][0].ToString();
                dgvOtherCharges.Rows[i].Cells[1].Value = dtOtherCharges.Rows[i][1].ToString();
                dgvOtherCharges.Rows[i].Cells[2].Value = dtOtherCharges.Rows[i][2].ToString();
                dgvOtherCharges.Rows[i].Cells[3].Value = dtOtherCharges.Rows[i][3].ToString();
                dgvOtherCharges.Rows[i].Cells[4].Value = dtOtherCharges.Rows[i][4].ToString();
                dgvOtherCharges.Rows[i].Cells[5].Value = dtOtherCharges.Rows[i][5].ToString();
            }

            dgvDueAdjustList.Rows.Clear();
            // These are the bill adjustments stored against this sale, in serial order. Each one
            // is shown as a debit, with its date formatted as day/month/year.
            string Sql1 = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust " +
                "Where PlaTranNo='" + SqlLiteral(BlNo) + "' and  PlaTranType='Sale' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by PlaSerial ";
            var dtLedgerAdj = new System.Data.DataTable();
            dtLedgerAdj = GeneralClass.SelectionQuery(Sql1);
            if (dtLedgerAdj.Rows.Count >= 1)
            {
                for (var i = 0; i <= dtLedgerAdj.Rows.Count - 1; i++)
                {
                    dgvDueAdjustList.Rows.Add();
                    dgvDueAdjustList.Rows[i].Cells[0].Value = dtLedgerAdj.Rows[i][0].ToString().Trim();
                    dgvDueAdjustList.Rows[i].Cells[1].Value = dtLedgerAdj.Rows[i][1].ToString();
                    dgvDueAdjustList.Rows[i].Cells[2].Value = Convert.ToDateTime(dtLedgerAdj.Rows[i][2]).ToString("dd/MM/yyyy");
                    dgvDueAdjustList.Rows[i].Cells[3].Value = dtLedgerAdj.Rows[i][3].ToString();
                    dgvDueAdjustList.Rows[i].Cells[4].Value = "Dr";
                }
            }
            else
            {
                // When there are no adjustments, one blank row is added so the grid still has an
                // editable row.
                dgvDueAdjustList.Rows.Add();
            }

        }
        #endregion
    }
}
