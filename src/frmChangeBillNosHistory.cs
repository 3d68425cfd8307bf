using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// MIS › Update › Bill Change Records: the bill-number changes the Sale Bill No. screen
    /// (frmChangingBillNo) logs in tBillChangeHistory, for the period of the change: old and new
    /// number, bill date, series, serial, value, user and time.
    /// </summary>
    public partial class frmChangeBillNosHistory : frmMisReport
    {
        public frmChangeBillNosHistory()
        {
            InitializeComponent();
        }

        protected override DataTable FillGrid()
        {
            DataTable dt = Table("Old Bill No", "New Bill No", "Bill Date", "Series", "Serial No", "#Grand Total", "User", "Changed On");
            DataTable rows = MisData.Query(" Select OldBillNo, NewBillNo, BillDate, Series, SerialNo, GrandTotal, UserName, ChangeTime from tBillChangeHistory "
                + " Left Join UserMaster on tBillChangeHistory.UserCode=UserMaster.usrId "
                + " Where CompId=? and FnYrCode=? and ChangeTime>=? and ChangeTime<? Order By ChangeTime ",
                GeneralClass.CompID, GeneralClass.FnYrCode, dtpFrom.Value.Date, dtpTo.Value.Date.AddDays(1));
            foreach (DataRow r in rows.Rows)
                dt.Rows.Add(r["OldBillNo"], r["NewBillNo"], Convert.ToDateTime(r["BillDate"]).ToString("dd/MM/yyyy"), r["Series"], r["SerialNo"],
                    r["GrandTotal"], r["UserName"], Convert.ToDateTime(r["ChangeTime"]).ToString("dd/MM/yyyy HH:mm"));
            return dt;
        }
    }
}
