/*
 * Lists the serial numbers missing from a chosen sale series for the current company and financial
 * year. RefreshForm fills the series choice, with sale invoices and challans first and any
 * sub-series after them. FillGrid uses that choice to pick the series definition and the used
 * serials. It then walks from the series' starting number to the highest used serial and adds a
 * row for each gap. A gap's row carries the reason, user and time from the deletion log when its
 * formatted bill number appears there, and "Not Found" otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Missing Bill Nos: the serials of a series that no bill holds, from the
    /// series' starting number to the last serial used this year. Sale invoices number by SalSno
    /// (per series under multiple series, mSeriesSub), sale challans by SchSno; a cancelled bill
    /// keeps its row, so a gap is a deleted or skipped number, and where the sale screen logged
    /// the deletion (tMainDeleHis, encrypted) its reason, user and time are shown.
    /// </summary>
    public partial class frmMissingBillNos : frmMisReport
    {
        public frmMissingBillNos()
        {
            InitializeComponent();
            // The date pickers are hidden because no query below filters by date; the range always
            // runs from the series' start to the highest used serial.
            lblFrom.Visible = false; dtpFrom.Visible = false;
            lblTo.Visible = false; dtpTo.Visible = false;
        }

        public override void RefreshForm()
        {
            base.RefreshForm();
            cbType.Items.Clear();
            cbType.Items.Add("Sale Invoice");
            cbType.Items.Add("Sale Challan");
            // Sub-series names follow the two fixed entries, so FillGrid treats any index from 2
            // upward as a sub-series and looks it up by its text.
            if (GeneralClass.MultiSeries != "False")
                foreach (DataRow r in MisData.Query(" Select sName from mSeriesSub Where sType='Sale' and CompId=? and FnYrCode=? Order By sName ", GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                    cbType.Items.Add(r[0].ToString());
            cbType.SelectedIndex = 0;
        }

        protected override DataTable FillGrid()
        {
            DataTable series, used;
            if (cbType.SelectedIndex == 1)
            {
                series = MisData.Query(" Select Prefix, Suffix, Digit, [Starting] from mSeries Where Type='Sale Challan' and CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                used = MisData.Query(" Select SchSno from tSaleChallan Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            }
            else if (cbType.SelectedIndex == 0)
            {
                series = MisData.Query(" Select Prefix, Suffix, Digit, [Starting] from mSeries Where Type='Sale Invoice' and CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                // With multiple series on, the main invoice series counts only bills whose
                // SalSeries is 'Sale', so sub-series serials do not fill its gaps.
                if (GeneralClass.MultiSeries == "False")
                    used = MisData.Query(" Select SalSno from tSale Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
                else
                    used = MisData.Query(" Select SalSno from tSale Where SalSeries='Sale' and CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            }
            else
            {
                series = MisData.Query(" Select sPrefix, sSuffix, sDigit, sStarting from mSeriesSub Where sName=? and CompId=? and FnYrCode=? ", cbType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                used = MisData.Query(" Select SalSno from tSale Where SalSeries=? and CompId=? and FnYrCode=? ", cbType.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            }
            // Only the first series row is used below; with no row at all, the report stops with
            // this message.
            if (series.Rows.Count == 0) throw new Exception("Series Not Created");

            // The deletions logged this year, by bill number.
            var deleted = new Dictionary<string, DataRow>();
            // Bill numbers are decrypted so they can be matched against the formatted numbers
            // built in the loop; if two entries decrypt to the same number, the later row wins.
            foreach (DataRow r in MisData.Query(" Select InvoiceNo, Reason, UserCode, DeleteTime from tMainDeleHis Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                deleted[CryptorEngine.Decrypt(r["InvoiceNo"].ToString(), true)] = r;

            DataTable dt = Table("Serial No", "Bill No", "Reason", "Deleted By", "Deleted On");
            HashSet<int> serials = new HashSet<int>(used.AsEnumerable().Where(r => !(r[0] is DBNull)).Select(r => Convert.ToInt32(r[0])));
            int start = Convert.ToInt32(series.Rows[0][3]);
            // With no bills, last is start - 1, so the loop adds no rows. Example: start 1 and
            // used serials 1, 2, 4, 5 give last 5 and a single row, for 3.
            int last = serials.Count == 0 ? start - 1 : serials.Max();
            for (int n = start; n <= last; n++)
            {
                if (serials.Contains(n)) continue;
                string no = GeneralClass.makeSeries(series.Rows[0][0].ToString(), series.Rows[0][1].ToString(), series.Rows[0][2].ToString(), n);
                DataRow d;
                if (deleted.TryGetValue(no, out d))
                    dt.Rows.Add(n.ToString(), no, CryptorEngine.Decrypt(d["Reason"].ToString(), true),
                        MisData.UserName(CryptorEngine.Decrypt(d["UserCode"].ToString(), true)), CryptorEngine.Decrypt(d["DeleteTime"].ToString(), true));
                else
                    dt.Rows.Add(n.ToString(), no, "Not Found", "", "");
            }
            return dt;
        }
    }
}
