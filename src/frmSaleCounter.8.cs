using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Members frmSaleCounter uses that stand in none of its pieces, written from their callers
    /// and from the sibling counter screens (frmSaleCounterNew, frmSaleCounterResta): the fields,
    /// the constructor and load, SAVE with the bill's header and detail rows, RefreshForm, and the
    /// small helpers SAVE and MODIFY call.
    /// </summary>
    public partial class frmSaleCounter
    {
        private string AcTranType = "";
        private float amount;
        private string BalType = "";
        private bool CancelMode;
        private string CashCode = "";
        private string CodeExcise = "";
        private string CodeOfPrdExc = "";
        private string CodeOfPrdTax = "";
        private string CodeParty = "";
        private string CodePrd = "";
        private string CodeTax = "";
        private string CodeTpt = "";
        private string DateChallan = "";
        private string DateInvoice = "";
        private string DateLR = "";
        private string DateOrder = "";
        private string DiscCode = "";
        private string DoctCode = "";
        private System.Data.DataTable dtExcMasters;
        private System.Data.DataTable dtLedgers;
        private System.Data.DataTable dtStores;
        private System.Data.DataTable dtTaxMasters;
        private string ExciseCode = "";
        private string[,] Excises;
        private int ExcNo;
        private float ExcTot;
        private string ExtraCode = "";
        private bool flag;
        private string FreightCode = "";
        private string MiscCode = "";
        private string MRCode = "";
        private int NoOfExcise;
        private int NoOfTaxes;
        private System.Data.OleDb.OleDbTransaction OlTrSave;
        private string OrdNoForModify = "";
        private string OtherCode = "";
        private string Pname = "";
        private string PrdName = "";
        private bool ProdCodeWiseSearch;
        private bool RetailRunning;
        private string RoffCode = "";
        private int rowcount;
        private int rowno;
        private int RowNoforDgvParty;
        private string SQL = "";
        private bool StatusCheck;
        private string StorCodeForSelect = "";
        private string TaxCode = "";
        private string[,] Taxes;
        private int TaxNo;
        private float TaxTot;
        private float TotItmWiseDisc;
        private string Unit = "";

        public frmSaleCounter()
        {
            InitializeComponent();
        }

        private void frmSaleCounter_Load(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>Clears the bill and fills the masters and the next invoice number.</summary>
        public void RefreshForm()
        {
            ClearGrid();
            rno = 0; amount = 0; TotItmWiseDisc = 0;
            StatusCheck = false; flag = false; CancelMode = false; RetailRunning = false;
            dgvList.Visible = false; dgvProductDetails.Visible = false; dgvBatchDetails.Visible = false; dgvPartyDetails.Visible = false;
            dtpInvoiceDate.Value = DateTime.Now.Date;
            foreach (TextBox t in new[] { txtProduct, txtBatchNo, txtMfg, txtExp, txtProdRemark1, txtProdRemark2, txtCashAddress, txtMobile, txtRegTinNo, txtAvlQty })
                t.Text = "";
            foreach (TextBox t in new[] { txtQty, txtRate, txtRate2, txtMRP, txtDiscInRs, txtTotalAmount, txtDiscountPer, txtDiscountBill, txtFreight, txtTax, txtTaxPer, txtExcise, txtExcisePer, txtRound, txtGrand, txtOldTotal, txtCashRecd, txtCashReturn })
                t.Text = "0.00";
            dtLedgers = GeneralClass.SelectionQuery("Select Party, LdgCode from mLedger");
            fillStore();
            fillLedger();
            fillTax();
            fillExcise();
            fillSeries();
            ControlSettings();
            if (cbStoreSelection.Items.Count > 0) cbStoreSelection.SelectedIndex = 0;
            if (cbStore.Items.Count > 0) cbStore.SelectedIndex = 0;
        }

        /// <summary>Saves the shown bill as a new counter sale (header, lines, taxes, ledgers).</summary>
        public void SAVE()
        {
            try
            {
                if (StatusCheck == false)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to SAVE SALE ? ", "Confirm Record Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        DiscCalc();
                        AutoRound();
                        validation();
                        string TaxType;
                        if (GeneralClass.CompTaxType == "PROD")
                            TaxType = dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0 ? "Local" : "Central";
                        else
                            TaxType = cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo("VAT") == 0 ? "Local" : "Central";
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = DateInvoice;
                        DateChallan = DateInvoice;
                        DateLR = DateInvoice;
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        CodeParty = GeneralClass.CashSaleLedgerCode;
                        BalType = "On Account";
                        CodeTpt = ""; DoctCode = ""; MRCode = ""; ExtraCode = ""; OtherCode = ""; MiscCode = ""; FreightCode = "";
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = "";
                            ExciseCode = "";
                        }
                        SaleBillChhSave(TaxType);
                    }
                }
                else MessageBox.Show("Running in MODIFY mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Writes the bill in one transaction, as SaleBillChhModify rewrites it.</summary>
        private void SaleBillChhSave(string TaxType)
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                SQL = " Insert into tSale (CompId, SalSno, SalSaleType, SalPayType, SalInvoiceNo, SalInvoiceDate, SalLdgCode, SalOrderDate, SalChallanDate, SalTptCode, SalLRDate, " +
                      " SalDiscPer, SalDiscAmt, SalTotalAmount, SalExcise, SalTax, SalFreight, SalOther, SalMisc, SalRoundOff, SalGrandTotal, SalExcCode, SalTaxCode, SalFreightCode, " +
                      " SalOtherCode, SalMiscCode, SalCashPName, SalCashAddress, SalSeries, SalTaxType, SalDoctCode, SalDueDate, SalMRCode, SalCashMobile, FnYrCode, SalExtraCode, " +
                      " SalItemWiseTotDisc, SalCashTinNo, SalInvoiceIssueDateTime, SalCashRecd, SalCashReturn, SalDelvLdgCode) " +
                      " values (?,?,'Retail',?,?,?,?,?,?,?,?, ?,?,?,?,?,?,0,0,?,?,?,?,?, ?,?,?,?,'Sale Counter',?,?,?,?,?,?,?, ?,?,?,?,?,?) ";
                SetSqlParameters(cmd, GeneralClass.CompID, txtSno.Text.Trim(), cbPayType.Text.Trim(), txtInvoice.Text, DateInvoice, CodeParty, DateOrder, DateChallan, CodeTpt, DateLR,
                    txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                    OtherCode, MiscCode, cbCashParty.Text, txtCashAddress.Text, TaxType, DoctCode, dtpInvoiceDate.Value.ToString("yyyy-MM-dd"), MRCode, txtMobile.Text, GeneralClass.FnYrCode, ExtraCode,
                    TotItmWiseDisc, txtRegTinNo.Text, DateTime.Now.ToString("dd/MM/yyyy HH:mm:tt"), txtCashRecd.Text, txtCashReturn.Text, CodeParty);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SaleDetailSAVE();

                SaleTaxExcSAVE();

                SaleParLedSAVE();

                if (cbPayType.Text == "Cash")
                {
                    AcTranType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger values ( ?,?,?,?," +
                          "'0',?,?,0,0,0, ?,?)";
                    SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, CashCode, txtInvoice.Text,
                        txtInvoice.Text, DateInvoice, txtGrand.Text, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                OlTrSave.Commit();
                MessageBox.Show(" SALE BILL SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// One tSaleDetail and one tProductLedger row per grid line, in the column order of the
        /// sibling counter screens' inserts; the grid's columns 0-33 as they fill them.
        /// </summary>
        private void SaleDetailSAVE()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value == null) continue;
                string CodeExc = "", CodeTx = "";
                if (GeneralClass.CompTaxType == "PROD")
                {
                    CodeExc = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == Convert.ToString(dgv1.Rows[i].Cells[15].Value)).Select(d => d["ExcCode"].ToString()).FirstOrDefault() ?? "";
                    CodeTx = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == Convert.ToString(dgv1.Rows[i].Cells[13].Value)).Select(d => d["TaxCode"].ToString()).FirstOrDefault() ?? "";
                }
                string StrCode = dtStores.AsEnumerable().Where(d => d["Store"].ToString() == Convert.ToString(dgv1.Rows[i].Cells[25].Value)).Select(d => d["StorCode"].ToString()).FirstOrDefault() ?? "";
                string Lotno = Convert.ToString(dgv1.Rows[i].Cells[4].Value).Trim();
                if (Lotno == "") Lotno = txtInvoice.Text;
                string DateMfg = MonthYearDate(Convert.ToString(dgv1.Rows[i].Cells[5].Value), "1900/01/01", 1);
                string DateExp = MonthYearDate(Convert.ToString(dgv1.Rows[i].Cells[6].Value), "1900/01/28", 28);

                SQL = " Insert into tSaleDetail values (?,'Retail',?, ?,?,?, ?,?,?, 0,   ?, ? , ?, ?,  ?,?,?,?,?, ?,?, ?,  ?, ?, ?, ?,  ?,?,?, ?,?, ?,   ?, ?,? ,0,0,   ?, ? , 1, 0,   0 , 0,'',0, '') ";
                SetSqlParameters(cmd, GeneralClass.CompID, txtInvoice.Text.Trim(), Convert.ToString(dgv1.Rows[i].Cells[20].Value).Trim(), i + 1,
                    dgv1.Rows[i].Cells[17].Value.ToString().Trim(), Lotno, DateMfg, DateExp,
                    dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[10].Value, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[12].Value,
                    CodeExc, dgv1.Rows[i].Cells[16].Value, CodeTx, dgv1.Rows[i].Cells[14].Value,
                    Convert.ToString(dgv1.Rows[i].Cells[18].Value).Trim(), Convert.ToString(dgv1.Rows[i].Cells[19].Value).Trim(),
                    dgv1.Rows[i].Cells[21].Value, dgv1.Rows[i].Cells[22].Value, dgv1.Rows[i].Cells[23].Value, dgv1.Rows[i].Cells[24].Value, StrCode,
                    dgv1.Rows[i].Cells[26].Value, dgv1.Rows[i].Cells[27].Value, Convert.ToString(dgv1.Rows[i].Cells[28].Value), GeneralClass.FnYrCode,
                    Convert.ToString(dgv1.Rows[i].Cells[29].Value), dgv1.Rows[i].Cells[31].Value, dgv1.Rows[i].Cells[32].Value, Convert.ToString(dgv1.Rows[i].Cells[33].Value),
                    dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[7].Value);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                decimal TQty = Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                AcTranType = "Sale";
                SQL = " Insert into tProductLedger values ( ?,?, ?,?,0,? ,?,?, ?, ?,?,?,   ?,?,?,?, ?,?,?,?)";
                SetSqlParameters(cmd, GeneralClass.CompID, dgv1.Rows[i].Cells[17].Value.ToString().Trim(), txtInvoice.Text.Trim(), DateInvoice, TQty, -TQty,
                    Lotno, DateMfg, DateExp, dgv1.Rows[i].Cells[31].Value, dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[32].Value, dgv1.Rows[i].Cells[10].Value,
                    CodeParty, AcTranType, AcTranType, StrCode, Convert.ToString(dgv1.Rows[i].Cells[33].Value), GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>"MM/yyyy" or "M/yyyy" as a date on the given day; an empty text gives the stand-in date.</summary>
        private static string MonthYearDate(string my, string none, int day)
        {
            if (my.Trim() == "") return none;
            if (my.Length == 7) return my.Substring(3, 4) + "/" + my.Substring(0, 2) + "/" + day;
            return my.Substring(2, 4) + "/" + my.Substring(0, 1) + "/" + day;
        }

        private void DiscCalc()
        {
            try
            {
                txtDiscountBill.Text = (Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(txtDiscountPer.Text) / 100).ToString();
                fillGrandTotal();
            }
            catch (Exception) { }
        }

        /// <summary>Rounds the grand total to whole rupees when the setting asks for it; the difference goes to txtRound.</summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                decimal grand = Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text);
                decimal whole = Math.Round(grand, 0);
                txtRound.Text = Math.Round(whole - grand, 2).ToString();
                txtGrand.Text = whole.ToString();
            }
        }

        private void validation()
        {
            if (dgv1.Rows[0].Cells[0].Value == null)
                throw new Exception("No Items Entered");
            if (StatusCheck == false && GeneralClass.DataCheck("Select SalInvoiceNo from tSale where SalInvoiceNo='" + txtInvoice.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' "))
                throw new Exception("This Bill No. is Already Entered");
        }

        /// <summary>The retail customer's address, mobile and registration number for the name picked.</summary>
        private void fillCustRetDetail()
        {
            OleDbCommand cmd = new OleDbCommand("Select CustAddress, CustMobile, CustTinNo from mCustomersRetail where CustName=? and CompId=? ", GeneralClass.con);
            SetSqlParameters(cmd, cbCashParty.Text, GeneralClass.CompID);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0) return;
            txtCashAddress.Text = dt.Rows[0][0].ToString();
            txtMobile.Text = dt.Rows[0][1].ToString();
            txtRegTinNo.Text = dt.Rows[0][2].ToString();
        }
    }
}
