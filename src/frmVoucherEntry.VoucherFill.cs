/*
 * Loads saved vouchers from the database into the voucher entry form, covering receipts, other
 * receipts, payments, contras, journals (plain, tax adjustment and GST inward), debit notes and
 * credit notes. fillGridList builds one list query for the type chosen in cbVoucherType, limited
 * to the current company and financial year, binds it to dgvList, shapes the columns and paints
 * cancelled vouchers red. The per-type fill methods read one voucher by number into the header
 * controls, and the GST-aware ones also set tax details or the form's TaxType. The
 * fillDgvAdjustDetailModi methods read that voucher's bill adjustments from tParLedgBillAdjust and
 * append them to dgvDueSelected, each marked Dr or Cr. All of them share the form's SQL, BalType
 * and TaxType fields and its controls, and they build their statements by joining text, passing
 * voucher numbers and ledger codes through EscapeSql first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        #region UserDefine
        /// <summary>
        /// Fills the browse grid dgvList with the vouchers of the type chosen in cbVoucherType,
        /// newest number first. Each branch selects its columns in the same order: number, manual
        /// number, date, party, place, district, amount, ledger code and cancel flag. That shared
        /// order lets the fixed column indexes after the switch work for every voucher type.
        /// </summary>
        void fillGridList()
        {
            txtParty.Enabled = true;
            // Expects dgv1 to hold at least one row. With none, Rows[0] throws, and nothing in
            // this method catches it.
            dgv1.Rows[0].Cells[2].Value = "";

            // The case labels are matched against the combo box text exactly, so a label must
            // equal its item character for character, spaces and brackets included.
            switch (cbVoucherType.Text)
            {
                case "Receipt":
                    {
                        // The join to V_ParMas on the ledger code supplies party, place and
                        // district. The company and financial-year codes from GeneralClass limit
                        // the list to the books that are open.
                        SQL = " Select RecNo, VouManNo, RecDate, Party, Place, District, RecAmount, V_ParMas.LdgCode, RecCancel as CANCEL, RecChNo as ChequeNo from vReceipt " +
                              " Join V_ParMas on vReceipt.RecLdgCode=V_ParMas.LdgCode " +
                              " Where vReceipt.CompId='" + GeneralClass.CompID + "'" +
                              " and  vReceipt.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by RecNo desc ";
                        break;
                    }

                // Same column order as Receipt, read from the schema-qualified other-receipt view.
                case "Receipt (Other)":
                    {
                        SQL = " Select RecOtNo, VouManNo, RecOtDate, Party, Place, District, RecOtAmount, V_ParMas.LdgCode, RecOtCancel as CANCEL, RecOtChNo as ChequeNo from dbo.vReceiptOther " +
                              " Join V_ParMas on dbo.vReceiptOther.RecOtLdgCode=V_ParMas.LdgCode " +
                              " Where dbo.vReceiptOther.CompId='" + GeneralClass.CompID + "'" +
                              " and  dbo.vReceiptOther.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by RecOtNo desc ";
                        break;
                    }

                case "Payment":
                    {
                        // Same shape as Receipt, with the payment columns and view.
                        SQL = " Select PayNo, VouManNo, PayDate, Party, Place, District, PayAmount, V_ParMas.LdgCode, PayCancel as CANCEL, PayChNo as ChequeNo from vPayment " +
                              " Join V_ParMas on  vPayment.PayLdgCode=V_ParMas.LdgCode " +
                              " Where vPayment.CompId='" + GeneralClass.CompID + "'" +
                              " and  vPayment.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by  PayNo desc ";
                        break;
                    }

                case "Contra":
                    {
                        // Same shape as Receipt, with the contra columns and view.
                        SQL = " Select ConNo, VouManNo, ConDate, Party, Place, District, ConAmount, V_ParMas.LdgCode, ConCancel as CANCEL, ConChNo as ChequeNo from vContra " +
                              " join V_ParMas on  vContra.ConLdgCode=V_ParMas.LdgCode " +
                              " Where vContra.CompId='" + GeneralClass.CompID + "'" +
                              " and  vContra.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by  ConNo desc ";
                        break;
                    }

                // Both journal labels fall into one query. The JournalType filter reuses the combo
                // text, so each label lists only journals saved under that same label.
                case "Journal":
                case "Journal (Tax Adjustment)":
                    {
                        // Journals have no cheque column, so this result ends at the cancel flag,
                        // index 8. The grid code below never reads past index 8, so it works for
                        // both shapes.
                        SQL = " Select JorNo, VouManNo, JorDate, Party, Place, District, JorAmount, V_ParMas.LdgCode, JorCancel AS CANCEL from vJournal " +
                              " Join V_ParMas on  vJournal.JorLdgCode=V_ParMas.LdgCode " +
                              " Where vJournal.CompId='" + GeneralClass.CompID + "'" +
                              " and  vJournal.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " and JournalType='" + cbVoucherType.Text + "' " +
                              " Order by  JorNo desc ";
                        break;
                    }

                case "Journal (GST Inward)":
                    {
                        // GST inward journals come from their own view and need no JournalType
                        // filter.
                        SQL = " Select JvInwNo, VouManNo, JvInwDate, Party, Place, District, JvInwAmount, V_ParMas.LdgCode, JvInwCancel AS CANCEL from vJournalGstInw " +
                              " Join V_ParMas on  vJournalGstInw.JvInwLdgCode=V_ParMas.LdgCode " +
                              " Where vJournalGstInw.CompId='" + GeneralClass.CompID + "'" +
                              " and  vJournalGstInw.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by  JvInwNo desc ";
                        break;
                    }

                case "Debit Note":
                    {
                        // Same column order as the other types, read from the debit note view.
                        SQL = " Select DnNo, VouManNo, DnDate, Party, Place, District, DnAmount, V_ParMas.LdgCode, DnCancel AS CANCEL from vDebitNote " +
                              " Join V_ParMas on  vDebitNote.DnLdgCode=V_ParMas.LdgCode " +
                              " Where vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                              " and  vDebitNote.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by  DnNo desc ";
                        break;
                    }

                case "Credit Note":
                    {
                        // Same column order as the other types, read from the credit note view.
                        SQL = " Select CnNo, VouManNo, CnDate, Party, Place, District, CnAmount, V_ParMas.LdgCode, CnCancel AS CANCEL from vCreditNote " +
                              " Join V_ParMas on  vCreditNote.CnLdgCode=V_ParMas.LdgCode " +
                              " Where vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                              " and  vCreditNote.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                              " Order by  CnNo desc ";
                        break;
                    }

                default:
                    // Shown when the combo text matches none of the labels above.
                    MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
            }
            DataTable dt = new DataTable();
            // The empty table created above is replaced at once by the table SelectionQuery
            // returns.
            dt = SelectionQuery(SQL);
            // Binding creates the grid columns from the table's columns, so every index used below
            // depends on the SELECT order kept by all the branches. The visible widths add up to
            // 95 + 95 + 95 + 351 + 90 + 90 + 110 = 926 pixels.
            dgvList.DataSource = dt;
            dgvList.Columns[0].HeaderText = "Vouch. No.";
            dgvList.Columns[0].Width = 95;
            dgvList.Columns[1].HeaderText = "Manual No.";
            dgvList.Columns[1].Width = 95;
            dgvList.Columns[2].HeaderText = "Date";
            dgvList.Columns[2].Width = 95;
            dgvList.Columns[3].HeaderText = "Party ";
            dgvList.Columns[3].Width = 351;
            dgvList.Columns[4].HeaderText = "Place";
            dgvList.Columns[4].Width = 90;
            dgvList.Columns[5].HeaderText = "District";
            dgvList.Columns[5].Width = 90;
            dgvList.Columns[6].HeaderText = "Bill Amount";
            dgvList.Columns[6].Width = 110;
            // Right-aligns the amount column so figures line up on their last digit.
            dgvList.Columns[6].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // Hides the ledger code and the cancel flag. They stay in the bound data, and the loop
            // below still reads the flag from cell 8. Where a cheque number column is present, it
            // shows under its alias heading.
            dgvList.Columns[7].Visible = false;
            dgvList.Columns[8].Visible = false;
            for (int i = 0; i < dgvList.RowCount; i++)
            {
                // When the hidden cancel flag converts to true, the row gets a red background and
                // white text so cancelled vouchers stand out. Other rows keep the grid's default
                // style.
                if (System.Convert.ToBoolean(dgvList.Rows[i].Cells[8].Value))
                {
                    dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Loads one receipt's header into the form controls, looked up by voucher number within
        /// the current company and financial year. The left join keeps a receipt whose entry-type
        /// code has no match in mVoucherEntryTypes, and the entry type then comes back blank. The
        /// amount at index 3 is selected but not written to any control here.
        /// </summary>
        void fillReceipt(string VoucNo)
        {
            try
            {
                SQL = " Select RecSno, RecNo, RecDate, RecAmount, RecChno, RecChDate, RecNarration, VouManNo, VoucherEntryType from vReceipt " +
                               " Left Join mVoucherEntryTypes on vReceipt.RecVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where RecNo='" + EscapeSql(VoucNo) + "' and vReceipt.CompId='" + GeneralClass.CompID + "' and vReceipt.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                // If no row matches, Rows[0] throws and the catch reports it. Fields assigned
                // before the failure keep their new values and the rest keep the old ones.
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                // A voucher date that cannot be converted throws, and the catch below shows the
                // message.
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtChNo.Text = dt.Rows[0][4].ToString();
                // A DBNull cheque date falls back to the voucher date, so narration, manual number
                // and entry type still load.
                dtpChDate.Value = dt.Rows[0][5] == DBNull.Value ? dtpVoucherDate.Value : System.Convert.ToDateTime(dt.Rows[0][5]);
                txtNarration.Text = dt.Rows[0][6].ToString();
                txtVouNoManual.Text = dt.Rows[0][7].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][8].ToString();
            }
            catch (Exception ex)
            {
                // Every failure, including a voucher number that matches no row, ends in this one
                // message box titled "Error In Open".
                MessageBox.Show(ex.Message, "Error In Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same as fillReceipt, using the other-receipt view. The columns come back in the
        /// same positions, so the same indexes and the same cheque-date fallback apply.
        /// </summary>
        void fillReceiptOther(string VoucNo)
        {
            try
            {
                SQL = " Select RecOtSno, RecOtNo, RecOtDate, RecOtAmount, RecOtChno, RecOtChDate, RecOtNarration, VouManNo, VoucherEntryType from dbo.vReceiptOther " +
                           " Left Join mVoucherEntryTypes on dbo.vReceiptOther.RecOtVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                           " Where RecOtNo='" + EscapeSql(VoucNo) + "' and dbo.vReceiptOther.CompId='" + GeneralClass.CompID + "' and dbo.vReceiptOther.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtChNo.Text = dt.Rows[0][4].ToString();
                dtpChDate.Value = dt.Rows[0][5] == DBNull.Value ? dtpVoucherDate.Value : System.Convert.ToDateTime(dt.Rows[0][5]);
                txtNarration.Text = dt.Rows[0][6].ToString();
                txtVouNoManual.Text = dt.Rows[0][7].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][8].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error In Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same as fillReceipt, using the payment view. The financial-year filter names
        /// FnYrCode without a table prefix, which works because only vPayment is joined with a
        /// FnYrCode column here.
        /// </summary>
        void fillPayment(string VoucNo)
        {
            try
            {
                SQL = " Select PaySno, PayNo, PayDate, PayAmount, PayChno, PayChDate, PayNarration, VouManNo, VoucherEntryType from vPayment" +
                               " Left Join mVoucherEntryTypes on vPayment.PayVouEntType=mVoucherEntryTypes.VouEntTypCode" +
                               " Where PayNo='" + EscapeSql(VoucNo) + "' and vPayment.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtChNo.Text = dt.Rows[0][4].ToString();
                dtpChDate.Value = dt.Rows[0][5] == DBNull.Value ? dtpVoucherDate.Value : System.Convert.ToDateTime(dt.Rows[0][5]);
                txtNarration.Text = dt.Rows[0][6].ToString();
                txtVouNoManual.Text = dt.Rows[0][7].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][8].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error In Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same as fillReceipt, using the contra view, with the same column positions.
        /// </summary>
        void fillContra(string VoucNo)
        {
            try
            {
                SQL = " Select ConSno, ConNo, ConDate, ConAmount, ConChno, ConChDate, ConNarration,  VouManNo, VoucherEntryType from vContra " +
                               " Left Join mVoucherEntryTypes on vContra.ConVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where ConNo='" + EscapeSql(VoucNo) + "' and vContra.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtChNo.Text = dt.Rows[0][4].ToString();
                dtpChDate.Value = dt.Rows[0][5] == DBNull.Value ? dtpVoucherDate.Value : System.Convert.ToDateTime(dt.Rows[0][5]);
                txtNarration.Text = dt.Rows[0][6].ToString();
                txtVouNoManual.Text = dt.Rows[0][7].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][8].ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error In Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Journals carry no cheque number or cheque date, so narration, manual number and entry
        /// type move up to indexes 4, 5 and 6. The cheque controls are left as they were.
        /// </summary>
        void fillJournal(string VoucNo)
        {
            try
            {
                SQL = " Select JorSno, JorNo, JorDate, JorAmount, JorNarration, VouManNo, VoucherEntryType from vJournal " +
                               " Left Join mVoucherEntryTypes on vJournal.JorVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where JorNo='" + EscapeSql(VoucNo) + "' and vJournal.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtNarration.Text = dt.Rows[0][4].ToString();
                txtVouNoManual.Text = dt.Rows[0][5].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][6].ToString();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Loads a GST inward journal header the way fillJournal does, then sets the GST type and
        /// registration type from indexes 7 and 8. It fills the tax grid only when the GST type
        /// just loaded is GST.
        /// </summary>
        void fillJournalGstInward(string VoucNo)
        {

            try
            {
                SQL = " Select JvInwSno, JvInwNo, JvInwDate, JvInwAmount, JvInwNarration, VouManNo, VoucherEntryType, JvInwGstType, JvInwGstLedgRegType, JvInwTaxType, JvInwLdgCode from vJournalGstInw " +
                               " Left Join mVoucherEntryTypes on vJournalGstInw.JvInwVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where JvInwNo='" + EscapeSql(VoucNo) + "' and vJournalGstInw.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtNarration.Text = dt.Rows[0][4].ToString();
                txtVouNoManual.Text = dt.Rows[0][5].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][6].ToString();
                cbGstType.Text = dt.Rows[0][7].ToString();
                cbGstRegType.Text = dt.Rows[0][8].ToString();
                // Tests cbGstType after it was set from the loaded row, so the assignment above
                // must come first. Both the company's tax pattern and the voucher's GST type have
                // to read "GST".
                if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
                {
                    // Each row joins a saved tax line to mTax to get the tax name and rate. It
                    // returns name, taxable amount, tax, rate and cess, in that order.
                    SQL = " Select TaxName, JvInwTaxAmount, JvInwTaxTax, TaxPer, JvInwTaxCess from tTaxJorGstInw " +
                               " Join mTax on tTaxJorGstInw.JvInwTaxCode=mTax.TaxCode " +
                               " Where JvInwNo='" + EscapeSql(VoucNo) + "' and tTaxJorGstInw.CompID='" + GeneralClass.CompID + "' " +
                               " and tTaxJorGstInw.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dt1 = new DataTable();
                    // This lookup calls GeneralClass.SelectionQuery, not the form's own
                    // SelectionQuery used elsewhere in this file.
                    dt1 = GeneralClass.SelectionQuery(SQL);
                    // The grid is cleared first, so the row added on pass i sits at index i. The
                    // five cells then take the five selected values in order.
                    dgvTaxDetails.Rows.Clear();
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[i].Cells[0].Value = dt1.Rows[i][0].ToString();
                        dgvTaxDetails.Rows[i].Cells[1].Value = dt1.Rows[i][1].ToString();
                        dgvTaxDetails.Rows[i].Cells[2].Value = dt1.Rows[i][2].ToString();
                        dgvTaxDetails.Rows[i].Cells[3].Value = dt1.Rows[i][3].ToString();
                        dgvTaxDetails.Rows[i].Cells[4].Value = dt1.Rows[i][4].ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads a debit note header the way fillJournal does, plus GST type and registration type.
        /// Under the GST tax pattern it also sets the form's TaxType by comparing the party's state
        /// with the company's state.
        /// </summary>
        void fillDebitNote(string VoucNo)
        {

            try
            {
                SQL = " Select DnSno, DnNo, DnDate, DnAmount, DnNarration, VouManNo, VoucherEntryType, DnGstType, DnGstLedgRegType, DnTaxType, DnLdgCode from vDebitNote " +
                               "  Left Join mVoucherEntryTypes on vDebitNote.DnVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where DnNo='" + EscapeSql(VoucNo) + "' and vDebitNote.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtNarration.Text = dt.Rows[0][4].ToString();
                txtVouNoManual.Text = dt.Rows[0][5].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][6].ToString();
                cbGstType.Text = dt.Rows[0][7].ToString();
                cbGstRegType.Text = dt.Rows[0][8].ToString();

                if (GeneralClass.TaxPattern == "GST")
                {
                    // Reads the state number of the note's party ledger by column name DnLdgCode,
                    // not by index. The lookup joins mLedger to mState.
                    string Stt = GeneralClass.FindCode(" Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode " +
                                                       " Where LdgCode='" + EscapeSql(dt.Rows[0]["DnLdgCode"].ToString()) + "' ", "mLedger");
                    // A matching state number gives "Local", and any other gives "Central". For
                    // example, company state 24 with party state 24 gives Local, and party state
                    // 27 gives Central. If the found text is not a whole number, Convert.ToInt32
                    // throws, the catch reports it, and TaxType keeps its earlier value.
                    if (GeneralClass.MainCompanyStateNo == System.Convert.ToInt32(Stt)) TaxType = "Local"; else TaxType = "Central";
                }
            }
            catch (Exception ex)
            {
                // Like the receipt, payment and contra loaders, a failure here is reported to the
                // user instead of being ignored.
                MessageBox.Show(ex.Message, "Error In Open", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Does the same as fillDebitNote for credit notes. The party's state is read through
        /// CnLdgCode and decides TaxType as Local or Central.
        /// </summary>
        void fillCreditNote(string VoucNo)
        {
            try
            {
                SQL = " Select CnSno, CnNo, CnDate, CnAmount, CnNarration, VouManNo, VoucherEntryType, CnGstType, CnGstLedgRegType, CnTaxType, CnLdgCode from vCreditNote " +
                               "  Left Join mVoucherEntryTypes on vCreditNote.CnVouEntType=mVoucherEntryTypes.VouEntTypCode " +
                               " Where CnNo='" + EscapeSql(VoucNo) + "' and vCreditNote.CompId='" + GeneralClass.CompID + "'" +
                               " and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][0].ToString();
                txtVoucherNo.Text = dt.Rows[0][1].ToString();
                dtpVoucherDate.Value = System.Convert.ToDateTime(dt.Rows[0][2]);
                txtNarration.Text = dt.Rows[0][4].ToString();
                txtVouNoManual.Text = dt.Rows[0][5].ToString();
                cbVoucherEntryType.Text = dt.Rows[0][6].ToString();
                cbGstType.Text = dt.Rows[0][7].ToString();
                cbGstRegType.Text = dt.Rows[0][8].ToString();
                if (GeneralClass.TaxPattern == "GST")
                {
                    string Stt = GeneralClass.FindCode(" Select SttNo from mLedger Join mState on mLedger.SttCode=mState.SttCode " +
                                                       " Where LdgCode='" + EscapeSql(dt.Rows[0]["CnLdgCode"].ToString()) + "' ", "mLedger");
                    if (GeneralClass.MainCompanyStateNo == System.Convert.ToInt32(Stt)) TaxType = "Local"; else TaxType = "Central";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Appends a receipt's saved bill adjustments to dgvDueSelected in PlaSerial order, one row
        /// each. Each row gets the trimmed reference type, invoice number, invoice date, credit
        /// amount and "Cr". The rows are written at Rows[i], so the grid should be empty on entry;
        /// rows already present would be overwritten, and the new ones would stay blank. This
        /// method fills the grid whatever the party's balance type.
        /// </summary>
        void fillDgvAdjustDetailModiRecep(string VoucNo, string PartCode)
        {
            string SQL = "Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Receipt' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
            DataTable Dt = new DataTable();
            Dt = SelectionQuery(SQL);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    // The stored invoice date is shown as a two-digit day, two-digit month and
                    // four-digit year, separated by slashes.
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                    this.dgvDueSelected.Rows[i].Cells[4].Value = "Cr";
                }
            }
            else this.dgvDueSelected.Rows.Add();
        }

        /// <summary>
        /// Works like fillDgvAdjustDetailModiRecep for other receipts. It first stores the party
        /// ledger's balance type in the form field BalType, where it stays for later code, and
        /// reads adjustments only for "Bill By Bill" ledgers. Any other balance type adds no rows
        /// at all, not even a blank one.
        /// </summary>
        void fillDgvAdjustDetailModiRecepOth(string VoucNo, string PartCode)
        {
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSql(PartCode) + "' ", "mLedger");
            // If the Balance Type is bill by bill then only nedd to fill the grid
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                string SQL = "Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Receipt (Other)' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                DataTable Dt = new DataTable();
                Dt = SelectionQuery(SQL);
                if (Dt.Rows.Count > 0)
                {
                    for (int i = 0; i < Dt.Rows.Count; i++)
                    {
                        this.dgvDueSelected.Rows.Add();
                        this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                        this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                        this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                        this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                        this.dgvDueSelected.Rows[i].Cells[4].Value = "Cr";
                    }
                }
                else this.dgvDueSelected.Rows.Add();
            }
        }

        /// <summary>
        /// Appends a payment's adjustments the same way receipts are appended. The amount comes
        /// from the debit column and the side is "Dr". No balance-type check is made, and a blank
        /// row is added when nothing is saved.
        /// </summary>
        void fillDgvAdjustDetailModiPaym(string VoucNo, string PartCode)
        {
            string SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Payment' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
            DataTable Dt = new DataTable();
            Dt = SelectionQuery(SQL);
            if (Dt.Rows.Count > 0)
            {
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                    this.dgvDueSelected.Rows[i].Cells[4].Value = "Dr";
                }
            }
            else this.dgvDueSelected.Rows.Add();
        }

        /// <summary>
        /// Reads a journal's adjustments only when the party ledger is "Bill By Bill", after saving
        /// its balance type in BalType. Journal adjustments can fall on either side, so both the
        /// debit and the credit columns are selected. No blank row is added when nothing is found.
        /// </summary>
        void fillDgvAdjustDetailModiJor(string VoucNo, string PartCode)
        {
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSql(PartCode) + "' ", "mLedger");
            // If the Balance Type is bill by bill then only nedd to fill the grid
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                string SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Journal' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                DataTable Dt = new DataTable();
                Dt = SelectionQuery(SQL);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    // A positive debit shows the debit amount as Dr, and otherwise the credit
                    // amount shows as Cr. For example, debit 500 with credit 0 shows "500" Dr,
                    // while debit 0 with credit 250 shows "250" Cr.
                    if (System.Convert.ToSingle(Dt.Rows[i][3]) > 0) //Dr
                    {
                        this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                        this.dgvDueSelected.Rows[i].Cells[4].Value = "Dr";
                    }
                    else
                    {
                        this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][4].ToString();
                        this.dgvDueSelected.Rows[i].Cells[4].Value = "Cr";
                    }
                }
            }
        }

        /// <summary>
        /// Works the same as fillDgvAdjustDetailModiJor, reading adjustments saved under the
        /// transaction type "Journal (GST Inward)", with the same Dr or Cr choice by debit amount.
        /// </summary>
        void fillDgvAdjustDetailModiJorGstInward(string VoucNo, string PartCode)
        {
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSql(PartCode) + "' ", "mLedger");
            // If the Balance Type is bill by bill then only nedd to fill the grid
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                string SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Journal (GST Inward)' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                DataTable Dt = new DataTable();
                Dt = SelectionQuery(SQL);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    if (System.Convert.ToSingle(Dt.Rows[i][3]) > 0) //Dr
                    {
                        this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                        this.dgvDueSelected.Rows[i].Cells[4].Value = "Dr";
                    }
                    else
                    {
                        this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][4].ToString();
                        this.dgvDueSelected.Rows[i].Cells[4].Value = "Cr";
                    }
                }
            }
        }

        /// <summary>
        /// Reads a credit note's adjustments only for "Bill By Bill" party ledgers. Each row shows
        /// the credit column marked "Cr", and no blank row is added when nothing is saved.
        /// </summary>
        void fillDgvAdjustDetailModiCreditNote(string VoucNo, string PartCode)
        {
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSql(PartCode) + "' ", "mLedger");
            // If the Balance Type is bill by bill then only nedd to fill the grid
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                string SQL = "Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Credit Note' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                DataTable Dt = new DataTable();
                Dt = SelectionQuery(SQL);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                    this.dgvDueSelected.Rows[i].Cells[4].Value = "Cr";
                }
            }
        }

        /// <summary>
        /// Reads a debit note's adjustments only for "Bill By Bill" party ledgers. Each row shows
        /// the debit column marked "Dr", and no blank row is added when nothing is saved.
        /// </summary>
        void fillDgvAdjustDetailModiDebitNote(string VoucNo, string PartCode)
        {
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSql(PartCode) + "' ", "mLedger");
            // If the Balance Type is bill by bill then only nedd to fill the grid
            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                string SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaDebit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSql(VoucNo) + "' and  PlaTranType='Debit Note' and CompId='" + GeneralClass.CompID + "' order by PlaSerial ";
                DataTable Dt = new DataTable();
                Dt = SelectionQuery(SQL);
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    this.dgvDueSelected.Rows.Add();
                    this.dgvDueSelected.Rows[i].Cells[0].Value = Dt.Rows[i][0].ToString().Trim();
                    this.dgvDueSelected.Rows[i].Cells[1].Value = Dt.Rows[i][1].ToString();
                    this.dgvDueSelected.Rows[i].Cells[2].Value = System.Convert.ToDateTime(Dt.Rows[i][2]).ToString("dd/MM/yyyy");
                    this.dgvDueSelected.Rows[i].Cells[3].Value = Dt.Rows[i][3].ToString();
                    this.dgvDueSelected.Rows[i].Cells[4].Value = "Dr";
                }
            }
        }
        #endregion
    }
}
