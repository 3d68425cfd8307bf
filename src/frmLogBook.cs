using System;
using System.Data;
using System.Globalization;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Log Register: who saved, changed or deleted which voucher and when. The
    /// voucher screen logs each save, update and delete in tRansact, every value but company and
    /// year encrypted (CryptorEngine); the rows are decrypted, then picked by the day of the entry,
    /// the user and the voucher type.
    /// </summary>
    public partial class frmLogBook : frmMisReport
    {
        public frmLogBook()
        {
            InitializeComponent();
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            cbUser.Items.Clear();
            cbUser.Items.Add("All");
            foreach (DataRow r in MisData.Query("Select UserName from UserMaster Order By UserName").Rows)
                cbUser.Items.Add(r[0].ToString());
            cbUser.SelectedIndex = 0;
            cbType.Items.Clear();
            cbType.Items.AddRange(new object[] { "All", "Receipt", "Receipt (Other)", "Payment", "Contra", "Journal", "Journal (Tax Adjustment)", "Journal (GST Inward)", "Debit Note", "Credit Note" });
            cbType.SelectedIndex = 0;
        }

        protected override DataTable FillGrid()
        {
            DataTable dt = Table("Entry Time", "Type", "Status", "Voucher No", "Voucher Date", "Party", "#Amount", "User");
            DataTable rows = MisData.Query(" Select TranType, Status, Party, TranNo, TranDate, Amount, UserCode, EntryTime from tRansact Where CompId=? and FnYrCode=? ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
            foreach (DataRow r in rows.Rows)
            {
                string entry = CryptorEngine.Decrypt(r["EntryTime"].ToString(), true);
                DateTime? day = MisData.TextDate(entry);
                if (day == null || day < dtpFrom.Value.Date || day > dtpTo.Value.Date) continue;
                string type = CryptorEngine.Decrypt(r["TranType"].ToString(), true);
                if (cbType.SelectedIndex > 0 && type != cbType.Text) continue;
                string user = MisData.UserName(CryptorEngine.Decrypt(r["UserCode"].ToString(), true));
                if (cbUser.SelectedIndex > 0 && user != cbUser.Text) continue;
                // The voucher screen writes its date as the machine's culture shows it.
                string tranDate = CryptorEngine.Decrypt(r["TranDate"].ToString(), true);
                DateTime d;
                if (DateTime.TryParse(tranDate, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) tranDate = d.ToString("dd/MM/yyyy");
                decimal amount;
                decimal.TryParse(CryptorEngine.Decrypt(r["Amount"].ToString(), true), NumberStyles.Any, CultureInfo.InvariantCulture, out amount);
                dt.Rows.Add(entry, type, CryptorEngine.Decrypt(r["Status"].ToString(), true), CryptorEngine.Decrypt(r["TranNo"].ToString(), true),
                    tranDate, CryptorEngine.Decrypt(r["Party"].ToString(), true), amount, user);
            }
            dt.DefaultView.Sort = "[Entry Time]";
            return dt.DefaultView.ToTable();
        }
    }
}
