using System.Data;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : System.Windows.Forms.Form, ICommon
    {
        private System.ComponentModel.IContainer components = null;

        public frmVoucherEntry()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {
                case System.Windows.Forms.Keys.F5:
                    RefreshForm();//Refresh
                    return true;

                case System.Windows.Forms.Keys.F12:
                    dgv1.Focus();
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S:
                    SAVE();
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X:
                    CLOSE();
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E:
                    if ((StatusCheck == false))
                    {
                        txtSno.Visible = true;
                        txtSno.ReadOnly = false;
                        txtSno.Focus();
                        ManualSnoReq = true;
                    }
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M:
                    MODIFY();
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D:
                    DELETE();
                    return true;

                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X:
                    if ((StatusCheck == true))
                    {
                        System.Windows.Forms.DialogResult res2 = System.Windows.Forms.MessageBox.Show("Are you sure to CANCEL This Voucher (" + cbVoucherType.Text + " ) ? ", "Confirmation to Cancel", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                        if (res2 == System.Windows.Forms.DialogResult.Yes)
                        {
                            CancelMode = true;
                            CancelFunc();
                        }
                    }
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L:
                    LIST();
                    return true;

                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L:
                    txtParty.Focus();
                    return true;

                case System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F2:
                    System.Windows.Forms.DialogResult res = System.Windows.Forms.MessageBox.Show("Do you want to Copy Voucher ? ", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        FillSeriasButNotManualNo = false;
                        fillSeries();
                        StatusCheck = false;
                    }
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H:
                    SHOW();
                    return true;

                case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P:
                    PRINT();
                    return true;

                case System.Windows.Forms.Keys.End:
                    if ((!panelCheque.Visible))
                    {
                        if (GeneralClass.VoucherEntryTypeReqrd == "True")
                            cbVoucherEntryType.Focus();
                        else
                            txtNarration.Focus();
                    }
                    else
                        txtChNo.Focus();
                    if (GeneralClass.TaxPattern == "GST" && cbGstType.Text == "GST")
                    {
                        if (cbVoucherType.Text == "Debit Note" || cbVoucherType.Text == "Credit Note")
                            ProcessDrCrNoteForTaxGrid();
                    }
                    return true;

                case System.Windows.Forms.Keys.F6:
                    cbVoucherType.Text = "Receipt";
                    return true;

                case System.Windows.Forms.Keys.F4:
                    cbVoucherType.Text = "Payment";
                    return true;

                case System.Windows.Forms.Keys.F8:
                    cbVoucherType.Text = "Contra";
                    return true;

                case System.Windows.Forms.Keys.F9:
                    cbVoucherType.Text = "Journal";
                    return true;

                case System.Windows.Forms.Keys.F10:
                    cbVoucherType.Text = "Debit Note";
                    return true;

                case System.Windows.Forms.Keys.F11:
                    cbVoucherType.Text = "Credit Note";
                    return true;

                case System.Windows.Forms.Keys.Next:
                    btnProceed.Focus();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region declarations

        private void CancelFunc()
        {
            try
            {
                switch (cbVoucherType.Text)
                {
                    case "Receipt":
                        DeleReceipt();
                        SQL = " Update vReceipt Set RecCancel=1 Where RecNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    case "Payment":
                        DelePayment();
                        SQL = " Update vPayment Set PayCancel=1 Where PayNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    case "Contra":
                        DeleContra();
                        SQL = " Update vContra Set ConCancel=1 Where ConNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    case "Journal":
                    case "Journal (Tax Adjustment)":
                        DeleJournal();
                        SQL = " Update vJournal Set JorCancel=1 Where JorNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    case "Debit Note":
                        DeleDebitNote();
                        SQL = " Update vDebitNote Set DnCancel=1 Where DnNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    case "Credit Note":
                        DeleCreditNote();
                        SQL = " Update vCreditNote Set CnCancel=1 Where CnNo='" + txtVoucherNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        System.Windows.Forms.MessageBox.Show(cbVoucherType.Text + " Voucher Cancelled Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        RefreshForm();
                        break;

                    default:
                        System.Windows.Forms.MessageBox.Show("Please Select Correct Option", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion declarations

        private void frmReceipt_Load(object sender, System.EventArgs e)
        {
            cbVoucherType.Items.Clear();
            cbVoucherType.Items.Add("Receipt");
            cbVoucherType.Items.Add("Payment");
            cbVoucherType.Items.Add("Contra");
            cbVoucherType.Items.Add("Journal");
            cbVoucherType.Items.Add("Journal (GST Inward)");
            cbVoucherType.Items.Add("Journal (Tax Adjustment)");
            cbVoucherType.Items.Add("Debit Note");
            cbVoucherType.Items.Add("Credit Note");
            if (GeneralClass.ReceiptOtherReqrd == "True")
                cbVoucherType.Items.Add("Receipt (Other)");

            this.Left = 58;
            this.Top = 3;
            dtpVoucherDate.Value = System.DateTime.Today.Date;
            txtDay.Text = " " + dtpVoucherDate.Value.Date.DayOfWeek.ToString();

            pnlDuesAdjustment.Width = 946;
            pnlDuesAdjustment.Height = 316;
            pnlHsn.Width = 868;
            pnlHsn.Height = 340;
            pnlLedger.Width = 907;
            pnlLedger.Height = 346;

            switch (GeneralClass.VoucherType)
            {
                case "Receipt":
                    cbVoucherType.Text = "Receipt";
                    break;

                case "Payment":
                    cbVoucherType.Text = "Payment";
                    break;

                case "Contra":
                    cbVoucherType.Text = "Contra";
                    break;

                case "Journal":
                    cbVoucherType.Text = "Journal";
                    break;

                case "Journal (GST Inward)":
                    cbVoucherType.Text = "Journal (GST Inward)";
                    break;

                case "Journal (Tax Adjustment)":
                    cbVoucherType.Text = "Journal (Tax Adjustment)";
                    break;

                case "Debit Note":
                    cbVoucherType.Text = "Debit Note";
                    break;

                case "Credit Note":
                    cbVoucherType.Text = "Credit Note";
                    break;

                case "Receipt (Other)":
                    cbVoucherType.Text = "Receipt (Other)";
                    break;

                default:
                    System.Windows.Forms.MessageBox.Show("Please Select Correct Option", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    break;
            }

            if (GeneralClass.isfromDoubleclick)
                VoucherOpen(GeneralClass.BillChhNoForOpen, GeneralClass.PartCode, GeneralClass.VoucherType);
        }

        private bool FillSeriasButNotManualNo = false;
        private bool TransactionSuccess = false;
        private bool AllLedgerReq = false;
        private string SQL = string.Empty;
        private bool StatusCheck = false;
        private string AcTranType = "";
        private string CodeParty = "";
        private string Pname = "";
        private string Pbalance = "";
        private string searchvalue = "";
        private bool flag = false;
        private bool LedgReptAvl = false;
        private string DateVoucher = "";
        private string DateCheque = "";
        private decimal LedgBalForChangeTemp = 0;
        private decimal DrAmt = 0;
        private System.Data.DataTable dtHsn = null;
        private System.Data.OleDb.OleDbTransaction OlTrSave = null;

        private void ProcessDrCrNoteForTaxGrid()
        {
            dgvTaxDetails.Rows.Clear();
            System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int>();

            for (int i = 1; i < dgv1.RowCount - 1; i++)
            {
                if (!lst.Contains(i))
                {
                    string taxlid = "";
                    System.Data.DataRow foundRows = null;
                    if ((foundRows == null))
                    {
                        try
                        {
                            foundRows = System.Linq.Enumerable.Single(System.Data.DataTableExtensions.AsEnumerable(dtTaxMas).Where(r => r.Field<int>("TaxType") == 1 && r.Field<bool>("CgstIgstTag") == true));
                            taxlid = foundRows["Amount"].ToString();
                        }
                        catch (System.Exception ex)
                        {
                            try
                            {
                                foundRows = System.Linq.Enumerable.Single(System.Data.DataTableExtensions.AsEnumerable(dtTaxMas).Where(r => r.Field<int>("TaxType") == 2));
                                taxlid = foundRows["CgstAmtCode"].ToString();
                            }
                            catch (System.Exception ex2)
                            {
                                try
                                {
                                    foundRows = System.Linq.Enumerable.Single(System.Data.DataTableExtensions.AsEnumerable(dtTaxMas).Where(r => r.Field<int>("TaxType") == 3));
                                    taxlid = foundRows["IgstAmtCode"].ToString();
                                }
                                catch (System.Exception ex3)
                                {
                                    if ((dgvTaxDetails.Rows.Count == 0))
                                    {
                                        throw new System.Exception("Please Select Tax Ledger Properly");
                                    }
                                }
                            }
                        }
                    }

                    if (TaxType == "Local")
                    {
                        if (cbVoucherType.Text == "Debit Note")
                        {
                            if ((foundRows != null))
                            {
                                string taxpayablelid = "";
                                string taxlid2 = "";
                                string taxlid2a = "";
                                decimal taxableval = 0;
                                decimal taxval = 0;
                                taxlid = foundRows["Amount"].ToString();
                                taxpayablelid = foundRows["CgstAmtCode"].ToString();
                                taxlid2 = foundRows["Tax"].ToString();
                                taxlid2a = foundRows["CgstTaxCode"].ToString();
                                int r = 1;
                                for (; r < dgv1.RowCount - 1; r++) // dgv1.RowCount-1 'because last empty row counts in dgv1.rowcount
                                {
                                    if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxpayablelid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2a))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                }

                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[0].Value = foundRows["TaxName"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[1].Value = taxableval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[2].Value = taxval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[3].Value = foundRows["TaxPer"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[4].Value = 0;
                            }
                        }
                        else
                        {
                            if ((foundRows != null))
                            {
                                string taxpayablelid = "";
                                string taxlid2 = "";
                                string taxlid2a = "";
                                decimal taxableval = 0;
                                decimal taxval = 0;
                                taxlid = foundRows["Amount"].ToString();
                                taxpayablelid = foundRows["CgstAmtCode"].ToString();
                                taxlid2 = foundRows["Tax"].ToString();
                                taxlid2a = foundRows["CgstTaxCode"].ToString();
                                int r = 1;
                                for (; r < dgv1.RowCount - 1; r++) // dgv1.RowCount-1 'because last empty row counts in dgv1.rowcount
                                {
                                    if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxpayablelid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2a))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                }

                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[0].Value = foundRows["TaxName"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[1].Value = taxableval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[2].Value = taxval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[3].Value = foundRows["TaxPer"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[4].Value = 0;
                            }
                        }
                    }
                    else
                    {
                        if (cbVoucherType.Text == "Debit Note")
                        {
                            if ((foundRows != null))
                            {
                                string taxpayablelid = "";
                                string taxlid2 = "";
                                decimal taxableval = 0;
                                decimal taxval = 0;
                                taxpayablelid = foundRows["IgstAmtCode"].ToString();
                                taxlid2 = foundRows["IgstTaxCode"].ToString();
                                int r = 1;
                                for (; r < dgv1.RowCount - 1; r++) // dgv1.RowCount-1 'because last empty row counts in dgv1.rowcount
                                {
                                    if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxpayablelid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[5].Value);
                                        lst.Add(r);
                                    }
                                }

                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[0].Value = foundRows["TaxName"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[1].Value = taxableval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[2].Value = taxval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[3].Value = foundRows["TaxPer"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[4].Value = 0;
                            }
                        }
                        else
                        {
                            if ((foundRows != null))
                            {
                                string taxpayablelid = "";
                                string taxlid2 = "";
                                decimal taxableval = 0;
                                decimal taxval = 0;
                                taxpayablelid = foundRows["IgstAmtCode"].ToString();
                                taxlid2 = foundRows["IgstTaxCode"].ToString();
                                int r = 1;
                                for (; r < dgv1.RowCount - 1; r++) // dgv1.RowCount-1 'because last empty row counts in dgv1.rowcount
                                {
                                    if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxpayablelid))
                                    {
                                        taxableval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                    else if (dgv1.Rows[r].Cells[6].Value.ToString().Equals(taxlid2))
                                    {
                                        taxval += System.Convert.ToDecimal(dgv1.Rows[r].Cells[4].Value);
                                        lst.Add(r);
                                    }
                                }

                                dgvTaxDetails.Rows.Add();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[0].Value = foundRows["TaxName"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[1].Value = taxableval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[2].Value = taxval;
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[3].Value = foundRows["TaxPer"].ToString();
                                dgvTaxDetails.Rows[dgvTaxDetails.RowCount - 2].Cells[4].Value = 0;
                            }
                        }

                        i++;
                    }
                }
            }
        }

        private bool CancelMode = false;
        private string VouEntTypeCode = "";
        private string MobileNoForSMS = "";
        private string AmtForSMS = "";
        private string LdgShortName = "";
        private string LdgPrintAs = "";
        private string TaxType = "";
        private System.Data.DataTable dtTaxMas = null;

        private System.Data.DataTable SelectionQuery(string SQL)
        {
            System.Data.OleDb.OleDbCommand cmd;
            System.Data.OleDb.OleDbDataAdapter da;
            System.Data.DataSet ds = new System.Data.DataSet();

            cmd = new System.Data.OleDb.OleDbCommand(SQL, GeneralClass.con);
            da = new System.Data.OleDb.OleDbDataAdapter(cmd);
            da.Fill(ds);

            System.Data.DataTable dtK = new System.Data.DataTable();
            dtK = ds.Tables["table"];
            return dtK;
        }

        private bool flagHsnPnlReqrd = false;
        private bool BankRecUpdateOnly = false;
        private bool ManualSnoReq = false;
    }
}
