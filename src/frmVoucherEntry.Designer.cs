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

                    case "Journal (GST Inward)":
                        DeleJournalGstInward();
                        SQL = " Update vJournalGstInw Set JvInwCancel=1 Where JvInwNo=? and CompId=? and FnYrCode=? ";
                        RunTranCommand(new System.Data.OleDb.OleDbCommand { Connection = GeneralClass.con }, SQL, txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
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

                    case "Receipt (Other)":
                        DeleReceiptOther();
                        SQL = " Update vReceiptOther Set RecOtCancel=1 Where RecOtNo=? and CompId=? and FnYrCode=? ";
                        RunTranCommand(new System.Data.OleDb.OleDbCommand { Connection = GeneralClass.con }, SQL, txtVoucherNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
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
        private bool RowEditMode = false;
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

                    break;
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
    
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblHeader = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblVoucherType = new System.Windows.Forms.Label();
            this.cbVoucherType = new System.Windows.Forms.ComboBox();
            this.lblVoucherNo = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.txtSno = new System.Windows.Forms.TextBox();
            this.txtVouNoManual = new System.Windows.Forms.TextBox();
            this.lblVoucherDate = new System.Windows.Forms.Label();
            this.dtpVoucherDate = new System.Windows.Forms.DateTimePicker();
            this.lblDay = new System.Windows.Forms.Label();
            this.txtDay = new System.Windows.Forms.TextBox();
            this.lblGstType = new System.Windows.Forms.Label();
            this.cbGstType = new System.Windows.Forms.ComboBox();
            this.cbGstRegType = new System.Windows.Forms.ComboBox();
            this.lblVoucherEntryType = new System.Windows.Forms.Label();
            this.cbVoucherEntryType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDrCr = new System.Windows.Forms.Label();
            this.lblLedger = new System.Windows.Forms.Label();
            this.lblBalance = new System.Windows.Forms.Label();
            this.lblDebit = new System.Windows.Forms.Label();
            this.lblCredit = new System.Windows.Forms.Label();
            this.cbTypeDrCr = new System.Windows.Forms.ComboBox();
            this.txtParty = new System.Windows.Forms.TextBox();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtDebit = new System.Windows.Forms.TextBox();
            this.txtCredit = new System.Windows.Forms.TextBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.txtTotalDr = new System.Windows.Forms.TextBox();
            this.txtTotalCr = new System.Windows.Forms.TextBox();
            this.panelCheque = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtChNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpChDate = new System.Windows.Forms.DateTimePicker();
            this.lblNarration = new System.Windows.Forms.Label();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.lblAdvance = new System.Windows.Forms.Label();
            this.dgvTaxDetails = new System.Windows.Forms.DataGridView();
            this.lblHelp = new System.Windows.Forms.Label();
            this.pnlLedger = new System.Windows.Forms.Panel();
            this.dgvPartyDetails = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLedgAddress = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblLedgMobile = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLedgTin = new System.Windows.Forms.Label();
            this.pnlDuesAdjustment = new System.Windows.Forms.Panel();
            this.dgvDuePending = new System.Windows.Forms.DataGridView();
            this.dgvDueSelected = new DRATAVIO.PMGrid();
            this.btnProceed = new System.Windows.Forms.Button();
            this.pnlHsn = new System.Windows.Forms.Panel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.dgvHsnList = new System.Windows.Forms.DataGridView();
            this.txtHsnAmt = new System.Windows.Forms.TextBox();
            this.cbTaxPerHsn = new System.Windows.Forms.ComboBox();
            this.cbHsn = new System.Windows.Forms.ComboBox();
            this.dgvHsnAdded = new System.Windows.Forms.DataGridView();
            this.btnProceedHsn = new System.Windows.Forms.Button();
            this.panelPrint = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.btnClosePnlPrint = new System.Windows.Forms.Button();
            this.Sr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DrCr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ledger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Debit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Credit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLdgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcHsnCodeMain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxPer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcCessTaxAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillRecDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmtType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.InwardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ref1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Particulars1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Remark1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLedger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLedgAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcTaxPerHsn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcLedgCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcHsn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DcHsnCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuePending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHsnList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHsnAdded)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelCheque.SuspendLayout();
            this.pnlLedger.SuspendLayout();
            this.pnlDuesAdjustment.SuspendLayout();
            this.pnlHsn.SuspendLayout();
            this.panelPrint.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Location = new System.Drawing.Point(8, 2);
            this.lblHeader.Size = new System.Drawing.Size(600, 22);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Text = "VOUCHER ENTRY";
            this.lblHeader.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(8, 26);
            this.panel1.Size = new System.Drawing.Size(980, 60);
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.lblVoucherType);
            this.panel1.Controls.Add(this.cbVoucherType);
            this.panel1.Controls.Add(this.lblVoucherNo);
            this.panel1.Controls.Add(this.txtVoucherNo);
            this.panel1.Controls.Add(this.txtSno);
            this.panel1.Controls.Add(this.txtVouNoManual);
            this.panel1.Controls.Add(this.lblVoucherDate);
            this.panel1.Controls.Add(this.dtpVoucherDate);
            this.panel1.Controls.Add(this.lblDay);
            this.panel1.Controls.Add(this.txtDay);
            this.panel1.Controls.Add(this.lblGstType);
            this.panel1.Controls.Add(this.cbGstType);
            this.panel1.Controls.Add(this.cbGstRegType);
            this.panel1.Controls.Add(this.lblVoucherEntryType);
            this.panel1.Controls.Add(this.cbVoucherEntryType);
            // 
            // lblVoucherType
            // 
            this.lblVoucherType.Location = new System.Drawing.Point(4, 6);
            this.lblVoucherType.Size = new System.Drawing.Size(90, 18);
            this.lblVoucherType.Name = "lblVoucherType";
            this.lblVoucherType.Text = "Voucher Type";
            // 
            // cbVoucherType
            // 
            this.cbVoucherType.Location = new System.Drawing.Point(96, 3);
            this.cbVoucherType.Size = new System.Drawing.Size(190, 21);
            this.cbVoucherType.Name = "cbVoucherType";
            this.cbVoucherType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblVoucherNo
            // 
            this.lblVoucherNo.Location = new System.Drawing.Point(292, 6);
            this.lblVoucherNo.Size = new System.Drawing.Size(70, 18);
            this.lblVoucherNo.Name = "lblVoucherNo";
            this.lblVoucherNo.Text = "Voucher No.";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Location = new System.Drawing.Point(364, 3);
            this.txtVoucherNo.Size = new System.Drawing.Size(120, 21);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.ReadOnly = true;
            // 
            // txtSno
            // 
            this.txtSno.Location = new System.Drawing.Point(488, 3);
            this.txtSno.Size = new System.Drawing.Size(50, 21);
            this.txtSno.Name = "txtSno";
            this.txtSno.Visible = false;
            // 
            // txtVouNoManual
            // 
            this.txtVouNoManual.Location = new System.Drawing.Point(542, 3);
            this.txtVouNoManual.Size = new System.Drawing.Size(80, 21);
            this.txtVouNoManual.Name = "txtVouNoManual";
            // 
            // lblVoucherDate
            // 
            this.lblVoucherDate.Location = new System.Drawing.Point(628, 6);
            this.lblVoucherDate.Size = new System.Drawing.Size(40, 18);
            this.lblVoucherDate.Name = "lblVoucherDate";
            this.lblVoucherDate.Text = "Date";
            // 
            // dtpVoucherDate
            // 
            this.dtpVoucherDate.Location = new System.Drawing.Point(670, 3);
            this.dtpVoucherDate.Size = new System.Drawing.Size(110, 21);
            this.dtpVoucherDate.Name = "dtpVoucherDate";
            this.dtpVoucherDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblDay
            // 
            this.lblDay.Location = new System.Drawing.Point(786, 6);
            this.lblDay.Size = new System.Drawing.Size(32, 18);
            this.lblDay.Name = "lblDay";
            this.lblDay.Text = "Day";
            // 
            // txtDay
            // 
            this.txtDay.Location = new System.Drawing.Point(820, 3);
            this.txtDay.Size = new System.Drawing.Size(100, 21);
            this.txtDay.Name = "txtDay";
            this.txtDay.ReadOnly = true;
            // 
            // lblGstType
            // 
            this.lblGstType.Location = new System.Drawing.Point(4, 34);
            this.lblGstType.Size = new System.Drawing.Size(90, 18);
            this.lblGstType.Name = "lblGstType";
            this.lblGstType.Text = "GST Type";
            // 
            // cbGstType
            // 
            this.cbGstType.Location = new System.Drawing.Point(96, 31);
            this.cbGstType.Size = new System.Drawing.Size(120, 21);
            this.cbGstType.Name = "cbGstType";
            this.cbGstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGstType.Items.AddRange(new object[] { "Non GST", "Exempt", "GST" });
            // 
            // cbGstRegType
            // 
            this.cbGstRegType.Location = new System.Drawing.Point(220, 31);
            this.cbGstRegType.Size = new System.Drawing.Size(140, 21);
            this.cbGstRegType.Name = "cbGstRegType";
            this.cbGstRegType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGstRegType.Items.AddRange(new object[] { "UNREGISTERED", "REGISTERED" });
            // 
            // lblVoucherEntryType
            // 
            this.lblVoucherEntryType.Location = new System.Drawing.Point(366, 34);
            this.lblVoucherEntryType.Size = new System.Drawing.Size(110, 18);
            this.lblVoucherEntryType.Name = "lblVoucherEntryType";
            this.lblVoucherEntryType.Text = "Entry Type";
            // 
            // cbVoucherEntryType
            // 
            this.cbVoucherEntryType.Location = new System.Drawing.Point(478, 31);
            this.cbVoucherEntryType.Size = new System.Drawing.Size(200, 21);
            this.cbVoucherEntryType.Name = "cbVoucherEntryType";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Location = new System.Drawing.Point(8, 90);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(980, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 480F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Controls.Add(this.lblDrCr, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLedger, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblBalance, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDebit, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCredit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbTypeDrCr, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtParty, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtBalance, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDebit, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtCredit, 4, 1);
            // 
            // lblDrCr
            // 
            this.lblDrCr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDrCr.Name = "lblDrCr";
            this.lblDrCr.Text = "Dr/Cr";
            // 
            // lblLedger
            // 
            this.lblLedger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLedger.Name = "lblLedger";
            this.lblLedger.Text = "Ledger";
            // 
            // lblBalance
            // 
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Text = "Balance";
            // 
            // lblDebit
            // 
            this.lblDebit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDebit.Name = "lblDebit";
            this.lblDebit.Text = "Debit";
            // 
            // lblCredit
            // 
            this.lblCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Text = "Credit";
            // 
            // cbTypeDrCr
            // 
            this.cbTypeDrCr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTypeDrCr.Name = "cbTypeDrCr";
            this.cbTypeDrCr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeDrCr.Items.AddRange(new object[] { "Dr", "Cr" });
            // 
            // txtParty
            // 
            this.txtParty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtParty.Name = "txtParty";
            // 
            // txtBalance
            // 
            this.txtBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            // 
            // txtDebit
            // 
            this.txtDebit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebit.Name = "txtDebit";
            this.txtDebit.Text = "0.00";
            this.txtDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCredit
            // 
            this.txtCredit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCredit.Name = "txtCredit";
            this.txtCredit.Text = "0.00";
            this.txtCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dgv1
            // 
            this.dgv1.Location = new System.Drawing.Point(8, 144);
            this.dgv1.Size = new System.Drawing.Size(980, 250);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Sr, this.DrCr, this.Ledger, this.Balance, this.Debit, this.Credit, this.DcLdgCode, this.DcHsnCodeMain });
            // 
            // dgvList
            // 
            this.dgvList.Location = new System.Drawing.Point(8, 18);
            this.dgvList.Size = new System.Drawing.Size(980, 511);
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            this.dgvList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvList.Visible = false;
            // 
            // txtTotalDr
            // 
            this.txtTotalDr.Location = new System.Drawing.Point(718, 398);
            this.txtTotalDr.Size = new System.Drawing.Size(130, 21);
            this.txtTotalDr.Name = "txtTotalDr";
            this.txtTotalDr.Text = "0.00";
            this.txtTotalDr.ReadOnly = true;
            this.txtTotalDr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalCr
            // 
            this.txtTotalCr.Location = new System.Drawing.Point(852, 398);
            this.txtTotalCr.Size = new System.Drawing.Size(130, 21);
            this.txtTotalCr.Name = "txtTotalCr";
            this.txtTotalCr.Text = "0.00";
            this.txtTotalCr.ReadOnly = true;
            this.txtTotalCr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panelCheque
            // 
            this.panelCheque.Location = new System.Drawing.Point(8, 398);
            this.panelCheque.Size = new System.Drawing.Size(480, 28);
            this.panelCheque.Name = "panelCheque";
            this.panelCheque.Visible = false;
            this.panelCheque.Controls.Add(this.label5);
            this.panelCheque.Controls.Add(this.txtChNo);
            this.panelCheque.Controls.Add(this.label6);
            this.panelCheque.Controls.Add(this.dtpChDate);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(4, 6);
            this.label5.Size = new System.Drawing.Size(70, 18);
            this.label5.Name = "label5";
            this.label5.Text = "Cheque No.";
            // 
            // txtChNo
            // 
            this.txtChNo.Location = new System.Drawing.Point(76, 3);
            this.txtChNo.Size = new System.Drawing.Size(150, 21);
            this.txtChNo.Name = "txtChNo";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(234, 6);
            this.label6.Size = new System.Drawing.Size(80, 18);
            this.label6.Name = "label6";
            this.label6.Text = "Cheque Date";
            // 
            // dtpChDate
            // 
            this.dtpChDate.Location = new System.Drawing.Point(316, 3);
            this.dtpChDate.Size = new System.Drawing.Size(110, 21);
            this.dtpChDate.Name = "dtpChDate";
            this.dtpChDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblNarration
            // 
            this.lblNarration.Location = new System.Drawing.Point(8, 434);
            this.lblNarration.Size = new System.Drawing.Size(70, 18);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Text = "Narration";
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(80, 432);
            this.txtNarration.Size = new System.Drawing.Size(600, 40);
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Multiline = true;
            // 
            // lblAdvance
            // 
            this.lblAdvance.Location = new System.Drawing.Point(8, 478);
            this.lblAdvance.Size = new System.Drawing.Size(600, 18);
            this.lblAdvance.Name = "lblAdvance";
            this.lblAdvance.Text = "";
            // 
            // dgvTaxDetails
            // 
            this.dgvTaxDetails.Location = new System.Drawing.Point(688, 432);
            this.dgvTaxDetails.Size = new System.Drawing.Size(300, 90);
            this.dgvTaxDetails.Name = "dgvTaxDetails";
            this.dgvTaxDetails.Visible = false;
            this.dgvTaxDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcTaxName, this.DcTaxAmount, this.DcValue, this.DcTaxPer, this.DcCessTaxAmt });
            // 
            // lblHelp
            // 
            this.lblHelp.Location = new System.Drawing.Point(8, 530);
            this.lblHelp.Size = new System.Drawing.Size(980, 36);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Text = "F6 Receipt  F4 Payment  F8 Contra  F9 Journal  F10 Debit Note  F11 Credit Note  |  Ctrl+S Save  Ctrl+L List  Ctrl+M Modify  Ctrl+D Delete  Ctrl+P Print  F5 Refresh  Ctrl+X Close";
            // 
            // pnlLedger
            // 
            this.pnlLedger.Location = new System.Drawing.Point(8, 144);
            this.pnlLedger.Size = new System.Drawing.Size(907, 346);
            this.pnlLedger.Name = "pnlLedger";
            this.pnlLedger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLedger.Visible = false;
            this.pnlLedger.Controls.Add(this.dgvPartyDetails);
            this.pnlLedger.Controls.Add(this.label1);
            this.pnlLedger.Controls.Add(this.lblLedgAddress);
            this.pnlLedger.Controls.Add(this.label2);
            this.pnlLedger.Controls.Add(this.lblLedgMobile);
            this.pnlLedger.Controls.Add(this.label3);
            this.pnlLedger.Controls.Add(this.lblLedgTin);
            // 
            // dgvPartyDetails
            // 
            this.dgvPartyDetails.Location = new System.Drawing.Point(2, 2);
            this.dgvPartyDetails.Size = new System.Drawing.Size(900, 280);
            this.dgvPartyDetails.Name = "dgvPartyDetails";
            this.dgvPartyDetails.ReadOnly = true;
            this.dgvPartyDetails.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(4, 288);
            this.label1.Size = new System.Drawing.Size(60, 18);
            this.label1.Name = "label1";
            this.label1.Text = "Address";
            // 
            // lblLedgAddress
            // 
            this.lblLedgAddress.Location = new System.Drawing.Point(66, 288);
            this.lblLedgAddress.Size = new System.Drawing.Size(830, 18);
            this.lblLedgAddress.Name = "lblLedgAddress";
            this.lblLedgAddress.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 310);
            this.label2.Size = new System.Drawing.Size(60, 18);
            this.label2.Name = "label2";
            this.label2.Text = "Mobile";
            // 
            // lblLedgMobile
            // 
            this.lblLedgMobile.Location = new System.Drawing.Point(66, 310);
            this.lblLedgMobile.Size = new System.Drawing.Size(300, 18);
            this.lblLedgMobile.Name = "lblLedgMobile";
            this.lblLedgMobile.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(370, 310);
            this.label3.Size = new System.Drawing.Size(60, 18);
            this.label3.Name = "label3";
            this.label3.Text = "GSTIN";
            // 
            // lblLedgTin
            // 
            this.lblLedgTin.Location = new System.Drawing.Point(432, 310);
            this.lblLedgTin.Size = new System.Drawing.Size(300, 18);
            this.lblLedgTin.Name = "lblLedgTin";
            this.lblLedgTin.Text = "";
            // 
            // pnlDuesAdjustment
            // 
            this.pnlDuesAdjustment.Location = new System.Drawing.Point(20, 150);
            this.pnlDuesAdjustment.Size = new System.Drawing.Size(946, 316);
            this.pnlDuesAdjustment.Name = "pnlDuesAdjustment";
            this.pnlDuesAdjustment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDuesAdjustment.Visible = false;
            this.pnlDuesAdjustment.Controls.Add(this.dgvDuePending);
            this.pnlDuesAdjustment.Controls.Add(this.dgvDueSelected);
            this.pnlDuesAdjustment.Controls.Add(this.btnProceed);
            // 
            // dgvDuePending
            // 
            this.dgvDuePending.Location = new System.Drawing.Point(2, 2);
            this.dgvDuePending.Size = new System.Drawing.Size(940, 130);
            this.dgvDuePending.Name = "dgvDuePending";
            this.dgvDuePending.AllowUserToAddRows = false;
            this.dgvDuePending.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.BillNo, this.BillRecDate, this.DueDate, this.BillAmt, this.Bal, this.AmtType, this.InwardNo });
            // 
            // dgvDueSelected
            // 
            this.dgvDueSelected.Location = new System.Drawing.Point(2, 136);
            this.dgvDueSelected.Size = new System.Drawing.Size(940, 140);
            this.dgvDueSelected.Name = "dgvDueSelected";
            this.dgvDueSelected.AllowUserToAddRows = false;
            this.dgvDueSelected.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Ref1, this.Particulars1, this.DueDate1, this.Amount, this.Type1, this.Remark1, this.Balance1 });
            // 
            // btnProceed
            // 
            this.btnProceed.Location = new System.Drawing.Point(842, 282);
            this.btnProceed.Size = new System.Drawing.Size(100, 28);
            this.btnProceed.Name = "btnProceed";
            this.btnProceed.Text = "Proceed";
            // 
            // pnlHsn
            // 
            this.pnlHsn.Location = new System.Drawing.Point(60, 150);
            this.pnlHsn.Size = new System.Drawing.Size(868, 340);
            this.pnlHsn.Name = "pnlHsn";
            this.pnlHsn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHsn.Visible = false;
            this.pnlHsn.Controls.Add(this.txtSearch);
            this.pnlHsn.Controls.Add(this.dgvHsnList);
            this.pnlHsn.Controls.Add(this.txtHsnAmt);
            this.pnlHsn.Controls.Add(this.cbTaxPerHsn);
            this.pnlHsn.Controls.Add(this.cbHsn);
            this.pnlHsn.Controls.Add(this.dgvHsnAdded);
            this.pnlHsn.Controls.Add(this.btnProceedHsn);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(2, 2);
            this.txtSearch.Size = new System.Drawing.Size(400, 21);
            this.txtSearch.Name = "txtSearch";
            // 
            // dgvHsnList
            // 
            this.dgvHsnList.Location = new System.Drawing.Point(2, 26);
            this.dgvHsnList.Size = new System.Drawing.Size(400, 300);
            this.dgvHsnList.Name = "dgvHsnList";
            this.dgvHsnList.ReadOnly = true;
            this.dgvHsnList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // txtHsnAmt
            // 
            this.txtHsnAmt.Location = new System.Drawing.Point(408, 2);
            this.txtHsnAmt.Size = new System.Drawing.Size(100, 21);
            this.txtHsnAmt.Name = "txtHsnAmt";
            this.txtHsnAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbTaxPerHsn
            // 
            this.cbTaxPerHsn.Location = new System.Drawing.Point(512, 2);
            this.cbTaxPerHsn.Size = new System.Drawing.Size(80, 21);
            this.cbTaxPerHsn.Name = "cbTaxPerHsn";
            // 
            // cbHsn
            // 
            this.cbHsn.Location = new System.Drawing.Point(596, 2);
            this.cbHsn.Size = new System.Drawing.Size(266, 21);
            this.cbHsn.Name = "cbHsn";
            // 
            // dgvHsnAdded
            // 
            this.dgvHsnAdded.Location = new System.Drawing.Point(408, 26);
            this.dgvHsnAdded.Size = new System.Drawing.Size(454, 270);
            this.dgvHsnAdded.Name = "dgvHsnAdded";
            this.dgvHsnAdded.AllowUserToAddRows = false;
            this.dgvHsnAdded.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.DcLedger, this.DcLedgAmount, this.DcTaxPerHsn, this.DcLedgCode, this.DcHsn, this.DcHsnCode });
            // 
            // btnProceedHsn
            // 
            this.btnProceedHsn.Location = new System.Drawing.Point(762, 302);
            this.btnProceedHsn.Size = new System.Drawing.Size(100, 28);
            this.btnProceedHsn.Name = "btnProceedHsn";
            this.btnProceedHsn.Text = "Proceed";
            // 
            // panelPrint
            // 
            this.panelPrint.Location = new System.Drawing.Point(330, 220);
            this.panelPrint.Size = new System.Drawing.Size(340, 110);
            this.panelPrint.Name = "panelPrint";
            this.panelPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrint.Visible = false;
            this.panelPrint.Controls.Add(this.label11);
            this.panelPrint.Controls.Add(this.label13);
            this.panelPrint.Controls.Add(this.cbPrintFormat);
            this.panelPrint.Controls.Add(this.btnClosePnlPrint);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(4, 4);
            this.label11.Size = new System.Drawing.Size(330, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Print Voucher";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(4, 40);
            this.label13.Size = new System.Drawing.Size(60, 18);
            this.label13.Name = "label13";
            this.label13.Text = "Format";
            // 
            // cbPrintFormat
            // 
            this.cbPrintFormat.Location = new System.Drawing.Point(66, 37);
            this.cbPrintFormat.Size = new System.Drawing.Size(200, 21);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintFormat.Items.AddRange(new object[] { "Preview", "Print", "Cheque Print" });
            // 
            // btnClosePnlPrint
            // 
            this.btnClosePnlPrint.Location = new System.Drawing.Point(236, 74);
            this.btnClosePnlPrint.Size = new System.Drawing.Size(96, 28);
            this.btnClosePnlPrint.Name = "btnClosePnlPrint";
            this.btnClosePnlPrint.Text = "Close";
            // 
            // Sr
            // 
            this.Sr.HeaderText = "Sr.";
            this.Sr.Name = "Sr";
            this.Sr.Width = 40;
            // 
            // DrCr
            // 
            this.DrCr.HeaderText = "Dr/Cr";
            this.DrCr.Name = "DrCr";
            this.DrCr.Width = 50;
            // 
            // Ledger
            // 
            this.Ledger.HeaderText = "Ledger";
            this.Ledger.Name = "Ledger";
            this.Ledger.Width = 430;
            // 
            // Balance
            // 
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            this.Balance.Width = 130;
            // 
            // Debit
            // 
            this.Debit.HeaderText = "Debit";
            this.Debit.Name = "Debit";
            this.Debit.Width = 130;
            // 
            // Credit
            // 
            this.Credit.HeaderText = "Credit";
            this.Credit.Name = "Credit";
            this.Credit.Width = 130;
            // 
            // DcLdgCode
            // 
            this.DcLdgCode.HeaderText = "Ledger Code";
            this.DcLdgCode.Name = "DcLdgCode";
            this.DcLdgCode.Width = 80;
            // 
            // DcHsnCodeMain
            // 
            this.DcHsnCodeMain.HeaderText = "HSN";
            this.DcHsnCodeMain.Name = "DcHsnCodeMain";
            this.DcHsnCodeMain.Width = 60;
            this.DcHsnCodeMain.Visible = false;
            // 
            // DcTaxName
            // 
            this.DcTaxName.HeaderText = "Tax";
            this.DcTaxName.Name = "DcTaxName";
            this.DcTaxName.Width = 90;
            // 
            // DcTaxAmount
            // 
            this.DcTaxAmount.HeaderText = "Taxable";
            this.DcTaxAmount.Name = "DcTaxAmount";
            this.DcTaxAmount.Width = 60;
            // 
            // DcValue
            // 
            this.DcValue.HeaderText = "Tax Amt";
            this.DcValue.Name = "DcValue";
            this.DcValue.Width = 60;
            // 
            // DcTaxPer
            // 
            this.DcTaxPer.HeaderText = "Tax %";
            this.DcTaxPer.Name = "DcTaxPer";
            this.DcTaxPer.Width = 40;
            // 
            // DcCessTaxAmt
            // 
            this.DcCessTaxAmt.HeaderText = "Cess";
            this.DcCessTaxAmt.Name = "DcCessTaxAmt";
            this.DcCessTaxAmt.Width = 40;
            // 
            // BillNo
            // 
            this.BillNo.HeaderText = "Bill No.";
            this.BillNo.Name = "BillNo";
            this.BillNo.Width = 140;
            // 
            // BillRecDate
            // 
            this.BillRecDate.HeaderText = "Bill Date";
            this.BillRecDate.Name = "BillRecDate";
            this.BillRecDate.Width = 100;
            // 
            // DueDate
            // 
            this.DueDate.HeaderText = "Due Date";
            this.DueDate.Name = "DueDate";
            this.DueDate.Width = 100;
            // 
            // BillAmt
            // 
            this.BillAmt.HeaderText = "Bill Amount";
            this.BillAmt.Name = "BillAmt";
            this.BillAmt.Width = 120;
            // 
            // Bal
            // 
            this.Bal.HeaderText = "Balance";
            this.Bal.Name = "Bal";
            this.Bal.Width = 120;
            // 
            // AmtType
            // 
            this.AmtType.HeaderText = "Dr/Cr";
            this.AmtType.Name = "AmtType";
            this.AmtType.Width = 60;
            this.AmtType.Items.AddRange(new object[] { "Dr", "Cr" });
            // 
            // InwardNo
            // 
            this.InwardNo.HeaderText = "Inward No.";
            this.InwardNo.Name = "InwardNo";
            this.InwardNo.Width = 120;
            // 
            // Ref1
            // 
            this.Ref1.HeaderText = "Reference";
            this.Ref1.Name = "Ref1";
            this.Ref1.Width = 120;
            this.Ref1.Items.AddRange(new object[] { "Adj Ref", "New Ref", "Done", "Clear" });
            // 
            // Particulars1
            // 
            this.Particulars1.HeaderText = "Particulars";
            this.Particulars1.Name = "Particulars1";
            this.Particulars1.Width = 180;
            // 
            // DueDate1
            // 
            this.DueDate1.HeaderText = "Due Date";
            this.DueDate1.Name = "DueDate1";
            this.DueDate1.Width = 100;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 120;
            // 
            // Type1
            // 
            this.Type1.HeaderText = "Dr/Cr";
            this.Type1.Name = "Type1";
            this.Type1.Width = 60;
            this.Type1.Items.AddRange(new object[] { "Dr", "Cr" });
            // 
            // Remark1
            // 
            this.Remark1.HeaderText = "Remark";
            this.Remark1.Name = "Remark1";
            this.Remark1.Width = 160;
            // 
            // Balance1
            // 
            this.Balance1.HeaderText = "Balance";
            this.Balance1.Name = "Balance1";
            this.Balance1.Width = 120;
            // 
            // DcLedger
            // 
            this.DcLedger.HeaderText = "Ledger";
            this.DcLedger.Name = "DcLedger";
            this.DcLedger.Width = 140;
            // 
            // DcLedgAmount
            // 
            this.DcLedgAmount.HeaderText = "Amount";
            this.DcLedgAmount.Name = "DcLedgAmount";
            this.DcLedgAmount.Width = 80;
            // 
            // DcTaxPerHsn
            // 
            this.DcTaxPerHsn.HeaderText = "Tax %";
            this.DcTaxPerHsn.Name = "DcTaxPerHsn";
            this.DcTaxPerHsn.Width = 50;
            // 
            // DcLedgCode
            // 
            this.DcLedgCode.HeaderText = "Ledger Code";
            this.DcLedgCode.Name = "DcLedgCode";
            this.DcLedgCode.Width = 60;
            // 
            // DcHsn
            // 
            this.DcHsn.HeaderText = "HSN";
            this.DcHsn.Name = "DcHsn";
            this.DcHsn.Width = 60;
            // 
            // DcHsnCode
            // 
            this.DcHsnCode.HeaderText = "HSN Code";
            this.DcHsnCode.Name = "DcHsnCode";
            this.DcHsnCode.Width = 50;
            this.DcHsnCode.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // events
            // 
            this.Load += new System.EventHandler(this.frmReceipt_Load);
            this.btnClosePnlPrint.Click += new System.EventHandler(this.btnClosePnlPrint_Click);
            this.btnProceed.Click += new System.EventHandler(this.btnProceed_Click);
            this.btnProceedHsn.Click += new System.EventHandler(this.btnProceedHsn_Click);
            this.cbGstRegType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbGstRegType_KeyDown);
            this.cbGstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbGstType_KeyDown);
            this.cbHsn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbHsn_KeyDown);
            this.cbPrintFormat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintFormat_KeyPress);
            this.cbTaxPerHsn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cbTaxPerHsn_KeyDown);
            this.cbTypeDrCr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            this.cbTypeDrCr.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            this.cbVoucherEntryType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVoucherEntryType_KeyPress);
            this.cbVoucherType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVoucherType_KeyPress);
            this.cbVoucherType.SelectedIndexChanged += new System.EventHandler(this.cbVoucherType_SelectedIndexChanged);
            this.dgv1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellDoubleClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgvDuePending.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDuePending_CellEnter);
            this.dgvDuePending.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDuePending_KeyDown);
            this.dgvDuePending.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvDuePending_KeyPress);
            this.dgvDueSelected.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvDueSelected_PreviewKeyDown);
            this.dgvHsnList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvHsnList_KeyDown);
            this.dgvHsnList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvHsnList_KeyPress);
            this.dgvHsnList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHsnList_RowEnter);
            this.dgvList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);
            this.dgvList.CurrentCellChanged += new System.EventHandler(this.dgvList_CurrentCellChanged);
            this.dgvList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvList_KeyPress);
            this.dgvPartyDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPartyDetails_KeyDown);
            this.dgvPartyDetails.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvPartyDetails_KeyPress);
            this.dgvPartyDetails.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartyDetails_RowEnter);
            this.dgvTaxDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvTaxDetails_KeyDown);
            this.dtpChDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpChDate_KeyPress);
            this.dtpChDate.Leave += new System.EventHandler(this.dtpChDate_Leave);
            this.dtpVoucherDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpVoucherDate_KeyPress);
            this.dtpVoucherDate.Leave += new System.EventHandler(this.dtpVoucherDate_Leave);
            this.dtpVoucherDate.ValueChanged += new System.EventHandler(this.dtpVoucherDate_ValueChanged);
            this.txtChNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChNo_KeyDown);
            this.txtChNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChNo_KeyPress);
            this.txtCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCredit_KeyPress);
            this.txtCredit.Leave += new System.EventHandler(this.txtCredit_Leave);
            this.txtDebit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDebit_KeyPress);
            this.txtDebit.Leave += new System.EventHandler(this.txtDebit_Leave);
            this.txtHsnAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHsnAmt_KeyDown);
            this.txtNarration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNarration_KeyPress);
            this.txtParty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParty_KeyDown);
            this.txtParty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtParty_KeyPress);
            this.txtParty.Leave += new System.EventHandler(this.txtParty_Leave);
            this.txtParty.TextChanged += new System.EventHandler(this.txtParty_TextChanged);
            this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtSno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSno_KeyDown);
            this.txtSno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSno_KeyPress);
            this.txtVouNoManual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVouNoManual_KeyPress);
            this.txtVouNoManual.Leave += new System.EventHandler(this.txtVouNoManual_Leave);
            // 
            // frmVoucherEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 572);
            this.Controls.Add(this.panelPrint);
            this.Controls.Add(this.pnlHsn);
            this.Controls.Add(this.pnlDuesAdjustment);
            this.Controls.Add(this.pnlLedger);
            this.Controls.Add(this.dgvList);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.txtTotalDr);
            this.Controls.Add(this.txtTotalCr);
            this.Controls.Add(this.panelCheque);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.lblAdvance);
            this.Controls.Add(this.dgvTaxDetails);
            this.Controls.Add(this.lblHelp);
            this.KeyPreview = true;
            this.Name = "frmVoucherEntry";
            this.Text = "Voucher Entry";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTaxDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartyDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDuePending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDueSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHsnList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHsnAdded)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelCheque.ResumeLayout(false);
            this.panelCheque.PerformLayout();
            this.pnlLedger.ResumeLayout(false);
            this.pnlLedger.PerformLayout();
            this.pnlDuesAdjustment.ResumeLayout(false);
            this.pnlDuesAdjustment.PerformLayout();
            this.pnlHsn.ResumeLayout(false);
            this.pnlHsn.PerformLayout();
            this.panelPrint.ResumeLayout(false);
            this.panelPrint.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

}
}
