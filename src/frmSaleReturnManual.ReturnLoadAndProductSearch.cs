/*
 * Loads a saved manual sale return into the form and supports party and product lookup while it is
 * edited. OpenSaleRetManual clears every grid and then fills the line items, the header fields,
 * the tax and excise summaries and the due-adjustment rows, in that order. Each step builds a
 * query string in the shared SQL field and runs it through SelectionQuery, filtered by the company
 * and financial year held in GeneralClass. Tax, excise and store names come from the cached tables
 * dtTaxMasters, dtExcMasters and dtStores rather than from new queries. The party and product
 * handlers set form-wide fields such as Pname, Pplace, CodeParty and CodePrd, which other members
 * of the form read.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReturnManual : Form, ICommon
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Copies the one header row of tSaleReturn into the form controls by column position, so
        /// the table's column order must match these indices. If no row matches, Rows[0] throws, a
        /// message box shows, and the controls set before that point keep their new values.
        /// </summary>
        private void fillSaleReturn(string SRetNo)
        {
            try
            {
                SQL = " Select * from tSaleReturn  where SrtSaleRetNo='" + EscapeSqlValue(SRetNo) + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt = new DataTable();
                dt = SelectionQuery(SQL);
                // Column 0 is not read; the displayed serial comes from column 1.
                txtSno.Text = dt.Rows[0][1].ToString();
                // Invoice type is read from column 2 and pay type from column 3.
                if (dt.Rows[0][2].ToString().CompareTo("WholeSales") == 0)
                    cbInvoiceType.SelectedIndex = 1;
                else
                    cbInvoiceType.SelectedIndex = 0;
                // Both checks are exact, case-sensitive comparisons, so any other pay type text,
                // including "cash", selects index 1.
                if (dt.Rows[0][3].ToString().CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else
                    cbPayType.SelectedIndex = 1;
                txtSaleRetNo.Text = dt.Rows[0][4].ToString();
                dtpSaleRetDate.Value = Convert.ToDateTime(dt.Rows[0][5]);
                txtInvoiceNo.Text = dt.Rows[0][6].ToString();
                // CodeParty is kept in a field because OpenSaleRetManual reads it after this
                // method returns to fetch the party's balance type.
                CodeParty = dt.Rows[0][7].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from V_ParMas where LdgCode='" + EscapeSqlValue(CodeParty) + "'", "V_ParMas");
                txtChallanNo.Text = dt.Rows[0][8].ToString();
                dtpChallanDate.Value = Convert.ToDateTime(dt.Rows[0][9]);
                CodeTpt = dt.Rows[0][10].ToString();
                cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + EscapeSqlValue(CodeTpt) + "'", "mTransporter");
                txtWayBill.Text = dt.Rows[0][11].ToString();
                txtCase.Text = dt.Rows[0][12].ToString();
                txtWeight.Text = dt.Rows[0][13].ToString();
                txtLRNo.Text = dt.Rows[0][14].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dt.Rows[0][15]);
                txtRemarks.Text = dt.Rows[0][16].ToString();
                txtDiscountPer.Text = dt.Rows[0][17].ToString();
                txtDiscountBill.Text = dt.Rows[0][18].ToString();
                txtTotalAmount.Text = dt.Rows[0][19].ToString();
                txtExcise.Text = dt.Rows[0][20].ToString();
                txtTax.Text = dt.Rows[0][21].ToString();
                txtFreight.Text = dt.Rows[0][22].ToString();
                txtOther.Text = dt.Rows[0][23].ToString();
                txtMisc.Text = dt.Rows[0][24].ToString();
                txtRound.Text = dt.Rows[0][25].ToString();
                txtGrand.Text = dt.Rows[0][26].ToString();

                // Tax and excise names are restored only when the company tax type is BILL;
                // otherwise cbTax and cbExcise keep whatever text they already had. Note that the
                // tax code is in column 28 and the excise code in column 27.
                if (GeneralClass.CompTaxType == "BILL")
                {
                    cbTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + EscapeSqlValue(dt.Rows[0][28].ToString()) + "'", "mTax");
                    cbExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + EscapeSqlValue(dt.Rows[0][27].ToString()) + "'", "mExcise");
                }

                // Columns 29, 30, 31 and 35 hold ledger codes that are shown as party names;
                // columns 32 to 34 are not read here.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlValue(dt.Rows[0][29].ToString()) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlValue(dt.Rows[0][30].ToString()) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlValue(dt.Rows[0][31].ToString()) + "'", "mLedger");
                cbMR.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + EscapeSqlValue(dt.Rows[0][35].ToString()) + "'", "mLedger");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds one dgv1 row per detail line of the return, joined to V_ProMas and ordered by
        /// SrtSerial. Row i of the grid matches row i of the result only because the grid is empty
        /// on entry, which OpenSaleRetManual ensures. A bad date or a failed query is not caught
        /// here and reaches the caller.
        /// </summary>
        private void fillModySRGrid(string SRetNo)
        {
            // Most positions in this select list go straight to the grid cell with the same index.
            // PackSize at position 23 is instead appended to the product name, and positions 21 to
            // 26 are read by name further down.
            SQL = " Select Distinct SrtSerial, CompanyMkt, Product, SrtBatch, SrtMfg, SrtExp, SrtReturnQty, SrtFree, SrtDisc, SrtMRP, SrtRate, SrtAmount, SrtExcCode, SrtExciseAmt, SrtTaxCode, SrtTaxAmt, SrtPrdCode, SrtRemark1, SrtRemark2, SrtAmtWoTax, SrtAmtWoExc, SrtRetType, SrtStoreCode, PackSize,  SrtPurRate, SrtCost, SrtMfgByCode from tSaleReturnDetail  Join V_ProMas on tSaleReturnDetail.SrtPrdCode=V_ProMas.PrdCode where SrtSaleRetNo='" + EscapeSqlValue(SRetNo) + "' and  tSaleReturnDetail.CompId='" + GeneralClass.CompID + "' and tSaleReturnDetail.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SrtSerial";
            DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = dt.Rows[i][0];
                dgv1.Rows[i].Cells[1].Value = dt.Rows[i][1].ToString();
                // A product "ABC" with pack size "10" is shown as "ABC - 10".
                dgv1.Rows[i].Cells[2].Value = dt.Rows[i][2] + " - " + dt.Rows[i][23].ToString();
                dgv1.Rows[i].Cells[3].Value = dt.Rows[i][3];
                DateTime dtm = Convert.ToDateTime(dt.Rows[i][4]);
                // Manufacture and expiry are shown as month/year with no leading zero, so month 3
                // appears as "3/" followed by the four-digit year.
                dgv1.Rows[i].Cells[4].Value = dtm.Month + "/" + dtm.Year;
                DateTime dte = Convert.ToDateTime(dt.Rows[i][5]);
                dgv1.Rows[i].Cells[5].Value = dte.Month + "/" + dte.Year;
                dgv1.Rows[i].Cells[6].Value = dt.Rows[i][6];
                dgv1.Rows[i].Cells[7].Value = dt.Rows[i][7];
                dgv1.Rows[i].Cells[8].Value = dt.Rows[i][8];
                dgv1.Rows[i].Cells[9].Value = dt.Rows[i][9];
                dgv1.Rows[i].Cells[10].Value = dt.Rows[i][10];
                dgv1.Rows[i].Cells[11].Value = dt.Rows[i][11];
                // The excise cell starts empty. It gets a name only when the tax pattern is not
                // GST and the code is found; First throws on no match, and the empty catch leaves
                // the cell blank.
                dgv1.Rows[i].Cells[12].Value = "";

                if (GeneralClass.TaxPattern != "GST")
                {
                    try
                    {
                        dgv1.Rows[i].Cells[12].Value = dtExcMasters.AsEnumerable()
                        .Where(x => x["ExcCode"].ToString() == dt.Rows[i][12].ToString())
                        .Select(d => d["ExciseName"].ToString())
                        .First();
                    }
                    catch (Exception ex)
                    {
                    }
                }
                dgv1.Rows[i].Cells[13].Value = dt.Rows[i][13];
                // When the tax code has no entry in dtTaxMasters, First throws and the catch sets
                // the cell to an empty string.
                try
                {
                    dgv1.Rows[i].Cells[14].Value = dtTaxMasters.AsEnumerable()
                    .Where(x => x["TaxCode"].ToString() == dt.Rows[i][14].ToString())
                    .Select(d => d["TaxName"].ToString())
                        .First();
                }
                catch (Exception ex)
                {
                    dgv1.Rows[i].Cells[14].Value = "";
                }
                dgv1.Rows[i].Cells[15].Value = dt.Rows[i][15];
                dgv1.Rows[i].Cells[16].Value = dt.Rows[i][16];
                dgv1.Rows[i].Cells[17].Value = dt.Rows[i][17];
                dgv1.Rows[i].Cells[18].Value = dt.Rows[i][18];
                dgv1.Rows[i].Cells[19].Value = dt.Rows[i][19];
                dgv1.Rows[i].Cells[20].Value = dt.Rows[i][20];
                // The return type is trimmed so that padding stored in the column does not reach
                // the grid.
                dgv1.Rows[i].Cells[21].Value = dt.Rows[i]["SrtRetType"].ToString().Trim();

                // A store code missing from dtStores leaves the cell empty.
                dgv1.Rows[i].Cells[22].Value = dtStores.AsEnumerable().Where(x => x["StorCode"].ToString() == dt.Rows[i][22].ToString()).Select(d => d["Store"].ToString()).FirstOrDefault();
                // The purchase rate, cost and manufacturer code are copied as text by column name.
                dgv1.Rows[i].Cells[23].Value = dt.Rows[i]["SrtPurRate"].ToString();
                dgv1.Rows[i].Cells[24].Value = dt.Rows[i]["SrtCost"].ToString();
                dgv1.Rows[i].Cells[25].Value = dt.Rows[i]["SrtMfgByCode"].ToString();

            }
        }

        /// <summary>
        /// Fills dgvTaxDetails from tTaxSaleRet, with the tax name from column 3 and the values
        /// from columns 4 and 5. It then writes those values into the matching row of the Taxes
        /// array. rowcount takes the number of tax rows, but fillExciseGrid overwrites it when it
        /// runs next. If a tax code is missing from dtTaxMasters, First throws and the remaining
        /// rows are skipped behind a message box.
        /// </summary>
        private void fillTaxGrid(string SRetNo)
        {
            try
            {
                SQL = " Select * from tTaxSaleRet where SrtTaxSaleRetNo='" + EscapeSqlValue(SRetNo) + "' and CompID='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' Order By SrtTaxSerial ";
                DataTable dt = new DataTable();
                dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvTaxDetails.Rows.Add();
                    dgvTaxDetails.Rows[i].Cells[0].Value = dtTaxMasters.AsEnumerable().Where(x => x["TaxCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["TaxName"].ToString()).First();
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // Taxes is searched by the name in slot 0 across NoOfTaxes rows. On a match,
                    // slots 1 and 2 take the loaded values, so the array mirrors the grid row.
                    // Rewriting slot 0 leaves the name unchanged.
                    for (int k = 0; k < NoOfTaxes; k++)
                    {
                        if (Taxes[k, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[k, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[k, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[k, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Works like fillTaxGrid but reads tExcSaleRet into dgvExciseDetails and the Excises
        /// array, looking up names in dtExcMasters. Because it runs second, its row count is what
        /// remains in rowcount.
        /// </summary>
        private void fillExciseGrid(string SRetNo)
        {
            try
            {
                SQL = " Select * from tExcSaleRet Where SrtExcSaleRetNo='" + EscapeSqlValue(SRetNo) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "'  Order By SrtExcSerial ";
                DataTable dt = new DataTable();
                dt = SelectionQuery(SQL);
                rowcount = dt.Rows.Count;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = dtExcMasters.AsEnumerable().Where(x => x["ExcCode"].ToString() == dt.Rows[i][3].ToString()).Select(d => d["ExciseName"].ToString()).First();
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    // Slot 0 of Excises holds the excise name used for matching. Slots 1 and 2 are
                    // replaced with the loaded values for each matching entry among the first
                    // NoOfExcise rows.
                    for (int k = 0; k < NoOfExcise; k++)
                    {
                        if (Excises[k, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[k, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[k, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[k, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Clears all five grids and then loads the return in a fixed order. The header has to load
        /// before the balance-type lookup and the adjustment query, because they read CodeParty and
        /// txtSaleRetNo, which fillSaleReturn sets. StatusCheck is set to true and the search list
        /// is hidden before loading starts.
        /// </summary>
        private void OpenSaleRetManual(string SRetNo)
        {
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvDuesList.Rows.Clear();
            dgvDueAdjustList.Rows.Clear();

            StatusCheck = true;

            dgvList.Visible = false;

            fillModySRGrid(SRetNo);
            fillSaleReturn(SRetNo);
            fillTaxGrid(SRetNo);
            fillExciseGrid(SRetNo);

            // If fillSaleReturn failed, CodeParty still holds its earlier value, so BalType
            // belongs to that party.
            BalType = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + EscapeSqlValue(CodeParty) + "' ", "mLedger");

            // Uses txtSaleRetNo as filled by fillSaleReturn, not the SRetNo argument, so the
            // header must load first; it is filtered by company and financial year.
            SQL = " Select PlaRefType, PlaInvoiceNo, PlaInvoiceDate, PlaCredit from tParLedgBillAdjust Where PlaTranNo='" + EscapeSqlValue(txtSaleRetNo.Text) + "' and  PlaTranType='Sale Return' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by PlaSerial ";
            DataTable ds = new DataTable();
            ds = SelectionQuery(SQL);
            for (int i = 0; i < ds.Rows.Count; i++)
            {
                dgvDueAdjustList.Rows.Add();

                // The "Adj Ref" value is set through the cell cast to DataGridViewComboBoxCell, so
                // column 0 must be a combo box column. Every other reference type is written as
                // trimmed text.
                if (ds.Rows[i][0].ToString().Trim().Equals("Adj Ref"))
                {
                    DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgvDueAdjustList.Rows[i].Cells[0];
                    cb.Value = "Adj Ref";
                }
                else
                    dgvDueAdjustList.Rows[i].Cells[0].Value = ds.Rows[i][0].ToString().Trim();

                dgvDueAdjustList.Rows[i].Cells[1].Value = ds.Rows[i][1].ToString();
                // Bill dates are shown as day/month/year. Column 4 is always "Cr" because the
                // query reads only the PlaCredit amount.
                dgvDueAdjustList.Rows[i].Cells[2].Value = Convert.ToDateTime(ds.Rows[i][2]).ToString("dd/MM/yyyy");
                dgvDueAdjustList.Rows[i].Cells[3].Value = ds.Rows[i][3].ToString();
                dgvDueAdjustList.Rows[i].Cells[4].Value = "Cr";

            }
            txtParty.Focus();
            pnlLedger.Visible = false;

        }

        /// <summary>
        /// Opens the sale return whose number is in the first cell of the current row of the search
        /// list.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSaleRetManual(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// KeyData comparisons match only when no modifier key is held. F2 opens the ledger master
        /// inside the same MDI parent, F7 sets AllLedgerSelect, and F8 toggles
        /// PartySearchingStyle2.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == (Keys.F2))
            {
                frmLedger ledg = new frmLedger();
                ledg.MdiParent = this.MdiParent;
                ledg.Show();
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        /// <summary>
        /// Refreshes the party preview whenever a row becomes current. The guard skips header
        /// events, where the row index is negative.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
            rtbPartyDetails.Text = "";
            // The preview text is built by appending three lines in turn: the address from cell 5,
            // the place with cell 2, and the mobile number from cell 6.
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n"; //Address
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n"; //Place
            rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n"; //Mobile No
            lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
            lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
        }

        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to txtParty and hides the ledger panel, which holds this grid.
            if (e.KeyData == Keys.Escape)
            {
                txtParty.Focus();
                pnlLedger.Visible = false;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ledg = new frmLedger();
                ledg.MdiParent = this.MdiParent;
                ledg.Show();
            }
            else if (e.KeyData == Keys.F4)
            {
                // F4 does nothing when the party grid has no rows.
                if (dgvPartyDetails.Rows.Count < 1)
                    return;
                frmPartyLedger ledgrpt = new frmPartyLedger();
                ledgrpt.MdiParent = this.MdiParent;
                DateTime dt = GeneralClass.FinYrSt;
                // Today's date is built as unpadded year-month-day text and parsed back with
                // Convert.ToDateTime, which gives today at midnight. It is passed as the second
                // date, after GeneralClass.FinYrSt.
                string dFrom = DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day;
                // The report form is shown before its grid is filled for the chosen party.
                ledgrpt.Show();
                ledgrpt.fillGridPartyDetail(dgvPartyDetails.CurrentRow.Cells[0].Value.ToString(), dt, Convert.ToDateTime(dFrom));
            }
            else if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.F8)
                PartySearchingStyle2 = !PartySearchingStyle2;
        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter has already moved the current row down one by the time KeyPress fires, so
                // the row above is the one chosen; the list ends in a blank row to move onto.
                int i = dgvPartyDetails.CurrentRow.Index - 1;
                Pname = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                txtParty.Text = Pname;
                pnlLedger.Visible = false;
                // Pplace is taken from the row picked just above.
                Pplace = dgvPartyDetails.Rows[i].Cells[1].Value.ToString();
                txtPlace.Text = Pplace;
                txtInvoiceNo.Focus();
                // The party code is looked up by name rather than read from the grid, so it
                // depends on txtParty matching mLedger.Party exactly.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + EscapeSqlValue(txtParty.Text) + "'", "mLedger");
            }
        }

        private void cbStoreSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolves the chosen store name to its code in StorCodeForSelect each time the
            // selection changes.
            StorCodeForSelect = GeneralClass.FindCode("Select StorCode from mStore where Store='" + EscapeSqlValue(cbStoreSelection.Text) + "' ", "mStore");
        }

        private void btnBillDetails_Click(object sender, EventArgs e)
        {
            pnlBillDetails.Visible = false;
        }

        private void cbCompany_Enter(object sender, EventArgs e)
        {
            // On every entry the combo drops down and is reset to its first item, so an earlier
            // choice is replaced.
            cbCompany.DroppedDown = true;
            cbCompany.SelectedIndex = 0;
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtProduct.Focus();
        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting a space and then an empty string makes TextChanged fire twice, even though
            // the box already looks blank.
            if(txtProduct.Text.Trim()=="")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                // Down moves focus to the product grid and selects column 1 of its current row, so
                // keyboard navigation starts there.
                dgvProductDetails.Focus();
                dgvProductDetails.CurrentRow.Cells[1].Selected = true;
            }
            else if (e.KeyData == Keys.F2)
            {
                frmProductMaster prd = new frmProductMaster();
                prd.MdiParent = this.MdiParent;
                prd.Show();
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Escape hides the product grid and clears flag.
                dgvProductDetails.Visible = false; flag = false;
            }
        }

        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // On Enter, whatever was typed is replaced by PrdName. A result that is blank or
                // only "-" counts as no selection and keeps focus here.
                txtProduct.Text = PrdName;
                if (txtProduct.Text.Trim() == "" || txtProduct.Text.Trim() == "-")
                {
                    MessageBox.Show("You Have Not Selected Any Product", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtProduct.Focus();
                }
                else
                {
                    dgvProductDetails.Visible = false;
                    txtBatchNo.Focus();
                }
            }
            else if (e.KeyChar == 65)
            {
                dgvProductDetails.Focus();
            }
            else if (e.KeyChar == 40)
            {
                dgvPartyDetails.Focus();
            }
        }

        /// <summary>
        /// On leaving a non-empty box, loads the product defaults for CodePrd and checks dgv1 for
        /// the same code in cell 17. The warning shows only for the first match and only while the
        /// product grid is hidden. Every exception is swallowed, so a missing product ends
        /// silently.
        /// </summary>
        private void txtProduct_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txtProduct.Text.Trim() != "")
                {
                    fillProductDetails(CodePrd);
                    // RowCount - 1 leaves out the grid's last row from the scan.
                    for (int i = 0; i < dgv1.RowCount - 1; i++)
                    {
                        if (dgv1.Rows[i].Cells[17].Value.ToString().Trim().CompareTo(CodePrd) == 0)
                        {
                            if (!dgvProductDetails.Visible)
                            {
                                MessageBox.Show("This Product already selected on Row No. " + (i + 1), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads one V_ProMas row for the CodePrd field into the product entry controls. With no
        /// matching row, Rows[0] throws to the caller, which in txtProduct_Leave is caught and
        /// ignored.
        /// </summary>
        private void fillProductDetails(string PRDCODE)
        {
            SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, SaleRate, Product, SerialNo from V_ProMas where PrdCode = '" + EscapeSqlValue(CodePrd) + "' ";
            DataTable dt = new DataTable();
            dt = SelectionQuery(SQL);
            txtUnit.Text = dt.Rows[0][1].ToString();
            lblPackSize.Text = dt.Rows[0][2].ToString();

            string CodeOfPrdTax = dt.Rows[0][3].ToString();
            try
            {
                // When the tax code is not cached, First throws on the name lookup, the percent
                // becomes "0", and cbProductTax keeps its previous text.
                cbProductTax.Text = dtTaxMasters.AsEnumerable().Where(x => x["TaxCode"].ToString() == CodeOfPrdTax).Select( d => d["TaxName"].ToString()).First();
                txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(x => x["TaxCode"].ToString() == CodeOfPrdTax).Select(d => d["TaxPer"].ToString()).First();
            }
            catch (Exception ex)
            {
                txtProductTax.Text = "0";
            }
            cbTaxOn.Text = dt.Rows[0][4].ToString();
            cbTaxMrpType.Text = dt.Rows[0][5].ToString();

            string CodeOfPrdExc = dt.Rows[0][6].ToString();
            try
            {
                cbProductExcise.Text = dtExcMasters.AsEnumerable().Where(x => x["ExcCode"].ToString() == CodeOfPrdExc).Select(d => d["ExciseName"].ToString()).First();
                // The excise percent is also read from a column named TaxPer, here in
                // dtExcMasters; a failed lookup sets it to "0".
                txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(x => x["ExcCode"].ToString() == CodeOfPrdExc).Select(d => d["TaxPer"].ToString()).First();
            }
            catch (Exception ex)
            {
                txtProductExcise.Text = "0";
            }
            cbExciseOn.Text = dt.Rows[0][7].ToString();
            cbExciseMRPType.Text = dt.Rows[0][8].ToString();
            txtMRP.Text = dt.Rows[0][9].ToString();
            txtRate.Text = dt.Rows[0][10].ToString();
            // An empty MRP or rate is shown as "0.00", so neither box is left blank.
            if (txtMRP.Text == "") txtMRP.Text = "0.00";
            if (txtRate.Text == "") txtRate.Text = "0.00";
        }

        /// <summary>
        /// Fills dtProdMast with active products whose names start with the typed text. Each
        /// product's balance is its total purchased quantity minus its total sold quantity; for
        /// example, purchases of 10 and 5 with a sale of 4 give 11. A product with no ledger rows
        /// gets a NULL balance.
        /// </summary>
        private void fillDtProdMast()
        {
            // Only the exact text "False" selects the unfiltered query. In the other branch, the
            // CompId test on the left-joined ledger sits in WHERE, so products with no ledger rows
            // for that company are dropped.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode where Product like '" + EscapeSqlValue(txtProduct.Text) + "%' and PrdStatus='Active'  Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";
            else
                SQL = " Select CompanyMkt, Product, PackSize, (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as bal, Unit, QtyBox, PrdCode from V_ProMas  Left Join tProductLedger on tProductLedger.PrdlPrdCode=V_ProMas.PrdCode Where tProductLedger.CompId='" + GeneralClass.CompID + "' and  Product like '" + EscapeSqlValue(txtProduct.Text) + "%' and PrdStatus='Active' Group By Product, CompanyMkt, PackSize, Unit, QtyBox, PrdCode Order By Product ";

            dtProdMast = SelectionQuery(SQL);
        }
    }
}
