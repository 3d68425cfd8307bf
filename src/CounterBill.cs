using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The small bill steps the three counter screens (frmSaleCounter, frmSaleCounterNew,
    /// frmSaleCounterResta) call by the same names and do alike, kept once here:
    /// the bill discount, the auto-round, the check before a save and the retail customer's details.
    /// </summary>
    internal static class CounterBill
    {
        /// <summary>The bill discount from its percentage, then the screen's grand total; a non-number leaves both as they are.</summary>
        public static void DiscCalc(TextBox total, TextBox discountPer, TextBox discountBill, Action fillGrandTotal)
        {
            try
            {
                discountBill.Text = (Convert.ToDecimal(total.Text) * Convert.ToDecimal(discountPer.Text) / 100).ToString();
                fillGrandTotal();
            }
            catch (Exception) { }
        }

        /// <summary>With the auto-round setting, the grand total goes to whole rupees and the difference to the round-off box.</summary>
        public static void AutoRound(TextBox grandTotal, TextBox roundOff)
        {
            if (GeneralClass.SaleBillAutoRound != "True") return;
            decimal grand = Convert.ToDecimal(grandTotal.Text) - Convert.ToDecimal(roundOff.Text);
            roundOff.Text = (Math.Round(grand, 0) - grand).ToString();
            grandTotal.Text = Math.Round(grand, 0).ToString();
        }

        /// <summary>A bill with no item, or a new bill whose number is taken, stops the save with the screens' message.</summary>
        public static void Validate(DataGridView bill, bool modifying, string invoiceNo)
        {
            if (bill.Rows[0].Cells[0].Value == null)
                throw new Exception("No Items Entered");
            if (modifying) return;
            OleDbCommand cmd = new OleDbCommand("Select count(*) from tSale where SalInvoiceNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", invoiceNo.Trim());
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
            if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                throw new Exception("This Bill No. is Already Entered");
        }

        /// <summary>
        /// The company and category lists of the product search: "All" first (the search reads
        /// index 0 as any company or category), then the masters' names, of this company only
        /// where masters are not joint, as frmSale lists them.
        /// </summary>
        public static void FillCompanyCategory(ComboBox company, ComboBox category)
        {
            string own = GeneralClass.JointMastersReqrd == "False" ? "" : " Where CompId=?";
            foreach (var list in new[] { Tuple.Create(company, "Select CompanyMkt from mCompanyMkt" + own + " Order by CompanyMkt"), Tuple.Create(category, "Select Category from mCategory" + own + " Order by Category") })
            {
                OleDbCommand cmd = new OleDbCommand(list.Item2, GeneralClass.con);
                if (own != "") cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                DataTable dt = new DataTable();
                new OleDbDataAdapter(cmd).Fill(dt);
                list.Item1.Items.Clear();
                list.Item1.Items.Add("All");
                foreach (DataRow r in dt.Rows) list.Item1.Items.Add(r[0].ToString());
                list.Item1.SelectedIndex = 0;
            }
        }

        /// <summary>The retail customer's address, mobile and registration number for the name picked.</summary>
        public static void FillRetailCustomer(string name, TextBox address, TextBox mobile, TextBox regTinNo)
        {
            OleDbCommand cmd = new OleDbCommand("Select CustAddress, CustMobile, CustTinNo from mCustomersRetail where CustName=? and CompId=? ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", name);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            if (dt.Rows.Count == 0) return;
            address.Text = dt.Rows[0][0].ToString();
            mobile.Text = dt.Rows[0][1].ToString();
            regTinNo.Text = dt.Rows[0][2].ToString();
        }
    }
}
