/*
 * Handles part of a docket receiving screen: Enter-key entry that checks a docket line before
 * adding it, a second grid dgv2 whose ticked rows are copied into the main grid dgv1 with totals
 * recomputed, and adding a new category when an unknown name is left in the category box. Enter in
 * the station box refills dgv2 through fillModifiedGrid while FillGridByBillNo is held false. The
 * search box finds the first dgv2 row whose column 1 contains the typed text and remembers its
 * index, so Enter can then tick that row. Both grids use the same column positions 1 to 30; column
 * 0 is the tick box in dgv2 and the serial number in dgv1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form,ICommon 
    {
        private TextBox txtTotalCase;
        private TextBox txtTotalWeight;
        private DataGridView dgv1;
        private TextBox txtGRNo;
        private ComboBox cbCategory;
        private TextBox txtChargedWeight;
        private TextBox txtNoOfCase;
        private TextBox txtGrandTotal;
        private TextBox txtFreightTotal;
        private TextBox txtOtherTotal;
        private TextBox txtDoorDelvTotal;
        private Panel pnLIssueToThirdParty;
        private ComboBox cbToSation;
        private DataGridView dgv2;
        private CheckBox chbSelectAll;
        private DataGridViewTextBoxColumn Quantity;
        private TextBox txtSearch;
        /// <summary>
        /// Category list, reloaded from mCategory after cbCategory_Leave inserts a new category.
        /// </summary>
        System.Data.DataTable dtCategory;
        /// <summary>
        /// Set to false only while cbToSation_KeyDown runs fillModifiedGrid, then set back to true.
        /// </summary>
        bool FillGridByBillNo;
        /// <summary>
        /// Shared SQL text buffer, overwritten by the insert and reload steps of cbCategory_Leave.
        /// </summary>
        string SQL;
        /// <summary>
        /// Code made for the newest category, in the form "CAT" followed by a number; it is written
        /// into the insert.
        /// </summary>
        string CodeCategory;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        #region Search with Column0 Checkbox
        /// <summary>
        /// Index of the dgv2 row matched by the last search, which Enter in txtSearch ticks. It is
        /// static, so every instance of this form shares one value. It is reset to 0 on each text
        /// change.
        /// </summary>
        static int RwIndxForSearchText = 0;
        #endregion Search Field with Batchcode cell
        #region textBox and Key Related events
        /// <summary>
        /// On Enter, the line is checked and then ValidaInRowAdd and ProductAdd run in that order.
        /// </summary>
        private void txtOtherCharges_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                try
                {
                    if (txtGRNo.Text.Trim() != "")
                    {
                        // Either a case count or a charged weight above zero is enough. Blank or
                        // non-numeric text makes Convert.ToSingle throw, and the catch below shows
                        // that message.
                        if (Convert.ToSingle(txtNoOfCase.Text) > 0 || Convert.ToSingle(txtChargedWeight.Text) > 0)
                        {
                            ValidaInRowAdd();
                            ProductAdd();
                        }
                        else
                            MessageBox.Show("Check No Of Case/Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        MessageBox.Show("No GR/LR (Docket) No Entered", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        private void cbToSation_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does nothing while the station text is blank.
            if (e.KeyData == System.Windows.Forms.Keys.Enter && cbToSation.Text.Trim() != "")
            {
                // The flag is false only for the length of this call. Afterwards it is set to
                // true, whatever its value was before.
                FillGridByBillNo = false;
                fillModifiedGrid("Seldelia");
                FillGridByBillNo = true;
            }
        }
        #endregion
        #region Button and CheckBox click events

        #region cbToSation
        private void btnOk_Click(object sender, EventArgs e)
        {
            // J is the target row in dgv1, taken from the row just added for each ticked row, so
            // the copied rows follow any rows already in dgv1 and are numbered by position.
            int J = 0;
            // The loop stops one short of the row count, so the last dgv2 row is never copied.
            for (int I = 0; I < dgv2.Rows.Count - 1; I++)
            {
                // Only rows whose tick cell converts to true are copied. A null cell converts to
                // false.
                if (Convert.ToBoolean(dgv2.Rows[I].Cells[0].Value) == true)
                {

                    J = dgv1.Rows.Add();
                    dgv1.Rows[J].Cells[0].Value = (J + 1).ToString();
                    dgv1.Rows[J].Cells[1].Value = dgv2.Rows[I].Cells[1].Value.ToString();
                    // The date is rewritten as day/month/four-digit year text. A cell that cannot
                    // convert to a date throws here.
                    dgv1.Rows[J].Cells[2].Value = Convert.ToDateTime(dgv2.Rows[I].Cells[2].Value).ToString("dd/MM/yyyy");
                    dgv1.Rows[J].Cells[3].Value = dgv2.Rows[I].Cells[3].Value.ToString();
                    dgv1.Rows[J].Cells[4].Value = dgv2.Rows[I].Cells[4].Value.ToString();
                    dgv1.Rows[J].Cells[5].Value = dgv2.Rows[I].Cells[5].Value.ToString();
                    dgv1.Rows[J].Cells[6].Value = dgv2.Rows[I].Cells[6].Value.ToString();
                    dgv1.Rows[J].Cells[7].Value = dgv2.Rows[I].Cells[7].Value.ToString();
                    dgv1.Rows[J].Cells[8].Value = dgv2.Rows[I].Cells[8].Value.ToString();
                    dgv1.Rows[J].Cells[9].Value = dgv2.Rows[I].Cells[9].Value.ToString();
                    dgv1.Rows[J].Cells[10].Value = dgv2.Rows[I].Cells[10].Value.ToString();
                    dgv1.Rows[J].Cells[11].Value = dgv2.Rows[I].Cells[11].Value.ToString();
                    dgv1.Rows[J].Cells[12].Value = dgv2.Rows[I].Cells[12].Value.ToString();
                    dgv1.Rows[J].Cells[13].Value = dgv2.Rows[I].Cells[13].Value.ToString();
                    dgv1.Rows[J].Cells[14].Value = dgv2.Rows[I].Cells[14].Value.ToString();
                    dgv1.Rows[J].Cells[15].Value = dgv2.Rows[I].Cells[15].Value.ToString();
                    dgv1.Rows[J].Cells[16].Value = dgv2.Rows[I].Cells[16].Value.ToString();
                    dgv1.Rows[J].Cells[17].Value = dgv2.Rows[I].Cells[17].Value.ToString();
                    dgv1.Rows[J].Cells[18].Value = dgv2.Rows[I].Cells[18].Value.ToString();
                    dgv1.Rows[J].Cells[19].Value = dgv2.Rows[I].Cells[19].Value.ToString();
                    dgv1.Rows[J].Cells[20].Value = dgv2.Rows[I].Cells[20].Value.ToString();
                    dgv1.Rows[J].Cells[21].Value = dgv2.Rows[I].Cells[21].Value.ToString();
                    dgv1.Rows[J].Cells[22].Value = dgv2.Rows[I].Cells[22].Value.ToString();
                    dgv1.Rows[J].Cells[23].Value = dgv2.Rows[I].Cells[23].Value.ToString();
                    dgv1.Rows[J].Cells[24].Value = dgv2.Rows[I].Cells[24].Value.ToString();
                    dgv1.Rows[J].Cells[25].Value = dgv2.Rows[I].Cells[25].Value.ToString();
                    dgv1.Rows[J].Cells[26].Value = dgv2.Rows[I].Cells[26].Value.ToString();
                    dgv1.Rows[J].Cells[27].Value = dgv2.Rows[I].Cells[27].Value.ToString();
                    dgv1.Rows[J].Cells[28].Value = dgv2.Rows[I].Cells[28].Value.ToString();
                    dgv1.Rows[J].Cells[29].Value = dgv2.Rows[I].Cells[29].Value.ToString();
                    dgv1.Rows[J].Cells[30].Value = dgv2.Rows[I].Cells[30].Value.ToString();


                    J = J + 1;
                }


            }

            decimal TotDlv = 0;
            decimal TotdRevenue = 0;
            decimal TotFreightc = 0;
            decimal TotOthrch = 0;
            decimal TotDoorDelv = 0;
            J = 0;
            // The totals are rebuilt from every dgv1 row except the last, so rows that were
            // already there are counted along with the ones just copied.
            for (int I = 0; I < dgv1.RowCount - 1; I++)
            {
                // Column 11 feeds the freight total, 28 door delivery, 29 other charges, 8 the
                // case count and 9 the weight. Blank text in any of these makes Convert.ToDecimal
                // throw.
                TotFreightc = TotFreightc + Convert.ToDecimal(dgv1.Rows[I].Cells[11].Value);
                TotDoorDelv = TotDoorDelv + Convert.ToDecimal(dgv1.Rows[I].Cells[28].Value);
                TotOthrch = TotOthrch + Convert.ToDecimal(dgv1.Rows[I].Cells[29].Value);

                TotDlv = TotDlv + Convert.ToDecimal(dgv1.Rows[I].Cells[8].Value);
                TotdRevenue = TotdRevenue + Convert.ToDecimal(dgv1.Rows[I].Cells[9].Value);
            }
            txtDoorDelvTotal.Text = Math.Round(TotDoorDelv, 2).ToString();
            txtOtherTotal.Text = Math.Round(TotOthrch, 2).ToString();
            txtFreightTotal.Text = Math.Round(TotFreightc, 2).ToString();
            // The grand total is freight less door delivery and other charges. For example, 1000 -
            // 50 - 20 gives 930.
            txtGrandTotal.Text = Math.Round(TotFreightc - TotDoorDelv - TotOthrch, 2).ToString();
            txtTotalCase.Text = TotDlv.ToString();
            txtTotalWeight.Text = TotdRevenue.ToString();
            // Hiding the panel ends the selection step and leaves the copied rows in dgv1.
            pnLIssueToThirdParty.Visible = false;
        }

        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chbSelectAll.Checked)
            {
                // The last row is left out here, as in btnOk_Click, so its tick cell stays
                // unchanged.
                for (int i = 0; i < dgv2.Rows.Count - 1; i++)
                {
                    dgv2.Rows[i].Cells[0].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgv2.Rows.Count - 1; i++)
                {
                    dgv2.Rows[i].Cells[0].Value = false;
                }
            }
        }
        #endregion
        #endregion
        #region Required ComboBox events

        private void cbCategory_Leave(object sender, EventArgs e)
        {
            if (cbCategory.Text.Trim() != "")
            {
                string CategoryName = cbCategory.Text.Trim();
                // The name is passed as a positional OleDb parameter, and its existence alone
                // decides whether the add prompt appears.
                string CheckSQL = " Select Category from dbo.mCategory Where Category=? ";
                bool Recexists;
                using (OleDbCommand cmdCheck = new OleDbCommand(CheckSQL, GeneralClass.con))
                {
                    cmdCheck.CommandType = System.Data.CommandType.Text;
                    cmdCheck.Parameters.AddWithValue("?", CategoryName);
                    using (OleDbDataReader drCheck = cmdCheck.ExecuteReader())
                    {
                        Recexists = drCheck.HasRows;
                    }
                }
                if (Recexists == false)
                {
                    DialogResult DR = MessageBox.Show("Are you sure to Add this Category ?", "Confirm Record Addition", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (DR == DialogResult.Yes)
                    {
                        {
                            // i stays 1 only if the reader returns no row at all. MAX returns one
                            // row even on an empty table.
                            float i = 1;
                            try
                            {
                                // This takes the last five characters of the highest CatCode by
                                // string order. For example, "CAT10007" gives 10007, the next
                                // number is 10008, and the new code is "CAT10008".
                                string MaxSQL = " Select right(max(CatCode),5) from mCategory ";
                                OleDbCommand cmd1 = new OleDbCommand(MaxSQL, GeneralClass.con);
                                cmd1.CommandType = System.Data.CommandType.Text;
                                OleDbDataReader dr1 = cmd1.ExecuteReader();
                                if (dr1.HasRows == true)
                                {
                                    while (dr1.Read())
                                    {
                                        // A NULL maximum means mCategory has no codes yet, so
                                        // numbering starts at 10001.
                                        if (dr1.IsDBNull(0))
                                            i = 10001;
                                        else
                                        {
                                            i = Convert.ToSingle(dr1.GetValue(0).ToString());
                                            i = i + 1;
                                        }
                                    }

                                }
                                dr1.Close();
                                CodeCategory = "CAT" + i.ToString();
                            }
                            catch (Exception ex)
                            {
                                // The catch only shows the message; the insert below still runs
                                // with whatever CodeCategory then holds.
                                MessageBox.Show(ex.Message);
                            }
                            // Values fill the table's columns in their stored order: company id,
                            // code, name. OleDb binds the "?" markers by position, so the order of
                            // the AddWithValue calls must match.
                            SQL = " Insert into mCategory values (?,?,?) ";
                            using (OleDbCommand cmdIns = new OleDbCommand(SQL, GeneralClass.con))
                            {
                                cmdIns.CommandType = System.Data.CommandType.Text;
                                cmdIns.Parameters.AddWithValue("?", Convert.ToString(GeneralClass.CompID));
                                cmdIns.Parameters.AddWithValue("?", CodeCategory);
                                cmdIns.Parameters.AddWithValue("?", CategoryName);
                                cmdIns.ExecuteNonQuery();
                            }
                            MessageBox.Show("Category Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The setting is compared as the text "False". With any other value,
                            // the list is limited to the current company's categories.
                            if (GeneralClass.JointMastersReqrd == "False")
                                SQL = " Select CatCode, Category from mCategory Order by Category ";
                            else
                                SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category ";
                            dtCategory = new System.Data.DataTable();
                            dtCategory = GeneralClass.SelectionQuery(SQL);
                        }
                    }
                }
            }
        }
        private void cbCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves from category to the case count, following the data-entry order.
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
                txtNoOfCase.Focus();
        }
        private void cbStaffVeh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.Enter)
                txtGRNo.Focus();
        }
        #endregion


        #region Text Changed methods
        private void cbConsignor_TextChanged(object sender, EventArgs e)
        {
            // The consignor list is refilled only when the flag is raised, and the flag is cleared
            // first: the refill changes the text itself. Later text changes therefore do not reload it.
            if (ClassForLocVar.ConsignorShouldBeFilled == true)
            {
                ClassForLocVar.ConsignorShouldBeFilled = false;
                fillConsignor();
            }
        }
        private void cbConsignee_TextChanged(object sender, EventArgs e)
        {
            // Same one-shot refill as the consignor list, driven by the shared party-master flag,
            // cleared first as there: the refill changes the text itself.
            if (GeneralClass.PartyMastChange == true)
            {
                GeneralClass.PartyMastChange = false;
                fillConsignee();
            }
        }

        #endregion
        #region buttonEvents
        private void btnClearAll_Click(object sender, EventArgs e)
        {
            // Only the selection grid is emptied. dgv1, the totals and RwIndxForSearchText keep
            // their values.
            dgv2.Rows.Clear();
        }

        #endregion
        #region SearchEvents
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // This ticks the remembered row. If that index is out of range, for example
                    // after btnClearAll, the exception is swallowed and nothing is ticked.
                    dgv2.Rows[RwIndxForSearchText].Cells[0].Value = true;

                }
            }
            catch (Exception)
            {
            }
        }
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With no match the index stays 0, so Enter then ticks the first row. An empty
                // search matches the first row, since every string contains "".
                RwIndxForSearchText = 0;
                dgv2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                foreach (DataGridViewRow row in dgv2.Rows)
                {
                    row.Selected = false;
                    // The match is a case-insensitive substring test on column 1. A null cell
                    // throws, and the empty catch ends the scan with the index found so far.
                    if (row.Cells[1].Value.ToString().ToLower().Contains(txtSearch.Text.ToLower()))
                    {
                        row.Selected = true;
                        // Scrolling the matched row to the top keeps it in view. The break leaves
                        // rows after it unchanged.
                        dgv2.FirstDisplayedScrollingRowIndex = row.Index;
                        RwIndxForSearchText = row.Index;
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here. Disposal of the form itself is then
            // passed to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
