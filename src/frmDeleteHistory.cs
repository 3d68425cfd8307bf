/*
 * Reads the deletion history for the current company and financial year. The query narrows only by
 * those two plain columns, and the date range is applied row by row after decryption. The chosen
 * record type picks the table and the column set. Each kept row is then decrypted field by field
 * into the display table, with user codes turned into names.
 */
using System;
using System.Data;
using System.Globalization;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Delete Records: the bills deleted (tMainDeleHis, with the reason given at
    /// deletion) or the products removed from bills (tMainDeleHisPrdRem, when the company keeps
    /// that history), with user and time. The sale screens write these rows encrypted
    /// (CryptorEngine); they are decrypted, then picked by the day of the deletion.
    /// </summary>
    public partial class frmDeleteHistory : frmMisReport
    {
        public frmDeleteHistory()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            // Each refresh sets the view back to the first record type, deleted bills.
            cbType.SelectedIndex = 0;
        }

        private bool InPeriod(string encryptedTime)
        {
            // If TextDate gives null, the row is dropped; otherwise the range includes both picker
            // days, taken at midnight.
            DateTime? day = MisData.TextDate(CryptorEngine.Decrypt(encryptedTime, true));
            return day != null && day >= dtpFrom.Value.Date && day <= dtpTo.Value.Date;
        }

        private static string InvoiceDate(string encrypted)
        {
            DateTime? d = MisData.TextDate(CryptorEngine.Decrypt(encrypted, true));
            // A date is shown as dd/MM/yyyy; text that does not read as a date is shown decrypted,
            // as it stands.
            return d == null ? CryptorEngine.Decrypt(encrypted, true) : d.Value.ToString("dd/MM/yyyy");
        }

        protected override DataTable FillGrid()
        {
            DataTable dt;
            if (cbType.SelectedIndex == 0)
            {
                dt = Table("Invoice No", "Invoice Date", "Type", "#Amount", "Reason", "User", "Deleted On");
                DataTable rows = MisData.Query(" Select InvoiceNo, InvoiceDate, TranType, Amount, Reason, UserCode, DeleteTime from tMainDeleHis Where CompId=? and FnYrCode=? ",
                    GeneralClass.CompID, GeneralClass.FnYrCode);
                foreach (DataRow r in rows.Rows)
                {
                    if (!InPeriod(r["DeleteTime"].ToString())) continue;
                    decimal amount;
                    // An amount that does not parse under the invariant culture leaves amount at
                    // 0, so the row still appears instead of the report failing.
                    decimal.TryParse(CryptorEngine.Decrypt(r["Amount"].ToString(), true), NumberStyles.Any, CultureInfo.InvariantCulture, out amount);
                    dt.Rows.Add(CryptorEngine.Decrypt(r["InvoiceNo"].ToString(), true), InvoiceDate(r["InvoiceDate"].ToString()),
                        CryptorEngine.Decrypt(r["TranType"].ToString(), true), amount, CryptorEngine.Decrypt(r["Reason"].ToString(), true),
                        MisData.UserName(CryptorEngine.Decrypt(r["UserCode"].ToString(), true)), CryptorEngine.Decrypt(r["DeleteTime"].ToString(), true));
                }
            }
            else
            {
                dt = Table("Invoice No", "Invoice Date", "Product", "#Qty", "#Amount", "User", "Removed On");
                DataTable rows = MisData.Query(" Select InvoiceNo, InvoiceDate, Product, PackSize, Qty, Amount, UserCode, DeleteTime from tMainDeleHisPrdRem "
                    + " Left Join mProduct on tMainDeleHisPrdRem.PrdCode=mProduct.PrdCode and mProduct.CompId=tMainDeleHisPrdRem.CompId "
                    + " Where tMainDeleHisPrdRem.CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                foreach (DataRow r in rows.Rows)
                {
                    if (!InPeriod(r["DeleteTime"].ToString())) continue;
                    // Only the invoice fields, user and time are decrypted here; product, quantity
                    // and amount are read as stored. When the left join finds no product, the
                    // nulls concatenate as empty text, so Trim leaves an empty name; Syrup and
                    // 100ml give Syrup 100ml.
                    dt.Rows.Add(CryptorEngine.Decrypt(r["InvoiceNo"].ToString(), true), InvoiceDate(r["InvoiceDate"].ToString()),
                        (r["Product"] + " " + r["PackSize"]).Trim(), r["Qty"], r["Amount"],
                        MisData.UserName(CryptorEngine.Decrypt(r["UserCode"].ToString(), true)), CryptorEngine.Decrypt(r["DeleteTime"].ToString(), true));
                }
            }
            return dt;
        }
    }
}
