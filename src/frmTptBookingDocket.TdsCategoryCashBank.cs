/*
 * Event handlers for a booking docket form that respond to focus loss, the Enter key and combo-box
 * selections. They recompute rates, show and hide the vehicle freight and cash/bank panels, work
 * out a TDS amount from the tax table, and add a typed category to mCategory when it is not found.
 * Freight is rate times weight, and TDS is a percentage of that freight, so the freight text must
 * be filled before a TDS choice gives a value. The cash/bank selection sets BankModeParty, which
 * decides whether Enter on the account combo closes its panel or leaves the cheque fields open.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;


namespace DRATAVIO
{
    public partial class frmTptBookingDocket : Form, ICommon
    {
        private void cbUnit_Leave(object sender, EventArgs e)
        {

            // Billing option index 2 skips the rate fill and range calculation; every other index,
            // including -1 for no selection, runs it.
            if (cbBillingOn.SelectedIndex != 2)
            {
                fillRatesAndCalcWithRange();
            }
        }

        private void btnAddForChallanDetails_Click(object sender, EventArgs e)
        {
            grpFreightDetailsVeh.Visible = true;
            cbBaseOnVeh.Focus();
            // The balance box stays hidden while the freight group is open and comes back when
            // Enter is pressed in the rate box.
            txtBalanceVeh.Visible = false;
        }

        private void txtRateVeh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                txtBalanceVeh.Visible = true;
                grpFreightDetailsVeh.Visible = false;
                lblFreightVeh.Focus();


                // Example: rate 12.5 and weight 40 give 500, rounded to
                // GeneralClass.DecimalInRateReqrd places. Empty or non-numeric text makes
                // Convert.ToDecimal throw, and this handler has no catch.
                txtFreightVeh.Text = Math.Round(Convert.ToDecimal(txtRateVeh.Text) *
                Convert.ToDecimal(txtWeightVeh.Text), GeneralClass.DecimalInRateReqrd).ToString();
            }
        }

        private void cbTDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTDS.SelectedIndex >= 0)
            {
                // Single needs exactly one row with this TaxName; no match or a duplicate name
                // throws.
                var selectedTDS = (from r in dtTdsTax.AsEnumerable()
                                   where r["TaxName"].ToString() == cbTDS.Text
                                   select r).Single();
                decimal TDSTaxRate = Convert.ToDecimal(selectedTDS["TaxPer"]);
                TdsTaxCode = selectedTDS["TaxCode"].ToString();
                // Example: TaxPer 2 on freight 500 gives 2/100*500 = 10, rounded to two places.
                // TdsTaxCode keeps the code of the chosen tax in a form field.
                txtTDS.Text = (Math.Round(TDSTaxRate / 100 * Convert.ToDecimal(txtFreightVeh.Text), 2)).ToString();
            }
        }

        /// <summary>
        /// Repeats the selection lookup when focus leaves, so typed text is also priced. Any
        /// exception here is discarded, and txtTDS and TdsTaxCode keep their previous values.
        /// </summary>
        private void cbTDS_Leave(object sender, EventArgs e)
        {
            try
            {
                var selectedTDS = (from r in dtTdsTax.AsEnumerable()
                                   where r["TaxName"].ToString() == cbTDS.Text
                                   select r).Single();

                decimal TDSTaxRate = Convert.ToDecimal(selectedTDS["TaxPer"]);
                TdsTaxCode = selectedTDS["TaxCode"].ToString();
                txtTDS.Text = (Math.Round(TDSTaxRate / 100 * Convert.ToDecimal(txtFreightVeh.Text), 2)).ToString();
            }
            catch (Exception) { }
        }

        private void cbCategory_Leave(object sender, EventArgs e)
        {
            if (cbCategory.Text.Trim() != "")
            {
                // Single quotes are doubled so the typed name can sit inside the SQL literal; a
                // false result from DataCheck leads to the add prompt.
                string str = " Select Category from dbo.mCategory Where Category='" + cbCategory.Text.Trim().Replace("'", "''") + "'";


                bool r = GeneralClass.DataCheck(str);

                if (!r)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Add this Category ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // If the query returns no rows, TaxID stays 1 and the code becomes CAT1.
                        float TaxID = 1;
                        try
                        {
                            OleDbDataReader dr;
                            // Takes the last five characters of the highest CatCode, where max
                            // compares the codes as strings.
                            string sql = " Select right(max(CatCode),5) from mCategory ";

                            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
                            cmd.CommandType = CommandType.Text;
                            dr = cmd.ExecuteReader();

                            using (cmd)
                            using (dr)
                            if (dr.HasRows)
                            {
                                while (dr.Read())
                                {
                                    // An empty table gives NULL from max, so the first code
                                    // becomes CAT10001.
                                    if (dr.IsDBNull(0))
                                        TaxID = 10001;
                                    else
                                    {
                                        // Example: highest code CAT10007 gives "10007", then
                                        // 10008, so the new code is CAT10008.
                                        TaxID = Convert.ToSingle(dr.GetValue(0).ToString());
                                        TaxID++;

                                    }
                                }
                            }

                            // CatCode is set only when the read succeeds. After an exception the
                            // insert below is skipped.
                            CatCode = "CAT" + TaxID.ToString(); 

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }

                        // The insert supplies values in table column order: company id, code, then
                        // name.
                        SQL = " Insert into mCategory values ('" + GeneralClass.CompID + "','" + CatCode +
                           "','" + cbCategory.Text.Trim().Replace("'", "''") + "') ";
                        GeneralClass.InsUpDeleCall(SQL);
                        MessageBox.Show("Category Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // When JointMastersReqrd is "False", categories of all companies are
                        // listed; otherwise only the current company's are. Reloading dtCategorys
                        // makes the new category available.
                        if (GeneralClass.JointMastersReqrd == "False")
                            SQL = " Select CatCode, Category from mCategory Order by Category ";
                        else
                            SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category ";
                        dtCategorys = new DataTable();
                        dtCategorys = GeneralClass.SelectionQuery(SQL);
                    }
                }
            }
        }

        private void cbCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
                lblNoOfCase.Focus();

        }

        private void btnAddForCategories_Click(object sender, EventArgs e)
        {
            // The booking number goes through GeneralClass.repvar and the call type through
            // ClassForLocVar before frmMessageBox opens; its returned result is not used.
            GeneralClass.repvar = cbBookingNo.Text;
            ClassForLocVar.MessageBoxCallType = "Tpt GR Add Categories";
            DialogResult r = frmMessageBox.DisplayForm("Add G.R./L.R. Categories !!! ");
        }

        private void btnAddForBankOrCashForPartyAdvRecd_Click(object sender, EventArgs e)
        {
            grpCashBankForPartyAdvRecd.Visible = true;
            cbCashBankPartyAdvRecd.Focus();
        }

        private void cbCashBankPartyAdvRecd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                // In bank mode, Enter leaves the panel open so the cheque number and date can be
                // filled; the Enter handler on dtpChequeParty closes it then.
                if (BankModeParty == false)
                {
                    grpCashBankForPartyAdvRecd.Visible = false;
                    lblGrandTotal.Focus();
                }
            }
        }

        private void cbCashBankPartyAdvRecd_SelectedIndexChanged(object sender, EventArgs e)
        {
            // First throws if no row carries the selected party name.
            var GroupBank = (from r in dtCashBank.AsEnumerable()
                             where r["Party"].ToString() == cbCashBankPartyAdvRecd.Text
                             select r["GroupName"].ToString()).First();

            // Only the group name BANK ACCOUNTS switches on the cheque fields and bank mode.
            if (GroupBank.ToString().CompareTo("BANK ACCOUNTS") == 0)
            {
                lblChequeNoParty.Visible = true;
                txtChequeNoParty.Visible = true;

                lblChequeDateParty.Visible = true;
                dtpChequeParty.Visible = true;
                BankModeParty = true;
            }
            else
            {
                lblChequeNoParty.Visible = false;
                txtChequeNoParty.Visible = false;

                lblChequeDateParty.Visible = false;
                dtpChequeParty.Visible = false;
                BankModeParty = false;
            }
        }

        private void dtpChequeParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                grpCashBankForPartyAdvRecd.Visible = false;
                lblGrandTotal.Focus();
            }
        }


    }
}
