using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Reminders, also opened at start-up when the settings ask for it: lists, read-only,
    /// what falls due from today up to the date picked (a week on at first) for the company: sale
    /// and purchase bills by due date, the cheques of cheque bills not cancelled by their date,
    /// service dues of sales, the vehicle and driver documents of the ledgers by validity, and the
    /// batches in stock that expire within the near-expiry days of the settings.
    /// </summary>
    public partial class frmReminder : AdminFormBase
    {
        public frmReminder()
        {
            InitializeComponent();
        }

        private void frmReminder_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            dtpUpto.Value = DateTime.Today.AddDays(7);
            RefreshForm();
        }

        /// <summary>Each query picks Due On, Reminder, Particulars and Amount of the rows due between ? and ?.</summary>
        private static readonly string[] Dues =
        {
            " Select SalDueDate, 'Sale Bill Due', SalInvoiceNo + ' - ' + isnull(Party,''), SalGrandTotal from tSale Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where tSale.CompId=? and SalDueDate between ? and ? ",
            " Select PurDueDate, 'Purchase Bill Due', PurInvoiceNo + ' - ' + isnull(Party,''), PurGrandTotal from tPurchase Left Join mLedger on tPurchase.PurLdgCode=mLedger.LdgCode Where tPurchase.CompId=? and PurDueDate between ? and ? ",
            " Select SalChequeDate, 'Cheque', 'Cheque ' + isnull(SalChequeNo,'') + ' of ' + SalInvoiceNo + ' - ' + isnull(Party,''), SalGrandTotal from tSale Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where tSale.CompId=? and SalPayType='Cheque' and SalSaleType!='CANCEL' and SalChequeDate between ? and ? ",
            " Select SalServiceDueOn, 'Service Due', SalInvoiceNo + ' - ' + isnull(Party,''), SalGrandTotal from tSale Left Join mLedger on tSale.SalLdgCode=mLedger.LdgCode Where tSale.CompId=? and SalServiceDueOn between ? and ? ",
            " Select InsuValidUpto, 'Insurance Expiry', Party, 0 from mLedger Where CompID=? and InsuValidUpto between ? and ? ",
            " Select VehPerValidUpto, 'Vehicle Permit Expiry', Party, 0 from mLedger Where CompID=? and VehPerValidUpto between ? and ? ",
            " Select VehFitnessValidUpto, 'Vehicle Fitness Expiry', Party, 0 from mLedger Where CompID=? and VehFitnessValidUpto between ? and ? ",
            " Select DriverLicenseValidUpto, 'Driver Licence Expiry', Party, 0 from mLedger Where CompID=? and DriverLicenseValidUpto between ? and ? ",
            " Select DlExpiry, 'D.L. Expiry', Party, 0 from mLedger Where CompID=? and DlExpiry between ? and ? ",
            " Select Dl2expiry, 'D.L. 2 Expiry', Party, 0 from mLedger Where CompID=? and Dl2expiry between ? and ? ",
        };

        public override void RefreshForm()
        {
            DateTime from = DateTime.Today, upto = dtpUpto.Value.Date;
            DataTable dt = new DataTable();
            dt.Columns.Add("Due On", typeof(DateTime));
            dt.Columns.Add("Reminder", typeof(string));
            dt.Columns.Add("Particulars", typeof(string));
            dt.Columns.Add("Amount", typeof(decimal));
            try
            {
                foreach (string sql in Dues)
                    foreach (DataRow r in Query(sql, GeneralClass.CompID, from, upto.AddDays(1).AddSeconds(-1)).Rows)
                        dt.Rows.Add(Convert.ToDateTime(r[0]).Date, r[1].ToString(), r[2].ToString(), Convert.ToDecimal(r[3]));
                // Expiry is kept as text on the product ledger; batches still in stock.
                DataTable batches = Query(" Select Product, PrdlBatchNo, PrdlExp, sum(PrdlPurQty) - sum(PrdlSaleQty) from tProductLedger Join mProduct on tProductLedger.PrdlPrdCode=mProduct.PrdCode "
                    + " Where tProductLedger.CompId=? Group by Product, PrdlBatchNo, PrdlExp Having sum(PrdlPurQty) - sum(PrdlSaleQty) > 0 ", GeneralClass.CompID);
                foreach (DataRow r in batches.Rows)
                {
                    DateTime exp;
                    if (DateTime.TryParse(r[2].ToString(), out exp) && exp.Year > 1900 && exp.Date <= upto.AddDays(GeneralClass.NearExpiryDays))
                        dt.Rows.Add(exp.Date, exp.Date < from ? "Expired" : "Near Expiry", r[0] + " Batch " + r[1] + " (Stock " + Convert.ToDecimal(r[3]).ToString("0.###") + ")", 0m);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dt.DefaultView.Sort = "[Due On]";
            dgvReminder.DataSource = dt.DefaultView;
            dgvReminder.Columns[0].DefaultCellStyle.Format = "dd/MM/yyyy";
            dgvReminder.Columns[0].Width = 90;
            dgvReminder.Columns[1].Width = 150;
            dgvReminder.Columns[2].Width = 380;
            dgvReminder.Columns[3].DefaultCellStyle.Format = "0.00";
            dgvReminder.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvReminder.Columns[3].Width = 100;
            lblCount.Text = dt.Rows.Count + " Reminder(s)";
        }

        public override void SHOW() { RefreshForm(); }

        private void btnShow_Click(object sender, EventArgs e) { RefreshForm(); }

        private void btnClose_Click(object sender, EventArgs e) { CLOSE(); }
    }
}
