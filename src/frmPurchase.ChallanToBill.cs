/*
 * Turns the challans ticked in dgvChallanListForBill into one purchase bill under txtInwardNo and
 * txtInvoiceNo. A first pass reads each ticked challan's header totals and account codes. A second
 * pass relabels each challan's stock ledger rows and copies its detail and serial rows, and under
 * product-level tax it also merges the challan's tax and excise breakups by code. The merged
 * totals give a discount percent and a rounded gross amount, which feed the tax, excise and cess
 * postings, the tPurchase header and the party ledger rows. Shared fields such as TaxCode,
 * ExciseCode and FreightCode are set in the first pass and read at the end, so the passes must run
 * in this order, and any exception stops the work with a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmPurchase : Form, ICommon
    {
        #region UpdateChallanToBill
        private void UpdateChallanToBill()
        {
            decimal amt;
            DataTable dt;
            List<string> li;
            string qry;
            System.Data.DataTable challanTotals;
            List<string> Codetx;
            int n, bat;
            int idx;
            try
            {
                // amt sums list column 3 of every ticked challan and becomes the party's own
                // ledger amount. dt collects those challans' header rows for the totals further
                // down.
                amt = 0;
                dt = new DataTable();
                li = new List<string>();
                // DateInward is used by the tax, excise and cess ledger rows below, in the same
                // yyyy-MM-dd form that the later rows format straight from dtpInwardDate.
                DateInward = dtpInwardDate.Value.ToString("yyyy-MM-dd");
                foreach (DataGridViewRow row in dgvChallanListForBill.Rows)
                {
                    // Cell 0 is the tick box and cell 1 the challan's inward number. Both passes
                    // ignore unticked rows.
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        // List column 3 gives the amount posted to the party, kept apart from the
                        // PchTotalAmount sum that goes into the header.
                        amt = amt + Convert.ToDecimal(row.Cells[3].Value);
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            // The column order of this select matters, because the totals step
                            // below reads the merged rows by index: 0 to 5 for excise, tax,
                            // freight, other, misc and discount, and 11 for the total amount.
                            qry = "Select PchExcise,PchTax,PchFreight,PchOther,PchMisc,PchDiscAmt,PchExcCode,PchTaxCode,PchFreightCode,PchOtherCode,PchMiscCode,PchTotalAmount,PchBox from tPurChallan Where PchInwardNo='" + row.Cells[1].Value + "' ";
                            challanTotals = SelectionQuery(qry);
                            // li keeps the tax codes of every challan read so far, so Codetx is
                            // the distinct set across all ticked challans. For example, a first
                            // challan with code T1 and a second with T2 give a count of 2 at the
                            // second, and the save stops before that challan is merged.
                            li.AddRange(challanTotals.AsEnumerable().Select(r => r["PchTaxCode"].ToString()).Distinct().ToList());
                            Codetx = li.Select(r => r).Distinct().ToList();
                            // These code fields are overwritten for each ticked challan, so the
                            // codes of the last ticked challan are the ones posted. First throws
                            // if the inward number has no header row.
                            ExciseCode = challanTotals.AsEnumerable().Where(rp => rp["PchExcCode"].ToString() != null).Select(r => r["PchExcCode"].ToString()).Distinct().First();
                            TaxCode = challanTotals.AsEnumerable().Where(rp => rp["PchTaxCode"].ToString() != null).Select(r => r["PchTaxCode"].ToString()).Distinct().First();
                            FreightCode = challanTotals.AsEnumerable().Where(rp => rp["PchFreightCode"].ToString() != null).Select(r => r["PchFreightCode"].ToString()).Distinct().First();
                            OtherCode = challanTotals.AsEnumerable().Where(rp => rp["PchOtherCode"].ToString() != null).Select(r => r["PchOtherCode"].ToString()).Distinct().First();
                            MiscCode = challanTotals.AsEnumerable().Where(rp => rp["PchMiscCode"].ToString() != null).Select(r => r["PchMiscCode"].ToString()).Distinct().First();
                            if (Codetx.Count == 1)

                                dt.Merge(challanTotals);
                            else
                                throw new Exception("More Than 1 Tax are selected in Challan's, Can't Save");

                        }
                        else
                        {
                            // Outside bill-level tax, only the freight, other and misc codes are
                            // taken from the challan header.
                            SQL = "Select PchExcise,PchTax,PchFreight,PchOther,PchMisc,PchDiscAmt,PchExcCode,PchTaxCode,PchFreightCode,PchOtherCode,PchMiscCode, PchTotalAmount,PchBox from tPurChallan Where PchInwardNo='" + row.Cells[1].Value + "' ";
                            challanTotals = SelectionQuery(SQL);
                            FreightCode = challanTotals.AsEnumerable().Where(rp => rp["PchFreightCode"].ToString() != null).Select(r => r["PchFreightCode"].ToString()).Distinct().First();
                            OtherCode = challanTotals.AsEnumerable().Where(rp => rp["PchOtherCode"].ToString() != null).Select(r => r["PchOtherCode"].ToString()).Distinct().First();
                            MiscCode = challanTotals.AsEnumerable().Where(rp => rp["PchMiscCode"].ToString() != null).Select(r => r["PchMiscCode"].ToString()).Distinct().First();
                            dt.Merge(challanTotals);
                        }
                    }
                }
                string Inwno;
                Inwno = string.Empty;
                DataTable dtTaxDett;
                DataTable dtExcDett;
                decimal Disc, Exc, Tax, Frg, Oth, Mis, Amtt, BoxT;
                // These tables merge the product-level tax and excise breakups of all ticked
                // challans into one row per code, holding the summed base amount and duty.
                dtTaxDett = new DataTable();
                // The amount columns are float, so the merged sums are kept in single precision.
                dtTaxDett.Columns.Add("TaxCode", typeof(string));
                dtTaxDett.Columns.Add("TaxAmt", typeof(float));
                dtTaxDett.Columns.Add("TaxValue", typeof(float));
                dtExcDett = new DataTable();
                dtExcDett.Columns.Add("ExcCode", typeof(string));
                dtExcDett.Columns.Add("ExcAmt", typeof(float));
                dtExcDett.Columns.Add("ExcValue", typeof(float));
                foreach (DataGridViewRow row in dgvChallanListForBill.Rows)
                {
                    // n numbers the copied detail lines and bat the copied serial rows. Both
                    // restart at 1 for each ticked challan.
                    n = 1;
                    bat = 1;
                    if (Convert.ToBoolean(row.Cells[0].Value))
                    {
                        #region Trans Clear
                        // No new stock is posted here. The challan's existing stock ledger rows
                        // are moved to the new inward number and relabelled as a purchase, and the
                        // challan header is stamped with the invoice number.
                        qry = " Update tProductLedger set prdlTranNo ='" + txtInwardNo.Text + "', PrdlTranType='Purchase', PrdlOthTranType='Purchase'  where prdlTranNo ='" + row.Cells[1].Value + "' ";
                        InsUpDeleCall(qry);
                        qry = "update tPurChallan set PchInvoiceNo ='" + txtInvoiceNo.Text + "' where PchInwardNo ='" + row.Cells[1].Value + "'";
                        InsUpDeleCall(qry);
                        #endregion
                        #region Detail Entry
                        qry = "Select * from tPurChallanDetail Where PchInwardNo ='" + row.Cells[1].Value + "'";
                        DataTable dtChlDet = new DataTable();
                        dtChlDet = SelectionQuery(qry);
                        // Each challan number is put in front with a trailing comma, so ticking C1
                        // then C2 gives "C2,C1,". The header step below takes the part before the
                        // first comma.
                        Inwno = row.Cells[1].Value.ToString() + "," + Inwno;
                        foreach (DataRow rows in dtChlDet.Rows)
                        {
                            // Columns 3 to 31 of the challan detail row are copied by position,
                            // with n placed after column 3. Columns 30 and 31 are written without
                            // quotes as numbers; the challan save fills them from the second-unit
                            // quantity and the rupee discount.
                            SQL = " Insert into tPurchaseDetail values ('" + GeneralClass.CompID + "'" + ",'" + txtInwardNo.Text.Trim() + "','" + rows[3].ToString() + "', " + n + ",'" + rows[4].ToString() + "'" + ",'" + rows[5].ToString() + "'" + ",'" + rows[6].ToString() + "'" + ",'" + rows[7].ToString() + "'" + ",'" + rows[8].ToString() + "'" + ", '" + rows[9].ToString() + "'" + ",'" + rows[10].ToString() + "'" + ",'" + rows[11].ToString() + "'" + ",'" + rows[12].ToString() + "'" + ",'" + rows[13].ToString() + "'" + ", '" + rows[14].ToString() + "'" + ",'" + rows[15].ToString() + "'" + ",'" + rows[16].ToString() + "'" + ",'" + rows[17].ToString() + "'" + ",'" + rows[18].ToString() + "'" + ", '" + rows[19].ToString() + "'" + ",'" + rows[20].ToString() + "'" + ",'" + rows[21].ToString() + "'" + ",'" + rows[22].ToString() + "'" + ",'" + rows[23].ToString() + "'" + ", '" + rows[24].ToString() + "', '" + rows[25].ToString() + "'" + ",'" + rows[26].ToString() + "'" + ",'" + rows[27].ToString() + "'" + ",'" + rows[28].ToString() + "'" + ", '" + rows[29].ToString() + "', " + rows[30].ToString() + ", " + rows[31].ToString() + ",'" + GeneralClass.FnYrCode + "'," + 0 + "," + 0 + ",  'Purchase'," + 0 + "," + 0 + "," + 0 + " )";
                            InsUpDeleCall(SQL);
                            n++;
                        }
                        // Serial rows are copied under the new inward number and renumbered by
                        // bat, keeping their product code and serial.
                        qry = " Select * from tPurSerialDetail Where PurInwardNo='" + row.Cells[1].Value + "' ";
                        System.Data.DataTable ss = new DataTable();
                        ss = GeneralClass.SelectionQuery(qry);
                        foreach (DataRow sr in ss.Rows)
                        {
                            SQL = " Insert Into tPurSerialDetail Values ('" + GeneralClass.CompID + "','" + txtInwardNo.Text + "', " + bat + ",'" + sr["PrdCode"].ToString() + "',  '" + sr["SerialNo"].ToString() + "', '" + GeneralClass.FnYrCode + "' )";
                            GeneralClass.InsUpDeleCall(SQL);
                            bat = bat + 1;
                        }

                        #endregion
                        #region Tax Details
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            // The per-challan tax and excise breakups are read and merged only
                            // under product-level tax.
                            SQL = " Select TaxCode, PchTaxAmount, PchTaxTax from tTaxPurCh Where PchInwardNo='" + row.Cells[1].Value + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            DataTable tbl = GeneralClass.SelectionQuery(SQL);
                            foreach (DataRow Row in tbl.Rows)
                            {
                                string Code = ""; ;
                                try
                                {
                                    // First throws when the code is not yet in dtTaxDett. The
                                    // catch then leaves Code empty, which marks the code as new.
                                    Code = dtTaxDett.AsEnumerable().Where(d => d["TaxCode"].ToString() == Row["TaxCode"].ToString()).Select(d => d["TaxCode"].ToString()).First();
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                if (Code == "")
                                {
                                    // A new code gets its own row. For example, a challan with T1
                                    // at 1000 and 50, followed by one with T1 at 500 and 25, ends
                                    // with a single T1 row of 1500 and 75.
                                    DataRow insRow = dtTaxDett.NewRow();
                                    insRow[0] = Row["TaxCode"].ToString();
                                    insRow[1] = Row["PchTaxAmount"].ToString();
                                    insRow[2] = Row["PchTaxTax"].ToString();
                                    dtTaxDett.Rows.Add(insRow);
                                }
                                else
                                {
                                    // The loop breaks on the matching row, so idx points at the
                                    // row the amounts are added to.
                                    for (idx = 0; idx < dtTaxDett.Rows.Count; idx++)
                                    {
                                        if (dtTaxDett.Rows[idx][0].ToString().CompareTo(Code) == 0)
                                            break;
                                    }
                                    dtTaxDett.Rows[idx][1] = Convert.ToSingle(dtTaxDett.Rows[idx][1]) + Convert.ToSingle(Row["PchTaxAmount"]);
                                    dtTaxDett.Rows[idx][2] = Convert.ToSingle(dtTaxDett.Rows[idx][2]) + Convert.ToSingle(Row["PchTaxTax"]);
                                }
                            }
                            SQL = " Select ExcCode,PchExcAmount,PchExcTax from tExcPurCh Where PchInwardNo='" + row.Cells[1].Value + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            DataTable tab = GeneralClass.SelectionQuery(SQL);
                            foreach (DataRow Row in tab.Rows)
                            {
                                string Code = ""; ;
                                try
                                {
                                    // This is the same merge as for tax. A missing code throws,
                                    // leaves Code empty and adds a row; otherwise the amounts are
                                    // added to the existing row.
                                    Code = dtExcDett.AsEnumerable().Where(d => d["ExcCode"].ToString() == Row["ExcCode"].ToString()).Select(d => d["ExcCode"].ToString()).First();
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                if (Code == "")
                                {
                                    DataRow insRow = dtExcDett.NewRow();
                                    insRow[0] = Row["ExcCode"].ToString();
                                    insRow[1] = Row["PchExcAmount"].ToString();
                                    insRow[2] = Row["PchExcTax"].ToString();
                                    dtExcDett.Rows.Add(insRow);
                                }
                                else
                                {
                                    for (idx = 0; idx < dtExcDett.Rows.Count; idx++)
                                    {
                                        if (dtExcDett.Rows[idx][0].ToString().CompareTo(Code) == 0)
                                            break;
                                    }
                                    dtExcDett.Rows[idx][1] = Convert.ToSingle(dtExcDett.Rows[idx][1]) + Convert.ToSingle(Row["PchExcAmount"]);
                                    dtExcDett.Rows[idx][2] = Convert.ToSingle(dtExcDett.Rows[idx][2]) + Convert.ToSingle(Row["PchExcTax"]);
                                }
                            }
                        }
                        #endregion
                    }
                }
                Disc = 0;
                Exc = 0;
                Tax = 0;
                Frg = 0;
                Oth = 0;
                Mis = 0;
                Amtt = 0;
                decimal disper = 0;
                decimal grossamt = 0;
                decimal roundOff = 0;
                BoxT = 0;
                // The indexes follow the header select above: 5 discount, 0 excise, 1 tax, 2
                // freight, 3 other, 4 misc and 11 total amount. Column 12 is not summed, so BoxT
                // stays 0 when it is written to the header.
                Array.ForEach(dt.Rows.Cast<DataRow>().ToArray(), r =>
                    {
                        Disc = Disc + Convert.ToDecimal(r[5]);
                        Exc = Exc + Convert.ToDecimal(r[0]);
                        Tax = Tax + Convert.ToDecimal(r[1]);
                        Frg = Frg + Convert.ToDecimal(r[2]);
                        Oth = Oth + Convert.ToDecimal(r[3]);
                        Mis = Mis + Convert.ToDecimal(r[4]);
                        Amtt = Amtt + Convert.ToDecimal(r[11]);
                    });
                // The discount percent is the discount over the total amount, e.g. 50 on 1000
                // gives 5. A zero total gives 0 instead of dividing by zero.
                if (Amtt != 0)
                    disper = (Disc * 100) / Amtt;
                else
                    disper = 0;
                // The gross is the total plus tax, excise, freight, other and misc, less discount,
                // first rounded to two places.
                grossamt = Math.Round(Amtt + Tax + Exc + Frg + Oth + Mis - Disc, 2);

                // Math.Round on a decimal rounds halves to the even number. roundOff is therefore
                // positive when rounding went down and negative when it went up: 1234.40 gives
                // 0.40 and 1234, and 1234.60 gives -0.40 and 1235.
                roundOff = grossamt - Math.Round(grossamt);

                // This sends halves upward where even rounding went down. For example, 1234.50
                // rounds to 1234 with a roundOff of 0.50, and the gross becomes 1235. 1235.50
                // already rounds to 1236, with a roundOff of -0.50.
                if (roundOff >= Convert.ToDecimal(0.5))
                    grossamt = Math.Round(grossamt) + 1;
                else
                    grossamt = Math.Round(grossamt);

                string amount, percent, excisecess, excisehecess;
                decimal per, dExcisetot, duty;
                if (GeneralClass.CompTaxType == "PROD")
                {
                    #region Tax Plus Entry

                    // The merged breakups fill the tax grid, with each name looked up in the
                    // master, and First throws if a merged code is missing there. Rows[i] is the
                    // row just added only when the grid starts with no data rows.
                    for (int i = 0; i < dtTaxDett.Rows.Count; i++)
                    {
                        dgvTaxDetails.Rows.Add();
                        dgvTaxDetails.Rows[i].Cells[0].Value = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dtTaxDett.Rows[i][0].ToString()).Select(d => d["TaxName"].ToString()).First();
                        dgvTaxDetails.Rows[i].Cells[1].Value = dtTaxDett.Rows[i][1];
                        dgvTaxDetails.Rows[i].Cells[2].Value = dtTaxDett.Rows[i][2];
                    }
                    #endregion
                    #region Excise Plus Entry

                    for (int i = 0; i < dtExcDett.Rows.Count; i++)
                    {
                        dgvExciseDetails.Rows.Add();
                        dgvExciseDetails.Rows[i].Cells[0].Value = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dtExcDett.Rows[i][0].ToString()).Select(d => d["ExciseName"].ToString()).First();
                        dgvExciseDetails.Rows[i].Cells[1].Value = dtExcDett.Rows[i][1];
                        dgvExciseDetails.Rows[i].Cells[2].Value = dtExcDett.Rows[i][2];
                    }
                    #endregion
                    #region Party Ledger Tax and Excise
                    string amounts;
                    string taxpercent;
                    // Only grid rows with a positive base amount post to the party ledger. The
                    // master's Amount and Tax columns supply the ledger codes for the account
                    // column, and the row's base amount and duty are posted under them.
                    for (int a1 = 0; a1 < dgvTaxDetails.RowCount; a1++)
                    {
                        if (Convert.ToSingle(dgvTaxDetails.Rows[a1].Cells[1].Value) > 0)
                        {
                            // The master lookup reads the grid cell named TaxCode, not the name
                            // written into cell 0.
                            amounts = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dgvTaxDetails.Rows[a1].Cells["TaxCode"].Value.ToString()).Select(d => d["Amount"]).First().ToString();
                            taxpercent = dtTaxMasters.AsEnumerable().Where(d => d["TaxCode"].ToString() == dgvTaxDetails.Rows[a1].Cells["TaxCode"].Value.ToString()).Select(d => d["Tax"]).First().ToString();
                            AcTranType = "Purchase Amount " + dgvTaxDetails.Rows[a1].Cells[0].Value.ToString().Trim() + " ";
                            // Every posting except the party's own row puts its value in the last
                            // amount column, with zeros in the three columns before it.
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + amounts + "','" + txtInvoiceNo.Text.Trim() + "',  '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ", " + dgvTaxDetails.Rows[a1].Cells[1].Value + ",'" + GeneralClass.FnYrCode + "') ";
                            GeneralClass.InsUpDeleCall(SQL);
                            AcTranType = "Purchase Tax " + dgvTaxDetails.Rows[a1].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + taxpercent + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ", " + dgvTaxDetails.Rows[a1].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "') ";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                    }
                    //Excise

                    for (int e1 = 0; e1 < dgvExciseDetails.RowCount; e1++)
                    {
                        if (Convert.ToSingle(dgvExciseDetails.Rows[e1].Cells[1].Value) > 0)
                        {
                            amount = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dgvExciseDetails.Rows[e1].Cells["ExciseCode"].Value.ToString()).Select(d => d["ExciseAmount"]).First().ToString();
                            excisecess = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dgvExciseDetails.Rows[e1].Cells["ExciseCode"].Value.ToString()).Select(d => d["CessAmount"]).First().ToString();
                            excisehecess = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dgvExciseDetails.Rows[e1].Cells["ExciseCode"].Value.ToString()).Select(d => d["HECessAmount"]).First().ToString();
                            percent = dtExcMasters.AsEnumerable().Where(d => d["ExcCode"].ToString() == dgvExciseDetails.Rows[e1].Cells["ExciseCode"].Value.ToString()).Select(d => d["ExcisePer"]).First().ToString();
                            // The excise duty is the row's base amount times the master's
                            // ExcisePer, with cess at 2% and HE cess at 1% of that duty. For
                            // example, 10000 at 12 gives 1200, then 24 and 12.
                            per = Convert.ToDecimal(dgvExciseDetails.Rows[e1].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(percent) / 100;
                            dExcisetot = (per * 2) / 100;
                            duty = (per * 1) / 100;
                            // Unlike the tax labels, this label has no space between Purchase and
                            // the excise name.
                            AcTranType = "Purchase" + dgvExciseDetails.Rows[e1].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + amount + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + per + ",'" + GeneralClass.FnYrCode + "') ";
                            InsUpDeleCall(SQL);
                            AcTranType = "Cess on " + dgvExciseDetails.Rows[e1].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + excisecess + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + dExcisetot + ",'" + GeneralClass.FnYrCode + "') ";
                            InsUpDeleCall(SQL);
                            AcTranType = "HE Cess on " + dgvExciseDetails.Rows[e1].Cells[0].Value.ToString().Trim() + " ";
                            SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + excisehecess + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + duty + ",'" + GeneralClass.FnYrCode + "') ";
                            InsUpDeleCall(SQL);
                        }
                    }
                    #endregion
                    #region Plus Entry Save
                    // These loops stop at RowCount - 1, so the last row of each grid is not saved,
                    // and the saved rows are numbered from 0.
                    for (int a1 = 0; a1 < dgvTaxDetails.RowCount - 1; a1++)
                    {
                        CodeTax = dtTaxMasters.AsEnumerable().Where(p => p["TaxCode"].ToString() == dgvTaxDetails.Rows[a1].Cells["TaxCode"].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();
                        SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "','" + txtInwardNo.Text.Trim() + "'," + a1 + ",'" + CodeTax + "', " + dgvTaxDetails.Rows[a1].Cells[1].Value + ", " + dgvTaxDetails.Rows[a1].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "'," + 0 + ")";
                        InsUpDeleCall(SQL);
                    }
                    for (int e1 = 0; e1 < dgvExciseDetails.RowCount - 1; e1++)
                    {
                        CodeExcise = dtExcMasters.AsEnumerable().Where(p => p["ExcCode"].ToString() == dgvExciseDetails.Rows[e1].Cells["ExciseCode"].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();
                        SQL = " Insert into tExcPur values ('" + GeneralClass.CompID + "','" + txtInwardNo.Text.Trim() + "'," + e1 + ",'" + CodeExcise + "', " + dgvExciseDetails.Rows[e1].Cells[1].Value + ", " + dgvExciseDetails.Rows[e1].Cells[2].Value + ",'" + GeneralClass.FnYrCode + "')";
                        InsUpDeleCall(SQL);
                    }
                    #endregion
                }
                else
                {
                    // Here one tax code and one excise code cover the whole bill, taken from the
                    // last ticked challan in the first pass. First throws if either code is
                    // missing from its master.
                    string efamount, efpercent;
                    decimal sptot;
                    efamount = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == TaxCode).Select(d => d["Amount"]).First().ToString();
                    efpercent = dtTaxMasters.AsEnumerable().Where(r => r["TaxCode"].ToString() == TaxCode).Select(d => d["Tax"]).First().ToString();
                    // The tax base posted is the summed challan total, and the tax posted is the
                    // summed challan tax.
                    sptot = Amtt;
                    AcTranType = "Purchase Amount ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + efamount + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + sptot + ",'" + GeneralClass.FnYrCode + "' ) ";
                    GeneralClass.InsUpDeleCall(SQL);
                    AcTranType = "Purchase Tax ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + efpercent + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + Tax + ",'" + GeneralClass.FnYrCode + "' ) ";
                    GeneralClass.InsUpDeleCall(SQL);

                    amount = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == ExciseCode).Select(d => d["ExciseAmount"]).First().ToString();
                    excisecess = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == ExciseCode).Select(d => d["CessAmount"]).First().ToString();
                    excisehecess = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == ExciseCode).Select(d => d["HECessAmount"]).First().ToString();
                    percent = dtExcMasters.AsEnumerable().Where(r => r["ExcCode"].ToString() == ExciseCode).Select(d => d["ExcisePer"]).First().ToString();
                    per = (0);
                    // For Tyre companies the excise is the figure typed in txtExcise. Otherwise it
                    // is the total times ExcisePer, and cess and HE cess follow at 2% and 1% as in
                    // the product-level branch.
                    if (GeneralClass.CompSubType != "Tyre")
                        per = Amtt * Convert.ToDecimal(percent) / 100;
                    else
                        per = Convert.ToDecimal(txtExcise.Text);

                    dExcisetot = (per * 2) / 100;
                    duty = (per * 1) / 100;
                    AcTranType = "Purchase Excise";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + amount + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "', " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + per + ",'" + GeneralClass.FnYrCode + "' ) ";
                    InsUpDeleCall(SQL);

                    AcTranType = "Purchase Cess";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + excisecess + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + dExcisetot + ",'" + GeneralClass.FnYrCode + "' ) ";
                    InsUpDeleCall(SQL);

                    AcTranType = "Purchase HE Cess";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + excisehecess + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + DateInward + "'," + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",  " + duty + ",'" + GeneralClass.FnYrCode + "') ";
                    InsUpDeleCall(SQL);

                    // tTaxPur and tExcPur get one row each, numbered 0. tExcPur stores the summed
                    // challan excise Exc, while the ledger rows above post the recomputed per.
                    SQL = " Insert into tTaxPur values ('" + GeneralClass.CompID + "','" + txtInwardNo.Text.Trim() + "'," + 0 + ",'" + TaxCode + "'," + sptot + ", " + Tax + ",'" + GeneralClass.FnYrCode + "'," + 0 + " )";
                    InsUpDeleCall(SQL);


                    SQL = " Insert into tExcPur values ('" + GeneralClass.CompID + "','" + txtInwardNo.Text.Trim() + "'," + 0 + ",'" + ExciseCode + "'," + sptot + ", " + Exc + ",'" + GeneralClass.FnYrCode + "'," + 0 + ")";
                    InsUpDeleCall(SQL);
                }
                #endregion
                #region Purchase Entry
                // The header details come from the challan listed first in Inwno, which is the
                // last one ticked. With nothing ticked, Inwno is empty, IndexOf gives -1 and
                // Substring throws, which ends the work in the catch.
                qry = "Select * from tPurChallan Where PchInwardNo ='" + Inwno.Substring(0, (Inwno.IndexOf(','))) + "'";
                System.Data.DataTable datatable = new DataTable();
                datatable = SelectionQuery(qry);
                // The order, challan and LR date pickers are set from that challan so that the
                // header insert below writes its dates.
                dtpOrderDate.Value = Convert.ToDateTime(datatable.Rows[0]["PchOrderDate"]);
                dtpChallanDate.Value = Convert.ToDateTime(datatable.Rows[0]["PchChallanDate"]);
                dtpLRDate.Value = Convert.ToDateTime(datatable.Rows[0]["PchLRDate"]);

                // Without multiple series, every bill goes to the Purchase series; otherwise the
                // series chosen in cbSeries is used.
                string billSeries = "Purchase";
                if (GeneralClass.MultiSeriesPurchase == "True")
                {
                    billSeries = cbSeries.Text;
                }

                // The full Inwno list, trailing comma included, goes into the challan column. Sno
                // and total quantity are written without quotes, so those boxes must hold numbers.
                SQL = " Insert into tPurchase values ( '" + GeneralClass.CompID + "'," + txtSno.Text.Trim() + ",'" + txtInwardNo.Text + "', '" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "', '" + txtInvoiceNo.Text + "','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', '" + CodeParty + "','" + datatable.Rows[0]["PchOrderNo"] + "','" + dtpOrderDate.Value.ToString("yyyy-MM-dd") + "' ,'" + Inwno + "', '" + dtpChallanDate.Value.ToString("yyyy-MM-dd") + "','" + datatable.Rows[0]["PchTptCode"] + "','" + datatable.Rows[0]["PchWayBill"] + "','" + BoxT + "', '" + datatable.Rows[0]["PchWeight"] + "','" + datatable.Rows[0]["PchLRNo"] + "','" + dtpLRDate.Value.ToString("yyyy-MM-dd") + "','" + datatable.Rows[0]["PchRemarks"] + "',  " + disper + "," + Disc + "," + Amtt + "," + Exc + ", " + Tax + "," + Frg + "," + Oth + ", " + Mis + "," + roundOff + "," + grossamt + ",'" + ExciseCode + "', '" + TaxCode + "','" + FreightCode + "','" + OtherCode + "','" + MiscCode + "','Local','" + dtpInvoiceDate.Value.ToString("yyyy-MM-dd") + "', " + 0 + "," + txtTotalQty.Text + ",'" + GeneralClass.FnYrCode + "','" + billSeries + "', " + 0 + "," + 0 + "," + 0 + "," + 0 + "," + 0 + " )";
                InsUpDeleCall(SQL);

                #region Party Ledger Purchase
                AcTranType = "Purchase";
                // The party's row carries amt, the sum of list column 3, in the first amount
                // column, while the other postings use the last amount column.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + amt + ", " + 0.0000 + "," + 0.0000 + "," + 0.0000 + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                string typ;
                // A party whose ledger balance type is Bill By Bill also gets an adjustment row
                // for amt. Its narration is the invoice number and invoice date, with day and
                // month written without leading zeros.
                typ = GeneralClass.FindCode("Select BalanceType from mLedger where Ldgcode='" + CodeParty + "' ", "mLedger");
                if (typ.CompareTo("Bill By Bill") == 0)
                {
                    SQL = " Insert into tParLedgBillAdjust values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + CodeParty + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + amt + "," + 0.00 + ", '" + txtInvoiceNo.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year + "',' ', '" + dtpInvoiceDate.Value.ToString("yyyy/MM/dd") + "','" + GeneralClass.FnYrCode + "'," + amt + ",'" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "') ";
                    InsUpDeleCall(SQL);
                }
                #endregion
                #region Discount Entry
                AcTranType = "Disc on Purchase";
                string disc;
                // The discount and round-off ledgers are found by party name, and the code that
                // FindCode returns goes straight into the account column.
                disc = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='DISCOUNT A/C' ", "mLedger");
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + disc + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + 0.0000 + "," + 0.0000 + ", " + 0.0000 + "," + Disc + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);

                #endregion
                #region Round Off Entry
                AcTranType = "Round Off";
                string ro;
                ro = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='ROUND OFF A/C' ", "mLedger");
                // The round-off is posted with its sign, so a bill rounded up posts a negative
                // amount, except in the halves case above.
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + ro + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + 0.0000 + "," + 0.0000 + ", " + 0.0000 + "," + roundOff + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
                #endregion
                #region Freight Other Misc Entry
                // Freight, other and misc are posted under the codes of the last ticked challan,
                // with the charges summed over all ticked challans.
                AcTranType = "Freight (Purchase)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + FreightCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + 0.0000 + ", " + 0.0000 + "," + 0.0000 + "," + Frg + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
                AcTranType = "Other (Purchase)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + OtherCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + 0.0000 + ", " + 0.0000 + "," + 0.0000 + "," + Oth + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
                AcTranType = "Misc (Purchase)";
                SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + AcTranType + "','" + MiscCode + "','" + txtInvoiceNo.Text.Trim() + "', '" + txtInwardNo.Text.Trim() + "','" + txtInwardNo.Text.Trim() + "','" + dtpInwardDate.Value.ToString("yyyy-MM-dd") + "'," + 0.0000 + ", " + 0.0000 + "," + 0.0000 + "," + Mis + ",'" + GeneralClass.FnYrCode + "') ";
                InsUpDeleCall(SQL);
                #endregion

                // This message and RefreshForm are reached only after every statement above has
                // run without throwing.
                MessageBox.Show("Challan(s) Converted to Invoice No. '" + txtInvoiceNo.Text + "' ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                RefreshForm();

            }
            catch (Exception ex)
            {
                // The exception's message is shown and RefreshForm is skipped. Nothing in this
                // catch undoes statements that already ran.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
