/*
 * Handles keyboard entry and order reloading for the sale order form, with every method sharing
 * state through form fields. The KeyPress handlers move focus along a fixed chain of controls when
 * Enter is pressed, and they limit numeric boxes to digits, one decimal point and at most two
 * decimals. DelRow removes a product line, renumbers dgv1 and recomputes the totals; in
 * product-wise tax mode it also rebuilds dgvTaxDetails from the Taxes array. OrderOpen reloads a
 * saved order: dgv1 from tSaleOrderDetail, the header boxes from tSaleOrder and the tax grid from
 * tTaxSo, each of these order queries limited to GeneralClass.CompID and FnYrCode. The party
 * handlers fill txtParty and related boxes from dgvPartyDetails.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSaleOrder : Form, ICommon
    {
        #region Working Methods

        #region Key Preess

        /// <summary>
        /// Enter moves focus to txtRate. The same checks recur in each numeric handler below. Enter
        /// and Backspace are control characters and pass the filter. Any other key must be a digit
        /// or '.', and a second '.' is refused.
        /// </summary>
        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRate.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            // The decimal count is checked only when no text is selected, since a typed key
            // replaces a selection. Example: with "12.34" the part from the point is ".34", length
            // 3, so any further printable key is refused. The caret position is not consulted, so
            // digits before the point are refused as well.
            if (!char.IsControl(e.KeyChar) && txtMRP.SelectionLength == 0)
            {
                if (((txtMRP.Text.IndexOf('.')) > -1) && ((txtMRP.Text.Substring(txtMRP.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Enter opens pnlProductDetails and puts the caret in the first product remark. Otherwise
        /// the same filter as txtMRP_KeyPress applies.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                pnlProductDetails.Visible = true;
                txtProdRemark1.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
            {
                if (((txtRate.Text.IndexOf('.')) > -1) && ((txtRate.Text.Substring(txtRate.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The panel is shown on any key, but only Enter moves focus.
        /// </summary>
        private void btnItemRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            pnlProductDetails.Visible = true;
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProdRemark1.Focus();
            }
        }
        /// <summary>
        /// Leaving txtRate by any route, such as Tab or the mouse, also opens the remark panel, as
        /// the Enter path of txtRate_KeyPress does.
        /// </summary>
        private void txtRate_Leave(object sender, EventArgs e)
        {
            pnlProductDetails.Visible = true;
            txtProdRemark1.Focus();
        }
        /// <summary>
        /// Enter goes on to cbExcise, and input is filtered as in txtMRP_KeyPress.
        /// </summary>
        private void txtDiscountPer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbExcise.Focus();
            }
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtDiscountPer.SelectionLength == 0)
            {
                if (((txtDiscountPer.Text.IndexOf('.')) > -1) && ((txtDiscountPer.Text.Substring(txtDiscountPer.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// The Enter chain for the bill footer runs txtWayBill, cbTransporter, txtTerms,
        /// txtRemarks, txtDiscountPer, cbExcise, cbTax, cbFreight, txtFreight, cbOther, txtOther,
        /// cbMisc, txtMisc, txtRound, txtGrand.
        /// </summary>
        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTransporter.Focus();
            }
        }
        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A space clears the selection, so no transporter is chosen.
            if (e.KeyChar == (char)Keys.Enter) txtTerms.Focus();
            else if (e.KeyChar == ' ') cbTransporter.SelectedIndex = -1;
        }
        private void txtTerms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRemarks.Focus();
            }
        }
        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtDiscountPer.Focus();
            }
        }
        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbTax.Focus();
            }
        }
        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbFreight.Focus();
            }
        }
        private void cbFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtFreight.Focus();
            }
        }
        /// <summary>
        /// Besides digits and one '.', a single '-' is accepted here. Its position in the text is
        /// not checked. Enter moves to cbOther.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbOther.Focus();
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if ((e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (((txtFreight.Text.IndexOf('.')) > -1) && ((txtFreight.Text.Substring(txtFreight.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// This uses the same filter as txtFreight_KeyPress, with one '-' allowed. Enter moves to
        /// cbMisc.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cbMisc.Focus();
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if ((e.KeyChar == '-') && ((sender as TextBox).Text.IndexOf('-') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if (((txtOther.Text.IndexOf('.')) > -1) && ((txtOther.Text.Substring(txtOther.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// This uses the same filter as txtMRP_KeyPress, without '-'. Enter moves to txtRound.
        /// </summary>
        private void txtMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRound.Focus();
            }

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtMisc.SelectionLength == 0)
            {
                if (((txtMisc.Text.IndexOf('.')) > -1) && ((txtMisc.Text.Substring(txtMisc.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// No '-' is accepted, so only a non-negative rounding value can be typed. Enter moves to
        /// txtGrand.
        /// </summary>
        private void txtRound_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtGrand.Focus();

            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {

                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtRound.SelectionLength == 0)
            {
                if (((txtRound.Text.IndexOf('.')) > -1) && ((txtRound.Text.Substring(txtRound.Text.IndexOf('.'))).Length) >= 3)
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Enter moves from the first product remark to the second.
        /// </summary>
        private void txtProdRemark1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtProdRemark2.Focus();
            }
        }
        private void cbOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtOther.Focus();
            }
        }
        private void cbMisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtMisc.Focus();
            }
        }

        #endregion
        #region Delete Row

        /// <summary>
        /// Asks for confirmation, then removes the current dgv1 row and recomputes the footer
        /// totals from the rows left. dgv1 must have a current row.
        /// </summary>
        private void DelRow()
        {
            DialogResult alert;
            alert = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (alert == DialogResult.Yes)
            {
                // TaxDetRemove gets the index before the row is removed, while the index still
                // points at the line being deleted.
                TaxDetRemove(dgv1.CurrentRow.Index);
                dgv1.Rows.Remove(dgv1.CurrentRow);

                // Renumbers column 0 as 1, 2, 3 and so on, stopping before the last grid row. The
                // totals loop below renumbers the same rows again.
                for (int i = 1; i < dgv1.Rows.Count; i++)
                {
                    dgv1.Rows[i - 1].Cells[0].Value = i;
                }

                decimal Tot = 0;
                decimal Taxtot = 0;
                decimal excisetot = 0;
                // Sums DcAmt over every row but the last. DcTaxAmt and DcExciseAmt are summed only
                // in "PROD" mode. Convert.ToDecimal turns a null cell into 0.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    Tot = Tot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmt"].Value);
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        Taxtot = Taxtot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcTaxAmt"].Value);
                        excisetot = excisetot + Convert.ToDecimal(dgv1.Rows[i].Cells["DcExciseAmt"].Value);
                    }
                }


                txtTotalAmount.Text = Math.Round(Tot, 2).ToString();
                // In other modes txtTax and txtExcise keep their current values and still feed the
                // grand total.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    txtTax.Text = Taxtot.ToString();
                    txtExcise.Text = excisetot.ToString();
                }
                txtGrand.Text = "0.00";
                // Grand = total − bill discount + freight + other + misc + round + tax + excise.
                // Example: 1000 − 50 + 20 + 0 + 0 + 0.40 + 90 + 0 gives 1060.40. Every box must
                // hold a number, because an empty one makes Convert.ToDecimal throw
                // FormatException.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                // Excise, grand and tax are each rounded to two places only after the sum, so the
                // grand is built from unrounded parts. Math.Round on decimal rounds half to even,
                // so 2.345 becomes 2.34.
                decimal Excise = Convert.ToDecimal(txtExcise.Text);
                Excise = Math.Round(Excise, 2);

                decimal Grand = Convert.ToDecimal(txtGrand.Text);
                Grand = Math.Round(Grand, 2);

                txtExcise.Text = Excise.ToString();
                txtGrand.Text = Grand.ToString();

                decimal Tax = Convert.ToDecimal(txtTax.Text);
                Tax = Math.Round(Tax, 2);

                txtTax.Text = Tax.ToString();



                if (GeneralClass.CompTaxType == "PROD")
                {
                    // The tax grid is emptied from the second-last row down. The last row is kept,
                    // and since earlier indexes never shift, each removal still hits the intended
                    // row.
                    if (dgvTaxDetails.Rows.Count > 1)
                    {
                        for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                        {
                            dgvTaxDetails.Rows.Remove(dgvTaxDetails.Rows[i]);
                        }
                    }
                    // TaxNo counts the rows added and serves as the index of the row just added.
                    TaxNo = 0;
                    ExcNo = 0;
                    // Adds one tax row for each Taxes entry whose column 1 is above zero. Grid
                    // columns 0, 1 and 2 take Taxes columns 0 to 2, and grid column 4 takes
                    // Taxes[x,3]. The rate for column 3 is looked up in dtTaxMasters by name,
                    // company and year. First() throws InvalidOperationException when nothing
                    // matches.
                    for (int x = 0; x < NoOfTaxes; x++)
                    {
                        if (Convert.ToDecimal(Taxes[x, 1]) > 0)
                        {

                            dgvTaxDetails.Rows.Add();
                            dgvTaxDetails.Rows[TaxNo].Cells[0].Value = Taxes[x, 0];
                            dgvTaxDetails.Rows[TaxNo].Cells[1].Value = Taxes[x, 1];
                            dgvTaxDetails.Rows[TaxNo].Cells[2].Value = Taxes[x, 2];
                            dgvTaxDetails.Rows[TaxNo].Cells[4].Value = Taxes[x, 3];
                            dgvTaxDetails.Rows[TaxNo].Cells[3].Value = (from d in dtTaxMasters.AsEnumerable()
                                                                        where d["TaxName"].ToString() == Taxes[x, 0] && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode
                                                                        select d["TaxPer"].ToString()).First();

                            TaxNo = TaxNo + 1;
                        }

                    }


                }

                else
                {
                    // Outside product-wise mode the total is recomputed, less the bill discount as
                    // in the sum above.
                    txtTotalAmount.Text = Math.Round(Tot, 2).ToString();

                    txtGrand.Text = Tot.ToString();
                    txtGrand.Text = "0.00";
                    txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                    // Excise, Grand and Tax are reused from above and rounded the same way.
                    Excise = Convert.ToDecimal(txtExcise.Text);
                    Excise = Math.Round(Excise, 2);

                    Grand = Convert.ToDecimal(txtGrand.Text);
                    Grand = Math.Round(Grand, 2);

                    txtExcise.Text = Excise.ToString();
                    txtGrand.Text = Grand.ToString();

                    Tax = Convert.ToDecimal(txtTax.Text);
                    Tax = Math.Round(Tax, 2);

                    txtTax.Text = Tax.ToString();
                }
            }

        }
        #endregion
        #region Details and Party

        /// <summary>
        /// Header double-clicks give RowIndex −1 and are ignored. Column 0 becomes Pname and
        /// txtParty, and column 2 becomes the place. Columns 1, 3 and 4 fill rtbPartyDetails, one
        /// per line. Unlike the Enter path, this one leaves CodeParty, cbTax and txtDiscountPer
        /// unchanged.
        /// </summary>
        private void dgvPartyDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value.ToString();
            rtbPartyDetails.Text = "";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + "\n";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[3].Value + "\n";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value + "\n";
            txtParty.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            pnlLedger.Visible = false;
            txtPlace.Text = Pplace;


        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter takes the party from the row one above CurrentRow. Pplace is not read
                // here, so txtPlace gets whatever Pplace already holds.
                int CurRow = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[CurRow].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                txtPlace.Text = Pplace;
                // The party's LdgCode is read from mLedger, with quotes doubled for the SQL
                // literal. If no row matches, Rows[0] throws. CodeParty then drives the tax lookup
                // through the party's tSale rows and the bill discount percent from its ledger.
                SQL = " Select LdgCode, CrDays from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                CodeParty = dt1.Rows[0][0].ToString();

                cbTax.Text = GeneralClass.FindCode("Select TaxName from tSale join mTax on tSale.SalTaxCode=mTax.TaxCode where SalLdgCode='" + CodeParty.Replace("'", "''") + "' ", "tSale");

                txtDiscountPer.Text = GeneralClass.FindCode("Select BillDiscPer from mLedger Where LdgCode='" + CodeParty.Replace("'", "''") + "' ", "mLedger");
                dtpSO.Focus();
            }
        }


        #endregion
        #region DoubleClick

        /// <summary>
        /// The order number comes from column 0 of the current list row. The list is hidden even
        /// when loading fails, because OrderOpen catches its own errors.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OrderNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
            OrderOpen(OrderNoForOpen);
            dgvList.Visible = false;
            StatusCheck = true;
        }
        /// <summary>
        /// Loads a saved order in a fixed sequence. fillSale picks cbExcise and cbTax items by
        /// name, so those lists must be filled before it runs. fillTaxGrid writes amounts into
        /// Taxes, which DelRow later reads. fillModifiedGrid and fillSale show their own errors and
        /// return normally, so later steps still run. An exception from any other step skips the
        /// remaining steps and shows a warning here.
        /// </summary>
        public void OrderOpen(string BlNo)
        {
            try
            {
                StatusCheck = true;
                fillTax();
                fillExcise();
                fillModifiedGrid(BlNo);
                fillSale(BlNo);
                fillTaxGrid(BlNo);
                pnlLedger.Visible = false;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Rows are written at index i, so dgvTaxDetails must hold no order rows on entry. Because
        /// this step runs last in OrderOpen, rowcount ends as the number of tax rows, replacing the
        /// count set by fillModifiedGrid.
        /// </summary>
        public void fillTaxGrid(string BlNo)
        {
            SQL = " Select SoTaxOrderNo, SoTaxSerial, SoTaxCode, SoTaxAmount, SoTaxTax, SoTaxCess from tTaxSo Where SoTaxOrderNo='" + (BlNo ?? "").Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' order by SoTaxSerial";
            DataTable dt = SelectionQuery(SQL);
            rowcount = dt.Rows.Count;
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                dgvTaxDetails.Rows.Add();
                // The tax name and rate are found by the stored SoTaxCode. First() throws when it
                // has no master row for this company and year.
                dgvTaxDetails.Rows[i].Cells[0].Value = (from d in dtTaxMasters.AsEnumerable()  where d["TaxCode"].ToString() == dt.Rows[i]["SoTaxCode"].ToString() && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode select d["TaxName"].ToString()).First();
                dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i]["SoTaxAmount"];
                dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i]["SoTaxTax"];
                dgvTaxDetails.Rows[i].Cells[3].Value = (from d in dtTaxMasters.AsEnumerable()   where d["TaxCode"].ToString() == dt.Rows[i]["SoTaxCode"].ToString() && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode select d["TaxPer"].ToString()).First();
                dgvTaxDetails.Rows[i].Cells[4].Value = dt.Rows[i]["SoTaxCess"];


                // Copies the loaded name, amount, tax and cess into the Taxes entry with the same
                // name, using a culture-aware CompareTo; DelRow rebuilds this grid from Taxes. A
                // saved tax whose name has no Taxes entry is shown but not stored. Each Taxes[x,0]
                // must be non-null.
                for (int x = 0; x < NoOfTaxes; x++)
                {

                    if (Taxes[x, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                    {
                        Taxes[x, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                        Taxes[x, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                        Taxes[x, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        Taxes[x, 3] = dgvTaxDetails.Rows[i].Cells[4].Value.ToString();
                    }
                }
            }

        }

        #endregion
        #region Fill Methods

        /// <summary>
        /// Clears dgv1 and adds one row per distinct detail line, ordered by SoSerial. Column 0 is
        /// renumbered 1..n rather than copied from SoSerial. Other cells follow the SELECT order.
        /// The codes in 10 and 12 are turned into tax and excise names in "PROD" mode and blanked
        /// otherwise. On an error a message is shown and the rows already added stay.
        /// </summary>
        public void fillModifiedGrid(string BlNo)
        {
            dgv1.Rows.Clear();
            try
            {
                SQL = " Select Distinct SoSerial, CompanyMkt, Product, Unit, SoQty, SoFree, SoDisc, SoMRP, SoRate, SoAmount, SoTaxCode, SoTaxAmt, SoExcCode, SoExciseAmt, SoPrdCode, SoRemark1, SoRemark2 from tSaleOrderDetail join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode Where SoOrderNo='" + (BlNo ?? "").Replace("'", "''") + "' and tSaleOrderDetail.CompId='" + GeneralClass.CompID + "' and  tSaleOrderDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SoSerial ";
                DataTable dt1 = SelectionQuery(SQL);
                rowcount = dt1.Rows.Count;
                for (int i = 0; i < dt1.Rows.Count; ++i)
                {

                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = dt1.Rows[i][1].ToString();
                    dgv1.Rows[i].Cells[2].Value = dt1.Rows[i][2].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt1.Rows[i][3];
                    dgv1.Rows[i].Cells[4].Value = dt1.Rows[i][4];
                    dgv1.Rows[i].Cells[5].Value = dt1.Rows[i][5];
                    dgv1.Rows[i].Cells[6].Value = dt1.Rows[i][6];
                    dgv1.Rows[i].Cells[7].Value = dt1.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt1.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt1.Rows[i][9];
                    dgv1.Rows[i].Cells[11].Value = dt1.Rows[i][11];
                    dgv1.Rows[i].Cells[13].Value = dt1.Rows[i][13];
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        dgv1.Rows[i].Cells[10].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt1.Rows[i][10].ToString().Replace("'", "''") + "'", "mTax");
                        dgv1.Rows[i].Cells[12].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + dt1.Rows[i][12].ToString().Replace("'", "''") + "'", "mExcise");

                    }
                    else
                    {
                        dgv1.Rows[i].Cells[10].Value = "";
                        dgv1.Rows[i].Cells[12].Value = "";
                    }
                    dgv1.Rows[i].Cells[14].Value = dt1.Rows[i][14];
                    dgv1.Rows[i].Cells[15].Value = dt1.Rows[i][15];
                    dgv1.Rows[i].Cells[16].Value = dt1.Rows[i][16];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads header fields by position from Select *, so the mapping depends on tSaleOrder's
        /// column order, and column 0 is unused. A missing order makes Rows[0] throw. Any exception
        /// stops loading at that field and shows "Error In Opening".
        /// </summary>
        public void fillSale(string BlNo)
        {
            try
            {
                SQL = " Select * from tSaleOrder where SoOrderNo='" + (BlNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = SelectionQuery(SQL);
                txtSno.Text = dt.Rows[0][1].ToString();
                txtSONo.Text = dt.Rows[0][2].ToString();
                dtpSO.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtPONo.Text = dt.Rows[0][4].ToString();
                dtpPO.Value = Convert.ToDateTime(dt.Rows[0][5]);
                CodeParty = dt.Rows[0][6].ToString();
                txtWayBill.Text = dt.Rows[0][7].ToString();
                // The lookup returns the same text it matched, so it only confirms the transporter
                // exists in dtTransporter for this company and year. If it does not, First()
                // throws and the later fields stay unloaded. A blank value skips the lookup and
                // leaves cbTransporter as it was.
                if (dt.Rows[0][8].ToString().Trim() != "") cbTransporter.Text = (from d in dtTransporter.AsEnumerable()  where d["Transporter"].ToString() == dt.Rows[0][8].ToString()  && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode   select d["Transporter"].ToString()).First();
                txtTerms.Text = dt.Rows[0][9].ToString();
                txtRemarks.Text = dt.Rows[0][10].ToString();
                txtDiscountPer.Text = dt.Rows[0][11].ToString();
                txtDiscountBill.Text = dt.Rows[0][12].ToString();
                txtTotalAmount.Text = dt.Rows[0][13].ToString();
                txtExcise.Text = dt.Rows[0][14].ToString();
                txtTax.Text = dt.Rows[0][15].ToString();
                txtFreight.Text = dt.Rows[0][16].ToString();
                txtOther.Text = dt.Rows[0][17].ToString();
                txtMisc.Text = dt.Rows[0][18].ToString();
                txtRound.Text = dt.Rows[0][19].ToString();
                txtGrand.Text = dt.Rows[0][20].ToString();
                // Columns 21 and 22 are read only in "BILL" mode, turned from codes into names and
                // selected in cbExcise and cbTax. A name not in Items gives IndexOf −1, which
                // clears the selection.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    string Exc = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + dt.Rows[0][21].ToString().Replace("'", "''") + "'", "mExcise");
                    cbExcise.SelectedIndex = cbExcise.Items.IndexOf(Exc);

                    string Tax = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + dt.Rows[0][22].ToString().Replace("'", "''") + "'", "mTax");
                    cbTax.SelectedIndex = cbTax.Items.IndexOf(Tax);
                }
                // Columns 23 to 25 hold the ledger party names for freight, other and misc. Each
                // is confirmed against dtLedgers the same way as the transporter.
                if (dt.Rows[0][23].ToString().Trim() != "") cbFreight.Text = (from d in dtLedgers.AsEnumerable()
                                                                              where d["Party"].ToString() == dt.Rows[0][23].ToString()  && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode
                                                                              select d["Party"].ToString()).First();
                if (dt.Rows[0][24].ToString().Trim() != "") cbOther.Text = (from d in dtLedgers.AsEnumerable()
                                                                            where d["Party"].ToString() == dt.Rows[0][24].ToString()  && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode
                                                                            select d["Party"].ToString()).First();
                if (dt.Rows[0][25].ToString().Trim() != "") cbMisc.Text = (from d in dtLedgers.AsEnumerable()
                                                                           where d["Party"].ToString() == dt.Rows[0][25].ToString()  && d["CompId"].ToString() == GeneralClass.CompID && d["FnYrCode"].ToString() == GeneralClass.FnYrCode
                                                                           select d["Party"].ToString()).First();
                // The party name is found by CodeParty in dtLedgers without the company and year
                // filter used above, and the first match wins.
                txtParty.Text = (from r in dtLedgers.AsEnumerable() where r["LdgCode"].ToString() == CodeParty select r["Party"].ToString()).First();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In Opening \n\n" + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// A date after FinyrEnd is silently set back to it. A date before FinYrSt or after
        /// LimitEndDate then shows a message and returns focus to the picker.
        /// </summary>
        private void dtpSO_Leave(object sender, EventArgs e)
        {
            if (dtpSO.Value > GeneralClass.FinyrEnd) dtpSO.Value = GeneralClass.FinyrEnd;
            DateTime S1 = GeneralClass.FinYrSt;
            DateTime E1 = GeneralClass.LimitEndDate;
            if (dtpSO.Value < S1 || dtpSO.Value > E1)
            {
                MessageBox.Show("Enter Date between " + GeneralClass.FinYrSt.ToString("dd/MM/yyyy") + "'  and '" + GeneralClass.FinyrEnd.ToString("dd/MM/yyyy") + "' ");
                dtpSO.Focus();
            }
        }
        /// <summary>
        /// KeyData must match exactly, so these keys act only without Shift, Ctrl or Alt. Down
        /// moves into the party list, and F2 opens frmLedger as a child of the same MDI parent. F7
        /// sets AllLedgerSelect, which nothing here clears, and F8 toggles PartySearchingStyle2.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger child = new frmLedger();
                child.MdiParent = MdiParent;
                child.Show();
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
            else if (e.KeyData == (Keys.F8)) PartySearchingStyle2 = !PartySearchingStyle2;
        }
        /// <summary>
        /// F2, F7 and F8 act as in txtParty_KeyDown. Escape hides the list and returns to txtParty.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger child = new frmLedger();
                child.MdiParent = MdiParent;
                child.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // F4 opens the party ledger for the current row's name, from FinYrSt up to today.
                // The form is shown before fillGridPartyDetail fills it. EnDate is built as a
                // "year-month-day" string and parsed back by Convert.ToDateTime.
                if (dgvPartyDetails.Rows.Count<1)return;
                frmPartyLedger frpl = new frmPartyLedger();
                frpl.MdiParent = this.MdiParent;
                DateTime StDate = GeneralClass.FinYrSt;
                string EnDate = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;
                frpl.Show();
                frpl.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), StDate, Convert.ToDateTime(EnDate));//For passing Name
            }
            else if (e.KeyData == Keys.F7) AllLedgerSelect = true;
            else if (e.KeyData == (Keys.F8)) PartySearchingStyle2 = !PartySearchingStyle2;
        }
        /// <summary>
        /// Assigning a space and then an empty string raises TextChanged twice, even when the box
        /// was already empty. Any TextChanged handling therefore runs when the box gains focus with
        /// no text.
        /// </summary>
        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        /// <summary>
        /// Keeps RowNoforDgvParty in step with the row the user moves to in the party list.
        /// </summary>
        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            RowNoforDgvParty = e.RowIndex;
        }
    }
}
