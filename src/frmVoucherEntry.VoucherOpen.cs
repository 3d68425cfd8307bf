/*
 * Loads a stored voucher back into the entry form for editing. A double-click on the voucher list,
 * or a direct call to VoucherOpen, clears the grids and rebuilds the line grid from the detail
 * view for the selected voucher type. It then hands off to the type-specific header fill,
 * adjustment and tax routines. Loading sets StatusCheck to true, so a later Enter in the narration
 * box runs MODIFY instead of SAVE. The remaining key handlers move focus from field to field.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : System.Windows.Forms.Form, ICommon
    {
        #region newCodes

        /// <summary>
        /// Picks the detail view and column names from cbVoucherType.Text rather than from a
        /// parameter, and filters by voucher number, company and financial year in serial order.
        /// Rows are appended to dgv1 without clearing it first, so callers must clear the grid
        /// beforehand, as VoucherOpen does.
        /// </summary>
        private void fillModifiedGrid(string VoucNo)
        {
            try
            {
                string sql = "";
                // Doubles each single quote so the number stays inside its SQL string literal, and
                // treats null as empty; for example O'1 becomes O''1.
                string safeVoucNo = (VoucNo ?? "").Replace("'", "''");

                // Every branch selects serial, Dr/Cr type, party, amount and ledger code in that
                // order, because the loop below reads positions 1 to 4 and ignores position 0.
                switch (cbVoucherType.Text)
                {
                    case "Receipt":
                        sql =
                            " Select Distinct RecSr,RecType,Party,RecAmount,RecLdgCode from vRecDetail join V_ParMas on vRecDetail.RecLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where RecNo='" + safeVoucNo + "' and vRecDetail.CompId='" + GeneralClass.CompID +
                              "'  and vRecDetail.FnYrCode='" + GeneralClass.FnYrCode + "'  order by RecSr";
                        break;

                    case "Receipt (Other)":
                        sql =
                            " Select Distinct RecOtSr,RecOtType,Party,RecOtAmount,RecOtLdgCode from dbo.vRecOtherDetail join V_ParMas on dbo.vRecOtherDetail.RecOtLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where RecOtNo='" + safeVoucNo + "' and dbo.vRecOtherDetail.CompId='" +
                              GeneralClass.CompID + "'  and dbo.vRecOtherDetail.FnYrCode='" + GeneralClass.FnYrCode +
                              "'  order by RecOtSr";

                        break;

                    case "Payment":
                        sql =
                            " Select Distinct PaySr,PayType,Party,PayAmount,PayLdgCode from vPayDetail join V_ParMas on vPayDetail.PayLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where PayNo='" + safeVoucNo + "' and vPayDetail.CompId='" + GeneralClass.CompID +
                              "'  and vPayDetail.FnYrCode='" + GeneralClass.FnYrCode + "' order by PaySr";
                        break;

                    case "Contra":
                        sql =
                            " Select Distinct ConSr,ConType,Party,ConAmount,ConLdgCode from vConDetail join V_ParMas on vConDetail.ConLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where ConNo='" + safeVoucNo + "' and vConDetail.CompId='" + GeneralClass.CompID +
                              "'  and vConDetail.FnYrCode='" + GeneralClass.FnYrCode + "' order by ConSr";
                        break;

                    // Both journal kinds read the same detail view.
                    case "Journal":
                    case "Journal (Tax Adjustment)":
                        sql =
                            " Select Distinct JorSr,JorType,Party,JorAmount,JorLdgCode from vJorDetail join V_ParMas on vJorDetail.JorLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where JorNo='" + safeVoucNo + "' and vJorDetail.CompId='" + GeneralClass.CompID +
                              "'  and vJorDetail.FnYrCode='" + GeneralClass.FnYrCode + "' order by JorSr";
                        break;
                    // This query adds a sixth column, the HSN code, which the loop reads by name.
                    case "Journal (GST Inward)":
                        sql =
                            " Select Distinct JvInwSr, JvInwType, Party, JvInwAmount, JvInwLdgCode, JvInwHsnCode from vJorGstInwDetail "
                            + " Join V_ParMas on vJorGstInwDetail.JvInwLdgCode=V_ParMas.LdgCode Where JvInwNo='" + safeVoucNo
                            + "' and  vJorGstInwDetail.CompId='" + GeneralClass.CompID + "' "
                            + " and vJorGstInwDetail.FnYrCode='" + GeneralClass.FnYrCode + "' "
                            +"Order by JvInwSr ";

                        break;

                    case "Debit Note":
                        sql =
                            " Select Distinct DnSr,DnType,Party,DnAmount,DnLdgCode from vDrNoteDetail join V_ParMas on vDrNoteDetail.DnLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where DnNo='" + safeVoucNo + "' and vDrNoteDetail.CompId='" + GeneralClass.CompID +
                              "'  and vDrNoteDetail.FnYrCode='" + GeneralClass.FnYrCode + "' order by DnSr";

                        break;

                    case "Credit Note":
                        sql =
                            " Select Distinct CnSr,CnType,Party,CnAmount,CnLdgCode from vCrNoteDetail join V_ParMas on vCrNoteDetail.CnLdgCode=V_ParMas.LdgCode ";

                        sql = sql + " where CnNo='" + safeVoucNo + "' and vCrNoteDetail.CompId='" + GeneralClass.CompID +
                              "'  and vCrNoteDetail.FnYrCode='" + GeneralClass.FnYrCode + "' order by CnSr";

                        break;

                    // An unlisted type only shows a warning here and leaves sql unset.
                    default:
                        MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        break;
                }

                DataTable dtbl = new DataTable();

                // The empty table created above is replaced by the query result.
                dtbl = SelectionQuery(sql);

                // The totals are reset on each call so that reopening a voucher does not add onto
                // the previous voucher's sums.
                CrTotal = 0;
                DrTotal = 0;

                // Using i as the grid row index is valid only because dgv1 starts empty and
                // Rows.Add appends at the end.
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    dgv1.Rows.Add();

                    // Column 0 shows a 1-based line number, not the stored serial.
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = dtbl.Rows[i][1].ToString();
                    dgv1.Rows[i].Cells[2].Value = dtbl.Rows[i][2].ToString();

                    // Only an exact "Dr" goes to the debit column 4; any other type value lands in
                    // credit column 5. For example, lines Dr 500 and Cr 500 give DrTotal 500 and
                    // CrTotal 500, and the opposite column is filled with "0.00".
                    if (dtbl.Rows[i][1].ToString().CompareTo("Dr") == 0)
                    {
                        dgv1.Rows[i].Cells[4].Value = dtbl.Rows[i][3].ToString();
                        DrTotal = DrTotal + System.Convert.ToDecimal(dtbl.Rows[i][3]);
                        dgv1.Rows[i].Cells[5].Value = "0.00";
                    }
                    else
                    {
                        dgv1.Rows[i].Cells[5].Value = dtbl.Rows[i][3].ToString();
                        CrTotal = CrTotal + System.Convert.ToDecimal(dtbl.Rows[i][3]);
                        dgv1.Rows[i].Cells[4].Value = "0.00";
                    }

                    // Column 6 keeps the ledger code for the later save or modify.
                    dgv1.Rows[i].Cells[6].Value = dtbl.Rows[i][4].ToString();
                    // This checks the combo position rather than the text, and JvInwHsnCode exists
                    // only in the GST inward query, so index 4 must be that entry or the by-name
                    // read throws into the catch.
                    if (cbVoucherType.SelectedIndex == 4)
                        dgv1.Rows[i].Cells[7].Value = dtbl.Rows[i]["JvInwHsnCode"].ToString();

                }


                // Both totals are written with the default decimal formatting, without forcing two
                // places.
                txtTotalCr.Text = CrTotal.ToString();
                txtTotalDr.Text = DrTotal.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Reads the voucher number from cell 0, the party code from cell 7 and the cancelled flag
        /// from cell 8 of the current row, not from the cell given in e.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                dgv1.Rows.Clear();
                dgvDueSelected.Rows.Clear();
                dgvDuePending.Rows.Clear();

                VouchNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
                CodeParty = dgvList.CurrentRow.Cells[7].Value.ToString();

                VoucherOpen(VouchNoForOpen, CodeParty, cbVoucherType.Text);

                // A cancelled voucher replaces the first line's party text with a spaced-out
                // marker and locks the party box. This needs at least one loaded line; otherwise
                // indexing row 0 throws and the catch shows the message.
                if (Convert.ToBoolean(dgvList.CurrentRow.Cells[8].Value))
                {
                    dgv1.Rows[0].Cells[2].Value = "      C  A  N  C  E  L  L  E  D      ";
                    txtParty.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears every grid, fills the line grid and then runs the type-specific routines with the
        /// same voucher number and party code. It ends in modify mode with the list hidden.
        /// </summary>
        public void VoucherOpen(string VouchNoForOpen, string PartCode, string VoucType)
        {
            dgvTaxDetails.Rows.Clear();
            dgvDuePending.Rows.Clear();
            dgvDueSelected.Rows.Clear();
            dgv1.Rows.Clear();
            // The line grid is filled first, ahead of the header and adjustment fills for the
            // type.
            fillModifiedGrid(VouchNoForOpen);
            switch (VoucType)
            {
                case "Receipt":
                    fillReceipt(VouchNoForOpen);
                    // AcGroupCheck runs after the header fill, and only for receipts, payments and
                    // contra.
                    AcGroupCheck();
                    fillDgvAdjustDetailModiRecep(VouchNoForOpen, PartCode);
                    break;
                case "Receipt (Other)":
                    fillReceiptOther(VouchNoForOpen);
                    AcGroupCheck();
                    fillDgvAdjustDetailModiRecepOth(VouchNoForOpen, PartCode);
                    break;
                case "Payment":
                    fillPayment(VouchNoForOpen);
                    AcGroupCheck();
                    fillDgvAdjustDetailModiPaym(VouchNoForOpen, PartCode);
                    break;
                // Contra loads no adjustment details.
                case "Contra":
                    fillContra(VouchNoForOpen);
                    AcGroupCheck();
                    break;
                // Both journal kinds share one header fill and one adjustment fill.
                case "Journal":
                case "Journal (Tax Adjustment)":
                    fillJournal(VouchNoForOpen);
                    fillDgvAdjustDetailModiJor(VouchNoForOpen, PartCode);
                    break;
                case "Journal (GST Inward)":
                    fillJournalGstInward(VouchNoForOpen);
                    fillDgvAdjustDetailModiJorGstInward(VouchNoForOpen, PartCode);
                    break;
                case "Debit Note":
                    fillDebitNote(VouchNoForOpen);
                    fillDgvAdjustDetailModiDebitNote(VouchNoForOpen, PartCode);
                    // The tax grid is rebuilt only when the company tax pattern and the voucher's
                    // GST type combo both read "GST". The combo is read after the fill calls have
                    // run.
                    if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
                        ProcessDrCrNoteForTaxGrid();
                    break;
                case "Credit Note":
                    fillCreditNote(VouchNoForOpen);
                    fillDgvAdjustDetailModiCreditNote(VouchNoForOpen, PartCode);
                    if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
                        ProcessDrCrNoteForTaxGrid();
                    break;
                default:
                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    break;
            }



            // Marks the form as editing an existing voucher; txtNarration_KeyPress reads this flag
            // to choose MODIFY.
            StatusCheck = true;
            // Hides the list and puts focus on the date, where the Enter-key chain through the
            // fields begins.
            dgvList.Visible = false;
            dtpVoucherDate.Focus();


        }




        /// <summary>
        /// Enter in the narration commits the voucher: SAVE for a new one, MODIFY once VoucherOpen
        /// has set StatusCheck.
        /// </summary>
        private void txtNarration_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (StatusCheck == false)
                {
                    SAVE();
                }
                else
                {
                    MODIFY();
                }
            }
        }

        /// <summary>
        /// Enter on the date moves to the manual voucher number.
        /// </summary>
        private void dtpVoucherDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtVouNoManual.Focus();
            }
        }

        /// <summary>
        /// Pressing a key in the cheque number box has no effect.
        /// </summary>
        private void txtChNo_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Enter on the cheque date moves to the narration, where a further Enter commits.
        /// </summary>
        private void dtpChDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtNarration.Focus();
            }
        }

        /// <summary>
        /// Enter on the type combo moves to the party box.
        /// </summary>
        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Focus();
            }
        }

        #endregion
    }
}
