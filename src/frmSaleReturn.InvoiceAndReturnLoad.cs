using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmSaleReturn : Form,ICommon
    {
        #region fill data from sale register to combo
        /// <summary>
        /// Looks up the sale invoice typed in cbAgainstInvoice for the current company and
        /// financial year, and copies its header onto the return form by column position. Return
        /// amounts are reset to 0.00 rather than copied. If no invoice matches, Rows[0] throws, and
        /// the catch ends the fill silently, so fields set before that point keep their new values.
        /// </summary>
        void fillSale()
        {
            //This method is used to fill data from Sales Register to Combo
            
            try
            {
                // Matches invoice number, CompId and FnYrCode. SqlText doubles any single quote in
                // the typed invoice number before it is placed inside the quoted literal.
                SQL = "select * from tSale " +
                         " where SalInvoiceNo='" + SqlText(cbAgainstInvoice.Text.Trim()) + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='"+GeneralClass.FnYrCode+"' ";
                DataTable dtsale = SelectionQuery(SQL);

                // Columns are read by position, so these indices follow the column order of tSale.
                // The trimmed text "Retail" selects item 0, and any other value selects item 1.
                string iType = dtsale.Rows[0][2].ToString().Trim();
                if (iType.CompareTo("Retail") == 0)
                    cbInvoiceType.SelectedIndex = 0;
                else
                    cbInvoiceType.SelectedIndex = 1;


                // A trimmed "Cash" selects item 0, and anything else selects item 1.
                string PType = dtsale.Rows[0][3].ToString().Trim();
                if (PType.CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else
                    cbPayType.SelectedIndex = 1;

                // Replaces the typed text with the invoice number as stored in column 4.
                cbAgainstInvoice.Text= dtsale.Rows[0][4].ToString();
                
                // CodeParty keeps the party ledger code. The party name is looked up from it
                // further down, and other members of the form can read it.
                CodeParty = dtsale.Rows[0][6].ToString();
                txtChallanNo.Text = dtsale.Rows[0][9].ToString();
                // Convert.ToDateTime throws on a DBNull date, which ends the fill through the
                // catch below.
                dtpChallanDate.Value = Convert.ToDateTime(dtsale.Rows[0][10]);

                // Column 11 holds a transporter code, which is turned into the transporter name
                // shown in the combo.
                cbTransporter.Text=GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(dtsale.Rows[0][11].ToString()) + "'","mTransporter");

                txtWayBill.Text = dtsale.Rows[0][12].ToString();
                txtCase.Text = dtsale.Rows[0][13].ToString();
                txtWeight.Text = dtsale.Rows[0][14].ToString();

                txtLRNo.Text = dtsale.Rows[0][15].ToString();
                dtpLRDate.Value = Convert.ToDateTime(dtsale.Rows[0][16]);
                txtRemarks.Text = dtsale.Rows[0][17].ToString();

                // The invoice's discount percentage and bill discount are kept, while every amount
                // below starts at 0.00.
                txtDiscountPer.Text = dtsale.Rows[0][18].ToString();
                txtDiscountBill.Text = dtsale.Rows[0][19].ToString();
                txtTotalAmount.Text ="0.00"; 
                txtExcise.Text ="0.00";
                txtTax.Text ="0.00";


                txtFreight.Text ="0.00";
                txtOther.Text ="0.00";
                txtMisc.Text ="0.00";
                txtRound.Text ="0.00";
                txtGrand.Text ="0.00";
                // Columns 30 to 32 hold ledger codes for the freight, other and misc accounts, and
                // each is shown by party name.
                cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtsale.Rows[0][30].ToString()) + "'", "mLedger");
                cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtsale.Rows[0][31].ToString()) + "'", "mLedger");
                cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtsale.Rows[0][32].ToString()) + "'", "mLedger");
                // These two columns are addressed through clsSale.enumSale instead of literal
                // indices.
                txtCashParty.Text = dtsale.Rows[0][(int)DRATAVIO.clsSale.enumSale.SalCashParty].ToString();
                txtCashAddress.Text = dtsale.Rows[0][(int)DRATAVIO.clsSale.enumSale.SalCashAddress].ToString();
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(CodeParty) + "'", "mLedger");
                pnlLedger.Visible = false;



            }
            catch(Exception ex1)
            { }
            
        }


        /// <summary>
        /// Copies the detail lines of the invoice in cbAgainstInvoice into dgv1, one grid row per
        /// query row. Rows are addressed by index i starting at 0, so dgv1 must be empty on entry,
        /// or values land on rows that already exist. Return quantity, amounts and tax and excise
        /// amounts start at zero. Cost data for each row comes from the product ledger. Any
        /// exception stops the loop silently and keeps the rows already filled.
        /// </summary>
        void fillModifiedGrid()
        {
            try
            {
                
                 // Quantity is boxes times QtyBox plus loose units. For example, SalQty 2 with
                 // QtyBox 10 and SalQty2 3 gives 23. The join to V_ProMas supplies the company,
                 // product, unit and pack size.
                 SQL = " Select Distinct SalSerial, CompanyMkt, Product, Unit, SalBatch, SalMfg, SalExp, ((SalQty*QtyBox)+SalQty2) as SalQty, SalFree, SalDisc, SalMRP," +
                              " SalRate, SalAmount,  SalExcCode, SalExciseAmt, SalTaxCode, SalTaxAmt, SalPrdCode, SalRemark1, SalRemark2, SalOrderNo, AmtWoTax, AmtWoExc, PackSize, SalStore " +
                              " from tSaleDetail Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode" +
                              " Where SalInvoiceNo='" + SqlText(cbAgainstInvoice.Text.Trim()) + "'  and tSaleDetail.CompId='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='"+GeneralClass.FnYrCode+"' " +
                              "Order By SalSerial ";

                //-----fill Sale
                DataTable dt1 = SelectionQuery(SQL);
                // Shares the number of invoice lines through the form field rowcount.
                rowcount = dt1.Rows.Count;
                for (int i = 0; i < dt1.Rows.Count; ++i)
                {   dgv1.Rows.Add();
                    // Serial numbers shown in the grid are 1-based, whatever SalSerial holds.
                    dgv1.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    dgv1.Rows[i].Cells[1].Value = dt1.Rows[i]["CompanyMkt"].ToString();
                    // Shows the product name followed by " - " and the pack size.
                    dgv1.Rows[i].Cells[2].Value = dt1.Rows[i]["Product"] + " - " + dt1.Rows[i]["PackSize"].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt1.Rows[i]["Unit"];
                    dgv1.Rows[i].Cells[4].Value = dt1.Rows[i]["SalBatch"];
                    DateTime dMfg = Convert.ToDateTime(dt1.Rows[i]["SalMfg"]);
                    // Shown as month/year without padding. For example, a March 2025 date becomes
                    // "3/2025".
                    dgv1.Rows[i].Cells[5].Value = dMfg.Month + "/" + dMfg.Year;
                    DateTime dExp = Convert.ToDateTime(dt1.Rows[i]["SalExp"]);
                    dgv1.Rows[i].Cells[6].Value = dExp.Month + "/" + dExp.Year;
                    dgv1.Rows[i].Cells[7].Value = dt1.Rows[i]["SalQty"];
                    // Cell 8 is the cell that fillModySRGrid fills from SrtReturnQty, so a new
                    // return starts with nothing returned.
                    dgv1.Rows[i].Cells[8].Value = 0.00;
                    dgv1.Rows[i].Cells[9].Value = dt1.Rows[i]["SalFree"];
                    dgv1.Rows[i].Cells[10].Value = dt1.Rows[i]["SalDisc"];
                    dgv1.Rows[i].Cells[11].Value = dt1.Rows[i]["SalMRP"];
                    dgv1.Rows[i].Cells[12].Value = dt1.Rows[i]["SalRate"];
                    dgv1.Rows[i].Cells[13].Value = 0.00;
                    // Each row runs its own FindCode query to turn the excise and tax codes into
                    // names.
                    dgv1.Rows[i].Cells[14].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(dt1.Rows[i]["SalExcCode"].ToString()) + "'","mExcise");
                    dgv1.Rows[i].Cells[15].Value = "0";
                    dgv1.Rows[i].Cells[16].Value = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(dt1.Rows[i]["SalTaxCode"].ToString()) + "'","mTax");
                    dgv1.Rows[i].Cells[17].Value = "0";
                    dgv1.Rows[i].Cells[18].Value = dt1.Rows[i]["SalPrdCode"];
                    dgv1.Rows[i].Cells[19].Value = dt1.Rows[i]["SalRemark1"];
                    dgv1.Rows[i].Cells[20].Value = dt1.Rows[i]["SalRemark1"];
                    dgv1.Rows[i].Cells[21].Value = "0.00";
                    dgv1.Rows[i].Cells[22].Value = "0.00";
                    // Cell 23 is the cell that fillModySRGrid fills from SrtRetType. New lines
                    // default to this value.
                    dgv1.Rows[i].Cells[23].Value = "1.Saleable";
                    dgv1.Rows[i].Cells[24].Value = GeneralClass.FindCode("Select Store from mStore Where StorCode='" + SqlText(dt1.Rows[i]["SalStore"].ToString()) + "'","mStore");
                    //Cost------------------------
                    SQL = " Select Max(PrdlPurRate), Max(PrdlCost), Max(PrdlMfgBy) from tProductLedger Where PrdlPrdCode='" + SqlText(dt1.Rows[i]["SalPrdCode"].ToString()) + "' " +
                                " and PrdlBatchNo='" + SqlText(dt1.Rows[i]["SalBatch"].ToString()) + "' " +
                                " and CompId='" + GeneralClass.CompID + "' and PrdlTranType IN ('Opening Stock', 'Purchase') ";
                    // Takes the highest purchase rate, cost and manufacturer across the opening
                    // stock and purchase entries for this product and batch. The query filters on
                    // company but not on financial year.
                    DataTable dtC = GeneralClass.SelectionQuery(SQL);
                    // With no ledger rows, cells 25 to 27 get 0, 0 and an empty string.
                    float PurCost = 0.00f, Cost = 0.00f;
                    string MfgBy = "";
                    if (dtC.Rows.Count > 0)
                    {
                        try
                        {
                            // The maximum purchase rate goes into Cost, which lands in cell 25,
                            // the same cell that fillModySRGrid fills from SrtPurRate. When it is
                            // null, the sale rate is used, except for CompType "WRB", which keeps
                            // 0. A failed conversion also gives 0.
                            if (!(dtC.Rows[0][0] is System.DBNull))
                                Cost = Convert.ToSingle(dtC.Rows[0][0]);
                            else if (GeneralClass.CompType != "WRB")
                            Cost = Convert.ToSingle(dt1.Rows[i]["SalRate"]);
                        }
                        catch (Exception exCost)
                        {
                            // A conversion failure on either source value leaves Cost at zero
                            // instead of ending the whole grid fill.
                            Cost = 0.00f;
                        }
                        try
                        {
                            // The maximum PrdlCost goes into PurCost, which becomes cell 26, the
                            // cell that fillModySRGrid fills from SrtCost. The null fallback is
                            // the same as for Cost.
                            if (!(dtC.Rows[0][1] is System.DBNull))
                                PurCost = Convert.ToSingle(dtC.Rows[0][1]);
                            else if (GeneralClass.CompType != "WRB")
                            PurCost = Convert.ToSingle(dt1.Rows[i]["SalRate"]);
                        }
                        catch (Exception exPurCost)
                        {
                            PurCost = 0.00f;
                        }
                        try
                        {
                            // A null manufacturer converts to an empty string through
                            // DBNull.ToString.
                            MfgBy = dtC.Rows[0][2].ToString();
                        }
                        catch (Exception exCost)
                        {
                            MfgBy = "";
                        }
                    }

                    dgv1.Rows[i].Cells[25].Value = Cost;
                    dgv1.Rows[i].Cells[26].Value = PurCost;
                    dgv1.Rows[i].Cells[27].Value = MfgBy;
                }
                
            }
            catch (Exception exFillPMG)
            { }
        }

        /// <summary>
        /// Recomputes the bill discount from the percentage, then the grand total from the amount
        /// text boxes. Excise, tax and grand total are then rounded to two places. For example,
        /// total 1000 at 5% gives a discount of 50. With freight 20, tax 47.5 and the others 0, the
        /// grand total is 1017.5. Text that cannot be parsed shows the exception message.
        /// </summary>
        void DiscCalc()
        {
            try
            {
                // Uses float arithmetic, so the discount text can carry more than two decimals.
                // The decimal sum below reads that text back as it is.
                txtDiscountBill.Text = (Convert.ToSingle(txtTotalAmount.Text) * Convert.ToSingle(txtDiscountPer.Text) / 100).ToString();
                txtGrand.Text = "0.00";

                // Grand total is total minus discount, plus freight, other, misc, round, tax and
                // excise.
                txtGrand.Text = ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text))
                    + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) 
                    + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();

                
                // Tax and excise are rounded only after the grand total has been summed, so the
                // grand total is built from their unrounded values and then rounded on its own.
                float Exci,Tax;
                Exci = Convert.ToSingle(txtExcise.Text);
                Exci = (float)Math.Round(Exci, 2);

                double Grand = Convert.ToDouble(txtGrand.Text);
                Grand = Math.Round(Grand, 2);


                txtExcise.Text = Exci.ToString();
                txtGrand.Text = Grand.ToString();

                Tax = Convert.ToSingle(txtTax.Text);
                Tax = (float)Math.Round(Tax, 2);

                txtTax.Text = Tax.ToString();

            }
            catch(Exception exD)
            { MessageBox.Show(exD.Message); }
           

        }
        #endregion

        /// <summary>
        /// Clears the three entry grids and binds the list of saved sale returns for this company
        /// and year whose SrtType is a single space, newest number first. There is no try block
        /// here, so a failed query reaches the caller.
        /// </summary>
        void fillGrid()
        {

            
                // The fill methods write grid rows by index starting at 0, so these grids must be
                // emptied before they are refilled.
                dgv1.Rows.Clear();
                dgvTaxDetails.Rows.Clear();
                dgvExciseDetails.Rows.Clear();
                SQL = " Select SrtSaleRetNo,SrtSaleRetDate, SrtInvoiceNo, Party, Place, District, SrtGrandTotal, Convert(varchar(3),SrtModifyNo) as Modified," +
                      "  Convert(varchar(3),SrtPrintNo) as Prints" +
                      " from tSaleReturn" +
                      " Join V_ParMas on tSaleReturn.SrtLdgCode=V_ParMas.LdgCode " +
                      " Where tSaleReturn.CompId='" + GeneralClass.CompID + "' and tSaleReturn.FnYrCode='" + GeneralClass.FnYrCode + "'  and SrtType=' ' order by SrtSaleRetNo desc ";
                DataTable dt = SelectionQuery(SQL);
                // Binding creates the columns in the order of the select list, which is why the
                // indices 0 to 8 below match the selected fields.
                dgvList.DataSource = dt;
                dgvList.Columns[0].HeaderText = "S/Ret No.";
                dgvList.Columns[0].Width = 100;
                dgvList.Columns[1].HeaderText = "S/Ret Date";
                dgvList.Columns[1].Width = 100;
                dgvList.Columns[2].HeaderText = "Invoice No";
                dgvList.Columns[2].Width = 90;  
                dgvList.Columns[3].HeaderText = "Party ";
                dgvList.Columns[3].Width = 350;

                dgvList.Columns[4].HeaderText = "Place";
                dgvList.Columns[4].Width = 130;

                dgvList.Columns[5].HeaderText = "District";
                dgvList.Columns[5].Width = 135;

                dgvList.Columns[6].HeaderText = "Bill Amount";
                dgvList.Columns[6].Width = 120;
                dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Columns 7 and 8 are the modify and print counts, converted to varchar(3) in the
                // query and centred here.
                dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgvList.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

      
        }

        #region Fill Sale Return
        /// <summary>
        /// Loads a saved sale return header by its number into the form controls, reading columns
        /// by position. Unlike fillSale, the stored amounts are copied as they are. Any failure,
        /// including no matching row, shows the exception message.
        /// </summary>
        void fillSaleReturn(string BlNo)
        {

            try
            {
                SQL = " Select * from tSaleReturn " +
                            " where SrtSaleRetNo='" + SqlText(BlNo) + "' and CompID='" + GeneralClass.CompID + "'  and FnYrCode='"+GeneralClass.FnYrCode+"' ";
                DataTable dtFill7 = SelectionQuery(SQL);

                txtSno.Text = dtFill7.Rows[0][1].ToString();

                // Here "WholeSales" selects item 1 and any other value selects item 0, without
                // trimming. fillSale tests for "Retail" instead.
                if (dtFill7.Rows[0][2].ToString().CompareTo("WholeSales") == 0)
                    cbInvoiceType.SelectedIndex = 1;
                else
                    cbInvoiceType.SelectedIndex = 0;

                if (dtFill7.Rows[0][3].ToString().Trim().CompareTo("Cash") == 0)
                    cbPayType.SelectedIndex = 0;
                else
                    cbPayType.SelectedIndex = 1;

                    txtSaleRetNo.Text = dtFill7.Rows[0][4].ToString();
                    dtpSaleRetDate.Value = Convert.ToDateTime(dtFill7.Rows[0][5]);
                    txtInvoiceNo.Text = dtFill7.Rows[0][6].ToString();
                    // The party name comes from V_ParMas, whereas fillSale reads it from mLedger.
                    CodeParty = dtFill7.Rows[0][7].ToString();
                    txtParty.Text = GeneralClass.FindCode("Select Party from V_ParMas where LdgCode='" + SqlText(CodeParty) + "'", "V_ParMas"); ;

                    txtChallanNo.Text = dtFill7.Rows[0][8].ToString();
                    dtpChallanDate.Value = Convert.ToDateTime(dtFill7.Rows[0][9]);

                    // Keeps the transporter code in the form field CodeTpt as well as showing the
                    // transporter name.
                    CodeTpt = dtFill7.Rows[0][10].ToString();
                    cbTransporter.Text = GeneralClass.FindCode("Select Transporter from mTransporter where TptCode='" + SqlText(CodeTpt) + "'", "mTransporter");
                    txtWayBill.Text = dtFill7.Rows[0][11].ToString();
                    txtCase.Text = dtFill7.Rows[0][12].ToString();

                    txtWeight.Text = dtFill7.Rows[0][13].ToString();
                    txtLRNo.Text = dtFill7.Rows[0][14].ToString();
                    dtpLRDate.Value =Convert.ToDateTime(dtFill7.Rows[0][15]);

                    txtRemarks.Text = dtFill7.Rows[0][16].ToString();
                    txtDiscountPer.Text = dtFill7.Rows[0][17].ToString();
                    txtDiscountBill.Text = dtFill7.Rows[0][18].ToString();


                    txtTotalAmount.Text = dtFill7.Rows[0][19].ToString();


                    txtExcise.Text = dtFill7.Rows[0][20].ToString();

                    txtTax.Text = dtFill7.Rows[0][21].ToString();
                    txtFreight.Text = dtFill7.Rows[0][22].ToString();

                    txtOther.Text = dtFill7.Rows[0][23].ToString();
                    txtMisc.Text = dtFill7.Rows[0][24].ToString();
                    txtRound.Text = dtFill7.Rows[0][25].ToString();

                    txtGrand.Text = dtFill7.Rows[0][26].ToString();
                    // Bill-level tax and excise names are set only when CompTaxType is "BILL".
                    // Otherwise these combos keep whatever they held.
                    if (GeneralClass.CompTaxType == "BILL")
                    {
                        cbTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(dtFill7.Rows[0][27].ToString()) + "'", "mTax"); ;
                        cbExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(dtFill7.Rows[0][28].ToString()) + "'", "mExcise");
                    }


                    // Columns 29 to 31 and 35 are ledger codes for the freight, other, misc and MR
                    // accounts. Columns 32 to 34 are not read here.
                    cbFreight.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtFill7.Rows[0][29].ToString()) + "'", "mLedger"); ;
                    cbOther.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtFill7.Rows[0][30].ToString()) + "'", "mLedger"); ;
                    cbMisc.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtFill7.Rows[0][31].ToString()) + "'", "mLedger"); ;
                    cbMR.Text = GeneralClass.FindCode("Select Party from mLedger where LdgCode='" + SqlText(dtFill7.Rows[0][35].ToString()) + "'", "mLedger");

            }
            catch(Exception exGF4)
            { MessageBox.Show(exGF4.Message); }        
        }
        #endregion


        /// <summary>
        /// Loads the saved lines of a sale return into dgv1, starting at row 0, so dgv1 must be
        /// empty first. Cells 0 to 16 follow the select order, and later cells map through shifted
        /// indices or column names. Lookups that fail inside a try leave a cell blank. Other
        /// failures are not caught here.
        /// </summary>
        void fillModySRGrid(string BlNo)
        {
                
                 // Column positions in this select list drive the numeric indices below. For
                 // example, index 24 is PackSize and index 18 is SrtRemark1.
                 SQL = " Select Distinct SrtSerial, CompanyMkt, Product, Unit, SrtBatch, SrtMfg, SrtExp, SrtQty, SrtReturnQty, SrtFree, SrtDisc, SrtMRP, " +
                              " SrtRate, SrtAmount, SrtExcCode, SrtExciseAmt, SrtTaxCode, SrtTaxAmt, SrtRemark1, SrtRemark2, SrtAmtWoExc, SrtAmtWoTax, SrtRetType, " +
                              " SrtPrdCode, PackSize, SrtStoreCode, SrtPurRate, SrtCost, SrtMfgByCode from tSaleReturnDetail Join " +
                              " V_ProMas on tSaleReturnDetail.SrtPrdCode=V_ProMas.PrdCode where SrtSaleRetNo='" + SqlText(BlNo) + "' and " +
                              " tSaleReturnDetail.CompId='" + GeneralClass.CompID + "' and tSaleReturnDetail.FnYrCode='"+GeneralClass.FnYrCode+"' Order By SrtSerial ";

                DataTable dt2 = SelectionQuery(SQL);

                for (int i = 0; i < dt2.Rows.Count; ++i)
                {   dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                    dgv1.Rows[i].Cells[1].Value = dt2.Rows[i][1].ToString();
                    dgv1.Rows[i].Cells[2].Value = dt2.Rows[i][2] + " - " + dt2.Rows[i][24].ToString();
                    dgv1.Rows[i].Cells[3].Value = dt2.Rows[i][3].ToString();
                    dgv1.Rows[i].Cells[4].Value = dt2.Rows[i][4];
                     DateTime dMfg = Convert.ToDateTime(dt2.Rows[i][5]);
                     dgv1.Rows[i].Cells[5].Value = dMfg.Month + "/" + dMfg.Year;
                    DateTime dExp = Convert.ToDateTime(dt2.Rows[i][6]);
                    dgv1.Rows[i].Cells[6].Value = dExp.Month + "/" + dExp.Year;
                    dgv1.Rows[i].Cells[7].Value = dt2.Rows[i][7];
                    dgv1.Rows[i].Cells[8].Value = dt2.Rows[i][8];
                    dgv1.Rows[i].Cells[9].Value = dt2.Rows[i][9];
                    dgv1.Rows[i].Cells[10].Value = dt2.Rows[i][10];
                    dgv1.Rows[i].Cells[11].Value = dt2.Rows[i][11];
                    dgv1.Rows[i].Cells[12].Value = dt2.Rows[i][12];
                    dgv1.Rows[i].Cells[13].Value = dt2.Rows[i][13];
                    dgv1.Rows[i].Cells[14].Value = dt2.Rows[i][14];
                    dgv1.Rows[i].Cells[15].Value = dt2.Rows[i][15];
                    dgv1.Rows[i].Cells[16].Value = dt2.Rows[i][16];

                    // The named tax and excise cells are blanked first, so they stay empty when a
                    // lookup below finds no match.
                    dgv1.Rows[i].Cells["DcTax"].Value = "";
                    dgv1.Rows[i].Cells["DcExcise"].Value = "";

                    // Excise names are resolved only when TaxPattern is not "GST".
                    if (GeneralClass.TaxPattern != "GST")
                    {
                    try
				{
						var exces = dtExcMasters.AsEnumerable();
						// First() throws when no excise master has this code, and the catch keeps
						// the cell empty. The lookup uses the in-memory dtExcMasters table instead
						// of a query.
						dgv1.Rows[i].Cells["DcExcise"].Value = exces.Where(d => d["ExcCode"].ToString() == dt2.Rows[i]["SrtExcCode"].ToString()).Select(d => d["ExciseName"].ToString()).First(); 
				}
				catch(Exception ex)
				{}
                    
                    }

				try
                    {
						var taxes = dtTaxMasters.AsEnumerable();
						// Tax names come from the in-memory dtTaxMasters. When no code matches,
						// First() throws, and the catch clears cell 14.
						dgv1.Rows[i].Cells["DcTax"].Value = taxes.Where(d => d["TaxCode"].ToString() == dt2.Rows[i]["SrtTaxCode"].ToString()).Select(d => d["TaxName"].ToString()).First();
                    }
                    catch (Exception ex)
                    {
                        dgv1.Rows[i].Cells[14].Value = "";
                    
                    
                    }
            
                    
                    // From here on, cell numbers and column indices differ by one. For example,
                    // cell 19 takes column 18, SrtRemark1, and cells 21 and 22 take SrtAmtWoExc
                    // and SrtAmtWoTax.
                    dgv1.Rows[i].Cells[17].Value = dt2.Rows[i][17]; 
                    dgv1.Rows[i].Cells[18].Value = dt2.Rows[i]["SrtPrdCode"]; 
                    dgv1.Rows[i].Cells[19].Value = dt2.Rows[i][18];
                    dgv1.Rows[i].Cells[20].Value = dt2.Rows[i][19];
                    dgv1.Rows[i].Cells[21].Value = dt2.Rows[i][20];
                    dgv1.Rows[i].Cells[22].Value = dt2.Rows[i][21];
                    try
                    {
                    // Column 22 is SrtRetType, the value that fillModifiedGrid defaults to
                    // "1.Saleable".
                    dgv1.Rows[i].Cells[23].Value = dt2.Rows[i][22];
                    }
                    catch(Exception ex)
                    {}
                    // Turns the stored store code into the store name with one query per row.
                    dgv1.Rows[i].Cells["DcStore"].Value = GeneralClass.FindCode("Select Store from mStore where StorCode='" +SqlText(dt2.Rows[i]["SrtStoreCode"].ToString())+"' ", "mStore");
                   
                    // Cells 25 to 27 are the same cells that fillModifiedGrid fills from the
                    // product ledger. Here they come from the values saved with the return.
                    dgv1.Rows[i].Cells[25].Value = dt2.Rows[i]["SrtPurRate"];
                    dgv1.Rows[i].Cells[26].Value = dt2.Rows[i]["SrtCost"];
                    dgv1.Rows[i].Cells[27].Value = dt2.Rows[i]["SrtMfgByCode"].ToString();
                }

            
        }


        /// <summary>
        /// Loads the tax breakup of a saved return into dgvTaxDetails and copies matching rows into
        /// the shared Taxes table. Taxes has NoOfTaxes entries, each holding name, then the two
        /// stored values. Only entries whose name equals a loaded tax name are updated. Names not
        /// found in Taxes affect only the grid. Rows are addressed from 0, so dgvTaxDetails must be
        /// empty first. Any exception shows its message.
        /// </summary>
        void fillTaxGrid(string BlNo)
        {
           try
           {
                SQL = " Select * from tTaxSaleRet where SrtTaxSaleRetNo='" + SqlText(BlNo) + "' and CompID='" + GeneralClass.CompID + "'  and FnYrCode='"+GeneralClass.FnYrCode+"' Order By SrtTaxSerial";
                DataTable dt = SelectionQuery(SQL);
                // Replaces the form field rowcount with the number of tax rows.
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    dgvTaxDetails.Rows.Add();
                    // Column 3 holds the tax code, which is shown as a name. Columns 4 and 5 are
                    // copied unchanged.
                    dgvTaxDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select TaxName from mTax Where TaxCode='" + SqlText(dt.Rows[i][3].ToString()) + "'", "mTax");
                    dgvTaxDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvTaxDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    for (int j = 0; j < NoOfTaxes; ++j)
                    {
                        // Entries are matched by name, so a null name in Taxes throws and ends the
                        // load through the catch.
                        if (Taxes[j, 0].CompareTo(dgvTaxDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Taxes[j, 0] = dgvTaxDetails.Rows[i].Cells[0].Value.ToString();
                            Taxes[j, 1] = dgvTaxDetails.Rows[i].Cells[1].Value.ToString();
                            Taxes[j, 2] = dgvTaxDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
        
        
        }
        catch(Exception exFE3)
        { MessageBox.Show(exFE3.Message); }
      }

     /// <summary>
     /// Does the same as fillTaxGrid for excise. It fills dgvExciseDetails from tExcSaleRet and
     /// updates Excises entries, up to NoOfExcise of them, whose name matches a loaded excise name.
     /// </summary>
     void fillExciseGrid(string BlNo)
     {
    

       try
       {
                SQL = " Select * from tExcSaleRet where SrtExcSaleRetNo='" + SqlText(BlNo) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='"+GeneralClass.FnYrCode+"' order by SrtExcSerial";
                DataTable dt = SelectionQuery(SQL);
                // Replaces rowcount again, so it holds whichever count was set last.
                rowcount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; ++i)
                {
                    dgvExciseDetails.Rows.Add();
                    dgvExciseDetails.Rows[i].Cells[0].Value = GeneralClass.FindCode("Select ExciseName from mExcise Where ExcCode='" + SqlText(dt.Rows[i][3].ToString()) + "'", "mExcise");
                    dgvExciseDetails.Rows[i].Cells[1].Value = dt.Rows[i][4];
                    dgvExciseDetails.Rows[i].Cells[2].Value = dt.Rows[i][5];
                    for (int j = 0; j < NoOfExcise; ++j)
                    {
                        // Matching works by excise name, as in the tax version, and only the
                        // matched entries get the two stored values.
                        if (Excises[j, 0].CompareTo(dgvExciseDetails.Rows[i].Cells[0].Value.ToString()) == 0)
                        {
                            Excises[j, 0] = dgvExciseDetails.Rows[i].Cells[0].Value.ToString();
                            Excises[j, 1] = dgvExciseDetails.Rows[i].Cells[1].Value.ToString();
                            Excises[j, 2] = dgvExciseDetails.Rows[i].Cells[2].Value.ToString();
                        }
                    }
                }
        
        
        }
        catch(Exception exfE)
        { MessageBox.Show(exfE.Message); }
     }

     /// <summary>
     /// Prepares text for a single-quoted SQL literal by doubling each single quote. For example,
     /// A'B becomes A''B. Null stays null, and concatenating null into a query string adds nothing.
     /// </summary>
     static string SqlText(string value)
     {
         return value == null ? null : value.Replace("'", "''");
     }
}
}
